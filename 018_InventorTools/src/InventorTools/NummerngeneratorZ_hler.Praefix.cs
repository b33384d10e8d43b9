namespace InventorTools
{
    public static partial class NummerngeneratorZähler
    {
        /// <summary>
        /// Die Nummer zum Zählerstand: der Trenner, dann der Zählerstand mit führenden Nullen auf AnzahlStellen Stellen.
        /// </summary>
        private static string Präfix(ref int zählerstand, string trenner)
        {
            return trenner + zählerstand.ToString().PadLeft(AnzahlStellen, '0');
        }
    }
}
