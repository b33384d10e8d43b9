using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Referenzen_nach_Muster;
using Xunit;

// 023 Referenzen nach Muster: the program's window driven through its own buttons; its dialogs are
// answered as a user would. The rule types are hidden strings: "#7493" appends, "#7559" replaces a
// whole section; "#7592" is the hidden separator the rules join a name's sections with.
[Collection("cITKonfig")]
public class ReferenzenNachMusterTests
{
    static ReferenzenNachMusterTests()
    {
        // The installation: the log-path file beside the program and the start-up marker.
        File.WriteAllText(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath) + "#5251", "");
        File.WriteAllText(Application.StartupPath + "#5367", "");
    }

    static T Feld<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

    static void Klick(Form f, string name) => Feld<Button>(f, name).PerformClick();

    static string Ordner(string name)
    {
        var ordner = Path.Combine(Path.GetTempPath(), "muster-" + Guid.NewGuid().ToString("N"), name);
        Directory.CreateDirectory(ordner);
        return ordner;
    }

    static void Regel(Form f, string art, string suchtext, string ersatz)
    {
        Feld<ComboBox>(f, "ProfileCombo").SelectedItem = art;
        Feld<TextBox>(f, "PartNumberBox").Text = suchtext;
        Feld<TextBox>(f, "NameBox").Text = ersatz;
        Klick(f, "AddButton");
    }

    static string[][] Regeln(Form f) => Feld<ListView>(f, "listViewDateiliste").Items.Cast<ListViewItem>()
        .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();

    // Runs the window on a UI thread; `answer` plays the user in each dialog it opens (file dialogs get `datei`).
    static List<string> Fenster(Action<Form1> aktion, Action<Form> answer = null, string datei = null)
    {
        return LicenceTests.RunWithDialogs(() =>
        {
            var form = new Form1();
            form.Show();
            try { aktion(form); }
            finally { form.Close(); }
        }, f =>
        {
            if (f.GetType().Name == "DialogForm")
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
                ((Button)f.AcceptButton).PerformClick();
            }
            else if (answer != null) answer(f);
            else f.Close();
        });
    }

    [Fact]
    public void Ein_Regelsatz_wird_bearbeitet_gespeichert_und_wieder_geladen()
    {
        var datei = Path.Combine(Ordner("regeln"), "satz.regelsatz");
        string[][] gespeichert = null;
        Fenster(form =>
        {
            Regel(form, "#7493", "", "_neu");
            Regel(form, "#7559", "teil", "bolzen");
            Feld<ListView>(form, "listViewDateiliste").Items[1].Selected = true;
            Klick(form, "MoveUpButton");
            gespeichert = Regeln(form);
            Klick(form, "ExitButton");
            // One row removed, then the saved set loaded again.
            Klick(form, "RemoveButton");
            Assert.Single(Regeln(form));
            Klick(form, "CloseButton");
            Assert.Equal(gespeichert, Regeln(form));
        }, datei: datei);
        Assert.Equal(new[] { "#7559", "", "", "teil", "n", "bolzen", "n", "" }, gespeichert[0]);
        Assert.Equal(new[] { "#7493", "", "", "", "", "_neu", "n", "" }, gespeichert[1]);
        Assert.True(File.Exists(datei));
    }
}
