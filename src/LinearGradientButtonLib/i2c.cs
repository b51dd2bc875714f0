/*
 * Decodes bytes from a clock channel (A) and a data channel (B) and draws them on the graph
 * control. Draw first paints an SCL and/or SDA tag for whichever of the two channels is on. Only
 * when exactly both are on does it go further: it thresholds 499 samples of each channel into 0/1
 * arrays and measures clock pulses on A. It then groups those pulses into frames that end at a
 * pulse marked 0x0f, samples B at the middle of each pulse to build a byte, and draws the hex
 * value and an ACK box on both tracks. The buffers, frame lists and result lists are fields that
 * each call clears and refills; TriRect and TriRectDat build the outlines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LinearGradientButtonLib
{
    /// <summary>
    /// Decoder drawn by the graph control; m_graph is the control passed to the constructor and
    /// supplies fonts, positions, channel settings and the native sample buffers.
    /// </summary>
    class I2C : Coders
    {
        /// <summary>
        /// Starting sizes only; each tag draw replaces them with the measured size of its label
        /// text.
        /// </summary>
        private float m_TipsRect_L = 20;
        private float m_TipsRect_H = 12;
        private string m_TextA = "SCL";
        private string m_TextB = "SDA";
        /// <summary>
        /// Tag fills for the A and B labels and black for their text.
        /// </summary>
        private SolidBrush m_Sbrush_coderA = new SolidBrush(Color.Yellow);
        private SolidBrush m_Sbrush_coderB = new SolidBrush(Color.YellowGreen);
        private SolidBrush m_Sbrush_coderT = new SolidBrush(Color.Black);
        /// <summary>
        /// Translucent fills (alpha 220) for the decoded data and ACK boxes on the A and B tracks;
        /// m_Sbrush_coderCd draws the hex text.
        /// </summary>
        private SolidBrush m_Sbrush_coderAd = new SolidBrush(Color.FromArgb(220, 84, 82, 100));
        private SolidBrush m_Sbrush_coderBd = new SolidBrush(Color.FromArgb(220, 84, 82, 100));
        private SolidBrush m_Sbrush_coderCd = new SolidBrush(Color.White);
        private Pen m_penwhite = new Pen(Color.White, 1);

        /// <summary>
        /// One entry per decoded sample position, 0 or 1. Only indexes 0 to 498 are ever set, so
        /// index 499 stays 0 and closes any high run still open at the end.
        /// </summary>
        private byte[] m_buffA = new byte[500];
        private byte[] m_buffB = new byte[500];

        /// <summary>
        /// One clock pulse on A: start and end are inclusive indexes into m_buffA; segment is 0 for
        /// an ordinary pulse and 0x0f for the last pulse of a frame.
        /// </summary>
        private struct DATAMEMORY
        {
            public int start;   //编码脉冲开始
            public int end;     //编码脉冲结束
            public byte segment;    //段类型

            public DATAMEMORY(int a, int b, byte c)
            {
                this.start = a;
                this.end = b;
                this.segment = c;
            }
        }

        /// <summary>
        /// Widths that differ by at most this many samples count as equal when matching high runs
        /// and low gaps.
        /// </summary>
        private int m_tolerance = 1;       //允许偏差

        /// <summary>
        /// Frames of pulses, each normally ending at its 0x0f pulse, whose last pulse is read as
        /// the ACK.
        /// </summary>
        private List<List<DATAMEMORY>> m_lsDat = new List<List<DATAMEMORY>>();
        /// <summary>
        /// count is the number of pulses in a group including its closing 0x0f pulse; start is the
        /// index in zs of the group's first pulse.
        /// </summary>
        private struct DATAREPAIR
        {
            public int count;
            public int start;
        }

        //相关数据
        private struct RESULT
        {
            /// <summary>
            /// start is the first pulse's start, end is the last data pulse's end, and ackstart to
            /// ackend spans the final pulse; all are buffer indexes and yLarge is always 0.
            /// </summary>
            public int yLarge;
            public int start;
            public int data;
            public int end;

            public int ackstart;
            public int ackend;
        };

        //测量的结果
        private List<RESULT> result = new List<RESULT>();

        /// <summary>
        /// Pixel points at the left middle of a frame's data box and the right middle of its ACK
        /// box on one track, used to join consecutive frames.
        /// </summary>
        private struct MIDLINE
        {
            public float midline_sx;
            public float midline_sy;
            public float midline_ex;
            public float midline_ey;
        }

        /// <summary>
        /// Two entries per result, A track then B track, so pairs sit at even and odd indexes.
        /// </summary>
        private List<MIDLINE> midline = new List<MIDLINE>();

        public I2C(UserControl1 GraphCtrl)
        {
            m_graph = GraphCtrl;
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        /// <summary>
        /// Returns early at each stage that yields nothing: no control, not both channels on, no
        /// native memory, too few samples per pixel, a channel with no high sample, no frame or no
        /// decoded byte.
        /// </summary>
        public override unsafe void Draw(Graphics g)
        {
            if (m_graph == null)
            {
                return;
            }
            if ((m_graph.m_channelMask & (1 << 0)) != 0) //如果A通道开启 绘制I2C图标
            {
                // The tag width and height follow the font, so the shape fits the text.
                m_TipsRect_L = g.MeasureString(m_TextA, m_graph.AxislFont).Width;
                m_TipsRect_H = g.MeasureString(m_TextA, m_graph.AxislFont).Height;
                // The tag sits at the plot's left x and is centred on track A's indicator line.
                PointF tp = new PointF(m_graph.xLargeUnitPos[0], m_graph.TriIndicatorPosDecodersA.Y - m_TipsRect_H / 2);
                GraphicsPath dot = TriRect(tp, m_TipsRect_H, m_TipsRect_L);
                g.FillPath(m_Sbrush_coderA, dot);
                g.DrawString(m_TextA, m_graph.AxislFont, m_Sbrush_coderT, new PointF(tp.X + 2, tp.Y));
            }
            if ((m_graph.m_channelMask & (1 << 4)) != 0) //如果B通道开启 绘制I2C图标
            {
                m_TipsRect_L = g.MeasureString(m_TextB, m_graph.AxislFont).Width;
                m_TipsRect_H = g.MeasureString(m_TextB, m_graph.AxislFont).Height;
                PointF tp = new PointF(m_graph.xLargeUnitPos[0], m_graph.TriIndicatorPosDecodersB.Y - m_TipsRect_H / 2);
                GraphicsPath dot = TriRect(tp, m_TipsRect_H, m_TipsRect_L);
                g.FillPath(m_Sbrush_coderB, dot);
                g.DrawString(m_TextB, m_graph.AxislFont, m_Sbrush_coderT, new PointF(tp.X + 2, tp.Y));
            }
            if (m_graph.m_channelMask != (0x01 | 0x10)) //仅当双通道开启才进行测量
            {
                return;
            }
            if (m_graph.pGraphNativeMem == IntPtr.Zero || m_graph.pGraphNativeMem2 == IntPtr.Zero)
            {
                return;
            }

            // Samples per drawn position; below 4 decoding stops.
            double samplingrate = m_graph.m_DataNumPerPixar / 100.0 * m_graph.m_Timescale;
            if (samplingrate < 4)
            {
                return;
            }
            int m_buff = 0;
            int thr = 0;
            double k = samplingrate;
            // Since samplingrate is at least 4 here, k always ends up exactly 4, so positions i*4
            // from the trigger index are read.
            if (k > 4)
            {
                k = 4;  //抽点超过4个时要重复使用4，否则就会添加新的数组密度不够，无法完整表达
            }
            int triggerindex = m_graph.m_TrigIndex;

            bool flag = false;
            double triggerHD = 0;
            switch (m_graph.ChACoupleFlgcoders)
            {
                // The threshold voltage is negative for AC coupling, positive for GND and 0
                // otherwise.
                case (int)COUPLE.AC:
                    triggerHD = (double)(-Math.Abs(m_graph.codersParams.pup.TriggerVoltage));
                    break;
                case (int)COUPLE.GND:
                    triggerHD = (double)(Math.Abs(m_graph.codersParams.pup.TriggerVoltage));
                    break;
                default:
                    break;
            }
            // Converts the voltage to a raw sample level, for example -0.5 / 0.01 + 128 = 78, so
            // samples of 78 or more count as high.
            thr = (int)(triggerHD / m_graph.codersParams.pup.tempscalechA + m_graph.codersParams.pup.VbiasZero0);
            byte* pIn = (byte*)(void*)(IntPtr)m_graph.pGraphNativeMem;
            Array.Clear(m_buffA, 0, m_buffA.Length);
            for (int i = 0; i < (500 - 1); i++)
            {
                // With k = 4 the reads reach triggerindex + 1992 at i = 498.
                m_buff = (int)(i * k + triggerindex);
                m_buff = pIn[m_buff];
                if (m_buff >= thr)
                {
                    //将1≥第一个通道触发电平的都记为1，其余都记为0
                    m_buffA[i] = 1;
                    if (!flag)
                    {
                        flag = true;
                    }
                }
            }
            // A channel A with no high sample has no clock, so there is nothing to decode.
            if (!flag)
            {
                return;
            }

            double triggerHDB = 0;
            switch (m_graph.ChBCoupleFlgcoders)
            {
                case (int)COUPLE.AC:
                    triggerHDB = (double)(-Math.Abs(m_graph.codersParams.pup.TriggerVoltage));
                    break;
                case (int)COUPLE.GND:
                    triggerHDB = (double)(Math.Abs(m_graph.codersParams.pup.TriggerVoltage));
                    break;
                default:
                    break;
            }
            flag = false;
            // Same thresholding for channel B with its own scale and zero offset.
            thr = (int)(triggerHDB / m_graph.codersParams.pup.tempscalechB + m_graph.codersParams.pup.VbiasZero1);
            pIn = (byte*)(void*)(IntPtr)m_graph.pGraphNativeMem2;
            Array.Clear(m_buffB, 0, m_buffB.Length);
            for (int i = 0; i < (500 - 1); i++)
            {
                m_buff = (int)(i * k + triggerindex);
                m_buff = pIn[m_buff];
                if (m_buff >= thr)
                {
                    //将≥第二个通道触发电平的都记为1，其余都记为0
                    m_buffB[i] = 1;
                    if (!flag)
                    {
                        flag = true;
                    }
                }
            }
            if (!flag)
            {
                return;
            }

            //1.数据转换 主要处理成脉宽 帧头放在list的最后一位
            //数据
            int highSp = 0;
            int lowSp = 0;
            //状态
            bool start = false;
            int flfh = 0;
            int flfhMax = 0;

            List<DATAMEMORY> zs = new List<DATAMEMORY>();//中间数据

            for (int i = 0; i < 500; ++i)
            {
                if (!start)
                {
                    // Before the first pulse, at least one low sample must come before a high one,
                    // so a line already high at index 0 is skipped until it falls and rises again.
                    if (m_buffA[i] == 0)
                    {
                        lowSp++;
                    }
                    else if (lowSp != 0)
                    {
                        // The rising sample itself is counted as the first high sample of the run.
                        start = true;
                        flfh = 1;
                        highSp = 0;
                        flfhMax = 0;
                        lowSp = 0;
                    }
                }
                else if (start)
                {
                    if (1 == m_buffA[i])
                    {
                        flfh++;
                        // A gap matching the previous gap within tolerance, or the first gap seen,
                        // just becomes the new reference.
                        if (lowSp != 0 && ((lowSp == flfhMax) || (lowSp == flfhMax - m_tolerance) || (lowSp == flfhMax + m_tolerance) || flfhMax == 0))
                        {
                            flfhMax = lowSp;
                            lowSp = 0;
                        }
                        else if (lowSp != 0 && flfhMax != 0 && (lowSp != flfhMax || lowSp != flfhMax - m_tolerance || lowSp != flfhMax + m_tolerance))
                        {
                            if (zs.Count > 0 && lowSp > flfhMax * 1.4f && lowSp > 1)
                            {
                                DATAMEMORY temp = zs[zs.Count - 1];
                                DATAMEMORY temp1 = new DATAMEMORY();
                                temp1.start = temp.start;
                                temp1.end = temp.end;
                                temp1.segment = 0x0f;
                                zs[zs.Count - 1] = temp1;
                            }
                            // The reference follows the latest gap whether or not a frame end was
                            // marked.
                            flfhMax = lowSp;
                            lowSp = 0;
                        }
                    }
                    else
                    {
                        // A high run is kept as a clock pulse only when its width is within
                        // ±m_tolerance of the first kept width. Its start and end are inclusive
                        // sample indices. A run that is not kept is dropped too, so the next high
                        // run is measured on its own.
                        if (flfh != 0 && ((flfh == highSp) || (flfh == highSp - m_tolerance) || (flfh == highSp + m_tolerance) || highSp == 0))
                        {
                            highSp = flfh;
                            // Example: highs at 10, 11 and 12 then a low at 13 give flfh = 3,
                            // start = 10 and end = 12.
                            DATAMEMORY temp = new DATAMEMORY();
                            temp.start = i - flfh;
                            temp.end = i - 1;
                            temp.segment = 0x00;
                            zs.Add(temp);
                        }
                        flfh = 0;
                        lowSp++;
                    }
                }
            }

            if (zs.Count == 0)
            {
                return;
            }

            // Stays 0 unless a frame size of 9 pulses is adopted below, which also changes how
            // trailing pulses are split.
            int Totalzqf = 0;
            List<DATAREPAIR> databf = new List<DATAREPAIR>();
            int bpbs = 1;
            List<int> hdx = new List<int>();
            // Builds one DATAREPAIR per 0x0f pulse. For example, markers at zs indexes 8 and 17
            // give groups {count 9, start 0} and {count 9, start 9}.
            for (int index = 0; index < zs.Count; index++)
            {
                if (0x0f == zs[index].segment)
                {
                    DATAREPAIR repair = new DATAREPAIR();
                    repair.count = bpbs;
                    repair.start = index - (bpbs - 1);
                    databf.Add(repair);

                    if (-1 == hdx.IndexOf(bpbs))
                    {
                        hdx.Add(bpbs);
                    }

                    // Reset to 0 because the bpbs++ that follows makes the next group start
                    // counting at 1.
                    bpbs = 0;
                }
                bpbs++;
            }


            // Runs at most one pass, since every path ends in break.
            while (true)
            {
                // Needs at least two distinct group lengths, one of which is 9.
                if (hdx.Count < 2)
                {
                    break;
                }
                hdx.Sort();
                bool found = false;

                for (int index = 0; index < hdx.Count; index++)
                {
                    if (9 == hdx[index])
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    break;
                }

                Totalzqf = 9;

                int hdazqfend = 0;
                // Groups other than the first whose length is not 9 get a 0x0f mark every ninth
                // pulse. For a group at start 9 with count 18, index11 = 9 marks zs[17], splitting
                // it into 9..17 and 18..26.
                for (int index1 = 0; index1 < databf.Count; index1++)
                {
                    if (Totalzqf != databf[index1].count)
                    {
                        if (index1 == 0)
                        {
                            continue;
                        }
                        for (int index11 = 0; index11 < databf[index1].count;)
                        {
                            // When index11 is 0 this points at the previous group's last pulse,
                            // which is already a marker.
                            hdazqfend = databf[index1].start + (index11 - 1);
                            DATAMEMORY temp = new DATAMEMORY();
                            temp.start = zs[hdazqfend].start;
                            temp.end = zs[hdazqfend].end;
                            temp.segment = 0x0f;
                            zs[hdazqfend] = temp;
                            index11 += Totalzqf;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }

                break;
            }

            // Cuts zs into frames at each 0x0f pulse; pulses after the last marker stay in neibu.
            m_lsDat.Clear();
            List<DATAMEMORY> neibu = new List<DATAMEMORY>();

            //2.将数据进行分段处理 按照帧头分段 帧头检测错误要丢弃 每一次分段 修复每一段的数据
            for (int i = 0; i < zs.Count; ++i)
            {
                neibu.Add(new DATAMEMORY(zs[i].start, zs[i].end, zs[i].segment));
                if (0x0f == zs[i].segment)
                {
                    m_lsDat.Add(neibu);
                    neibu = new List<DATAMEMORY>();
                    neibu.Clear();
                }
            }
            // Without any marked frame end nothing is decoded, even if trailing pulses exist.
            if (m_lsDat.Count == 0)
            {
                return;
            }

            // Trailing pulses are kept only when there are more than two and either no 9-pulse
            // size is set, their count equals it, or it divides their count.
            if (neibu.Count > 2)
            {
                if ((Totalzqf != 0) && (Totalzqf != neibu.Count))
                {
                    // For 18 trailing pulses, index 8 is marked, giving a frame of 0..8 and a
                    // final frame of 9..17 added without a marker.
                    if (neibu.Count % Totalzqf == 0)
                    {
                        int hdxc = 0, hdxc1 = 0;

                        while (hdxc1 < neibu.Count)
                        {
                            hdxc = hdxc1 - 1;
                            if (hdxc1 != 0)
                            {
                                neibu[hdxc] = new DATAMEMORY(neibu[hdxc].start, neibu[hdxc].end, 0x0F);
                            }
                            hdxc1 += Totalzqf;
                        }

                        List<DATAMEMORY> neibu1 = new List<DATAMEMORY>();
                        for (int index = 0; index < neibu.Count; ++index)
                        {
                            neibu1.Add(new DATAMEMORY(neibu[index].start, neibu[index].end, neibu[index].segment));
                            if (0x0f == neibu[index].segment)
                            {
                                m_lsDat.Add(neibu1);
                                neibu1 = new List<DATAMEMORY>();
                                neibu1.Clear();
                            }
                        }
                        m_lsDat.Add(neibu1);
                    }
                }
                else
                {
                    m_lsDat.Add(neibu);
                }
            }
                //3.一帧一帧数据检测
                for (int j = m_lsDat.Count - 1; j >= 0; j--)
                {
                    // j runs from the end so RemoveAt(j) does not shift frames that are still to
                    // be checked.
                    flfh = 0;
                    List<DATAMEMORY> bf = m_lsDat[j];
                    // Every pulse but the last must be at least 3 samples wide (end - start ≥ 2),
                    // or the whole frame is dropped.
                    for (int i = 0; i < bf.Count - 1; i++)
                    {
                        flfh = bf[i].end - bf[i].start;
                        if ((flfh) < 2)
                        {
                            m_lsDat.RemoveAt(j);
                            break;
                        }
                    }
                }
                if (m_lsDat.Count == 0)
                {
                    return;
                }

                result.Clear();
                int posa = 0;

                //4.使用B通道还原数据
                for (int j = 0; j < m_lsDat.Count; ++j)
                {
                    List<DATAMEMORY> bf = m_lsDat[j];
                    byte result1 = 0;
                    // The last pulse of a frame is the ACK, so num data bits come from the others.
                    if (bf.Count >= 2)
                    {
                        int num = bf.Count - 1;
                        byte[] m_col = new byte[num];
                        Array.Clear(m_col, 0, m_col.Length);
                        for (int i = 0; i < num; i++)
                        {
                            // Samples B at the pulse midpoint, truncated: start 10 and end 13 give
                            // 1.5, then 1, so index 11.
                            posa = (int)((bf[i].end - bf[i].start) / 2.0f);
                            posa += bf[i].start;
                            m_col[i] = m_buffB[posa];
                        }

                        // bitsor = 1 inverts each sampled bit.
                        if (m_graph.codersParams.piic.bitsor == 1)
                        {
                            for (int i = 0; i < m_col.Length; i++)
                            {
                                m_col[i] = (byte)((~m_col[i]) & 1);
                            }
                        }
                        //计算大小端
                        result1 = 0;
                        // Mode 1 puts the first pulse in bit 0, mode 2 puts the last data pulse in
                        // bit 0, and any other value leaves the byte 0. For bits 1,0,1,1,0,0,0,0,
                        // mode 1 gives 0x0D and mode 2 gives 0xB0.
                        if (m_graph.codersParams.piic.databitsinvert == 1)
                        {//little
                            for (int i = 0; i < num; ++i)
                            {
                                // The byte cast keeps only the low eight bits, so a ninth or later
                                // data bit is lost.
                                result1 = (byte)(result1 | ((m_col[i]) << (i)));
                            }
                        }
                        else if (m_graph.codersParams.piic.databitsinvert == 2)
                        {
                            int bp = 0;
                            for (int i = num - 1; i >= 0; --i)
                            {
                                result1 = (byte)(result1 | ((m_col[i]) << (bp)));
                                bp++;
                            }
                        }

                        RESULT temp = new RESULT();
                        temp.yLarge = 0;
                        temp.start = bf[0].start;
                        temp.data = result1;
                        // The data box ends where the ACK box begins, at the last data pulse's
                        // end.
                        temp.end = bf[bf.Count - 2].end;
                        temp.ackstart = temp.end;
                        temp.ackend = bf[bf.Count - 1].end;
                        result.Add(temp);
                    }
                }

                if (result.Count == 0)
                {
                    return;
                }

                midline.Clear();
                string text = "";
                float bx = 0;
                float by = 0;
                float sizeh = 0;
                float sizew = 0;

                float pixarlenth = 0;
                float scal = 0;
                float datalenth = 0;
                float textlenth = 0;

                // Maps buffer indexes to pixels: left x plus index times (plot width / 500); with
                // x = 40 and width 600, index 100 lands at 160.
                pixarlenth = m_graph.xLargeUnitPos[0];
                scal = m_graph.m_X_pixarLenth / 500f;

                PointF p = new PointF();
                for (int i = 0; i < result.Count; i++)
                {
                    text = string.Format("0x{0:X2}", result[i].data);
                    sizeh = g.MeasureString(text, m_graph.AxislFont).Height;
                    // The data box spans from the first pulse's start to the last data pulse's
                    // end.
                    bx = pixarlenth + (result[i].start) * scal;
                    by = m_graph.TriIndicatorPosDecodersA.Y - sizeh - 1;
                    sizew = (pixarlenth + (result[i].end) * scal) - bx;
                    p.X = bx;
                    p.Y = by;
                    // The data box sits just above track A's indicator line.
                    GraphicsPath dot = TriRectDat(p, sizeh, sizew);
                    g.FillPath(m_Sbrush_coderAd, dot);
                    g.DrawPath(m_penwhite, dot);
                    dot.Dispose();

                    MIDLINE mmmm = new MIDLINE();
                    mmmm.midline_sx = p.X;
                    mmmm.midline_sy = p.Y + sizeh / 2;

                    by = m_graph.TriIndicatorPosDecodersB.Y - sizeh - 1;
                    p.Y = by;
                    // The same box is repeated just above track B's indicator line.
                    GraphicsPath dot2 = TriRectDat(p, sizeh, sizew);
                    g.FillPath(m_Sbrush_coderBd, dot2);
                    g.DrawPath(m_penwhite, dot2);
                    dot2.Dispose();

                    MIDLINE mmmmdd = new MIDLINE();
                    mmmmdd.midline_sx = p.X;
                    mmmmdd.midline_sy = p.Y + sizeh / 2;

                    // Centres the text horizontally; p.Y still holds the B-track position, so the
                    // hex value is drawn only in the B box.
                    textlenth = g.MeasureString(text, m_graph.AxislFont).Width;
                    datalenth = sizew / 2 - textlenth / 2;
                    p.X = bx + datalenth;
                    g.DrawString(text, m_graph.AxislFont, m_Sbrush_coderCd, p);

                    // The ACK box spans the final pulse and is drawn on both tracks like the data
                    // box.
                    bx = pixarlenth + (result[i].ackstart) * scal;
                    by = m_graph.TriIndicatorPosDecodersA.Y - sizeh - 1;
                    sizew = (pixarlenth + (result[i].ackend) * scal) - bx;
                    p.X = bx;
                    p.Y = by;
                    GraphicsPath dot1 = TriRectDat(p, sizeh, sizew);
                    g.FillPath(m_Sbrush_coderAd, dot1);
                    g.DrawPath(m_penwhite, dot1);
                    dot1.Dispose();

                    // Right middle of the A-track ACK box, used as the start of the line to the
                    // next frame.
                    mmmm.midline_ex = p.X + sizew;
                    mmmm.midline_ey = p.Y + sizeh / 2;

                    by = m_graph.TriIndicatorPosDecodersB.Y - sizeh - 1;
                    p.Y = by;
                    GraphicsPath dot3 = TriRectDat(p, sizeh, sizew);
                    g.FillPath(m_Sbrush_coderBd, dot3);
                    g.DrawPath(m_penwhite, dot3);
                    dot3.Dispose();

                    mmmmdd.midline_ex = p.X + sizew;
                    mmmmdd.midline_ey = p.Y + sizeh / 2;

                    // A entry first, then B, matching the pairing used by the loop below.
                    midline.Add(mmmm);
                    midline.Add(mmmmdd);
                }

                // Joins each frame's ACK end to the next frame's data start on both tracks; index
                // i pairs with i + 1, which always exists because entries come in pairs.
                for (int i = 2; i < midline.Count; i += 2)
                {
                    g.DrawLine(m_penwhite, midline[i - 2].midline_ex, midline[i - 2].midline_ey, midline[i].midline_sx, midline[i].midline_sy);
                    g.DrawLine(m_penwhite, midline[i - 1].midline_ex, midline[i - 1].midline_ey, midline[i + 1].midline_sx, midline[i + 1].midline_sy);
                }

                // Asks the control to repaint its graph area; reached only when at least one byte
                // was drawn.
                m_graph.Invalidate(m_graph.GraphRect);
        }


        /// <summary>
        /// Outline of a label tag: a width-by-height rectangle whose right side comes to a point 6
        /// pixels out at mid height.
        /// </summary>
        private GraphicsPath TriRect(PointF p, float height, float width)
        {
            GraphicsPath dd = new GraphicsPath();
            dd.AddLine(p.X, p.Y, p.X + width, p.Y);
            dd.AddLine(p.X + width, p.Y, p.X + width + 6, p.Y + height / 2);
            dd.AddLine(p.X + width + 6, p.Y + height / 2, p.X + width, p.Y + height);
            dd.AddLine(p.X + width, p.Y + height, p.X, p.Y + height);
            dd.AddLine(p.X, p.Y + height, p.X, p.Y);
            return dd;
        }
        

        /// <summary>
        /// Six-sided box with slanted ends whose inset twf is 6 for widths over 6, 4 for widths
        /// over 4 and 2 otherwise; for width 20 the flat top runs from x + 5 to x + 13 after the
        /// 1-pixel shift.
        /// </summary>
        private GraphicsPath TriRectDat(PointF p, float height, float width)
        {
            int twf = 2;
            if (width > 6.0f)
            {
                twf = 6;
            }
            else if (width > 4.0f)
            {
                twf = 4;
            }
            else if ((width >= 2.0f) && (width < 4.0f))
            {
                twf = 2;
            }
            else if (width<2.0f)
            {
                twf = 2;
            }
            // Shifts the box left by one pixel, so adjacent data and ACK boxes meet.
            p.X = p.X - 1;
            GraphicsPath dd = new GraphicsPath();
            dd.AddLine(p.X, p.Y + height / 2, p.X + twf, p.Y);
            dd.AddLine(p.X + twf, p.Y, p.X + (width - twf), p.Y);
            dd.AddLine(p.X + (width - twf), p.Y, p.X + width, p.Y + height / 2);
            dd.AddLine(p.X + width, p.Y + height / 2, p.X + (width - twf), p.Y + height);
            dd.AddLine(p.X + (width - twf), p.Y + height, p.X + twf, p.Y + height);
            dd.AddLine(p.X + twf, p.Y + height, p.X, p.Y + height / 2);
            return dd;
        }
    }
}
