namespace ITConfigHelper
{
    /// <summary>
    /// Liest Werte aus einer Konfigurationstabelle des Projekts (Name/Value, als XML, wie cITKonfig sie schreibt).
    /// </summary>
    public class ITConfigHelperProject
    {
        public static ITConfigHelperProject Instance { get; } = new ITConfigHelperProject();

        /// <summary>
        /// Der Wert zum Namen aus der Tabellendatei; eine fehlende Datei oder ein fehlender Name geben "".
        /// </summary>
        public string getStringfromDataTable(string tabellenDatei, string name)
        {
            return ITKonfigHelperGDK1.clsKonfig.Lesen(name, tabellenDatei);
        }
    }
}
