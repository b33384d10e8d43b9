/*
 * Shows a grid comparing the property values of the model referenced by a drawing's first view
 * with the drawing's own properties, and copies the chosen values across. On Shown the form checks
 * that it has a drawing with views; FillGrid then builds a DataTable, marks rows whose values
 * differ, and sets AutoSync flags from a saved XML file. SyncData later walks the rows flagged in
 * the column selected by DoAutoSync and writes the values inside one transaction on the drawing.
 * FillGrid must run before SyncData because it sets oDocTb. The grid table is written back to the
 * same XML file on every cell change and on cancel, so the flags carry over to the next opening.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ITLib;
using Inventor;
using ITKonfigHelper;


namespace ITiPropertyBrowser
{
  public partial class frmIPropSync : System.Windows.Forms.Form
  {

    /// <summary>
    /// Mirrors chkAutoSync; CBAutoSync_CheckedChanged updates it on every toggle.
    /// </summary>
    public bool AutoSyncSelected;
    /// <summary>
    /// Selects the flag column SyncData reads: true uses "AutoSync", false uses "ManuellSync".
    /// </summary>
    public bool DoAutoSync;
    private Inventor.Application oApp;
    /// <summary>
    /// When true, the form stays open after a sync and refills the grid, and the sync button is
    /// enabled only if a difference was found. When false, the form needs a document passed in and
    /// closes itself after syncing.
    /// </summary>
    private bool manuellGestartet;
    private Document onSyncDoc;
    private DrawingDocument oDrawingDoc;
    /// <summary>
    /// The document referenced by the first view on the active sheet, set by FillGrid; SyncData
    /// returns early while it is null.
    /// </summary>
    private Document oDocTb;
    private int formWidth;
    private int formHeight;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.CheckBox chkAutoSync;
    public System.Windows.Forms.Button btnSync;
    private System.Windows.Forms.DataGridView dgIPropGrid;
    private System.Windows.Forms.LinkLabel linkLabel1;
    /// <summary>
    /// Property dates equal to this value are treated as unset, and GetPropertyValue returns an
    /// empty string for them.
    /// </summary>
    DateTime myDateTimeMin = new DateTime(1601, 1, 1);

    /// <summary>
    /// _onSyncDoc may be null only when _manuellGestartet is true; otherwise frmIPropSync_Shown
    /// closes the form. With a null document, the active document is used.
    /// </summary>
    public frmIPropSync(Inventor.Application _oApp, bool _manuellGestartet, Document _onSyncDoc)
    {
      oApp = _oApp;
      manuellGestartet = _manuellGestartet;

      onSyncDoc = _onSyncDoc;
      InitializeComponent();
    }

    private void frmIPropSync_Shown(object sender, System.EventArgs e)
    {
      if (!manuellGestartet && onSyncDoc == null)
      {
        var dialogResult = MessageBox.Show("Es wurde kein Dokument zum synchronisieren mitgegeben.", "Vorgang abgebrochen!");
        this.Close();
        return;
      }

      // A passed-in document takes precedence over whatever is active in the application.
      var syncDoc = onSyncDoc ?? oApp.ActiveDocument;

      // Non-drawing documents close the form without a message.
      if (syncDoc.DocumentType != DocumentTypeEnum.kDrawingDocumentObject)
      {
        this.Close();
        return;

      }

      oDrawingDoc = (DrawingDocument)syncDoc;
      // FillGrid reads DrawingViews[1], so a sheet without views must stop here.
      if (oDrawingDoc.ActiveSheet.DrawingViews.Count == 0)
      {
        this.Close();
        return;
      }

      this.Text = "Daten werden ausgelesen...";
      button1.Text = ResourceStrings.GetString(18052);
      button2.Text = ResourceStrings.GetString(18140);
      chkAutoSync.Text = ResourceStrings.GetString(18088);
      btnSync.Text = "| {0}" +
        ">" +
        "Synchronisieren";
      btnCancel.Text = "Abbrechen";
      try
      {
        // ActiveView can throw, for example when no view is open, so the form falls back to the
        // application window's position.
        this.Left = oApp.ActiveView.Left + 15;
      }
      catch
      {
        this.Left = oApp.Left;
      }

      try
      {
        this.Top = oApp.ActiveView.Top + 15;
      }
      catch
      {
        this.Top = oApp.Top;
      }

      formWidth = this.Width;
      formHeight = this.Height;
      // Only the checkbox is restored from settings. DoAutoSync is not touched here.
      chkAutoSync.Checked = Properties.Settings.Default.AutoSync;
      // FillGrid re-enables the button according to manuellGestartet and whether it found
      // differences.
      btnSync.Enabled = false;
      FillGrid(initialLoad: true);
    }

    private void SyncData(object sender, EventArgs e)
    {
      DateTime dtNeuesDatum = default;

      if (oDrawingDoc == null)
      {
        return;
      }

      if (oDocTb == null)
      {
        return;
      }

      var massEinheitIpts = oDocTb.UnitsOfMeasure;

      // Every write below belongs to this one transaction. Any exception aborts it and is
      // rethrown, so a sync partly done by a failed row is rolled back.
      Transaction oTransaction = oApp.TransactionManager.StartTransaction((_Document)oDrawingDoc, ResourceStrings.GetString(31365));
      try
      {

      var dtTitelblock = (System.Data.DataTable)dgIPropGrid.DataSource;

      var autoSync = DoAutoSync ? "AutoSync" : "ManuellSync";

      // Rows whose chosen flag column is DBNull or false are skipped, so only rows that are
      // explicitly ticked are synced.
      foreach (DataRow drTitelblock in dtTitelblock.Rows)
      {
        if (drTitelblock[autoSync] is DBNull || (bool)drTitelblock[autoSync] != true)
        {
          continue;
        }

        var xBeschreibung = (string)drTitelblock["Beschreibung"];
        var xField = (string)drTitelblock["Metadatenfeld"];
        // This looks the field up on the model side; FindProperty can return null when no set has
        // the name, and such a row is skipped.
        Property ozProperty = FindProperty(oDocTb.PropertySets, xBeschreibung, xField);
        if (ozProperty == null)
        {
          continue;
        }
        // The grid value may have been edited by the user, since this column is not read-only. It
        // is pushed into the model property first, so the copy to the drawing below picks up the
        // edited value.
        var xWert = (string)drTitelblock["Wert_aus_iProperty"];

        //Setze Wert: String
        if (ozProperty.Value is string)
        {
          if ((string)ozProperty.Value != xWert)
          {
            ozProperty.Value = xWert;
          }
        }
        //Setze Wert: Datum
        else if (ozProperty.Value is DateTime)
        {
          // A date is written only when it parses and differs by more than two hours. For example,
          // a stored 10:00 against a grid value of 11:30 gives a span of 1.5 h and is left
          // unchanged, while 13:00 gives 3 h and is written.
          if (DateTime.TryParse(xWert, out dtNeuesDatum))
          {
            TimeSpan span = (DateTime)ozProperty.Value - dtNeuesDatum;
            if (Math.Abs(span.TotalHours) > 2d)
              ozProperty.Value = dtNeuesDatum;
          }
        }

        Property oPropTb;

        //Setze Wert: Gewicht
        if (xField == ResourceStrings.GetString(31296))
        {
          var oMassProp = oDocTb.PropertySets[3][ResourceStrings.GetString(31296)];
          var newMass = massEinheitIpts.GetStringFromValue((double)oMassProp.Value / 1000d, ResourceStrings.GetString(31303));
          try
          {
            // The indexer throws when the property does not exist, and the catch block creates it.
            // Both paths continue, so the generic copy below is never reached for this field.
            oPropTb = oDrawingDoc.PropertySets[4][ResourceStrings.GetString(31320)];
            oPropTb.Value = newMass;
            continue;
          }
          catch
          {
            oPropTb = oDrawingDoc.PropertySets[4].Add(newMass, ResourceStrings.GetString(31320), System.Type.Missing);
            if (oPropTb.DisplayName != ResourceStrings.GetString(31320))
            {
              oPropTb.DisplayName = ResourceStrings.GetString(31320);
            }
            continue;
          }
        }

        // This field is copied as a string from the model's fourth set into the drawing's fourth
        // set. When it is missing there, it is created under the field name with the row
        // description as its display name.
        if (xField == ResourceStrings.GetString(31315))
        {
          var oSourceProp = oDocTb.PropertySets[3][ResourceStrings.GetString(31315)];
          try
          {
            oPropTb = oDrawingDoc.PropertySets[4][ResourceStrings.GetString(31315)];
            if ((string)oPropTb.Value != (string)oSourceProp.Value)
            {
              oPropTb.Value = (string)oSourceProp.Value;
            }
            continue;
          }
          catch
          {
            oPropTb = oDrawingDoc.PropertySets[4].Add(oSourceProp.Value, xField, System.Type.Missing);
            if (oPropTb.DisplayName != xBeschreibung)
            {
              oPropTb.DisplayName = xBeschreibung;
            }
            continue;
          }
        }

        // All other fields are looked up in every drawing set. A property missing from all of them
        // is added to the fourth set with the model property's name and value.
        var oTargetProp = FindProperty(oDrawingDoc.PropertySets, xBeschreibung, xField);
        if (oTargetProp == null)
        {
          oPropTb = oDrawingDoc.PropertySets[4].Add(ozProperty.Value, ozProperty.Name, System.Type.Missing);
        }
        else
        {
          // Values are copied only when both sides have the same type, string or DateTime, and
          // differ. Other type pairs are left unchanged.
          if (ozProperty.Value is string && oTargetProp.Value is string)
          {
            if ((string)ozProperty.Value != (string)oTargetProp.Value)
            {
              oTargetProp.Value = ozProperty.Value;
            }
            continue;
          }

          if (ozProperty.Value is DateTime && oTargetProp.Value is DateTime)
          {
            if ((DateTime)ozProperty.Value != (DateTime)oTargetProp.Value)
            {
              oTargetProp.Value = ozProperty.Value;
            }
          }
        }
      }
      oTransaction.End();
      }
      catch
      {
        oTransaction.Abort();
        throw;
      }

      // In manual mode the grid is rebuilt with initialLoad false, so the weight row is read
      // through GetPropertyValue rather than MassFromDocument.
      if (manuellGestartet)
      {
        FillGrid(initialLoad: false);
        return;
      }

      // Auto mode ends through the cancel button, which saves the table and closes the form.
      btnCancel.PerformClick();
    }

    /// <summary>
    /// Each call replaces the grid's DataSource with a new table, so earlier edits and flags are
    /// discarded except those restored from the saved XML file.
    /// </summary>
    private void FillGrid(bool initialLoad)
    {
      bool neueMetadatenGefunden = false;
      int parameterNr = -1;
      DataRow dRow = null;

      if (oDrawingDoc == null)
      {
        return;
      }

      // Only the first view on the active sheet decides which model is compared.
      DocumentDescriptor docDesc = oDrawingDoc.ActiveSheet.DrawingViews[1].ReferencedDocumentDescriptor;

      oDocTb = (Document)docDesc.ReferencedDocument;

      if (oDocTb == null)
      {
        return;
      }

      var oErstelleTabelle = new DataTable(ResourceStrings.GetString(17993));

      // Only Beschreibung and Wert_aus_Titelblock are made read-only below, so the two flag
      // columns and Wert_aus_iProperty stay editable.
      oErstelleTabelle.Columns.Add("ManuellSync", typeof(bool)).Caption = ResourceStrings.GetString(30825);
      oErstelleTabelle.Columns.Add("Beschreibung", typeof(string));
      oErstelleTabelle.Columns.Add("AutoSync", typeof(bool)).Caption = ResourceStrings.GetString(31639);
      oErstelleTabelle.Columns.Add("Wert_aus_iProperty", typeof(string));
      oErstelleTabelle.Columns.Add("Wert_aus_Titelblock", typeof(string));
      oErstelleTabelle.Columns.Add("Metadatenfeld", typeof(string));

      AddRow(oErstelleTabelle, ResourceStrings.GetString(31608), ResourceStrings.GetString(31614));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31604), ResourceStrings.GetString(31562));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30902), ResourceStrings.GetString(30860));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30853), ResourceStrings.GetString(30853));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30721), ResourceStrings.GetString(30727));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30751), ResourceStrings.GetString(31721));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31657), ResourceStrings.GetString(31675));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31666), ResourceStrings.GetString(31616));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31115), ResourceStrings.GetString(31128));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31127), ResourceStrings.GetString(31075));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30801), ResourceStrings.GetString(30753));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30769), ResourceStrings.GetString(30729));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30822), ResourceStrings.GetString(30837));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30796), ResourceStrings.GetString(30790));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31554), ResourceStrings.GetString(31572));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31534), ResourceStrings.GetString(31549));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30913), ResourceStrings.GetString(30930));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30889), ResourceStrings.GetString(30904));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31005), ResourceStrings.GetString(30998));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(30959), ResourceStrings.GetString(30974));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31172), ResourceStrings.GetString(31197));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31145), ResourceStrings.GetString(31165));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31712), ResourceStrings.GetString(31731));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31692), ResourceStrings.GetString(31706));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31090), ResourceStrings.GetString(31071));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31022), ResourceStrings.GetString(30984));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(17991), ResourceStrings.GetString(17967));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(17983), ResourceStrings.GetString(17945));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31211), ResourceStrings.GetString(31201));
      AddRow(oErstelleTabelle, ResourceStrings.GetString(31204), ResourceStrings.GetString(31204));

      // Binding happens before the loops, so rows added to the table later also appear in the
      // grid. This keeps parameterNr aligned with the grid row index.
      dgIPropGrid.DataSource = oErstelleTabelle;
      dgIPropGrid.Columns["Beschreibung"].ReadOnly = true;
      dgIPropGrid.Columns["Wert_aus_Titelblock"].ReadOnly = true;
      dgIPropGrid.Columns["Metadatenfeld"].Visible = false;

      foreach (DataRow drTitelblock in oErstelleTabelle.Rows)
      {
        // Starting from -1, the first row gets index 0, matching dgIPropGrid.Rows.
        parameterNr++;
        var metadatenfeld = (string)drTitelblock["Metadatenfeld"];
        object objPartProp;
        object objTitelblockProp;

        // The one row whose field matches resource string 31201 gets a formatted value:
        // MassFromDocument on the first load, and the raw property divided by 1000 and formatted
        // through UnitsOfMeasure on later loads. The drawing value is read from a different
        // property name.
        if (metadatenfeld == ResourceStrings.GetString(31201))
        {
          var unitOfMeasure = oDocTb.UnitsOfMeasure;
          if (initialLoad)
          {
            objPartProp = frmIPropBrowser.MassFromDocument(oDocTb, true, false);
          }
          else
          {
            objPartProp = GetPropertyValue(oDocTb.PropertySets, metadatenfeld);
            objPartProp = unitOfMeasure.GetStringFromValue((double)objPartProp / 1000d, ResourceStrings.GetString(31497));
          }
          objTitelblockProp = GetPropertyValue(oDrawingDoc.PropertySets, ResourceStrings.GetString(31498));
        }
        else
        {
          objPartProp = GetPropertyValue(oDocTb.PropertySets, metadatenfeld);
          objTitelblockProp = GetPropertyValue(oDrawingDoc.PropertySets, metadatenfeld);
        }

        // A missing drawing property shows a placeholder string. A model value that converts to
        // that same text would therefore not be flagged as different.
        if (objTitelblockProp == null)
        {
          objTitelblockProp = ResourceStrings.GetString(31493);
        }

        drTitelblock["Wert_aus_iProperty"] = Convert.ToString(objPartProp);
        drTitelblock["Wert_aus_Titelblock"] = Convert.ToString(objTitelblockProp);

        // Values are compared as strings. A difference ticks ManuellSync, colours the row
        // LightSalmon and enables manual syncing.
        if (Convert.ToString(objPartProp) != Convert.ToString(objTitelblockProp))
        {
          drTitelblock["ManuellSync"] = true;
          neueMetadatenGefunden = true;
          dgIPropGrid.Rows[parameterNr].DefaultCellStyle.BackColor = System.Drawing.Color.LightSalmon;
        }
      }

      // Every property in the model's fourth set gets an extra row whose description and field are
      // both the property name.
      foreach (Property oProperty in oDocTb.PropertySets[4])
      {
        parameterNr++;
        AddRow(oErstelleTabelle, oProperty.Name, oProperty.Name);
        dRow = oErstelleTabelle.Rows[oErstelleTabelle.Rows.Count - 1];

        // The comparison below uses this value and wertTB as read, before the display text in the
        // row is substituted, so the substitutions do not change which rows are flagged.
        string wertIProperty = Convert.ToString(oProperty.Value);
        dRow["Wert_aus_iProperty"] = Convert.ToString(oProperty.Value);

        object objTitelblockProp = null;
        objTitelblockProp = GetPropertyValue(oDrawingDoc.PropertySets, oProperty.Name);

        string wertTB;
        if (objTitelblockProp != null)
        {
          wertTB = Convert.ToString(objTitelblockProp);
          dRow["Wert_aus_Titelblock"] = wertTB;
        }
        else
        {
          wertTB = ResourceStrings.GetString(31493);
          dRow["Wert_aus_Titelblock"] = wertTB;
        }

        // Two specific value strings are replaced with other resource strings, both on the model
        // side and on the drawing side.
        if ((string)dRow["Wert_aus_iProperty"] == ResourceStrings.GetString(31512))
        {
          dRow["Wert_aus_iProperty"] = ResourceStrings.GetString(31519);
        }
        else if ((string)dRow["Wert_aus_iProperty"] == ResourceStrings.GetString(31506))
        {
          dRow["Wert_aus_iProperty"] = ResourceStrings.GetString(31464);
        }

        if ((string)dRow["Wert_aus_Titelblock"] == ResourceStrings.GetString(31512))
        {
          dRow["Wert_aus_Titelblock"] = ResourceStrings.GetString(31519);
        }
        else if ((string)dRow["Wert_aus_Titelblock"] == ResourceStrings.GetString(31506))
        {
          dRow["Wert_aus_Titelblock"] = ResourceStrings.GetString(31464);
        }

        if (wertIProperty != wertTB)
        {
          dRow["ManuellSync"] = true;
          neueMetadatenGefunden = true;
          dgIPropGrid.Rows[parameterNr].DefaultCellStyle.BackColor = System.Drawing.Color.LightSalmon;
        }
      }

      string gridLayout = ITConfigHelper.ITConfigHelperProject.Instance.getStringfromDataTable(frmIPropBrowser.CFG_Pfad(), "Pfad_Csv");

      if (System.IO.File.Exists(gridLayout))
      {
        var oGespeicherteTabelle = new DataTable(ResourceStrings.GetString(17993));
        oGespeicherteTabelle.Columns.Add("ManuellSync", typeof(bool));
        oGespeicherteTabelle.Columns.Add("Beschreibung", typeof(string));
        oGespeicherteTabelle.Columns.Add("AutoSync", typeof(bool));
        oGespeicherteTabelle.Columns.Add("Wert_aus_iProperty", typeof(string));
        oGespeicherteTabelle.Columns.Add("Wert_aus_Titelblock", typeof(string));
        oGespeicherteTabelle.Columns.Add("Metadatenfeld", typeof(string));
        // The columns are declared beforehand because the file is written without a schema by
        // saveLastClosedVariablesToConfig.
        oGespeicherteTabelle.ReadXml(gridLayout);

        foreach (DataRow drTitelblock in oErstelleTabelle.Rows)
        {
          // AutoSync is set from whether the filter built around the field name matches at least
          // one saved row. The saved row's own AutoSync value is not read.
          DataRow[] gespeicherteZeilen = oGespeicherteTabelle.Select(string.Concat(ResourceStrings.GetString(31454), drTitelblock["Metadatenfeld"], ResourceStrings.GetString(31407)));
          drTitelblock["AutoSync"] = gespeicherteZeilen.Length != 0;
        }
      }

      if (manuellGestartet)
      {
        btnSync.Enabled = neueMetadatenGefunden;
        return;
      }

      btnSync.Enabled = true;
    }

    /// <summary>
    /// Returns null when no set has the name, an empty string for the unset date, and the raw value
    /// otherwise. Callers then convert the result with Convert.ToString.
    /// </summary>
    private object GetPropertyValue(PropertySets oPropertySets, string propertyName)
    {
      Property oProperty = FindProperty(oPropertySets, propertyName, propertyName);
      if (oProperty == null)
      {
        return null;
      }

      if (oProperty.Value is DateTime && (DateTime)oProperty.Value == myDateTimeMin)
      {
        return "";
      }

      return oProperty.Value;
    }

    /// <summary>
    /// Matching is case-insensitive on the field name only. Sets are searched from index 4 down to
    /// 1, so a name found in several sets resolves to the highest-numbered set. The result is null
    /// when nothing matches.
    /// </summary>
    private Property FindProperty(PropertySets oPropertySets, string beschreibung, string metadatenfeld)
    {
      Property foundProperty = null;
      metadatenfeld = metadatenfeld.ToUpper();

      for (int propSetIndex = 4; propSetIndex > 0; propSetIndex--)
      {
        foreach (Property oProperty in oPropertySets[propSetIndex])
        {
          if (oProperty.Name.ToUpper() == metadatenfeld)
          {
            foundProperty = oProperty;
            break;
          }
        }

        if (foundProperty != null)
        {
          break;
        }
      }

      return foundProperty;
    }

    private void NewData(object sender, EventArgs e)
    {
    }

    private void dgiPropGridCellFormat(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// DoAutoSync is not changed here, so this flag alone does not affect which column SyncData
    /// reads.
    /// </summary>
    private void CBAutoSync_CheckedChanged(object sender, EventArgs e)
    {
      AutoSyncSelected = chkAutoSync.Checked;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      saveLastClosedVariablesToConfig();
      this.Close();
    }

    /// <summary>
    /// Writes the whole bound table, values included, to the configured path. FillGrid reads the
    /// same file on its next run.
    /// </summary>
    private void saveLastClosedVariablesToConfig()
    {
      var myTabeletoBeSaved = (DataTable)dgIPropGrid.DataSource;
          string xmlFilePath = ITConfigHelper.ITConfigHelperProject.Instance.getStringfromDataTable(frmIPropBrowser.CFG_Pfad(), "Pfad_Csv");

      myTabeletoBeSaved.WriteXml( xmlFilePath, XmlWriteMode.IgnoreSchema);
    }

    /// <summary>
    /// A change in the column whose name equals resource string 31244 flags the row for AutoSync,
    /// colours it and enables syncing. Any cell change then saves the table immediately.
    /// </summary>
    private void dgIPropGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      var dt_iPropDataTable = (DataTable)dgIPropGrid.DataSource;
      if (dt_iPropDataTable.Columns[e.ColumnIndex].ColumnName == ResourceStrings.GetString(31244))
      {
        dt_iPropDataTable.Rows[e.RowIndex]["AutoSync"] = true;
        dgIPropGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightSalmon;
        btnSync.Enabled = true;
      }

      saveLastClosedVariablesToConfig();

    }

    /// <summary>
    /// Read-only columns are greyed each time a cell is formatted, so the colour follows the
    /// column's current ReadOnly state.
    /// </summary>
    private void dgIPropGridCellFormatNeu(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (dgIPropGrid.Columns[e.ColumnIndex].ReadOnly)
      {
        e.CellStyle.BackColor = System.Drawing.Color.LightGray;
      }
    }

    private void frmIPropSync_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      System.Diagnostics.Process.Start("Syncdatei schließen");
      // Cancelling stops the form from switching the cursor into context-help mode.
      e.Cancel = true;
    }

    private void syncHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      System.Diagnostics.Process.Start("ai9f98k8dU98d");
    }

    private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start("anteil10");

    }
    /// <summary>
    /// Releases designer components before the base Form disposes its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
