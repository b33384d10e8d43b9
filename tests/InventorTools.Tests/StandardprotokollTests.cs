using System.Diagnostics;
using System.IO;
using Xunit;

public class StandardprotokollTests
{
    private static string RunForm(string argument)
    {
        var probe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "FormProbe.exe");
        // The probe runs under mono, and the argument is quoted so that it arrives as a single
        // argument.
        var start = new ProcessStartInfo("mono", "\"" + probe + "\" \"" + argument + "\"")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        };
        using (var p = Process.Start(start))
        {
            // The output is read to the end before waiting, so a full pipe cannot block the child
            // process.
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }
    }

    [Fact]
    public void Records_are_split_into_file_next_and_first_name()
    {
        // After the "***" prefix, records are separated by "$" and their fields by ","; each
        // record prints under a dashed line.
        var text = RunForm("***$a.ipt,n1,f1$b.ipt,n2,f2");
        Assert.Equal("Übergebenes Argument:\r\n***$a.ipt,n1,f1$b.ipt,n2,f2\r\n"
            + "\r\n------------------\r\na.ipt\r\nn1\r\nf1\r\n"
            + "\r\n------------------\r\nb.ipt\r\nn2\r\nf2\r\n", text);
    }
}
