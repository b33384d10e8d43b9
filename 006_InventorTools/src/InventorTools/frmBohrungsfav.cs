using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// Die Bohrungsfavoriten (das Formular selbst ist nicht im Quelltext); hier nur, was
    /// frmToleranzauswahl von ihm liest.
    /// </summary>
    public partial class frmBohrungsfav : Form
    {
        /// <summary>Die Toleranz, wenn keine gewählt ist.</summary>
        public const string NICHTVORHANDEN = "nicht vorhanden";
    }
}
