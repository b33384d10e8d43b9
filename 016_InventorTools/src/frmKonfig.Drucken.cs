/*
 * Printing tab and path pickers of the settings form: folder dialogs fill path text boxes, a grid
 * validates its rows, and printer combo boxes are filled and saved by name. Entering the Drucken
 * tab lists the installed printers in each group box's printer combo, restores the stored printer
 * and then the stored control values, and filling a printer combo lists that printer's paper sizes
 * plus nine fixed entries in the group's second combo. A selection in such a second combo is
 * written to settingsTable, with the nine fixed entries stored as negative numbers. Leaving the
 * tab saves each group box and then the page.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using static InventorTools.cITKonfig;

namespace InventorTools;

/// <summary>
/// Formular mit mehreren Registerkarten, um alle InventorTools-Programmeinstellungen anzuzeigen.
/// </summary>
public partial class frmKonfig : Form
{
    private void BrowseFirstFolder(object sender, EventArgs e)
    {
        // The path is cleared so the dialog opens with nothing preselected; on Cancel the text box
        // keeps its old value.
        var myDialog = new FolderBrowserDialog();
        // Show the FolderBrowserDialog.
        myDialog.SelectedPath = "";
        DialogResult result = myDialog.ShowDialog();
        if (result == DialogResult.OK)
        {
            textBox102.Text = myDialog.SelectedPath;
        }
    }

    private void BrowseSecondFolder(object sender, EventArgs e)
    {
        var myDialog = new FolderBrowserDialog();
        // Show the FolderBrowserDialog.
        myDialog.SelectedPath = "";
        DialogResult result = myDialog.ShowDialog();
        if (result == DialogResult.OK)
        {
            textBox658.Text = myDialog.SelectedPath;
        }
    }

    private void BrowseThirdFolder(object sender, EventArgs e)
    {
        var myDialog = new FolderBrowserDialog();
        // Show the FolderBrowserDialog.
        myDialog.SelectedPath = "";
        DialogResult result = myDialog.ShowDialog();
        if (result == DialogResult.OK)
        {
            textBox101.Text = myDialog.SelectedPath;
        }
    }

    private void OnOptionCheckedChanged(object sender, EventArgs e)
    {
        // textBox122 (filled by BrowseOutputFolder) and button124 are usable only while the
        // sending check box is checked.
        var tmpCheckbox = (CheckBox)sender;
        textBox122.Enabled = tmpCheckbox.Checked;
        button124.Enabled = tmpCheckbox.Checked;
    }

    private void BrowseOutputFolder(object sender, EventArgs e)
    {
        var myDialog = new FolderBrowserDialog();
        // Show the FolderBrowserDialog.
        myDialog.SelectedPath = "";
        DialogResult result = myDialog.ShowDialog();
        if (result == DialogResult.OK)
        {
            textBox122.Text = myDialog.SelectedPath;
        }
    }

    private void SyncEnabledFromCheck(object sender, EventArgs e)
    {
        // checkBox472 is usable only while radioButton260 is not checked.
        checkBox472.Enabled = !radioButton260.Checked;
    }

    private void DataGridView1_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
    {
        // While firstTime is set, no row is checked.
        if (firstTime)
            return;
        this.DataGridView1.Rows[e.RowIndex].ErrorText = string.Empty;
        e.Cancel = false;
        var m = 0;
        // Each cell value is cast to string, so a null cell counts as empty; a value of another
        // type would throw InvalidCastException here.
        foreach (DataGridViewCell cell in DataGridView1.Rows[e.RowIndex].Cells)
        {
            if (string.IsNullOrEmpty((string)cell.Value))
                m = m + 1;
        }

        // Eine ganz leere Zeile wird akzeptiert
        if (m == DataGridView1.ColumnCount)
            return;

        // The row is partly filled, so the first empty cell cancels validation and the row shows
        // the resource error text until every cell is filled.
        foreach (DataGridViewCell cell in DataGridView1.Rows[e.RowIndex].Cells)
        {
            if (string.IsNullOrEmpty((string)cell.Value))
            {
                e.Cancel = true;
                this.DataGridView1.Rows[e.RowIndex].ErrorText = StringResourceLoader.GetString(1909);
                return;
            }
        }
    }

    private void OnGridRefresh(object sender, EventArgs e)
    {
        DataGridView1.Refresh();
    }

    private void OnGridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        int spalte = DataGridView1.CurrentCell.ColumnIndex;
        // Only columns 1 and 2 get the numbers-only restriction; the TextBoxNumbersOnly instance
        // is not kept, so any effect on the text box comes from its constructor.
        if ((spalte == 1 || spalte == 2) && e.Control is TextBox)
        {
            var eingabe = (TextBox)e.Control;
            new TextBoxNumbersOnly(eingabe, true, eingabe.MaxLength);
        }
    }

    private void OpenPrintSizeAssistant(object sender, EventArgs e)
    {
        // Controls.Find searches mainTabs recursively by name; if nothing matches, FirstOrDefault
        // passes null to the assistant.
        var fbs = new frmDruckgrößenassistent(mainTabs.Controls.Find(StringResourceLoader.GetString(1824), true).FirstOrDefault());
        fbs.ShowDialog();
    }

    private void OnImageCounterClick(object sender, EventArgs e)
    {
        Inventor.Document toptDoc = inventorApp.ActiveDocument;

        // Wenn keine ZL geöffnet ist Abbruch
        if (toptDoc == null)
        {
            MessageBox.Show(this, StringResourceLoader.GetString(1833), StringResourceLoader.GetString(1801), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Zählertyp wählen
        int ZZaehler;
        var ch_Zaehler = new bool[3];
        var argfrmZZaehler = new frmBilddateiZählerNeu();
        // The dialog returns which counters to run and the counter value; each flag that is set
        // runs Nummerieren on the active document with its own resource string.
        argfrmZZaehler.ShowDialog(out ch_Zaehler, out ZZaehler);

        cBilddateiZähler zähler = GetSchraubenzähler.NeuLadenAlles();
        if (ch_Zaehler[0])
            zähler.Nummerieren(toptDoc, StringResourceLoader.GetString(233), ZZaehler);
        if (ch_Zaehler[1])
            zähler.Nummerieren(toptDoc, StringResourceLoader.GetString(237), ZZaehler);
        if (ch_Zaehler[2])
            zähler.Nummerieren(toptDoc, StringResourceLoader.GetString(241), ZZaehler);
        if (ch_Zaehler[3])
            zähler.Nummerieren(toptDoc, StringResourceLoader.GetString(244), ZZaehler);
    }

    private void Drucken_Enter(object sender, EventArgs e)
    {
        var s = (TabPage)sender;
        // Each group box adds one step per installed printer when its list is refilled, plus one
        // step after its values load; with 3 printers the maximum is 15.
        progressBar344.Value = progressBar344.Minimum = 0;
        progressBar344.Maximum = 5 * PrinterSettings.InstalledPrinters.Count;
        progressBar344.Step = 1;
        progressBar344.Visible = true;
        progressBar344.Refresh();
        System.Windows.Forms.Application.DoEvents();
        // isLoaded stays false while stored values are pushed into the controls and is set again
        // only at the end.
        isLoaded = false;
        foreach (Control con in Drucken.Controls)
        {
            if (con is GroupBox)
            {
                // Characters 11 and 12 of the group box name are the field key, so every group box
                // on this page needs a name of at least 13 characters.
                string Feldname = con.Name.Substring(11, 2);
                string listenname = string.Concat(StringResourceLoader.GetString(248), Feldname, StringResourceLoader.GetString(252));
                // The group must contain a combo with the built name; otherwise liste is null and
                // the next line throws.
                var liste = (ComboBox)con.Controls[listenname];
                if (liste.Items.Count != PrinterSettings.InstalledPrinters.Count)
                {
                    liste.Items.Clear();
                    foreach (string drucker in PrinterSettings.InstalledPrinters)
                    {
                        liste.Items.Add(drucker);
                        progressBar344.PerformStep();
                    }

                    // An empty entry follows the printers, so the list holds one item more than
                    // the printer count.
                    liste.Items.Add("");
                }

                System.Windows.Forms.Application.DoEvents();
                string schluessel = string.Concat(StringResourceLoader.GetString(210), Feldname);
                string gespeichert = ZeileEnthält(settingsTable, KONFIGNAME + StringResourceLoader.GetString(204) + schluessel + StringResourceLoader.GetString(204) + listenname);
                foreach (string eintrag in liste.Items)
                {
                    // The stored printer name is matched case-insensitively; the first match
                    // becomes the selection.
                    if (eintrag.ToUpper() == gespeichert.ToUpper())
                    {
                        liste.SelectedItem = eintrag;
                        break;
                    }
                }

                // The dependent combo is filled only when a stored printer was found, and before
                // LoadControlValues, so its restored value can match one of the items.
                if (liste.SelectedItem != null)
                    PopulatePrinterCombo(liste, Feldname);
                LoadControlValues(con, con.Name, settingsTable, KONFIGNAME);
                progressBar344.PerformStep();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        progressBar344.Visible = false;
        LoadControlValues(s, s.Name, settingsTable, KONFIGNAME);
        isLoaded = true;
    }

    private void OnPaperComboChanged(object sender, EventArgs e)
    {
        var combo = (ComboBox)sender;
        // Characters 3 and 4 of the combo name are the field key; the four handlers below use the
        // same rule.
        PopulatePrinterCombo(combo, combo.Name.Substring(3, 2));
    }

    private void OnTrayComboChanged(object sender, EventArgs e)
    {
        var combo = (ComboBox)sender;
        PopulatePrinterCombo(combo, combo.Name.Substring(3, 2));
    }

    private void OnOrientationComboChanged(object sender, EventArgs e)
    {
        var combo = (ComboBox)sender;
        PopulatePrinterCombo(combo, combo.Name.Substring(3, 2));
    }

    private void OnSourceComboChanged(object sender, EventArgs e)
    {
        var combo = (ComboBox)sender;
        PopulatePrinterCombo(combo, combo.Name.Substring(3, 2));
    }

    private void OnQualityComboChanged(object sender, EventArgs e)
    {
        var combo = (ComboBox)sender;
        PopulatePrinterCombo(combo, combo.Name.Substring(3, 2));
    }

    private void PopulatePrinterCombo(ComboBox sender, string Feldname)
    {
        // The sender's parent must be a GroupBox, since the target combo is looked up only among
        // that group's controls.
        var s = (GroupBox)sender.Parent;
        string zielname = string.Concat(StringResourceLoader.GetString(222), Feldname, StringResourceLoader.GetString(162));
        var zielfeld = (ComboBox)s.Controls[zielname];
        // Das dem Sender zugehörige andere Combofeld
        if (zielfeld is null)
        {
            return;
        }

        // The target is cleared first; if the printer name is not valid, it stays empty.
        zielfeld.Items.Clear();
        var drucker = new PrinterSettings();
        drucker.PrinterName = Convert.ToString(sender.SelectedItem);
        if (drucker.IsValid)
        {
            foreach (PaperSize PS in drucker.PaperSizes)
            {
                // Paper sizes whose Kind is not a defined PaperKind value are left out.
                if (Enum.IsDefined(PS.Kind.GetType(), PS.Kind))
                    zielfeld.Items.Add(PS.PaperName);
            }

            // Nine fixed entries always follow the paper sizes; SaveComboSelection relies on
            // exactly nine of them being last.
            zielfeld.Items.Add(StringResourceLoader.GetString(170));
            zielfeld.Items.Add(StringResourceLoader.GetString(45));
            zielfeld.Items.Add(StringResourceLoader.GetString(34));
            zielfeld.Items.Add(StringResourceLoader.GetString(105));
            zielfeld.Items.Add(StringResourceLoader.GetString(139));
            zielfeld.Items.Add(StringResourceLoader.GetString(56));
            zielfeld.Items.Add(StringResourceLoader.GetString(79));
            zielfeld.Items.Add(StringResourceLoader.GetString(150));
            zielfeld.Items.Add(StringResourceLoader.GetString(116));
            // The drop-down width is taken from labPrintNamen after its text is set to the first
            // fixed entry, so the list is 20 pixels wider than that label.
            zielfeld.SelectedIndex = 0;
            labPrintNamen.Text = StringResourceLoader.GetString(170);
            zielfeld.DropDownWidth = labPrintNamen.Width + 20;
        }
    }

    private void OnPageFormatChanged(object sender, EventArgs e)
    {
        SaveComboSelection(sender);
    }

    private void OnPageOrientationChanged(object sender, EventArgs e)
    {
        SaveComboSelection(sender);
    }

    private void OnPageMarginChanged(object sender, EventArgs e)
    {
        SaveComboSelection(sender);
    }

    private void OnPageScaleChanged(object sender, EventArgs e)
    {
        SaveComboSelection(sender);
    }

    private void OnPageSizeChanged(object sender, EventArgs e)
    {
        SaveComboSelection(sender);
    }

    private void SaveComboSelection(object sender)
    {
        var combo = (ComboBox)sender;
        string Feldname = combo.Name.Substring(3, 2);
        // Example with 6 paper sizes and 15 items: the threshold is 15 - 9 = 6, index 5 is stored
        // as 5, index 6 as -9 + 15 - 1 - 6 = -1, and index 14 as -9. The fixed entries thus map to
        // -1 to -9 regardless of how many paper sizes the printer has.
        int Limit = combo.SelectedIndex;
        // Die letzten neun Einträge werden als negative Werte gespeichert
        if (Limit >= combo.Items.Count - 9)
            Limit = -9 + combo.Items.Count - 1 - combo.SelectedIndex;
        string schluessel = string.Concat(StringResourceLoader.GetString(11), Feldname);
        // The stored key combines KONFIGNAME, the resource prefix plus field key, and the field
        // key again.
        ZeileAktualisieren(settingsTable, KONFIGNAME + StringResourceLoader.GetString(23) + schluessel + StringResourceLoader.GetString(21) + Feldname, Limit.ToString());
    }

    private void EditPlotMarkerSettings(object sender, EventArgs e)
    {
        // The current plot marker settings are read from Inventor and passed by reference, so the
        // dialog edits this same object.
        cPlotmarkierungEinstellungen pe = Plotmarkierung.LeseKonfig(inventorApp);
        var argfrmPlotmarkierung = new frmPlotmarkierung(inventorApp, StringResourceLoader.GetString(487));
        argfrmPlotmarkierung.ShowDialog(ref pe);
        // The settings as the dialog left them are written into the configuration table, which
        // settingsTable then takes from pe.
        Plotmarkierung.SchreibeKonfig(pe, settingsTable, KONFIGNAME);
        settingsTable = pe.Pfad;
    }

    private void Drucken_Leave(object sender, EventArgs e)
    {
        var s = (TabPage)sender;
        // Only GroupBox controls and then the tab page itself are saved, matching what
        // Drucken_Enter loaded.
        foreach (Control con in Drucken.Controls)
        {
            if (con is GroupBox)
            {
                SaveControlValues(con, con.Name);
            }
        }

        SaveControlValues(s, s.Name);
    }
}
