// Stand-in of the Syncfusion WinForms library (a paid outside library that NuGet does not serve).
// Only the members that 027 LicenseChecker and 029 LicenceApiClient call, written from their callers.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Licensing
{
    /// <summary>Takes the licence key the program registers for the library; the stand-in shows no licence notice either way.</summary>
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}

namespace Syncfusion.Windows.Forms
{
    /// <summary>Styled message box; the program only chooses its style.</summary>
    public static class MessageBoxAdv
    {
        public enum Style { Metro }

        public static Style MessageBoxStyle { get; set; }
    }
}

namespace Syncfusion.WinForms.Controls
{
    /// <summary>A Form whose colours and MDI child icon placement are set through Style.</summary>
    public class SfForm : Form
    {
        public SfForm()
        {
            Style = new FormStyleInfo(this);
        }

        public FormStyleInfo Style { get; }
    }

    public class FormStyleInfo
    {
        private readonly Form form;

        public FormStyleInfo(Form form)
        {
            this.form = form;
        }

        public Color BackColor
        {
            get { return form.BackColor; }
            set { form.BackColor = value; }
        }

        public MdiChildStyleInfo MdiChild { get; } = new MdiChildStyleInfo();
    }

    public class MdiChildStyleInfo
    {
        public HorizontalAlignment IconHorizontalAlignment { get; set; }

        public System.Windows.Forms.VisualStyles.VerticalAlignment IconVerticalAlignment { get; set; }
    }
}
