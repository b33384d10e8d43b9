/*
 * Builds two DPI-scaled WinForms group boxes. In each box the user enters up to five path parts
 * and a sample file name, then previews the resulting path; the class also handles the boxes'
 * check boxes, preview buttons and painting. Each Create method reads the primary screen's DPI,
 * creates and positions its controls, stores them in the class fields, wires the handlers and
 * returns the box for the caller to place. The preview handlers later read the text boxes through
 * those same fields and join the texts with CombinePath, so a Create method must run before its
 * handlers can fire. The file-name box joins each part with the sample file name and concatenates
 * the results. The folder box chains the parts into one folder path, checks that the folder
 * exists, and then appends the sample file name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SystemDrawingColor = System.Drawing.Color;
using SystemWindowsFormsButton = System.Windows.Forms.Button;
using SystemWindowsFormsCheckBox = System.Windows.Forms.CheckBox;
using SystemWindowsFormsControl = System.Windows.Forms.Control;
using SystemWindowsFormsForm = System.Windows.Forms.Form;
using SystemWindowsFormsGroupBox = System.Windows.Forms.GroupBox;
using SystemWindowsFormsLabel = System.Windows.Forms.Label;
using SystemWindowsFormsPaintEventArgs = System.Windows.Forms.PaintEventArgs;
using SystemWindowsFormsTextBox = System.Windows.Forms.TextBox;

/// <summary>
/// Holds the controls of both boxes in fields. The public ones are the text boxes and enable check
/// boxes, so outside code can read or set them; labels, buttons and the group boxes themselves stay
/// private. Every field is null until its Create method runs. Calling a Create method a second time
/// replaces its fields with new controls, and the preview handlers then read the newest set.
/// </summary>
internal class SettingsPanel
{
    private SystemWindowsFormsGroupBox fileNameGroupBox;
    private SystemWindowsFormsLabel hintLabel;
    private SystemWindowsFormsLabel titleLabel;
    /// <summary>
    /// Starts checked. Toggling it enables or disables every other control in the file-name box
    /// through EnableCheckBox_CheckedChanged.
    /// </summary>
    public SystemWindowsFormsCheckBox EnableCheckBox;
    private SystemWindowsFormsLabel pathLabel;
    public SystemWindowsFormsTextBox PathTextBox;
    private SystemWindowsFormsLabel nameLabel;
    public SystemWindowsFormsTextBox NameTextBox;
    private SystemWindowsFormsLabel valueLabel;
    public SystemWindowsFormsTextBox ValueTextBox;
    private SystemWindowsFormsLabel thirdLabel;
    /// <summary>
    /// ThirdTextBox and FourthTextBox get no starting text, unlike the first three part boxes, so
    /// they start empty.
    /// </summary>
    public SystemWindowsFormsTextBox ThirdTextBox;
    public SystemWindowsFormsTextBox FourthTextBox;
    private SystemWindowsFormsLabel fourthLabel;
    private SystemWindowsFormsLabel browseLabel;
    public SystemWindowsFormsTextBox BrowseTextBox;
    private SystemWindowsFormsButton previewButton;
    private SystemWindowsFormsLabel outputLabel;
    /// <summary>
    /// Read-only display for the string that PreviewButton_Click builds; nothing else in this class
    /// writes to it.
    /// </summary>
    public SystemWindowsFormsTextBox OutputTextBox;

    /// <summary>
    /// Fields for the folder box mirror the first set one for one. Its third and fourth part boxes
    /// are named ThirdValueTextBox and FourthValueTextBox rather than following the Second prefix.
    /// </summary>
    private SystemWindowsFormsGroupBox folderGroupBox;
    private SystemWindowsFormsLabel secondHintLabel;
    private SystemWindowsFormsLabel secondTitleLabel;
    public SystemWindowsFormsCheckBox SecondEnableCheckBox;
    private SystemWindowsFormsLabel secondPathLabel;
    public SystemWindowsFormsTextBox SecondPathTextBox;
    private SystemWindowsFormsLabel secondNameLabel;
    public SystemWindowsFormsTextBox SecondNameTextBox;
    private SystemWindowsFormsLabel secondValueLabel;
    public SystemWindowsFormsTextBox SecondValueTextBox;
    private SystemWindowsFormsLabel secondThirdLabel;
    public SystemWindowsFormsTextBox ThirdValueTextBox;
    public SystemWindowsFormsTextBox FourthValueTextBox;
    private SystemWindowsFormsLabel secondFourthLabel;
    public SystemWindowsFormsTextBox SecondBrowseTextBox;
    private SystemWindowsFormsLabel secondBrowseLabel;
    private SystemWindowsFormsButton secondPreviewButton;
    private SystemWindowsFormsLabel secondOutputLabel;
    public SystemWindowsFormsTextBox SecondOutputTextBox;

    /// <summary>
    /// Gruppenbox zur Konfiguration des Dateinamens
    /// </summary>
    /// <returns>Gruppenbox </returns>
    public SystemWindowsFormsGroupBox CreateFileNameGroupBox(SystemWindowsFormsForm InitInstanceVar)
    {
        // 1. x,y-DPI ermitteln
        uint dpix, dpiy;
        // Only the primary screen is queried. The scale factor therefore follows that screen,
        // whichever monitor the form is later shown on.
        Screen myScreen = Screen.PrimaryScreen;
        // GetDpi returns both values through out parameters, but only the horizontal value is used
        // below, and it scales x and y coordinates alike.
        myScreen.GetDpi(DpiType.Effective, out dpix, out dpiy);
        // Scale factor relative to 96 DPI. At 144 DPI it is 1.5, so the box's x of 385 becomes
        // 577.5 and the cast to int cuts this to 577. At 120 DPI the factor is 1.25, and a height
        // of 22 gives 27.5, which becomes 27.
        double faktorDpi = dpix / 96.0;

        // 2. alle benötigten Steuerelement instanziieren
        fileNameGroupBox = new SystemWindowsFormsGroupBox();
        hintLabel = new SystemWindowsFormsLabel();
        titleLabel = new SystemWindowsFormsLabel();
        EnableCheckBox = new SystemWindowsFormsCheckBox();
        pathLabel = new SystemWindowsFormsLabel();
        PathTextBox = new SystemWindowsFormsTextBox();
        nameLabel = new SystemWindowsFormsLabel();
        NameTextBox = new SystemWindowsFormsTextBox();
        valueLabel = new SystemWindowsFormsLabel();
        ValueTextBox = new SystemWindowsFormsTextBox();
        thirdLabel = new SystemWindowsFormsLabel();
        ThirdTextBox = new SystemWindowsFormsTextBox();
        FourthTextBox = new SystemWindowsFormsTextBox();
        fourthLabel = new SystemWindowsFormsLabel();
        browseLabel = new SystemWindowsFormsLabel();
        previewButton = new SystemWindowsFormsButton();
        BrowseTextBox = new SystemWindowsFormsTextBox();
        outputLabel = new SystemWindowsFormsLabel();
        OutputTextBox = new SystemWindowsFormsTextBox();
        //
        fileNameGroupBox.SuspendLayout();
        // The form is only suspended and resumed here; the new box is not added to its Controls,
        // so placing the returned box is up to the caller.
        InitInstanceVar.SuspendLayout();
        //
        // fileNameGroupBox
        //
        fileNameGroupBox.BackColor = SystemDrawingColor.White;
        // Adding the children puts them in the box's Controls collection.
        // EnableCheckBox_CheckedChanged later walks that collection to enable or disable them.
        fileNameGroupBox.Controls.Add(hintLabel);
        fileNameGroupBox.Controls.Add(titleLabel);
        fileNameGroupBox.Controls.Add(EnableCheckBox);
        fileNameGroupBox.Controls.Add(pathLabel);
        fileNameGroupBox.Controls.Add(PathTextBox);
        fileNameGroupBox.Controls.Add(nameLabel);
        fileNameGroupBox.Controls.Add(NameTextBox);
        fileNameGroupBox.Controls.Add(valueLabel);
        fileNameGroupBox.Controls.Add(ValueTextBox);
        fileNameGroupBox.Controls.Add(thirdLabel);
        fileNameGroupBox.Controls.Add(ThirdTextBox);
        fileNameGroupBox.Controls.Add(FourthTextBox);
        fileNameGroupBox.Controls.Add(fourthLabel);
        fileNameGroupBox.Controls.Add(browseLabel);
        fileNameGroupBox.Controls.Add(previewButton);
        fileNameGroupBox.Controls.Add(BrowseTextBox);
        fileNameGroupBox.Controls.Add(outputLabel);
        fileNameGroupBox.Controls.Add(OutputTextBox);
        // Sits to the right of the folder box, which starts at x 12 (scaled) with the same scaled
        // width of 375.
        fileNameGroupBox.Location = new Point((int)(385 * faktorDpi), (int)(12 * faktorDpi));
        fileNameGroupBox.Name = StringResourceLoader.GetString(10343);
        fileNameGroupBox.Size = new Size((int)(375 * faktorDpi), (int)(315 * faktorDpi));
        // The box itself is skipped by the Tab key. TabIndex 0 orders it before the folder box
        // (43) among its parent's controls.
        fileNameGroupBox.TabIndex = 0;
        fileNameGroupBox.TabStop = false;
        //
        // titleLabel
        //
        titleLabel.AutoSize = true;
        // The font family name comes from the resource text. The 14.25 size is in points and is
        // not multiplied by faktorDpi.
        titleLabel.Font = new Font(StringResourceLoader.GetString(10349), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        titleLabel.ForeColor = SystemDrawingColor.FromArgb(45, 107, 174);
        // The title sits at the box's origin, at (0, 0) unscaled, so it stays at the top-left
        // corner at any DPI.
        titleLabel.Location = new Point(0, 0);
        titleLabel.Margin = new Padding(3, 12, 3, 6);
        titleLabel.Name = StringResourceLoader.GetString(9601);
        // Because AutoSize is on, this fixed size gives way to the size of the label's text. That
        // is why such label sizes are not scaled.
        titleLabel.Size = new Size(185, 25);
        titleLabel.TabIndex = 1;
        titleLabel.Text = StringResourceLoader.GetString(9572);
        //
        // EnableCheckBox
        //
        EnableCheckBox.AutoSize = true;
        // Starts checked, so every control starts enabled. The CheckedChanged handler is attached
        // only at the end of this method, so setting Checked here does not run it.
        EnableCheckBox.Checked = true;
        EnableCheckBox.CheckState = CheckState.Checked;
        EnableCheckBox.Location = new Point(0, (int)(35 * faktorDpi));
        EnableCheckBox.Margin = new Padding(3, 4, 3, 4);
        EnableCheckBox.Name = StringResourceLoader.GetString(9858);
        EnableCheckBox.Size = new Size(221, 17);
        EnableCheckBox.TabIndex = 2;
        EnableCheckBox.Text = StringResourceLoader.GetString(9869);
        EnableCheckBox.UseVisualStyleBackColor = true;
        //
        // pathLabel
        //
        pathLabel.AutoSize = true;
        // A negative x places the label slightly left of the box's left edge. At a factor of 1.5,
        // -3 * 1.5 = -4.5, and the int cast truncates toward zero to -4.
        pathLabel.Location = new Point((int)(-3 * faktorDpi), (int)(63 * faktorDpi));
        pathLabel.Margin = new Padding(3, 4, 3, 4);
        pathLabel.Name = StringResourceLoader.GetString(11731);
        pathLabel.Size = new Size(36, 13);
        pathLabel.TabIndex = 3;
        pathLabel.Text = StringResourceLoader.GetString(11881);
        //
        // PathTextBox
        //
        PathTextBox.Location = new Point((int)(42 * faktorDpi), (int)(60 * faktorDpi));
        PathTextBox.Margin = new Padding(3, 4, 3, 4);
        PathTextBox.Name = StringResourceLoader.GetString(9927);
        PathTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        PathTextBox.TabIndex = 4;
        // The starting text comes from the resource table. The user can overwrite it before
        // pressing preview.
        PathTextBox.Text = StringResourceLoader.GetString(9940);
        //
        // nameLabel
        //
        nameLabel.AutoSize = true;
        nameLabel.Location = new Point((int)(-3 * faktorDpi), (int)(93 * faktorDpi));
        nameLabel.Margin = new Padding(3, 4, 3, 4);
        nameLabel.Name = StringResourceLoader.GetString(10462);
        nameLabel.Size = new Size(36, 13);
        nameLabel.TabIndex = 5;
        nameLabel.Text = StringResourceLoader.GetString(10418);
        //
        // NameTextBox
        //
        NameTextBox.Location = new Point((int)(42 * faktorDpi), (int)(90 * faktorDpi));
        NameTextBox.Margin = new Padding(3, 4, 3, 4);
        NameTextBox.Name = StringResourceLoader.GetString(10426);
        NameTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        NameTextBox.TabIndex = 6;
        NameTextBox.Text = StringResourceLoader.GetString(10383);
        //
        // valueLabel
        //
        valueLabel.AutoSize = true;
        valueLabel.Location = new Point((int)(-3 * faktorDpi), (int)(123 * faktorDpi));
        valueLabel.Margin = new Padding(3, 4, 3, 4);
        valueLabel.Name = StringResourceLoader.GetString(10387);
        valueLabel.Size = new Size(36, 13);
        valueLabel.TabIndex = 7;
        valueLabel.Text = StringResourceLoader.GetString(9271);
        //
        // ValueTextBox
        //
        ValueTextBox.Location = new Point((int)(42 * faktorDpi), (int)(120 * faktorDpi));
        ValueTextBox.Margin = new Padding(3, 4, 3, 4);
        ValueTextBox.Name = StringResourceLoader.GetString(9672);
        ValueTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        ValueTextBox.TabIndex = 8;
        ValueTextBox.Text = StringResourceLoader.GetString(9632);
        //
        // thirdLabel
        //
        thirdLabel.AutoSize = true;
        // Unlike the first three labels, this label and the fourth one use an unscaled x of 0
        // instead of -3.
        thirdLabel.Location = new Point(0, (int)(153 * faktorDpi));
        thirdLabel.Margin = new Padding(3, 4, 3, 4);
        thirdLabel.Name = StringResourceLoader.GetString(9533);
        thirdLabel.Size = new Size(36, 13);
        thirdLabel.TabIndex = 9;
        thirdLabel.Text = StringResourceLoader.GetString(9489);
        //
        // ThirdTextBox
        //
        ThirdTextBox.Location = new Point((int)(42 * faktorDpi), (int)(150 * faktorDpi));
        ThirdTextBox.Margin = new Padding(3, 4, 3, 4);
        ThirdTextBox.Name = StringResourceLoader.GetString(9901);
        ThirdTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        // No starting text. In the preview, an empty part still adds the bare file name, because
        // Path.Combine("", name) returns name.
        ThirdTextBox.TabIndex = 10;
        //
        // FourthTextBox
        //
        FourthTextBox.Location = new Point((int)(42 * faktorDpi), (int)(180 * faktorDpi));
        FourthTextBox.Margin = new Padding(3, 4, 3, 4);
        FourthTextBox.Name = StringResourceLoader.GetString(9944);
        FourthTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        FourthTextBox.TabIndex = 11;
        //
        // fourthLabel
        //
        fourthLabel.AutoSize = true;
        fourthLabel.Location = new Point(0, (int)(183 * faktorDpi));
        fourthLabel.Margin = new Padding(3, 4, 3, 4);
        fourthLabel.Name = StringResourceLoader.GetString(10326);
        fourthLabel.Size = new Size(36, 13);
        fourthLabel.TabIndex = 12;
        fourthLabel.Text = StringResourceLoader.GetString(10282);
        //
        // hintLabel
        //
        hintLabel.AutoSize = true;
        hintLabel.Font = new Font(StringResourceLoader.GetString(10349), 11.25f);
        // The hint row lies between the last part row at y 180 and the browse row at y 233.
        hintLabel.Location = new Point((int)(1 * faktorDpi), (int)(209 * faktorDpi));
        hintLabel.Name = StringResourceLoader.GetString(9321);
        hintLabel.Size = new Size(97, 20);
        hintLabel.TabIndex = 13;
        hintLabel.Text = StringResourceLoader.GetString(9301);
        //
        // browseLabel
        //
        browseLabel.AutoSize = true;
        browseLabel.Location = new Point((int)(-3 * faktorDpi), (int)(236 * faktorDpi));
        browseLabel.Margin = new Padding(3, 4, 3, 4);
        browseLabel.Name = StringResourceLoader.GetString(9598);
        browseLabel.Size = new Size(91, 13);
        browseLabel.TabIndex = 14;
        browseLabel.Text = StringResourceLoader.GetString(9507);
        //
        // BrowseTextBox
        //
        BrowseTextBox.Location = new Point((int)(97 * faktorDpi), (int)(233 * faktorDpi));
        BrowseTextBox.Margin = new Padding(3, 4, 3, 4);
        BrowseTextBox.Name = StringResourceLoader.GetString(9808);
        BrowseTextBox.Size = new Size((int)(146 * faktorDpi), (int)(22 * faktorDpi));
        BrowseTextBox.TabIndex = 15;
        BrowseTextBox.Text = StringResourceLoader.GetString(9783);
        //
        // previewButton
        //
        previewButton.Location = new Point((int)(249 * faktorDpi), (int)(233 * faktorDpi));
        previewButton.Margin = new Padding(3, 4, 3, 4);
        previewButton.Name = StringResourceLoader.GetString(9735);
        previewButton.Size = new Size((int)(75 * faktorDpi), (int)(23 * faktorDpi));
        previewButton.TabIndex = 16;
        previewButton.Text = StringResourceLoader.GetString(9841);
        previewButton.UseVisualStyleBackColor = true;
        //
        // outputLabel
        //
        outputLabel.AutoSize = true;
        // Multiplying 0 by faktorDpi is always 0, so this position is effectively unscaled.
        outputLabel.Location = new Point((int)(0 * faktorDpi), (int)(263 * faktorDpi));
        outputLabel.Margin = new Padding(3, 4, 3, 4);
        outputLabel.Name = StringResourceLoader.GetString(9850);
        outputLabel.Size = new Size(55, 13);
        outputLabel.TabIndex = 17;
        outputLabel.Text = StringResourceLoader.GetString(9497);
        //
        // OutputTextBox
        //
        OutputTextBox.Location = new Point(0, (int)(284 * faktorDpi));
        OutputTextBox.Margin = new Padding(3, 4, 3, 4);
        OutputTextBox.Name = StringResourceLoader.GetString(9959);
        OutputTextBox.ReadOnly = true;
        // The width comes from the box's already scaled width minus one, so this line must stay
        // after the box's Size is set. At a factor of 1 the width is 374; the height is scaled,
        // but the width is not scaled a second time.
        OutputTextBox.Size = new Size(fileNameGroupBox.Width - 1, (int)(22 * faktorDpi));
        OutputTextBox.TabIndex = 18;
        //
        fileNameGroupBox.ResumeLayout(false);
        fileNameGroupBox.PerformLayout();
        InitInstanceVar.ResumeLayout(false);
        // The handlers are attached after every property is set, so none of the setup above
        // triggers them.
        previewButton.Click += new EventHandler(PreviewButton_Click);
        EnableCheckBox.CheckedChanged += new EventHandler(EnableCheckBox_CheckedChanged);
        // The same Paint handler is shared with the folder box.
        fileNameGroupBox.Paint += new PaintEventHandler(GroupBox_Paint);
        // The returned box is not yet on any form; the caller adds it to a container.
        return fileNameGroupBox;
    }

    /// <summary>
    /// Sets Enabled on every other child of the check box's parent to match Checked. The check box
    /// itself is skipped, so it stays clickable and can turn the box back on. The parent is cast to
    /// a group box, so this works only for a check box placed directly in one; any other parent
    /// throws InvalidCastException.
    /// </summary>
    private void EnableCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        SystemWindowsFormsCheckBox clickedCheckBox = (SystemWindowsFormsCheckBox)sender;
        // The Controls collection holds everything added in CreateFileNameGroupBox: labels, part
        // boxes, browse box, preview button and output box.
        foreach (SystemWindowsFormsControl ctrl in ((SystemWindowsFormsGroupBox)clickedCheckBox.Parent).Controls)
        {
            if (ctrl != clickedCheckBox)
            {
                ctrl.Enabled = clickedCheckBox.Checked;
            }
        }
    }

    /// <summary>
    /// Joins each of the five parts separately with the sample file name, concatenates the five
    /// results in order, and shows the text in OutputTextBox. For example, parts "A" and "B" with
    /// the other three empty and file name "f" give "A\f" + "B\f" + "f" + "f" + "f", because
    /// Path.Combine returns the file name alone for an empty part.
    /// </summary>
    private void PreviewButton_Click(object sender, EventArgs e)
    {
        string ergebnis = "";
        string dateiname = BrowseTextBox.Text;
        // An empty sample file name shows a message and returns at once, leaving OutputTextBox
        // unchanged.
        if (dateiname == "")
        {
            MessageBox.Show(StringResourceLoader.GetString(10099), StringResourceLoader.GetString(15683));
            return;
        }
        string teil1 = PathTextBox.Text;
        string teil2 = NameTextBox.Text;
        string teil3 = ValueTextBox.Text;
        string teil4 = ThirdTextBox.Text;
        string teil5 = FourthTextBox.Text;
        // Only the first part is searched for the resource text 15705. If it contains it, a
        // message appears and nothing is built; the other four parts are not checked this way.
        if (teil1.Contains(StringResourceLoader.GetString(15705)))
        {
            MessageBox.Show(StringResourceLoader.GetString(15658), StringResourceLoader.GetString(15683));
            return;
        }
        // Each part has its own try. A part that makes CombinePath throw gets a message naming
        // that part and adds nothing, while the remaining parts are still added.
        try
        {
            ergebnis = ergebnis + CombinePath(teil1, dateiname);
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(16083) + teil1 + StringResourceLoader.GetString(16043), StringResourceLoader.GetString(15683));
        }
        try
        {
            ergebnis = ergebnis + CombinePath(teil2, dateiname);
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(16083) + teil2 + StringResourceLoader.GetString(16043), StringResourceLoader.GetString(15683));
        }
        try
        {
            ergebnis = ergebnis + CombinePath(teil3, dateiname);
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(16083) + teil3 + StringResourceLoader.GetString(16043), StringResourceLoader.GetString(15683));
        }
        try
        {
            ergebnis = ergebnis + CombinePath(teil4, dateiname);
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(16083) + teil4 + StringResourceLoader.GetString(16043), StringResourceLoader.GetString(15683));
        }
        try
        {
            ergebnis = ergebnis + CombinePath(teil5, dateiname);
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(16083) + teil5 + StringResourceLoader.GetString(16043), StringResourceLoader.GetString(15683));
        }
        // Written even when some parts failed, so the output holds whatever the successful parts
        // produced.
        OutputTextBox.Text = ergebnis;
    }

    /// <summary>
    /// Gruppenbox zur Konfiguration des Zielordners
    /// </summary>
    /// <returns>Gruppenbox </returns>
    public SystemWindowsFormsGroupBox CreateFolderGroupBox(SystemWindowsFormsForm InitInstanceVar)
    {
        // 1. x,y-DPI ermitteln
        uint dpix, dpiy;
        // Scales the same way as CreateFileNameGroupBox: primary screen only, horizontal DPI only,
        // factor relative to 96.
        Screen myScreen = Screen.PrimaryScreen;
        myScreen.GetDpi(DpiType.Effective, out dpix, out dpiy);
        double faktorDpi = dpix / 96.0;

        // 2. alle benötigten Steuerelement instanziieren
        folderGroupBox = new SystemWindowsFormsGroupBox();
        secondHintLabel = new SystemWindowsFormsLabel();
        secondTitleLabel = new SystemWindowsFormsLabel();
        SecondEnableCheckBox = new SystemWindowsFormsCheckBox();
        secondPathLabel = new SystemWindowsFormsLabel();
        SecondPathTextBox = new SystemWindowsFormsTextBox();
        secondNameLabel = new SystemWindowsFormsLabel();
        secondPreviewButton = new SystemWindowsFormsButton();
        SecondNameTextBox = new SystemWindowsFormsTextBox();
        secondOutputLabel = new SystemWindowsFormsLabel();
        secondValueLabel = new SystemWindowsFormsLabel();
        SecondOutputTextBox = new SystemWindowsFormsTextBox();
        SecondValueTextBox = new SystemWindowsFormsTextBox();
        SecondBrowseTextBox = new SystemWindowsFormsTextBox();
        secondThirdLabel = new SystemWindowsFormsLabel();
        secondBrowseLabel = new SystemWindowsFormsLabel();
        ThirdValueTextBox = new SystemWindowsFormsTextBox();
        FourthValueTextBox = new SystemWindowsFormsTextBox();
        secondFourthLabel = new SystemWindowsFormsLabel();
        //
        folderGroupBox.SuspendLayout();
        InitInstanceVar.SuspendLayout();
        //
        // folderGroupBox
        //
        folderGroupBox.BackColor = SystemDrawingColor.White;
        // These children fill the Controls collection that SecondEnableCheckBox_CheckedChanged
        // walks.
        folderGroupBox.Controls.Add(secondHintLabel);
        folderGroupBox.Controls.Add(secondTitleLabel);
        folderGroupBox.Controls.Add(SecondEnableCheckBox);
        folderGroupBox.Controls.Add(secondPathLabel);
        folderGroupBox.Controls.Add(SecondPathTextBox);
        folderGroupBox.Controls.Add(secondNameLabel);
        folderGroupBox.Controls.Add(secondPreviewButton);
        folderGroupBox.Controls.Add(SecondNameTextBox);
        folderGroupBox.Controls.Add(secondOutputLabel);
        folderGroupBox.Controls.Add(secondValueLabel);
        folderGroupBox.Controls.Add(SecondOutputTextBox);
        folderGroupBox.Controls.Add(SecondValueTextBox);
        folderGroupBox.Controls.Add(SecondBrowseTextBox);
        folderGroupBox.Controls.Add(secondThirdLabel);
        folderGroupBox.Controls.Add(secondBrowseLabel);
        folderGroupBox.Controls.Add(ThirdValueTextBox);
        folderGroupBox.Controls.Add(FourthValueTextBox);
        folderGroupBox.Controls.Add(secondFourthLabel);
        // The left box of the pair. The file-name box begins at x 385 (scaled), just past this
        // box's right edge of 12 + 375.
        folderGroupBox.Location = new Point((int)(12 * faktorDpi), (int)(12 * faktorDpi));
        folderGroupBox.Name = StringResourceLoader.GetString(16246);
        folderGroupBox.Size = new Size((int)(375 * faktorDpi), (int)(315 * faktorDpi));
        folderGroupBox.TabIndex = 43;
        folderGroupBox.TabStop = false;
        // Unlike the file-name box, this box also gets a caption from the resources, in addition
        // to its title label.
        folderGroupBox.Text = StringResourceLoader.GetString(16198);
        //
        // secondHintLabel
        //
        secondHintLabel.AutoSize = true;
        secondHintLabel.Font = new Font(StringResourceLoader.GetString(12299), 11.25f);
        // The hint label here starts at x -4 (scaled), while the file-name box's hint starts at x
        // 1.
        secondHintLabel.Location = new Point((int)(-4 * faktorDpi), (int)(209 * faktorDpi));
        secondHintLabel.Name = StringResourceLoader.GetString(12308);
        secondHintLabel.Size = new Size(97, 20);
        secondHintLabel.TabIndex = 1;
        secondHintLabel.Text = StringResourceLoader.GetString(12742);
        //
        // secondTitleLabel
        //
        secondTitleLabel.AutoSize = true;
        secondTitleLabel.Font = new Font(StringResourceLoader.GetString(12299), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        secondTitleLabel.ForeColor = SystemDrawingColor.FromArgb(45, 107, 174);
        secondTitleLabel.Location = new Point(0, 0);
        secondTitleLabel.Margin = new Padding(3, 12, 3, 6);
        secondTitleLabel.Name = StringResourceLoader.GetString(13477);
        secondTitleLabel.Size = new Size(133, 25);
        secondTitleLabel.TabIndex = 2;
        secondTitleLabel.Text = StringResourceLoader.GetString(13501);
        //
        // SecondEnableCheckBox
        //
        SecondEnableCheckBox.AutoSize = true;
        // Starts checked, so every control in the box starts enabled. Its handler is wired only at
        // the end of the method, so this does not fire it.
        SecondEnableCheckBox.Checked = true;
        SecondEnableCheckBox.CheckState = CheckState.Checked;
        SecondEnableCheckBox.Location = new Point(0, (int)(35 * faktorDpi));
        SecondEnableCheckBox.Margin = new Padding(3, 4, 3, 4);
        SecondEnableCheckBox.Name = StringResourceLoader.GetString(16196);
        SecondEnableCheckBox.Size = new Size(329, 17);
        SecondEnableCheckBox.TabIndex = 3;
        SecondEnableCheckBox.Text = StringResourceLoader.GetString(16204);
        SecondEnableCheckBox.UseVisualStyleBackColor = true;
        //
        // secondPathLabel
        //
        secondPathLabel.AutoSize = true;
        secondPathLabel.Location = new Point((int)(-3 * faktorDpi), (int)(63 * faktorDpi));
        secondPathLabel.Margin = new Padding(3, 4, 3, 4);
        secondPathLabel.Name = StringResourceLoader.GetString(12397);
        secondPathLabel.Size = new Size(36, 13);
        secondPathLabel.TabIndex = 4;
        secondPathLabel.Text = StringResourceLoader.GetString(12414);
        //
        // SecondPathTextBox
        //
        SecondPathTextBox.Location = new Point((int)(42 * faktorDpi), (int)(60 * faktorDpi));
        SecondPathTextBox.Margin = new Padding(3, 4, 3, 4);
        SecondPathTextBox.Name = StringResourceLoader.GetString(14554);
        SecondPathTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        SecondPathTextBox.TabIndex = 5;
        SecondPathTextBox.Text = StringResourceLoader.GetString(14504);
        //
        // secondNameLabel
        //
        secondNameLabel.AutoSize = true;
        secondNameLabel.Location = new Point((int)(-3 * faktorDpi), (int)(93 * faktorDpi));
        secondNameLabel.Margin = new Padding(3, 4, 3, 4);
        secondNameLabel.Name = StringResourceLoader.GetString(13564);
        secondNameLabel.Size = new Size(36, 13);
        secondNameLabel.TabIndex = 6;
        secondNameLabel.Text = StringResourceLoader.GetString(13517);
        //
        // secondPreviewButton
        //
        secondPreviewButton.Location = new Point((int)(254 * faktorDpi), (int)(232 * faktorDpi));
        secondPreviewButton.Margin = new Padding(3, 4, 3, 4);
        secondPreviewButton.Name = StringResourceLoader.GetString(13525);
        secondPreviewButton.Size = new Size((int)(75 * faktorDpi), (int)(23 * faktorDpi));
        secondPreviewButton.TabIndex = 7;
        secondPreviewButton.Text = StringResourceLoader.GetString(13452);
        secondPreviewButton.UseVisualStyleBackColor = true;
        //
        // SecondNameTextBox
        //
        SecondNameTextBox.Location = new Point((int)(42 * faktorDpi), (int)(90 * faktorDpi));
        SecondNameTextBox.Margin = new Padding(3, 4, 3, 4);
        SecondNameTextBox.Name = StringResourceLoader.GetString(12539);
        SecondNameTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        SecondNameTextBox.TabIndex = 8;
        SecondNameTextBox.Text = StringResourceLoader.GetString(15151);
        //
        // secondValueLabel
        //
        secondValueLabel.AutoSize = true;
        // From this row on, the folder box's part rows sit at y 123, 153 and 183, three units
        // lower than the file-name box's rows at 120, 150 and 180.
        secondValueLabel.Location = new Point((int)(-3 * faktorDpi), (int)(126 * faktorDpi));
        secondValueLabel.Margin = new Padding(3, 4, 3, 4);
        secondValueLabel.Name = StringResourceLoader.GetString(15155);
        secondValueLabel.Size = new Size(36, 13);
        secondValueLabel.TabIndex = 9;
        secondValueLabel.Text = StringResourceLoader.GetString(12510);
        //
        // SecondValueTextBox
        //
        SecondValueTextBox.Location = new Point((int)(42 * faktorDpi), (int)(123 * faktorDpi));
        SecondValueTextBox.Margin = new Padding(3, 4, 3, 4);
        SecondValueTextBox.Name = StringResourceLoader.GetString(12454);
        SecondValueTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        SecondValueTextBox.TabIndex = 10;
        SecondValueTextBox.Text = StringResourceLoader.GetString(12464);
        //
        // secondThirdLabel
        //
        secondThirdLabel.AutoSize = true;
        secondThirdLabel.Location = new Point((int)(-3 * faktorDpi), (int)(156 * faktorDpi));
        secondThirdLabel.Margin = new Padding(3, 4, 3, 4);
        secondThirdLabel.Name = StringResourceLoader.GetString(15032);
        secondThirdLabel.Size = new Size(36, 13);
        secondThirdLabel.TabIndex = 11;
        secondThirdLabel.Text = StringResourceLoader.GetString(14985);
        //
        // ThirdValueTextBox
        //
        ThirdValueTextBox.Location = new Point((int)(42 * faktorDpi), (int)(153 * faktorDpi));
        ThirdValueTextBox.Margin = new Padding(3, 4, 3, 4);
        ThirdValueTextBox.Name = StringResourceLoader.GetString(12331);
        ThirdValueTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        ThirdValueTextBox.TabIndex = 12;
        ThirdValueTextBox.Text = StringResourceLoader.GetString(12341);
        //
        // FourthValueTextBox
        //
        FourthValueTextBox.Location = new Point((int)(42 * faktorDpi), (int)(183 * faktorDpi));
        FourthValueTextBox.Margin = new Padding(3, 4, 3, 4);
        FourthValueTextBox.Name = StringResourceLoader.GetString(12345);
        FourthValueTextBox.Size = new Size((int)(171 * faktorDpi), (int)(22 * faktorDpi));
        // No starting text. An empty part leaves the chained path unchanged in
        // SecondPreviewButton_Click.
        FourthValueTextBox.TabIndex = 13;
        //
        // secondFourthLabel
        //
        secondFourthLabel.AutoSize = true;
        secondFourthLabel.Location = new Point((int)(-3 * faktorDpi), (int)(186 * faktorDpi));
        secondFourthLabel.Margin = new Padding(3, 4, 3, 4);
        secondFourthLabel.Name = StringResourceLoader.GetString(12485);
        secondFourthLabel.Size = new Size(36, 13);
        secondFourthLabel.TabIndex = 14;
        secondFourthLabel.Text = StringResourceLoader.GetString(12502);
        //
        // secondBrowseLabel
        //
        secondBrowseLabel.AutoSize = true;
        secondBrowseLabel.Location = new Point((int)(-3 * faktorDpi), (int)(236 * faktorDpi));
        secondBrowseLabel.Margin = new Padding(3, 4, 3, 4);
        secondBrowseLabel.Name = StringResourceLoader.GetString(12358);
        secondBrowseLabel.Size = new Size(91, 13);
        secondBrowseLabel.TabIndex = 15;
        secondBrowseLabel.Text = StringResourceLoader.GetString(12378);
        //
        // SecondBrowseTextBox
        //
        SecondBrowseTextBox.Location = new Point((int)(97 * faktorDpi), (int)(233 * faktorDpi));
        SecondBrowseTextBox.Margin = new Padding(3, 4, 3, 4);
        SecondBrowseTextBox.Name = StringResourceLoader.GetString(16137);
        SecondBrowseTextBox.Size = new Size((int)(146 * faktorDpi), (int)(22 * faktorDpi));
        SecondBrowseTextBox.TabIndex = 16;
        // The sample file name here is appended to the finished folder path, not combined with
        // each part.
        SecondBrowseTextBox.Text = StringResourceLoader.GetString(16158);
        //
        // secondOutputLabel
        //
        secondOutputLabel.AutoSize = true;
        secondOutputLabel.Location = new Point(0, (int)(263 * faktorDpi));
        secondOutputLabel.Margin = new Padding(3, 4, 3, 4);
        secondOutputLabel.Name = StringResourceLoader.GetString(15110);
        secondOutputLabel.Size = new Size(55, 13);
        secondOutputLabel.TabIndex = 17;
        secondOutputLabel.Text = StringResourceLoader.GetString(15129);
        //
        // SecondOutputTextBox
        //
        SecondOutputTextBox.Location = new Point(0, (int)(284 * faktorDpi));
        SecondOutputTextBox.Margin = new Padding(3, 4, 3, 4);
        SecondOutputTextBox.Name = StringResourceLoader.GetString(13543);
        SecondOutputTextBox.ReadOnly = true;
        // Must stay after folderGroupBox.Size is set, since it reads the box's scaled width; at a
        // factor of 1 it is 374.
        SecondOutputTextBox.Size = new Size(folderGroupBox.Width - 1, (int)(22 * faktorDpi));
        SecondOutputTextBox.TabIndex = 18;
        //
        folderGroupBox.ResumeLayout(false);
        folderGroupBox.PerformLayout();
        InitInstanceVar.ResumeLayout(false);
        // Attached last, so the setup above does not trigger these handlers.
        secondPreviewButton.Click += new EventHandler(SecondPreviewButton_Click);
        SecondEnableCheckBox.CheckedChanged += new EventHandler(SecondEnableCheckBox_CheckedChanged);
        // Shares GroupBox_Paint with the file-name box.
        folderGroupBox.Paint += new PaintEventHandler(GroupBox_Paint);
        return folderGroupBox;
    }

    /// <summary>
    /// Same effect as EnableCheckBox_CheckedChanged. It reads only the sender and its parent, not
    /// the fields, so it touches exactly the box that holds the clicked check box.
    /// </summary>
    private void SecondEnableCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        SystemWindowsFormsCheckBox clickedCheckBox = (SystemWindowsFormsCheckBox)sender;
        foreach (SystemWindowsFormsControl ctrl in ((SystemWindowsFormsGroupBox)clickedCheckBox.Parent).Controls)
        {
            if (ctrl != clickedCheckBox)
            {
                ctrl.Enabled = clickedCheckBox.Checked;
            }
        }
    }

    /// <summary>
    /// Chains the five parts into one folder path. Each step combines the path so far with the next
    /// part and then makes sure the result ends in a separator. The handler then checks that the
    /// folder exists and appends the sample file name to get the preview.
    /// </summary>
    private void SecondPreviewButton_Click(object sender, EventArgs e)
    {
        // Resets the output box to the system window colour at the start of every preview.
        SecondOutputTextBox.BackColor = SystemColors.Window;
        string ergebnis = "";
        string dateiname = SecondBrowseTextBox.Text;
        // Stops before any combining when no sample file name is given.
        if (dateiname == "")
        {
            MessageBox.Show(StringResourceLoader.GetString(12939), StringResourceLoader.GetString(13251));
            return;
        }
        string teil1 = SecondPathTextBox.Text;
        string teil2 = SecondNameTextBox.Text;
        string teil3 = SecondValueTextBox.Text;
        string teil4 = ThirdValueTextBox.Text;
        string teil5 = FourthValueTextBox.Text;
        // An empty part leaves the result as it was: Path.Combine(x, "") returns x, and x already
        // ends in a separator. A rooted part such as "D:\x" replaces everything built so far,
        // because Path.Combine then returns the part alone.
        try
        {
            ergebnis = CombinePath(ergebnis, teil1);
            // Adds the separator text from resources only when the result does not already end in
            // a backslash, so each part is followed by exactly one separator. For example, "C:\\a\\"
            // combined with "x" gives "C:\\a\\x", which then gets the separator added.
            if (ergebnis != "" && ergebnis[ergebnis.Length - 1] != '\\')
            {
                ergebnis = ergebnis + StringResourceLoader.GetString(13271);
            }
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(13269) + teil1 + StringResourceLoader.GetString(13218), StringResourceLoader.GetString(13251));
        }
        try
        {
            ergebnis = CombinePath(ergebnis, teil2);
            if (ergebnis != "" && ergebnis[ergebnis.Length - 1] != '\\')
            {
                ergebnis = ergebnis + StringResourceLoader.GetString(13271);
            }
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(13269) + teil2 + StringResourceLoader.GetString(13218), StringResourceLoader.GetString(13251));
        }
        try
        {
            ergebnis = CombinePath(ergebnis, teil3);
            if (ergebnis != "" && ergebnis[ergebnis.Length - 1] != '\\')
            {
                ergebnis = ergebnis + StringResourceLoader.GetString(13271);
            }
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(13269) + teil3 + StringResourceLoader.GetString(13218), StringResourceLoader.GetString(13251));
        }
        try
        {
            ergebnis = CombinePath(ergebnis, teil4);
            if (ergebnis != "" && ergebnis[ergebnis.Length - 1] != '\\')
            {
                ergebnis = ergebnis + StringResourceLoader.GetString(13271);
            }
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(13269) + teil4 + StringResourceLoader.GetString(13218), StringResourceLoader.GetString(13251));
        }
        try
        {
            // This last step also leaves a trailing separator, which lets the file name be joined
            // below by plain concatenation.
            ergebnis = CombinePath(ergebnis, teil5);
            if (ergebnis != "" && ergebnis[ergebnis.Length - 1] != '\\')
            {
                ergebnis = ergebnis + StringResourceLoader.GetString(13271);
            }
        }
        catch
        {
            MessageBox.Show(StringResourceLoader.GetString(13269) + teil5 + StringResourceLoader.GetString(13218), StringResourceLoader.GetString(13251));
        }
        // Verzeichnis vorhanden?
        if (Directory.Exists(ergebnis) == false)
        {
            MessageBox.Show(StringResourceLoader.GetString(13189) + ergebnis, StringResourceLoader.GetString(13154));
        }
        // Plain concatenation relies on the separator added above. When all parts are empty, the
        // output is just the file name.
        ergebnis = ergebnis + dateiname;
        SecondOutputTextBox.Text = ergebnis;
    }

    /// <summary>
    /// Clears the drawing surface of the box being painted to white on every Paint. One handler
    /// serves both boxes, since it draws through the event's Graphics and not through a field.
    /// </summary>
    private void GroupBox_Paint(object sender, SystemWindowsFormsPaintEventArgs e)
    {
        e.Graphics.Clear(SystemDrawingColor.White);
    }

    /// <summary>
    /// Thin wrapper over Path.Combine. It inserts a backslash when the first part has no trailing
    /// separator: "C:\a" with "f" gives "C:\a\f". It returns the other part when one is empty: ""
    /// with "f" gives "f". It returns the second part alone when that part is rooted: "C:\a" with
    /// "D:\f" gives "D:\f". The file-name preview passes (part, file name), while the folder
    /// preview passes (path so far, part).
    /// </summary>
    public string CombinePath(string teil, string dateiname)
    {
        return Path.Combine(teil, dateiname);
    }
}
