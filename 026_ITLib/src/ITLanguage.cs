using System.Collections.Generic;
using System.Windows.Forms;

namespace ITLib
{
    /// <summary>A language's way of writing the umlauts where they may not stand (German by default).</summary>
    public class Language
    {
        public Dictionary<char, string> Umschreibung { get; } = new Dictionary<char, string>
        {
            { 'ä', "ae" }, { 'ö', "oe" }, { 'ü', "ue" }, { 'Ä', "Ae" }, { 'Ö', "Oe" }, { 'Ü', "Ue" }, { 'ß', "ss" }
        };

        // Texts of 023's check of the folders.
        public static string l_P10 = "Das Quellverzeichnis existiert nicht.\r\n";
        public static string l_P15 = "Es ist kein Zielverzeichnis angegeben.\r\n";
        public static string l_P16 = "Das Zielverzeichnis existiert nicht. Soll es angelegt werden?";
        public static string l_P17 = "Das Zielverzeichnis konnte nicht angelegt werden.";
        public static string l_P18 = "Das Zielverzeichnis existiert nicht.\r\n";
    }
}

namespace ITLanguage
{
    using ITLib;

    public static class ITUmlaut
    {
        /// <summary>The language of the last call; its text boxes write the umlauts as it does.</summary>
        private static Language sprache;

        /// <summary>From now on, umlauts typed into the text box are written as the language writes them.</summary>
        public static void ChangeUmlaut(Language sprache, TextBox textBox)
        {
            ITUmlaut.sprache = sprache;
            // The grid hands the same editing box on every edit: the handler is attached once.
            textBox.TextChanged -= Umschreiben;
            textBox.TextChanged += Umschreiben;
        }

        private static void Umschreiben(object sender, System.EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string text = textBox.Text;
            foreach (KeyValuePair<char, string> u in sprache.Umschreibung)
            {
                text = text.Replace(u.Key.ToString(), u.Value);
            }
            if (text != textBox.Text)
            {
                textBox.Text = text;
                textBox.SelectionStart = text.Length;
            }
        }
    }
}
