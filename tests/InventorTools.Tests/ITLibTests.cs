using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ITLib;
using log4net;
using log4net.Config;
using log4net.Core;
using Xunit;

public class ITLibTests
{
    /// <summary>Writes an .xlsx with one sheet; cells as "A1=text", numbers stay values, texts go to the shared strings.</summary>
    internal static string Mappe(string blatt, params string[] zellen)
    {
        // A new file per call, so parallel tests never share a workbook.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
        using (var doc = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
        {
            var wb = doc.AddWorkbookPart();
            wb.Workbook = new Workbook();
            var sst = wb.AddNewPart<SharedStringTablePart>();
            sst.SharedStringTable = new SharedStringTable();
            var ws = wb.AddNewPart<WorksheetPart>();
            var data = new SheetData();
            ws.Worksheet = new Worksheet(data);
            // The sheet is bound to its worksheet part by relation id; TabellenblattEinlesen finds
            // it by Name.
            wb.Workbook.AppendChild(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = blatt }));
            foreach (var z in zellen)
            {
                var teile = z.Split('=');
                // The row number is the digits of the reference: "AB1" gives 1.
                var r = uint.Parse(new string(teile[0].Where(char.IsDigit).ToArray()));
                // Cells of one row share a single Row element, created on first use. Cells are
                // appended, so each row's cells must be given left to right.
                var row = data.Elements<Row>().FirstOrDefault(x => x.RowIndex == r) ?? data.AppendChild(new Row { RowIndex = r });
                var cell = new Cell { CellReference = teile[0], CellValue = new CellValue(teile[1]) };
                // Anything that does not parse as a double in the current culture becomes a shared
                // string.
                if (!double.TryParse(teile[1], out _))
                {
                    sst.SharedStringTable.AppendChild(new SharedStringItem(new Text(teile[1])));
                    // The cell holds the index of the string just appended: the third text gets
                    // "2".
                    cell = new Cell { CellReference = teile[0], DataType = CellValues.SharedString, CellValue = new CellValue((sst.SharedStringTable.Count() - 1).ToString()) };
                }
                row.AppendChild(cell);
            }
        }
        return path;
    }

    [Fact]
    public void Sheet_is_read_into_a_table_with_the_first_row_as_titles()
    {
        var dt = new DataTable();
        OpenXmlImportHelper.TabellenblattEinlesen(Mappe("Teile", "A1=Name", "B1=Anzahl", "A2=Welle", "B2=4", "A3=Lager", "B3=2"), "Teile", dt, true);
        Assert.Equal(new[] { "Name", "Anzahl" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        // Numbers come back as text too: "4", not 4.
        Assert.Equal(new[] { "Welle", "4", "Lager", "2" }, dt.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).Cast<string>());
    }

    [Fact]
    public void Columns_past_Z_keep_their_own_place()
    {
        var dt = new DataTable();
        OpenXmlImportHelper.TabellenblattEinlesen(Mappe("Blatt", "A1=a", "AB1=b"), "Blatt", dt, false);
        // AB is column 26 + 2 = 28, so its value sits at index 27. The columns in between stay
        // empty instead of B taking the value.
        Assert.Equal(28, dt.Columns.Count);
        Assert.Equal("a", dt.Rows[0][0]);
        Assert.Equal("b", dt.Rows[0][27]);
    }

    [Fact]
    public void Tooltip_text_is_wrapped_at_whitespace_past_the_width()
    {
        var alt = GuiManager.maximumSingleLineTooltipLength;
        // With width 10, the 12-character word is not split; the break goes at the first space
        // past the width.
        GuiManager.maximumSingleLineTooltipLength = 10;
        try { Assert.Equal("aaaaaaaaaaaa" + Environment.NewLine + "bb", GuiManager.AddNewLinesForTooltip("aaaaaaaaaaaa bb")); }
        finally { GuiManager.maximumSingleLineTooltipLength = alt; }
    }

    /// <summary>The iLogic add-in's automation object as ILogicTools drives it: rules per document.</summary>
    public class ILogicDouble
    {
        public class Rule { public string Name { get; set; } public string Text { get; set; } }
        public readonly Dictionary<Inventor.Document, List<Rule>> Regeln = new Dictionary<Inventor.Document, List<Rule>>();
        public readonly List<string> Externe = new List<string>();
        public bool Silent { get; set; }
        public bool ReturnEvents { get; set; } = true;
        public bool EventsBeimAendern;
        /// <summary>
        /// A copy, so callers may delete while iterating; null for a document that has no rules.
        /// </summary>
        public List<Rule> Rules(Inventor.Document d) => Regeln.TryGetValue(d, out var l) ? l.ToList() : null;
        /// <summary>
        /// Records whether events were on while any rule was added.
        /// </summary>
        public void AddRule(Inventor.Document d, string name, string text) { EventsBeimAendern |= ReturnEvents; Regeln[d].Add(new Rule { Name = name, Text = text }); }
        public void DeleteRule(Inventor.Document d, string name) => Regeln[d].RemoveAll(r => r.Name == name);
        public void RunExternalRule(Inventor.Document d, string name) => Externe.Add(name);
    }

    private static ILogicDouble ILogic()
    {
        var iLogic = new ILogicDouble();
        // The double is registered under the class id the tools resolve the iLogic add-in by.
        new Inventor.Application().ApplicationAddIns.Register("{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}", iLogic);
        return iLogic;
    }

    private static Inventor.Document Datei(string name)
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + name);
        System.IO.File.WriteAllText(path, "");
        // The empty file is enough for the document double; false opens it without a window.
        return new Inventor.Application().Documents.Open(path, false);
    }

    [Fact]
    public void Rules_are_synced_from_the_template_with_events_off()
    {
        var iLogic = ILogic();
        Inventor.Document vorlage = Datei("vorlage.ipt"), ziel = Datei("ziel.ipt");
        iLogic.Regeln[vorlage] = new List<ILogicDouble.Rule> { new ILogicDouble.Rule { Name = "A", Text = "a1" }, new ILogicDouble.Rule { Name = "B", Text = "b1" } };
        iLogic.Regeln[ziel] = new List<ILogicDouble.Rule> { new ILogicDouble.Rule { Name = "A", Text = "alt" }, new ILogicDouble.Rule { Name = "C", Text = "c" } };
        // A is overwritten, B added and C, absent from the template, removed. Events are off
        // during the adds and switched back on after.
        Assert.True(ILogicTools.UpdateRules(vorlage, ziel, true, true, true));
        Assert.Equal(new[] { "A=a1", "B=b1" }, iLogic.Regeln[ziel].Select(r => r.Name + "=" + r.Text));
        Assert.False(iLogic.EventsBeimAendern);
        Assert.True(iLogic.ReturnEvents);
    }

    [Fact]
    public void Vault_download_posts_the_search_and_runs_the_rule_beside_the_library()
    {
        var iLogic = ILogic();
        var app = new Inventor.Application();
        app.ApplicationAddIns.Register("{B00522F1-F026-44E3-9E63-48A7B31502FD}", null).Activate();
        app.SoftwareVersion.Major = 28;
        // The version is raised for this call only and restored in finally, so other tests see the
        // default.
        try { VaultTools.DownloadFiles(Datei("teil.ipt"), "Welle*.ipt"); }
        finally { app.SoftwareVersion.Major = 27; }
        // The search pattern reaches the host as a private event.
        app.CommandManager.PeekPrivateEvent(out var art, out var daten);
        Assert.Equal("Welle*.ipt", daten);
        Assert.StartsWith(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Macros"), iLogic.Externe.Single());
        Assert.EndsWith("DownloadFiles.iLogicVb", iLogic.Externe.Single());
    }

    [Fact]
    public void Protocol_logs_the_formatted_text_at_its_own_level()
    {
        BasicConfigurator.Configure(ProtocolAppender.Instance);
        new Logger();
        LoggingEvent got = null;
        ProtocolAppender.AppendEventHandler h = e => got = e;
        ProtocolAppender.Instance.Append += h;
        // The text is formatted like string.Format: "{0} Teile" with 3 gives "3 Teile".
        try { LogManager.GetLogger(typeof(ITLibTests)).Protocol("{0} Teile", true, 3); }
        finally { ProtocolAppender.Instance.Append -= h; }
        Assert.Equal(ProtocolExtensions.ProtocolReplaceLevel, got.Level);
        Assert.Equal("3 Teile", got.RenderedMessage);
    }

    [Fact]
    public void MailTo_link_joins_its_parts_with_question_mark_then_ampersand()
    {
        // The first present part follows "?", later ones "&". Null parts are left out and the
        // space becomes %20.
        Assert.Equal("mailto:a@b.de?bcc=c@d.de&subject=Hallo%20Welt",
            MailTo.GetMailTo(new[] { "a@b.de" }, null, new[] { "c@d.de" }, "Hallo Welt", null));
    }

    /// <summary>
    /// Reaches private instance handlers; IPropBrowserTests uses it too.
    /// </summary>
    internal static void Call(object o, string name, params object[] args) =>
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

    [Fact]
    public void Number_box_takes_digits_only_and_overwrites_when_full()
    {
        var tb = new TextBox { Text = "123" };
        // At most 3 characters, overwriting when full.
        var filter = new TextBoxNumbersOnly(tb, true, 3);
        tb.Select(1, 0);
        var ziffer = new KeyPressEventArgs('5');
        Call(filter, "textBox_KeyPress", tb, ziffer);
        // A digit typed into a full box is let through.
        Assert.False(ziffer.Handled);
        var buchstabe = new KeyPressEventArgs('a');
        Call(filter, "textBox_KeyPress", tb, buchstabe);
        Assert.True(buchstabe.Handled);
        // Only the event is simulated, so nothing is inserted. "13" shows that the handler removed
        // the character after the caret ("2") to make room.
        Assert.Equal("13", tb.Text);
    }

    [Fact]
    public void Focus_frame_encloses_the_edit_control()
    {
        var form = new Form();
        var tb = new TextBox { Left = 10, Top = 40, Width = 100 };
        form.Controls.Add(tb);
        var frame = new PaintEditControls(form);
        // Marks the box as the focused edit control the frame is drawn around.
        Call(frame, "EnterHandler", tb, EventArgs.Empty);
        using (var bmp = new Bitmap(300, 300))
        using (var g = Graphics.FromImage(bmp))
        {
            Call(frame, "MyPaint", form, new PaintEventArgs(g, new Rectangle(0, 0, 300, 300)));
            // The pixel one below the box's bottom edge (Top + Height + 1) must carry the frame
            // colour: the frame lies outside the control.
            Assert.Equal(System.Drawing.Color.FromArgb(169, 208, 249).ToArgb(), bmp.GetPixel(50, tb.Top + 1 + tb.Height).ToArgb());
        }
    }
}
