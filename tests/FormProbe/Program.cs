using System;
using System.Reflection;
using System.Windows.Forms;

// Shows Standardprotokoll's Form1 (its Load reads this process's arguments), prints the text box and
// closes the form.
internal static class Program
{
    private static void Main()
    {
        var form = new Standardprotokoll.Form1();
        form.Show();
        var box = (TextBox)typeof(Standardprotokoll.Form1).GetProperty("TextBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        Console.Write(box.Text);
        form.Close();
    }
}
