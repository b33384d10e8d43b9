/*
 * Prepares the configuration form when it opens. It scales the tab control, builds the window
 * title from INI values, makes sure a tools folder exists under the local application data path,
 * fills the configuration combo box and picks the active configuration name. It then reads the
 * settings table and copies stored values into the first tab page's controls. LoadControlValues
 * and SaveControlValues mirror each other: both walk a control tree, pick controls by a short
 * underscore-terminated name prefix, and pair each with a settings row whose key joins KONFIGNAME,
 * the tab page name and the control name. TabPages_Sichtbarkeit_schalten removes the tab pages
 * that a pipe-separated filter does not name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using ITLib;
using ITString = ITLib.ITStringLib;


namespace InventorTools
{
  public partial class frmKonfig : Form
  {
    private void frmKonfig_Load(object sender, System.EventArgs e)
    {
      // Scale factor is label629's font size over 15.75. At 15.75 the factor is 1.0 and nothing
      // changes; at 18 it is about 1.143, so an 800-pixel-wide tab control becomes 914 after the
      // int cast truncates.
      double faktor = label629.Font.Size / 15.75;

      mainTabs.Size = new Size((int)(mainTabs.Size.Width * faktor), (int)(mainTabs.Size.Height * faktor));

      try
      {
        // The title is rebuilt from scratch, and the version pieces are appended only when the INI
        // version value is non-empty.
        this.Text = "";
        string CUR_VERSION_TEXT = INI_KeyGet(StringResourceLoader.GetString(10174), StringResourceLoader.GetString(10134));
        if (ITString.ITLen(CUR_VERSION_TEXT) > 0) this.Text = Text + StringResourceLoader.GetString(10086) + CUR_VERSION_TEXT;
        string localAppData = Application.LocalUserAppDataPath;
        if (!System.IO.Directory.Exists(localAppData + StringResourceLoader.GetString(10071))) this.Text = Text + StringResourceLoader.GetString(10017);
        if (ITString.ITLen(CUR_VERSION_TEXT) > 0) this.Text = this.Text + StringResourceLoader.GetString(8943);

        string _TOOLS = localAppData + StringResourceLoader.GetString(8941);
        // If the tools folder cannot be created, the error is shown but loading continues.
        if (!System.IO.Directory.Exists(_TOOLS))
        {
          try
          {
            new DirectoryInfo(_TOOLS).Create();
          }
          catch (Exception ex)
          {
            MessageBox.Show(this, StringResourceLoader.GetString(8903) + ex.ToString() + StringResourceLoader.GetString(8876), StringResourceLoader.GetString(8852), MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }

        string Konfigurations_Datei = INI_KeyGet(StringResourceLoader.GetString(8808), StringResourceLoader.GetString(8770));
        // With no configuration file name, label136 is hidden, and the title gets a prefix only
        // when the INI value equals the expected resource string. Otherwise label136 shows the
        // file name.
        if (Konfigurations_Datei == "")
        {
          label136.Visible = false;

          if (string.Equals(INI_KeyGet(StringResourceLoader.GetString(8781), StringResourceLoader.GetString(8743)), StringResourceLoader.GetString(8755)))
            this.Text = StringResourceLoader.GetString(8758) + this.Text;

        }
        else
        {
          label136.Text = StringResourceLoader.GetString(8705) + Konfigurations_Datei + StringResourceLoader.GetString(9189);
        }

        // label626 copies the title, so this must stay after every title change above.
        label626.Text = this.Text;


        // firstTime stays true while values are filled in and is cleared just before the
        // RefreshTextBox calls.
        firstTime = true;

        // A missing, empty or non-numeric count makes int.Parse throw, and the count stays 0. A
        // zero or negative count leaves the combo box empty.
        string cmdKonfigReset = INI_KeyGet(StringResourceLoader.GetString(8941), StringResourceLoader.GetString(9195));
        int PmAnzahl = 0;
        try
        {
          PmAnzahl = int.Parse(cmdKonfigReset);
        }
        catch { }

        comboBox1.Items.Clear();
        for (int i = 0 ; i < PmAnzahl ; i++)
        {
          // Each entry key is a resource prefix plus the index formatted with a resource format
          // string.
          string sPmDatei = StringResourceLoader.GetString(9204) + i.ToString(StringResourceLoader.GetString(9160));
          string entry = INI_KeyGet(StringResourceLoader.GetString(8941), sPmDatei);
          comboBox1.Items.Add(entry);
        }

        string lastKonfig;
        // The current Windows account name is preferred. The INI value is read only when that name
        // is empty.
        if (string.IsNullOrEmpty(WindowsIdentity.GetCurrent().Name))
        {
          lastKonfig = INI_KeyGet(StringResourceLoader.GetString(8941), StringResourceLoader.GetString(9183));
        }
        else
        {
          lastKonfig = WindowsIdentity.GetCurrent().Name;
        }

        // The chosen name is kept only if it exactly matches a combo entry; otherwise KONFIGNAME
        // falls back to a default resource name.
        if (!string.IsNullOrEmpty(lastKonfig) && comboBox1.FindStringExact(lastKonfig) > -1)
        {
          KONFIGNAME = lastKonfig;
        }
        else
        {
          KONFIGNAME = StringResourceLoader.GetString(9093);
        }

        try
        {
          // bool.Parse throws on a missing or malformed value. The catch then leaves both radio
          // buttons as they were.
          radioButton45.Checked = bool.Parse(INI_KeyGet(StringResourceLoader.GetString(8941), StringResourceLoader.GetString(9101)));
          radioButton44.Checked = !radioButton45.Checked;
        }
        catch { }

        // When radioButton45 is checked, LoadProjectConfig runs with null arguments and KONFIGNAME
        // is replaced by the combo text, overriding the choice made above.
        if (radioButton45.Checked)
        {
          LoadProjectConfig(null, null);
          KONFIGNAME = comboBox1.Text;
        }
        else
        {
          comboBox1.Text = KONFIGNAME;
        }

        // settingsTable is the same table that SaveControlValues later updates.
        settingsTable = cITKonfig.LeseTabelle(StringResourceLoader.GetString(8941));

        // Only the first tab page is filled here.
        LoadControlValues(mainTabs.TabPages[0], mainTabs.TabPages[0].Name, settingsTable, KONFIGNAME);


        string cfg = INI_KeyGet(StringResourceLoader.GetString(8941), StringResourceLoader.GetString(9065));
        bool bConfVisible = true;
        // An empty value keeps the default true. A non-empty value that TryParse rejects sets
        // bConfVisible to false.
        if (ITString.ITLen(cfg) > 0) bool.TryParse(cfg, out bConfVisible);
        checkBox414.Checked = bConfVisible;

        firstTime = false;
        RefreshTextBox(textBox103);
        RefreshTextBox(textBox107);
        RefreshTextBox(textBox118);
        RefreshTextBox(textBox116);
        RefreshTextBox(textBox112);
        RefreshTextBox(textBox102);
        RefreshTextBox(textBox122);
        RefreshTextBox(textBox111);
        RefreshTextBox(textBox114);
        RefreshTextBox(textBox109);
        RefreshTextBox(textBox101);
        RefreshTextBox(textBox404);
        RefreshTextBox(textBox518);
        RefreshTextBox(textBox523);
        RefreshTextBox(textBox399);
        RefreshTextBox(textBox361);
        RefreshTextBox(textBox371);
        RefreshTextBox(textBox381);
        RefreshTextBox(textBox393);
        RefreshTextBox(textBox356);
        RefreshTextBox(textBox366);
        RefreshTextBox(textBox376);
        // Handlers are attached only after all the values above are set, so those assignments fire
        // none of the handlers these calls add.
        SubscribeControlEvents();
        AttachChangeHandlers(this.Controls);
        AttachTabPageHandlers();
        this.Refresh();

        // Default TabPage anzeigen
        if (!string.IsNullOrEmpty(ActiveTabOnLoad))
        {
          // ContainsKey and SelectTab match the tab page by its Name.
          if (mainTabs.TabPages.ContainsKey(ActiveTabOnLoad))
            mainTabs.SelectTab(ActiveTabOnLoad);
        }

      }
      catch (Exception ex)
      {
        // Any exception skips the remaining load steps and is shown in a message box.
        string ex_Text = StringResourceLoader.GetString(9081) + ex.ToString();
        MessageBox.Show(this, ex_Text, StringResourceLoader.GetString(15592), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Removes every tab page whose Name is not listed in TabsFilter. All errors are swallowed by
    /// the final catch.
    /// </summary>
    public void TabPages_Sichtbarkeit_schalten(string TabsFilter)
    {
      string[] filters = default;
      int idx = default;
      string filter = default;

      try
      {
        // An empty filter leaves all tabs visible.
        if (ITString.ITLen(TabsFilter) > 0)
        {
          // All tabs start as candidates for removal, and each tab named in the filter is taken
          // off the list.
          var hiddenTabs = new List<TabPage>();

          foreach (TabPage tab in mainTabs.TabPages)
            hiddenTabs.Add(tab);

          // Names are compared exactly and case-sensitively. For example, "tabA|tabB" keeps only
          // the pages named tabA and tabB.
          filters = TabsFilter.Split('|');

          foreach (TabPage tab in mainTabs.TabPages)
          {
            for (idx = 0 ; idx <= filters.Length - 1 ; idx++)
            {
              filter = filters[idx];

              if (tab.Name == filter)
              {
                hiddenTabs.Remove(tab);
              }
            }
          }

          // If no tab matches, the throw lands in the empty catch, so no tab is removed.
          if (mainTabs.TabCount == hiddenTabs.Count)
            throw new Exception(StringResourceLoader.GetString(15091) + TabsFilter + StringResourceLoader.GetString(15008));

          // Removal happens after the enumeration ends, so TabPages is not modified while it is
          // being iterated.
          foreach (TabPage tp in hiddenTabs)
            mainTabs.TabPages.Remove(tp);

        }

      }
      catch { }
    }


    /// <summary>
    /// Copies values from table into the prefixed controls under fo, searching recursively through
    /// flow and table layout panels. Column 0 holds the key and column 1 holds the value.
    /// </summary>
    void LoadControlValues(Control fo, string TpName, DataTable table, string konfigName) 
    {
      string prefix = default;
      int ptr = default;
      // isLoaded is false during the walk and set true at the end, even after an error.
      isLoaded = false;

      try
      {
        // When fo has no child controls, this index throws ArgumentOutOfRangeException, which the
        // catch reports with the tab page name.
        _ = fo.Controls[0];

        foreach (Control c in fo.Controls)
        {
          // After recursing into a panel, the loop continues with the panel itself, which is then
          // checked like any other control.
          if (c is FlowLayoutPanel || c is TableLayoutPanel)
          {
            LoadControlValues(c, TpName, table, konfigName);
          }

          // Only names whose first underscore is at index 2 or 3 qualify. For example, "ab_x"
          // gives idx 2 and prefix "ab_".
          int idx = c.Name.IndexOf('_');

          if (idx != 2 && idx != 3)
          {
            continue;
          }

          prefix = c.Name.Substring(0, idx + 1);

          if (prefix != StringResourceLoader.GetString(14965)
            && prefix != StringResourceLoader.GetString(14914)
            && prefix != StringResourceLoader.GetString(14918)
            && prefix != StringResourceLoader.GetString(14922)
            && prefix != StringResourceLoader.GetString(14926))
          {
            continue;
          }

          string text = "";

          string key = KONFIGNAME + StringResourceLoader.GetString(14929) + TpName + StringResourceLoader.GetString(14929) + c.Name;
          // The scan is linear and the first exact key match wins. Rows whose key does not contain
          // TpName are skipped early, and with no match the text stays empty.
          foreach (DataRow row in table.Rows)
          {
            string dcf = row[0].ToString();
            if (dcf.Contains(TpName))
            {
              if (dcf == key)
              {
                text = row[1].ToString();
                break;
              }
            }
          }

          // Each cast relies on the name prefix matching the control type; a mismatch throws and
          // ends the walk with an error message.
          if (prefix == StringResourceLoader.GetString(14965))
          {
            ((TextBox)c).Text = text;
          }
          else if (prefix == StringResourceLoader.GetString(14914))
          {
            var radioButton = (RadioButton)c;
            // Only the exact text of true.ToString() checks the control, which is the form
            // SaveControlValues writes through bool.ToString. Any other value, including empty,
            // unchecks it.
            string rbText = true.ToString();
            if (text == rbText)
            {
              radioButton.Checked = true;
            }
            else
            {
              radioButton.Checked = false;
            }
          }
          else if (prefix == StringResourceLoader.GetString(14918))
          {
            var checkComponent = (CheckBox)c;
            string checkStatus = true.ToString();
            if (text == checkStatus)
            {
              checkComponent.Checked = true;
            }
            else
            {
              checkComponent.Checked = false;
            }
          }
          else if (prefix == StringResourceLoader.GetString(14922))
          {
            var curentComboBox = (ComboBox)c;
            curentComboBox.Text = text;
            // A stored value missing from the list is added to it so that it can be selected.
            ptr = curentComboBox.FindStringExact(text);
            if (ptr == -1)
            {
              ptr = curentComboBox.Items.Add(text);
            }

            curentComboBox.SelectedIndex = ptr;
          }
          else if (prefix == StringResourceLoader.GetString(14935))
          {
            var curNumeric = (NumericUpDown)c;
            // An empty value resets the control to Minimum. Text that Convert.ToDecimal rejects,
            // or a value outside the control's range, is swallowed and leaves the current value
            // unchanged.
            if (text == "")
            {
              curNumeric.Value = curNumeric.Minimum;
            }
            else
            {
              try
              {
                curNumeric.Value = Convert.ToDecimal(text);
              }
              catch
              {
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        string msg = StringResourceLoader.GetString(14939) + TpName + StringResourceLoader.GetString(14877) + ex.ToString();
        MessageBox.Show(this, msg, StringResourceLoader.GetString(15326), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      isLoaded = true;
    }

    /// <summary>
    /// Writes the prefixed controls under fo back into settingsTable, using the same key format and
    /// recursion as LoadControlValues. Only the in-memory table changes.
    /// </summary>
    void SaveControlValues(Control fo, string TpName)
    {
      string prefix = default;

      try
      {
        // A page with no child controls throws here and is reported by the catch.
        _ = fo.Controls[0];

        foreach (Control c in fo.Controls)
        {
          if (c is FlowLayoutPanel || c is TableLayoutPanel)
          {
            SaveControlValues(c, TpName);
          }

          int idx = c.Name.IndexOf('_');

          if (idx != 2 && idx != 3)
          {
            continue;
          }

          prefix = c.Name.Substring(0, idx + 1);

          if (prefix != StringResourceLoader.GetString(13429)
            && prefix != StringResourceLoader.GetString(13395)
            && prefix != StringResourceLoader.GetString(13353)
            && prefix != StringResourceLoader.GetString(13318)
            && prefix != StringResourceLoader.GetString(13322))
          {
            continue;
          }

          string cfg;
          cfg = KONFIGNAME + StringResourceLoader.GetString(13326) + TpName + StringResourceLoader.GetString(13326) + c.Name;

          bool found = false;

          // The first row with an exactly matching key is updated in place.
          foreach (DataRow dr in settingsTable.Rows)
          {
            string dcf = dr[0].ToString();

            if (dcf == cfg)
            {
              found = true;

              if (prefix == StringResourceLoader.GetString(13429))
              {
                dr[1] = ((TextBox)c).Text;
              }
              else if (prefix == StringResourceLoader.GetString(13395))
              {
                var radioButton = (RadioButton)c;
                dr[1] = radioButton.Checked.ToString();
              }
              else if (prefix == StringResourceLoader.GetString(13353))
              {
                var checkComponent = (CheckBox)c;
                dr[1] = checkComponent.Checked.ToString();
              }
              else if (prefix == StringResourceLoader.GetString(13318))
              {
                var currentComboBox = (ComboBox)c;
                dr[1] = currentComboBox.Text;
              }
              else if (prefix == StringResourceLoader.GetString(13322))
              {
                var numericNeu = (NumericUpDown)c;
                // Decimal.ToString uses the current culture, which matches Convert.ToDecimal when
                // the value is loaded.
                dr[1] = numericNeu.Value.ToString();
              }

              break;
            }
          }

          // With no matching row, a new two-value row is appended, so settingsTable must have
          // exactly these two columns.
          if (found == false)
          {
            string neu = KONFIGNAME + StringResourceLoader.GetString(13326) + TpName + StringResourceLoader.GetString(13326) + c.Name;

            if (prefix == StringResourceLoader.GetString(13429))
            {
              var txt = (TextBox)c;
              settingsTable.Rows.Add(new object[] { neu, txt.Text });
            }
            else if (prefix == StringResourceLoader.GetString(13395))
            {
              var rb = (RadioButton)c;
              settingsTable.Rows.Add(new object[] { neu, rb.Checked.ToString() });
            }
            else if (prefix == StringResourceLoader.GetString(13353))
            {
              var cb = (CheckBox)c;
              settingsTable.Rows.Add(new object[] { neu, cb.Checked.ToString() });
            }
            else if (prefix == StringResourceLoader.GetString(13318))
            {
              var cbo = (ComboBox)c;
              settingsTable.Rows.Add(new object[] { neu, cbo.Text });
            }
            else if (prefix == StringResourceLoader.GetString(13322))
            {
              var ud = (NumericUpDown)c;
              settingsTable.Rows.Add(new object[] { neu, ud.Value.ToString() });
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Rows written before the failure stay changed.
        MessageBox.Show(this, StringResourceLoader.GetString(13329) + TpName + StringResourceLoader.GetString(13787) + ex.ToString(), StringResourceLoader.GetString(13716), MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }
  }
}
