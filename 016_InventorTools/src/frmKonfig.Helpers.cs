using System.Windows.Forms;

namespace InventorTools
{
    public partial class frmKonfig
    {
        /// <summary>
        /// Tab pages that other dialogs open this dialog at (frmBrowsernamenIPT's settings buttons); both
        /// stand for the browser names of parts.
        /// </summary>
        public enum TabPageListe
        {
            Änderungseinstellung,
            Formula3D
        }

        /// <summary>
        /// Shows the named tab page when the dialog loads: a TabPageListe member or the Name of a tab page.
        /// </summary>
        public void SpringeZurTabPage(string tabPage)
        {
            if (tabPage == TabPageListe.Änderungseinstellung.ToString() || tabPage == TabPageListe.Formula3D.ToString())
            {
                tabPage = BrowsernamenIPT.Name;
            }
            ActiveTabOnLoad = tabPage;
        }

        /// <summary>
        /// Reads one value from a configuration file of the config folder; "" when the file or the key is missing.
        /// </summary>
        private string INI_KeyGet(string datei, string schluessel)
        {
            return cITKonfig.LeseZeile(datei, schluessel);
        }

        /// <summary>
        /// Puts the caret at the end of a path box, so the file name at the end of a long path stays visible.
        /// </summary>
        private void RefreshTextBox(TextBox textBox)
        {
            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }
    }
}
