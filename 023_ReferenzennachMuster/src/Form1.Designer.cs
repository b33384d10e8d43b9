using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Referenzen_nach_Muster
{
    public partial class Form1
    {
        private void InitializeComponent()
        {
            Components = new Container();
            ViewGroup = new GroupBox();
            TransformRadio = new RadioButton();
            KeepNameRadio = new RadioButton();
            SourceGroup = new GroupBox();
            oldNameBox = new TextBox();
            ReloadButton = new Button();
            FirstOptionRadio = new RadioButton();
            SecondOptionRadio = new RadioButton();
            TargetGroup = new GroupBox();
            newNameBox = new TextBox();
            TargetBrowseButton = new Button();
            QuantityGroup = new GroupBox();
            InfoLabel = new Label();
            ProfileCombo = new ComboBox();
            AdvancedGroup = new GroupBox();
            QuantityBox = new NumericUpDown();
            LevelBox = new NumericUpDown();
            StatusLabel = new Label();
            PartNumberBox = new TextBox();
            ProtectCheck = new CheckBox();
            ExtraGroup = new GroupBox();
            NameBox = new TextBox();
            IgnoreCheck = new CheckBox();
            StatusGroup = new GroupBox();
            ResultBox = new TextBox();
            AddButton = new Button();
            ActionGroup = new GroupBox();
            FileList = new ListView();
            NameColumn = new ColumnHeader();
            CountColumn = new ColumnHeader();
            SizeColumn = new ColumnHeader();
            SourceColumn = new ColumnHeader();
            TypeColumn = new ColumnHeader();
            TargetColumn = new ColumnHeader();
            NoteColumn = new ColumnHeader();
            DateColumn = new ColumnHeader();
            MoveUpButton = new Button();
            MoveDownButton = new Button();
            RemoveButton = new Button();
            ConfirmButton = new Button();
            ExitButton = new Button();
            CloseButton = new Button();
            OptionsGroup = new GroupBox();
            UseFilterCheck = new CheckBox();
            PartNumberCheck = new CheckBox();
            DisplayNameCheck = new CheckBox();
            NameFirstCheck = new CheckBox();
            IgnoreExportCheck = new CheckBox();
            ReadOnlyCopyCheck = new CheckBox();
            statusLabel = new Label();
            MessageLabel = new Label();
            VersionLabel = new Label();
            HelpLink = new LinkLabel();
            ExportButton = new Button();
            RunButton = new Button();
            CancelButton = new Button();
            ScanWorker = new BackgroundWorker();
            ExportWorker = new BackgroundWorker();
            exportWorker = new BackgroundWorker();
            WriteWorker = new BackgroundWorker();
            RefreshTimer = new Timer(Components);
            ViewGroup.SuspendLayout();
            SourceGroup.SuspendLayout();
            TargetGroup.SuspendLayout();
            QuantityGroup.SuspendLayout();
            AdvancedGroup.SuspendLayout();
            ExtraGroup.SuspendLayout();
            StatusGroup.SuspendLayout();
            ActionGroup.SuspendLayout();
            OptionsGroup.SuspendLayout();
            SuspendLayout();
            // 
            // ViewGroup
            // 
            ViewGroup.Controls.Add(TransformRadio);
            ViewGroup.Controls.Add(KeepNameRadio);
            ViewGroup.Location = new Point(12, 8);
            ViewGroup.Size = new Size(760, 48);
            ViewGroup.Text = "Vorgehen";
            ViewGroup.Name = "ViewGroup";
            // 
            // TransformRadio
            // 
            TransformRadio.Location = new Point(10, 20);
            TransformRadio.Size = new Size(330, 20);
            TransformRadio.Text = "Dateien kopieren und nach Muster umbenennen";
            TransformRadio.CheckedChanged += new EventHandler(OnSelectionChanged);
            TransformRadio.Name = "TransformRadio";
            // 
            // KeepNameRadio
            // 
            KeepNameRadio.Location = new Point(360, 20);
            KeepNameRadio.Size = new Size(390, 20);
            KeepNameRadio.Text = "Referenzen in den vorhandenen Dateien ersetzen";
            KeepNameRadio.Name = "KeepNameRadio";
            // 
            // SourceGroup
            // 
            SourceGroup.Controls.Add(oldNameBox);
            SourceGroup.Controls.Add(ReloadButton);
            SourceGroup.Controls.Add(FirstOptionRadio);
            SourceGroup.Controls.Add(SecondOptionRadio);
            SourceGroup.Location = new Point(12, 60);
            SourceGroup.Size = new Size(760, 72);
            SourceGroup.Text = "Quellverzeichnis";
            SourceGroup.Name = "SourceGroup";
            // 
            // oldNameBox
            // 
            oldNameBox.Location = new Point(10, 20);
            oldNameBox.Size = new Size(700, 20);
            oldNameBox.Name = "oldNameBox";
            // 
            // ReloadButton
            // 
            ReloadButton.Location = new Point(716, 18);
            ReloadButton.Size = new Size(34, 23);
            ReloadButton.Text = "...";
            ReloadButton.Click += new EventHandler(BrowseSourceClick);
            ReloadButton.Name = "ReloadButton";
            // 
            // FirstOptionRadio
            // 
            FirstOptionRadio.Location = new Point(10, 46);
            FirstOptionRadio.Size = new Size(200, 20);
            FirstOptionRadio.Checked = true;
            FirstOptionRadio.Text = "mit allen Unterordnern";
            FirstOptionRadio.Name = "FirstOptionRadio";
            // 
            // SecondOptionRadio
            // 
            SecondOptionRadio.Location = new Point(220, 46);
            SecondOptionRadio.Size = new Size(260, 20);
            SecondOptionRadio.Text = "nur Unterordner der ersten Ebene";
            SecondOptionRadio.Name = "SecondOptionRadio";
            // 
            // TargetGroup
            // 
            TargetGroup.Controls.Add(newNameBox);
            TargetGroup.Controls.Add(TargetBrowseButton);
            TargetGroup.Location = new Point(12, 136);
            TargetGroup.Size = new Size(760, 48);
            TargetGroup.Text = "Zielverzeichnis";
            TargetGroup.Name = "TargetGroup";
            // 
            // newNameBox
            // 
            newNameBox.Location = new Point(10, 20);
            newNameBox.Size = new Size(700, 20);
            newNameBox.Name = "newNameBox";
            // 
            // TargetBrowseButton
            // 
            TargetBrowseButton.Location = new Point(716, 18);
            TargetBrowseButton.Size = new Size(34, 23);
            TargetBrowseButton.Text = "...";
            TargetBrowseButton.Click += new EventHandler(BrowseTargetClick);
            TargetBrowseButton.Name = "TargetBrowseButton";
            // 
            // QuantityGroup
            // 
            QuantityGroup.Controls.Add(InfoLabel);
            QuantityGroup.Controls.Add(ProfileCombo);
            QuantityGroup.Controls.Add(AdvancedGroup);
            QuantityGroup.Controls.Add(StatusLabel);
            QuantityGroup.Controls.Add(PartNumberBox);
            QuantityGroup.Controls.Add(ProtectCheck);
            QuantityGroup.Controls.Add(ExtraGroup);
            QuantityGroup.Controls.Add(StatusGroup);
            QuantityGroup.Controls.Add(AddButton);
            QuantityGroup.Location = new Point(12, 188);
            QuantityGroup.Size = new Size(760, 128);
            QuantityGroup.Text = "Regel";
            QuantityGroup.Name = "QuantityGroup";
            // 
            // InfoLabel
            // 
            InfoLabel.Location = new Point(10, 23);
            InfoLabel.Size = new Size(50, 20);
            InfoLabel.Text = "Regel:";
            InfoLabel.Name = "InfoLabel";
            // 
            // ProfileCombo
            // 
            ProfileCombo.Location = new Point(64, 20);
            ProfileCombo.Size = new Size(240, 21);
            ProfileCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            ProfileCombo.Name = "ProfileCombo";
            // 
            // AdvancedGroup
            // 
            AdvancedGroup.Controls.Add(QuantityBox);
            AdvancedGroup.Controls.Add(LevelBox);
            AdvancedGroup.Location = new Point(316, 10);
            AdvancedGroup.Size = new Size(150, 48);
            AdvancedGroup.Text = "Position / Anzahl";
            AdvancedGroup.Name = "AdvancedGroup";
            // 
            // QuantityBox
            // 
            QuantityBox.Location = new Point(8, 20);
            QuantityBox.Size = new Size(64, 20);
            QuantityBox.Name = "QuantityBox";
            // 
            // LevelBox
            // 
            LevelBox.Location = new Point(78, 20);
            LevelBox.Size = new Size(64, 20);
            LevelBox.Name = "LevelBox";
            // 
            // StatusLabel
            // 
            StatusLabel.Location = new Point(10, 56);
            StatusLabel.Size = new Size(200, 16);
            StatusLabel.Text = "Suchtext:";
            StatusLabel.Name = "StatusLabel";
            // 
            // PartNumberBox
            // 
            PartNumberBox.Location = new Point(10, 74);
            PartNumberBox.Size = new Size(220, 20);
            PartNumberBox.Name = "PartNumberBox";
            // 
            // ProtectCheck
            // 
            ProtectCheck.Location = new Point(10, 100);
            ProtectCheck.Size = new Size(240, 20);
            ProtectCheck.Text = "Groß-/Kleinschreibung ignorieren";
            ProtectCheck.Name = "ProtectCheck";
            // 
            // ExtraGroup
            // 
            ExtraGroup.Controls.Add(NameBox);
            ExtraGroup.Controls.Add(IgnoreCheck);
            ExtraGroup.Location = new Point(240, 60);
            ExtraGroup.Size = new Size(226, 62);
            ExtraGroup.Text = "Ersetzen durch";
            ExtraGroup.Name = "ExtraGroup";
            // 
            // NameBox
            // 
            NameBox.Location = new Point(8, 18);
            NameBox.Size = new Size(210, 20);
            NameBox.Name = "NameBox";
            // 
            // IgnoreCheck
            // 
            IgnoreCheck.Location = new Point(8, 40);
            IgnoreCheck.Size = new Size(210, 20);
            IgnoreCheck.Text = "nur im letzten Abschnitt";
            IgnoreCheck.Name = "IgnoreCheck";
            // 
            // StatusGroup
            // 
            StatusGroup.Controls.Add(ResultBox);
            StatusGroup.Location = new Point(476, 10);
            StatusGroup.Size = new Size(274, 48);
            StatusGroup.Text = "Filter (regulärer Ausdruck)";
            StatusGroup.Name = "StatusGroup";
            // 
            // ResultBox
            // 
            ResultBox.Location = new Point(8, 20);
            ResultBox.Size = new Size(258, 20);
            ResultBox.Name = "ResultBox";
            // 
            // AddButton
            // 
            AddButton.Location = new Point(650, 92);
            AddButton.Size = new Size(100, 25);
            AddButton.Text = "Hinzufügen";
            AddButton.Click += new EventHandler(AddEntry);
            AddButton.Name = "AddButton";
            // 
            // ActionGroup
            // 
            ActionGroup.Controls.Add(FileList);
            ActionGroup.Controls.Add(MoveUpButton);
            ActionGroup.Controls.Add(MoveDownButton);
            ActionGroup.Controls.Add(RemoveButton);
            ActionGroup.Controls.Add(ConfirmButton);
            ActionGroup.Controls.Add(ExitButton);
            ActionGroup.Controls.Add(CloseButton);
            ActionGroup.Location = new Point(12, 320);
            ActionGroup.Size = new Size(760, 200);
            ActionGroup.Text = "Regeln";
            ActionGroup.Name = "groupBoxDateiliste";
            // 
            // FileList
            // 
            FileList.Location = new Point(10, 20);
            FileList.Size = new Size(634, 172);
            FileList.Columns.AddRange(new ColumnHeader[] { NameColumn, CountColumn, SizeColumn, SourceColumn, TypeColumn, TargetColumn, NoteColumn, DateColumn });
            FileList.FullRowSelect = true;
            FileList.HideSelection = false;
            FileList.MultiSelect = false;
            FileList.View = View.Details;
            FileList.Name = "listViewDateiliste";
            // 
            // NameColumn
            // 
            NameColumn.Text = "Regel";
            NameColumn.Width = 120;
            // 
            // CountColumn
            // 
            CountColumn.Text = "Position";
            CountColumn.Width = 55;
            // 
            // SizeColumn
            // 
            SizeColumn.Text = "Anzahl";
            SizeColumn.Width = 55;
            // 
            // SourceColumn
            // 
            SourceColumn.Text = "Suchtext";
            SourceColumn.Width = 90;
            // 
            // TypeColumn
            // 
            TypeColumn.Text = "Groß/klein";
            TypeColumn.Width = 65;
            // 
            // TargetColumn
            // 
            TargetColumn.Text = "Ersetzen durch";
            TargetColumn.Width = 100;
            // 
            // NoteColumn
            // 
            NoteColumn.Text = "Nur Ende";
            NoteColumn.Width = 60;
            // 
            // DateColumn
            // 
            DateColumn.Text = "Filter";
            DateColumn.Width = 80;
            // 
            // MoveUpButton
            // 
            MoveUpButton.Location = new Point(650, 20);
            MoveUpButton.Size = new Size(100, 25);
            MoveUpButton.Text = "Nach oben";
            MoveUpButton.Click += new EventHandler(MoveUpClick);
            MoveUpButton.Name = "MoveUpButton";
            // 
            // MoveDownButton
            // 
            MoveDownButton.Location = new Point(650, 49);
            MoveDownButton.Size = new Size(100, 25);
            MoveDownButton.Text = "Nach unten";
            MoveDownButton.Click += new EventHandler(MoveDownClick);
            MoveDownButton.Name = "MoveDownButton";
            // 
            // RemoveButton
            // 
            RemoveButton.Location = new Point(650, 78);
            RemoveButton.Size = new Size(100, 25);
            RemoveButton.Text = "Entfernen";
            RemoveButton.Click += new EventHandler(SelectionChanged);
            RemoveButton.Name = "RemoveButton";
            // 
            // ConfirmButton
            // 
            ConfirmButton.Location = new Point(650, 107);
            ConfirmButton.Size = new Size(100, 25);
            ConfirmButton.Text = "Regeln testen";
            ConfirmButton.Click += new EventHandler(TestRulesClick);
            ConfirmButton.Name = "ConfirmButton";
            // 
            // ExitButton
            // 
            ExitButton.Location = new Point(650, 136);
            ExitButton.Size = new Size(100, 25);
            ExitButton.Text = "Speichern...";
            ExitButton.Click += new EventHandler(ExportClick);
            ExitButton.Name = "ExitButton";
            // 
            // CloseButton
            // 
            CloseButton.Location = new Point(650, 165);
            CloseButton.Size = new Size(100, 25);
            CloseButton.Text = "Laden...";
            CloseButton.Click += new EventHandler(ImportClick);
            CloseButton.Name = "CloseButton";
            // 
            // OptionsGroup
            // 
            OptionsGroup.Controls.Add(UseFilterCheck);
            OptionsGroup.Controls.Add(PartNumberCheck);
            OptionsGroup.Controls.Add(DisplayNameCheck);
            OptionsGroup.Controls.Add(NameFirstCheck);
            OptionsGroup.Controls.Add(IgnoreExportCheck);
            OptionsGroup.Controls.Add(ReadOnlyCopyCheck);
            OptionsGroup.Location = new Point(12, 524);
            OptionsGroup.Size = new Size(760, 70);
            OptionsGroup.Text = "Optionen";
            OptionsGroup.Name = "OptionsGroup";
            // 
            // UseFilterCheck
            // 
            UseFilterCheck.Location = new Point(10, 20);
            UseFilterCheck.Size = new Size(245, 20);
            UseFilterCheck.Text = "Ordner EXPORT auslassen";
            UseFilterCheck.Name = "UseFilterCheck";
            // 
            // PartNumberCheck
            // 
            PartNumberCheck.Location = new Point(260, 20);
            PartNumberCheck.Size = new Size(245, 20);
            PartNumberCheck.Text = "Bauteilnummer = Dateiname";
            PartNumberCheck.Name = "PartNumberCheck";
            // 
            // DisplayNameCheck
            // 
            DisplayNameCheck.Location = new Point(510, 20);
            DisplayNameCheck.Size = new Size(245, 20);
            DisplayNameCheck.Text = "Anzeigename zurücksetzen";
            DisplayNameCheck.Name = "DisplayNameCheck";
            // 
            // NameFirstCheck
            // 
            NameFirstCheck.Location = new Point(10, 44);
            NameFirstCheck.Size = new Size(245, 20);
            NameFirstCheck.Text = "IDW-Name vom Modell der Erstansicht";
            NameFirstCheck.Name = "NameFirstCheck";
            // 
            // IgnoreExportCheck
            // 
            IgnoreExportCheck.Location = new Point(260, 44);
            IgnoreExportCheck.Size = new Size(245, 20);
            IgnoreExportCheck.Text = "Exportdateien der IDWs ignorieren";
            IgnoreExportCheck.Name = "IgnoreExportCheck";
            // 
            // ReadOnlyCopyCheck
            // 
            ReadOnlyCopyCheck.Location = new Point(510, 44);
            ReadOnlyCopyCheck.Size = new Size(245, 20);
            ReadOnlyCopyCheck.Text = "Schreibschutz übernehmen";
            ReadOnlyCopyCheck.Name = "ReadOnlyCopyCheck";
            // 
            // statusLabel
            // 
            statusLabel.Location = new Point(12, 600);
            statusLabel.Size = new Size(300, 20);
            statusLabel.Visible = false;
            statusLabel.Name = "statusLabel";
            // 
            // MessageLabel
            // 
            MessageLabel.Location = new Point(12, 620);
            MessageLabel.Size = new Size(300, 20);
            MessageLabel.Name = "MessageLabel";
            // 
            // VersionLabel
            // 
            VersionLabel.Location = new Point(320, 604);
            VersionLabel.Size = new Size(150, 20);
            VersionLabel.Name = "VersionLabel";
            // 
            // HelpLink
            // 
            HelpLink.Location = new Point(480, 604);
            HelpLink.Size = new Size(40, 20);
            HelpLink.Text = "Hilfe";
            HelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkLabelClicked);
            HelpLink.Name = "HelpLink";
            // 
            // ExportButton
            // 
            ExportButton.Location = new Point(530, 600);
            ExportButton.Size = new Size(80, 25);
            ExportButton.Text = "Vorschau";
            ExportButton.Enabled = false;
            ExportButton.Click += new EventHandler(RunExport);
            ExportButton.Name = "ExportButton";
            // 
            // RunButton
            // 
            RunButton.Location = new Point(611, 600);
            RunButton.Size = new Size(80, 25);
            RunButton.Text = "Start";
            RunButton.Enabled = false;
            RunButton.Click += new EventHandler(StartProtocol);
            RunButton.Name = "RunButton";
            // 
            // CancelButton
            // 
            CancelButton.Location = new Point(692, 600);
            CancelButton.Size = new Size(80, 25);
            CancelButton.Text = "Beenden";
            CancelButton.Click += new EventHandler(CancelWorkers);
            CancelButton.Name = "CancelButton";
            // 
            // ScanWorker
            // 
            ScanWorker.WorkerReportsProgress = true;
            ScanWorker.WorkerSupportsCancellation = true;
            ScanWorker.DoWork += new DoWorkEventHandler(ReplaceFilesDoWork);
            ScanWorker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            ScanWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnReplaceFilesCompleted);
            // 
            // ExportWorker
            // 
            ExportWorker.WorkerReportsProgress = true;
            ExportWorker.WorkerSupportsCancellation = true;
            ExportWorker.DoWork += new DoWorkEventHandler(ReplaceInDocumentsDoWork);
            ExportWorker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            ExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnCountCompleted);
            // 
            // exportWorker
            // 
            exportWorker.WorkerReportsProgress = true;
            exportWorker.WorkerSupportsCancellation = true;
            exportWorker.DoWork += new DoWorkEventHandler(SaveRenamedDocuments);
            exportWorker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            exportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnExportCompleted);
            // 
            // WriteWorker
            // 
            WriteWorker.WorkerReportsProgress = true;
            WriteWorker.WorkerSupportsCancellation = true;
            WriteWorker.DoWork += new DoWorkEventHandler(ExportDrawings);
            WriteWorker.ProgressChanged += new ProgressChangedEventHandler(OnProgressChanged);
            WriteWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerCompleted);
            // 
            // RefreshTimer
            // 
            RefreshTimer.Tick += new EventHandler(ShowProtocol);
            // 
            // Form1
            // 
            ClientSize = new Size(784, 645);
            Controls.Add(ViewGroup);
            Controls.Add(SourceGroup);
            Controls.Add(TargetGroup);
            Controls.Add(QuantityGroup);
            Controls.Add(ActionGroup);
            Controls.Add(OptionsGroup);
            Controls.Add(statusLabel);
            Controls.Add(MessageLabel);
            Controls.Add(VersionLabel);
            Controls.Add(HelpLink);
            Controls.Add(ExportButton);
            Controls.Add(RunButton);
            Controls.Add(CancelButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Form1";
            Text = "Referenzen nach Muster";
            Load += new EventHandler(FormLoad);
            FormClosing += new FormClosingEventHandler(SaveSettingsOnClose);
            Resize += new EventHandler(AdjustLabelWidth);
            OptionsGroup.ResumeLayout(false);
            ActionGroup.ResumeLayout(false);
            StatusGroup.ResumeLayout(false);
            ExtraGroup.ResumeLayout(false);
            AdvancedGroup.ResumeLayout(false);
            QuantityGroup.ResumeLayout(false);
            TargetGroup.ResumeLayout(false);
            SourceGroup.ResumeLayout(false);
            ViewGroup.ResumeLayout(false);
            ResumeLayout(false);
            // Fills the list of rules for the mode (OnSelectionChanged).
            TransformRadio.Checked = true;
        }
    }
}
