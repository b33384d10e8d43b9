using System.Windows.Forms;



internal class KeyFilterTextBox : TextBox
{
    private const int WM_GETDLGCODE = 0x87;
    private const int DLGC_WANTALLKEYS = 0x4;
    
    public KeyFilterTextBox()
    {

    }

    /// <summary>
    /// Will alle Tasten haben (auch Enter, Tab und Pfeile), damit sie im angedockten Fenster beim Textfeld ankommen.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);
        if (m.Msg == WM_GETDLGCODE)
        {
            m.Result = (System.IntPtr)((int)m.Result | DLGC_WANTALLKEYS);
        }
    }
}
