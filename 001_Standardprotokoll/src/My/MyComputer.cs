namespace Standardprotokoll.My
{
    // The two "My" pieces that the Visual Basic template generates next to Application.Designer.cs.
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal partial class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
    }

    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal static class MySettingsProperty
    {
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::Standardprotokoll.My.MySettings Settings => global::Standardprotokoll.My.MySettings.Default;
    }
}
