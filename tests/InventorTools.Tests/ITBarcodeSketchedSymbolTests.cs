/*
 * Drives the barcode add-in's new form, edit form and start form's refresh button against drawings
 * that Zeichnung writes as text lines and opens in one shared session, then checks the drawing's
 * sketched symbol definitions. Bars are not only checked by their geometry: Lesen turns a
 * definition's sketch lines into a pixel row, and a ZXing one-dimensional reader must decode that
 * row to the expected text. The edit tests place a symbol and put it in the document's select set
 * before frmBarcodeEdit is constructed. Every document's Part Number is 4711, which is what the
 * variable %iProperty.Part Number% resolves to.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using ITBarcodeSketchedSymbol;
using Xunit;
using static AuthorizationTests;
using Control = System.Windows.Forms.Control;
using TextBox = System.Windows.Forms.TextBox;

// 002 ITBarcodeSketchedSymbol: its forms' own buttons on hand-made drawings of the stand-in session, which the
// program finds as it finds a running Inventor. The bars drawn are read back with a barcode reader (ZXing.Net).
public class ITBarcodeSketchedSymbolTests
{
    /// <summary>
    /// One session for the whole class, handed to every form's constructor; the documents the tests
    /// open are left open in it.
    /// </summary>
    static readonly Inventor.Application app = new Inventor.Application();

    // A barcode symbol as the program stores it; #20743/#20751 mark it for the refresh (hidden names, see the README).
    const string Barcode4710 = "Attribute:Barcode:selectedEncodingType=Code128|Attribute:Barcode:data=4710|"
        + "Attribute:Barcode:rawData=%iProperty.Part Number%|Attribute:Barcode:wertAlsText=False|Attribute:Barcode:BxH=30x10";

    static DrawingDocument Zeichnung(params string[] zeilen)
    {
        // A fresh GUID in the name means no two calls write the same file.
        var datei = Path.Combine(Path.GetTempPath(), "barcode-" + Guid.NewGuid().ToString("N") + ".idw");
        // The first line sets Part Number to 4711, while definitions built from Barcode4710 store
        // 4710 as their data, so resolving their variable gives a changed value.
        System.IO.File.WriteAllLines(datei, new[] { "Design Tracking Properties|Part Number=4711" }.Concat(zeilen));
        return (DrawingDocument)app.Documents.Open(datei);
    }

    /// <summary>
    /// The cast throws if the named control is not a Button, which fails the test.
    /// </summary>
    static void Click(Form f, string name) => ((Button)Find(f, name)).PerformClick();

    /// <summary>
    /// Reads one attribute of the definition's set "Barcode", under the names Barcode4710 writes,
    /// such as "data" or "BxH".
    /// </summary>
    static string Attribut(SketchedSymbolDefinition d, string name) => (string)d.AttributeSets["Barcode"][name].Value;

    // The bars as a scanner sees them: each sketch line (vertical, its weight the bar width, in cm) blackens a row of
    // 200 pixels a cm, with a white margin of 1 cm either side.
    static string Lesen(SketchedSymbolDefinition d, ZXing.OneD.OneDReader leser)
    {
        var striche = d.Sketch.SketchLines.Cast<SketchLine>().ToArray();
        // Every bar must be vertical, with start and end X equal to nine decimal places, because
        // only X and the line weight are used below.
        Assert.All(striche, s => Assert.Equal(s.StartPoint.X, s.EndPoint.X, 9));
        // Row length is 200 pixels per cm over the rightmost bar's whole-cm X plus 3 cm, which
        // covers the 1 cm left margin and leaves at least 1 cm on the right; a rightmost X of 3.9
        // gives 200 × 6 = 1200 pixels.
        var zeile = new ZXing.Common.BitArray(200 * ((int)striche.Max(s => s.StartPoint.X) + 3));
        // Pixel i is black when its centre, (i + 0.5)/200 cm less the 1 cm margin, lies within
        // half a line weight of some bar; a bar at X = 0 with weight 0.1 blackens pixels 190 to
        // 209, which is 20 pixels or 0.1 cm.
        for (int i = 0; i < zeile.Size; i++)
            zeile[i] = striche.Any(s => Math.Abs((i + 0.5) / 200 - 1 - s.StartPoint.X) < s.LineWeight / 2);
        // Decodes as row 0 with no hints; a row the reader cannot read fails the test.
        return leser.decodeRow(0, zeile, null).Text;
    }

    [Fact]
    public void Neu_kodiert_den_Text_als_Striche_in_eine_Symboldefinition_und_startet_ihr_Einfuegen()
    {
        var doc = Zeichnung();
        var form = new frmBarcodeNeu(app);
        form.Show();
        Find(form, "txtContent").Text = "12345678";
        ((ComboBox)Find(form, "cmbCodierung")).SelectedItem = "Interleaved 2 of 5";
        // Width 40 and height 15 are in tenths of a cm; they come back as BxH "40x15" below.
        Find(form, "numLinienbreite").Text = "40";
        Find(form, "txtHöhe").Text = "15";
        ((CheckBox)Find(form, "chIdPunkt")).Checked = true;
        Click(form, "btnOk");

        var definition = doc.SketchedSymbolDefinitions.Cast<SketchedSymbolDefinition>().Single();
        // The definition's name is built from the content and the encoding; the text after
        // "Inhalt:" is empty here.
        Assert.Equal("2D-Barcode Typ: 12345678 Codierung: Interleaved 2 of 5 Inhalt: ", definition.Name);
        // ITFReader is ZXing's reader for Interleaved 2 of 5, the encoding chosen above.
        Assert.Equal("12345678", Lesen(definition, new ZXing.OneD.ITFReader()));
        // 40 x 15 (tenths of a cm): the bars from 0 to 1.5 cm high within 4 cm, the text centred below them.
        Assert.All(definition.Sketch.SketchLines.Cast<SketchLine>(), s => Assert.True(s.EndPoint.Y == 0 && s.StartPoint.Y == 1.5 && s.StartPoint.X < 4));
        var text = definition.Sketch.TextBoxes.Cast<Inventor.TextBox>().Single();
        Assert.Equal("12345678", text.FormattedText);
        // 2 cm is the middle of the 4 cm width.
        Assert.Equal(2, text.Position.X, 9);
        Assert.Equal("40x15", Attribut(definition, "BxH"));
        // The definition is selected and the host's insert command waits for the user's point; the form has closed.
        Assert.Same(definition, doc.SelectSet[1]);
        Assert.Equal("InsertSketchedSymbolCmd", app.CommandManager.ActiveCommand);
        // On success OK disposes the form; with a rejected encoding the form stays open.
        Assert.True(form.IsDisposed);

        // Placed and picked, the symbol opens in the edit form with what the new form stored.
        doc.SelectSet.Select(doc.ActiveSheet.SketchedSymbols.Add(definition, app.TransientGeometry.CreatePoint2d(10, 10)));
        // The edit form reads the symbol in the select set, so the symbol is placed and selected
        // first.
        var bearbeiten = new frmBarcodeEdit(app);
        bearbeiten.Show();
        // The edit form shows the four values the new form was given: content, encoding, width and
        // height.
        Assert.Equal(new[] { "12345678", "Interleaved 2 of 5", "40", "15" },
            new[] { "txtBarcodeName", "cbBarcodetype", "txtBarcodeLength", "txtHeight" }.Select(n => Find(bearbeiten, n).Text));
        bearbeiten.Close();
    }

    [Fact]
    public void Neu_weist_eine_Codierung_ab_die_der_Kodierer_nicht_kennt()
    {
        var doc = Zeichnung();
        // The handler closes each dialog shown during the action; the result is checked as the
        // texts of those dialogs, exactly one here.
        var dialoge = LicenceTests.RunWithDialogs(() =>
        {
            var form = new frmBarcodeNeu(app);
            form.Show();
            Find(form, "txtContent").Text = "12345678";
            // Listed, but GetBarcodeType has no encoding type for it.
            ((ComboBox)Find(form, "cmbCodierung")).SelectedItem = "Aztec";
            Click(form, "btnOk");
            // A rejected encoding leaves the form open, so the test closes it itself.
            Assert.False(form.IsDisposed);
            form.Close();
        }, f => f.Close());
        Assert.Contains("Fehler: GetBarcodeType. Kein passender Codierungstyp zurückgegeben.", Assert.Single(dialoge));
        // Nothing is added to the drawing when the encoding is rejected.
        Assert.Equal(0, doc.SketchedSymbolDefinitions.Count);
    }

    [Fact]
    public void Bearbeiten_liest_das_gewaehlte_Symbol_loest_seine_Variablen_auf_und_zeichnet_es_neu()
    {
        // The definition carries Barcode4710's attributes, and one symbol of it is placed at (10,
        // 10).
        var doc = Zeichnung("SketchedSymbolDefinition|Name=Barcode 4710 (Code128)|" + Barcode4710, "SketchedSymbol|Name=Barcode 4710 (Code128)|X=10|Y=10");
        var definition = doc.SketchedSymbolDefinitions[1];
        // An extra bar at X = 9 is drawn into the definition before the edit form opens.
        definition.Edit(out var skizze);
        skizze.SketchLines.AddByTwoPoints(app.TransientGeometry.CreatePoint2d(9, 0), app.TransientGeometry.CreatePoint2d(9, 1)).LineWeight = 0.1;
        definition.ExitEdit(true);
        doc.SelectSet.Select(doc.ActiveSheet.SketchedSymbols[1]);

        var form = new frmBarcodeEdit(app);
        form.Show();
        // rawData holds a variable, so the form opens with variables on and shows the raw text and
        // the stored data 4710 apart.
        Assert.True(((CheckBox)Find(form, "chkUseVariables")).Checked);
        Assert.Equal("%iProperty.Part Number%", Find(form, "tbBarcodeText").Text);
        Assert.Equal("4710", Find(form, "txtBarcodeName").Text);
        // btCreate resolves %iProperty.Part Number% against the document, giving 4711 from the
        // file's first line.
        Click(form, "btCreate");
        Assert.Equal("4711", Find(form, "txtBarcodeName").Text);
        Click(form, "btSave");

        // Saving renames the definition after the new data and its encoding.
        Assert.Equal("Barcode 4711 (Code128)", definition.Name);
        Assert.Equal("4711", Lesen(definition, new ZXing.OneD.Code128Reader()));
        // No text box is drawn, because the stored wertAlsText is False.
        Assert.Equal(0, definition.Sketch.TextBoxes.Count);
        // rawData keeps the variable and BxH keeps 30x10, so only the resolved data changes.
        Assert.Equal(new[] { "4711", "%iProperty.Part Number%", "30x10" }, new[] { "data", "rawData", "BxH" }.Select(n => Attribut(definition, n)));
        // The save runs as one undoable transaction named Update.
        Assert.Equal("Update", app.TransactionManager.UndoTransactions.Last().DisplayName);
        form.Close();
    }

    [Fact]
    public void Aktualisieren_zeichnet_jeden_Barcode_neu_dessen_aufgeloester_Text_sich_geaendert_hat()
    {
        // The mark attribute selects definitions for the refresh; "ohne Marke" lacks it.
        const string marke = "Attribute:#20743:#20751=1|";
        // Four cases: "geändert" stores 4710 but resolves to 4711, "gleich" already stores 4711,
        // "ungültig" names a property the document lacks, and "ohne Marke" has no mark.
        var doc = Zeichnung(
            "SketchedSymbolDefinition|Name=geändert|" + marke + Barcode4710,
            "SketchedSymbolDefinition|Name=gleich|" + marke + Barcode4710.Replace("data=4710", "data=4711"),
            "SketchedSymbolDefinition|Name=ungültig|" + marke + Barcode4710.Replace("Part Number", "Fehlt"),
            "SketchedSymbolDefinition|Name=ohne Marke|" + Barcode4710);

        var dialoge = LicenceTests.RunWithDialogs(() =>
        {
            var start = new frmStart();
            start.Show();
            // button3 on the start form runs the refresh over the active drawing.
            Click(start, "button3");
            start.Close();
        }, f => f.Close());

        var geaendert = doc.SketchedSymbolDefinitions[1];
        // Only the changed definition is renamed, and its new name is built from the new data and
        // the encoding.
        Assert.Equal("#21150" + "4711" + "#21127" + "Code128" + "#21122", geaendert.Name);
        Assert.Equal("4711", Lesen(geaendert, new ZXing.OneD.Code128Reader()));
        Assert.Equal(new[] { "4711", "%iProperty.Part Number%", "30x10" }, new[] { "data", "rawData", "BxH" }.Select(n => Attribut(geaendert, n)));
        Assert.Equal(new[] { "gleich", "ungültig", "ohne Marke" }, doc.SketchedSymbolDefinitions.Cast<SketchedSymbolDefinition>().Skip(1).Select(d => d.Name));
        // The other three had no lines and still have none, so none of them was drawn.
        Assert.All(doc.SketchedSymbolDefinitions.Cast<SketchedSymbolDefinition>().Skip(1), d => Assert.Equal(0, d.Sketch.SketchLines.Count));
        // The invalid definition gives the only message, which names it and its unresolved
        // variable.
        Assert.Contains("Die Barcodedefinition von 'ungültig' in Skizze '%iProperty.Fehlt%' ist ungültig!", Assert.Single(dialoge));

        // With a part active there is no drawing to refresh, and nothing happens.
        var teil = Path.Combine(Path.GetTempPath(), "barcode-" + Guid.NewGuid().ToString("N") + ".ipt");
        System.IO.File.WriteAllText(teil, "");
        // Opening the part makes it the active document, and with no drawing the refresh shows no
        // dialog.
        app.Documents.Open(teil);
        Assert.Empty(LicenceTests.RunWithDialogs(() =>
        {
            var start = new frmStart();
            start.Show();
            Click(start, "button3");
            start.Close();
        }, f => f.Close()));
    }
}
