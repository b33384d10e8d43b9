/*
 * Copies, fills and deletes Inventor iProperties on a document according to entries from a
 * configuration table. Each public method reads the string that cITKonfig.ZeileEnthält returns for
 * a key made of konfigname plus a fixed suffix. IPropertiesÜbertragen and IPropertiesFüllen load
 * that string as XML rows into a DataTable and apply each row. IPropertiesLöschen splits it into
 * names instead. All name lookups ignore case, and those in the first two methods go through
 * GetProperty. Row problems are appended to the ref string fehler, while a caught exception
 * replaces its whole text.
 */
using System;
using System.Data;
using Inventor;
using System.Windows.Forms;
using System.IO;
using System.Web;

namespace ITKonfigHelper
{
    public static class UpdateIproperties
    {
        /// <summary>
        /// Each XML row pairs a source display name with a target display name. If the target
        /// exists and its value has the same runtime type, it receives the source value. A type
        /// mismatch appends a message instead. A missing target becomes a new user-defined property
        /// holding the source value under the target name. Rows with a null or blank name, or whose
        /// source is not found, are skipped without a message.
        /// </summary>
        public static void IPropertiesÜbertragen(DataTable dtAktuelleKonfig, string konfigname, Inventor.Document document, ref string fehler)
        {
            // An empty or whitespace result means there is nothing to copy, and fehler is left
            // untouched.
            string iPropertyQuelle = InventorTools.cITKonfig.ZeileEnthält(dtAktuelleKonfig, konfigname + "_iPropertyQuelle");
            if (!String.IsNullOrWhiteSpace(iPropertyQuelle))
            {
                try
                {
                    iPropertyQuelle = iPropertyQuelle.Trim();
                    StringReader rows = new StringReader(iPropertyQuelle);
                    // Both string columns are defined before ReadXml, so the column lookups in the
                    // loop find the names they expect.
                    DataTable dtIProperties = new DataTable("IProperties");
                    dtIProperties.Columns.Add("cIProperty", typeof(string));
                    dtIProperties.Columns.Add("cIPropertyBauteilParameter", typeof(string));
                    dtIProperties.ReadXml(rows);
                    foreach (DataRow rowIProperties in dtIProperties.Rows)
                    {
                        // A row lacking either element holds DBNull there, and the string casts
                        // below would throw on it.
                        if (rowIProperties["cIProperty"] is DBNull == false &&
                        rowIProperties["cIPropertyBauteilParameter"] is DBNull == false)
                        {
                            string cIPropertyQuelle = (string)rowIProperties["cIProperty"];
                            string cIPropertyZiel = (string)rowIProperties["cIPropertyBauteilParameter"];
                            if (!String.IsNullOrWhiteSpace(cIPropertyQuelle) && !String.IsNullOrWhiteSpace(cIPropertyZiel))
                            {
                                // Both names are searched across every property set, so a name
                                // that exists in several sets resolves to the first match.
                                Property iPropertyQuelle1 = GetProperty(document, cIPropertyQuelle);
                                Property iPropertyZiel = GetProperty(document, cIPropertyZiel);
                                if (iPropertyQuelle1 != null)
                                {
                                    if (iPropertyZiel != null)
                                    {
                                        // This compares the runtime types of both values; for
                                        // example, a string source and a double target take the
                                        // else branch. A null Value on either side throws here,
                                        // and the catch then turns that into fehler.
                                        if (iPropertyZiel.Value.GetType() == iPropertyQuelle1.Value.GetType())
                                        {
                                            iPropertyZiel.Value = iPropertyQuelle1.Value;
                                        }
                                        else
                                        {
                                            fehler = fehler + (System.IO.Path.GetFileName(document.FullFileName) + " kann nicht kopiert werden. Quelle und Ziel dürfen sich nicht auf der gleichen Eigenschaftensammlung befinden: " + iPropertyQuelle1.DisplayName + " = " + iPropertyZiel.DisplayName + "\r\n");
                                        }
                                    }
                                    else
                                    {
                                        // System.Type.Missing leaves the optional third argument
                                        // of Add unset.
                                        document.PropertySets["Inventor User Defined Properties"].Add(iPropertyQuelle1.Value, cIPropertyZiel, System.Type.Missing);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Assigning rather than appending drops messages gathered from earlier rows or
                    // earlier calls. Changes made for rows processed before the exception stay in
                    // the document.
                    fehler = ex.Message;
                }
            }
        }

        /// <summary>
        /// Walks the property sets and their properties in enumeration order and returns the first
        /// property whose DisplayName equals propName after both are upper-cased, so "part number"
        /// matches "Part Number". Returns null when nothing matches.
        /// </summary>
        static Property GetProperty(Document document, string propName)
        {
            foreach (PropertySet propSet in document.PropertySets)
            {
                foreach (Property prop in propSet)
                {
                    if (string.Equals(propName.ToUpper(), prop.DisplayName.ToUpper()))
                        return prop;
                }
            }

            return null;
        }

        /// <summary>
        /// Each XML row names a property with a text value and a type word. An existing property
        /// gets the text converted to the type of its current value. A missing property is created
        /// only when the _iPropertyKonfigspezifisch entry is true, typed by cIPropertyTyp.
        /// </summary>
        public static void IPropertiesFüllen(DataTable dtAktuelleKonfig, string konfigname, Inventor.Document document, ref string fehler)
        {
            string iPropertyListe = InventorTools.cITKonfig.ZeileEnthält(dtAktuelleKonfig, konfigname + "_iPropertyListe");
            // If TryParse fails, the flag stays false, so a missing or non-boolean entry means
            // unknown properties are never created.
            Boolean.TryParse(InventorTools.cITKonfig.ZeileEnthält(dtAktuelleKonfig, konfigname + "_iPropertyKonfigspezifisch"), out bool iPropertyKonfigspezifisch);

            if (!String.IsNullOrWhiteSpace(iPropertyListe))
            {
                try
                {
                    iPropertyListe = iPropertyListe.Trim();
                    StringReader rows = new StringReader(iPropertyListe);
                    DataTable dtIProperties = new DataTable("IProperties");
                    dtIProperties.Columns.Add("cIProperty", typeof(string));
                    dtIProperties.Columns.Add("cIPropertyWert", typeof(string));
                    dtIProperties.Columns.Add("cIPropertyTyp", typeof(string));
                    dtIProperties.ReadXml(rows);
                    foreach (DataRow rowIProperties in dtIProperties.Rows)
                    {
                        if (rowIProperties["cIProperty"] is DBNull == false)
                        {
                            string cIProperty = (string)rowIProperties["cIProperty"];
                            string cIPropertyWert;
                            // A row without a value element is treated as empty text, which the
                            // typed branches below turn into zero, 1 January 1601 or false.
                            if (rowIProperties["cIPropertyWert"] is DBNull)
                            {
                                cIPropertyWert = "";
                            }
                            else
                            {
                                cIPropertyWert = (string)rowIProperties["cIPropertyWert"];
                            }

                            cIPropertyWert = cIPropertyWert.Trim();
                            if (cIPropertyWert.Contains("%"))
                            {
                                // Only values containing % are passed to Auflösen, together with
                                // the document's Parent cast to Inventor.Application. If Parent is
                                // not an Application, that cast throws and the catch replaces
                                // fehler.
                                cIPropertyWert = InventorTools.cUmgebungsvariable.Auflösen(cIPropertyWert, (Inventor.Application)document.Parent, document);
                            }

                            Property cEigenschaft = GetProperty(document, cIProperty);

                            if (cEigenschaft != null)
                            {
                                // The branch is chosen by the runtime type of the current value. A
                                // property holding any other type is left unchanged and no message
                                // is written.
                                if (cEigenschaft.Value is string)
                                {
                                    cEigenschaft.Value = cIPropertyWert;
                                }
                                else if (cEigenschaft.Value is double)
                                {
                                    // Blank text resets the number to 0. Double.TryParse uses the
                                    // current culture, so under a German culture "2,5" becomes
                                    // 2.5.
                                    if (String.IsNullOrWhiteSpace(cIPropertyWert))
                                    {
                                        cEigenschaft.Value = 0;
                                    }
                                    else if (Double.TryParse(cIPropertyWert, out double result))
                                    {
                                        cEigenschaft.Value = result;
                                    }
                                    else
                                    {
                                        fehler = fehler + (System.IO.Path.GetFileName(document.FullFileName) + ": iProperty " + cEigenschaft.DisplayName + " erwartet die Zahl " + cIPropertyWert + ", der Wert kann nicht umgewandelt werden (8).\r\n");
                                    }
                                }
                                else if (cEigenschaft.Value is DateTime)
                                {
                                    if (String.IsNullOrWhiteSpace(cIPropertyWert))
                                    {
                                        // Blank text sets the date to 1 January 1601 rather than
                                        // leaving the old date in place.
                                        cEigenschaft.Value = new DateTime(1601, 1, 1);
                                    }
                                    else if (DateTime.TryParse(cIPropertyWert, out DateTime result))
                                    {
                                        cEigenschaft.Value = result;
                                    }
                                    else
                                    {
                                        fehler = fehler + (System.IO.Path.GetFileName(document.FullFileName) + ": iProperty " + cEigenschaft.DisplayName + " erwartet das Datum " + cIPropertyWert + ", der Wert kann nicht umgewandelt werden (8).\r\n");
                                    }
                                }
                                else if (cEigenschaft.Value is bool)
                                {
                                    if (String.IsNullOrWhiteSpace(cIPropertyWert))
                                    {
                                        // Boolean.TryParse accepts only "true" or "false" in any
                                        // case. A value such as "ja" therefore appends a message
                                        // here, unlike the creation branch below, which accepts JA
                                        // and NEIN.
                                        cEigenschaft.Value = false;
                                    }
                                    else if (Boolean.TryParse(cIPropertyWert, out bool result))
                                    {
                                        cEigenschaft.Value = result;
                                    }
                                    else
                                    {
                                        fehler = fehler + (System.IO.Path.GetFileName(document.FullFileName) + ": iProperty " + cEigenschaft.DisplayName + " erwartet den Wahrheitsausdruck " + cIPropertyWert + ", der Wert kann nicht umgewandelt werden (8).\r\n");
                                    }
                                }
                            }
                            else
                            {
                                // When the flag is false, names that no property set contains are
                                // skipped without a message.
                                if (iPropertyKonfigspezifisch == true)
                                {
                                    // A value that parses as a date and is typed "datum" is stored
                                    // as a DateTime custom property, and the row ends here.
                                    if (DateTime.TryParse(cIPropertyWert, out DateTime result1))
                                    {
                                        // If a row has no cIPropertyTyp element, casting DBNull to
                                        // string throws here, and the catch replaces fehler.
                                        if ((string)rowIProperties["cIPropertyTyp"] == "datum")
                                        {
                                            document.PropertySets["Inventor User Defined Properties"].Add(result1, cIProperty, System.Type.Missing);
                                            continue;
                                        }
                                    }

                                    // A number is added only when the text parses and the type is
                                    // "zahl". A "zahl" row whose text does not parse falls through
                                    // every test and adds nothing.
                                    if (Double.TryParse(cIPropertyWert, out double result))
                                    {
                                        if ((string)rowIProperties["cIPropertyTyp"] == "zahl")
                                        {
                                            document.PropertySets["Inventor User Defined Properties"].Add(result, cIProperty, System.Type.Missing);
                                            continue;
                                        }
                                    }

                                    // Upper-casing makes "ja" and "Nein" match. An empty value or
                                    // NEIN adds false, JA adds true, and any other text adds
                                    // nothing.
                                    if ((string)rowIProperties["cIPropertyTyp"] == "wahrheit")
                                    {
                                        if (cIPropertyWert.Length == 0)
                                        {
                                            document.PropertySets["Inventor User Defined Properties"].Add(false, cIProperty, System.Type.Missing);
                                        }
                                        else if ("JA" == cIPropertyWert.ToUpper())
                                        {
                                            document.PropertySets["Inventor User Defined Properties"].Add(true, cIProperty, System.Type.Missing);
                                        }
                                        else if ("NEIN" == cIPropertyWert.ToUpper())
                                        {
                                            document.PropertySets["Inventor User Defined Properties"].Add(false, cIProperty, System.Type.Missing);
                                        }
                                    }

                                    // Text values are added as strings, so "2024" typed "text" is
                                    // added as the string "2024".
                                    if ((string)rowIProperties["cIPropertyTyp"] == "text")
                                    {
                                        document.PropertySets["Inventor User Defined Properties"].Add(cIPropertyWert, cIProperty, System.Type.Missing);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in IPropertiesÜbertragen, this overwrites messages from earlier rows, and
                    // earlier writes remain in the document.
                    fehler = ex.Message;
                }
            }
        }
        /// <summary>
        /// Deletes every user-defined property whose display name equals one of the listed names,
        /// ignoring case. Matches are collected first and deleted after the loop, so the property
        /// set is not changed while it is being enumerated. There is no try/catch here, so any
        /// exception reaches the caller.
        /// </summary>
        public static void IPropertiesLöschen(DataTable dtAktuelleKonfig, string konfigname, Inventor.Document document)
        {
            string @in = InventorTools.cITKonfig.ZeileEnthält(dtAktuelleKonfig, konfigname + "_iPropertyLöschen");
            if (!String.IsNullOrWhiteSpace(@in))
            {
                // Commas, CR and LF separate names, and empty pieces are dropped:
                // "Alt1,Alt2\r\nAlt3" yields three names. Spaces are kept, so " Alt2" does not
                // match a property named "Alt2".
                var cSchlüsselworte = @in.Split(",\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (cSchlüsselworte.Length > 0)
                {
                    var zuLöschen = new System.Collections.Generic.List<Property>();
                    foreach (Property cProperty in document.PropertySets["Inventor User Defined Properties"])
                    {
                        for (int kSchlüsselwort = 0; kSchlüsselwort < cSchlüsselworte.Length; kSchlüsselwort++)
                        {
                            string cSchlüsselwort = cSchlüsselworte[kSchlüsselwort];
                            if (!String.IsNullOrWhiteSpace(cSchlüsselwort))
                            {
                                if (cProperty.DisplayName.ToUpper() == cSchlüsselwort.ToUpper())
                                {
                                    zuLöschen.Add(cProperty);
                                    // Stopping at the first matching name adds each property to
                                    // the list at most once, so Delete is not called twice on it.
                                    break;
                                }
                            }
                        }
                    }
                    foreach (Property cProperty in zuLöschen)
                    {
                        cProperty.Delete();
                    }
                }
            }
        }
    }
}
