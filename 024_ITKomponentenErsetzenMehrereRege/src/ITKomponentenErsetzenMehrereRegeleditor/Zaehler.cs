/*
 * Models named counters referenced by rules, each holding an ID, a current value, a step and a
 * format text, or marked as a number-generator counter that neither counts nor formats.
 * ZählerInitialisieren scans a rule table, parses counter definitions found in the Parameter
 * column, collects them in the static ZählerListe with unique IDs and writes the placeholder
 * "$Zähler{ID}///" into the Ersatz column. ZählerVonID later resolves such text back to a list
 * entry, so ZählerInitialisieren must run first. The Inventor application sits in a static field
 * that every constructor overwrites, so the static methods use the one passed last.
 */
using Inventor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ITKomponentenErsetzenMehrereRegeleditor
{
    public class Zähler
    {
        /// <summary>
        /// Shared by all instances and the static methods; each constructor replaces it.
        /// </summary>
        private static Inventor.Application _invApp;
        private string _id;
        private int _schrittweite;
        private string _format;
        private bool _nummerngenerator;
        private int _wert;
        /// <summary>
        /// Null until ZählerInitialisieren first runs, which clears and refills it on every call.
        /// </summary>
        public static System.Collections.Generic.List<ITKomponentenErsetzenMehrereRegeleditor.Zähler> ZählerListe;

        public Zähler(string ID, int Start, int Schrittweite, string Format, Inventor.Application oApp)
        {
            this._id = ID;
            this._schrittweite = Schrittweite;
            this._format = Format;
            _invApp = oApp;
            this._wert = Start;
        }

        /// <summary>
        /// After the tags are removed, the ID is the text from index 2 up to the first semicolon,
        /// then come the start value, the step and the rest as format. E.g. "xxA1;10;5;0000" gives
        /// ID "A1", value 10, step 5, format "0000". An ID of "#" marks a generator counter, and
        /// parsing stops there. A missing semicolon or a non-numeric part throws; the error is
        /// caught and shown in a message box, and fields not yet parsed keep their defaults.
        /// </summary>
        public Zähler(string Definition, Inventor.Application oApp)
        {
            _invApp = oApp;
            int num;
            string text = Definition.Replace("<zähler>", "").Replace("</zähler>", "");
            try
            {
                num = text.IndexOf(';');
                this._id = text.Substring(2, num - 2);
                if (_id == "#")
                {
                    this._nummerngenerator = true;
                    return;
                }
                text = text.Substring(num + 1);
                num = text.IndexOf(';');
                this._wert = int.Parse(text.Substring(0, num));
                text = text.Substring(num + 1);
                num = text.IndexOf(';');
                this._schrittweite = int.Parse(text.Substring(0, num));
                this._format = text.Substring(num + 1);
            }
            catch
            {
                MessageBoxEx.Show("Der Zähler konnte nicht korrekt aus dem Regeltext geladen werden:\r<zähler>" + Definition, "Regeleditor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.ServiceNotification);
            }
        }

        /// <summary>
        /// Adds the step once per call; generator counters keep their value.
        /// </summary>
        public void Zählen()
        {
            if (!this._nummerngenerator)
            {
                this._wert += this._schrittweite;
            }
        }

        /// <summary>
        /// Only the length of the format text counts, as the digit count of the "D" specifier:
        /// format "0000" with value 7 gives "D4" and "0007".
        /// </summary>
        public string FormatierterWert
        {
            get
            {
                if (this._nummerngenerator)
                {
                    return string.Empty;
                }
                string text = "D";
                int length = this._format.Length;
                return this._wert.ToString(text + length.ToString());
            }
        }

        public string ID
        {
            get
            {
                return this._id;
            }
        }

        /// <summary>
        /// Returns true when the table has no generator counter or every generator step succeeds;
        /// the first false result stops the scan and is returned.
        /// </summary>
        public static bool ZählerInitialisieren(System.Data.DataTable dtRegelwerk, System.Windows.Forms.Form parent)
        {
            string definition;
            bool flag = true;
            if (ITKomponentenErsetzenMehrereRegeleditor.Zähler.ZählerListe != null)
            {
                ITKomponentenErsetzenMehrereRegeleditor.Zähler.ZählerListe.Clear();
            }
            else
            {
                ITKomponentenErsetzenMehrereRegeleditor.Zähler.ZählerListe = new System.Collections.Generic.List<ITKomponentenErsetzenMehrereRegeleditor.Zähler>();
            }
            foreach (System.Data.DataRow dataRow in dtRegelwerk.Rows)
            {
                Zähler zähler = null;
                definition = ((string)dataRow["Parameter"]).Trim();
                // A whole cell that starts with the tag always gets a placeholder in Ersatz, even
                // when its ID is already listed; only the first counter with a given ID enters the
                // list.
                if (definition.StartsWith("<zähler>"))
                {
                    zähler = new ITKomponentenErsetzenMehrereRegeleditor.Zähler(definition, _invApp);
                    if (ZählerListe.Find(z => z.ID == zähler.ID) == null)
                    {
                        ZählerListe.Add(zähler);
                    }
                    dataRow["Ersatz"] = $"$Zähler{zähler.ID}///";
                }
                else
                {
                    // Embedded definitions get a placeholder only when their ID is new, so later
                    // duplicates leave Ersatz untouched.
                    if (ZählerAusRegel(definition, out zähler))
                    {
                        if (ZählerListe.Find(z => z.ID == zähler.ID) == null)
                        {
                            ZählerListe.Add(zähler);
                            dataRow["Ersatz"] = $"$Zähler{zähler.ID}///";
                        }
                    }
                }
                // Runs for every parsed generator counter, duplicates included, because zähler is
                // set whether or not it was added to the list.
                if (zähler != null)
                {
                    if (zähler._nummerngenerator)
                    {
                        string importPart = Inventor.IPropertyManagerExtensions.GetProperty(_invApp, "Nummerngenerator");
                        ITKomponentenErsetzenMehrereRegeleditor.Helfer.ActivationHelper.HelferAif.ExecuteIMAction();
                        System.Data.DataTable dataTable = PropertyManager.GetProperties("Nummerngenerator", importPart);
                        string name = "Name";
                        PropertyRule propertyRule = new PropertyRule(importPart, name, "Wert");
                        flag = PropertyManager.ZählerAlsParameterHinzufügen(propertyRule.Anwenden(dataTable), parent);
                        if (!flag)
                        {
                            break;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Cuts from the first opening tag through the end of the first closing tag and parses
        /// that; returns false with a null counter when the closing tag is missing or comes before
        /// the opening tag.
        /// </summary>
        public static bool ZählerAusRegel(string txt, out Zähler zähler)
        {
            zähler = null;
            if (txt.Contains("<zähler>"))
            {
                int num = txt.IndexOf("<zähler>");
                int num2 = txt.IndexOf("</zähler>");
                if (num > -1)
                {
                    if (num2 > num)
                    {
                        string text2 = txt.Substring(num, num2 - num + "</zähler>".Length);
                        zähler = new ITKomponentenErsetzenMehrereRegeleditor.Zähler(text2, _invApp);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Strips "$Zähler" and "///", drops the first two remaining characters, trims, and returns
        /// the first listed counter whose ID is a prefix: "abA1 x" becomes "A1 x" and matches "A1",
        /// but it would match an earlier-listed "A" first. Fewer than two remaining characters make
        /// Substring throw.
        /// </summary>
        public static Zähler ZählerVonID(string ztxt)
        {
            ztxt = ztxt.Replace("$Zähler", "").Replace("///", "");
            foreach (Zähler item in ZählerListe)
            {
                if (ztxt.Substring(2).Trim().StartsWith(item.ID))
                {
                    return item;
                }
            }
            return null;
        }
    }
}
