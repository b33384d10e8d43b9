/*
 * A Windows Forms dialog that has the user pick a source folder and a target folder, lists each
 * file of the source folder and of its direct subfolders with a derived new name, and shows that
 * list in a preview before a run is allowed. FormLoad reads the Inventor version and install path,
 * sets up a log path in an ini file, restores saved folders and options, and records the two
 * positions used for PartNumberBox. ApplyModeSettings shows, hides and enables controls for the
 * mode picked in ProfileCombo. RunExport chains ValidateInputs, LoadEntries, BuildReplacementList
 * and the preview dialog. These steps share the replacements list and the two stored text
 * positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using InventorTools;

namespace Referenzen_nach_Muster
{
        public partial class Form1 : Form
        {
        /// <summary>
        /// Running Inventor instance set in FormLoad through GetInventorApp; it is null when no
        /// running object could be fetched or the object was not an Inventor.Application.
        /// </summary>
        private Inventor.Application InventorApp;

        /// <summary>
        /// Old/new name pairs. BuildReplacementList clears, fills and sorts this list, and
        /// RunExport hands it by reference to the preview dialog, so that dialog works on this same
        /// list.
        /// </summary>
        private List<cErsetzen> replacements = new List<cErsetzen>();

        private Inventor.Application GetInventorApp()
        {
            // Any exception from the lookup is swallowed and yields null, so callers must allow
            // for a null application.
            try
            {
                // The as cast also yields null when the returned object is not an
                // Inventor.Application.
                return AppLauncher.GetActiveObject(ResourceStrings.GetCachedString(5417)) as Inventor.Application;
            }

            catch
            {
                return null;
            }
        }

        private string InventorPath;

        private InventorTools.cITKonfig Config;

        /// <summary>
        /// The designed position of PartNumberBox, captured at the end of FormLoad;
        /// ApplyModeSettings moves the box back here in several modes.
        /// </summary>
        private Point DefaultTextLocation;

        /// <summary>
        /// The same row as DefaultTextLocation but 70 pixels further right, times ZCM; only the
        /// mode that also shows QuantityBox uses it.
        /// </summary>
        private Point AltTextLocation;

        private Vorschau PreviewDialog;

        /// <summary>
        /// Reset to 0 at the start of each BuildReplacementList run.
        /// </summary>
        private int ProgressCount;

        private List<cIDWExportEintrag> exportEntries;

        private List<ExportSpec> PendingItems;

        private DateTime StartTime;

        private DateTime EndTime;

        private textRW logWriter;

        private string logText = "";

        private FormProtokollanzeige protocolForm;

        private int AllCopiesExistCount;

        private int ReservedSkippedCount;

        private int SaveFailedCount;

        private string ArchivePath;
        private string BackupPath;

        private string TempPath;

        private System.ComponentModel.IContainer Components;
        private System.Windows.Forms.LinkLabel HelpLink;
        private System.Windows.Forms.TextBox oldNameBox;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.GroupBox SourceGroup;
        private System.Windows.Forms.RadioButton FirstOptionRadio;
        private System.Windows.Forms.RadioButton SecondOptionRadio;
        private System.Windows.Forms.ComboBox ProfileCombo;
        private System.Windows.Forms.TextBox PartNumberBox;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.TextBox NameBox;
        /// <summary>
        /// The new modifier hides the inherited Form.CancelButton property, so inside this class
        /// the name means this button field, not the form's cancel-button setting.
        /// </summary>
        private new System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button RunButton;
        private System.Windows.Forms.Button ExportButton;
        private System.Windows.Forms.PictureBox LogoBox;
        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.CheckBox UseFilterCheck;
        private System.Windows.Forms.GroupBox OptionsGroup;
        private System.Windows.Forms.CheckBox ProtectCheck;
        private System.Windows.Forms.GroupBox TargetGroup;
        private System.Windows.Forms.TextBox newNameBox;
        private System.Windows.Forms.Button TargetBrowseButton;
        private System.Windows.Forms.Button ReloadButton;
        private System.Windows.Forms.NumericUpDown QuantityBox;
        private System.Windows.Forms.GroupBox QuantityGroup;
        private System.Windows.Forms.ListView FileList;
        private System.Windows.Forms.ColumnHeader NameColumn;
        private System.Windows.Forms.ColumnHeader TypeColumn;
        private System.Windows.Forms.ColumnHeader SourceColumn;
        private System.Windows.Forms.ColumnHeader TargetColumn;
        private System.Windows.Forms.Button MoveUpButton;
        private System.Windows.Forms.Button MoveDownButton;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.ColumnHeader CountColumn;
        private System.Windows.Forms.CheckBox PartNumberCheck;
        private System.Windows.Forms.NumericUpDown LevelBox;
        private System.Windows.Forms.ColumnHeader DateColumn;
        private System.Windows.Forms.CheckBox IgnoreCheck;
        private System.Windows.Forms.ColumnHeader SizeColumn;
        private System.Windows.Forms.CheckBox DisplayNameCheck;
        private System.Windows.Forms.CheckBox FlagCheck;
        private System.ComponentModel.BackgroundWorker ScanWorker;
        private System.ComponentModel.BackgroundWorker ExportWorker;
        private System.ComponentModel.BackgroundWorker exportWorker;
        private System.Windows.Forms.TextBox ResultBox;
        private System.Windows.Forms.GroupBox ActionGroup;
        private System.Windows.Forms.Button ConfirmButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label PathLabel;
        /// <summary>
        /// The new modifier hides the inherited Form.HelpButton property in the same way, so the
        /// name refers to this button.
        /// </summary>
        private new System.Windows.Forms.Button HelpButton;
        private System.Windows.Forms.ColumnHeader NoteColumn;
        private System.Windows.Forms.GroupBox AdvancedGroup;
        private System.Windows.Forms.GroupBox ExtraGroup;
        private System.Windows.Forms.CheckBox NameFirstCheck;
        private System.ComponentModel.BackgroundWorker WriteWorker;
        private System.Windows.Forms.GroupBox ViewGroup;
        private System.Windows.Forms.RadioButton KeepNameRadio;
        private System.Windows.Forms.RadioButton TransformRadio;
        private System.Windows.Forms.Timer RefreshTimer;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.CheckBox IgnoreExportCheck;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.GroupBox StatusGroup;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.CheckBox ReadOnlyCopyCheck;

        public Form1()
        {
            this.InitializeComponent();
        }

        private void BrowseTargetClick(object sender, EventArgs e)
        {
            // The start folder is the target folder if it exists, else the source folder, else the
            // MyComputer special folder.
            FolderBrowserDialog dialog1 = new FolderBrowserDialog();

            if (Directory.Exists(newNameBox.Text))
            {
                dialog1.SelectedPath = (newNameBox.Text);
            }
            else if (Directory.Exists(oldNameBox.Text))
            {
                dialog1.SelectedPath = (oldNameBox.Text);
            }
            else
            {
                dialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            }

            dialog1.ShowNewFolderButton = true;

            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                newNameBox.Text = dialog1.SelectedPath;
            }

            // ExportButton is enabled whenever a profile is selected, whether the dialog was
            // confirmed or cancelled.
            if (ProfileCombo.SelectedItem != null)
            {
                ExportButton.Enabled = true;
            }
        }

        private void FormLoad(object sender, EventArgs e)
        {
            bool bln = false;
            string LogPath;
            int ZCM;

            // An Apprentice component is opened only to read the installed software version and is
            // closed again once the registry lookup is done.
            Inventor.ApprenticeServerComponent apprentice = new Inventor.ApprenticeServerComponent();
            VersionLabel.Text = ResourceStrings.GetCachedString(5378) + apprentice.SoftwareVersion.DisplayVersion + ResourceStrings.GetCachedString(5458);

            // Fallback install path is the program's own folder; it is replaced only if the
            // registry lookup below completes.
            InventorPath = Path.GetDirectoryName(Application.ExecutablePath);

            try
            {
                int majorVersion = apprentice.SoftwareVersion.Major;
                // The key path is built from the major version number, so each major version is
                // looked up under its own key; a missing key makes OpenSubKey return null, and the
                // call on it then throws into the empty catch.
                RegistryKey pfad = Registry.CurrentUser.OpenSubKey(ResourceStrings.GetCachedString(5456) + majorVersion.ToString() + ResourceStrings.GetCachedString(5311));
                string valueName = ResourceStrings.GetCachedString(5274);
                InventorPath = (string)pfad.GetValue(valueName);
            }
            catch
            {
            }

            apprentice.Close();

            // Logdatei bestimmen
            string assemblyFolder = Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath);
            // File.ReadAllText returns the content unchanged, so any non-empty content, including
            // a bare trailing newline, is taken as the log path verbatim.
            string configuredPath = File.ReadAllText(assemblyFolder + ResourceStrings.GetCachedString(5251));
            if (configuredPath.Length > 0)
            {
                LogPath = configuredPath;
            }
            else
            {
                LogPath = ResourceStrings.GetCachedString(5260);
            }

            // The flag stays false unless this file exists in the startup folder and the ini write
            // reports success; an exception from the write also leaves it false.
            if (File.Exists(Application.StartupPath + ResourceStrings.GetCachedString(5367)))
            {
                try
                {
                    bln = new textRW(ResourceStrings.GetCachedString(5353)).SetValueIniFile(ResourceStrings.GetCachedString(5343), LogPath, "");
                }
                catch
                {
                }
            }

            // Without a successful ini write the form closes and returns before settings are
            // restored or the Inventor instance is fetched.
            if (!bln)
            {
                this.Close();
                return;
            }

            MessageLabel.Text = "";

            InventorApp = this.GetInventorApp();

            // Saved folders are restored only if they still exist, so a deleted folder leaves its
            // text box empty.
            if (Directory.Exists(Properties.Settings.Default.Startpfad))
            {
                oldNameBox.Text = Properties.Settings.Default.Startpfad;
            }
            else
            {
                oldNameBox.Text = "";
            }

            if (Directory.Exists(Properties.Settings.Default.Zielpfad))
            {
                newNameBox.Text = Properties.Settings.Default.Zielpfad;
            }
            else
            {
                newNameBox.Text = "";
            }

            PartNumberCheck.Checked = Properties.Settings.Default.Bauteilnummer;
            DisplayNameCheck.Checked = Properties.Settings.Default.Displayname;
            NameFirstCheck.Checked = Properties.Settings.Default.IDWNameErstansicht;
            IgnoreExportCheck.Checked = Properties.Settings.Default.IDWsExportIgnorieren;
            ReadOnlyCopyCheck.Checked = Properties.Settings.Default.SchreibschutzKopieren;

            // With a factor of 1 every width and position below stays as designed; for example a
            // 100-pixel box stays 100 pixels wide, and the alternate text position is 70 pixels to
            // the right.
            ZCM = 1;
            PartNumberBox.Width = PartNumberBox.Width * ZCM;
            PartNumberBox.Left = PartNumberBox.Left * ZCM;
            NameBox.Width = NameBox.Width * ZCM;
            NameBox.Left = NameBox.Left * ZCM;
            QuantityBox.Width = QuantityBox.Width * ZCM;
            LevelBox.Width = LevelBox.Width * ZCM;
            PartNumberCheck.Width = PartNumberCheck.Width * ZCM;
            DisplayNameCheck.Width = DisplayNameCheck.Width * ZCM;
            UseFilterCheck.Width = UseFilterCheck.Width * ZCM;
            SourceGroup.Left = SourceGroup.Left * ZCM;

            // Both positions must be taken after the scaling above, because ApplyModeSettings
            // moves PartNumberBox between them.
            DefaultTextLocation = PartNumberBox.Location;
            AltTextLocation = new Point(PartNumberBox.Location.X + (70 * ZCM), PartNumberBox.Location.Y);
        }

        private void BrowseSourceClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog1 = new FolderBrowserDialog();

            if (Directory.Exists(oldNameBox.Text))
            {
                dialog1.SelectedPath = (oldNameBox.Text);
            }
            else
            {
                // When the source folder does not exist, the dialog starts at the MyComputer root
                // instead of a preselected path.
                dialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            }

            if (dialog1.ShowDialog() == DialogResult.OK)
            {
                oldNameBox.Text = dialog1.SelectedPath;
            }
        }

        private void ApplyModeSettings(object sender, EventArgs e)
        {
            // The selected item is cast to string, so the combo is expected to hold string items.
            string mode = (string)ProfileCombo.SelectedItem;

            // These four modes show PartNumberBox at its designed position and enable
            // ProtectCheck, with quantity and level hidden.
            if (mode == ResourceStrings.GetCachedString(5165) || mode == ResourceStrings.GetCachedString(5123) || mode == ResourceStrings.GetCachedString(5239) || mode == ResourceStrings.GetCachedString(5230))
            {
                PartNumberBox.Visible = true;
                PartNumberBox.Enabled = true;
                PartNumberBox.Location = DefaultTextLocation;
                ProtectCheck.Enabled = true;
                QuantityBox.Visible = false;
                LevelBox.Visible = false;
                StatusLabel.Text = ResourceStrings.GetCachedString(5990);
                NameBox.Enabled = true;
                ResultBox.Enabled = true;
            }
            else if (mode == ResourceStrings.GetCachedString(5187) || mode == ResourceStrings.GetCachedString(6072))
            {
                PartNumberBox.Visible = false;
                PartNumberBox.Location = DefaultTextLocation;
                ProtectCheck.Enabled = false;
                QuantityBox.Visible = false;
                LevelBox.Visible = false;
                StatusLabel.Text = ResourceStrings.GetCachedString(5956);
                NameBox.Enabled = true;
                ResultBox.Enabled = true;
            }
            else if (mode == ResourceStrings.GetCachedString(6035))
            {
                PartNumberBox.Visible = true;
                PartNumberBox.Enabled = true;
                PartNumberBox.Location = AltTextLocation;
                ProtectCheck.Enabled = true;
                QuantityBox.Visible = true;
                LevelBox.Visible = false;
                StatusLabel.Text = ResourceStrings.GetCachedString(5990);
                NameBox.Enabled = true;
                ResultBox.Enabled = true;
            }
            else if (mode == ResourceStrings.GetCachedString(6020))
            {
                PartNumberBox.Visible = false;
                ProtectCheck.Enabled = false;
                QuantityBox.Visible = true;
                LevelBox.Visible = false;
                StatusLabel.Text = ResourceStrings.GetCachedString(5821);
                NameBox.Enabled = true;
                ResultBox.Enabled = true;
            }
            else if (mode == ResourceStrings.GetCachedString(6114) || mode == ResourceStrings.GetCachedString(6103))
            {
                PartNumberBox.Visible = false;
                ProtectCheck.Enabled = false;
                QuantityBox.Visible = false;
                LevelBox.Visible = true;
                StatusLabel.Text = ResourceStrings.GetCachedString(5800);
                NameBox.Enabled = true;
                ResultBox.Enabled = true;
            }
            else if (mode == ResourceStrings.GetCachedString(6089))
            {
                PartNumberBox.Visible = false;
                ProtectCheck.Enabled = false;
                QuantityBox.Visible = true;
                LevelBox.Visible = true;
                StatusLabel.Text = ResourceStrings.GetCachedString(5800);
                NameBox.Enabled = true;
                ResultBox.Enabled = true;
            }
            else if (mode == ResourceStrings.GetCachedString(5920))
            {
                PartNumberBox.Enabled = false;
                PartNumberBox.Location = DefaultTextLocation;
                ProtectCheck.Enabled = false;
                QuantityBox.Visible = false;
                LevelBox.Visible = false;
                StatusLabel.Text = "";
                NameBox.Enabled = true;
                IgnoreCheck.Checked = true;
                ResultBox.Enabled = false;
            }
            else if (mode == ResourceStrings.GetCachedString(5888))
            {
                PartNumberBox.Enabled = false;
                PartNumberBox.Location = DefaultTextLocation;
                ProtectCheck.Enabled = false;
                QuantityBox.Visible = false;
                LevelBox.Visible = false;
                StatusLabel.Text = "";
                NameBox.Enabled = false;
                ResultBox.Enabled = false;
            }
            else
            {
                // A selection that matches none of the listed mode strings ends in this exception,
                // so each combo entry must appear in one of the branches above.
                throw new InvalidOperationException();
            }
        }

        private void HandleNoAction(object sender, EventArgs e)
        {
        }

        private void RunExport(object sender, EventArgs e)
        {
            // An empty FileList returns before any button state changes.
            if (FileList.Items.Count == 0)
            {
                return;
            }

            // Both buttons are disabled for the whole run; returning early from the two checks
            // below leaves them disabled.
            ExportButton.Enabled = false;
            RunButton.Enabled = false;

            if (!this.ValidateInputs())
            {
                return;
            }

            if (!this.LoadEntries())
            {
                return;
            }

            // The status label is shown only while the list is built; BuildReplacementList writes
            // its running count into it.
            statusLabel.Visible = true;

            this.BuildReplacementList();
            this.RunExport();

            statusLabel.Visible = false;

            PreviewDialog = new Vorschau();
            // RunButton is enabled only when the preview is confirmed with OK; ExportButton is
            // enabled again either way.
            if (PreviewDialog.ShowDialog(ref replacements, oldNameBox.Text, newNameBox.Text) == DialogResult.OK)
            {
                RunButton.Enabled = true;
            }

            ExportButton.Enabled = true;
        }

        private void AdjustLabelWidth(object sender, EventArgs e)
        {
            // The label runs to 12 pixels short of the form's right edge, capped at ExportButton's
            // width; for example a form width of 600 with Left 400 gives 188, which a 120-pixel
            // button caps to 120.
            int width = this.Width - statusLabel.Left - 12;
            if (width > ExportButton.Width)
            {
                width = ExportButton.Width;
            }

            statusLabel.Width = width;
            // DoEvents lets the resized label repaint at once.
            Application.DoEvents();
        }

        private void BuildReplacementList()
        {
            int i;
            cErsetzen objLauf;

            replacements.Clear();

            ProgressCount = 0;

            // The first loop covers only files directly in the source folder; subfolders follow in
            // the second loop.
            string[] files = Directory.GetFiles(oldNameBox.Text);
            for (i = 0; i < files.Length; i++)
            {
                string file = files[i];
                try
                {
                    objLauf = new cErsetzen();

                    if (TransformRadio.Checked)
                    {
                        // With TransformRadio checked, the name is relative to the source folder:
                        // source C:\A and file C:\A\x.ipt give \x.ipt. Otherwise the full path is
                        // kept.
                        objLauf.alter_name = file.Substring(oldNameBox.Text.Length);
                    }
                    else
                    {
                        objLauf.alter_name = file;
                    }

                    // The last dot in the stored name decides the type; LastIndexOf returns -1
                    // when there is no dot.
                    int dot = objLauf.alter_name.LastIndexOf('.');
                    if (dot < 0)
                    {
                        objLauf.typ = "";
                        objLauf.neuer_name = AusAltMachNeu(objLauf.alter_name);
                        if (objLauf.neuer_name.Length == 0)
                        {
                            // An empty derived name stops the loop over the remaining top-level
                            // files; entries already added are kept, and the subfolder loop still
                            // runs.
                            break;
                        }
                    }
                    else if (dot > 0 && objLauf.alter_name[dot - 1] == '\\')
                    {
                        objLauf.neuer_name = objLauf.alter_name;
                        objLauf.typ = objLauf.alter_name.Substring(dot + 1).ToUpper();
                    }
                    else
                    {
                        // The type is stored in upper case, so x.ipt and x.IPT both give IPT.
                        objLauf.typ = objLauf.alter_name.Substring(dot + 1).ToUpper();
                        objLauf.neuer_name = AusAltMachNeu(objLauf.alter_name);
                        if (objLauf.neuer_name.Length == 0)
                        {
                            break;
                        }
                    }

                    replacements.Add(objLauf);

                    // ProgressCount counts files added to the list; the status label
                    // shows this running count.
                    ProgressCount++;
                    statusLabel.Text = ResourceStrings.GetCachedString(5784) + ProgressCount.ToString();
                    Application.DoEvents();
                }
                catch (Exception exc)
                {
                    // The first failure reports the error and the file, then returns at once; the
                    // list stays partial and unsorted.
                    MessageBox.Show(this, exc.Message + ResourceStrings.GetCachedString(5765) + file, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // Only direct subfolders are read here; deeper levels are handled only through
            // ScanFolder when FirstOptionRadio is checked.
            string[] folders = Directory.GetDirectories(oldNameBox.Text);
            for (i = 0; i < folders.Length; i++)
            {
                string folder = folders[i];

                // With UseFilterCheck checked, any subfolder whose full path contains this string
                // is skipped, together with its files and any ScanFolder call.
                if (UseFilterCheck.Checked && folder.Contains(ResourceStrings.GetCachedString(5774)))
                {
                    continue;
                }

                string[] folderFiles = Directory.GetFiles(folder);
                for (int j = 0; j < folderFiles.Length; j++)
                {
                    string file = folderFiles[j];
                    try
                    {
                        cErsetzen objLauf2 = new cErsetzen();

                        if (TransformRadio.Checked)
                        {
                            // The prefix removed is the source folder's length, so a file in a
                            // subfolder keeps its subfolder part, for example \Sub\y.ipt.
                            objLauf2.alter_name = file.Substring(oldNameBox.Text.Length);
                        }
                        else
                        {
                            objLauf2.alter_name = file;
                        }

                        int dot = objLauf2.alter_name.LastIndexOf('.');
                        if (dot < 0)
                        {
                            objLauf2.typ = "";
                            objLauf2.neuer_name = AusAltMachNeu(objLauf2.alter_name);
                            if (objLauf2.neuer_name.Length == 0)
                            {
                                // Here break ends only this subfolder's file loop; the ScanFolder
                                // call below and the following subfolders still run.
                                break;
                            }
                        }
                        else if (dot > 0 && objLauf2.alter_name[dot - 1] == '\\')
                        {
                            objLauf2.neuer_name = objLauf2.alter_name;
                            objLauf2.typ = objLauf2.alter_name.Substring(dot + 1).ToUpper();
                        }
                        else
                        {
                            objLauf2.typ = objLauf2.alter_name.Substring(dot + 1).ToUpper();
                            objLauf2.neuer_name = AusAltMachNeu(objLauf2.alter_name);
                            if (objLauf2.neuer_name.Length == 0)
                            {
                                break;
                            }
                        }

                        replacements.Add(objLauf2);

                        ProgressCount++;
                        statusLabel.Text = ResourceStrings.GetCachedString(5784) + ProgressCount.ToString();
                        Application.DoEvents();
                    }
                    catch (Exception exc1)
                    {
                        // A failure in a subfolder also ends the whole build without sorting the
                        // list.
                        MessageBox.Show(this, exc1.Message + ResourceStrings.GetCachedString(5765) + file, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                // ScanFolder runs after the subfolder's own files have been added, so its entries
                // follow them until the final sort.
                if (FirstOptionRadio.Checked)
                {
                    this.ScanFolder(folder);
                }
            }

            // Sorting happens only when both loops finish without an exception, so the preview
            // gets a sorted list only on that path.
            replacements.Sort(new SortDateiliste());
        }

    }
}
