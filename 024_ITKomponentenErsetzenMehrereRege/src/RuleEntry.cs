using System;
using System.Windows.Forms;

/// <summary>
/// Beschreibt eine einzelne Regel.
/// </summary>
internal class RuleEntry
{
    private string _Name;
    private int _Versatz;
    private string _Spatlate;
    private int _Spaltennummer;

    /// <summary>
    /// Erstellt eine Neue Regel anhand einer Datengrundlage.
    /// </summary>
    /// <param name="Name">Name des Kopfzeilenwertes.</param>
    /// <param name="Spaltennummer">Die Startposition.</param>
    /// <param name="offset">Der Schrittwert.</param>
    /// <param name="Spalte">Die Formatangabe.</param>
    public RuleEntry(string Name, int Spaltennummer, int offset, string Spalte)
    {
        _Name = Name;
        _Versatz = offset;
        _Spaltennummer = Spaltennummer;
        _Spatlate = Spalte;
    }

    /// <summary>
    /// Erstellt eine neue Regel anhand einer Regeldefinition.
    /// </summary>
    /// <param name="Regel">Der zu erstellen Regel.</param>
    public RuleEntry(string Regel)
    {
        // Expected form is two leading characters, then Name;Position;Step;Format. Anything after
        // the third ';' belongs to the format.
        string Definition = Regel;
        int I;

        try
        {
            I = Definition.IndexOf(';');
            // Skips the first two characters; a definition with no ';' or fewer than two leading
            // characters throws here.
            _Name = Definition.Substring(2, I - 2);
            Definition = Definition.Substring(I + 1);

            I = Definition.IndexOf(';');
            _Spaltennummer = Convert.ToInt32(Definition.Substring(0, I));
            Definition = Definition.Substring(I + 1);

            I = Definition.IndexOf(';');
            _Versatz = Convert.ToInt32(Definition.Substring(0, I));
            _Spatlate = Definition.Substring(I + 1);

            // Prüft, ob die Formatangabe gültig ist.
            int Probe = 1;
            // Formats a probe value so that an invalid format string fails while loading rather
            // than on a later FormattedPosition call.
            Definition = Probe.ToString(_Spatlate);
        }
        catch
        {
            // Errors only show a message; the instance is still created, with whatever fields were
            // set before the failure.
            MessageBoxEx.Show("Beim Laden der Regeln wurde eine Invalide Regelstruktur festgestellt in: " + Regel, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
        }
    }

    /// <summary>
    /// Erhöht die Position um den Schrittwert.
    /// </summary>
    public void Advance()
    {
        // No bounds check; a negative step moves backwards and large values can overflow.
        _Spaltennummer += _Versatz;
    }

    /// <summary>
    /// Liefert die aktuelle Position.
    /// </summary>
    public int Position
    {
        get { return _Spaltennummer; }
    }

    /// <summary>
    /// Liefert die aktuelle Position, formatiert mit der Formatangabe der Regel.
    /// </summary>
    public string FormattedPosition
    {
        // Uses the format checked at load; if parsing failed before the format was set, it is null
        // and the default format applies.
        get { return _Spaltennummer.ToString(_Spatlate); }
    }

    /// <summary>
    /// Liefert den Namen der Regel.
    /// </summary>
    public string Label
    {
        get { return _Name; }
    }
}
