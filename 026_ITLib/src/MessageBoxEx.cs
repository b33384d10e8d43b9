using System.Windows.Forms;

/// <summary>
/// Message box of the suite: the overloads the ITLib helpers call, each handing on to
/// System.Windows.Forms.MessageBox.
/// </summary>
public static partial class MessageBoxEx
{
    /// <summary>
    /// Each overload passes its arguments on unchanged and returns MessageBox's result, so callers
    /// can use either class alike.
    /// </summary>
    public static DialogResult Show(string text, string caption)
    {
        return MessageBox.Show(text, caption);
    }

    /// <summary>
    /// The only overload here that takes MessageBoxOptions; it has no owner.
    /// </summary>
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
    {
        return MessageBox.Show(text, caption, buttons, icon, defaultButton, options);
    }

    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>
    /// With an owner the box is modal to that window.
    /// </summary>
    public static DialogResult Show(IWin32Window owner, string text, string caption)
    {
        return MessageBox.Show(owner, text, caption);
    }

    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return MessageBox.Show(owner, text, caption, buttons, icon);
    }

    public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
        return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }
}
