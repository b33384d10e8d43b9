// Die Werkzeuge, die 010 ITExport aus ITLib ruft: die Inventor-Anwendung und das Alter des Modells in Tagen.
using System;
using System.IO;

namespace ITLib
{
    public static class IToolkit
    {
        /// <summary>Die Inventor-Anwendung, in der ITLib läuft; wer ITLib startet, setzt sie.</summary>
        public static Inventor.Application InventorApp;

        /// <summary>
        /// Ganze Tage seit der letzten Änderung der Modelldatei, für den Dateinamen des Exports mit dieser Endung;
        /// -1, wenn das Dokument (noch) keine Datei hat.
        /// </summary>
        public static int DateDiff(Inventor.Application app, Inventor.Document doc, string dateiendung)
        {
            if (string.IsNullOrEmpty(doc.FullFileName) || !File.Exists(doc.FullFileName))
                return -1;
            return (DateTime.Today - File.GetLastWriteTime(doc.FullFileName).Date).Days;
        }
    }
}
