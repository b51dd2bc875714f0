using System;
using System.Drawing;
using System.Windows.Forms;

namespace FFTctrl
{
    /// <summary>
    /// Draws the amplitude spectra of channel A and B against frequency, with the DC values and
    /// the frequencies of the largest bins written at the top.
    /// </summary>
    public class MYFFTctrl : UserControl
    {
        public Pen GraphPen = new Pen(Color.FromArgb(6, 221, 238), 1f);
        public Pen GraphPen2 = new Pen(Color.FromArgb(225, 225, 0), 1f);

        private Color m_BkColor = Color.FromArgb(255, 13, 33, 51);
        private readonly string[] m_Texts = { "", "", "", "" };
        private double[] m_Amplitude = new double[0];
        private double[] m_Amplitude2 = new double[0];
        private double m_FreqPerBin;
        private double m_PeakFreq;
        private int m_ChannelMask;
        private double m_AmpA = 1, m_AmpB = 1;

        public MYFFTctrl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Vertical magnification of each channel; scaleA and scaleB are the volts of the full
        /// scale they stand for.
        /// </summary>
        public void setChanAmp(double ampA, double ampB, double scaleA, double scaleB)
        {
            m_AmpA = ampA;
            m_AmpB = ampB;
        }

        /// <summary>
        /// Text slots: 0 DC and 1 frequency of CH1, 2 DC and 3 frequency of CH2; 4 and 5 clear CH1
        /// and CH2.
        /// </summary>
        public void setFFtAmplitude(byte slot, string text)
        {
            if (slot == 4 || slot == 5)
            {
                m_Texts[(slot - 4) * 2] = m_Texts[(slot - 4) * 2 + 1] = "";
            }
            else if (slot < 4)
            {
                m_Texts[slot] = text;
            }
            Invalidate();
        }

        public void setBkGraphColor(Color color)
        {
            m_BkColor = color;
            Invalidate();
        }

        /// <summary>
        /// Takes the spectra to draw: amplitudes in sample codes, bins wide freqTrans kHz each.
        /// freq1 is the largest component of CH1, marked on the plot.
        /// </summary>
        public void ChartFFT(byte scale, double[] amplitude, double[] angle, double[] amplitude2, double freqTrans,
            double dc, double altitude, double freq1, int channelMask, int bins)
        {
            bins = Math.Min(bins, Math.Min(amplitude.Length, amplitude2.Length));
            m_Amplitude = new double[bins];
            m_Amplitude2 = new double[bins];
            Array.Copy(amplitude, m_Amplitude, bins);
            Array.Copy(amplitude2, m_Amplitude2, bins);
            m_FreqPerBin = freqTrans;
            m_PeakFreq = freq1;
            m_ChannelMask = channelMask;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(m_BkColor);
            Rectangle r = new Rectangle(4, 18, Math.Max(1, Width - 8), Math.Max(1, Height - 60));
            using (Font font = new Font("Arial", 8f))
            using (Pen grid = new Pen(Color.FromArgb(90, 110, 130)))
            {
                grid.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                for (int i = 0; i <= 10; i++)
                {
                    float x = r.Left + i * r.Width / 10f;
                    g.DrawLine(grid, x, r.Top, x, r.Bottom);
                    g.DrawString((i * m_Amplitude.Length * m_FreqPerBin / 10).ToString("0.###") + (i == 10 ? "kHz" : ""),
                        font, Brushes.White, Math.Min(x, Width - 70), r.Bottom + 2);
                }
                g.DrawString(string.Format("A: {0} {1}   B: {2} {3}", m_Texts[1], m_Texts[0], m_Texts[3], m_Texts[2]),
                    font, Brushes.White, 4, 2);
                if ((m_ChannelMask & 0x01) != 0)
                {
                    DrawSpectrum(g, r, m_Amplitude, m_AmpA, GraphPen);
                }
                if ((m_ChannelMask & 0x10) != 0)
                {
                    DrawSpectrum(g, r, m_Amplitude2, m_AmpB, GraphPen2);
                }
                if (m_FreqPerBin > 0 && m_Amplitude.Length > 0 && (m_ChannelMask & 0x01) != 0)
                {
                    float x = (float)(r.Left + m_PeakFreq / m_FreqPerBin * r.Width / m_Amplitude.Length);
                    g.DrawLine(Pens.Orange, x, r.Top, x, r.Bottom);
                }
            }
        }

        /// <summary>
        /// A full-swing sine (amplitude 127.5 codes) reaches the top at magnification 1.
        /// </summary>
        private static void DrawSpectrum(Graphics g, Rectangle r, double[] amplitude, double amp, Pen pen)
        {
            if (amplitude.Length < 2)
            {
                return;
            }
            PointF[] points = new PointF[amplitude.Length];
            for (int k = 0; k < amplitude.Length; k++)
            {
                double h = Math.Min(1.0, amplitude[k] * amp / 127.5);
                points[k] = new PointF(r.Left + k * r.Width / (float)amplitude.Length, (float)(r.Bottom - h * r.Height));
            }
            g.DrawLines(pen, points);
        }
    }
}
