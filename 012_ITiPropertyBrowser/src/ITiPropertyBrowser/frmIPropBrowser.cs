using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Inventor;

namespace ITiPropertyBrowser
{
    /// <summary>
    /// Der angedockte iPropertyBrowser: zeigt die iProperties des aktiven Dokuments auf den Registern von
    /// inventorIProperties und folgt dem aktiven Dokument. Enter im Wertefeld schreibt den Wert ins Dokument; eine
    /// iProperty, die das Dokument noch nicht hat, wird mit frmIPropNeuAnlegen angelegt. Eine Zeichnung wird mit
    /// frmIPropSync aus ihrem Modell abgeglichen.
    /// </summary>
    public class frmIPropBrowser : System.Windows.Forms.Form
    {
        private Inventor.Application oApp;
        private Document oDoc;
        private inventorIProperties oIProps = new inventorIProperties();
        private List<iPropInfo> iPropsListe = new List<iPropInfo>();
        private PropertyListMenu _ctl;

        private System.ComponentModel.IContainer components = null;
        private Label lblDokument;
        private TabControl tabIProps;
        private ListView lvIProps;
        private KeyFilterTextBox txtBoxValue;
        private Button btnSync;

        public frmIPropBrowser(Inventor.Application _oApp)
        {
            oApp = _oApp;
            InitializeComponent();
            _ctl = new PropertyListMenu();
            _ctl.SearchTextBox = this.txtBoxValue;
            // _ctl shares iPropsListe, so each refill of the browser list is visible to it without
            // reassigning.
            _ctl.Properties = iPropsListe;
            _ctl.ctlfrmLoad();
            oApp.ApplicationEvents.OnActivateDocument += ApplicationEvents_OnActivateDocument;
            ZeigeDokument(oApp.ActiveDocument);
        }

        /// <summary>
        /// Die Konfigurationsdatei des Browsers (Name/Value-Tabelle) im Konfigurationsordner.
        /// </summary>
        public static string CFG_Pfad()
        {
            // The path is concatenated directly, so the folder path must already end with a
            // separator.
            return InventorTools.cITKonfig.CFG_Pfad() + "ITiPropertyBrowser.cfg";
        }

        /// <summary>
        /// Punkt und Komma werden zum Dezimaltrennzeichen der aktuellen Kultur, damit double.TryParse beide annimmt.
        /// </summary>
        public static string FixNumberDecimalSeparator(string text) => InventorTools.cITKonfig.FixNumberDecimalSeparator(text);

        /// <summary>
        /// Masse eines Bauteils oder einer Baugruppe (kg), formatiert in der Masseeinheit des Dokuments oder als Zahl; ein
        /// Bauteil wird auf Wunsch vorher aktualisiert. Andere Dokumente haben keine Masse ("").
        /// </summary>
        public static object MassFromDocument(Document doc, bool formatiert, bool aktualisieren)
        {
            // Only parts and assemblies have a mass. The result is either a string (formatted or
            // "") or a double.
            ComponentDefinition definition = doc is PartDocument teil ? (ComponentDefinition)teil.ComponentDefinition : (doc as AssemblyDocument)?.ComponentDefinition;
            if (definition == null)
            {
                return "";
            }
            if (aktualisieren && doc is PartDocument)
            {
                ((PartDocument)doc).Update();
            }
            double masse = definition.MassProperties.Mass;
            return formatiert ? (object)doc.UnitsOfMeasure.GetStringFromValue(masse, UnitsTypeEnum.kDefaultDisplayMassUnits) : masse;
        }

        private void ApplicationEvents_OnActivateDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            // Only the kAfter call is handled, and the event is always left unhandled for
            // Inventor.
            if (BeforeOrAfter == EventTimingEnum.kAfter)
            {
                ZeigeDokument((Document)DocumentObject);
            }
        }

        private void ZeigeDokument(Document doc)
        {
            oDoc = doc;
            lblDokument.Text = doc == null ? "" : doc.DisplayName;
            // Synchronising applies only to drawings.
            btnSync.Enabled = doc is DrawingDocument;
            FülleListe();
        }

        /// <summary>
        /// Eine Zeile je Eintrag des gewählten Registers; das letzte Register zeigt dazu die benutzerdefinierten iProperties
        /// des Dokuments. Die Statistik ist schreibgeschützt, fehlende iProperties bleiben ohne Wert.
        /// </summary>
        private void FülleListe()
        {
            // One ListView serves every tab; adding it to the selected page moves it there,
            // otherwise it would stay on the page shown before.
            tabIProps.SelectedTab.Controls.Add(lvIProps);
            lvIProps.Items.Clear();
            // The list is cleared in place, not replaced, because _ctl.Properties holds this same
            // instance.
            iPropsListe.Clear();
            txtBoxValue.Text = "";
            if (oDoc == null)
            {
                return;
            }

            int tab = tabIProps.SelectedIndex;
            List<string> namen = oIProps.inhaltTabs[tab].Where(n => n != null).ToList();
            // The last tab also shows the document's custom iProperties, translated for display
            // where a translation exists. Names the tab already lists are not added a second time.
            if (tab == oIProps.inhaltTabs.Length - 1)
            {
                foreach (Property prop in oDoc.PropertySets[4])
                {
                    string deutsch;
                    string anzeige = oIProps.übersetzungslisteDialoganzeige.TryGetValue(prop.DisplayName, out deutsch) ? deutsch : prop.DisplayName;
                    if (!namen.Contains(anzeige))
                    {
                        namen.Add(anzeige);
                    }
                }
            }

            foreach (string anzeige in namen)
            {
                string cadName;
                // The display name is mapped back to the CAD name, which is the name SucheProperty
                // searches for.
                string name = oIProps.übersetzungslisteDisplayname.TryGetValue(anzeige, out cadName) ? cadName : anzeige;
                Property prop = SucheProperty(name);
                // Der Werttyp bleibt offen: frmIPropNeuAnlegen nimmt dann den ersten seiner Liste.
                var info = new iPropInfo { iPropName = name, iPropWerteTyp = "", NurLesen = tab == 1 };
                iPropsListe.Add(info);
                lvIProps.Items.Add(new ListViewItem(new[] { anzeige, prop == null ? "" : Convert.ToString(prop.Value) }) { Tag = info });
            }
        }

        /// <summary>
        /// Returns the first property in any set whose DisplayName matches, ignoring case, or null
        /// if none matches. oDoc must not be null.
        /// </summary>
        private Property SucheProperty(string name)
        {
            foreach (PropertySet set in oDoc.PropertySets)
            {
                foreach (Property prop in set)
                {
                    if (string.Equals(prop.DisplayName, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return prop;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Der Text im Typ des bisherigen Werts (Zahl, Datum, Ja/Nein, sonst Text); false, wenn er nicht passt.
        /// </summary>
        private static bool WertSetzen(Property prop, string text)
        {
            // The target type comes from the current value. Any other type, such as string, stores
            // the text unchanged. For example, "1,5" on a double property becomes 1.5 whichever
            // separator the culture uses.
            object wert = text;
            double zahl;
            DateTime datum;
            bool janein;
            if (prop.Value is double)
            {
                if (!double.TryParse(FixNumberDecimalSeparator(text), out zahl))
                {
                    return false;
                }
                wert = zahl;
            }
            else if (prop.Value is DateTime)
            {
                if (!DateTime.TryParse(text, out datum))
                {
                    return false;
                }
                wert = datum;
            }
            else if (prop.Value is bool)
            {
                // bool.TryParse accepts only "True" or "False" (any case), so "ja" or "1" is
                // rejected.
                if (!bool.TryParse(text, out janein))
                {
                    return false;
                }
                wert = janein;
            }
            prop.Value = wert;
            return true;
        }

        private void tabIProps_SelectedIndexChanged(object sender, EventArgs e)
        {
            FülleListe();
        }

        private void lvIProps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvIProps.SelectedItems.Count == 0)
            {
                return;
            }
            var info = (iPropInfo)lvIProps.SelectedItems[0].Tag;
            _ctl.FilterText = info.iPropName;
            txtBoxValue.ReadOnly = info.NurLesen;
            txtBoxValue.Text = lvIProps.SelectedItems[0].SubItems[1].Text;
        }

        private void txtBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || lvIProps.SelectedItems.Count == 0 || txtBoxValue.ReadOnly)
            {
                return;
            }
            // Suppressing the key press keeps Enter from reaching the text box after the value is
            // handled.
            e.SuppressKeyPress = true;
            ListViewItem zeile = lvIProps.SelectedItems[0];
            var info = (iPropInfo)zeile.Tag;
            // The property is looked up again because the document may have changed since the list
            // was filled.
            Property prop = SucheProperty(info.iPropName);
            if (prop == null)
            {
                using (var neu = new frmIPropNeuAnlegen(oDoc, info))
                {
                    neu.ShowDialog(this);
                }
                // The list is rebuilt so that a property created in the dialog shows its new
                // value.
                FülleListe();
                return;
            }
            if (!WertSetzen(prop, txtBoxValue.Text))
            {
                // On a type mismatch the document and the row both keep their old value.
                MessageBox.Show(this, "\"" + txtBoxValue.Text + "\" passt nicht zum Typ von " + zeile.Text + ".", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The row shows the value read back from the document, not the raw text that was
            // typed.
            zeile.SubItems[1].Text = Convert.ToString(prop.Value);
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            using (var sync = new frmIPropSync(oApp, true, null))
            {
                sync.ShowDialog(this);
            }
            FülleListe();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing stops the application event from still calling into this disposed
                // form.
                oApp.ApplicationEvents.OnActivateDocument -= ApplicationEvents_OnActivateDocument;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblDokument = new System.Windows.Forms.Label();
            this.tabIProps = new System.Windows.Forms.TabControl();
            this.lvIProps = new System.Windows.Forms.ListView();
            this.txtBoxValue = new KeyFilterTextBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDokument
            // 
            this.lblDokument.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDokument.Name = "lblDokument";
            this.lblDokument.Size = new System.Drawing.Size(200, 20);
            // 
            // tabIProps
            // 
            this.tabIProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabIProps.Name = "tabIProps";
            this.tabIProps.TabPages.Add("tabZusammenfassung", "Zusammenfassung");
            this.tabIProps.TabPages.Add("tabStatistik", "Statistik");
            this.tabIProps.TabPages.Add("tabInhalt", "Inhalt");
            this.tabIProps.SelectedIndexChanged += new System.EventHandler(this.tabIProps_SelectedIndexChanged);
            // 
            // lvIProps
            // 
            this.lvIProps.Columns.Add("iProperty", 100);
            this.lvIProps.Columns.Add("Wert", 100);
            this.lvIProps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvIProps.FullRowSelect = true;
            this.lvIProps.HideSelection = false;
            this.lvIProps.MultiSelect = false;
            this.lvIProps.Name = "lvIProps";
            this.lvIProps.View = System.Windows.Forms.View.Details;
            this.lvIProps.SelectedIndexChanged += new System.EventHandler(this.lvIProps_SelectedIndexChanged);
            // 
            // txtBoxValue
            // 
            this.txtBoxValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtBoxValue.Name = "txtBoxValue";
            this.txtBoxValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxValue_KeyDown);
            // 
            // btnSync
            // 
            this.btnSync.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSync.Name = "btnSync";
            this.btnSync.Text = "Synchronisieren";
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // frmIPropBrowser
            // 
            this.ClientSize = new System.Drawing.Size(200, 300);
            this.Controls.Add(this.tabIProps);
            this.Controls.Add(this.txtBoxValue);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.lblDokument);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmIPropBrowser";
            this.Text = "iPropertyBrowser";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
