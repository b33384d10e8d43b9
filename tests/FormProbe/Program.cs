using System;
using System.Reflection;
using System.Windows.Forms;

// Creates Standardprotokoll's Form1, runs its Load handler against this process's arguments and
// prints the text box.
internal static class Program
{
    private static void Main()
    {
        var form = new Standardprotokoll.Form1();
        typeof(Standardprotokoll.Form1).GetMethod("Form1_Load", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { form, EventArgs.Empty });
        var box = (TextBox)typeof(Standardprotokoll.Form1).GetProperty("TextBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        Console.Write(box.Text);
    }
}
