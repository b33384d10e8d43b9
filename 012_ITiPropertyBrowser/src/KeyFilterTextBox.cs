using System.Windows.Forms;



internal class KeyFilterTextBox : TextBox
{
    private const int WM_GETDLGCODE = 0x87;
    private const int DLGC_WANTALLKEYS = 0x4;
    
    public KeyFilterTextBox()
    {

    }
}
