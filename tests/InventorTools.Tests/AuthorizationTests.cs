using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InventorTools;
using Microsoft.Win32;
using Xunit;

// The licence chain on a machine with no licence: the trial, its end, and a wrong activation code.
// The user's part is played by a timer in the dialogs' own message loop.
public class AuthorizationTests : IDisposable
{
    const string Name = "AuthTest", Modul = "Modul", Version = "2012.1";
    const string TrialKey = @"SOFTWARE\Classes\CLSID\{32ebb709-0e03-4110-ae70-b9dabe97f0de}";
    string startText, message;

    public AuthorizationTests() => Install(Name);

    public void Dispose() => Uninstall(Name);

    // A machine with the tools installed (the installation's key) and no trial or licence yet.
    internal static void Install(string name)
    {
        Uninstall(name);
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\IT_Konfiguratortools_AutoDesk_oben_\Job");
    }

    internal static void Uninstall(string name)
    {
        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\IT_Konfiguratortools_AutoDesk_oben_", false);
        Registry.LocalMachine.DeleteSubKeyTree(TrialKey, false);
        File.Delete(name + ".lizenz");
    }

    // Stores the trial's end as the registry holds it (see AuthorizationChecker.Datumstext).
    static void TrialEnds(DateTime d)
    {
        var t = new string('0', 40).ToCharArray();
        string s = d.ToString("ddMMyy");
        t[7] = s[0]; t[17] = s[1]; t[22] = s[2]; t[4] = s[3]; t[34] = s[4]; t[8] = s[5];
        Registry.LocalMachine.CreateSubKey(TrialKey + @"\InprocServer32\SOFTWARE\IT_Konfiguratortools_AutoDesk_oben_\Job").SetValue("UC2003-1-X", new string(t));
    }

    internal static Control Find(Form f, string name) => Find<Control>(f, name);

    internal static T Find<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

    // Clicked after the timer's handler returns, so that the timer goes on in a dialog it opens.
    internal static void Click(Form f, string name) => f.BeginInvoke((Action)((Button)Find(f, name)).PerformClick);

    bool Run(string code = null)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !f.InvokeRequired); // this thread's dialogs only
            if (form is frmStartdialog)
            {
                startText = Find(form, "lblrestlaufzeit").Text;
                Click(form, code == null ? "btnstarten" : "btnaendern");
            }
            else if (form is frmAutorisierung && code != null)
            {
                Find(form, "tbFc").Text = code;
                code = null;
                Click(form, "cmdTesten");
            }
            else if (form != null)
            {
                message = Benutzer.Text(form);
                form.Close();
            }
        };
        timer.Start();
        try { return new AuthorizationChecker(Name).ist_autorisiert(Modul, Version); }
        finally { timer.Dispose(); }
    }

    [Fact]
    public void Without_licence_the_trial_shows_its_days_left_and_lets_the_tool_run()
    {
        Assert.True(Run());
        string ende = DateTime.Now.AddDays(60).ToShortDateString();
        Assert.Equal((char)29 + ende + (char)11 + "60" + (char)22, startText);
        // The second start finds the trial begun: same end, not restarted.
        var stored = Registry.LocalMachine.OpenSubKey(TrialKey + @"\InprocServer32\SOFTWARE\IT_Konfiguratortools_AutoDesk_oben_\Job").GetValue("UC2003-1-X");
        startText = null;
        Assert.True(Run());
        Assert.Equal((char)29 + ende + (char)11 + "60" + (char)22, startText);
        Assert.Equal(stored, Registry.LocalMachine.OpenSubKey(TrialKey + @"\InprocServer32\SOFTWARE\IT_Konfiguratortools_AutoDesk_oben_\Job").GetValue("UC2003-1-X"));
    }

    [Fact]
    public void An_expired_trial_refuses()
    {
        TrialEnds(DateTime.Today.AddDays(-1));
        Assert.False(Run());
        Assert.EndsWith((char)11 + "-1" + (char)22, startText);
        Assert.Contains("abgelaufen", message);
    }

    [Fact]
    public void A_wrong_activation_code_is_refused()
    {
        TrialEnds(DateTime.Today.AddDays(-1));
        Assert.False(Run(new string('0', 32)));
        Assert.Contains("abgelaufen", message);
    }
}
