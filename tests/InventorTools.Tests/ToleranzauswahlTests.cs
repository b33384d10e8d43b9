using System.Drawing;
using System.Windows.Forms;
using Inventor;
using Color = System.Drawing.Color;
using TextBox = System.Windows.Forms.TextBox;
using InventorTools;
using Xunit;
using static Benutzer;

// 006 frmToleranzauswahl: the tolerance dialog of the hole favourites, with the stand-in's units.
public class ToleranzauswahlTests
{
    private static frmToleranzauswahl Zeige(string vorhandeneAuswahl)
    {
        var einheiten = new Inventor.Application().Documents.Add(DocumentTypeEnum.kPartDocumentObject).UnitsOfMeasure;
        var form = new frmToleranzauswahl(vorhandeneAuswahl, einheiten);
        form.Show();
        return form;
    }

    [Fact]
    public void Gespeicherte_Passung_wird_gezeigt_und_OK_gibt_die_neue_Auswahl_zurueck()
    {
        var form = Zeige("0.02/-0.01(B)");
        Assert.Equal("H7", Feld<ComboBox>(form, "combo_Passung").SelectedItem);
        Assert.Equal("0.02", Feld<TextBox>(form, "TextBox_oben").Text);
        Assert.Equal("-0.01", Feld<TextBox>(form, "TextBox_unten").Text);

        Feld<ComboBox>(form, "combo_Passung").SelectedItem = "h6";
        Assert.False(Feld<TextBox>(form, "TextBox_unten").Visible);
        Feld<TextBox>(form, "TextBox_oben").Text = "0.05";
        Feld<Button>(form, "btnOK").PerformClick();
        Assert.Equal("+/-0.05(A)", form.neueAuswahl);
        Assert.False(form.Visible);

        // The new choice reads back as it was entered.
        var wieder = Zeige(form.neueAuswahl);
        Assert.Equal("h6", Feld<ComboBox>(wieder, "combo_Passung").SelectedItem);
        Assert.Equal("0.05", Feld<TextBox>(wieder, "TextBox_oben").Text);
        wieder.Close();

        // A stored H8 deviation comes back unchanged when OK is pressed without typing.
        var h8 = Zeige("10(E)");
        Feld<Button>(h8, "btnOK").PerformClick();
        Assert.Equal("10(E)", h8.neueAuswahl);
    }

    [Fact]
    public void Ungueltige_Werte_werden_gelb_und_OK_uebernimmt_sie_nicht()
    {
        // Hole deviations are numbers: the upper starts with a digit, the lower with a sign.
        var form = Zeige("-10(F)");
        Assert.Equal("H6", Feld<ComboBox>(form, "combo_Passung").SelectedItem);
        var unten = Feld<TextBox>(form, "TextBox_Bohrung_unten");
        Assert.Equal("-10", unten.Text);

        unten.Text = "-0.02";
        Assert.Equal(SystemColors.Window, unten.BackColor);
        unten.Text = "10";
        Assert.Equal(Color.Yellow, unten.BackColor);
        Feld<Button>(form, "btnOK").PerformClick();
        Assert.Equal("-10(F)", form.neueAuswahl);
        unten.Text = "-20";

        // A shaft value must be a length: typed, the box left for OK, and OK refuses it.
        Feld<ComboBox>(form, "combo_Passung").SelectedItem = "g6";
        var oben = Feld<TextBox>(form, "TextBox_oben");
        Assert.True(oben.Focus());
        oben.Text = "abc";
        Assert.Equal(Color.Yellow, oben.BackColor);
        Feld<Button>(form, "btnOK").Focus();
        Feld<Button>(form, "btnOK").PerformClick();
        Assert.Equal("-10(F)", form.neueAuswahl);
        Assert.True(form.Visible);

        // Without a fit the choice is "none".
        oben.Text = "0.1";
        Feld<ComboBox>(form, "combo_Passung").SelectedItem = "";
        Feld<Button>(form, "btnOK").PerformClick();
        Assert.Equal(frmBohrungsfav.NICHTVORHANDEN, form.neueAuswahl);
    }
}
