/*
 * Hosts any control inside a ToolStripControlHost so it can be shown as a drop-down, with its
 * size, minimum size and back color all taken from that control.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ITLib
{
    public class PopupWindow : ToolStripDropDown
    {
        Control m_content;
        ToolStripControlHost m_host;
        public PopupWindow(Control content)
        {
            // With AutoClose off, the drop-down does not close automatically, so the caller must
            // close it.
            AutoClose = false;
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.m_content = content;
            this.m_host = new ToolStripControlHost(content);
            this.BackColor = content.BackColor;
            this.MinimumSize = content.Size;
            this.Size = content.Size;
            content.Location = Point.Empty;
            this.Items.Add(this.m_host);
        }
    }   // PopupWindow
}
