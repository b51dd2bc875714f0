/*
 * Decodes a UART stream from the first channel's sampled waveform and draws the decoded frames as
 * labelled segments over the graph. Draw reads 499 samples from the graph's native buffer,
 * starting at the trigger index. It thresholds them at the midpoint of their range into a 0/1
 * array and collects runs of the non-idle level as candidate start bits. Each candidate is laid
 * out as start, data, optional parity and stop regions, sized from the baud rate and the x-axis
 * time base. A frame is kept only if the idle level comes just before it, its stop region mostly
 * holds the idle level, and its parity matches. Kept frames are drawn with the hexagon helper and
 * joined by lines; the reused lists are cleared during each Draw, so they hold state for one call
 * only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;


namespace LinearGradientButtonLib
{
    /// <summary>
    /// Draws its tag and decoded frames only when bit 0 of the graph's channel mask is set. All
    /// decoder settings are read from the graph's codersParams.puart and codersParams.pup.
    /// </summary>
    class UART : Coders
    {
        /// <summary>
        /// Tag size is recomputed from the measured label text on every Draw, so these starting
        /// values only matter before the first measurement.
        /// </summary>
        float m_TipsRect_L = 20, m_TipsRect_H = 12.0f;
        string m_TextA = "UART";
        SolidBrush m_Sbrush_coderA = new SolidBrush(Color.Yellow);
        SolidBrush m_Sbrush_coderT = new SolidBrush(Color.Black);

        /// <summary>
        /// Semi-transparent fill (alpha 220) shared by every frame segment. The white brush draws
        /// the hex text and the white pen outlines segments and draws connectors.
        /// </summary>
        SolidBrush m_Sbrush_coderAd = new SolidBrush(Color.FromArgb(220, 84, 82, 100));
        SolidBrush m_Sbrush_coderCd = new SolidBrush(Color.White);
        Pen m_penwhite = new Pen(Color.White, 1.0f);
        /// <summary>
        /// One entry per decoded sample position: 1 where the sample is at or above the threshold,
        /// 0 otherwise. Only 499 entries are written, so the last one stays 0 after each clear.
        /// </summary>
        byte[] m_buffA = new Byte[500];
        /// <summary>
        /// Per-call work lists: runs of the active level, accepted frames, and the join points used
        /// to connect neighbouring frames.
        /// </summary>
        List<DATAMEMORY> tsmemory = new List<DATAMEMORY>();
        List<RESULT> result = new List<RESULT>();
        List<MIDLINE> midline = new List<MIDLINE>();
        /// <summary>
        /// The graph control supplies the sample buffer, scales, fonts, positions and decoder
        /// settings; Draw does nothing while it is null.
        /// </summary>
        public UART(UserControl1 GraphCtrl)
        {
            m_graph = GraphCtrl;
        }
        public override void Refresh()
        {
            base.Refresh();
        }
        /// <summary>
        /// Marked unsafe because it reads the sample buffer through a raw byte pointer. It returns
        /// early, drawing nothing more, when the channel is off, the buffer pointer is zero, the
        /// step is below 4, the swing is too small, no sample reaches the threshold, no run is
        /// found, a bit spans fewer than 3 entries, or no frame is accepted.
        /// </summary>
        public override unsafe void Draw(Graphics g)
        {
            if (m_graph == null)
                return;
            {
                // The tag is drawn before any decoding step, so it still appears when decoding
                // gives up below.
                if ((m_graph.m_channelMask & 0x01) != 0)
                {
                    //画坐标字符串函数
                    m_TipsRect_L = g.MeasureString(m_TextA, m_graph.AxislFont).Width;
                    m_TipsRect_H = g.MeasureString(m_TextA, m_graph.AxislFont).Height;
                    // The tag starts at the first large x-axis unit and is vertically centred on
                    // the decoder indicator's Y.
                    PointF p = new PointF(m_graph.xLargeUnitPos[0], m_graph.TriIndicatorPosDecodersA.Y - m_TipsRect_H / 2.0f);
                    System.Drawing.Drawing2D.GraphicsPath m_path;
                    m_path = TriRect(p, m_TipsRect_H, m_TipsRect_L);
                    g.FillPath(m_Sbrush_coderA, m_path);
                    g.DrawString(m_TextA, m_graph.AxislFont, m_Sbrush_coderT, new PointF(p.X + 3.0f, p.Y + 1.0f));
                }
            }
            if ((m_graph.m_channelMask & 0x01) == 0)
                return;
            if (m_graph.pGraphNativeMem == (IntPtr)0)
                return;
            // Example: 40 points per pixel at a time scale of 10 gives 0.4 * 10 = 4.0, which is
            // just enough to continue.
            double stepx = (float)m_graph.m_DataNumPerPixar / 100.0 * m_graph.m_Timescale;
            if (stepx < 4.0)
                return;
            // Since stepx is at least 4 past the check above, stepy always ends up as exactly 4.
            double stepy = stepx;

            if (stepy > 4)
                stepy = 4;

            // Entry i of m_buffA maps to raw sample TIndex + 4 * i.
            int TIndex = m_graph.m_TrigIndex;

            byte maxn = 0;
            byte minn = 255;
            bool Is = false;

            byte* cp = (byte*)(void*)m_graph.pGraphNativeMem;
            int index = 0;
            byte temp = 0;

            // First pass finds the min and max of the same 499 samples that are thresholded in the
            // second pass.
            for (int i = 0; i < 499; i++)
            {
                index = (int)(i * stepy + TIndex);
                temp = *(cp + index);
                if (temp > maxn)
                    maxn = temp;
                if (temp < minn)
                    minn = temp;
            }

            // Minimum swing in raw counts: 0.3 divided by the channel scale, truncated. Example: a
            // tempscalechA of 0.01 gives 30, so a signal spanning 40..65 (diff 25) is treated as
            // having no transitions.
            int bistt = (int)(300 / 1000f / m_graph.codersParams.pup.tempscalechA);
            int diff = maxn - minn;
            if (diff <= bistt)
                return;
            //算出中间值作为阈值
            int midvalue = (diff) / 2 + minn;
            // Clearing is required because the loop below writes only the 1 entries. Example: min
            // 40 and max 200 give a threshold of 80 + 40 = 120, and a sample of exactly 120
            // becomes 1.
            Array.Clear(m_buffA, 0, m_buffA.Length);
            for (int i = 0; i < 499; i++)
            {
                index = (int)(i * stepy + TIndex);
                temp = *(cp + index);
                if (temp >= midvalue)
                {
                    m_buffA[i] = 1;
                    if (!Is)
                        Is = true;
                }
            }
            // If no sample reached the threshold, there are no edges to decode.
            if (!Is)
                return;
            // qdipv starts as the idle level: 0 when potentialEnergy is 1, 1 when it is 2, and 0
            // for any other value.
            byte qdipv = 0;
            if (1 == m_graph.codersParams.puart.potentialEnergy)
                qdipv = 0;
            else if (2 == m_graph.codersParams.puart.potentialEnergy)
                qdipv = 1;

            int Perimeter = 0, PerimeterLast = 0;
            bool isdata = false;

            // Before data, samples at the idle level are counted in noise. The first differing
            // sample after at least one idle sample switches to data mode, counts itself in
            // PerimeterLast, and flips qdipv to the active level. If the trace starts away from
            // idle, noise is still 0, so those samples are ignored until the level returns to
            // idle.
            int noise = 0;
            tsmemory.Clear();
            for (int j = 0; j < 500; j++)
            {
                if (isdata == false)
                {
                    if (qdipv == m_buffA[j])
                    {
                        noise++;
                        continue;
                    }
                    else
                    {
                        if (noise != 0)
                        {
                            isdata = true;
                            PerimeterLast = 1;
                            Perimeter = 0;
                            noise = 0;
                            qdipv = (byte)((~qdipv) & 0x01);
                        }
                    }
                }
                else if (isdata == true)
                {
                    // qdipv is never flipped back, so only runs of the active level are recorded.
                    // Each run is stored as [j - PerimeterLast, j - 1] when the next idle sample
                    // arrives. Further idle samples do nothing because PerimeterLast is then 0.
                    // Example: active entries 100..104 followed by idle at 105 give start 100 and
                    // end 104. A run still open at the last entry is never stored.
                    if (qdipv == m_buffA[j])
                    {
                        PerimeterLast++;
                    }
                    else
                    {
                        if ((PerimeterLast != 0) || (Perimeter == 0))
                        {
                            Perimeter = PerimeterLast;
                            DATAMEMORY tmp = new DATAMEMORY();
                            tmp.start = j - PerimeterLast;
                            tmp.end = j - 1;
                            tsmemory.Add(tmp);

                            PerimeterLast = 0;
                        }
                        continue;
                    }
                }
            }
            if (tsmemory.Count == 0)
                return;
            //得到采样周期
            double U = 1.0 / ((float)m_graph.codersParams.puart.BaudRate);
            //得到单位1度字符占的采样像素数
            string str = m_graph.m_StrXaxis.Trim().ToLower();
            // The x-axis step divided by 50 is scaled to seconds from the unit string; an
            // unrecognised unit is left unscaled, like "s". The result is used below as the time
            // covered by one m_buffA entry.
            double u32TimeBase = m_graph.m_XaxisStep / 50f;
            if (str.Equals("s"))
            {
            }
            else if (str.Equals("ms"))
            {
                u32TimeBase *= 1e-3f;
            }
            else if (str.Equals("us"))
            {
                u32TimeBase *= 1e-6f;
            }
            else if (str.Equals("ns"))
            {
                u32TimeBase *= 1e-9f;
            }
           
            // Entries per bit. Example: 9600 baud gives U ≈ 104.2 µs; an x step of 1 ms gives 20
            // µs per entry, so a bit spans about 5.2 entries. Below 3 entries per bit, decoding
            // stops.
            double samplings_count = U / u32TimeBase;
            if (samplings_count < 3)
                return;
            int databits = m_graph.codersParams.puart.DataBits;

            // Stop length in bit times; 1.5 stop bits stays fractional here and is truncated only
            // when converted to entries.
            float stopbits = 0;
            switch (m_graph.codersParams.puart.StopBits)
            {
                case StopBits.None:
                    stopbits = 0.0f;
                    break;
                case StopBits.One:
                    stopbits = 1.0f;
                    break;
                case StopBits.OnePointFive:
                    stopbits = 1.5f;
                    break;
                case StopBits.Two:
                    stopbits = 2.0f;
                    break;
            }


            // Any parity mode other than None (Odd, Even, Mark, Space) adds one bit time.
            float parity = 0;
            if (m_graph.codersParams.puart.Parity == Parity.None)
            {
                parity = 0.0f;
            }
            else
            {
                parity = 1.0f;
            }

            double SerialBitfMax = 0;

            // Frame length in bit times is start + data + parity + stop. Example: 8N1 is 10 bits,
            // so at 5.2 entries per bit ItemLen is (int)52.08 = 52.
            SerialBitfMax = 1.0 * U + databits * U + parity * U + stopbits * U;

            result.Clear();
            int ItemLen = (int)(SerialBitfMax / u32TimeBase);

            int TempIndex = 0, EndIndex = 0;
            for (int pl = 0; pl < tsmemory.Count; pl++)
            {
                TempIndex = tsmemory[pl].start;
                EndIndex = TempIndex + ItemLen;
                // A run at entry 0 is skipped because the idle check reads the entry before the
                // start bit. A frame whose length would reach entry 500 or beyond is also skipped.
                if (TempIndex == 0)
                    continue;
                if (EndIndex >= 500)
                    continue;
            
                // A run inside an already accepted frame, such as an active-level data bit, is
                // ignored. Only runs at or after the last accepted stop end can begin a new frame.
                if (result.Count == 0 || TempIndex >= result[result.Count - 1].stop_end)
                {
                    RESULT result_tmp = new RESULT();
                    int len = 0;
                    // Bounds come from truncated bit lengths. Example: start 100, 5.2 entries per
                    // bit, 8 data bits give start 100..105 and data 105..146. The stop region then
                    // begins one entry later at 147 and ends at 152.
                    len = (int)(1.0f * samplings_count);
                    result_tmp.s_start = TempIndex;
                    result_tmp.s_end = result_tmp.s_start + len;
                    len = (int)((float)databits * samplings_count);
                    result_tmp.d_start = result_tmp.s_end;
                    result_tmp.d_end = result_tmp.d_start + len;

                    if (m_graph.codersParams.puart.Parity != Parity.None)
                    {
                        // With parity, the parity region directly follows the data; without it,
                        // parity_start and parity_end stay 0.
                        len = (int)((float)parity * samplings_count);
                        result_tmp.parity_start = result_tmp.d_end;
                        result_tmp.parity_end = result_tmp.parity_start + len;
                    }

                    len = (int)((float)stopbits * samplings_count);

                    if (m_graph.codersParams.puart.Parity != Parity.None)
                        result_tmp.stop_start = result_tmp.parity_end + 1;
                    else
                        result_tmp.stop_start = result_tmp.d_end + 1;
                    result_tmp.stop_end = result_tmp.stop_start + len;

                    byte stopchtTu=0;
                    // For potentialEnergy 1 or 2, the entry just before the start bit must be the
                    // idle level. For any other value no check is made, and the stop region is
                    // compared against 0.
                    byte stopchtEQ = m_buffA[result_tmp.s_start - 1];
                    if (1 == m_graph.codersParams.puart.potentialEnergy)
                    {
                        stopchtTu = 0;
                        if (stopchtEQ != 0)
                            continue;
                    }
                    else if (2 == m_graph.codersParams.puart.potentialEnergy)
                    {
                        stopchtTu = 1;
                        if (1 != stopchtEQ)
                        continue;
                    }

                    // Counts stop-region entries at the idle level, and at least 70% must match.
                    // Example: 4 of 5 gives 0.8 and is accepted; 3 of 5 gives 0.6 and is rejected.
                    float StopLowscale = 0.0f;
                   
                    for (int i = result_tmp.stop_start; i < result_tmp.stop_end; i++)
                    {
                        if (stopchtTu == m_buffA[i])
                        {
                            StopLowscale += 1;
                        }
                    }
                    double m_stopLowRatio = StopLowscale / (result_tmp.stop_end - result_tmp.stop_start);
                    if (m_stopLowRatio < 0.7)
                    {
                        continue;
                    }
                    else // 以下分析成功
                    {
                        //开始采样数据
                        byte one = 0;
                        byte[] sd = new byte[databits];
                        int start = 0, end = 0;
                        double samplings_ratio = samplings_count;
                        // Each data bit is read at the middle of its window. Example: at 5.2
                        // entries per bit, bit 3's window starts at d_start + 15 and ends 4
                        // entries later, so the read is at d_start + 17. one counts the 1 bits for
                        // the parity check.
                        for (int i = 0; i < databits; i++)
                        {
                            start = result_tmp.d_start + (int)(i * samplings_ratio);
                            end = start + (int)samplings_ratio - 1;
                            sd[i] = m_buffA[(end - start) / 2 + start];
                            if (sd[i] == 1)
                                one++;
                        }
                        //数据反相
                        if (1 == m_graph.codersParams.puart.bitsor)
                        {
                            one = 0;
                            for (int i = 0; i < sd.Length; i++)
                            {
                                sd[i] = (byte)((~sd[i]) & 0x01);
                                if (sd[i] == 1)
                                    one++;
                            }
                        }
                        //数据各位颠倒?
                        
                        int d_data = 0;
                        
                        // databitsinvert 1 puts the first received bit in bit 0; 2 puts the last
                        // received bit in bit 0 and the first in the top bit; any other value
                        // leaves d_data at 0. Example: bits 1,0,0,0,0,0,1,0 give 0x41 in mode 1
                        // and 0x82 in mode 2.
                        if (1 == m_graph.codersParams.puart.databitsinvert)//正常
                        {
                            for (int i = 0; i < sd.Length; i++)
                            {
                                d_data |= (sd[i] << i);
                            }
                        }
                        else if (2 == m_graph.codersParams.puart.databitsinvert)//颠倒
                        {
                            int A = sd.Length - 1;
                            int B = 0;
                            for (int i = A; i >= 0; i--)
                            {
                                d_data |= (byte)(sd[i] << B);
                                B++;
                            }
                        }
                        result_tmp.d_data = d_data;

                        // The expected parity bit comes from the count of ones. With bitsor not 1,
                        // Odd expects 1 when the count is even and Even expects 1 when it is odd;
                        // with bitsor 1, both mappings are swapped. Mark always expects 1 and
                        // Space always expects 0.
                        if (m_graph.codersParams.puart.Parity != Parity.None)
                        {
                            if (m_graph.codersParams.puart.Parity == Parity.Odd)
                            {
                                //反相
                                if (1 == m_graph.codersParams.puart.bitsor)
                                {
                                    result_tmp.parity_data = 0x00;
                                    if ((one % 2) == 1)
                                        result_tmp.parity_data = 0x01;
                                }
                                else
                                {
                                    result_tmp.parity_data = 0x01;
                                    if ((one % 2) == 1)
                                        result_tmp.parity_data = 0x00;
                                }
                            }
                            else if (m_graph.codersParams.puart.Parity == Parity.Even)
                            {
                                //反相
                                if (1 == m_graph.codersParams.puart.bitsor)
                                {
                                    result_tmp.parity_data = 0x01;
                                    if ((one % 2) == 1)
                                        result_tmp.parity_data = 0x00;
                                }
                                else
                                {
                                    result_tmp.parity_data = 0x00;
                                    if ((one % 2) == 1)
                                        result_tmp.parity_data = 0x01;
                                }
                            }
                            else if (m_graph.codersParams.puart.Parity == Parity.Mark)
                            {
                                result_tmp.parity_data = 0x01;
                            }
                            else if (m_graph.codersParams.puart.Parity == Parity.Space)
                            {
                                result_tmp.parity_data = 0x00;
                            }
                        }
                        //得到校验码
                        start = result_tmp.parity_start;
                        end = result_tmp.parity_end;
                        byte db_parity = m_buffA[((end - start) / 2) + start];

                        if (m_graph.codersParams.puart.Parity == Parity.None || db_parity == result_tmp.parity_data)
                            result.Add(result_tmp);
                        else
                            continue;
                    }//end OK
                }//end find dat
            }
           
            if (result.Count == 0)
                return;
            midline.Clear();
            string Str = "";
            // X_pixarLenth converts one m_buffA entry to pixels by dividing the graph's x pixel
            // length by 500. Positions are offset from the first large x-axis unit, matching the
            // tag.
            float x = 0, y = 0, w = 0, h = 0, temp_X = m_graph.xLargeUnitPos[0], X_pixarLenth = m_graph.m_X_pixarLenth / 500f, sw = 0, sw_temp = 0;
            PointF p1 = new PointF();
            for (int ri = 0; ri < result.Count; ri++)
            {
                // The value is shown as at least two uppercase hex digits, for example 74 as
                // "0x4A".
                Str = String.Format("0x{0:X2}", result[ri].d_data);

                h = g.MeasureString(Str, m_graph.AxislFont).Height;
                x = temp_X + result[ri].s_start * X_pixarLenth;
                // Segments sit one pixel above the indicator Y and are one text height tall.
                y = m_graph.TriIndicatorPosDecodersA.Y - h - 1;
                w = temp_X + result[ri].s_end * X_pixarLenth - x;
                p1.X = x; p1.Y = y;
                System.Drawing.Drawing2D.GraphicsPath m_path_old;
                m_path_old = TriRectDat(p1, h, w);
                g.FillPath(m_Sbrush_coderAd, m_path_old);
                g.DrawPath(m_penwhite, m_path_old);
                m_path_old.Dispose();

                // The connector starts at the left middle of the start segment; its end point is
                // taken from the right middle of the stop segment further down.
                MIDLINE tm = new MIDLINE();
                tm.midline_sx = p1.X;
                tm.midline_sy = p1.Y + h / 2;

                x = temp_X + result[ri].d_start * X_pixarLenth;
                w = temp_X + result[ri].d_end * X_pixarLenth - x;
                p1.X = x; p1.Y = y;
                System.Drawing.Drawing2D.GraphicsPath m_path;
                m_path = TriRectDat(p1, h, w);
                g.FillPath(m_Sbrush_coderAd, m_path);
                g.DrawPath(m_penwhite, m_path);
                m_path.Dispose();
                sw_temp = g.MeasureString(Str, m_graph.AxislFont).Width;
                // Centres the hex text horizontally within the data segment.
                sw = w / 2 - sw_temp / 2;
                p1.X = x + sw;
                g.DrawString(Str, m_graph.AxislFont, m_Sbrush_coderCd, p1);

                if (m_graph.codersParams.puart.Parity != Parity.None)
                {
                    x = temp_X + result[ri].parity_start * X_pixarLenth;
                    w = temp_X + result[ri].parity_end * X_pixarLenth - x;
                    p1.X = x; p1.Y = y;
                    System.Drawing.Drawing2D.GraphicsPath m_path2;
                    m_path2 = TriRectDat(p1, h, w);
                    g.FillPath(m_Sbrush_coderAd, m_path2);
                    g.DrawPath(m_penwhite, m_path2);
                    m_path2.Dispose();
                }
                x = temp_X + result[ri].stop_start * X_pixarLenth;
                w = temp_X + result[ri].stop_end * X_pixarLenth - x;
                p1.X = x; p1.Y = y;
                System.Drawing.Drawing2D.GraphicsPath m_path3;
                m_path3 = TriRectDat(p1, h, w);
                g.FillPath(m_Sbrush_coderAd, m_path3);
                g.DrawPath(m_penwhite, m_path3);
                m_path3.Dispose();
                tm.midline_ex = p1.X + w;
                tm.midline_ey = p1.Y + h / 2;
                midline.Add(tm);
            }

            // Joins each pair of neighbouring frames with a line from the earlier frame's stop end
            // to the next frame's start; a single frame gets no line.
            for (int i = 1; i < midline.Count; i++)
            {
                g.DrawLine(m_penwhite, midline[i - 1].midline_ex, midline[i - 1].midline_ey, midline[i].midline_sx, midline[i].midline_sy);
            }
            // Invalidation of the graph area is reached only when at least one frame was drawn.
            m_graph.Invalidate(m_graph.GraphRect);
        }
        #region DecPath
        /// <summary>
        /// Tag shape: a width-by-height rectangle whose right side is replaced by a point 6 pixels
        /// out at mid height. The returned path belongs to the caller.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath TriRect(PointF p, float height, float width)
        {
            // 生成不规则状的path
            System.Drawing.Drawing2D.GraphicsPath m_path = new System.Drawing.Drawing2D.GraphicsPath();
            m_path.AddLine(p.X, p.Y, p.X + width, p.Y);
            m_path.AddLine(p.X + width, p.Y, p.X + width + 6, p.Y + height / 2);
            m_path.AddLine(p.X + width + 6, p.Y + height / 2, p.X + width, p.Y + height);
            m_path.AddLine(p.X + width, p.Y + height, p.X, p.Y + height);
            m_path.AddLine(p.X, p.Y + height, p.X, p.Y);
            return m_path;
        }
        /// <summary>
        /// Hexagon for a frame segment: pointed ends at mid height, with a bevel a of 6, 4 or 2
        /// pixels for widths over 6, over 4, or otherwise. Example: width 40 gives a = 6, so the
        /// flat top runs from 6 to 34. p is a struct copy, so the 1-pixel left shift does not move
        /// the caller's point.
        /// </summary>
        System.Drawing.Drawing2D.GraphicsPath TriRectDat(PointF p, float height, float width)
        {
            int a = 2;
            if (width > 6)
                a = 6;
            else if (width > 4)
                a = 4;
            else if (width > 2)
                a = 2;
            else
                a = 2;
            p.X -= 1.0f;
            // 生成不规则状的path
            System.Drawing.Drawing2D.GraphicsPath m_path = new System.Drawing.Drawing2D.GraphicsPath();
            m_path.AddLine(p.X, p.Y + height / 2, p.X + a, p.Y);
            m_path.AddLine(p.X + a, p.Y, p.X + (width - a), p.Y);
            m_path.AddLine(p.X + (width - a), p.Y, p.X + width, p.Y + height / 2);
            m_path.AddLine(p.X + width, p.Y + height / 2, p.X + (width - a), p.Y + height);
            m_path.AddLine(p.X + (width - a), p.Y + height, p.X + a, p.Y + height);
            m_path.AddLine(p.X + a, p.Y + height, p.X, p.Y + height / 2);
            return m_path;
        }
        /// <summary>
        /// One run of active-level entries in m_buffA, inclusive at both ends; frame building uses
        /// only start.
        /// </summary>
        private struct DATAMEMORY
        {
            public int start;
            public int end;
            public DATAMEMORY(int a, int b)
            {
                start = a;
                end = b;
            }
        }
        /// <summary>
        /// Connector end points: sx/sy where a frame starts, ex/ey where it ends.
        /// </summary>
        private struct MIDLINE
        {
            public float midline_sx;
            public float midline_sy;
            public float midline_ex;
            public float midline_ey;
        }
        /// <summary>
        /// Region bounds are m_buffA indices. d_data holds the assembled value and parity_data the
        /// expected parity bit.
        /// </summary>
        private struct RESULT
        {
            /*
             * s:开始位
             * d:数据位
             * parity:奇偶校验位
             * stop:结束位
             
             * start:开始
             * end:结束
            */
            public int s_start;
            public int s_end;
            public int d_start;
            public int d_data;
            public int d_end;
            public int parity_start;
            public int parity_data;
            public int parity_end;
            public int stop_start;
            public int stop_end;
        }
        #endregion
    }
}
