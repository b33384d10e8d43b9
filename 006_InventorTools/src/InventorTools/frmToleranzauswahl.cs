/*
 * Lets the user pick a fit tolerance and enter its deviation values, converting between an encoded
 * string of the form values(letter) and the dialog's controls. The constructor fills the fit list,
 * decodes the passed string via SetzeVorauswahl and keeps that string in neueAuswahl, so Cancel
 * returns it unchanged. Changing the fit shows either the shaft boxes or the hole boxes. Shaft
 * entries are checked and rewritten with Inventor's units object, hole entries are checked against
 * a character pattern, and invalid boxes turn yellow. OK encodes the controls into neueAuswahl via
 * getNeuenString unless a text box is yellow.
 */
using System;
using System.Windows.Forms;

using Inventor;

using TextBox = System.Windows.Forms.TextBox;

namespace InventorTools
{
    public partial class frmToleranzauswahl : Form
    {
        /// <summary>
        /// Inventor units object supplied by the caller; used to validate and locale-correct the
        /// shaft entries.
        /// </summary>
        UnitsOfMeasure UnitsOfMeasure;
        /// <summary>
        /// Result read by the caller after the dialog closes: the encoded tolerance string, or
        /// frmBohrungsfav.NICHTVORHANDEN when OK finds nothing to encode.
        /// </summary>
        public string neueAuswahl;


        public frmToleranzauswahl(string vorhandeneAuswahl, UnitsOfMeasure _UnitsOfMeasure)
        {
            InitializeComponent();

            // Bemaßungseigenschen der aktuellen IV-Anwendung abholen
            UnitsOfMeasure = _UnitsOfMeasure;

            // Item order matters because SetzeVorauswahl selects by index, so indices 1 to 8 must
            // stay h6, H7, g6, p6, H8, H6, K7, H6/n5.
            combo_Passung.Items.Add("");
            combo_Passung.Items.Add("h6");
            combo_Passung.Items.Add("H7");
            combo_Passung.Items.Add("g6");
            combo_Passung.Items.Add("p6");
            combo_Passung.Items.Add("H8");
            combo_Passung.Items.Add("H6");
            combo_Passung.Items.Add("K7");
            combo_Passung.Items.Add("H6/n5");
            // Selecting the empty entry runs combo_Passung_SelectedIndexChanged, which hides all
            // four value boxes before the preselection may show some again.
            combo_Passung.SelectedIndex = 0;

            SetzeVorauswahl(vorhandeneAuswahl);
            // Preset to the input so that closing without a completed OK returns it unchanged.
            neueAuswahl = vorhandeneAuswahl;
        }

        /// <summary>
        /// Decodes values(letter): the first character after '(' picks the fit, and the text before
        /// '(' holds the values. Example: "0.01/0.02(B)" gives letter B, upper 0.01, lower 0.02 and
        /// index 2 (H7). Without '(' the letter becomes 'X', which no case matches, so the empty
        /// fit stays selected.
        /// </summary>
        private void SetzeVorauswahl(string vorAuswahl)
        {
            string _newString = "";
            char _schritt1;
            if (vorAuswahl.Contains("("))
            {
                _schritt1 = vorAuswahl.Substring(vorAuswahl.IndexOf('(') + 1)[0];
                _newString = vorAuswahl.Substring(0, vorAuswahl.IndexOf('('));
            }
            else
            {
                _schritt1 = 'X';
            }
            // Only the shaft cases B, C and D use this split; they expect exactly one '/' so that
            // index 1 exists.
            string[] _bohrung_welle = _newString.Split('/');
            switch (_schritt1)
            {
                case 'A':
                    // h6 strings start with the three characters "+/-", which getNeuenString
                    // prepends; "+/-0.01(A)" puts 0.01 into the upper box.
                    TextBox_oben.Text = _newString.Substring(3);
                    combo_Passung.SelectedIndex = 1;
                    break;
                case 'B':
                    TextBox_oben.Text = _bohrung_welle[0];
                    TextBox_unten.Text = _bohrung_welle[1];
                    combo_Passung.SelectedIndex = 2;
                    break;
                // C maps to p6 (index 4) and D to g6 (index 3); the letters are not in list order.
                case 'C':
                    TextBox_oben.Text = _bohrung_welle[0];
                    TextBox_unten.Text = _bohrung_welle[1];
                    combo_Passung.SelectedIndex = 4;
                    break;
                case 'D':
                    TextBox_oben.Text = _bohrung_welle[0];
                    TextBox_unten.Text = _bohrung_welle[1];
                    combo_Passung.SelectedIndex = 3;
                    break;
                case 'E':
                    // Hole values are stored concatenated, so a leading digit marks an upper
                    // deviation and anything else, such as '-', marks a lower one.
                    if (char.IsDigit(_newString[0]))
                    {
                        TextBox_Bohrung_oben.Text = _newString;
                        TextBox_Bohrung_unten.Text = "";
                    }
                    else
                    {
                        TextBox_Bohrung_oben.Text = "";
                        TextBox_Bohrung_unten.Text = _newString;
                    }
                    combo_Passung.SelectedIndex = 5;
                    break;
                case 'F':
                    if (char.IsDigit(_newString[0]))
                        TextBox_Bohrung_oben.Text = _newString;
                    else
                        TextBox_Bohrung_unten.Text = _newString;
                    combo_Passung.SelectedIndex = 6;
                    break;
                case 'G':
                    if (char.IsDigit(_newString[0]))
                        TextBox_Bohrung_oben.Text = _newString;
                    else
                        TextBox_Bohrung_unten.Text = _newString;
                    combo_Passung.SelectedIndex = 7;
                    break;
                case 'H':
                    if (char.IsDigit(_newString[0]))
                        TextBox_Bohrung_oben.Text = _newString;
                    else
                        TextBox_Bohrung_unten.Text = _newString;
                    combo_Passung.SelectedIndex = 8;
                    break;
            }
        }
        /// <summary>
        /// Encodes the controls as values(letter), the reverse of SetzeVorauswahl. Shaft fits join
        /// upper and lower with '/'. Hole fits concatenate both boxes without a separator, so an H8
        /// with upper "0.02" and an empty lower box gives "0.02(E)".
        /// </summary>
        private string getNeuenString()
        {
            string _werte = "", _passung = "";
            string _rueckgabe = "";
            switch (Convert.ToString(combo_Passung.SelectedItem))
            {
                case ""://leer
                    break;
                case "h6":
                    _werte = "+/-" + TextBox_oben.Text;
                    _passung = "A";
                    break;
                case "H7":
                    _werte = TextBox_oben.Text + "/" + TextBox_unten.Text;
                    _passung = "B";
                    break;
                case "g6":
                    _werte = TextBox_oben.Text + "/" + TextBox_unten.Text;
                    _passung = "D";
                    break;
                case "p6":
                    _werte = TextBox_oben.Text + "/" + TextBox_unten.Text;
                    _passung = "C";
                    break;
                case "H8":
                    _werte = TextBox_Bohrung_oben.Text + TextBox_Bohrung_unten.Text;
                    _passung = "E";
                    break;
                case "H6":
                    _werte = TextBox_Bohrung_oben.Text + TextBox_Bohrung_unten.Text;
                    _passung = "F";
                    break;
                case "K7":
                    _werte = TextBox_Bohrung_oben.Text + TextBox_Bohrung_unten.Text;
                    _passung = "G";
                    break;
                case "H6/n5":
                    _werte = TextBox_Bohrung_oben.Text + TextBox_Bohrung_unten.Text;
                    _passung = "H";
                    break;
            }
            // An empty fit, or a hole fit with both boxes empty, yields no values and returns the
            // NICHTVORHANDEN marker. h6 always has at least "+/-", so it never reaches that
            // branch.
            if (_werte.Length > 0)
            {
                _rueckgabe = String.Concat(_werte, "(", _passung, ")");
            }
            else
            {
                _rueckgabe = frmBohrungsfav.NICHTVORHANDEN;
            }
            return _rueckgabe;
        }

        private void combo_Passung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hide all boxes first so that only those of the new fit stay visible; their texts and
            // colors are kept.
            TextBox_oben.Visible = false;
            TextBox_unten.Visible = false;
            TextBox_Bohrung_oben.Visible = false;
            TextBox_Bohrung_unten.Visible = false;

            switch (Convert.ToString(combo_Passung.SelectedItem))
            {
                case ""://leer
                    break;
                case "h6":
                    TextBox_oben.Visible = true;
                    break;
                case "H7":
                case "g6":
                case "p6":
                    TextBox_oben.Visible = true;
                    TextBox_unten.Visible = true;
                    break;
                case "H8":
                case "H6":
                case "K7":
                case "H6/n5":
                    TextBox_Bohrung_oben.Visible = true;
                    TextBox_Bohrung_unten.Visible = true;
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any yellow text box, visible or hidden, stops the update; the early return leaves
            // neueAuswahl at its previous value.
            foreach (System.Windows.Forms.Control _control in Controls)
            {
                TextBox _textbox = _control as TextBox;
                if (_textbox != null && _control.BackColor == System.Drawing.Color.Yellow)
                    return;
            }
            neueAuswahl = getNeuenString();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Leaving a shaft box rewrites its text through Inventor's locale correction for display
        /// length units; the resulting TextChanged checks it again.
        /// </summary>
        private void TextBox_oben_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            tb.Text = UnitsOfMeasure.GetLocaleCorrectedExpression(tb.Text, UnitsTypeEnum.kDefaultDisplayLengthUnits);
        }

        private void TextBox_unten_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            tb.Text = UnitsOfMeasure.GetLocaleCorrectedExpression(tb.Text, UnitsTypeEnum.kDefaultDisplayLengthUnits);
        }

        private void TextBox_oben_TextChanged(object sender, EventArgs e)
        {
            WertEingabe_Ueberpruefung((TextBox)sender);
        }

        private void TextBox_unten_TextChanged(object sender, EventArgs e)
        {
            WertEingabe_Ueberpruefung((TextBox)sender);
        }

        private void TextBox_Bohrung_oben_TextChanged(object sender, EventArgs e)
        {
            TextBox_MM_Format((TextBox)sender);
        }

        private void TextBox_Bohrung_unten_TextChanged(object sender, EventArgs e)
        {
            TextBox_MM_Format((TextBox)sender);
        }
        /// <summary>
        /// Enter applies the same locale correction as leaving the box.
        /// </summary>
        private void TextBox_unten_KeyDown(object sender, KeyEventArgs e)
        {
            Keys _key = e.KeyCode;

            if ((int)_key == ((int)Keys.Enter))
            {
                TextBox tb = (TextBox)sender;
                tb.Text = UnitsOfMeasure.GetLocaleCorrectedExpression(tb.Text, UnitsTypeEnum.kDefaultDisplayLengthUnits);
            }
        }
        private void TextBox_oben_KeyDown(object sender, KeyEventArgs e)
        {
           Keys _key = e.KeyCode;

            if ((int)_key == ((int)Keys.Enter))
            {
                TextBox tb = (TextBox)sender;
                tb.Text = UnitsOfMeasure.GetLocaleCorrectedExpression(tb.Text, UnitsTypeEnum.kDefaultDisplayLengthUnits);
            }
        }
        /// <summary>
        /// A shaft box is valid when Inventor accepts its text as an expression in the default
        /// display length units; the Window color clears an earlier yellow mark.
        /// </summary>
        private void WertEingabe_Ueberpruefung(TextBox sender)
        {
            TextBox _EingabeTextBox = (TextBox)sender;
            if (!UnitsOfMeasure.IsExpressionValid(_EingabeTextBox.Text, UnitsTypeEnum.kDefaultDisplayLengthUnits))
            {
                _EingabeTextBox.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                _EingabeTextBox.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Marks hole deviations yellow when the pattern fails. Empty or one-character text counts
        /// as valid except a lone ".". Upper must start with a digit, lower with punctuation such
        /// as "-", and from index 1 on every character must be a number or a decimal point.
        /// </summary>
        private void TextBox_MM_Format(TextBox sender)
        {
            TextBox _textbox = sender;
            // _Valid is true when the pattern fails, so the last step paints the box yellow when
            // it is set.
            bool _Valid = false;
            if (_textbox.Text.Length < 2)
            {
                if (_textbox.Text.Equals("."))
                {
                    _Valid = true;
                }
            }
            else if (_textbox == TextBox_Bohrung_oben && !char.IsDigit(_textbox.Text[0]))
            {
                _Valid = true;
            }
            else if (_textbox == TextBox_Bohrung_unten && !char.IsPunctuation(_textbox.Text[0]))
            {
                _Valid = true;
            }
            else
            {
                // For "-0.01" in the lower box, '-' passes the punctuation test and "0.01" passes
                // this loop, so the box stays white; "-0,01" turns yellow at the comma.
                for (int i = 1; i < _textbox.Text.Length; i++)
                {
                    if (!char.IsNumber(_textbox.Text[i]) && _textbox.Text[i] != '.')
                    {
                        _Valid = true;
                        break;
                    }
                }
            }
            if (!_Valid)
                _textbox.BackColor = System.Drawing.SystemColors.Window;
            else
                _textbox.BackColor = System.Drawing.Color.Yellow;
        }
    }
}
