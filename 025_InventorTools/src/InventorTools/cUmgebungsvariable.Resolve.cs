using Inventor;
using System;
using System.Text.RegularExpressions;

namespace InventorTools
{
    public partial class cUmgebungsvariable
    {
        /// <summary>
        /// Ersetzt jedes "%Name%" im Text: die Platzhalter des Kontextmenüs (iProperty.&lt;Name&gt;,
        /// iOutput.Title, date.Today, time.Now, timestamp, datetime, Document.…) aus m_document, sonst dem
        /// aktiven Dokument von m_inventorApplication; jeden anderen Namen als Umgebungsvariable.
        /// Was sich so nicht auflösen lässt, bleibt stehen.
        /// </summary>
        static string ResolveString(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return Regex.Replace(text, "%([^%]+)%", m => Wert(m.Groups[1].Value) ?? m.Value);
        }

        static string Wert(string name)
        {
            Document doc = m_document ?? m_inventorApplication?.ActiveDocument;
            DateTime jetzt = DateTime.Now;
            switch (name)
            {
                case "date.Today": return jetzt.ToString("yyyy/MM/dd");
                case "time.Now": return jetzt.ToString("HH:mm:ss");
                case "timestamp":
                case "datetime": return jetzt.ToString("yyyy-MM-dd HH:mm:ss");
                case "Document.empty": return "";
                case "Document.count": return m_inventorApplication?.Documents.Count.ToString();
                case "Document.FullDoc-File": return doc?.FullDocumentName;
                case "Document.FullDoc-Filename": return doc?.FullFileName;
                case "iOutput.Title": name = "iProperty.Title"; break;
            }
            if (!name.StartsWith("iProperty."))
                return Environment.GetEnvironmentVariable(name);
            if (doc == null) return null;

            // Wie im Menü "iProperty.partNumber": Groß-/Kleinschreibung und Leerzeichen zählen nicht.
            string gesucht = name.Substring(10).Replace(" ", "").ToUpper();
            foreach (PropertySet satz in doc.PropertySets)
                foreach (Property eigenschaft in satz)
                    if (eigenschaft.DisplayName.Replace(" ", "").ToUpper() == gesucht || eigenschaft.Name.Replace(" ", "").ToUpper() == gesucht)
                        return Convert.ToString(eigenschaft.Value);
            return "";
        }
    }
}
