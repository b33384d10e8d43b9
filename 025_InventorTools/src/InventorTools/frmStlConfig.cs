/*
 * Edits STL export options held as a semicolon-separated key=value string. The constructor parses
 * a fixed preset into a dictionary kept in rb1.Tag, and either a default or the passed-in config
 * into rb2.Tag. It checks a radio button from the Resolution value and copies the checked button's
 * dictionary into the input controls. OK turns the controls back into a string in Config. The
 * saveSelectionEnabled flag is cleared while code sets controls, so the CheckedChanged handler
 * ignores those changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace InventorTools
{
    public partial class frmStlConfig : Form
    {
        /// <summary>
        /// Holds the string passed in and, after OK, the rebuilt options; Cancel leaves it
        /// unchanged.
        /// </summary>
        public string Config { get; set; }

        bool saveSelectionEnabled = true;

        public const int RESOLUTION_HIGH = 1;
        public const int RESOLUTION_USER = 3;

        public frmStlConfig(string config)
        {
            InitializeComponent();

            Dictionary<string, object> modelViewOptions;
            Dictionary<string, object> userSelectionOptions;

            this.Config = config;

            string highOptions = "Resolution=" + RESOLUTION_HIGH.ToString() + ";STDExportDeviation=0.005;STDExportResolution=10;STDExportMaxSize=100;MinElementSize=21.5;STDExportReferenceEdges=False";
            string userOptions = "Resolution=" + RESOLUTION_USER.ToString() + ";STDExportDeviation=0.005;STDExportResolution=10;STDExportMaxSize=100;MinElementSize=21.5;STDExportReferenceEdges=False";

            modelViewOptions = Cfg2Dic(highOptions, null);
            this.rb1.Tag = modelViewOptions;

            if (string.IsNullOrEmpty(this.Config))
            {
                userSelectionOptions = Cfg2Dic(userOptions, null);
                this.rb2.Tag = userSelectionOptions;
                saveSelectionEnabled = false;
                this.rb1.Checked = true;
                this.rb2.Checked = false;
                saveSelectionEnabled = true;
            }
            else
            {
                userSelectionOptions = Cfg2Dic(this.Config, null);
                this.rb2.Tag = userSelectionOptions;
                saveSelectionEnabled = false;
                // Resolution must be stored as an int, and a config without that key throws
                // KeyNotFoundException; for example "Resolution=3;..." checks rb2 and shows the
                // panel.
                this.rb1.Checked = (int)userSelectionOptions["Resolution"] == 1;
                this.rb2.Checked = !this.rb1.Checked;
                saveSelectionEnabled = true;
            }

            SelectUserInputs();
        }

        /// <summary>
        /// Splits on ';' and then '=', skipping entries that do not yield exactly two non-empty
        /// parts. Each value is tried as bool, then int, then invariant double, and is dropped if
        /// none parses; a repeated key keeps its last value. For example,
        /// "STDExportDeviation=0.005" gives double 0.005, "STDExportResolution=10" gives int 10 and
        /// "STDExportReferenceEdges=False" gives false.
        /// </summary>
        public static Dictionary<string, object> Cfg2Dic(string konfig, Dictionary<string, object> dic = null)
        {
            if (dic == null) dic = new Dictionary<string, object>();

            string[] lines = konfig.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < lines.Length; i++)
            {
                string[] items = lines[i].Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);

                if (items.Length == 2)
                {
                    bool b;
                    int it;
                    double d;

                    if (bool.TryParse(items[1], out b)) dic[items[0]] = b;
                    else if (int.TryParse(items[1], out it)) dic[items[0]] = it;
                    else if (double.TryParse(items[1], NumberStyles.Number, NumberFormatInfo.InvariantInfo, out d)) dic[items[0]] = d;
                }
            }
            return dic;
        }

        string GetStlOptions()
        {
            List<string> ligne = new List<string>();

            ligne.Add("FixedOption1=0");
            ligne.Add("FixedOption2=0");
            ligne.Add("FixedOption3=0");
            ligne.Add("FixedOption4=0");

            if (rb1.Checked)
                ligne.Add("Resolution=" + frmStlConfig.RESOLUTION_HIGH.ToString());
            else
                ligne.Add("Resolution=" + frmStlConfig.RESOLUTION_USER.ToString());

            // Invariant formatting keeps the decimal point readable by the invariant double parse
            // in Cfg2Dic.
            ligne.Add("STDExportDeviation=" + ((double)nud0.Value).ToString(NumberFormatInfo.InvariantInfo));
            ligne.Add("STDExportResolution=" + ((int)nud1.Value).ToString());
            ligne.Add("STDExportMaxSize=" + ((int)nud2.Value).ToString());
            ligne.Add("MinElementSize=" + ((double)nud3.Value).ToString(NumberFormatInfo.InvariantInfo));
            ligne.Add("STDExportReferenceEdges=" + cb1.Checked.ToString());

            return string.Join(";", ligne);
        }

        /// <summary>
        /// Fires when rb1 is checked or unchecked. When rb1 becomes checked, the controls still
        /// show the user values, so they are saved into rb2.Tag before the preset replaces them,
        /// and switching back restores them.
        /// </summary>
        private void AjusteValeurDefaut(object sender, EventArgs e)
        {
            if (!saveSelectionEnabled) return;
            if (rb1.Checked == true)
            {
                rb2.Tag = Cfg2Dic(GetStlOptions(), null);
            }
            SelectUserInputs();
        }

        private void SelectUserInputs()
        {
            Dictionary<string, object> d = null;

            if (rb1.Checked == true) d = (Dictionary<string, object>)rb1.Tag;
            else d = (Dictionary<string, object>)rb2.Tag;

            saveSelectionEnabled = false;
            nud0.Value = Convert.ToDecimal(Convert.ToDouble(d["STDExportDeviation"]));
            nud1.Value = Convert.ToDecimal((int)d["STDExportResolution"]);
            nud2.Value = Convert.ToDecimal((int)d["STDExportMaxSize"]);
            nud3.Value = Convert.ToDecimal(Convert.ToDouble(d["MinElementSize"]));
            cb1.Checked = (bool)d["STDExportReferenceEdges"];
            saveSelectionEnabled = true;
            // The editable panel is visible only when rb2 is checked.
            tl1.Visible = rb2.Checked;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Config = GetStlOptions();
            this.Close();
        }

        private void STLOptionsForm_Load(object sender, EventArgs e)
        {
        }
    }
}
