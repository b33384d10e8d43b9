using System;
using System.Runtime.InteropServices;

/// <summary>
/// Reaches the running instance of a program by its ProgId (002, 023): through COM where the platform
/// has it; where it has none (Mono), the loaded class with that ProgId is created, which for the host
/// is the running session.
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
