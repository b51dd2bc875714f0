/*
 * Decodes CAN frames from one or two byte-sampled traces in native memory and paints the result
 * over the graph control's waveform. Draw labels the channels, thresholds 499 samples per channel
 * into 500-slot bit buffers and passes them to the Solve methods. Processing run-length encodes a
 * buffer into tsdatacompress, takes the most common run length as the bit width and turns each run
 * into a whole number of bits. The Solve_*_1 methods walk those runs as a field-by-field state
 * machine for data frames into result_1, and the Solve_*_2 methods do the same for remote frames
 * into result_2, each trying a standard and then an extended layout from every unowned dominant
 * run. The run list, bit width and Isbitwid flag are shared: the first Solve in a Draw builds
 * them, later ones reuse them unless a wrapper clears Isbitwid, and accepted frames claim their
 * runs through IsOwner so later attempts stop at them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WindowsApplication1.graph.Decoder.Model.CAN;

namespace LinearGradientButtonLib
{
    /// <summary>
    /// All decoding state lives in instance fields that persist between Draw calls: the label
    /// texts, the four bit buffers, the run list, the bit width and the two result lists. Every
    /// decoding method is private and reached from Draw, which resets the run state and clears both
    /// result lists before decoding, so nothing decoded in one Draw is painted by the next.
    /// </summary>
    class CAN : Coders
    {
        /// <summary>
        /// Keeps the graph control whose parameters, sample pointers, fonts and layout positions
        /// Draw reads on every call; Draw returns at once while m_graph is null, so a null argument
        /// only disables drawing.
        /// </summary>
        public CAN(UserControl1 GraphCtrl)
            : base()
        {
            m_graph = GraphCtrl;
            Pen_Trigger.DashStyle = DashStyle.DashDot;
        }

        public override void Refresh()
        {
            base.Refresh();
        }
        /// <summary>
        /// Starting size of a channel tag; Draw overwrites both values with the measured size of
        /// the label text before each tag is built, so these numbers only matter until the first
        /// Draw.
        /// </summary>
        float m_TipsRect_L = 20, m_TipsRect_H = 12;
        /// <summary>
        /// Label texts persist across calls. Draw changes them only for sdLine and link-mode values
        /// it recognises, so an unexpected link mode keeps whatever text the previous Draw set.
        /// </summary>
        string m_TextA = "CAN", m_TextB = "CAN";
        /// <summary>
        /// Brush roles as used by Draw: coderA and coderB fill the channel A and B tags, coderT
        /// writes the tag text, coderAF fills SOF boxes, digit ellipses and frame badges, coder1 to
        /// coder5 fill the identifier, control, data, CRC and ACK groups, and coder_White writes
        /// every digit, label and value drawn over them.
        /// </summary>
        SolidBrush m_Sbrush_coderA = new SolidBrush(Color.Yellow),
                   m_Sbrush_coderB = new SolidBrush(Color.Red),
                   m_Sbrush_coderT = new SolidBrush(Color.Black),
                   m_Sbrush_coderAF = new SolidBrush(Color.FromArgb(255, 84, 82, 100)),
                   m_Sbrush_coder_White = new SolidBrush(Color.White),
                   m_Sbrush_coder_Black = new SolidBrush(Color.Black),
                   m_Sbrush_coder1 = new SolidBrush(Color.FromArgb(255, 255, 175, 55)),
                   m_Sbrush_coder2 = new SolidBrush(Color.FromArgb(255, 139, 203, 142)),
                   m_Sbrush_coder3 = new SolidBrush(Color.FromArgb(255, 131, 142, 207)),
                   m_Sbrush_coder4 = new SolidBrush(Color.FromArgb(255, 111, 187, 247)),
                   m_Sbrush_coder5 = new SolidBrush(Color.FromArgb(255, 191, 115, 204));
        /// <summary>
        /// m_Pen_Black outlines every frame box in both rows.
        /// </summary>
        Pen m_Pen_White = new Pen(Color.White, 1), m_Pen_Black = new Pen(Color.Black, 1);
        Pen Pen_Trigger = new Pen(Color.FromArgb(75, 255, 0, 0), 2);
        /// <summary>
        /// Works in stages and returns at the first one that cannot go on: channel tags,
        /// thresholding samples into bit buffers, decoding, per-run bit digits, then the frame
        /// boxes. Every check before decoding returns before Isbitwid and the result lists are
        /// reset, so an early return leaves the previous Draw's decode state in place but paints
        /// none of it.
        /// </summary>
        public override unsafe void Draw(Graphics g)
        {
            if (m_graph is null) { return; }
            #region DrawBitHead
            // sdLine 1 means one sampled trace and sdLine 2 two traces: the data stage reads
            // pGraphNativeMem alone for 1 and both pGraphNativeMem and pGraphNativeMem2 for 2. For
            // one trace the label follows linkModeS: 1 gives CAN, 2 CAN_H, 3 CAN_L.
            if (1 == m_graph.codersParams.pcan.sdLine)
            {
                switch (m_graph.codersParams.pcan.linkModeS)
                {
                    case 1:
                        m_TextA = "CAN";
                        break;
                    case 2:
                        m_TextA = "CAN_H";
                        break;
                    case 3:
                        m_TextA = "CAN_L";
                        break;
                    // Any other linkModeS leaves m_TextA as the previous Draw set it.
                    default: break;
                }
            }
            else if (2 == m_graph.codersParams.pcan.sdLine)
            {
                // For two traces linkModeD sets both tags. Mode 3 reverses mode 2, naming trace A
                // CAN_L and trace B CAN_H, which matches the thresholding below where mode 3 reads
                // A low-dominant and B high-dominant.
                switch (m_graph.codersParams.pcan.linkModeD)
                {
                    case 1:
                        m_TextA = m_TextB = "CAN";
                        break;
                    case 2:
                        m_TextA = "CAN_H";
                        m_TextB = "CAN_L";
                        break;
                    case 3:
                        m_TextA = "CAN_L";
                        m_TextB = "CAN_H";
                        break;
                    default: break;
                }
            }
            else
            {
                // Any other sdLine resets both texts to CAN; the data stage then builds no buffer
                // and runs no decoder.
                m_TextA = m_TextB = "CAN";
            }


            // Bit 0 (value 1) of m_channelMask enables the channel A tag and bit 4 (value 16) the
            // channel B tag; the data stage uses the same bits as preconditions for decoding. Tags
            // are drawn even when decoding later returns early.
            if (0 != (m_graph.m_channelMask & 1))
            {
                // The tag is sized to the measured label text, so CAN_H and CAN_L tags come out
                // wider than CAN ones.
                m_TipsRect_L = g.MeasureString(m_TextA, m_graph.AxislFont).Width;
                m_TipsRect_H = g.MeasureString(m_TextA, m_graph.AxislFont).Height;
                // The tag's left edge sits on the first large X grid position and its vertical
                // centre on the A decoder indicator: subtracting half the text height from
                // TriIndicatorPosDecodersA.Y makes a 12 px high tag run from 6 px above to 6 px
                // below that Y.
                PointF start = new PointF(m_graph.xLargeUnitPos[0],
                                          m_graph.TriIndicatorPosDecodersA.Y - m_TipsRect_H / 2);
                // TriRect adds a 6 px arrow point beyond the text width, so the shape is 6 px
                // wider than the measured text.
                GraphicsPath trigrect = TriRect(start, m_TipsRect_H, m_TipsRect_L);
                g.FillPath(m_Sbrush_coderA, trigrect);
                // Text starts 2 px in from the tag's left edge, inside the rectangular part of the
                // shape.
                g.DrawString(m_TextA, m_graph.AxislFont, m_Sbrush_coderT, new PointF(start.X + 2, start.Y));
            }
            // Channel B's tag additionally needs the two-trace mode, since one-trace modes never
            // name a B signal; its vertical centre comes from the B decoder indicator instead.
            if (0 != (m_graph.m_channelMask & 16) && 2 == m_graph.codersParams.pcan.sdLine)
            {
                m_TipsRect_L = g.MeasureString(m_TextB, m_graph.AxislFont).Width;
                m_TipsRect_H = g.MeasureString(m_TextB, m_graph.AxislFont).Height;
                PointF start = new PointF(m_graph.xLargeUnitPos[0],
                                          m_graph.TriIndicatorPosDecodersB.Y - m_TipsRect_H / 2);
                GraphicsPath trigrect = TriRect(start, m_TipsRect_H, m_TipsRect_L);
                g.FillPath(m_Sbrush_coderB, trigrect);
                g.DrawString(m_TextB, m_graph.AxislFont, m_Sbrush_coderT, new PointF(start.X + 2, start.Y));
            }
            #endregion
            #region DrawData

            // dataType is a bit set read by the decode stage: bit 0 asks for data frames and bit 1
            // for remote frames, so 0 requests nothing and Draw ends after the tags.
            if (m_graph.codersParams.pcan.dataType == 0)
                return;
            if (2 == m_graph.codersParams.pcan.sdLine)
            {
                // Two-trace decoding needs m_channelMask to equal exactly 17, both the A bit (1)
                // and the B bit (16) with no other bit set; a mask of 19, for example, also stops
                // here even though both channel bits are on.
                if (17 != m_graph.m_channelMask) { return; }
            }
            else if (1 == m_graph.codersParams.pcan.sdLine)
            {
                // One-trace decoding only needs the A bit, whatever else the mask holds.
                if (0 == (m_graph.m_channelMask & 1)) { return; }
            }
            if (2 == m_graph.codersParams.pcan.sdLine)
            {
                // Both native sample pointers must be set before any byte is read through them;
                // the one-trace path checks only the first.
                if (IntPtr.Zero == m_graph.pGraphNativeMem
                    || IntPtr.Zero == m_graph.pGraphNativeMem2)
                    return;
            }
            else if (1 == m_graph.codersParams.pcan.sdLine)
            {
                if (IntPtr.Zero == m_graph.pGraphNativeMem)
                    return;
            }
            // 计算采样点间隔
            double secondsPerDiv = m_graph.m_DataNumPerPixar / 100.0 * m_graph.m_Timescale;
            // The ratio m_DataNumPerPixar / 100 × m_Timescale must reach 4, otherwise Draw ends
            // without decoding. With m_DataNumPerPixar 200 and m_Timescale 2 the ratio is 4 and
            // decoding goes on; with m_Timescale 1 it is 2 and Draw returns.
            if (secondsPerDiv < 4)
                return;
            double TimeScale = secondsPerDiv;
            // Because every value below 4 already returned, this cap always leaves TimeScale at
            // exactly 4, so each sample index below is pnt + 4 × i and the 499 samples span bytes
            // pnt to pnt + 1992 of each native buffer.
            if (TimeScale > 4)
            {
                TimeScale = 4;
            }
            // m_TrigIndex is the byte offset in the native buffers where the decoded window
            // starts; every read below is relative to it.
            int pnt = m_graph.m_TrigIndex;
            int gd = 0;
            int temp = 0;
            // Isdata becomes true once any sample marks a buffer slot; it stops decoding of
            // buffers that stayed all 1.
            bool Isdata = false;

            if (1 == m_graph.codersParams.pcan.sdLine)  //单线
            {
                // m starts at 0 and d1 at 255, so the first sample replaces both and after the
                // scan they hold the trace's true maximum and minimum; nu is overwritten before it
                // is used.
                byte d = 0, m = 0, d1 = 255, nu = 255;
                byte* ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem;
                temp = 0;
                // First pass over the 499 samples: the extremes are used to reject a flat trace
                // and to place the first threshold.
                for (int i = 0; i < 499; i++)
                {
                    gd = (int)(i * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d > m)
                    {
                        m = d;
                    }
                    if (d < d1)
                    {
                        d1 = d;
                    }
                }
                // Interval is the smallest spread, in raw sample units, accepted as a real signal:
                // 0.5 divided by channel A's tempscalechA, truncated. With tempscalechA 0.02 the
                // limit is 25, so a trace whose maximum and minimum differ by 25 or less is
                // treated as idle and Draw returns.
                int Interval = (int)(0.5 / m_graph.codersParams.pup.tempscalechA);
                int ma = m - d1;
                if (ma <= Interval)
                {
                    return;
                }
                // The first threshold is the midpoint of the extremes: minimum 60 and maximum 180
                // give ma 120 and nu 60 + 60 = 120.
                nu = (byte)(ma / 2 + d1);
                int _begin = 0;
                int _end = 499;
                // _begin stops at the first sample at or above the midpoint, or at 499 when none
                // is.
                for (; _begin < 499; _begin++)
                {
                    gd = (int)(_begin * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d >= nu)
                    {
                        break;
                    }
                }
                // _end stops at the last sample at or above the midpoint, or at -1 when none is.
                // Its scan starts at index 499, one past the sampling loops, so it reads byte pnt
                // + 1996; each native buffer must hold at least pnt + 1997 bytes.
                for (; _end >= 0; _end--)
                {
                    gd = (int)(_end * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d >= nu)
                    {
                        break;
                    }
                }
                // No sample reached the midpoint from either end, or only one did, so there is no
                // signal to decode.
                if (_end <= 0 || _begin >= 499 || _begin == _end)
                {
                    return;
                }
                // The refined threshold is the mean of the samples from the first high sample up
                // to, not including, the last one, so it leans toward the level the signal holds
                // longest in that span. Half the span at 180 and half at 60 gives 120; three
                // quarters at 180 and a quarter at 60 gives 150.
                temp = 0;
                int ret = 0;
                for (; _begin < _end; _begin++)
                {
                    gd = (int)(_begin * TimeScale + pnt);
                    d = *(ptr + gd);
                    temp += d;
                    ret++;
                }
                // The guard above makes _begin less than _end, so ret is at least 1 and the mean
                // of byte values fits back into a byte.
                nu = (byte)(temp / ret);
                // Every slot of both buffers restarts at 1; the sampling loops below write only
                // indices 0 to 498, so index 499 always stays 1 and every buffer ends in a 1.
                for (int i = 0; i < m_buffA.Length; i++)
                {
                    m_buffA[i] = 1;
                    m_buffA_[i] = 1;
                }
                // The minimum sample and the refined threshold serve as indices into
                // m_index_BiasArray0, and the float results are Y coordinates: nfTriggerA centres
                // the bit digits and nfTrigrMin places the frame boxes.
                nfTrigrMin = m_graph.m_index_BiasArray0[d1];
                nfTriggerA = m_graph.m_index_BiasArray0[nu];
                // Mode 1 fills both polarities of the one trace: in m_buffA a sample at or above
                // the threshold becomes 0, in m_buffA_ a sample below it becomes 0. The decoders
                // take 0 as the dominant level (a frame must begin with a 0), so m_buffA reads the
                // trace high-dominant and m_buffA_ low-dominant, and the decode stage tries both.
                if (1 == m_graph.codersParams.pcan.linkModeS)
                {
                    for (int i = 0; i < 499; i++)
                    {
                        gd = (int)(i * TimeScale + pnt);
                        d = *(ptr + gd);
                        if (d >= nu)
                        {
                            m_buffA[i] = 0;
                            if (!Isdata) { Isdata = true; }
                        }
                        // Each sample sets exactly one of the two buffers, so in this mode Isdata
                        // is true after the first sample.
                        if (d < nu)
                        {
                            m_buffA_[i] = 0;
                            if (!Isdata) { Isdata = true; }
                        }
                    }
                }
                else if (2 == m_graph.codersParams.pcan.linkModeS)
                {
                    // Mode 2 (CAN_H) builds only the high-dominant buffer: samples at or above nu
                    // become 0 in m_buffA and m_buffA_ stays all 1.
                    for (int i = 0; i < 499; i++)
                    {
                        gd = (int)(i * TimeScale + pnt);
                        d = *(ptr + gd);
                        if (d >= nu)
                        {
                            m_buffA[i] = 0;
                            if (!Isdata) { Isdata = true; }
                        }

                    }
                }
                else if (3 == m_graph.codersParams.pcan.linkModeS)
                {
                    // Mode 3 (CAN_L) builds only the low-dominant buffer: samples below nu become
                    // 0 in m_buffA_ and m_buffA stays all 1.
                    for (int i = 0; i < 499; i++)
                    {
                        gd = (int)(i * TimeScale + pnt);
                        d = *(ptr + gd);
                        if (d < nu)
                        {
                            m_buffA_[i] = 0;
                            if (!Isdata) { Isdata = true; }
                        }
                    }
                }
                // Reached with Isdata false only in modes 2 and 3 when no sample crossed the
                // threshold in the needed direction, or when linkModeS is outside 1 to 3 so no
                // loop ran.
                if (!Isdata) { return; }
            }
            else if (2 == m_graph.codersParams.pcan.sdLine)
            {
                // Two-trace path: channel A and channel B each get the one-trace path's min and
                // max scan, spread check and threshold refinement, each with its own scale factor,
                // and either channel being flat or lacking a high span ends Draw.
                int v1 = 0, v2 = 0;
                byte d = 0, m = 0;
                byte nu = 0, nu2 = 0, d1 = 255, dmin = 0;
                #region ptr
                // Channel A first, read from the first native buffer.
                byte* ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem;
                temp = 0;
                for (int i = 0; i < 499; i++)
                {
                    gd = (int)(i * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d > m)
                    {
                        m = d;
                    }
                    if (d < d1)
                    {
                        d1 = d;
                    }
                }
                // Channel A's spread limit uses tempscalechA, as in the one-trace path.
                int Interval = (int)(0.5 / m_graph.codersParams.pup.tempscalechA);
                int ma = m - d1;
                if (ma <= Interval)
                {
                    return;
                }
                nu = (byte)(ma / 2 + d1);
                int _begin = 0;
                int _end = 499;
                for (; _begin < 499; _begin++)
                {
                    gd = (int)(_begin * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d >= nu)
                    {
                        break;
                    }
                }
                for (; _end >= 0; _end--)
                {
                    gd = (int)(_end * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d >= nu)
                    {
                        break;
                    }
                }
                // Same guard as the one-trace path; here it ends Draw before channel B is examined
                // at all.
                if (_end <= 0 || _begin >= 499 || _begin == _end)
                {
                    return;
                }
                temp = v1 = 0;
                for (; _begin < _end; _begin++)
                {
                    gd = (int)(_begin * TimeScale + pnt);
                    d = *(ptr + gd);
                    temp += d;
                    v1++;
                }
                // nu becomes channel A's refined threshold; v1 is at least 1 because of the guard
                // above.
                nu = (byte)(temp / v1);
                #endregion
                #region ptr2
                // d1 is reused for channel B, so channel A's minimum is saved in dmin first;
                // nfTrigrMin is later looked up from it, so in two-trace mode the frame boxes are
                // still placed relative to channel A's lowest sample.
                dmin = d1;
                m = 0;
                d1 = 255;
                // From here ptr reads channel B, the second native buffer, with the same start
                // offset and sampling step as channel A.
                ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem2;
                temp = 0;
                for (int i = 0; i < 499; i++)
                {
                    gd = (int)(i * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d > m)
                    {
                        m = d;
                    }
                    if (d < d1)
                    {
                        d1 = d;
                    }
                }
                // Channel B's spread limit uses its own tempscalechB, so the two traces can have
                // different acceptance limits; with tempscalechB 0.01 the limit is 50.
                Interval = (int)(0.5 / m_graph.codersParams.pup.tempscalechB);
                ma = m - d1;
                if (ma <= Interval)
                {
                    return;
                }
                // nu2 is channel B's midpoint threshold, refined below exactly like nu.
                nu2 = (byte)(ma / 2 + d1);
                _begin = 0;
                _end = 499;
                for (; _begin < 499; _begin++)
                {
                    gd = (int)(_begin * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d >= nu2)
                    {
                        break;
                    }
                }
                for (; _end >= 0; _end--)
                {
                    gd = (int)(_end * TimeScale + pnt);
                    d = *(ptr + gd);
                    if (d >= nu2)
                    {
                        break;
                    }
                }
                if (_end <= 0 || _begin >= 499 || _begin == _end)
                {
                    return;
                }
                temp = v2 = 0;
                for (; _begin < _end; _begin++)
                {
                    gd = (int)(_begin * TimeScale + pnt);
                    d = *(ptr + gd);
                    temp += d;
                    v2++;
                }
                nu2 = (byte)(temp / v2);
                #endregion
                // All four buffers restart at 1; as in the one-trace path only indices 0 to 498
                // are written, so each ends in a 1.
                for (int i = 0; i < m_buffA.Length; i++)
                {
                    m_buffA[i] = 1;
                    m_buffA_[i] = 1;
                    m_buffB[i] = 1;
                    m_buffB_[i] = 1;
                }
                nfTrigrMin = m_graph.m_index_BiasArray0[dmin];
                nfTriggerA = m_graph.m_index_BiasArray0[nu];
                // Channel B's threshold is looked up in the second table, m_index_BiasArray1,
                // while channel A's values come from m_index_BiasArray0.
                nfTriggerB = m_graph.m_index_BiasArray1[nu2];
                // Mode 1 builds both polarities of both traces; channel B is thresholded only if
                // channel A's pass marked something, and since channel A's pass marks every sample
                // in this mode, B is always filled.
                if (1 == m_graph.codersParams.pcan.linkModeD)
                {
                    #region mode
                    Isdata = false;
                    int i;
                    ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem;
                    for (i = 0; i < 499; i++)
                    {
                        gd = (int)(i * TimeScale + pnt);
                        d = *(ptr + gd);
                        if (d >= nu)
                        {
                            m_buffA[i] = 0;
                            if (!Isdata) { Isdata = true; }
                        }
                        if (d < nu)
                        {
                            m_buffA_[i] = 0;
                            if (!Isdata) { Isdata = true; }
                        }
                    }
                    // Isdata is reset and reused as the channel B flag, so the check after all
                    // modes reflects channel B.
                    if (Isdata)
                    {
                        Isdata = false;
                        ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem2;
                        for (i = 0; i < 499; i++)
                        {
                            gd = (int)(i * TimeScale + pnt);
                            d = *(ptr + gd);
                            if (d >= nu2)
                            {
                                m_buffB[i] = 0;
                                if (!Isdata) { Isdata = true; }
                            }
                            if (d < nu2)
                            {
                                m_buffB_[i] = 0;
                                if (!Isdata) { Isdata = true; }
                            }
                        }
                    }
                    #endregion
                }
                else if (2 == m_graph.codersParams.pcan.linkModeD)
                {
                    #region mode
                    // Mode 2 (A named CAN_H, B named CAN_L): channel A's high samples become 0 in
                    // m_buffA and channel B's low samples become 0 in m_buffB_, both read so that
                    // 0 is dominant. Channel B is examined only when channel A had at least one
                    // sample at or above nu.
                    Isdata = false;
                    int i;
                    ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem;
                    for (i = 0; i < 499; i++)
                    {
                        gd = (int)(i * TimeScale + pnt);
                        d = *(ptr + gd);
                        if (d >= nu)
                        {
                            m_buffA[i] = 0;
                            if (!Isdata) { Isdata = true; }
                        }

                    }
                    if (Isdata)
                    {
                        Isdata = false;
                        ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem2;
                        for (i = 0; i < 499; i++)
                        {
                            gd = (int)(i * TimeScale + pnt);
                            d = *(ptr + gd);
                            if (d < nu2)
                            {
                                m_buffB_[i] = 0;
                                if (!Isdata) { Isdata = true; }
                            }
                        }
                    }
                    #endregion
                }
                else if (3 == m_graph.codersParams.pcan.linkModeD)
                {
                    #region mode
                    // Mode 3 (A named CAN_L, B named CAN_H): channel A's low samples become 0 in
                    // m_buffA_ and channel B's high samples become 0 in m_buffB, again examined
                    // only after A marked something.
                    Isdata = false;
                    int i;
                    ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem;
                    for (i = 0; i < 499; i++)
                    {
                        gd = (int)(i * TimeScale + pnt);
                        d = *(ptr + gd);
                        if (d < nu)
                        {
                            m_buffA_[i] = 0;
                            if (!Isdata) { Isdata = true; }
                        }
                    }
                    if (Isdata)
                    {
                        Isdata = false;
                        ptr = (byte*)(IntPtr)m_graph.pGraphNativeMem2;
                        for (i = 0; i < 499; i++)
                        {
                            gd = (int)(i * TimeScale + pnt);
                            d = *(ptr + gd);
                            if (d >= nu2)
                            {
                                m_buffB[i] = 0;
                                if (!Isdata) { Isdata = true; }
                            }
                        }
                    }
                    #endregion
                }
                // False here when channel B marked nothing, when channel A marked nothing so B was
                // skipped, or when linkModeD is outside 1 to 3.
                if (!Isdata) { return; }
            }
            // Per-Draw reset. Whichever Solve call runs Processing first sets Isbitwid and
            // nbitwidth. A later Solve call in this Draw reuses that run list and bit width and
            // does not encode its own buffer, unless a two-buffer Solve clears Isbitwid to try its
            // other buffer. Data frames found here fix the runs for the remote frames.
            Isbitwid = false;
            // -1 stands for no known bit width until a Processing call in this Draw finds one.
            nbitwidth = -1;
            // bl records whether any decoder accepted at least one frame; without one, only the
            // bit digits are drawn.
            bool bl = false;
            // result_1 must be cleared here because a Draw that asks only for remote frames never
            // calls a data-frame decoder, and last Draw's frames would otherwise stay in the list
            // for the drawing and for the result_1.Count checks in the remote-frame wrappers.
            result_1.Clear();
            result_2.Clear();

            #region decode
            // One trace: the buffers passed follow the thresholding, both polarities for mode 1,
            // only m_buffA for mode 2 and only m_buffA_ for mode 3.
            if (1 == m_graph.codersParams.pcan.sdLine)
            {
                if (1 == m_graph.codersParams.pcan.linkModeS)
                {
                    // Data frames are decoded first; the first decoder to run builds the run list
                    // in Processing, and the remote-frame decoder then reuses it together with the
                    // data frames' IsOwner marks, so a run claimed by a data frame cannot start or
                    // lie inside a remote frame.
                    if (1 == (m_graph.codersParams.pcan.dataType & 1))
                        bl = Solve_s_1(m_buffA, m_buffA_);
                    // bl ends true if either the data-frame or the remote-frame decoder found a
                    // frame; the nested condition only raises it, never lowers it.
                    if (2 == (m_graph.codersParams.pcan.dataType & 2))
                        if (Solve_s_2(m_buffA, m_buffA_))
                            if (!bl) { bl = true; }
                }
                else if (2 == m_graph.codersParams.pcan.linkModeS)
                {
                    // Mode 2 decodes the high-dominant buffer alone, with the one-buffer decoders.
                    if (1 == (m_graph.codersParams.pcan.dataType & 1))
                        bl = Solve_s_1(m_buffA);
                    if (2 == (m_graph.codersParams.pcan.dataType & 2))
                        if (Solve_s_2(m_buffA))
                            if (!bl) { bl = true; }
                }
                else if (3 == m_graph.codersParams.pcan.linkModeS)
                {
                    // Mode 3 decodes the low-dominant buffer alone.
                    if (1 == (m_graph.codersParams.pcan.dataType & 1))
                        bl = Solve_s_1(m_buffA_);
                    if (2 == (m_graph.codersParams.pcan.dataType & 2))
                        if (Solve_s_2(m_buffA_))
                            if (!bl) { bl = true; }
                }
            }
            else if (2 == m_graph.codersParams.pcan.sdLine)
            {
                // Two traces: the two-buffer Solve_d methods merge their pair into one buffer in
                // which a slot is 0 when either trace marked it dominant, then decode that buffer
                // like a single trace.
                if (1 == m_graph.codersParams.pcan.linkModeD)
                {
                    // Mode 1 goes through the four-buffer wrappers, which try two pairings of the
                    // four buffers.
                    if (1 == (m_graph.codersParams.pcan.dataType & 1))
                        bl = Solve_d_1(m_buffA, m_buffA_, m_buffB, m_buffB_);
                    if (2 == (m_graph.codersParams.pcan.dataType & 2))
                        if (Solve_d_2(m_buffA, m_buffA_, m_buffB, m_buffB_))
                            if (!bl) { bl = true; }
                }
                else if (2 == m_graph.codersParams.pcan.linkModeD)
                {
                    // Mode 2 pairs A's high-dominant buffer with B's low-dominant buffer, the two
                    // buffers the thresholding filled for this mode.
                    if (1 == (m_graph.codersParams.pcan.dataType & 1))
                        bl = Solve_d_1(m_buffA, m_buffB_);
                    if (2 == (m_graph.codersParams.pcan.dataType & 2))
                        if (Solve_d_2(m_buffA, m_buffB_))
                            if (!bl) { bl = true; }

                }
                else if (3 == m_graph.codersParams.pcan.linkModeD)
                {
                    // Mode 3 pairs A's low-dominant buffer with B's high-dominant buffer.
                    if (1 == (m_graph.codersParams.pcan.dataType & 1))
                        bl = Solve_d_1(m_buffA_, m_buffB);
                    if (2 == (m_graph.codersParams.pcan.dataType & 2))
                        if (Solve_d_2(m_buffA_, m_buffB))
                            if (!bl) { bl = true; }
                }
            }
            #endregion
            // Isbitwid is true only if some Processing call in this Draw found a bit width, which
            // the digit drawing below needs; otherwise Draw ends with only the tags painted.
            if (!Isbitwid)
            {
                return;
            }
            // x is the screen X of buffer slot 0; every position below is x plus a slot index
            // times dat_pixel_width.
            float x = m_graph.xLargeUnitPos[0];
            // The plotted width divided among the 500 buffer slots: an m_X_pixarLenth of 1000
            // gives 2 px per slot.
            float dat_pixel_width = m_graph.m_X_pixarLenth / 500f;
            string datstr = "0";
            int bitIndex = 0;
            // Pixels per bit: nbitwidth 8 at 2 px per entry gives 16 px. digitOffset then becomes
            // the offset that centres a "0" glyph inside one bit cell.
            float datstr_w = nbitwidth * dat_pixel_width;
            float digitOffset = datstr_w / 2;
            float halfDigitWidth = g.MeasureString(datstr, m_graph.AxislFont).Width / 2;
            // With 16 px cells and a glyph 8 px wide, digitOffset ends as 8 − 4 = 4 px.
            digitOffset -= halfDigitWidth;
            // The ellipse behind each digit is 2 px taller than the glyph, and its top is drawn 1
            // px above the digit.
            float digitHeight = g.MeasureString(datstr, m_graph.AxislFont).Height + 2;
            PointF digitPos;
            digitPos = new PointF();
            // Digits sit on channel A's threshold line: nfTriggerA minus half a glyph height puts
            // their vertical centre on it.
            digitPos.Y = nfTriggerA - (g.MeasureString(datstr, m_graph.AxislFont).Height / 2);
            digitPos.X = x;
            // One pass over the runs in buffer order; digitPos.X tracks the left edge of the
            // current run.
            for (int i = 0; i < tsdatacompress.Count - 1; i++)
            {
                // Only classified runs get digits: BitWidth -1 means Processing left the run
                // unclassified and AmendCnt 0 means it was never corrected. The first run and,
                // through the loop bound, the last run get none; both touch an edge of the
                // 500-slot window.
                if (0 != i && -1 != tsdatacompress[i].BitWidth && 0 != tsdatacompress[i].AmendCnt)
                {
                    // The run's level, 0 or 1, printed once per bit it holds.
                    datstr = tsdatacompress[i].data.ToString();
                    bitIndex = 0;
                    // Digits are spaced at the nominal bit width from the run's start, not
                    // stretched to the run: a 23-slot run classified as 3 bits of width 8 gets
                    // digits at 0, 16 and 32 px (2 px per slot), while the next run starts 46 px
                    // on.
                    for (int j = 0; j < tsdatacompress[i].BitWidth; j++)
                    {
                        // The ellipse is a fixed 12 px wide and digitHeight (glyph height + 2) tall,
                        // placed against the digit's text origin.
                        g.FillEllipse(m_Sbrush_coderAF, digitPos.X + bitIndex * datstr_w + digitOffset - halfDigitWidth / 2, digitPos.Y - 1, 12, digitHeight);
                        g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, digitPos.X + bitIndex * datstr_w + digitOffset, digitPos.Y);
                        bitIndex++;
                    }
                }
                // The run's raw sample count, not its corrected AmendCnt, moves the pen, so each
                // run's digits start at that run's real position on the waveform even when earlier
                // runs were rounded.
                digitPos.X += tsdatacompress[i].count * dat_pixel_width;
            }

            // Without a decoded frame only the digits are drawn.
            if (!bl) { return; }
            datstr = "0";
            float boxLeft = 0;
            float rowOneTop = 0;//数据高度 框上
            float rowTwoTop = 0;//数据高度 框下
            float boxWidth = 0;//框width
            // Box height is a glyph height plus 4 px, leaving 2 px above and below the text drawn
            // at the box top plus 2.
            float text_height = g.MeasureString(datstr, m_graph.AxislFont).Height + 4;
            // Row one starts 10 px past the Y looked up for channel A's minimum sample; row two
            // follows it with a 2 px gap.
            rowOneTop = nfTrigrMin + 10;
            // Row two holds the per-field values drawn by the later loops, so both rows share
            // text_height.
            rowTwoTop = rowOneTop + text_height + 2;
            GraphicsPath boxPath = null;
            PointF pos = new PointF();
            float text_width = 0;
            float text_start = 0;
            // Row one of the data frames: coloured boxes naming the field groups, plus a numbered
            // badge above the frame. Each box runs from the start index of its first field to the
            // end index of its last field.
            for (int i = 0; i < result_1.Count; i++)
            {
                #region s标准帧
                // standard_Or_extension is 1 for frames accepted in the standard layout and 2 for
                // the extended layout; any other value draws nothing.
                if (1 == result_1[i].standard_Or_extension)
                {
                    #region 第一行
                    // The SOF box is filled and outlined but carries no label.
                    datstr = "SOF";
                    // An SOF from slot 40 to slot 48 at 2 px per slot gives a 16 px box starting
                    // 80 px right of x.
                    boxLeft = x + (result_1[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].s_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    // TriRectDat returns a box with pointed ends; it shifts its own copy of pos 1
                    // px left, which leaves pos here unchanged because PointF is a value type.
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coderAF, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);

                    // The ID box runs from the identifier's start through the RTR bit's end, so it
                    // covers both fields under one label.
                    boxLeft = x + (result_1[i].identify_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].std_rtr_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);

                    datstr = @"ID";
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    // Centring: a 60 px box and a 14 px label give text_start 23, leaving 23 px on
                    // each side. A label wider than its box gets a negative offset and overhangs
                    // both ends.
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    // Text is drawn 2 px below the box top, inside the 4 px of slack in
                    // text_height.
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = @"DLC";
                    // The DLC box covers IDE, r0 and DLC, from the IDE start through the DLC end.
                    boxLeft = x + (result_1[i].std_ide_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].std_dlc_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "Data";
                    // The Data box spans the data field's recorded start and end indices.
                    boxLeft = x + (result_1[i].data_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].data_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder3, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "CRC";
                    // The CRC box covers the 15-bit CRC sequence and its delimiter.
                    boxLeft = x + (result_1[i].crcSequence_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].crcBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "ACK";
                    // The ACK box covers the slot and the delimiter and has no label.
                    boxLeft = x + (result_1[i].ackSlot_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    #endregion
                    #region 第二行
                    datstr = "EOF";
                    #region
                    #region sof
                    // The badge marks the frame kind, "1" for a data frame and "2" for a remote
                    // frame; its text is centred on the whole frame, from the SOF start to the ACK
                    // delimiter end.
                    datstr = "1";
                    boxLeft = x + (result_1[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    // Net effect of the two adjustments: the badge text sits text_height − 2 px
                    // above row one's top, just over the boxes.
                    pos.Y -= text_height;
                    // The badge background starts half a text width minus 1.5 px left of the text
                    // origin and is text_width + 3 wide and text_height − 4 tall: a 10 px text
                    // gives a 13 px rectangle running from 3.5 px left of the text origin to 9.5
                    // px right of it.
                    g.FillRectangle(m_Sbrush_coderAF, pos.X - (text_width / 2) + 1.5f, pos.Y, text_width + 3, text_height - 4);
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    #endregion
                    #endregion
                    #endregion
                }
                #endregion
                #region e扩展帧
                else if (2 == result_1[i].standard_Or_extension)
                {
                    #region 第一行
                    // Extended data frames get the same five boxes and badge, with the ID and DLC
                    // groups bounded by the extended fields.
                    datstr = "SOF";
                    boxLeft = x + (result_1[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].s_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coderAF, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);

                    boxLeft = x + (result_1[i].identify_start * dat_pixel_width);
                    // The extended ID box runs from the base identifier through SRR, IDE, the
                    // 18-bit extension and RTR, ending at RTR's end.
                    boxWidth = (x + (result_1[i].ext_rtr_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);

                    datstr = @"ID";
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = @"DLC";
                    // The extended DLC box covers r1, r0 and DLC.
                    boxLeft = x + (result_1[i].ext_r1_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ext_dlc_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "Data";
                    boxLeft = x + (result_1[i].data_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].data_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder3, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "CRC";
                    boxLeft = x + (result_1[i].crcSequence_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].crcBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "ACK";
                    boxLeft = x + (result_1[i].ackSlot_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    #endregion
                    #region 第二行
                    #region
                    #region sof
                    // Same "1" badge as for standard data frames.
                    datstr = "1";
                    boxLeft = x + (result_1[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    pos.Y -= text_height;
                    g.FillRectangle(m_Sbrush_coderAF, pos.X - (text_width / 2) + 1.5f, pos.Y, text_width + 3, text_height - 4);
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);
                    
                    #endregion
                    #endregion
                    #endregion
                }
                #endregion
            }
            // Row one of the remote frames: the same boxes as for data frames except the Data box,
            // since the remote-frame decoder goes from DLC straight to the CRC.
            for (int i = 0; i < result_2.Count; i++)
            {
                #region s标准帧
                if (1 == result_2[i].standard_Or_extension)
                {
                    #region 第一行
                    datstr = "SOF";
                    boxLeft = x + (result_2[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].s_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coderAF, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);

                    boxLeft = x + (result_2[i].identify_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].std_rtr_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);

                    datstr = @"ID";
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = @"DLC";
                    boxLeft = x + (result_2[i].std_ide_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].std_dlc_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // The CRC box starts where the DLC box ends, because remote frames record no
                    // data field between them.
                    datstr = "CRC";
                    boxLeft = x + (result_2[i].crcSequence_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].crcBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "ACK";
                    boxLeft = x + (result_2[i].ackSlot_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    #endregion
                    #region 第二行
                    datstr = "EOF";
                    #region
                    #region sof
                    // Remote frames carry the badge "2", placed and backed exactly like the
                    // data-frame badge.
                    datstr = "2";
                    boxLeft = x + (result_2[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    pos.Y -= text_height;
                    g.FillRectangle(m_Sbrush_coderAF, pos.X - (text_width / 2) + 1.5f, pos.Y, text_width + 3, text_height - 4);
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    #endregion
                    #endregion
                    #endregion
                }
                #endregion
                #region e扩展帧
                else if (2 == result_2[i].standard_Or_extension)
                {
                    #region 第一行
                    // Extended remote frames: SOF, ID, DLC, CRC and ACK boxes bounded by the
                    // extended fields, again without a Data box.
                    datstr = "SOF";
                    boxLeft = x + (result_2[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].s_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coderAF, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);

                    // As for extended data frames, the ID box reaches through the RTR bit's end.
                    boxLeft = x + (result_2[i].identify_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ext_rtr_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);

                    datstr = @"ID";
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = @"DLC";
                    boxLeft = x + (result_2[i].ext_r1_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ext_dlc_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "CRC";
                    boxLeft = x + (result_2[i].crcSequence_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].crcBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "ACK";
                    boxLeft = x + (result_2[i].ackSlot_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    #endregion
                    #region 第二行
                    #region
                    #region sof
                    datstr = "2";
                    boxLeft = x + (result_2[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowOneTop;
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    pos.Y -= text_height;
                    g.FillRectangle(m_Sbrush_coderAF, pos.X - (text_width / 2) + 1.5f, pos.Y, text_width + 3, text_height - 4);
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);
                    
                    #endregion
                    #endregion
                    #endregion
                }
                #endregion
            }


            // Row two of the data frames: every field gets its own box in its group's colour,
            // holding the decoded value.
            for (int i = 0; i < result_1.Count; i++)
            {
                #region s标准帧
                if (1 == result_1[i].standard_Or_extension)
                {
                    // The SOF value is always 0 here, since the decoder accepts only a 0 bit as
                    // SOF.
                    datstr = $"{result_1[i].s_val}";
                    boxLeft = x + (result_1[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].s_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coderAF, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // The standard identifier in hex with at least two digits: 0x5 prints 05 and
                    // 0x123 prints 123. The mask keeps the last 11 bits shifted in.
                    datstr = $"{result_1[i].identify_val & 0x7FF:X2}";
                    boxLeft = x + (result_1[i].identify_start * dat_pixel_width);
                    // This identifier box ends at the identifier's own end, unlike row one's ID
                    // box, which extends through RTR.
                    boxWidth = (x + (result_1[i].identify_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // RTR, IDE and r0 values print in decimal; the data-frame decoder accepts only
                    // 0 for each of them.
                    datstr = $"{result_1[i].std_rtr_val}";
                    boxLeft = x + (result_1[i].std_rtr_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].std_rtr_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].std_ide_val}";
                    boxLeft = x + (result_1[i].std_ide_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].std_ide_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].std_r0_val}";
                    // r0's start index is std_r0_statrt, which the decoder sets to IDE's end.
                    boxLeft = x + (result_1[i].std_r0_statrt * dat_pixel_width);
                    boxWidth = (x + (result_1[i].std_r0_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // The DLC in hex: 8 prints 08 and 15 prints 0F, while the data box still holds
                    // at most 8 bytes.
                    datstr = $"{result_1[i].std_dlc_val:X2}";
                    boxLeft = x + (result_1[i].std_dlc_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].std_dlc_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // Data bytes in order, each as two hex digits and a space: bytes 0x12 and 0xAB
                    // give "12 AB ".
                    datstr = "";
                    for (int j = 0; j < result_1[i].data_val.Count; j++)
                    {
                        datstr += $"{result_1[i].data_val[j]:X2} ";
                    }
                    // The box width comes from the data field's indices, not from the text, so a
                    // long byte string centred in a narrow field overhangs it.
                    boxLeft = x + (result_1[i].data_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].data_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder3, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // The CRC prints as two hex groups, bits 8 to 14 then bits 0 to 7; in C# the
                    // shift binds tighter than the mask, so 0x4A3C prints "4A 3C" and only the low
                    // 15 bits appear.
                    datstr = $"{result_1[i].crcSequence_val >> 8 & 0x7F:X2} {result_1[i].crcSequence_val & 0xFF:X2}";
                    boxLeft = x + (result_1[i].crcSequence_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].crcSequence_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // Both delimiters always show 1 here, since the decoder rejects any other
                    // level for them.
                    datstr = $"{result_1[i].crcBorder_val}";
                    boxLeft = x + (result_1[i].crcBorder_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].crcBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // The ACK slot shows the level actually seen, 0 when the slot was dominant and
                    // 1 when it was recessive.
                    datstr = $"{result_1[i].ackSlot_val}";
                    boxLeft = x + (result_1[i].ackSlot_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ackSlot_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].ackBorder_val}";
                    boxLeft = x + (result_1[i].ackBorder_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);
                }
                #endregion
                #region e扩展帧
                else if (2 == result_1[i].standard_Or_extension)
                {
                    // Row two of an extended data frame, in the same colours as row one's groups.
                    datstr = $"{result_1[i].s_val}";
                    boxLeft = x + (result_1[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].s_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coderAF, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // The 29-bit identifier is the base part shifted up 18 bits ORed with the
                    // 18-bit extension: base 0x123 and extension 0x45 give 0x48C0045. The 0x7FF
                    // mask matters here because the extended attempt shifts its base identifier
                    // into the same result object the failed standard attempt used, so bits from
                    // that attempt can sit above bit 10.
                    datstr = $"{((result_1[i].identify_val & 0x7FF) << 18 | result_1[i].ext_id_entify_val):X2}";
                    boxLeft = x + (result_1[i].identify_start * dat_pixel_width);
                    // This box spans the whole identifier, base and extension, ending at the
                    // extension's end; SRR and IDE get no box of their own in row two.
                    boxWidth = (x + (result_1[i].ext_id_entify_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // RTR, r1 and r0 of an extended data frame, each accepted by the decoder only
                    // as 0.
                    datstr = $"{result_1[i].ext_rtr_val}";
                    boxLeft = x + (result_1[i].ext_rtr_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ext_rtr_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].ext_r1_val}";
                    boxLeft = x + (result_1[i].ext_r1_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ext_r1_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].ext_r0_val}";
                    // r0 starts at ext_r0_statrt, which the decoder sets to r1's end.
                    boxLeft = x + (result_1[i].ext_r0_statrt * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ext_r0_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // ext_dlc_val is the extended decoder's own DLC, kept apart from std_dlc_val.
                    datstr = $"{result_1[i].ext_dlc_val:X2}";
                    boxLeft = x + (result_1[i].ext_dlc_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ext_dlc_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = "";
                    for (int j = 0; j < result_1[i].data_val.Count; j++)
                    {
                        datstr += $"{result_1[i].data_val[j]:X2} ";
                    }
                    boxLeft = x + (result_1[i].data_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].data_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder3, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].crcSequence_val >> 8 & 0x7F:X2} {result_1[i].crcSequence_val & 0xFF:X2}";
                    boxLeft = x + (result_1[i].crcSequence_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].crcSequence_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].crcBorder_val}";
                    boxLeft = x + (result_1[i].crcBorder_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].crcBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].ackSlot_val}";
                    boxLeft = x + (result_1[i].ackSlot_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ackSlot_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_1[i].ackBorder_val}";
                    boxLeft = x + (result_1[i].ackBorder_start * dat_pixel_width);
                    boxWidth = (x + (result_1[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);
                }
                #endregion
            }

            // Row two of the remote frames: the same fields as for data frames without the data
            // bytes.
            for (int i = 0; i < result_2.Count; i++)
            {
                #region s标准帧
                if (1 == result_2[i].standard_Or_extension)
                {
                    datstr = $"{result_2[i].s_val}";
                    boxLeft = x + (result_2[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].s_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coderAF, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // Same masked hex identifier as for standard data frames.
                    datstr = $"{result_2[i].identify_val & 0x7FF:X2}";
                    boxLeft = x + (result_2[i].identify_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].identify_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // In a remote frame RTR is accepted only as 1, so this box always shows 1.
                    datstr = $"{result_2[i].std_rtr_val}";
                    boxLeft = x + (result_2[i].std_rtr_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].std_rtr_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].std_ide_val}";
                    boxLeft = x + (result_2[i].std_ide_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].std_ide_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].std_r0_val}";
                    boxLeft = x + (result_2[i].std_r0_statrt * dat_pixel_width);
                    boxWidth = (x + (result_2[i].std_r0_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].std_dlc_val:X2}";
                    boxLeft = x + (result_2[i].std_dlc_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].std_dlc_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // Same two-group CRC text as for data frames, covering the low 15 bits.
                    datstr = $"{result_2[i].crcSequence_val >> 8 & 0x7F:X2} {result_2[i].crcSequence_val & 0xFF:X2}";
                    boxLeft = x + (result_2[i].crcSequence_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].crcSequence_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].crcBorder_val}";
                    boxLeft = x + (result_2[i].crcBorder_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].crcBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].ackSlot_val}";
                    boxLeft = x + (result_2[i].ackSlot_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ackSlot_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].ackBorder_val}";
                    boxLeft = x + (result_2[i].ackBorder_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);
                }
                #endregion
                #region e扩展帧
                else if (2 == result_2[i].standard_Or_extension)
                {
                    datstr = $"{result_2[i].s_val}";
                    boxLeft = x + (result_2[i].s_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].s_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coderAF, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // Same 29-bit composition as for extended data frames.
                    datstr = $"{((result_2[i].identify_val & 0x7FF) << 18 | result_2[i].ext_id_entify_val):X2}";
                    boxLeft = x + (result_2[i].identify_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ext_id_entify_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    // An extended remote frame's RTR shows 1, while its r1 and r0 show 0.
                    datstr = $"{result_2[i].ext_rtr_val}";
                    boxLeft = x + (result_2[i].ext_rtr_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ext_rtr_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder1, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].ext_r1_val}";
                    boxLeft = x + (result_2[i].ext_r1_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ext_r1_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].ext_r0_val}";
                    boxLeft = x + (result_2[i].ext_r0_statrt * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ext_r0_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].ext_dlc_val:X2}";
                    boxLeft = x + (result_2[i].ext_dlc_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ext_dlc_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder2, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].crcSequence_val >> 8 & 0x7F:X2} {result_2[i].crcSequence_val & 0xFF:X2}";
                    boxLeft = x + (result_2[i].crcSequence_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].crcSequence_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].crcBorder_val}";
                    boxLeft = x + (result_2[i].crcBorder_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].crcBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder4, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].ackSlot_val}";
                    boxLeft = x + (result_2[i].ackSlot_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ackSlot_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);

                    datstr = $"{result_2[i].ackBorder_val}";
                    boxLeft = x + (result_2[i].ackBorder_start * dat_pixel_width);
                    boxWidth = (x + (result_2[i].ackBorder_end * dat_pixel_width)) - boxLeft;
                    pos.X = boxLeft;
                    pos.Y = rowTwoTop;
                    boxPath = TriRectDat(pos, text_height, boxWidth);
                    g.FillPath(m_Sbrush_coder5, boxPath);
                    g.DrawPath(m_Pen_Black, boxPath);
                    text_width = g.MeasureString(datstr, m_graph.AxislFont).Width;
                    text_start = boxWidth / 2 - text_width / 2;
                    pos.X = boxLeft + text_start;
                    pos.Y += 2;
                    g.DrawString(datstr, m_graph.AxislFont, m_Sbrush_coder_White, pos);
                }
                #endregion
            }



            #endregion
        }
        /// <summary>
        /// Builds a six-sided box: pointed left and right ends at mid height, with flat top and
        /// bottom edges inset by _p from each end. _p is 6 px for boxes wider than 6 px, 4 px for
        /// widths above 4 up to 6, and 2 px otherwise, so narrow boxes get smaller points.
        /// </summary>
        private GraphicsPath TriRectDat(PointF p, float height, float width)
        {
            int _p = 2;
            if (width > 6)
            {
                _p = 6;
            }
            else if (width > 4)
            {
                _p = 4;
            }
            else if (width > 2)
            {
                _p = 2;
            }
            else
            {
                _p = 2;
            }
            // p is a copy of the caller's point, so this 1 px shift left affects only the path
            // built here.
            p.X -= 1;
            GraphicsPath path_temp = new GraphicsPath();
            // Segments run clockwise from the left point: to the top-left inset, along the top,
            // down to the right point, to the bottom-right inset, along the bottom and back to the
            // left point. A 40 px box 16 px high at (100, 50) has, after the shift, its left point
            // at (99, 58) and its top edge from X 105 to 133.
            path_temp.AddLine(p.X, p.Y + height / 2, p.X + _p, p.Y);
            path_temp.AddLine(p.X + _p, p.Y, p.X + (width - _p), p.Y);
            path_temp.AddLine(p.X + (width - _p), p.Y, p.X + width, p.Y + height / 2);
            path_temp.AddLine(p.X + width, p.Y + height / 2, p.X + (width - _p), p.Y + height);
            path_temp.AddLine(p.X + (width - _p), p.Y + height, p.X + _p, p.Y + height);
            path_temp.AddLine(p.X + _p, p.Y + height, p.X, p.Y + height / 2);
            return path_temp;
        }
        /// <summary>
        /// 数据压缩
        /// </summary>
        List<CAN_DATACOMPRESS> tsdatacompress = new List<CAN_DATACOMPRESS>();
        /// <summary>
        /// Bit width in buffer slots, the most common run length found by Processing; -1 while none
        /// is known.
        /// </summary>
        int nbitwidth = -1;
        /// <summary>
        /// Largest slot difference from a whole number of bit widths that the first classification
        /// pass corrects; the second pass allows one slot more.
        /// </summary>
        int nThreshold = 1;
        /// <summary>
        /// True once Processing has built tsdatacompress and nbitwidth in the current Draw; while
        /// true the Solve methods skip Processing and decode the existing runs. Draw clears it
        /// before decoding, and the two-buffer wrappers clear it to force a rebuild from another
        /// buffer.
        /// </summary>
        bool Isbitwid;
        /// <summary>
        /// Turns a bit buffer into runs and classifies each run as a number of bits. Returns false
        /// when no bit width is found or no run fits it; once a bit width is found Isbitwid stays
        /// true even on a false return, so the list still serves the bit digits and later decoders.
        /// </summary>
        private bool Processing(byte[] buff)
        {
            tsdatacompress.Clear();
            // bdattemp is the level of the run being counted; it starts from slot 0, so the buffer
            // must not be empty.
            byte bdattemp = buff[0];
            int temp_cnt = 0;
            int temp1 = 0, temp2 = 0;
            CAN_DATACOMPRESS decmd = null;
            for (temp1 = 0; temp1 < buff.Length; temp1++)                                                           // 开始数据压缩
            {
                if (bdattemp == buff[temp1])
                {
                    temp_cnt++;
                }
                else
                {
                    // Each level change closes the run before it: dis_s is its first slot and
                    // dis_e one past its last. The buffer 1,1,0,0,0,1 closes (level 1, count 2,
                    // slots 0 to 2) at slot 2 and (level 0, count 3, slots 2 to 5) at slot 5; the
                    // last 1 is left for after the loop.
                    decmd = new CAN_DATACOMPRESS
                    {
                        data = bdattemp,
                        count = temp_cnt,
                        dis_s = temp1 - temp_cnt,
                        dis_e = temp1,
                        IsOwner = false,
                        AmendCnt = 0,
                        BitWidth = -1,
                        BitFill = false
                    };
                    tsdatacompress.Add(decmd);
                    bdattemp = buff[temp1];
                    temp_cnt = 1;
                }
            }
            // After the loop temp1 equals the buffer length, so the final run ends at the buffer
            // end: for 1,1,0,0,0,1 it is (level 1, count 1, slots 5 to 6). New runs start unowned,
            // unclassified (BitWidth -1, AmendCnt 0) and without a stuff mark.
            decmd = new CAN_DATACOMPRESS
            {
                data = bdattemp,
                count = temp_cnt,
                dis_s = temp1 - temp_cnt,
                dis_e = temp1,
                IsOwner = false,
                AmendCnt = 0,
                BitWidth = -1,
                BitFill = false
            };
            tsdatacompress.Add(decmd);
            // At least one run is always appended above, so this branch does not return for a
            // buffer with any slots.
            if (0 == tsdatacompress.Count)
            {
                return false;
            }
            // The bit width is the run length that occurs most often among all runs, including the
            // two runs cut by the window edges.
            nbitwidth = inlinebitwidth();
            if (-1 == nbitwidth)
            {
                return false;
            }
            //数据压缩结束
            Isbitwid = true;
            #region assort
            // Isbitwid is already true at this point, so every return from here on leaves the run
            // list and nbitwidth in use for the rest of the Draw.
            int tsdatacompresscount = tsdatacompress.Count;
            bool bl = false;
            int value = 0;
            int e = 0;
            // First pass: a run is classified when its length is within nThreshold slots of a
            // whole number of bit widths; BitWidth gets that number of bits and AmendCnt the
            // corrected slot count.
            for (int cnt = 0; cnt < tsdatacompresscount; cnt++)
            {
                value = tsdatacompress[cnt].count;
                if (value != nbitwidth)
                {
                    #region nbitwidth
                    if (value < nbitwidth)
                    {
                        // A short run counts as one bit only when at most nThreshold slots short:
                        // with nbitwidth 8 a 7-slot run becomes 1 bit with AmendCnt 8, while a
                        // 6-slot run is left for the second pass.
                        temp2 = nbitwidth - value;
                        if (temp2 <= nThreshold)
                        {
                            tsdatacompress[cnt].AmendCnt = nbitwidth;
                            tsdatacompress[cnt].BitWidth = 1;
                            if (!bl) { bl = true; }
                        }
                    }
                    else if (value > nbitwidth)
                    {
                        // Longer runs are split by the remainder after whole bit widths. With
                        // nbitwidth 8: 24 gives exactly 3 bits; 25 (remainder 1) rounds down to 3
                        // bits with AmendCnt 24; 23 (remainder 7, one short of a bit) rounds up to
                        // 3 bits with AmendCnt 24; 20 (remainder 4) stays unclassified.
                        temp2 = value % nbitwidth;
                        if (0 == temp2)
                        {
                            tsdatacompress[cnt].AmendCnt = tsdatacompress[cnt].count;
                            tsdatacompress[cnt].BitWidth = value / nbitwidth;
                            if (!bl) { bl = true; }
                        }
                        else if (temp2 <= nThreshold)
                        {
                            temp2 = value / nbitwidth;
                            tsdatacompress[cnt].AmendCnt = temp2 * nbitwidth;
                            tsdatacompress[cnt].BitWidth = temp2;
                            if (!bl) { bl = true; }
                        }
                        else if (temp2 + nThreshold == nbitwidth)
                        {
                            temp2 = value / nbitwidth + 1;
                            tsdatacompress[cnt].AmendCnt = temp2 * nbitwidth;
                            tsdatacompress[cnt].BitWidth = temp2;
                            if (!bl) { bl = true; }
                        }
                    }
                    #endregion
                }
                else if (value == nbitwidth)
                {
                    // A run exactly one bit width long is one bit and keeps its count.
                    temp2 = 1;
                    tsdatacompress[cnt].AmendCnt = tsdatacompress[cnt].count;
                    tsdatacompress[cnt].BitWidth = 1;
                    if (!bl) { bl = true; }
                }
            }
            // If no run fit any rule, the buffer holds nothing bit-shaped and Processing fails,
            // though Isbitwid is already true.
            if (!bl) { return false; }


            /*
            * 第二遍兼容
            */
            e = nThreshold + 1;
            // Second pass with tolerance e = nThreshold + 1 = 2: only runs the first pass left
            // unclassified, and only those next to a classified run, are retried with looser
            // rounding. Runs are updated in place from left to right, so a run fixed here already
            // counts as a classified left neighbour for the next one.
            for (int b = 0; b < tsdatacompresscount; b++)
            {
                if (0 == tsdatacompress[b].AmendCnt)
                {
                    value = -1;
                    {
                        #region
                        // The first run has only a right neighbour and the last only a left one; a
                        // run in between needs either. value stays -1 when no neighbour qualifies,
                        // and the run keeps BitWidth -1.
                        if (0 == b)
                        {
                            if (-1 != tsdatacompress[b + 1].BitWidth)
                            {
                                value = tsdatacompress[b].count;
                            }
                        }
                        else if (tsdatacompresscount - 1 == b)
                        {
                            if (-1 != tsdatacompress[b - 1].BitWidth)
                            {
                                value = tsdatacompress[b].count;
                            }
                        }
                        else
                        {
                            if ((-1 != tsdatacompress[b + 1].BitWidth) || (-1 != tsdatacompress[b - 1].BitWidth))
                            {
                                value = tsdatacompress[b].count;
                            }
                        }
                        #endregion
                    }
                    if (-1 != value)
                    {
                        #region
                        // A short run becomes one bit when at most e slots short: with nbitwidth 8
                        // a 6-slot run is now accepted, while a 5-slot run stays unclassified.
                        if (value < nbitwidth)
                        {
                            temp2 = nbitwidth - value;
                            if (temp2 <= e)
                            {
                                tsdatacompress[b].AmendCnt = nbitwidth;
                                tsdatacompress[b].BitWidth = 1;
                            }
                        }
                        else if (value > nbitwidth)
                        {
                            // Long runs with a remainder round to the nearer whole bit count, and
                            // a remainder of nbitwidth − e always rounds up. For nbitwidth 8: 20
                            // (remainder 4) gives 2 bits and AmendCnt 16, while 21 (remainder 5)
                            // and 22 (remainder 6) give 3 bits and AmendCnt 24. Remainders 0, 1
                            // and 7 never reach here, because the first pass took them.
                            temp2 = value % nbitwidth;
                            if (0 != temp2)
                            {
                                if (temp2 + e == nbitwidth)
                                {
                                    temp2 = value / nbitwidth + 1;
                                    tsdatacompress[b].AmendCnt = temp2 * nbitwidth;
                                    tsdatacompress[b].BitWidth = temp2;
                                }
                                else if (temp2 <= nbitwidth / 2)
                                {
                                    temp2 = value / nbitwidth;
                                    tsdatacompress[b].AmendCnt = temp2 * nbitwidth;
                                    tsdatacompress[b].BitWidth = temp2;
                                }
                                else if (temp2 > nbitwidth / 2)
                                {
                                    temp2 = value / nbitwidth + 1;
                                    tsdatacompress[b].AmendCnt = temp2 * nbitwidth;
                                    tsdatacompress[b].BitWidth = temp2;
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            #endregion
            return true;
        }
        /// <summary>
        /// Decodes data frames from the run list into result_1, building the list from buff first
        /// unless Isbitwid says it already exists, in which case buff is not read. For each start
        /// candidate it tries the standard layout and, if that fails, the extended layout from the
        /// same start. Returns true when at least one frame was accepted.
        /// </summary>
        private bool Solve_s_1(byte[] buff)
        {
            bool bdecode = false;
            // Reuse is what lets the remote-frame decoder see the IsOwner marks left by this one
            // within the same Draw.
            if (!Isbitwid)
            {
                if (!Processing(buff))
                {
                    return false;
                }
            }
            // Frames from earlier calls in the same Draw are dropped, so result_1 holds only this
            // call's frames.
            result_1.Clear();
            int tempcnt;
            bool bbreakstop = false, b1 = false;
            bool bl;
            int value = 0;
            int fieldBits = 0;
            int fieldStuffBits = 0;
            int fieldBitsRead = 0;
            int tempcntT;
            int tsdatacompresscount = tsdatacompress.Count;
            // Start candidates are scanned in run order. After a frame is accepted the scan simply
            // moves to the next run, and the runs that frame claimed are skipped by the ownership
            // test.
            for (int cnt = 0; cnt < tsdatacompresscount; cnt++)
            {
                // A frame can only start on an unowned run at level 0, the dominant level the SOF
                // bit needs.
                if (!tsdatacompress[cnt].IsOwner && 0 == tsdatacompress[cnt].data)
                {
                    // With idPenaltyZone set to 1 a start run must additionally be exactly 5 bits
                    // wide; every other dominant run is skipped as a start.
                    if (1 == m_graph.codersParams.pcan.idPenaltyZone)
                    {
                        if (!(5 == tsdatacompress[cnt].BitWidth))
                        {
                            continue;
                        }
                    }
                    // No run follows the candidate, so no frame can start here or at any later
                    // run.
                    if (cnt + 1 >= tsdatacompresscount) { break; }
                    // The run after the start must be unowned and recessive, so the start run
                    // holds SOF plus any leading dominant identifier bits.
                    if (!tsdatacompress[cnt + 1].IsOwner && 0 != tsdatacompress[cnt + 1].data)
                    {
                        bool bsolve_can1 = false;
                        // One result object serves the standard attempt and, if that fails, the
                        // extended attempt.
                        CAN_RESULT_1 temp = new CAN_RESULT_1();
                        tempcntT = cnt;
                        int dataByte = 0;
                        int dataByteBits = 0;
                        int bitFilltmp = 0;

                        bbreakstop = false;
                        // b1 enables stuff-bit handling; it goes false at the CRC delimiter, and
                        // stuff marks on later runs are then ignored.
                        b1 = true;
                        bl = false;
                        #region fillbit
                        // Stuff marks from the start run on: after every run exactly 5 bits wide
                        // the next run is flagged BitFill, its first bit being the stuff bit, and
                        // a flagged run that is itself 5 wide flags the next one too. Run widths
                        // 1, 5, 2, 5, 5, 1 flag the third, fifth and sixth runs; the start run
                        // itself is never flagged.
                        for (tempcnt = cnt; tempcnt < tsdatacompresscount; ++tempcnt)
                        {
                            var item = tsdatacompress[tempcnt];
                            if (!bl && 5 == item.BitWidth)
                            {
                                bl = true; continue;
                            }
                            if (bl)
                            {
                                item.BitFill = true;
                                bl = false;
                                if (5 == item.BitWidth)
                                {
                                    bl = true;
                                }
                            }
                        }
                        #endregion
                        // Field machine. value is the current field: 0 SOF, 1 identifier, 2 RTR, 3
                        // IDE, 4 r0, 5 DLC, 6 data, 7 CRC, 8 CRC delimiter, 9 ACK slot, 10 ACK
                        // delimiter. fieldBits is the bit count the field needs, fieldBitsRead the
                        // bits taken so far, and fieldStuffBits the stuff bits dropped inside the
                        // field. All four are reset whenever a field completes.
                        value = 0;
                        fieldBits = 1;
                        fieldBitsRead = 0;
                        fieldStuffBits = 0;
                        // Walks runs from the start, feeding each run's bits one at a time to the
                        // field machine.
                        for (tempcnt = tempcntT; tempcnt < tsdatacompresscount; tempcnt++)
                        {
                            var item = tsdatacompress[tempcnt];
                            // Reaching a run owned by an earlier frame ends the attempt without a
                            // frame.
                            if (item.IsOwner)
                            {
                                bbreakstop = true;
                                break;
                            }
                            // bitFilltmp is the index of the current bit within the run; it starts
                            // at 1 only for a flagged run whose stuff bit is dropped.
                            bitFilltmp = 0;
                            // A flagged run's first bit is a stuff bit and is not fed to the field
                            // machine. A one-bit flagged run is skipped whole. A longer one starts
                            // bitFilltmp at 1 so only its remaining bits are read, and
                            // fieldStuffBits counts the dropped bit so the field's estimated end
                            // still covers it.
                            if (b1 && item.BitFill)
                            {
                                if (1 == item.BitWidth)
                                {
                                    continue;
                                }
                                bitFilltmp = 1;
                                fieldStuffBits++;
                            }
                            bbreakstop = false;
                            // The do-while feeds bits bitFilltmp to BitWidth − 1 of the run.
                            // Because the body runs before the test, a run still marked BitWidth
                            // -1 feeds exactly one bit.
                            do
                            {
                                #region value

                                switch (value)
                                {
                                    case 0:
                                        // SOF must be 0; any other level ends the attempt.
                                        if (0 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.s_start = item.dis_s;
                                            temp.s_val = 0;
                                            fieldBitsRead++;
                                            // A single-bit field ends at the run's real end when
                                            // its run is one bit wide; otherwise the end is
                                            // estimated from the field's start. A SOF that begins
                                            // a 3-bit run at slot 40 with nbitwidth 8 gets s_end
                                            // 40 + 1 × 8 = 48.
                                            if (1 == item.BitWidth)
                                            {
                                                temp.s_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.s_end = temp.s_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 11;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            // Each field starts where the previous one ended, so
                                            // an estimated end carries forward into the next
                                            // field's start.
                                            temp.identify_start = temp.s_end;
                                        }

                                        break;
                                    case 1:
                                        // Identifier bits shift in most significant first, in
                                        // arrival order.
                                        temp.identify_val <<= 1;
                                        temp.identify_val |= item.data;
                                        fieldBitsRead++;
                                        if (fieldBitsRead == fieldBits)
                                        {
                                            // When the field's last bit is also the last bit of
                                            // its run (bitFilltmp + 1 equals BitWidth) the end
                                            // snaps to the run's dis_e; otherwise it is estimated.
                                            // An identifier starting at slot 48 that ends mid-run
                                            // after 11 bits and one dropped stuff bit ends at 48 +
                                            // 12 × 8 = 144.
                                            if (bitFilltmp + 1 == item.BitWidth)
                                            {
                                                temp.identify_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.identify_end = temp.identify_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 1;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.std_rtr_start = temp.identify_end;
                                        }
                                        break;
                                    case 2:
                                        // A data frame needs RTR 0; a 1 ends this attempt, and
                                        // such frames are left to the remote-frame decoder.
                                        if (0 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.std_rtr_val = 0;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.std_rtr_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.std_rtr_end = temp.std_rtr_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 1;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.std_ide_start = temp.std_rtr_end;
                                        }
                                        break;
                                    case 3:
                                        // IDE 0 selects the standard layout; a 1 ends this attempt
                                        // and lets the extended attempt below try the same start.
                                        if (0 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.std_ide_val = 0;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.std_ide_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.std_ide_end = temp.std_ide_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 1;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.std_r0_statrt = temp.std_ide_end;
                                        }
                                        break;
                                    case 4:
                                        // r0 must be 0 as well.
                                        if (0 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.std_r0_val = 0;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.std_r0_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.std_r0_end = temp.std_r0_statrt + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 4;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.std_dlc_start = temp.std_r0_end;
                                        }
                                        break;
                                    case 5:
                                        // The 4-bit DLC, most significant bit first.
                                        temp.std_dlc_val <<= 1;
                                        temp.std_dlc_val |= item.data;
                                        fieldBitsRead++;
                                        if (fieldBitsRead == fieldBits)
                                        {
                                            if (bitFilltmp + 1 == item.BitWidth)
                                            {
                                                temp.std_dlc_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.std_dlc_end = temp.std_dlc_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            // The data length is DLC × 8 bits, and DLC 9 to 15 mean
                                            // 8 bytes as in classical CAN: DLC 8 to 15 give 64 bits.
                                            fieldBits = Math.Min(temp.std_dlc_val, 8) * 8;
                                            // dataByte collects the bits of the current byte and
                                            // dataByteBits counts them; both restart at the start
                                            // of the data field.
                                            dataByte = 0;
                                            dataByteBits = 0;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.data_start = temp.std_dlc_end;
                                        }

                                        break;
                                    case 6:
                                        {
                                            // A DLC of 0 ends the attempt at the first bit after
                                            // the DLC, so this decoder accepts only frames with at
                                            // least one data byte.
                                            if (temp.std_dlc_val <= 0)
                                            {
                                                bbreakstop = true;
                                            }
                                            else
                                            {
                                                // Bits build bytes most significant first:
                                                // 1,0,1,0,0,1,0,1 appends 0xA5 to data_val.
                                                dataByte = dataByte << 1 | item.data;
                                                dataByteBits++;
                                                if (dataByteBits.Equals(8))
                                                {
                                                    temp.data_val.Add(dataByte);
                                                    dataByte = dataByteBits = 0;
                                                }
                                                fieldBitsRead++;
                                                if (fieldBitsRead == fieldBits)
                                                {
                                                    if (bitFilltmp + 1 == item.BitWidth)
                                                    {
                                                        temp.data_end = item.dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.data_end = temp.data_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    // The CRC sequence that follows is 15 bits.
                                                    fieldBits = 15;
                                                    fieldBitsRead = 0;
                                                    fieldStuffBits = 0;
                                                    temp.crcSequence_start = temp.data_end;
                                                }
                                            }
                                        }
                                        break;
                                    case 7:
                                        {
                                            temp.crcSequence_val <<= 1;
                                            temp.crcSequence_val |= item.data;
                                            fieldBitsRead++;
                                            if (fieldBitsRead == fieldBits)
                                            {
                                                if (bitFilltmp + 1 == item.BitWidth)
                                                {
                                                    temp.crcSequence_end = item.dis_e;
                                                }
                                                else
                                                {
                                                    temp.crcSequence_end = temp.crcSequence_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                fieldBitsRead = 0;
                                                fieldStuffBits = 0;
                                                temp.crcBorder_start = temp.crcSequence_end;
                                            }
                                        }
                                        break;
                                    case 8:

                                        // The CRC delimiter must be 1.
                                        if (1 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.crcBorder_val = 1;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.crcBorder_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.crcBorder_end = temp.crcBorder_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            // Stuff handling ends after the CRC delimiter, so
                                            // later BitFill flags no longer drop a bit.
                                            b1 = false;
                                            value++;
                                            fieldBits = 1;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.ackSlot_start = temp.crcBorder_end;
                                        }

                                        break;
                                    case 9:
                                        // The ACK slot takes whatever level is there.
                                        temp.ackSlot_val = item.data;
                                        fieldBitsRead++;
                                        if (1 == item.BitWidth)
                                        {
                                            temp.ackSlot_end = item.dis_e;
                                        }
                                        else
                                        {
                                            temp.ackSlot_end = temp.ackSlot_start + (fieldBitsRead + fieldStuffBits) * nbitwidth; ;
                                        }
                                        value++;
                                        fieldBits = 1;
                                        fieldBitsRead = 0;
                                        fieldStuffBits = 0;
                                        temp.ackBorder_start = temp.ackSlot_end;
                                        break;
                                    case 10:
                                        {
                                            // The ACK delimiter must be 1.
                                            if (1 != item.data)
                                            {
                                                bbreakstop = true;
                                            }
                                            else
                                            {
                                                temp.ackBorder_val = 1;
                                                fieldBitsRead++;
                                                if (1 == item.BitWidth)
                                                {
                                                    temp.ackBorder_end = item.dis_e;
                                                }
                                                else
                                                {
                                                    temp.ackBorder_end = temp.ackBorder_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                                }
                                                temp.eof_start = temp.ackBorder_end;
                                                // Acceptance needs at least 7 bits from the
                                                // delimiter to the end of its run: with the
                                                // delimiter as bit 2 of a 10-bit run, 10 − 2 = 8
                                                // passes. If fewer remain, the run's later bits
                                                // reenter this case with fewer still, and the next
                                                // run, being 0, fails the delimiter test.
                                                if (item.BitWidth - bitFilltmp >= 7)
                                                {
                                                    bsolve_can1 = true;
                                                    if (!bdecode) { bdecode = true; }
                                                    bbreakstop = true;
                                                }
                                            }
                                        }
                                        break;
                                }
                                // A stop inside the run also ends the walk over runs just below.
                                if (bbreakstop)
                                {
                                    break;
                                }
                                #endregion

                                bitFilltmp++;
                            } while (bitFilltmp < item.BitWidth);
                            if (bbreakstop)
                            {
                                break;
                            }
                        }
                        // An accepted standard data frame is tagged 1 and added to result_1.
                        if (bsolve_can1)
                        {
                            // tempcnt still indexes the run holding the ACK delimiter, because the
                            // walk stopped there; eof_end takes that run's end, so the
                            // end-of-frame span covers the whole trailing recessive run.
                            temp.eof_end = tsdatacompress[tempcnt].dis_e;
                            temp.standard_Or_extension = 1;
                            result_1.Add(temp);
                            int ej = tempcnt;
                            // Runs from the start up to, but not including, the ACK delimiter run
                            // are claimed; later attempts in this call and the remote-frame
                            // decoder stop at them.
                            for (tempcnt = cnt; tempcnt < ej; tempcnt++)
                            {
                                tsdatacompress[tempcnt].IsOwner = true;
                            }
                        }

                        // Stuff flags are cleared on every run still unowned from the start on, so
                        // the next attempt rebuilds them from its own start.
                        for (tempcnt = cnt; tempcnt < tsdatacompresscount; ++tempcnt)
                        {
                            var item = tsdatacompress[tempcnt];
                            if (!item.IsOwner)
                            {
                                if (item.BitFill == true)
                                {
                                    item.BitFill = false;
                                }
                            }
                        }

                        // Extended data-frame attempt from the same start run, with stuff marks
                        // rebuilt because the failed attempt cleared them. States: 0 SOF, 1 base
                        // identifier (11 bits), 2 SRR = 1, 3 IDE = 1, 4 identifier extension (18
                        // bits), 5 RTR = 0, 6 r1 = 0, 7 r0 = 0, 8 DLC, 9 data, 10 CRC (15 bits),
                        // 11 CRC delimiter, 12 ACK slot, 13 ACK delimiter. extFieldBitsRead and
                        // extFieldStuffBits play the roles of fieldBitsRead and fieldStuffBits.
                        if (!bsolve_can1)
                        {
                            // mincnt is the same start run the standard attempt used.
                            int mincnt = cnt;
                            int temp_val_1 = 0;
                            int extDataByte = 0;
                            int extFieldStuffBits = 0;
                            int extFieldBitsRead = 0;
                            int extDataByteBits = 0;
                            bool bbreakstop_ = false;
                            // bl_ plays the role of b1 and bl__ the role of bl for this attempt.
                            bool bl_ = true;
                            bool bl__ = false;
                            #region fillbit
                            {
                                // Stuff marks rebuilt exactly as for the standard attempt, from
                                // the same start run.
                                for (tempcnt = cnt; tempcnt < tsdatacompresscount; ++tempcnt)
                                {
                                    var item = tsdatacompress[tempcnt];
                                    if (!bl__ && 5 == item.BitWidth)
                                    {
                                        bl__ = true; continue;
                                    }
                                    if (bl__)
                                    {
                                        item.BitFill = true;
                                        bl__ = false;
                                        if (5 == item.BitWidth)
                                        {
                                            bl__ = true;
                                        }
                                    }
                                }
                            }

                            #endregion
                            // The machine restarts at SOF on the result object the standard
                            // attempt left behind; identify_val keeps shifting on top of its
                            // previous bits, which is why the display masks it to 11 bits.
                            value = 0;
                            fieldBits = 1;
                            extFieldBitsRead = 0;
                            extFieldStuffBits = 0;
                            for (tempcnt = mincnt; tempcnt < tsdatacompresscount; tempcnt++)
                            {
                                if (tsdatacompress[tempcnt].IsOwner)
                                {
                                    bbreakstop_ = true;
                                    break;
                                }
                                temp_val_1 = 0;
                                // Same stuff-bit drop as the standard attempt: a one-bit flagged
                                // run is skipped, and a longer one starts at its second bit with
                                // extFieldStuffBits counting the dropped bit.
                                if (bl_ && tsdatacompress[tempcnt].BitFill)
                                {
                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                    {
                                        continue;
                                    }
                                    temp_val_1 = 1;
                                    extFieldStuffBits++;
                                }
                                bbreakstop_ = false;
                                do
                                {
                                    switch (value)
                                    {
                                        case 0:
                                            if (0 != tsdatacompress[tempcnt].data)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                temp.s_start = tsdatacompress[tempcnt].dis_s;
                                                temp.s_val = 0;
                                                extFieldBitsRead++;
                                                // End rule as in the standard attempt: a one-bit run
                                                // ends the field at dis_e, otherwise start plus
                                                // (bits + stuff bits) × nbitwidth.
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.s_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.s_end = temp.s_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 11;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.identify_start = temp.s_end;
                                            }
                                            break;
                                        case 1:
                                            // Base identifier, 11 bits, most significant first.
                                            temp.identify_val <<= 1;
                                            temp.identify_val |= tsdatacompress[tempcnt].data;
                                            extFieldBitsRead++;
                                            if (extFieldBitsRead == fieldBits)
                                            {
                                                if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.identify_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.identify_end = temp.identify_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ext_srr_start = temp.identify_end;
                                            }
                                            break;
                                        case 2:
                                            // SRR must be 1.
                                            if (1 != tsdatacompress[tempcnt].data)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                temp.ext_srr_val = 1;
                                                extFieldBitsRead++;
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ext_srr_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ext_srr_end = temp.ext_srr_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ext_ide_start = temp.ext_srr_end;
                                            }
                                            break;
                                        case 3:
                                            // IDE must be 1 in the extended layout.
                                            if (1 != tsdatacompress[tempcnt].data)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                temp.ext_ide_val = 1;
                                                extFieldBitsRead++;
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ext_ide_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ext_ide_end = temp.ext_ide_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                // The 18-bit identifier extension follows.
                                                fieldBits = 18;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ext_id_entify_start = temp.ext_ide_end;
                                            }
                                            break;
                                        case 4:
                                            // Extension bits shift in most significant first; the
                                            // standard attempt never touches this value.
                                            temp.ext_id_entify_val <<= 1;
                                            temp.ext_id_entify_val |= tsdatacompress[tempcnt].data;
                                            extFieldBitsRead++;
                                            if (extFieldBitsRead == fieldBits)
                                            {
                                                if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ext_id_entify_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ext_id_entify_end = temp.ext_id_entify_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ext_rtr_start = temp.ext_id_entify_end;
                                            }
                                            break;
                                        case 5:
                                            // RTR must be 0 for an extended data frame; a 1 ends
                                            // the attempt.
                                            if (0 != tsdatacompress[tempcnt].data)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                temp.ext_rtr_val = 0;
                                                extFieldBitsRead++;
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ext_rtr_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ext_rtr_end = temp.ext_rtr_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ext_r1_start = temp.ext_rtr_end;
                                            }
                                            break;
                                        case 6:
                                            // r1 and then r0 must both be 0.
                                            if (0 != tsdatacompress[tempcnt].data)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                temp.ext_r1_val = 0;
                                                extFieldBitsRead++;
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ext_r1_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ext_r1_end = temp.ext_r1_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ext_r0_statrt = temp.ext_r1_end;
                                            }
                                            break;
                                        case 7:
                                            if (0 != tsdatacompress[tempcnt].data)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                temp.ext_r0_val = 0;
                                                extFieldBitsRead++;
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ext_r0_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ext_r0_end = temp.ext_r0_statrt + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 4;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ext_dlc_start = temp.ext_r0_end;
                                            }
                                            break;
                                        case 8:
                                            temp.ext_dlc_val <<= 1;
                                            temp.ext_dlc_val |= tsdatacompress[tempcnt].data;
                                            extFieldBitsRead++;
                                            if (extFieldBitsRead == fieldBits)
                                            {
                                                if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ext_dlc_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ext_dlc_end = temp.ext_dlc_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                // Same 8-byte cap as the standard layout: a DLC of
                                                // 12 reads 64 data bits.
                                                fieldBits = Math.Min(temp.ext_dlc_val, 8) * 8;
                                                extDataByte = extDataByteBits = 0;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.data_start = temp.ext_dlc_end;
                                            }
                                            break;
                                        case 9:
                                            // A DLC of 0 ends the extended attempt as well.
                                            if (temp.ext_dlc_val <= 0)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                // extDataByte collects bytes most significant bit
                                                // first, like dataByte.
                                                extDataByte = extDataByte << 1 | tsdatacompress[tempcnt].data;
                                                extDataByteBits++;
                                                if (extDataByteBits.Equals(8))
                                                {
                                                    temp.data_val.Add(extDataByte);
                                                    extDataByte = extDataByteBits = 0;
                                                }
                                                extFieldBitsRead++;
                                                // After 8 × min(DLC, 8) bits the data field closes;
                                                // with DLC 2 that is 16 bits and two bytes in
                                                // data_val.
                                                if (extFieldBitsRead == fieldBits)
                                                {
                                                    if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.data_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.data_end = temp.data_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    // 15 CRC bits follow.
                                                    fieldBits = 15;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.crcSequence_start = temp.data_end;
                                                }
                                            }
                                            break;
                                        case 10:
                                            temp.crcSequence_val <<= 1;
                                            temp.crcSequence_val |= tsdatacompress[tempcnt].data;
                                            extFieldBitsRead++;
                                            if (extFieldBitsRead == fieldBits)
                                            {
                                                if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.crcSequence_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.crcSequence_end = temp.crcSequence_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.crcBorder_start = temp.crcSequence_end;
                                            }
                                            break;

                                        case 11:
                                            if (1 != tsdatacompress[tempcnt].data)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                temp.crcBorder_val = 1;
                                                extFieldBitsRead++;
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.crcBorder_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.crcBorder_end = temp.crcBorder_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                // Stuff handling ends at the CRC delimiter, as in
                                                // the standard attempt.
                                                bl_ = false;
                                                value++;
                                                fieldBits = 1;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ackSlot_start = temp.crcBorder_end;
                                            }
                                            break;
                                        case 12:

                                            // The ACK slot takes whatever level is there.
                                            temp.ackSlot_val = tsdatacompress[tempcnt].data;
                                            extFieldBitsRead++;
                                            if (1 == tsdatacompress[tempcnt].BitWidth)
                                            {
                                                temp.ackSlot_end = tsdatacompress[tempcnt].dis_e;
                                            }
                                            else
                                            {
                                                temp.ackSlot_end = temp.ackSlot_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 1;
                                            extFieldBitsRead = 0;
                                            extFieldStuffBits = 0;
                                            temp.ackBorder_start = temp.ackSlot_end;
                                            break;
                                        case 13:

                                            // The ACK delimiter must be 1.
                                            if (1 != tsdatacompress[tempcnt].data)
                                            {
                                                bbreakstop_ = true;
                                            }
                                            else
                                            {
                                                temp.ackBorder_val = 1;
                                                extFieldBitsRead++;
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ackBorder_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ackBorder_end = temp.ackBorder_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                // As in the standard path above, the frame is
                                                // accepted only if at least seven recessive bits
                                                // follow from the ACK delimiter on.
                                                temp.eof_start = temp.ackBorder_end;
                                                if (tsdatacompress[tempcnt].BitWidth - temp_val_1 >= 7)
                                                {
                                                    bsolve_can1 = true;
                                                    if (!bdecode) { bdecode = true; }
                                                    bbreakstop_ = true;
                                                }
                                            }
                                            break;
                                    }
                                    if (bbreakstop_)
                                    {
                                        break;
                                    }
                                    temp_val_1++;
                                } while (temp_val_1 < tsdatacompress[tempcnt].BitWidth);
                                if (bbreakstop_)
                                {
                                    break;
                                }
                            }
                            // An accepted extended data frame is tagged 2 and claims its runs from
                            // the start up to the ACK delimiter run.
                            if (bsolve_can1)
                            {
                                temp.eof_end = tsdatacompress[tempcnt].dis_e;
                                temp.standard_Or_extension = 2;
                                result_1.Add(temp);
                                int ej = tempcnt;
                                for (tempcnt = mincnt; tempcnt < ej; tempcnt++)
                                {
                                    tsdatacompress[tempcnt].IsOwner = true;
                                }
                            }
                            // Stuff flags cleared again so the next start candidate rebuilds its
                            // own.
                            for (tempcnt = cnt; tempcnt < tsdatacompresscount; ++tempcnt)
                            {
                                var item = tsdatacompress[tempcnt];
                                if (!item.IsOwner)
                                {
                                    if (item.BitFill == true)
                                    {
                                        item.BitFill = false;
                                    }
                                }
                            }
                        }


                    }
                }
            }

            // True when either layout accepted a frame from any start.
            return bdecode;
        }
        /// <summary>
        /// Remote-frame counterpart of the one-buffer Solve_s_1, writing into result_2. It differs
        /// in that RTR must be 1 and the machine jumps from DLC straight to the CRC, in both the
        /// standard and the extended layout. Runs owned by data frames decoded in this Draw stop
        /// its attempts.
        /// </summary>
        private bool Solve_s_2(byte[] buff)
        {
            bool bdecode = false;
            if (!Isbitwid)
            {
                if (!Processing(buff))
                {
                    return false;
                }
            }
            result_2.Clear();
            int tempcnt;
            bool bbreakstop = false, b1 = true;
            bool bl;
            int value = 0;
            int fieldBits = 0;
            int fieldStuffBits = 0;
            int fieldBitsRead = 0;
            int tempcntT;
            int tsdatacompresscount = tsdatacompress.Count;
            for (int cnt = 0; cnt < tsdatacompresscount; cnt++)
            {
                // Same start rule as the data-frame decoder, including the 5-bit requirement under
                // idPenaltyZone.
                if (!tsdatacompress[cnt].IsOwner && 0 == tsdatacompress[cnt].data)
                {
                    if (1 == m_graph.codersParams.pcan.idPenaltyZone)
                    {
                        if (5 != tsdatacompress[cnt].BitWidth)
                        {
                            continue;
                        }
                    }

                    if (cnt + 1 >= tsdatacompresscount) { break; }
                    if (!tsdatacompress[cnt + 1].IsOwner && 0 != tsdatacompress[cnt + 1].data)
                    {
                        bool bsolve_can1 = false;
                        CAN_RESULT_2 temp = new CAN_RESULT_2();
                        value = 0;
                        fieldBits = 1;
                        tempcntT = cnt;
                        int bitFilltmp = 0;

                        bbreakstop = false;
                        b1 = true;
                        bl = false;
                        #region fillbit
                        for (tempcnt = cnt; tempcnt < tsdatacompresscount; ++tempcnt)
                        {
                            var item = tsdatacompress[tempcnt];
                            if (!bl && 5 == item.BitWidth)
                            {
                                bl = true; continue;
                            }
                            if (bl)
                            {
                                item.BitFill = true;
                                bl = false;
                                if (5 == item.BitWidth)
                                {
                                    bl = true;
                                }
                            }
                        }
                        #endregion
                        value = 0;
                        fieldBits = 1;
                        fieldBitsRead = 0;
                        fieldStuffBits = 0;
                        for (tempcnt = tempcntT; tempcnt < tsdatacompresscount; tempcnt++)
                        {
                            var item = tsdatacompress[tempcnt];
                            // This is where data frames' claims matter: an attempt that reaches a
                            // run owned by a data frame ends without a remote frame.
                            if (item.IsOwner)
                            {
                                bbreakstop = true;
                                break;
                            }
                            bitFilltmp = 0;
                            // Same stuff-bit drop as the data-frame decoder.
                            if (b1 && item.BitFill)
                            {
                                if (1 == item.BitWidth)
                                {
                                    continue;
                                }
                                bitFilltmp = 1;
                                fieldStuffBits++;
                            }
                            bbreakstop = false;
                            do
                            {
                                #region value

                                switch (value)
                                {
                                    case 0:
                                        if (0 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.s_start = item.dis_s;
                                            temp.s_val = 0;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.s_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.s_end = temp.s_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 11;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.identify_start = temp.s_end;
                                        }

                                        break;
                                    case 1:
                                        temp.identify_val <<= 1;
                                        temp.identify_val |= item.data;
                                        fieldBitsRead++;
                                        if (fieldBitsRead == fieldBits)
                                        {
                                            if (bitFilltmp + 1 == item.BitWidth)
                                            {
                                                temp.identify_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.identify_end = temp.identify_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 1;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.std_rtr_start = temp.identify_end;
                                        }
                                        break;
                                    case 2:
                                        // Remote frames need RTR 1; a 0 ends the attempt.
                                        if (1 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.std_rtr_val = 1;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.std_rtr_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.std_rtr_end = temp.std_rtr_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 1;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.std_ide_start = temp.std_rtr_end;
                                        }
                                        break;
                                    case 3:
                                        if (0 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.std_ide_val = 0;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.std_ide_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.std_ide_end = temp.std_ide_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 1;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.std_r0_statrt = temp.std_ide_end;
                                        }
                                        break;
                                    case 4:
                                        if (0 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.std_r0_val = 0;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.std_r0_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.std_r0_end = temp.std_r0_statrt + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            value++;
                                            fieldBits = 4;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.std_dlc_start = temp.std_r0_end;
                                        }
                                        break;
                                    case 5:
                                        temp.std_dlc_val <<= 1;
                                        temp.std_dlc_val |= item.data;
                                        fieldBitsRead++;
                                        if (fieldBitsRead == fieldBits)
                                        {
                                            if (bitFilltmp + 1 == item.BitWidth)
                                            {
                                                temp.std_dlc_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.std_dlc_end = temp.std_dlc_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            // A remote frame has no data field whatever its DLC,
                                            // so the state jumps from DLC to the CRC state 7; a
                                            // DLC of 0 is accepted here.
                                            value = 7;
                                            fieldBits = 15;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.crcSequence_start = temp.std_dlc_end;
                                        }

                                        break;
                                    case 7:
                                        {
                                            temp.crcSequence_val <<= 1;
                                            temp.crcSequence_val |= item.data;
                                            fieldBitsRead++;
                                            if (fieldBitsRead == fieldBits)
                                            {
                                                if (bitFilltmp + 1 == item.BitWidth)
                                                {
                                                    temp.crcSequence_end = item.dis_e;
                                                }
                                                else
                                                {
                                                    temp.crcSequence_end = temp.crcSequence_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                fieldBitsRead = 0;
                                                fieldStuffBits = 0;
                                                temp.crcBorder_start = temp.crcSequence_end;
                                            }
                                        }
                                        break;
                                    case 8:

                                        if (1 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.crcBorder_val = 1;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.crcBorder_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.crcBorder_end = temp.crcBorder_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            // Stuff handling ends at the CRC delimiter.
                                            b1 = false;
                                            value++;
                                            fieldBits = 1;
                                            fieldBitsRead = 0;
                                            fieldStuffBits = 0;
                                            temp.ackSlot_start = temp.crcBorder_end;
                                        }

                                        break;
                                    case 9:

                                        // The ACK slot takes whatever level is there.
                                        temp.ackSlot_val = item.data;
                                        fieldBitsRead++;
                                        if (1 == item.BitWidth)
                                        {
                                            temp.ackSlot_end = item.dis_e;
                                        }
                                        else
                                        {
                                            temp.ackSlot_end = temp.ackSlot_start + (fieldBitsRead + fieldStuffBits) * nbitwidth; ;
                                        }
                                        value++;
                                        fieldBits = 1;
                                        fieldBitsRead = 0;
                                        fieldStuffBits = 0;
                                        temp.ackBorder_start = temp.ackSlot_end;
                                        break;
                                    case 10:

                                        if (1 != item.data)
                                        {
                                            bbreakstop = true;
                                        }
                                        else
                                        {
                                            temp.ackBorder_val = 1;
                                            fieldBitsRead++;
                                            if (1 == item.BitWidth)
                                            {
                                                temp.ackBorder_end = item.dis_e;
                                            }
                                            else
                                            {
                                                temp.ackBorder_end = temp.ackBorder_start + (fieldBitsRead + fieldStuffBits) * nbitwidth;
                                            }
                                            temp.eof_start = temp.ackBorder_end;
                                            // Same 7-bit end-of-frame check as for data frames.
                                            if (item.BitWidth - bitFilltmp >= 7)
                                            {
                                                bsolve_can1 = true;
                                                if (!bdecode) { bdecode = true; }
                                                bbreakstop = true;
                                            }
                                        }
                                        break;
                                }
                                if (bbreakstop)
                                {
                                    break;
                                }
                                #endregion

                                bitFilltmp++;
                            } while (bitFilltmp < item.BitWidth);
                            if (bbreakstop)
                            {
                                break;
                            }
                        }
                        // An accepted standard remote frame is tagged 1 and claims its runs like a
                        // data frame.
                        if (bsolve_can1)
                        {
                            // eof_end is the end of the run that held the ACK delimiter.
                            temp.eof_end = tsdatacompress[tempcnt].dis_e;
                            temp.standard_Or_extension = 1;
                            result_2.Add(temp);
                            int ej = tempcnt;
                            for (tempcnt = cnt; tempcnt < ej; tempcnt++)
                            {
                                tsdatacompress[tempcnt].IsOwner = true;
                            }
                        }

                        // Stuff flags on unowned runs are cleared before the extended attempt
                        // rebuilds them.
                        for (tempcnt = cnt; tempcnt < tsdatacompresscount; ++tempcnt)
                        {
                            var item = tsdatacompress[tempcnt];
                            if (!item.IsOwner)
                            {
                                if (item.BitFill == true)
                                {
                                    item.BitFill = false;
                                }
                            }
                        }
                        if (!bsolve_can1)
                        {
                            {
                                int mincnt = cnt;
                                int temp_val_1 = 0;
                                int extFieldStuffBits = 0;
                                int extFieldBitsRead = 0;
                                bool bbreakstop_ = false;
                                bool bl_ = true;
                                bool bl__ = false;
                                #region fillbit
                                {
                                    // Stuff marks rebuilt from the same start for the extended
                                    // remote attempt.
                                    for (tempcnt = cnt; tempcnt < tsdatacompresscount; ++tempcnt)
                                    {
                                        var item = tsdatacompress[tempcnt];
                                        if (!bl__ && 5 == item.BitWidth)
                                        {
                                            bl__ = true; continue;
                                        }
                                        if (bl__)
                                        {
                                            item.BitFill = true;
                                            bl__ = false;
                                            if (5 == item.BitWidth)
                                            {
                                                bl__ = true;
                                            }
                                        }
                                    }
                                }

                                #endregion
                                value = 0;
                                fieldBits = 1;
                                extFieldBitsRead = 0;
                                extFieldStuffBits = 0;
                                // Same walk as the standard remote attempt, with extended field
                                // states.
                                for (tempcnt = mincnt; tempcnt < tsdatacompresscount; tempcnt++)
                                {
                                    if (tsdatacompress[tempcnt].IsOwner)
                                    {
                                        bbreakstop_ = true;
                                        break;
                                    }
                                    temp_val_1 = 0;
                                    if (bl_ && tsdatacompress[tempcnt].BitFill)
                                    {
                                        if (1 == tsdatacompress[tempcnt].BitWidth)
                                        {
                                            continue;
                                        }
                                        temp_val_1 = 1;
                                        extFieldStuffBits++;
                                    }
                                    bbreakstop_ = false;
                                    do
                                    {
                                        switch (value)
                                        {
                                            case 0:
                                                if (0 != tsdatacompress[tempcnt].data)
                                                {
                                                    bbreakstop_ = true;
                                                }
                                                else
                                                {
                                                    temp.s_start = tsdatacompress[tempcnt].dis_s;
                                                    temp.s_val = 0;
                                                    extFieldBitsRead++;
                                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.s_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.s_end = temp.s_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 11;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.identify_start = temp.s_end;
                                                }
                                                break;
                                            case 1:
                                                temp.identify_val <<= 1;
                                                temp.identify_val |= tsdatacompress[tempcnt].data;
                                                extFieldBitsRead++;
                                                if (extFieldBitsRead == fieldBits)
                                                {
                                                    if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.identify_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.identify_end = temp.identify_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 1;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.ext_srr_start = temp.identify_end;
                                                }
                                                break;
                                            case 2:
                                                // Extended remote frames also need SRR 1 and IDE 1.
                                                if (1 != tsdatacompress[tempcnt].data)
                                                {
                                                    bbreakstop_ = true;
                                                }
                                                else
                                                {
                                                    temp.ext_srr_val = 1;
                                                    extFieldBitsRead++;
                                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.ext_srr_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.ext_srr_end = temp.ext_srr_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 1;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.ext_ide_start = temp.ext_srr_end;
                                                }
                                                break;
                                            case 3:
                                                if (1 != tsdatacompress[tempcnt].data)
                                                {
                                                    bbreakstop_ = true;
                                                }
                                                else
                                                {
                                                    temp.ext_ide_val = 1;
                                                    extFieldBitsRead++;
                                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.ext_ide_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.ext_ide_end = temp.ext_ide_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 18;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.ext_id_entify_start = temp.ext_ide_end;
                                                }
                                                break;
                                            case 4:
                                                temp.ext_id_entify_val <<= 1;
                                                temp.ext_id_entify_val |= tsdatacompress[tempcnt].data;
                                                extFieldBitsRead++;
                                                if (extFieldBitsRead == fieldBits)
                                                {
                                                    if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.ext_id_entify_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.ext_id_entify_end = temp.ext_id_entify_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 1;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.ext_rtr_start = temp.ext_id_entify_end;
                                                }
                                                break;
                                            case 5:
                                                // Extended remote frames need RTR 1.
                                                if (1 != tsdatacompress[tempcnt].data)
                                                {
                                                    bbreakstop_ = true;
                                                }
                                                else
                                                {
                                                    temp.ext_rtr_val = 1;
                                                    extFieldBitsRead++;
                                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.ext_rtr_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.ext_rtr_end = temp.ext_rtr_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 1;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.ext_r1_start = temp.ext_rtr_end;
                                                }
                                                break;
                                            case 6:
                                                if (0 != tsdatacompress[tempcnt].data)
                                                {
                                                    bbreakstop_ = true;
                                                }
                                                else
                                                {
                                                    temp.ext_r1_val = 0;
                                                    extFieldBitsRead++;
                                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.ext_r1_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.ext_r1_end = temp.ext_r1_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 1;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.ext_r0_statrt = temp.ext_r1_end;
                                                }
                                                break;
                                            case 7:
                                                if (0 != tsdatacompress[tempcnt].data)
                                                {
                                                    bbreakstop_ = true;
                                                }
                                                else
                                                {
                                                    temp.ext_r0_val = 0;
                                                    extFieldBitsRead++;
                                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.ext_r0_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.ext_r0_end = temp.ext_r0_statrt + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 4;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.ext_dlc_start = temp.ext_r0_end;
                                                }
                                                break;
                                            case 8:
                                                temp.ext_dlc_val <<= 1;
                                                temp.ext_dlc_val |= tsdatacompress[tempcnt].data;
                                                extFieldBitsRead++;
                                                if (extFieldBitsRead == fieldBits)
                                                {
                                                    if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.ext_dlc_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.ext_dlc_end = temp.ext_dlc_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    // No data field: from DLC straight to CRC state 10.
                                                    value = 10;
                                                    fieldBits = 15;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.crcSequence_start = temp.ext_dlc_end;
                                                }

                                                break;
                                            case 10:
                                                temp.crcSequence_val <<= 1;
                                                temp.crcSequence_val |= tsdatacompress[tempcnt].data;
                                                extFieldBitsRead++;
                                                if (extFieldBitsRead == fieldBits)
                                                {
                                                    if (temp_val_1 + 1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.crcSequence_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.crcSequence_end = temp.crcSequence_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    value++;
                                                    fieldBits = 1;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.crcBorder_start = temp.crcSequence_end;
                                                }

                                                break;

                                            case 11:
                                                if (1 != tsdatacompress[tempcnt].data)
                                                {
                                                    bbreakstop_ = true;
                                                }
                                                else
                                                {
                                                    temp.crcBorder_val = 1;
                                                    extFieldBitsRead++;
                                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.crcBorder_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.crcBorder_end = temp.crcBorder_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    // Stuff handling ends at the CRC delimiter.
                                                    bl_ = false;
                                                    value++;
                                                    fieldBits = 1;
                                                    extFieldBitsRead = 0;
                                                    extFieldStuffBits = 0;
                                                    temp.ackSlot_start = temp.crcBorder_end;
                                                }
                                                break;
                                            case 12:
                                                temp.ackSlot_val = tsdatacompress[tempcnt].data;
                                                extFieldBitsRead++;
                                                if (1 == tsdatacompress[tempcnt].BitWidth)
                                                {
                                                    temp.ackSlot_end = tsdatacompress[tempcnt].dis_e;
                                                }
                                                else
                                                {
                                                    temp.ackSlot_end = temp.ackSlot_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                }
                                                value++;
                                                fieldBits = 1;
                                                extFieldBitsRead = 0;
                                                extFieldStuffBits = 0;
                                                temp.ackBorder_start = temp.ackSlot_end;
                                                break;
                                            case 13:
                                                if (1 != tsdatacompress[tempcnt].data)
                                                {
                                                    bbreakstop_ = true;
                                                }
                                                else
                                                {
                                                    temp.ackBorder_val = 1;
                                                    extFieldBitsRead++;
                                                    if (1 == tsdatacompress[tempcnt].BitWidth)
                                                    {
                                                        temp.ackBorder_end = tsdatacompress[tempcnt].dis_e;
                                                    }
                                                    else
                                                    {
                                                        temp.ackBorder_end = temp.ackBorder_start + (extFieldBitsRead + extFieldStuffBits) * nbitwidth;
                                                    }
                                                    temp.eof_start = temp.ackBorder_end;
                                                    // Extended remote frames also need at least seven
                                                    // recessive bits from the ACK delimiter on, like the
                                                    // other paths.
                                                    if (tsdatacompress[tempcnt].BitWidth - temp_val_1 >= 7)
                                                    {
                                                        bsolve_can1 = true;
                                                        if (!bdecode) { bdecode = true; }
                                                        bbreakstop_ = true;
                                                    }
                                                }
                                                break;
                                        }
                                        if (bbreakstop_)
                                        {
                                            break;
                                        }
                                        temp_val_1++;
                                    } while (temp_val_1 < tsdatacompress[tempcnt].BitWidth);
                                    if (bbreakstop_)
                                    {
                                        break;
                                    }
                                }
                                // An accepted extended remote frame is tagged 2 and claims its
                                // runs.
                                if (bsolve_can1)
                                {
                                    temp.eof_end = tsdatacompress[tempcnt].dis_e;
                                    temp.standard_Or_extension = 2;
                                    result_2.Add(temp);
                                    int ej = tempcnt;
                                    for (tempcnt = mincnt; tempcnt < ej; tempcnt++)
                                    {
                                        tsdatacompress[tempcnt].IsOwner = true;
                                    }
                                }
                                for (tempcnt = cnt; tempcnt < tsdatacompresscount; ++tempcnt)
                                {
                                    var item = tsdatacompress[tempcnt];
                                    if (!item.IsOwner)
                                    {
                                        if (item.BitFill == true)
                                        {
                                            item.BitFill = false;
                                        }
                                    }
                                }
                            }
                        }


                    }
                }
            }

            return bdecode;
        }
        /// <summary>
        /// Returns the most frequent run length in tsdatacompress, or -1 when the list is empty.
        /// Run lengths 8, 8, 16, 8, 40, 8 give 8, seen four times.
        /// </summary>
        private int inlinebitwidth()
        {
            int cnt;
            // Each entry pairs a frequency (Key) with a run length (Value).
            List<KeyValuePair<int, int>> kv = new List<KeyValuePair<int, int>>();
            int kv_cnt = tsdatacompress.Count;
            int temp1 = -1;
            foreach (var item in tsdatacompress)
            {
                cnt = 0;
                int datbw = item.count;
                {
                    // Linear search by length; a new length starts at frequency 1, and a known one
                    // is replaced by a pair with frequency one higher, since KeyValuePair is
                    // immutable.
                    temp1 = kv.FindIndex(x => x.Value == datbw);
                    if (-1 == temp1)
                    {
                        cnt = 1;
                        kv.Add(new KeyValuePair<int, int>(cnt, datbw));
                    }
                    else
                    {
                        datbw = kv[temp1].Value;
                        var x = kv[temp1];
                        cnt = x.Key + 1;
                        kv[temp1] = new KeyValuePair<int, int>(cnt, datbw);
                    }
                }
            }
            if (0 == kv.Count) { return -1; }
            else
            {
                // Sort by frequency, highest first. List.Sort is not stable, so among equally
                // frequent lengths which one comes first is not fixed by their order of
                // appearance.
                kv.Sort((x, y) => (y.Key.CompareTo(x.Key)));
            }
            // The winning length becomes nbitwidth in Processing.
            return kv[0].Value;
        }
        /// <summary>
        /// result_1 holds data frames and result_2 remote frames found in the current Draw; Draw
        /// clears both before decoding.
        /// </summary>
        private List<CAN_RESULT_1> result_1 = new List<CAN_RESULT_1>();
        private List<CAN_RESULT_2> result_2 = new List<CAN_RESULT_2>();
        /// <summary>
        /// Bit buffers, one slot per sample: m_buffA and m_buffB are high-dominant (a high sample
        /// becomes 0), m_buffA_ and m_buffB_ low-dominant. The sampling fills slots 0 to 498 of the
        /// 500.
        /// </summary>
        byte[] m_buffA = new byte[500];
        byte[] m_buffA_ = new byte[500];
        byte[] m_buffB = new byte[500];
        byte[] m_buffB_ = new byte[500];
        /// <summary>
        /// Y coordinates from the sample lookup tables: the channel A and B thresholds and channel
        /// A's minimum sample.
        /// </summary>
        float nfTriggerA;
        float nfTriggerB;
        float nfTrigrMin;
        /// <summary>
        /// Tries buff1 first and buff1__ only if nothing was decoded, each from its own run list.
        /// When neither yields a frame, buff1's run list is restored for the bit digits and the
        /// remote-frame decoder.
        /// </summary>
        private bool Solve_s_1(byte[] buff1, byte[] buff1__)
        {
            bool b = Solve_s_1(buff1);
            if (!b)
            {
                // Clearing Isbitwid makes the next call rebuild the run list from buff1__ instead
                // of decoding buff1's runs again.
                Isbitwid = false;
                b = Solve_s_1(buff1__);
            }
            if (!b)
            {
                Isbitwid = false;
                // The restore call rebuilds buff1's run list and repeats its decode, which again
                // finds no frame, so result_1 ends empty.
                Solve_s_1(buff1);
            }
            return b;
        }
        /// <summary>
        /// Merges two bit buffers slot by slot and decodes the result as one trace: a slot is 1
        /// only where both inputs are 1, so a dominant 0 on either channel wins. Inputs 1,0,1 and
        /// 1,1,0 give 1,0,0.
        /// </summary>
        private bool Solve_d_1(byte[] buff1, byte[] buff1__)
        {
            bool b = false;
            // New arrays start at 0, so only the slots where both inputs are 1 need writing.
            byte[] buff = new byte[buff1.Length];
            for (int i = 0; i < buff.Length; i++)
            {
                if ((1 == buff1[i]) && (buff1[i] == buff1__[i]))
                {
                    buff[i] = 1;
                }
            }
            // Decodes the merged buffer with the one-buffer Solve_s_1, so Isbitwid decides whether
            // the merged buffer is used at all.
            b = Solve_s_1(buff);
            return b;
        }
        /// <summary>
        /// Pairs buff1 with buff2__ first, then buff1__ with buff2. From Draw this means channel A
        /// read high-dominant with channel B read low-dominant, then the reverse. As in the
        /// two-buffer Solve_s_1, each pair has its own run list, and the first pair's is restored
        /// when neither yields a frame.
        /// </summary>
        private bool Solve_d_1(byte[] buff1, byte[] buff1__, byte[] buff2, byte[] buff2__)
        {
            bool b = Solve_d_1(buff1, buff2__);
            if (!b)
            {
                // Rebuild from the second pairing's merged buffer.
                Isbitwid = false;
                b = Solve_d_1(buff1__, buff2);
            }
            if (!b)
            {
                Isbitwid = false;
                // Restores the first pairing's run list for the digits and the remote-frame
                // decoder.
                Solve_d_1(buff1, buff2__);
            }
            return b;
        }
        /// <summary>
        /// Remote-frame counterpart of the two-buffer Solve_s_1; the second buffer is tried only
        /// when the first yields nothing. Data frames found in this Draw fix the run list; without
        /// them each buffer is decoded from its own runs, and buff1's are restored at the end.
        /// </summary>
        private bool Solve_s_2(byte[] buff1, byte[] buff1__)
        {
            bool b = Solve_s_2(buff1);
            if (!b)
            {
                // When data frames were found in this Draw, Isbitwid is left set so the second
                // attempt decodes the same runs, with those frames' runs still owned.
                if (0 == result_1.Count) { Isbitwid = false; }
                b = Solve_s_2(buff1__);
            }
            if (!b && 0 == result_1.Count)
            {
                Isbitwid = false;
                Solve_s_2(buff1);
            }
            return b;
        }
        /// <summary>
        /// Same slot merge as the two-buffer Solve_d_1, decoded for remote frames.
        /// </summary>
        private bool Solve_d_2(byte[] buff1, byte[] buff1__)
        {
            bool b = false;
            byte[] buff = new byte[buff1.Length];
            for (int i = 0; i < buff.Length; i++)
            {
                if ((1 == buff1[i]) && (buff1[i] == buff1__[i]))
                {
                    buff[i] = 1;
                }
            }
            // Decodes the merged buffer with the one-buffer Solve_s_2, which ignores it when a run
            // list already exists.
            b = Solve_s_2(buff);
            return b;
        }
        /// <summary>
        /// Same pairing order as the four-buffer Solve_d_1, and the same run lists as the
        /// two-buffer Solve_s_2.
        /// </summary>
        private bool Solve_d_2(byte[] buff1, byte[] buff1__, byte[] buff2, byte[] buff2__)
        {
            bool b = Solve_d_2(buff1, buff2__);
            if (!b)
            {
                if (0 == result_1.Count) { Isbitwid = false; }
                b = Solve_d_2(buff1__, buff2);
            }
            if (!b && 0 == result_1.Count)
            {
                Isbitwid = false;
                // The restore runs only when no data frames exist; otherwise the data frames' run
                // list stays in use.
                Solve_d_2(buff1, buff2__);
            }
            return b;
        }
        /// <summary>
        /// Builds a channel tag: a width × height rectangle whose right side ends in a point 6 px
        /// beyond the width at mid height. A 30 × 12 tag at (10, 20) has its point at (46, 26).
        /// </summary>
        private GraphicsPath TriRect(PointF p, float height, float width)
        {
            GraphicsPath path_temp = new GraphicsPath();
            path_temp.AddLine(p.X, p.Y, p.X + width, p.Y);
            path_temp.AddLine(p.X + width, p.Y, p.X + width + 6, p.Y + height / 2);
            path_temp.AddLine(p.X + width + 6, p.Y + height / 2, p.X + width, p.Y + height);
            path_temp.AddLine(p.X + width, p.Y + height, p.X, p.Y + height);

            path_temp.AddLine(p.X, p.Y + height, p.X, p.Y);
            return path_temp;
        }
    }
}
