/*
 * Helpers around the main form: an arrow-direction enum, a comparer that orders cErsetzen entries
 * by their old name, a small class for ini writes and a text log, and the entry point that starts
 * Form1. The log path has no extension; protokollNeu and protokollSchreiben both add ".txt" to it.
 * Ini writes go through StaticHolder018.hq, and any exception from it becomes a false result.
 */
using ITKonfigHelper;
using ITLib;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
//
namespace Referenzen_nach_Muster
{
    public partial class Form1 : Form
    {
        //enum was für Pfeile bei Umbenennung
        public enum Direction
        {
            Up,
            Down
        }
    }
    /// <summary>
    /// Orders entries by alter_name using the culture-sensitive string.Compare, so "a" sorts before
    /// "b" and a null name sorts before any non-null one.
    /// </summary>
    public class SortDateiliste : IComparer<cErsetzen>
    {
        public int Compare(cErsetzen s1, cErsetzen s2)
        {
            // returniere den Vergleich der Werte.
            return string.Compare(s1.alter_name, s2.alter_name);
        }
    }
    public class textRW
    {
        #region Variablen
        /// <summary>
        /// Must be non-null and non-blank before protokollNeu or protokollSchreiben is called, or
        /// they fail. For example, "run" makes both use "run.txt".
        /// </summary>
        public string _protokollPfad;
        private string _iniDatei;
        #endregion
        public textRW()
        {
        }
        /// <summary>
        /// The parameterless constructor leaves this path null.
        /// </summary>
        public textRW(string iniDatei)
        {
            _iniDatei = iniDatei;
        }
        #region Ini
        /// <summary>
        /// Writes key=value into the section of the ini file (an empty section: before the first one).
        /// </summary>
        public bool SetValueIniFile(string key, string value, string section)
        {
            try
            {
                // An empty section is passed on as null.
                StaticHolder018.hq(_iniDatei, key, value, section.Length == 0 ? null : section);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region Protokoll
        public void protokollNeu()
        {
            // Deleting the existing file makes the next protokollSchreiben start a fresh log
            // instead of appending to the old one.
            if (_protokollPfad.Trim().Length == 0)
            {
                throw new Exception("Es wurde kein Protokollpfad angegeben.");
            }
            string protokollDatei = _protokollPfad + ".txt";
            if (File.Exists(protokollDatei))
            {
                File.Delete(protokollDatei);
            }
        }
        public void protokollSchreiben(String text)
        {
            if (_protokollPfad.Trim().Length == 0)
            {
                throw new Exception("Es wurde kein Protokollpfad angegeben.");
            }
            // Append mode creates the file if it is missing. Each call opens and closes the file
            // for a single line, so lines already written survive a later failure.
            using (StreamWriter outputFile = new StreamWriter(_protokollPfad + ".txt", true))
            {
                outputFile.WriteLine(text);
                outputFile.Flush();
                outputFile.Close();
            }
        }
        #endregion
    }

    internal static class Startup
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be made before the first window is created, which happens in
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }

}
