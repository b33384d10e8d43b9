namespace InventorTools;

public partial class frmKonfig
{
    private System.Windows.Forms.PictureBox picFolder1;

    private System.Windows.Forms.TextBox txtFolder1;

    private System.Windows.Forms.TextBox txtClient1;

    private System.Windows.Forms.CheckBox chkActive1;

    private System.Windows.Forms.Button cmdAuswahl1;

    private System.Windows.Forms.Button cmdOeffnen1;

    private System.Windows.Forms.PictureBox picFolder2;

    private System.Windows.Forms.TextBox txtFolder2;

    private System.Windows.Forms.TextBox txtClient2;

    private System.Windows.Forms.CheckBox chkActive2;

    private System.Windows.Forms.Button cmdAuswahl2;

    private System.Windows.Forms.Button cmdOeffnen2;

    private System.Windows.Forms.PictureBox picFolder3;

    private System.Windows.Forms.Label lblAddInsPath;

    private System.Windows.Forms.TextBox txtAddInsPath;

    private System.Windows.Forms.Label lblApprenticePath;

    private System.Windows.Forms.Label lblTemplatePath;

    private System.Windows.Forms.TextBox txtApprenticePath;

    private System.Windows.Forms.CheckBox chkCreateApprentiLinks;

    private System.Windows.Forms.Label lblLib3PlPath;

    private System.Windows.Forms.Label lblLevel1Path;

    private System.Windows.Forms.CheckBox chkLib3plActive;

    private System.Windows.Forms.CheckBox chkLevel1Active;

    private System.Windows.Forms.Label lblDownloadPath;

    private System.Windows.Forms.Button cmdAuswahl3;

    private System.Windows.Forms.Button cmdOeffnen3;

    private System.Windows.Forms.Button cmdAdd;

    private System.Windows.Forms.Button cmdClose;

    private System.Windows.Forms.Button cmdAuswahl4;

    private System.Windows.Forms.Button cmdAuswahl5;

    private System.Windows.Forms.CheckBox chkKommentarErlauben;

    private System.Windows.Forms.CheckBox chkKeinKommentarChange;

    private System.Windows.Forms.CheckBox chkLinkFormulaTest;

    private System.Windows.Forms.CheckBox chkEntwickler;

    private System.Windows.Forms.CheckBox chkStartEntwicklerDefault;

    private System.Windows.Forms.CheckBox chkVMAddInActive;

    private System.Windows.Forms.TextBox txtVMAddinPath;

    private System.Windows.Forms.TextBox txtLink3plPath;

    private System.Windows.Forms.TextBox txtLevel1Path;

    private System.Windows.Forms.TextBox txtDownloadPath;

    private System.Windows.Forms.TextBox txtTemplatePath;

    private System.Windows.Forms.TextBox txtInventorVerFehler1;

    private System.Windows.Forms.TextBox txtInventorVerFehler2;

    private System.Windows.Forms.TextBox txtStammApprenticePath;

    private System.Windows.Forms.TextBox txtCatalogsPath;

    private System.Windows.Forms.TextBox txtTaskschedulerPath;

    private System.Windows.Forms.CheckBox chkRemoveDocNumber;

    private System.Windows.Forms.CheckBox chkAssignNextDocNumber;

    private System.Windows.Forms.CheckBox chkRemoveOlderFilesWithSameName;

    private System.Windows.Forms.CheckBox chkZusatzOption1;

    private System.Windows.Forms.CheckBox chkZusatzOption2;

    private System.Windows.Forms.Button cmdHelp;

    private System.Windows.Forms.CheckBox chkAssignLinkFormular;

    private System.Windows.Forms.CheckBox chkStartTitel;

    private System.Windows.Forms.TextBox txtStartTitel;

    private System.Windows.Forms.CheckBox chkStartTitelErlaubt;

    private System.Windows.Forms.CheckBox chkAutoAdjustReferenceLargeFor2k;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && Components != null)
        {
            Components.Dispose();
        }
        base.Dispose(disposing);
    }
}
