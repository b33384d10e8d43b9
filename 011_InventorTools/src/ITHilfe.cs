/*
 * Opens a help document for a given window title by looking the title up in a mapping file of
 * title=path lines and launching the mapped path as a file URL. The mapping file is looked for one
 * folder above the assembly first, then at a path read from a resource string. An unknown title is
 * appended to that file as a new line, and the user is told.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace InventorTools
{
    public static class ITHilfe
    {
        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        public static void Anzeigen(string fenstertitel)
        {
            // The '..' segment resolves to the parent of the assembly's folder.
            string mofdatei = Path.GetDirectoryName(typeof(ITHilfe).Assembly.Location) + "\\..\\ZenvoVio_Tools.mof";
            if (!File.Exists(mofdatei))
            {
                mofdatei = ResourceStrings.GetString(15890);
                if (!File.Exists(mofdatei))
                {
                    MessageBox.Show(ResourceStrings.GetString(16091), ResourceStrings.GetString(16126), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            string[] hilfemof = System.IO.File.ReadAllLines(mofdatei, Encoding.Default);
            try
            {
                string filepathdoc = "";
                foreach (string s in hilfemof)
                {
                    // A line is considered only if it does not contain this marker text anywhere,
                    // on either side of the '='.
                    if (!s.Contains("INVENTORHILFEDATEI"))
                    {
                        string[] tmp = s.Split('=');
                        // Only lines with exactly one '=' can match, and the title compare is
                        // exact and case-sensitive, so 'Teile=C:\a.pdf' matches 'Teile' but not
                        // 'teile'. The first match wins.
                        if (tmp.Length == 2 && tmp[0] == fenstertitel)
                        {
                            filepathdoc = @"file:///" + tmp[1];
                            break;
                        }
                    }
                }

                if(filepathdoc.Length>0)
                    Process.Start(filepathdoc);
                else
                {
                    // Grows the array by one to append the new title line, then rewrites the whole
                    // file in the encoding it was read with.
                    Array.Resize(ref hilfemof, hilfemof.Length + 1);
                    hilfemof[hilfemof.Length - 1] = fenstertitel + ResourceStrings.GetString(16033);
                    File.WriteAllLines(mofdatei, hilfemof, Encoding.Default);
                    MessageBox.Show(ResourceStrings.GetString(16044) + fenstertitel + ResourceStrings.GetString(16041), ResourceStrings.GetString(16126), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
                MessageBox.Show(ResourceStrings.GetString(16207), ResourceStrings.GetString(16126), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
