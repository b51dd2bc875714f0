/*
 * Draws its own tabs so that the captions on a left-side strip read horizontally, filling the
 * selected tab with the window colour and the others with the control colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// A TabControl with its tabs on the left and their captions written horizontally.
    /// </summary>
    public class MyTabControl_Style_LeftRight : TabControl
    {
        public MyTabControl_Style_LeftRight()
        {
            Alignment = TabAlignment.Left;
            Multiline = true;
            SizeMode = TabSizeMode.Fixed;
            // With the tabs on the left the two sizes swap roles, so each tab is 90 pixels wide
            // and 24 tall, room enough for a horizontal caption.
            ItemSize = new Size(24, 90);
            // Without owner drawing, OnDrawItem below is never raised and the system draws the
            // captions itself.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            bool selected = e.Index == SelectedIndex;
            using (SolidBrush back = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(TabPages[e.Index].Text, Font, SystemBrushes.ControlText, e.Bounds, format);
        }
    }
}
