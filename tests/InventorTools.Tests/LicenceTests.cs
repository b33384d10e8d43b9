using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Starts the licence server stand-in (stubs/LicenceServer) once for these tests and keeps what it prints; then
// writes the licence file the client reads.
public sealed class LicenceServerFixture : IDisposable
{
    private readonly Process server;
    private readonly List<string> lines = new List<string>();

    public LicenceServerFixture()
    {
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenceServer.exe");
        server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        var started = new ManualResetEventSlim();
        server.OutputDataReceived += (s, e) => { lock (lines) lines.Add(e.Data); started.Set(); };
        server.BeginOutputReadLine();
        started.Wait(30000);
        // The licence file folder comes from an environment variable whose name is a hidden string (set after the
        // server started, so that its environment stays as it was).
        var folder = Path.Combine(Path.GetTempPath(), "licencetests");
        Directory.CreateDirectory(Path.Combine(folder, "#18879"));
        File.WriteAllText(Path.Combine(folder, "#18879", "#19996"), "Sw=ABC-123");
        Environment.SetEnvironmentVariable("#18688", folder);
    }

    public string Log { get { lock (lines) return string.Join("\n", lines); } }

    public void Dispose() { server.Kill(); server.Dispose(); }
}

public class LicenceTests : IClassFixture<LicenceServerFixture>
{
    private readonly LicenceServerFixture server;

    public LicenceTests(LicenceServerFixture server) => this.server = server;

    // Runs the action on a UI thread; every dialog it opens is answered by `answer` (as a user would)
    // and the private texts of each dialog are recorded.
    internal static List<string> RunWithDialogs(Action action, Action<Form> answer)
    {
        var dialogs = new List<string>();
        Exception error = null;
        var thread = new Thread(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    dialogs.Add(Benutzer.Text(form));
                    answer(form);
                }
            };
            timer.Start();
            try { action(); }
            catch (Exception e) { error = e; }
            timer.Dispose();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Assert.True(thread.Join(60000));
        if (error != null) throw new TargetInvocationException(error);
        return dialogs;
    }

    // Types the file name into a file dialog and presses its button ("Open", "Save"). Mono's dialog, started in a
    // folder that is gone (the desktop folder where it has not been used), refuses any name: the desktop is made.
    internal static void AnswerFileDialog(Form dialog, string file, string button)
    {
        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        var controls = new List<Control>();
        void Walk(Control c) { foreach (Control child in c.Controls) { controls.Add(child); Walk(child); } }
        Walk(dialog);
        controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
        controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
    }

    private static string RunChecker(out List<string> dialogs, params string[] args)
    {
        var main = Assembly.Load("LicenseChecker").GetType("LicenseChecker").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try { dialogs = RunWithDialogs(() => main.Invoke(null, new object[] { args }), f => f.Close()); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    [Fact]
    public void Check_out_is_refused_and_sets_the_exit_code_of_a_failed_check_out()
    {
        try
        {
            // "#6413" is the placeholder of the hidden check-out command the program compares against.
            var output = RunChecker(out var dialogs, "Sw", "#6413");
            Assert.Contains("#6454", output);
            Assert.Contains(dialogs, d => d.StartsWith("License request error") && d.Contains("+Fail: Licence invalid key"));
            Assert.Contains("CheckOut Software=Sw LicenseID=ABC-123", server.Log);
            Assert.Equal(new Random(0).Next(), Environment.ExitCode);
        }
        finally { Environment.ExitCode = 0; }
    }

    [Fact]
    public void Check_in_asks_the_server()
    {
        RunChecker(out var dialogs, "Sw", "#6355");
        Assert.Empty(dialogs);
        Assert.Contains("CheckIn Software=Sw LicenseID=ABC-123", server.Log);
    }

    [Fact]
    public void Wrong_argument_count_prints_the_usage()
    {
        var output = RunChecker(out _, "Sw");
        Assert.Contains("#6363", output);
        Assert.Contains("#7140", output);
    }

    [Fact]
    public void Licence_request_form_sends_the_request_and_shows_the_refusal()
    {
        var dialogs = RunWithDialogs(() =>
        {
            var form = new LicenceApiClient.frmLicenseRequest(new LicenceApiClient.LicenceRequest { Software = "Req", LicenseID = "" });
            form.Show();
            Benutzer.Feld<TextBox>(form, "textEMail").Text = "max@firma.example";
            Benutzer.Klick(form, "btnSend");
            form.Close();
        }, f => f.Close());
        Assert.Contains(dialogs, d => d.Contains("Ungültige Lizenz+Fail: Licence invalid key"));
        Assert.Contains("CheckOut Software=Req LicenseID= Contact=<Vorname>", server.Log);
        Assert.Contains("<Email>max@firma.example", server.Log);
    }

    [Fact]
    public void Licences_link_shows_the_table_the_server_answered()
    {
        DataTable shown = null;
        var dialogs = RunWithDialogs(() =>
        {
            var form = new LicenceApiClient.frmLicenseRequest(new LicenceApiClient.LicenceRequest { Software = "Tab", LicenseID = "ABC-123" });
            form.Show();
            // The link's handler: a LinkLabel has no PerformClick.
            ITLibTests.Call(form, "linkLabel1_LinkClicked", form, new LinkLabelLinkClickedEventArgs(null));
            form.Close();
        }, f => { shown = (DataTable)Benutzer.Feld<DataGridView>(f, "dataGridView").DataSource; f.Close(); });
        Assert.Contains(dialogs, d => d.StartsWith("Meine Lizenzen"));
        // The server holds no licence: its refusal is the table's only column, and there are no rows.
        Assert.Equal(new[] { "+Fail: Licence invalid key" }, shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Empty(shown.Rows);
        Assert.Contains("GET /Licenses/AllLicenses email=ABC-123", server.Log);
    }

    [Fact]
    public void Licence_table_saves_as_csv()
    {
        var file = Path.Combine(Path.GetTempPath(), "lizenzen_test.csv");
        File.Delete(file);
        var table = new DataTable();
        table.Columns.Add("Lizenz");
        table.Columns.Add("Email");
        table.Rows.Add("ABC-123", "max@firma.example");
        RunWithDialogs(() =>
        {
            var form = new LicenceApiClient.frmLizenzenTabelle(table);
            form.Show();
            Benutzer.Klick(form, "buttonSpeichern");
            form.Close();
        }, dialog => AnswerFileDialog(dialog, file, "Save"));
        Assert.Equal("Lizenz,Email\nABC-123,max@firma.example\n", File.ReadAllText(file).Replace("\r", ""));
    }
}
