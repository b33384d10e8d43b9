namespace ITLib
{
    /// <summary>
    /// Texts of the user's language that the dialogs show or switch on (e.g. Label136, Tip168): the rows of the
    /// configuration file ItLanguage in the config folder, one row a text.
    /// </summary>
    public static class ItLanguageItem
    {
        public const string Datei = "ItLanguage";

        public static bool ItLanguageItemExists(string Name)
        {
            System.Data.DataTable tabelle = InventorTools.cITKonfig.LeseTabelle(Datei);
            return tabelle != null && tabelle.Select("Name = '" + Name.Replace("'", "''") + "'").Length > 0;
        }

        public static string ItLanguageItemFromLanguage(string Name)
        {
            return InventorTools.cITKonfig.LeseZeile(Datei, Name);
        }
    }
}
