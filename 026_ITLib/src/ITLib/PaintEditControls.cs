/*
 * Draws a light-blue frame, 3 pixels wide, around the writable text or numeric control that has
 * focus on a form, and paints over that frame in the parent's back color when focus leaves. The
 * constructor hooks the form's Paint event and walks the whole control tree. During the walk it
 * wires Enter and Leave on writable TextBox, MaskedTextBox and NumericUpDown controls, and Paint
 * on GroupBox, Panel and TabPage containers. Enter and Leave store the current control and a focus
 * flag, then force its parent to repaint so the shared paint handler can draw or erase the frame.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace ITLib
{
    public class PaintEditControls
    {
        Control _ctl;
        bool _isFocus = false;
        public PaintEditControls(Form form)
        {
            form.Paint += new PaintEventHandler(MyPaint);
            SetEditControls(form.Controls);
        }
        void SetEditControls(Control.ControlCollection ctls)
        {
            foreach (Control ctl in ctls)
            {
                // Because this continue comes before the recursive call, the children of a
                // disabled control are skipped as well.
                if (!ctl.Enabled) continue;
                // 设置可编辑控件的进入和离开响应
                if (ctl is TextBox)
                {
                    if (((TextBox)ctl).ReadOnly == false)
                    {
                        ctl.Enter += new EventHandler(EnterHandler);
                        ctl.Leave += new EventHandler(LeaveHandler);
                    }
                }
                else if (ctl is MaskedTextBox)
                {
                    if (((MaskedTextBox)ctl).ReadOnly == false)
                    {
                        ctl.Enter += new EventHandler(EnterHandler);
                        ctl.Leave += new EventHandler(LeaveHandler);
                    }
                }
                else if (ctl is NumericUpDown)
                {
                    if (((NumericUpDown)ctl).ReadOnly == false)
                    {
                        ctl.Enter += new EventHandler(EnterHandler);
                        ctl.Leave += new EventHandler(LeaveHandler);
                    }
                }
                else if (ctl is GroupBox || ctl is Panel || ctl is TabPage)
                {
                    // The frame is drawn on the focused control's parent, which may be a nested
                    // container rather than the form, so these containers need the same paint
                    // hook.
                    ctl.Paint += new PaintEventHandler(MyPaint);
                }
                // Recursion covers every nesting level, including controls that sit inside
                // editors.
                SetEditControls(ctl.Controls);
            }
        }
        void MyPaint(object sender, PaintEventArgs e)
        {
            Graphics g;
            // Only the parent of the most recently entered control draws anything, so other
            // surfaces sharing this handler do nothing.
            if (_ctl != null && sender == _ctl.Parent)
            {
                if (_isFocus)
                {
                    RectangleF rf = e.Graphics.VisibleClipBounds;
                    // The frame is drawn only when the whole control lies inside the visible clip
                    // area; otherwise control falls through to the erase branch below.
                    if (rf.Contains(_ctl.Bounds))
                    {
                        Pen pen = new Pen(Color.FromArgb(169, 208, 249), 3);
                        try { g = e.Graphics; g.DrawRectangle(pen, _ctl.Left, _ctl.Top + 1, _ctl.Width, _ctl.Height); }
                        finally { if (pen != null) pen.Dispose(); }
                        return;
                    }
                }
                // Erasing redraws the same rectangle in the parent's BackColor, which covers a
                // frame left from an earlier focus.
                Pen p = new Pen(((Control)sender).BackColor, 3);
                try { g = e.Graphics; g.DrawRectangle(p, _ctl.Left, _ctl.Top + 1, _ctl.Width, _ctl.Height); }
                finally { if (p != null) p.Dispose(); }
            }
        }
        void EnterHandler(object sender, EventArgs e)
        {
            _isFocus = true;
            _ctl = ((Control)sender);
            // Refresh repaints the parent immediately, so MyPaint runs with the new _ctl and flag.
            _ctl.Parent.Refresh();
        }
        void LeaveHandler(object sender, EventArgs e)
        {
            _isFocus = false;
            // _ctl is kept after focus leaves, so the repaint still targets that parent and erases
            // the old frame.
            _ctl.Parent.Refresh();
        }
    }  // PaintEditControls
}
