/*
 * Holds a numbering pattern made of a source string, a current number, a step and a .NET numeric
 * format string. Token formats the current number and Advance adds the step, so reading Token and
 * then calling Advance gives successive names.
 */
using System;
using System.Windows.Forms;

internal class ExportSpec
{
    int position;
    int länge;
    string text;
    string _dir;

    public ExportSpec(string immer, int länge1, int länge2, string _text)
    {
        _dir = immer;
        position = länge1;
        länge = länge2;
        text = _text;
    }

    /// <summary>
    /// Parses a settings line by skipping two leading characters and then reading
    /// source;start;step;format. For example, "X:abc;10;5;000" gives source "abc" and Token "010",
    /// and "015" after Advance. Formatting 1 with the format checks it, and any error shows a
    /// message box.
    /// </summary>
    public ExportSpec(string Datei)
    {
        string temp = Datei;
        int index;

        try
        {
            index = temp.IndexOf(';');
            _dir = temp.Substring(2, index - 2);

            temp = temp.Substring(index + 1);
            index = temp.IndexOf(';');
            position = System.Convert.ToInt32(temp.Substring(0, index));

            temp = temp.Substring(index + 1);
            index = temp.IndexOf(';');
            länge = System.Convert.ToInt32(temp.Substring(0, index));

            text = temp.Substring(index + 1);

            int probe = 1;
            temp = probe.ToString(text);
        }

        catch
        {
            MessageBox.Show("Fehler in der Einstellungsdatei \r\n\r\n" + Datei, "ungültiges Format", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
        }
    }

    public void Advance()
    {
        position = position + länge;
    }

    public int Position
    {
        get { return position; }
    }

    public string Token
    {
        get { return position.ToString(text); }
    }

    public string Source
    {
        get { return _dir; }
    }
}
