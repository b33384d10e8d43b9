/*
 * Keeps a running counter in a text file: Init reads a configuration line from that file once into
 * static fields, and NächsteFreieNummer rereads the file on each call, builds a number through
 * Präfix from the counter on the last line, and writes the advanced counter back. Init must run
 * first, or the path and separator stay empty. Both methods report problems in message boxes owned
 * by the form given to Init and do not throw for a missing file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// Diese Klasse nutzt Dateien zur Haltung der generierten Nummern und ermöglicht Zugriffe auf die Anzahl generierter Nummern
    /// </summary>
    public static partial class NummerngeneratorZähler {
        private static string Trenner;
        /// <summary>
        /// If Init finds no valid configuration line, these keep their default of 1; the first is
        /// the start value when no counter line exists yet, and the second is added to the counter
        /// after each number.
        /// </summary>
        private static int AnzahlStellen, AnzahlFührendeNullen;
        private static string Zählerdateipfad;
        private static Form ProgrammParent;
        /// <param name="parent">Referenz des Hauptprogramms</param>
        public static bool Init(string zählerdateiPfad, Form parent)
        {
            Trenner = "";
            AnzahlStellen = 1;
            AnzahlFührendeNullen = 1;
            Zählerdateipfad = "";
            ProgrammParent = parent;
            // Counts the values read: one for the separator, plus one for each of the two integers
            // that parses.
            int enthalteneInformationenZählerdatei = 0;
            string trennerzeile = "";
            if (File.Exists(zählerdateiPfad))
            {
                String[] zeilen = File.ReadAllLines(zählerdateiPfad, Encoding.Default);
                //Einlesen der Zählerdatei von hinten, bis die Zeile mit Trenner und Zahlenwerten gefunden wird
                for (int zeilennummer = zeilen.Length - 1; zeilennummer >= 0; zeilennummer--)
                {
                    // The search runs from the end and stops at the first hit, so only the last
                    // configuration line counts; "Zählerdatei-;5;1" yields separator "-", 5 and 1.
                    if (zeilen[zeilennummer].StartsWith("Zählerdatei"))
                    {
                        trennerzeile = zeilen[zeilennummer].Substring("Zählerdatei".Length);
                        string[] teile = trennerzeile.Split(';');
                        // If the line does not split into exactly three parts, the search stops
                        // with the count still 0, so the extraction error is shown rather than the
                        // separator error.
                        if (teile.Length != 3)
                        {
                            break;
                        }
                        Trenner = teile[0].Trim();
                        enthalteneInformationenZählerdatei++;
                        if (int.TryParse(teile[1].Trim(), out int konvertierungsrückgabe))
                        {
                            AnzahlStellen = konvertierungsrückgabe;
                            enthalteneInformationenZählerdatei++;
                        }
                        if (int.TryParse(teile[2].Trim(), out konvertierungsrückgabe))
                        {
                            AnzahlFührendeNullen = konvertierungsrückgabe;
                            enthalteneInformationenZählerdatei++;
                        }
                        break;
                    }
                }

                // The path is stored before the checks, so it stays set even when Init returns
                // false.
                Zählerdateipfad = zählerdateiPfad;

                if (enthalteneInformationenZählerdatei == 0)
                {
                    MessageBox.Show(parent, "Fehler: Suffix- und Präfix-Länge konnten nicht aus Zählerdatei extrahiert werden. Bitte Datei überprüfen und erneut starten.", ProgrammParent.Text);
                    return false;
                }

                // A count of one or two means at least one integer failed to parse; the message
                // shows the line with the marker removed.
                if (enthalteneInformationenZählerdatei != 3)
                {

                    MessageBox.Show(parent, "Fehler: Ungültiger Trenner: '" + trennerzeile + "'; Bitte in Zählerdatei prüfen oder Zählerdatei in Pfad ersetzen", ProgrammParent.Text);
                    return false;
                }
            }
            else
            {
                MessageBox.Show(parent, "Fehler: Datei kann nicht gefunden werden; Bitte Pfad prüfen oder Dateiname referenzieren: " + zählerdateiPfad, ProgrammParent.Text);
                return false;
            }

            return true;
        }
        public static string NächsteFreieNummer()
        {
            string neueNummer = "";
            if (File.Exists(Zählerdateipfad))
            {
                string[] zeilen = File.ReadAllLines(Zählerdateipfad, Encoding.Default);
                // Only the file's last line is checked for a counter; a counter line anywhere else
                // is not seen, and a new one is appended.
                int letztenZählerstand = 0;
                //Extrahiere letzten Zählerstand aus Datei
                if (zeilen[zeilen.Length - 1].StartsWith("Zähler:"))
                {
                    if (int.TryParse(zeilen[zeilen.Length - 1].Substring("Zähler:".Length), out letztenZählerstand))
                    {
                        // Präfix gets the counter by reference, so the value written back is
                        // whatever it holds after that call plus the step; with "Zähler:41", a
                        // step of 1 and an unchanged counter, the file then ends with "Zähler:42".
                        neueNummer = Präfix(ref letztenZählerstand, Trenner);
                        zeilen[zeilen.Length - 1] = "Zähler:" + (letztenZählerstand + AnzahlFührendeNullen).ToString();
                        File.WriteAllLines(Zählerdateipfad, zeilen, Encoding.Default);
                    }
                    else
                    {
                        MessageBox.Show(ProgrammParent, "Fehler: Letzter Zählerstand konnte nicht aus Datei geparsed werden", ProgrammParent.Text);
                    }
                }
                else
                {
                    // With no counter line, the start value is passed by reference, so any change
                    // Präfix makes to it stays in the static field.
                    neueNummer = Präfix(ref AnzahlStellen, Trenner);
                    Array.Resize(ref zeilen, zeilen.Length + 1);
                    zeilen[zeilen.Length - 1] = "Zähler:" + (AnzahlStellen + AnzahlFührendeNullen).ToString();
                    File.WriteAllLines(Zählerdateipfad, zeilen, Encoding.Default);
                }
            }
            else
            {
                MessageBox.Show(ProgrammParent, "Fehler: Zählerdatei kann nicht gefunden werden; Bitte Pfad erneut prüfen oder Pfad ersetzen: " + Zählerdateipfad, ProgrammParent.Text);
            }
            // Stays empty when the file is missing or the counter cannot be parsed.
            return neueNummer;
        }

    }
}
