/*
 * Fills the properties form for the active Inventor document. It reads per-document flags from a
 * settings table and, for a drawing, decides whether the form shows the drawing itself or the
 * model in its first view. It then picks an icon by document type, fills the material and
 * appearance lists for parts, and loads iProperty values and raw-dimension captions into the
 * controls. RefreshDocumentInfo drives the whole refresh and calls ResolveDocument to find a
 * drawing's model. State is shared through form fields: ActiveDocument, DocumentKey and
 * PropertyTable are set here before the later reads depend on them.
 */
using ITLib;
using Inventor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace InventorTools
{

public partial class frmEigenschaften : Form
{

/// <summary>
/// Needs ActiveDocument to be set already by the caller. When sender is null, the user's current
/// model/drawing radio choice is kept instead of being reset from the saved setting.
/// </summary>
private void RefreshDocumentInfo(object sender, EventArgs e)
{
if ((ActiveDocument == null))
{
MessageBox.Show(Helfer.ReadLanguageLabel(38), Helfer.ReadLanguageLabel(16), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
return;
}

try
{
if (sender != null)
{
    DrawingRadioButton.Checked = InventorTools.Properties.Settings.Default.EigenschaftenInIDWvonZeichn;
    ModelRadioButton.Checked = !DrawingRadioButton.Checked;
}
// DocumentKey is the prefix of every key looked up in PropertyTable below, so it and the table
// must be loaded before any ZeileEnthält call.
DocumentKey = PropertiesHelper.getPCpart(InventorApp, StringResourceLookup.Get(20381));
PropertyTable = cITKonfig.LeseTabelle(StringResourceLookup.Get(20381), DocumentKey, "");
Text = StringResourceLookup.Get(20455) + DocumentKey + StringResourceLookup.Get(20439);
// An empty Norm hides the project label; any other value is shown with a localized suffix.
string Norm = PropertiesHelper.readPocketTxt("Norm", "DIN");
if ((Norm == ""))
{
ProjectLabel.Visible = false;
}
else
{
ProjectLabel.Text = "Norm: " + Norm + StringResourceLookup.Get(18542);
}
// EnabledCheck starts checked and stays checked when the table value is missing or not a boolean,
// because Convert.ToBoolean throws and the empty catch keeps the default.
EnabledCheck.Checked = true;
try
{
EnabledCheck.Checked = Convert.ToBoolean(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + "LOK300.2_zipfile"));
}
catch
{
}

bool ROmaßeÄndern = false;
try
{
ROmaßeÄndern = Convert.ToBoolean(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + "ROmaßeÄndern"));
}
catch
{
}

bool ROhabmaßeÄndern = false;
try
{
ROhabmaßeÄndern = Convert.ToBoolean(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + "ROhabmaßeÄndern"));
}
catch
{
}

// TryParse does not throw; on failure it writes false or 0 into the out variable, so a bad value
// ends as false/0 rather than keeping a different preset default.
bool ROhabKennz = false;
try
{
bool.TryParse(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + "ROhabKennzeichn"), out ROhabKennz);
}
catch
{
}
int ROhabWinkelnach = 0;
try
{
int.TryParse(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + "ROhabWinkelnach"), out ROhabWinkelnach);
}
catch
{
}
bool ROhabWinkelnachNenn = false;
try
{
bool.TryParse(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + "ROhabWinkelnachNennm"), out ROhabWinkelnachNenn);
}
catch
{
}

// The edge angle defaults to 10. TryParse writes 0 on failure, and any value below 0.001 is
// replaced by 10: "abc" gives 0, which becomes 10, while "0.5" stays 0.5.
double RoKaWinkel = 10;
try
{
double.TryParse(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + "RoWinkelKantenbearb"), out RoKaWinkel);
if ((RoKaWinkel < 0.001))
{
RoKaWinkel = 10;
}
}
catch
{
}
DocumentPanel.Enabled = true;
// For a drawing, ActiveDocument first becomes the model of its first view. In model mode with no
// model found, the form falls back to the drawing, forces the drawing radio button and disables
// the panel. In drawing mode it greys the choice when no model exists and then always uses the
// drawing itself.
if ((InventorApp.ActiveDocumentType == Inventor.DocumentTypeEnum.kDrawingDocumentObject))
{
ActiveDocument = ResolveDocument((Inventor.DrawingDocument)InventorApp.ActiveDocument);
if (ModelRadioButton.Checked)
{
if ((ActiveDocument == null))
{
DrawingRadioButton.Checked = true;
DocumentPanel.Enabled = false;
ActiveDocument = InventorApp.ActiveDocument;
}
}
else
{
if ((ActiveDocument == null))
{
ModelRadioButton.ForeColor = SystemColors.GrayText;
DrawingRadioButton.ForeColor = SystemColors.GrayText;
ModelRadioButton.BackColor = SystemColors.Control;
DrawingRadioButton.BackColor = SystemColors.Control;
DocumentPanel.BackColor = SystemColors.Control;
DocumentPanel.Enabled = false;
}
ActiveDocument = InventorApp.ActiveDocument;
}
DocumentPanel.Visible = true;
}
else
{
// For non-drawings the panel is hidden and ActiveDocument is left as the caller set it.
DocumentPanel.Visible = false;
}

// Part, assembly, presentation and drawing each get their own icon. Any other type shows an error
// and returns before the final Visible = true, so the form is not shown.
if ((ActiveDocument.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject))
{
DocumentIconBox.Image = InventorTools.Properties.Resources.InsIpt16;
}
else if ((ActiveDocument.DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject))
{
DocumentIconBox.Image = InventorTools.Properties.Resources.InsIam16;
}
else if ((ActiveDocument.DocumentType == Inventor.DocumentTypeEnum.kPresentationDocumentObject))
{
DocumentIconBox.Image = InventorTools.Properties.Resources.InsIpn16;
}
else if ((ActiveDocument.DocumentType == Inventor.DocumentTypeEnum.kDrawingDocumentObject))
{
if ((PropertiesHelper.isZeichnungvonBlech((Inventor.DrawingDocument)ActiveDocument)))
{
DocumentIconBox.Image = InventorTools.Properties.Resources.InsIdwblech;
}
else
{
DocumentIconBox.Image = InventorTools.Properties.Resources.InsIdw16;
}
}
else
{
 MessageBox.Show(this, Helfer.ReadLanguageLabel(555), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
return;
}
// When iLogic is not active, this icon replaces whichever type icon was chosen above.
if ((!PropertiesHelper.isiLogicaktiv(ActiveDocument)))
{
DocumentIconBox.Image = InventorTools.Properties.Resources.idwkleinNOiL;
}

// Only parts get material and appearance lists; all other types disable both combo boxes.
if ((ActiveDocument.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject))
{
Inventor.PartDocument partDoc = (Inventor.PartDocument)ActiveDocument;
PropertiesHelper.UpdateStueckliste(partDoc);
try
{
Inventor.AssetLibrary pMaterialLib = PropertiesHelper.getMateriallibrary(InventorApp);
Inventor.AssetLibrary pLayerLib = PropertiesHelper.getLayerlibrary(InventorApp);
Inventor.AssetsEnumerator assetEnumer = PropertiesHelper.getAssetEnumerator(partDoc);
Inventor.AssetsEnumerator assetEnumerColor = PropertiesHelper.getAssetEnumeratorColor(partDoc);
int intMax = 0;
MaterialComboBox.DroppedDown = false;
List<string> allemats = new List<string>();
// AssetNameLabel serves as a text measurer: after each name is assigned, its Width is compared,
// and the largest width becomes the drop-down width.
foreach (Inventor.Asset asset in assetEnumer)
{
allemats.Add(asset.DisplayName);
AssetNameLabel.Text = asset.DisplayName;
if (AssetNameLabel.Width > intMax)
{
intMax = AssetNameLabel.Width;
}
}
// The document's own assets are sorted and added first, then the library assets as a second sorted
// block. The two blocks are not merged, so a name present in both appears twice.
allemats.Sort();
MaterialComboBox.Items.AddRange(allemats.ToArray());
allemats.Clear();
foreach (Inventor.Asset asset in pMaterialLib.MaterialAssets)
{
allemats.Add(asset.DisplayName);
AssetNameLabel.Text = asset.DisplayName;
if (AssetNameLabel.Width > intMax)
{
intMax = AssetNameLabel.Width;
}
}
allemats.Sort();
MaterialComboBox.Items.AddRange(allemats.ToArray());
if (intMax > 0)
{
MaterialComboBox.DropDownWidth = intMax;
}

MaterialComboBox.Text = PropertiesHelper.getZieldatei_Material(partDoc).DisplayName;
this.HelpToolTip.SetToolTip(this.MaterialComboBox, this.MaterialComboBox.Text);
MaterialComboBox.Enabled = true;
intMax = 0;
AppearanceComboBox.DroppedDown = false;
allemats.Clear();
// The extra localized entry is placed at the top of the appearance list only when the part's
// appearance category is not a standalone appearance asset.
if ((PropertiesHelper.getZieldatei_Kategorie(partDoc) != AssetCategoryTypeEnum.kAssetCategoryTypeAppearanceStandaloneAsset))
{
AppearanceComboBox.Items.Add(Helfer.ReadLanguageLabel(42));
}
foreach (Inventor.Asset asset in assetEnumerColor)
{
allemats.Add(asset.DisplayName);
AssetNameLabel.Text = asset.DisplayName;
if (AssetNameLabel.Width > intMax)
{
intMax = AssetNameLabel.Width;
}
}
allemats.Sort();
AppearanceComboBox.Items.AddRange(allemats.ToArray());
allemats.Clear();
foreach (Asset asset in pLayerLib.AppearanceAssets)
{
allemats.Add(asset.DisplayName);
AssetNameLabel.Text = asset.DisplayName;
if (AssetNameLabel.Width > intMax)
{
intMax = AssetNameLabel.Width;
}
}
allemats.Sort();
AppearanceComboBox.Items.AddRange(allemats.ToArray());
if (intMax > 0)
{
AppearanceComboBox.DropDownWidth = intMax;
}

AppearanceComboBox.Text = PropertiesHelper.getZieldatei_Farbe(partDoc).DisplayName;
this.HelpToolTip.SetToolTip(this.AppearanceComboBox, this.AppearanceComboBox.Text);
AppearanceComboBox.Enabled = true;
// AssetsPending is cleared only when both lists were filled without an exception; the catch leaves
// it unchanged.
AssetsPending = false;
}
catch
{
MessageBox.Show(this, Helfer.ReadLanguageLabel(20), Helfer.ReadLanguageLabel(16), MessageBoxButtons.OK, MessageBoxIcon.Error);
}
}
else
{
MaterialComboBox.Enabled = false;
AppearanceComboBox.Enabled = false;
}
// Inventor's PropertySets collection is indexed from 1, so [1] and [3] are positional sets, not
// zero-based.
PartNameBox.Text = (string)ActiveDocument.PropertySets[1][StringResourceLookup.Get(18985)].Value;
// A positive result enables ActionButton and stores the localized vault path in its Tag. Otherwise
// NameBox shows FallbackText when it is set, or the document's project when it is not.
if (PropertiesHelper.getDokumentiProjektdatei(ActiveDocument) > 0)
{
NumberBox.Text = (string)ActiveDocument.PropertySets[3][StringResourceLookup.Get(18979)].Value;
ActionButton.Enabled = true;
ActionButton.Tag = Localisation.CStrLokalize(PropertiesHelper.getvaultfullpath(ActiveDocument));
}
else
{
if (string.IsNullOrEmpty(FallbackText))
{
NameBox.Text = PropertiesHelper.getProject(ActiveDocument);
}
else
{
NameBox.Text = Localisation.CStrLokalize(FallbackText);
}
ActionButton.Enabled = false;
}
NameBox.ReadOnly = true;

// NumberBox is filled here for every document, including those that took the branch above.
NumberBox.Text = (string)ActiveDocument.PropertySets[3][StringResourceLookup.Get(18979)].Value;
DescriptionTextBox.Text = (string)ActiveDocument.PropertySets[3][StringResourceLookup.Get(19007)].Value;
// The raw-dimension flags and the angle read above control the six captions returned through the
// out parameters.
PropertiesHelper.RohabmaßeAuslesen(ActiveDocument, ROmaßeÄndern, ROhabmaßeÄndern, out string strBeschriftungX, out string strBeschriftungY, out string strBeschriftungZ, out string strBeschriftungDickeX, out string strBeschriftungDickeY, out string strBeschriftungDickeZ, ROhabWinkelnach, ROhabKennz, ROhabWinkelnachNenn, RoKaWinkel);
// An empty Z caption clears and disables DescriptionBox; the else branch sets only the text.
if (string.IsNullOrEmpty(strBeschriftungZ))
{
DescriptionBox.Text = "";
DescriptionBox.Enabled = false;
}
else
{
DescriptionBox.Text = strBeschriftungZ;
}
ExtraTextBox7.Text = strBeschriftungX;
ExtraTextBox7.ReadOnly = true;

// When the programming flag is missing or invalid, it stays true. In that case the three thickness
// values are joined into DimensionsBox with separator label 569 (X, S, Y, S, Z), and the second
// and third fields are hidden. Otherwise, each dimension gets its own label, taken from the table
// or from a default, and its own box.
if ((ActiveDocument.DocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject))
{
string strZeichnungsmaßBesch = Helfer.ReadLanguageLabel(108);
bool isProgrammingEnabled = true;
try
{
isProgrammingEnabled = Convert.ToBoolean(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strZeichnungsmaßBesch + Helfer.ReadLanguageLabel(41)));
}
catch
{
}
if ((isProgrammingEnabled))
{
string trans = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strZeichnungsmaßBesch + Helfer.ReadLanguageLabel(13));
if (string.IsNullOrEmpty(trans))
{
trans = Helfer.ReadLanguageLabel(65);
}
AuthorLabel.Text = (trans + Helfer.ReadLanguageLabel(564));
FirstDimLabel.Visible = false;
SecondDimLabel.Visible = false;
DimensionsBox.Text = strBeschriftungDickeX + Helfer.ReadLanguageLabel(569) + strBeschriftungDickeY + Helfer.ReadLanguageLabel(569) + strBeschriftungDickeZ;
SecondValueBox.Visible = false;
SubtitleTextBox.Visible = false;
}
else
{
string transX = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strZeichnungsmaßBesch + StringResourceLookup.Get(19057));
if (string.IsNullOrEmpty(transX))
{
transX = StringResourceLookup.Get(19019);
}
string transY = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strZeichnungsmaßBesch + Helfer.ReadLanguageLabel(86));
if (string.IsNullOrEmpty(transY))
{
transY = Helfer.ReadLanguageLabel(66);
}
string transZ = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strZeichnungsmaßBesch + Helfer.ReadLanguageLabel(87));
if (string.IsNullOrEmpty(transZ))
{
transZ = Helfer.ReadLanguageLabel(67);
}
AuthorLabel.Text = transX + Helfer.ReadLanguageLabel(564);
FirstDimLabel.Text = transY + Helfer.ReadLanguageLabel(564);
SecondDimLabel.Text = transZ + Helfer.ReadLanguageLabel(564);

FirstDimLabel.Visible = true;
SecondDimLabel.Visible = true;

DimensionsBox.Text = strBeschriftungDickeX;
SecondValueBox.Text = strBeschriftungDickeY;
SubtitleTextBox.Text = strBeschriftungDickeZ;

SecondValueBox.Visible = true;
SubtitleTextBox.Visible = true;
}
}
else if ((ActiveDocument.DocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject))
{
// Mirrors the part branch exactly except for the key prefix, so any change to one branch must be
// repeated in the other.
string strBaugruppeBesch = StringResourceLookup.Get(19038);
bool isProgrammingEnabled = true;
try
{
isProgrammingEnabled = Convert.ToBoolean(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strBaugruppeBesch + Helfer.ReadLanguageLabel(41)));
}
catch
{
}
if ((isProgrammingEnabled))
{
string trans = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strBaugruppeBesch + Helfer.ReadLanguageLabel(13));
if (string.IsNullOrEmpty(trans))
{
trans = Helfer.ReadLanguageLabel(65);
}
AuthorLabel.Text = (trans + Helfer.ReadLanguageLabel(564));
FirstDimLabel.Visible = false;
SecondDimLabel.Visible = false;
DimensionsBox.Text = strBeschriftungDickeX + Helfer.ReadLanguageLabel(569) + strBeschriftungDickeY + Helfer.ReadLanguageLabel(569) + strBeschriftungDickeZ;
SecondValueBox.Visible = false;
SubtitleTextBox.Visible = false;
}
else
{
string transX = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strBaugruppeBesch + StringResourceLookup.Get(19057));
if (string.IsNullOrEmpty(transX))
{
transX = StringResourceLookup.Get(19019);
}
string transY = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strBaugruppeBesch + Helfer.ReadLanguageLabel(86));
if (string.IsNullOrEmpty(transY))
{
transY = Helfer.ReadLanguageLabel(66);
}
string transZ = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + strBaugruppeBesch + Helfer.ReadLanguageLabel(87));
if (string.IsNullOrEmpty(transZ))
{
transZ = Helfer.ReadLanguageLabel(67);
}
AuthorLabel.Text = transX + Helfer.ReadLanguageLabel(564);
FirstDimLabel.Text = transY + Helfer.ReadLanguageLabel(564);
SecondDimLabel.Text = transZ + Helfer.ReadLanguageLabel(564);

FirstDimLabel.Visible = true;
SecondDimLabel.Visible = true;

DimensionsBox.Text = strBeschriftungDickeX;
SecondValueBox.Text = strBeschriftungDickeY;
SubtitleTextBox.Text = strBeschriftungDickeZ;

SecondValueBox.Visible = true;
SubtitleTextBox.Visible = true;
}
}

ExtraTextBox6.Text = strBeschriftungY;
CaptionBox.Text = (string)ActiveDocument.PropertySets[1][StringResourceLookup.Get(19119)].Value;
// Loads the 20 property rows, numbered 1 to 20, one LoadPropertyRow call each.
for (int lom = 1; lom <= 20; lom++)
{
LoadPropertyRow(lom);
}
// Hides groups on both tab pages after all values are set.
Hidegroup(GeneralTabPage);
Hidegroup(DetailsTab);
}
catch (Exception ex)
{
// Any exception from the body ends up here, and the form is still made visible below.
string strError = "Es ist folgender Fehler aufgetreten" + Environment.NewLine + ex.Message;
MessageBox.Show(this, strError, Helfer.ReadLanguageLabel(16), MessageBoxButtons.OK, MessageBoxIcon.Error);
}
// Reached after success or a caught error, but not after the early returns for a missing document
// or an unsupported type.
Visible = true;
}

/// <summary>
/// Inspects only the first drawing view of the active sheet; DrawingViews is indexed from 1.
/// Returns null when the sheet has no views, the descriptor or its referenced document is null, or
/// the referenced type is not an assembly, part or presentation.
/// </summary>
private Inventor.Document ResolveDocument(Inventor.DrawingDocument thisdrawing)
{
Inventor.Document getModelRet = null;
Inventor.Sheet oSheet = thisdrawing.ActiveSheet;
if (oSheet.DrawingViews.Count <= 0)
{
return getModelRet;
}

Inventor.DocumentDescriptor doc = oSheet.DrawingViews[1].ReferencedDocumentDescriptor;
if (doc == null)
{
return getModelRet;
}
if (doc.ReferencedDocument == null)
{
return getModelRet;
}

Inventor.DocumentTypeEnum file_type = doc.ReferencedDocumentType;
if (file_type == DocumentTypeEnum.kAssemblyDocumentObject || file_type == DocumentTypeEnum.kPartDocumentObject || file_type == DocumentTypeEnum.kPresentationDocumentObject)
{
getModelRet = (Inventor.Document)doc.ReferencedDocument;
}
return getModelRet;
}
}
}
