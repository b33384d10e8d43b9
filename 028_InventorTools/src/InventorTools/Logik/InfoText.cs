namespace InventorTools.Logik
{
    /// <summary>
    /// The info line a dialog shows at its top: one row of a configuration file in the config folder; "" (no file,
    /// no row) hides the line.
    /// </summary>
    public static class InfoText
    {
        public static string Lesen(string Dateiname, string Name)
        {
            return cITKonfig.LeseZeile(Dateiname, Name);
        }
    }
}
