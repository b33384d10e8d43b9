using System.Data;

namespace InventorTools
{
    /// <summary>
    /// The manufacturing processes (Fertigungsverfahren) of the configuration: a Name/Value table in the
    /// configuration folder; empty when the file is not there.
    /// </summary>
    public static class DataManagerFerti
    {
        public static DataTable GetDataTableFertigungsverfahren()
        {
            return cITKonfig.LeseTabelle("Fertigungsverfahren.xml");
        }
    }
}
