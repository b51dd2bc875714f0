/*
 * Implements a custom-drawn WinForms knob whose only state is a label list, a selected index, a
 * colour and a caption. setKnobColor swaps the list between seven voltage labels and ten time
 * labels and repaints. Mouse clicks and wheel turns both go through Turn, which clamps the index,
 * ignores a no-change, repaints and then raises the selection events. Centre, radius and label
 * angles are recomputed from the current size on each use, so resizing needs no extra bookkeeping.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace myknobctrl
{
    /// <summary>
    /// Handlers receive the new position index, 0 for the first label.
    /// </summary>
    public delegate void MYSelectChangedHandler(uint i);

    /// <summary>
    /// A rotary knob drawn over its BackgroundImage. Its positions lie on a 270 degree arc,
    /// clockwise from the lower left. A click on a position or a turn of the mouse wheel moves it
    /// and raises MYSelectChangedevent and MYSelectChangedevent2 with the new position;
    /// setKnobSelect only moves it.
    /// </summary>
    public class LJTKNOB1 : UserControl
    {
        public enum LJTKNOBTYPE
        {
            VOLTAGE1,
            VOLTAGE2,
            TIME
        }

        /// <summary>
        /// Seven voltage and ten time labels; the count sets the spacing on the 270 degree arc, 45
        /// and 30 degrees.
        /// </summary>
        private static readonly string[] VoltageStrings = { "2V", "1V", "0.5V", "0.2V", "0.1V", "50mV", "20mV" };
        private static readonly string[] TimeStrings = { "50ns", "0.2us", "1us", "2.5us", "10us", "25us", "100us", "200us", "1ms", "2ms+" };

        public event MYSelectChangedHandler MYSelectChangedevent;
        public event MYSelectChangedHandler MYSelectChangedevent2;

        private string[] m_Positions = VoltageStrings;
        private string m_Caption = "";
        private Color m_Color = Color.White;
        private uint m_Select;
        private string m_Strings = "";

        public LJTKNOB1()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackgroundImageLayout = ImageLayout.Stretch;
            Size = new Size(150, 150);
        }

        /// <summary>
        /// Sets the kind of knob, which gives its positions and colour, and its caption.
        /// </summary>
        public void setKnobColor(LJTKNOBTYPE type, string caption)
        {
            m_Positions = type == LJTKNOBTYPE.TIME ? TimeStrings : VoltageStrings;
            m_Color = type == LJTKNOBTYPE.VOLTAGE1 ? Color.FromArgb(6, 221, 238)
                : type == LJTKNOBTYPE.VOLTAGE2 ? Color.FromArgb(225, 225, 0) : Color.White;
            m_Caption = caption;
            Invalidate();
        }

        /// <summary>
        /// Not clamped: an index past the last label is stored as given, and then no label is
        /// highlighted.
        /// </summary>
        public void setKnobSelect(uint position)
        {
            m_Select = position;
            Invalidate();
        }

        public void GetStrings(string s)
        {
            m_Strings = s;
        }

        private void Turn(int position)
        {
            // Clamping makes a wheel turn past either end a no-change, which returns before any
            // event is raised.
            position = Math.Max(0, Math.Min(m_Positions.Length - 1, position));
            if (position == m_Select)
            {
                return;
            }
            m_Select = (uint)position;
            Invalidate();
            // Both events receive the same value, MYSelectChangedevent first.
            if (MYSelectChangedevent != null)
            {
                MYSelectChangedevent(m_Select);
            }
            if (MYSelectChangedevent2 != null)
            {
                MYSelectChangedevent2(m_Select);
            }
        }

        private PointF Center
        {
            // The dial sits 6 px below the middle, and Radius takes 12 px off the height, leaving
            // the top for the caption drawn at y = 0. The further 22 px leave room for labels
            // drawn at r + 10.
            get { return new PointF(Width / 2f, Height / 2f + 6); }
        }

        private float Radius
        {
            get { return Math.Min(Width, Height - 12) / 2f - 22; }
        }

        /// <summary>
        /// Angle of a position in degrees, screen coordinates: 135 is the lower left, 405 the lower
        /// right.
        /// </summary>
        private float Angle(int position)
        {
            // Evenly spread: with seven labels, position 3 is at 270 degrees, straight up.
            return 135 + 270f * position / Math.Max(1, m_Positions.Length - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A click takes the focus. Under Mono the lost-focus handler of the control that had it
            // can move it on (the graph's does), so the knob then takes it once more.
            if (!Focus())
            {
                Focus();
            }
            // Click angle in -180..180 degrees, in the same screen convention as Angle.
            double angle = Math.Atan2(e.Y - Center.Y, e.X - Center.X) * 180 / Math.PI;
            int nearest = -1;
            // best starts above any possible distance (at most 180), so nearest is always set to a
            // real position.
            double best = 360;
            for (int i = 0; i < m_Positions.Length; i++)
            {
                // Folds the difference into -180..180 before Abs, so 405 and 45 compare equal. A
                // click straight down (90) is 45 degrees from both ends and goes to position 0,
                // because only a strictly smaller distance replaces the first one found.
                double d = Math.Abs(((angle - Angle(i)) % 360 + 540) % 360 - 180);
                if (d < best)
                {
                    best = d;
                    nearest = i;
                }
            }
            Turn(nearest);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Any positive Delta moves up one position and zero or negative moves down one,
            // however large the delta.
            Turn((int)m_Select + (e.Delta > 0 ? 1 : -1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // A disabled knob is drawn in grey.
            Color color = Enabled ? m_Color : Color.Gray;
            PointF c = Center;
            float r = Radius;
            using (Font font = new Font("Arial", 7f))
            using (SolidBrush text = new SolidBrush(color))
            using (Pen pen = new Pen(color, 2f))
            using (SolidBrush face = new SolidBrush(Color.FromArgb(60, 60, 70)))
            {
                SizeF caption = g.MeasureString(m_Caption, font);
                g.DrawString(m_Caption, font, text, (Width - caption.Width) / 2, 0);
                // Face at 0.7 r, ticks from 0.8 to 0.9 r, labels centred at r + 10, pointer out to
                // 0.65 r.
                g.FillEllipse(face, c.X - r * 0.7f, c.Y - r * 0.7f, r * 1.4f, r * 1.4f);
                g.DrawEllipse(pen, c.X - r * 0.7f, c.Y - r * 0.7f, r * 1.4f, r * 1.4f);
                for (int i = 0; i < m_Positions.Length; i++)
                {
                    double a = Angle(i) * Math.PI / 180;
                    float cos = (float)Math.Cos(a), sin = (float)Math.Sin(a);
                    g.DrawLine(pen, c.X + cos * r * 0.8f, c.Y + sin * r * 0.8f, c.X + cos * r * 0.9f, c.Y + sin * r * 0.9f);
                    SizeF size = g.MeasureString(m_Positions[i], font);
                    g.DrawString(m_Positions[i], font, i == m_Select ? Brushes.Orange : text,
                        c.X + cos * (r + 10) - size.Width / 2, c.Y + sin * (r + 10) - size.Height / 2);
                }
                // Clamped so an out-of-range index from setKnobSelect still points at the last
                // label.
                double s = Angle((int)Math.Min(m_Select, (uint)m_Positions.Length - 1)) * Math.PI / 180;
                using (Pen pointer = new Pen(Color.Orange, 3f))
                {
                    g.DrawLine(pointer, c.X, c.Y, c.X + (float)Math.Cos(s) * r * 0.65f, c.Y + (float)Math.Sin(s) * r * 0.65f);
                }
            }
        }
    }
}
