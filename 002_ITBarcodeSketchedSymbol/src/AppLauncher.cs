using System;
using System.Runtime.InteropServices;

/// <summary>
/// Findet die laufende Instanz eines Programms über seine ProgId, wie Marshal.GetActiveObject. Wo die Plattform
/// kein COM hat (Mono), wird die Klasse mit dieser ProgId erzeugt (Interaction.CreateObject); beim Stellvertreter
/// von Inventor ist das die laufende Sitzung dieses Prozesses.
/// </summary>
public static class AppLauncher
{
    public static object GetActiveObject(string progId)
    {
        try
        {
            return Marshal.GetActiveObject(progId);
        }
        catch (NotImplementedException)
        {
            return Microsoft.VisualBasic.Interaction.CreateObject(progId);
        }
    }
}
