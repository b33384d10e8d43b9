using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ITMultiInsert.Properties;

namespace InventorTools
{
	public partial class frmMeinfüg : Form
	{
		/// <summary>
		/// BeginInit/EndInit lets numeric limits apply together; increment bits {5,0,0,65536} give
		/// 0.5.
		/// </summary>
		private void InitializeComponent()
		{
			Components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMeinfüg));
			HelpLink = new LinkLabel();
			TitleLabel = new Label();
			SpacingNumeric = new NumericUpDown();
			SixthLabel = new Label();
			progressBar = new ProgressBar();
			InfoLabel = new Label();
			FifthLabel = new Label();
			FourthLabel = new Label();
			FirstLabel = new Label();
			ThirdLabel = new Label();
			SecondLabel = new Label();
			OffsetNumeric = new NumericUpDown();
			ShowOptionsCheck = new CheckBox();
			ThirdButton = new Button();
			SeventhLabel = new Label();
			EighthCheck = new CheckBox();
			ToolTips = new ToolTip(Components);
			OptionsGroup = new GroupBox();
			folderComboBox = new ComboBox();
			FolderCheck = new CheckBox();
			NameTextBox = new TextBox();
			NinthCheck = new CheckBox();
			assemblyRadio = new RadioButton();
			ComponentRadio = new RadioButton();
			ReportCheck = new CheckBox();
			optionsGroup = new GroupBox();
			OptionsTabs = new TabControl();
			FirstTab = new TabPage();
			ThirteenLabel = new Label();
			TwelveLabel = new Label();
			LimitNumeric = new NumericUpDown();
			ElevenLabel = new Label();
			SecondTab = new TabPage();
			ThirdTab = new TabPage();
			CountNumeric = new NumericUpDown();
			EighthLabel = new Label();
			statusLabel = new Label();
			TenthLabel = new Label();
			TenthCheck = new CheckBox();
			FourteenLabel = new Label();
			FifteenCheck = new CheckBox();
			SixthPicture = new PictureBox();
			runButton = new Button();
			EleventhCheck = new CheckBox();
			FifthPicture = new PictureBox();
			FourthRadio = new RadioButton();
			ThirdPicture = new PictureBox();
			FirstRadio = new RadioButton();
			OffsetCheck = new CheckBox();
			FirstPicture = new PictureBox();
			FirstButton = new Button();
			FourthButton = new Button();
			SecondButton = new Button();
			SecondRadio = new RadioButton();
			FifthButton = new Button();
			SixthButton = new Button();
			SecondPicture = new PictureBox();
			ThirdRadio = new RadioButton();
			FourthPicture = new PictureBox();
			ActiveCheck = new RadioButton();
			SeventhButton = new Button();
			((ISupportInitialize)SpacingNumeric).BeginInit();
			((ISupportInitialize)OffsetNumeric).BeginInit();
			OptionsGroup.SuspendLayout();
			optionsGroup.SuspendLayout();
			OptionsTabs.SuspendLayout();
			FirstTab.SuspendLayout();
			((ISupportInitialize)LimitNumeric).BeginInit();
			SecondTab.SuspendLayout();
			ThirdTab.SuspendLayout();
			((ISupportInitialize)CountNumeric).BeginInit();
			((ISupportInitialize)SixthPicture).BeginInit();
			((ISupportInitialize)FifthPicture).BeginInit();
			((ISupportInitialize)ThirdPicture).BeginInit();
			((ISupportInitialize)FirstPicture).BeginInit();
			((ISupportInitialize)SecondPicture).BeginInit();
			((ISupportInitialize)FourthPicture).BeginInit();
			SuspendLayout();
			// 
			// HelpLink
			// 
			HelpLink.AutoSize = true;
			HelpLink.Location = new System.Drawing.Point(14, 560);
			HelpLink.Name = "HelpLink";
			HelpLink.Size = new Size(112, 13);
			HelpLink.TabIndex = 54;
			HelpLink.TabStop = true;
			HelpLink.Text = "";
			HelpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(HandleHelpLinkClicked);
			// 
			// TitleLabel
			// 
			TitleLabel.AutoSize = true;
			TitleLabel.Location = new System.Drawing.Point(6, 176);
			TitleLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			TitleLabel.Name = "TitleLabel";
			TitleLabel.Size = new Size(45, 13);
			TitleLabel.TabIndex = 65;
			TitleLabel.Text = "Aktuelle";
			// 
			// SpacingNumeric
			// 
			SpacingNumeric.DecimalPlaces = 2;
			SpacingNumeric.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			SpacingNumeric.Location = new System.Drawing.Point(57, 174);
			SpacingNumeric.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
			SpacingNumeric.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
			SpacingNumeric.Name = "SpacingNumeric";
			SpacingNumeric.Size = new Size(70, 20);
			SpacingNumeric.TabIndex = 17;
			SpacingNumeric.TextAlign = HorizontalAlignment.Right;
			SpacingNumeric.ValueChanged += new EventHandler(OnSecondTabSelected);
			// 
			// SixthLabel
			// 
			SixthLabel.AutoSize = true;
			SixthLabel.Location = new System.Drawing.Point(133, 176);
			SixthLabel.Name = "SixthLabel";
			SixthLabel.Size = new Size(29, 13);
			SixthLabel.TabIndex = 19;
			SixthLabel.Text = "Inventor aktiv";
			// 
			// progressBar
			// 
			progressBar.Location = new System.Drawing.Point(13, 521);
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(303, 23);
			progressBar.TabIndex = 60;
			// 
			// InfoLabel
			// 
			InfoLabel.AutoSize = true;
			InfoLabel.Location = new System.Drawing.Point(6, 109);
			InfoLabel.Margin = new System.Windows.Forms.Padding(3);
			InfoLabel.Name = "InfoLabel";
			InfoLabel.Size = new Size(107, 13);
			InfoLabel.TabIndex = 27;
			InfoLabel.Text = "";
			// 
			// FifthLabel
			// 
			FifthLabel.AutoSize = true;
			FifthLabel.Location = new System.Drawing.Point(6, 16);
			FifthLabel.Margin = new System.Windows.Forms.Padding(3);
			FifthLabel.Name = "FifthLabel";
			FifthLabel.Size = new Size(210, 13);
			FifthLabel.TabIndex = 17;
			FifthLabel.Text = "";
			// 
			// FourthLabel
			// 
			FourthLabel.AutoSize = true;
			FourthLabel.Location = new System.Drawing.Point(6, 16);
			FourthLabel.Margin = new System.Windows.Forms.Padding(3);
			FourthLabel.Name = "FourthLabel";
			FourthLabel.Size = new Size(95, 13);
			FourthLabel.TabIndex = 20;
			FourthLabel.Text = "";
			// 
			// FirstLabel
			// 
			FirstLabel.AutoSize = true;
			FirstLabel.Location = new System.Drawing.Point(6, 28);
			FirstLabel.Name = "FirstLabel";
			FirstLabel.Size = new Size(92, 13);
			FirstLabel.TabIndex = 6;
			FirstLabel.Text = "";
			// 
			// ThirdLabel
			// 
			ThirdLabel.AutoSize = true;
			ThirdLabel.Location = new System.Drawing.Point(6, 73);
			ThirdLabel.Margin = new System.Windows.Forms.Padding(3);
			ThirdLabel.Name = "ThirdLabel";
			ThirdLabel.Size = new Size(105, 13);
			ThirdLabel.TabIndex = 14;
			ThirdLabel.Text = "";
			// 
			// SecondLabel
			// 
			SecondLabel.AutoSize = true;
			SecondLabel.Location = new System.Drawing.Point(6, 35);
			SecondLabel.Margin = new System.Windows.Forms.Padding(3);
			SecondLabel.Name = "SecondLabel";
			SecondLabel.Size = new Size(130, 13);
			SecondLabel.TabIndex = 21;
			SecondLabel.Text = "";
			// 
			// OffsetNumeric
			// 
			OffsetNumeric.DecimalPlaces = 3;
			OffsetNumeric.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			OffsetNumeric.Location = new System.Drawing.Point(9, 35);
			OffsetNumeric.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
			OffsetNumeric.Name = "OffsetNumeric";
			OffsetNumeric.Size = new Size(56, 20);
			OffsetNumeric.TabIndex = 16;
			OffsetNumeric.TextAlign = HorizontalAlignment.Right;
			// 
			// ShowOptionsCheck
			// 
			ShowOptionsCheck.AutoSize = true;
			ShowOptionsCheck.Checked = true;
			ShowOptionsCheck.CheckState = CheckState.Checked;
			ShowOptionsCheck.Location = new System.Drawing.Point(14, 63);
			ShowOptionsCheck.Name = "ShowOptionsCheck";
			ShowOptionsCheck.Size = new Size(122, 17);
			ShowOptionsCheck.TabIndex = 25;
			ShowOptionsCheck.Text = "Alle öffnen & bilden";
			ShowOptionsCheck.UseVisualStyleBackColor = true;
			// 
			// ThirdButton
			// 
			ThirdButton.DialogResult = DialogResult.Cancel;
			ThirdButton.Location = new System.Drawing.Point(253, 555);
			ThirdButton.Name = "ThirdButton";
			ThirdButton.Size = new Size(63, 23);
			ThirdButton.TabIndex = 49;
			ThirdButton.Text = "Abbruch";
			ThirdButton.UseVisualStyleBackColor = true;
			ThirdButton.Click += new EventHandler(HandleCancelClick);
			// 
			// SeventhLabel
			// 
			SeventhLabel.AutoSize = true;
			SeventhLabel.Location = new System.Drawing.Point(44, 28);
			SeventhLabel.Margin = new System.Windows.Forms.Padding(3);
			SeventhLabel.Name = "SeventhLabel";
			SeventhLabel.Size = new Size(173, 13);
			SeventhLabel.TabIndex = 48;
			SeventhLabel.Text = "";
			// 
			// EighthCheck
			// 
			EighthCheck.AutoSize = true;
			EighthCheck.Location = new System.Drawing.Point(47, 47);
			EighthCheck.Name = "EighthCheck";
			EighthCheck.Size = new Size(158, 17);
			EighthCheck.TabIndex = 55;
			EighthCheck.Text = "";
			EighthCheck.UseVisualStyleBackColor = true;
			// 
			// OptionsGroup
			// 
			OptionsGroup.Controls.Add(folderComboBox);
			OptionsGroup.Controls.Add(SeventhButton);
			OptionsGroup.Controls.Add(FolderCheck);
			OptionsGroup.Location = new System.Drawing.Point(13, 465);
			OptionsGroup.Name = "OptionsGroup";
			OptionsGroup.Size = new Size(222, 50);
			OptionsGroup.TabIndex = 56;
			OptionsGroup.TabStop = false;
			OptionsGroup.Text = "";
			// 
			// folderComboBox
			// 
			folderComboBox.FormattingEnabled = true;
			folderComboBox.Location = new System.Drawing.Point(30, 21);
			folderComboBox.Name = "folderComboBox";
			folderComboBox.Size = new Size(157, 21);
			folderComboBox.TabIndex = 5;
			folderComboBox.SelectedIndexChanged += new EventHandler(HandleFolderSelectedIndexChanged);
			folderComboBox.TextChanged += new EventHandler(HandleFolderTextChanged);
			// 
			// FolderCheck
			// 
			FolderCheck.AutoSize = true;
			FolderCheck.Checked = true;
			FolderCheck.CheckState = CheckState.Checked;
			FolderCheck.Location = new System.Drawing.Point(10, 23);
			FolderCheck.Name = "FolderCheck";
			FolderCheck.Size = new Size(15, 14);
			FolderCheck.TabIndex = 0;
			FolderCheck.UseVisualStyleBackColor = true;
			FolderCheck.CheckedChanged += new EventHandler(HandleFolderCheckChanged);
			// 
			// NameTextBox
			// 
			NameTextBox.Dock = DockStyle.Bottom;
			NameTextBox.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			NameTextBox.Location = new System.Drawing.Point(0, 582);
			NameTextBox.Name = "NameTextBox";
			NameTextBox.ReadOnly = true;
			NameTextBox.Size = new Size(331, 22);
			NameTextBox.TabIndex = 57;
			// 
			// NinthCheck
			// 
			NinthCheck.AutoSize = true;
			NinthCheck.Checked = true;
			NinthCheck.CheckState = CheckState.Checked;
			NinthCheck.Location = new System.Drawing.Point(180, -2);
			NinthCheck.Name = "NinthCheck";
			NinthCheck.Size = new Size(85, 17);
			NinthCheck.TabIndex = 58;
			NinthCheck.Text = "Log. Einfg.";
			NinthCheck.UseVisualStyleBackColor = true;
			NinthCheck.Visible = false;
			NinthCheck.Click += new EventHandler(HandleLoad);
			// 
			// assemblyRadio
			// 
			assemblyRadio.AutoSize = true;
			assemblyRadio.AutoCheck = false;
			assemblyRadio.Location = new System.Drawing.Point(47, 70);
			assemblyRadio.Name = "assemblyRadio";
			assemblyRadio.Size = new Size(182, 17);
			assemblyRadio.TabIndex = 60;
			assemblyRadio.TabStop = true;
			assemblyRadio.Text = "Kommentar für alle";
			assemblyRadio.UseVisualStyleBackColor = true;
			assemblyRadio.CheckedChanged += new EventHandler(HandleConstraintInsert);
			// 
			// ComponentRadio
			// 
			ComponentRadio.AutoSize = true;
			ComponentRadio.AutoCheck = false;
			ComponentRadio.Location = new System.Drawing.Point(47, 93);
			ComponentRadio.Name = "ComponentRadio";
			ComponentRadio.Size = new Size(168, 17);
			ComponentRadio.TabIndex = 61;
			ComponentRadio.TabStop = true;
			ComponentRadio.Text = "Beschreibung für alle";
			ComponentRadio.UseVisualStyleBackColor = true;
			ComponentRadio.CheckedChanged += new EventHandler(HandleComponentRadioChanged);
			// 
			// ReportCheck
			// 
			ReportCheck.Appearance = Appearance.Button;
			ReportCheck.Enabled = false;
			ReportCheck.Location = new System.Drawing.Point(13, 134);
			ReportCheck.Name = "ReportCheck";
			ReportCheck.Size = new Size(291, 23);
			ReportCheck.TabIndex = 62;
			ReportCheck.Text = "Option";
			ReportCheck.TextAlign = ContentAlignment.MiddleCenter;
			ReportCheck.UseVisualStyleBackColor = true;
			ReportCheck.CheckedChanged += new EventHandler(HandleReportCheckChanged);
			ReportCheck.Click += new EventHandler(OnAssemblyCheckChanged);
			// 
			// optionsGroup
			// 
			optionsGroup.Controls.Add(SeventhLabel);
			optionsGroup.Controls.Add(FourthPicture);
			optionsGroup.Controls.Add(ActiveCheck);
			optionsGroup.Controls.Add(ComponentRadio);
			optionsGroup.Controls.Add(EighthCheck);
			optionsGroup.Controls.Add(assemblyRadio);
			optionsGroup.Location = new System.Drawing.Point(13, 12);
			optionsGroup.Name = "optionsGroup";
			optionsGroup.Size = new Size(307, 116);
			optionsGroup.TabIndex = 63;
			optionsGroup.TabStop = false;
			optionsGroup.Text = "In (Unter)Baugruppe einfügen...";
			// 
			// OptionsTabs
			// 
			OptionsTabs.Controls.Add(FirstTab);
			OptionsTabs.Controls.Add(SecondTab);
			OptionsTabs.Controls.Add(ThirdTab);
			OptionsTabs.Location = new System.Drawing.Point(13, 163);
			OptionsTabs.Name = "OptionsTabs";
			OptionsTabs.SelectedIndex = 0;
			OptionsTabs.Size = new Size(307, 224);
			OptionsTabs.TabIndex = 64;
			// 
			// FirstTab
			// 
			FirstTab.Controls.Add(ThirteenLabel);
			FirstTab.Controls.Add(TwelveLabel);
			FirstTab.Controls.Add(LimitNumeric);
			FirstTab.Controls.Add(EleventhCheck);
			FirstTab.Controls.Add(FifthPicture);
			FirstTab.Controls.Add(FourthRadio);
			FirstTab.Controls.Add(ElevenLabel);
			FirstTab.Controls.Add(ThirdPicture);
			FirstTab.Controls.Add(FirstLabel);
			FirstTab.Controls.Add(FirstRadio);
			FirstTab.Controls.Add(OffsetCheck);
			FirstTab.Location = new System.Drawing.Point(4, 22);
			FirstTab.Name = "FirstTab";
			FirstTab.Padding = new System.Windows.Forms.Padding(3);
			FirstTab.Size = new Size(299, 198);
			FirstTab.TabIndex = 0;
			FirstTab.Text = "Vorlage";
			FirstTab.UseVisualStyleBackColor = true;
			// 
			// ThirteenLabel
			// 
			ThirteenLabel.AutoSize = true;
			ThirteenLabel.Location = new System.Drawing.Point(6, 162);
			ThirteenLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			ThirteenLabel.Name = "ThirteenLabel";
			ThirteenLabel.Size = new Size(45, 13);
			ThirteenLabel.TabIndex = 85;
			ThirteenLabel.Text = "Aktuelle";
			// 
			// TwelveLabel
			// 
			TwelveLabel.AutoSize = true;
			TwelveLabel.Location = new System.Drawing.Point(138, 162);
			TwelveLabel.Name = "TwelveLabel";
			TwelveLabel.Size = new Size(29, 13);
			TwelveLabel.TabIndex = 84;
			TwelveLabel.Text = "Inventor aktiv";
			// 
			// LimitNumeric
			// 
			LimitNumeric.DecimalPlaces = 2;
			LimitNumeric.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			LimitNumeric.Location = new System.Drawing.Point(74, 160);
			LimitNumeric.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
			LimitNumeric.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
			LimitNumeric.Name = "LimitNumeric";
			LimitNumeric.Size = new Size(58, 20);
			LimitNumeric.TabIndex = 83;
			LimitNumeric.TextAlign = HorizontalAlignment.Right;
			LimitNumeric.ValueChanged += new EventHandler(OnFirstTabSelected);
			// 
			// ElevenLabel
			// 
			ElevenLabel.AutoSize = true;
			ElevenLabel.Location = new System.Drawing.Point(6, 112);
			ElevenLabel.Name = "ElevenLabel";
			ElevenLabel.Size = new Size(80, 13);
			ElevenLabel.TabIndex = 29;
			ElevenLabel.Text = "";
			// 
			// SecondTab
			// 
			SecondTab.Controls.Add(SpacingNumeric);
			SecondTab.Controls.Add(SixthLabel);
			SecondTab.Controls.Add(TitleLabel);
			SecondTab.Controls.Add(InfoLabel);
			SecondTab.Controls.Add(FifthLabel);
			SecondTab.Controls.Add(OffsetNumeric);
			SecondTab.Controls.Add(ThirdLabel);
			SecondTab.Controls.Add(FirstPicture);
			SecondTab.Controls.Add(FirstButton);
			SecondTab.Controls.Add(FourthButton);
			SecondTab.Controls.Add(SecondButton);
			SecondTab.Controls.Add(SecondRadio);
			SecondTab.Location = new System.Drawing.Point(4, 22);
			SecondTab.Name = "SecondTab";
			SecondTab.Padding = new System.Windows.Forms.Padding(3);
			SecondTab.Size = new Size(299, 198);
			SecondTab.TabIndex = 1;
			SecondTab.Text = "Einzel";
			SecondTab.UseVisualStyleBackColor = true;
			// 
			// ThirdTab
			// 
			ThirdTab.Controls.Add(CountNumeric);
			ThirdTab.Controls.Add(EighthLabel);
			ThirdTab.Controls.Add(statusLabel);
			ThirdTab.Controls.Add(TenthLabel);
			ThirdTab.Controls.Add(FourthLabel);
			ThirdTab.Controls.Add(SecondLabel);
			ThirdTab.Controls.Add(ShowOptionsCheck);
			ThirdTab.Controls.Add(FifthButton);
			ThirdTab.Controls.Add(SixthButton);
			ThirdTab.Controls.Add(SecondPicture);
			ThirdTab.Controls.Add(ThirdRadio);
			ThirdTab.Location = new System.Drawing.Point(4, 22);
			ThirdTab.Name = "ThirdTab";
			ThirdTab.Size = new Size(299, 198);
			ThirdTab.TabIndex = 2;
			ThirdTab.Text = "";
			ThirdTab.UseVisualStyleBackColor = true;
			// 
			// CountNumeric
			// 
			CountNumeric.DecimalPlaces = 2;
			CountNumeric.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			CountNumeric.Location = new System.Drawing.Point(57, 174);
			CountNumeric.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
			CountNumeric.Minimum = new decimal(new int[] { 99999, 0, 0, -2147483648 });
			CountNumeric.Name = "CountNumeric";
			CountNumeric.Size = new Size(70, 20);
			CountNumeric.TabIndex = 82;
			CountNumeric.TextAlign = HorizontalAlignment.Right;
			CountNumeric.ValueChanged += new EventHandler(OnThirdTabSelected);
			// 
			// EighthLabel
			// 
			EighthLabel.AutoSize = true;
			EighthLabel.Location = new System.Drawing.Point(133, 176);
			EighthLabel.Name = "EighthLabel";
			EighthLabel.Size = new Size(29, 13);
			EighthLabel.TabIndex = 83;
			EighthLabel.Text = "Inventor aktiv";
			// 
			// statusLabel
			// 
			statusLabel.AutoSize = true;
			statusLabel.Location = new System.Drawing.Point(6, 176);
			statusLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
			statusLabel.Name = "statusLabel";
			statusLabel.Size = new Size(45, 13);
			statusLabel.TabIndex = 85;
			statusLabel.Text = "Aktuelle";
			// 
			// TenthLabel
			// 
			TenthLabel.AutoSize = true;
			TenthLabel.Location = new System.Drawing.Point(6, 109);
			TenthLabel.Margin = new System.Windows.Forms.Padding(3);
			TenthLabel.Name = "TenthLabel";
			TenthLabel.Size = new Size(107, 13);
			TenthLabel.TabIndex = 84;
			TenthLabel.Text = "";
			// 
			// TenthCheck
			// 
			TenthCheck.AutoSize = true;
			TenthCheck.CheckAlign = ContentAlignment.MiddleLeft;
			TenthCheck.Location = new System.Drawing.Point(13, 396);
			TenthCheck.Name = "TenthCheck";
			TenthCheck.Size = new Size(112, 17);
			TenthCheck.TabIndex = 65;
			TenthCheck.Text = "Preis addieren";
			TenthCheck.UseVisualStyleBackColor = true;
			// 
			// FourteenLabel
			// 
			FourteenLabel.AutoSize = true;
			FourteenLabel.Location = new System.Drawing.Point(12, 419);
			FourteenLabel.Name = "FourteenLabel";
			FourteenLabel.Size = new Size(222, 13);
			FourteenLabel.TabIndex = 66;
			FourteenLabel.Text = "Kommentar für alle";
			// 
			// FifteenCheck
			// 
			FifteenCheck.AutoSize = true;
			FifteenCheck.Location = new System.Drawing.Point(13, 439);
			FifteenCheck.Name = "FifteenCheck";
			FifteenCheck.Size = new Size(289, 17);
			FifteenCheck.TabIndex = 67;
			FifteenCheck.Text = "Beschreibung aus Vorlagen-Eigenschaften auslesen";
			FifteenCheck.UseVisualStyleBackColor = true;
			// 
			// SixthPicture
			// 
			SixthPicture.Image = Resources.BitmapResource04;
			SixthPicture.Location = new System.Drawing.Point(131, 396);
			SixthPicture.Name = "SixthPicture";
			SixthPicture.Size = new Size(21, 20);
			SixthPicture.SizeMode = PictureBoxSizeMode.AutoSize;
			SixthPicture.TabIndex = 69;
			SixthPicture.TabStop = false;
			// 
			// runButton
			// 
			runButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			runButton.Image = Resources.BitmapResource08;
			runButton.Location = new System.Drawing.Point(223, 554);
			runButton.Name = "runButton";
			runButton.Size = new Size(24, 24);
			runButton.TabIndex = 68;
			runButton.UseVisualStyleBackColor = true;
			runButton.Click += new EventHandler(HandleShown);
			// 
			// EleventhCheck
			// 
			EleventhCheck.Appearance = Appearance.Button;
			EleventhCheck.AutoCheck = true;
			EleventhCheck.Image = Resources.BitmapResource17;
			EleventhCheck.Location = new System.Drawing.Point(138, 103);
			EleventhCheck.Name = "EleventhCheck";
			EleventhCheck.Size = new Size(28, 30);
			EleventhCheck.TabIndex = 32;
			EleventhCheck.UseVisualStyleBackColor = true;
			EleventhCheck.CheckedChanged += new EventHandler(OnRunClick);
			// 
			// FifthPicture
			// 
			FifthPicture.Image = Resources.BitmapResource03;
			FifthPicture.Location = new System.Drawing.Point(185, 103);
			FifthPicture.Name = "FifthPicture";
			FifthPicture.Size = new Size(63, 77);
			FifthPicture.SizeMode = PictureBoxSizeMode.AutoSize;
			FifthPicture.TabIndex = 31;
			FifthPicture.TabStop = false;
			// 
			// FourthRadio
			// 
			FourthRadio.Appearance = Appearance.Button;
			FourthRadio.AutoSize = true;
			FourthRadio.Image = Resources.BitmapResource14;
			FourthRadio.Location = new System.Drawing.Point(104, 103);
			FourthRadio.Name = "FourthRadio";
			FourthRadio.Size = new Size(28, 30);
			FourthRadio.TabIndex = 30;
			FourthRadio.TabStop = true;
			FourthRadio.UseVisualStyleBackColor = true;
			FourthRadio.CheckedChanged += new EventHandler(OnSlotModeClicked);
			// 
			// ThirdPicture
			// 
			ThirdPicture.Image = Resources.BitmapResource02;
			ThirdPicture.Location = new System.Drawing.Point(185, 19);
			ThirdPicture.Name = "ThirdPicture";
			ThirdPicture.Size = new Size(63, 68);
			ThirdPicture.SizeMode = PictureBoxSizeMode.AutoSize;
			ThirdPicture.TabIndex = 28;
			ThirdPicture.TabStop = false;
			// 
			// FirstRadio
			// 
			FirstRadio.Appearance = Appearance.Button;
			FirstRadio.AutoSize = true;
			FirstRadio.Image = Resources.BitmapResource14;
			FirstRadio.Location = new System.Drawing.Point(104, 19);
			FirstRadio.Name = "FirstRadio";
			FirstRadio.Size = new Size(28, 30);
			FirstRadio.TabIndex = 10;
			FirstRadio.UseVisualStyleBackColor = true;
			FirstRadio.CheckedChanged += new EventHandler(OnEdgeModeClicked);
			// 
			// OffsetCheck
			// 
			OffsetCheck.Appearance = Appearance.Button;
			OffsetCheck.AutoCheck = true;
			OffsetCheck.Image = Resources.BitmapResource17;
			OffsetCheck.Location = new System.Drawing.Point(138, 19);
			OffsetCheck.Name = "OffsetCheck";
			OffsetCheck.Size = new Size(28, 30);
			OffsetCheck.TabIndex = 27;
			OffsetCheck.UseVisualStyleBackColor = true;
			OffsetCheck.CheckedChanged += new EventHandler(ApplyConstraint);
			// 
			// FirstPicture
			// 
			FirstPicture.Image = (Image)resources.GetObject("FirstPicture.Image");
			FirstPicture.Location = new System.Drawing.Point(194, 43);
			FirstPicture.Name = "FirstPicture";
			FirstPicture.Size = new Size(116, 155);
			FirstPicture.SizeMode = PictureBoxSizeMode.AutoSize;
			FirstPicture.TabIndex = 73;
			FirstPicture.TabStop = false;
			// 
			// FirstButton
			// 
			FirstButton.BackgroundImageLayout = ImageLayout.Center;
			FirstButton.Image = Resources.BitmapResource11;
			FirstButton.Location = new System.Drawing.Point(85, 128);
			FirstButton.Name = "FirstButton";
			FirstButton.Size = new Size(70, 40);
			FirstButton.TabIndex = 1;
			FirstButton.UseVisualStyleBackColor = true;
			FirstButton.Click += new EventHandler(OnDisableSelectionClicked);
			// 
			// FourthButton
			// 
			FourthButton.Image = Resources.BitmapResource05;
			FourthButton.Location = new System.Drawing.Point(71, 31);
			FourthButton.Name = "FourthButton";
			FourthButton.Size = new Size(24, 24);
			FourthButton.TabIndex = 26;
			ToolTips.SetToolTip(FourthButton, "");
			FourthButton.UseVisualStyleBackColor = true;
			FourthButton.Click += new EventHandler(OnPickHoleClicked);
			// 
			// SecondButton
			// 
			SecondButton.BackgroundImageLayout = ImageLayout.Center;
			SecondButton.Image = Resources.BitmapResource10;
			SecondButton.Location = new System.Drawing.Point(9, 128);
			SecondButton.Name = "SecondButton";
			SecondButton.Size = new Size(70, 40);
			SecondButton.TabIndex = 0;
			SecondButton.UseVisualStyleBackColor = true;
			SecondButton.Click += new EventHandler(OnEnableSelectionClicked);
			// 
			// SecondRadio
			// 
			SecondRadio.Appearance = Appearance.Button;
			SecondRadio.AutoSize = true;
			SecondRadio.Image = Resources.BitmapResource14;
			SecondRadio.Location = new System.Drawing.Point(120, 64);
			SecondRadio.Name = "SecondRadio";
			SecondRadio.Size = new Size(28, 30);
			SecondRadio.TabIndex = 13;
			SecondRadio.UseVisualStyleBackColor = true;
			SecondRadio.CheckedChanged += new EventHandler(OnApplyClicked);
			// 
			// FifthButton
			// 
			FifthButton.BackgroundImageLayout = ImageLayout.Center;
			FifthButton.Image = Resources.BitmapResource11;
			FifthButton.Location = new System.Drawing.Point(85, 128);
			FifthButton.Name = "FifthButton";
			FifthButton.Size = new Size(70, 40);
			FifthButton.TabIndex = 81;
			FifthButton.UseVisualStyleBackColor = true;
			FifthButton.Click += new EventHandler(OnDisableSelectionClicked);
			// 
			// SixthButton
			// 
			SixthButton.BackgroundImageLayout = ImageLayout.Center;
			SixthButton.Image = Resources.BitmapResource10;
			SixthButton.Location = new System.Drawing.Point(9, 128);
			SixthButton.Name = "SixthButton";
			SixthButton.Size = new Size(70, 40);
			SixthButton.TabIndex = 80;
			SixthButton.UseVisualStyleBackColor = true;
			SixthButton.Click += new EventHandler(OnEnableSelectionClicked);
			// 
			// SecondPicture
			// 
			SecondPicture.Image = Resources.BitmapResource01;
			SecondPicture.Location = new System.Drawing.Point(197, 16);
			SecondPicture.Name = "SecondPicture";
			SecondPicture.Size = new Size(99, 182);
			SecondPicture.SizeMode = PictureBoxSizeMode.AutoSize;
			SecondPicture.TabIndex = 79;
			SecondPicture.TabStop = false;
			// 
			// ThirdRadio
			// 
			ThirdRadio.Appearance = Appearance.Button;
			ThirdRadio.AutoSize = true;
			ThirdRadio.Image = Resources.BitmapResource14;
			ThirdRadio.Location = new System.Drawing.Point(139, 16);
			ThirdRadio.Name = "ThirdRadio";
			ThirdRadio.Size = new Size(28, 30);
			ThirdRadio.TabIndex = 19;
			ThirdRadio.UseVisualStyleBackColor = true;
			ThirdRadio.CheckedChanged += new EventHandler(HandleThirdRadioChanged);
			// 
			// FourthPicture
			// 
			FourthPicture.Image = Resources.BitmapResource09;
			FourthPicture.Location = new System.Drawing.Point(235, 14);
			FourthPicture.Name = "FourthPicture";
			FourthPicture.Size = new Size(61, 96);
			FourthPicture.SizeMode = PictureBoxSizeMode.AutoSize;
			FourthPicture.TabIndex = 62;
			FourthPicture.TabStop = false;
			// 
			// ActiveCheck
			// 
			ActiveCheck.Appearance = Appearance.Button;
			ActiveCheck.AutoSize = true;
			ActiveCheck.Image = Resources.BitmapResource14;
			ActiveCheck.Location = new System.Drawing.Point(10, 19);
			ActiveCheck.Name = "ActiveCheck";
			ActiveCheck.Size = new Size(28, 30);
			ActiveCheck.TabIndex = 50;
			ActiveCheck.UseVisualStyleBackColor = true;
			ActiveCheck.CheckedChanged += new EventHandler(HandleInsertClick);
			// 
			// SeventhButton
			// 
			SeventhButton.Image = Resources.BitmapResource16;
			SeventhButton.Location = new System.Drawing.Point(193, 21);
			SeventhButton.Name = "SeventhButton";
			SeventhButton.Size = new Size(23, 24);
			SeventhButton.TabIndex = 4;
			SeventhButton.UseVisualStyleBackColor = true;
			SeventhButton.Click += new EventHandler(HandleSeventhButtonClick);
			// 
			// frmMeinfüg
			// 
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = SystemColors.Control;
			CancelButton = ThirdButton;
			ClientSize = new Size(331, 604);
			Controls.Add(SixthPicture);
			Controls.Add(runButton);
			Controls.Add(FifteenCheck);
			Controls.Add(FourteenLabel);
			Controls.Add(TenthCheck);
			Controls.Add(progressBar);
			Controls.Add(OptionsTabs);
			Controls.Add(optionsGroup);
			Controls.Add(ReportCheck);
			Controls.Add(ThirdButton);
			Controls.Add(HelpLink);
			Controls.Add(OptionsGroup);
			Controls.Add(NinthCheck);
			Controls.Add(NameTextBox);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			HelpButton = true;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmMeinfüg";
			StartPosition = FormStartPosition.Manual;
			Text = "frmMeinfüg";
			Closing += new CancelEventHandler(HandleFormClosing);
			FormClosing += new FormClosingEventHandler(HandleFormClosingEvent);
			FormClosed += new FormClosedEventHandler(HandleFormClosed);
			Load += new EventHandler(HandleFormLoad);
			Leave += new EventHandler(HandleManualClick);
			HelpRequested += new HelpEventHandler(HandleHelpRequested);
			((ISupportInitialize)SpacingNumeric).EndInit();
			((ISupportInitialize)OffsetNumeric).EndInit();
			OptionsGroup.ResumeLayout(false);
			OptionsGroup.PerformLayout();
			optionsGroup.ResumeLayout(false);
			optionsGroup.PerformLayout();
			OptionsTabs.ResumeLayout(false);
			FirstTab.ResumeLayout(false);
			FirstTab.PerformLayout();
			((ISupportInitialize)LimitNumeric).EndInit();
			SecondTab.ResumeLayout(false);
			SecondTab.PerformLayout();
			ThirdTab.ResumeLayout(false);
			ThirdTab.PerformLayout();
			((ISupportInitialize)CountNumeric).EndInit();
			((ISupportInitialize)SixthPicture).EndInit();
			((ISupportInitialize)FifthPicture).EndInit();
			((ISupportInitialize)ThirdPicture).EndInit();
			((ISupportInitialize)FirstPicture).EndInit();
			((ISupportInitialize)SecondPicture).EndInit();
			((ISupportInitialize)FourthPicture).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
