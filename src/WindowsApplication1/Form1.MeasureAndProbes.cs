/*
 * Handles a group of UI events on the main form of a two-channel scope display and turns them into
 * settings. Most handlers write to the static globleVariables and to fields of GraphView, the
 * drawing control, which reads them when it redraws. FineAdjustmentchB_r_reset rebuilds channel
 * B's volts per division, trackbar position, label and axes from the knob index and the product of
 * three probe factors. The differential-probe code therefore sets those factors before it calls
 * the reset, and the current-probe code likewise ends with the channel A reset. Other handlers
 * pick the display FFT size and its twiddle table, toggle deep measuring and export its list to
 * text, set the refresh rate, place floating per-measurement windows, capture a zero level and
 * switch full screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using FFTctrl;
using System.Management;

using System.IO.Ports;


namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        #region 方法

        #region chB
        /// <summary>
        /// Sets channel B's per-division value from g_knobVolatageSelect2 and the probe product
        /// m_ch2ProbeX × m_ch2_cProbeX × m_ch2_dProbeX. It moves the fine-adjust trackbar to match
        /// and writes the label and g_nFineAdjustmentchB_V. When b is true it also pushes the
        /// selection step, the Y1 and math axes and the Y range to GraphView; when false only the
        /// trackbar, label and stored value change. The differential-probe code and
        /// GraphView_InitTrackBarFAValValEvent call it with true.
        /// </summary>
        private void FineAdjustmentchB_r_reset(bool b)
        {

            // chA holds channel B's volts per division for the step, and x is the trackbar
            // position. Both keep these start values for indices 7 to 9 and for any index not
            // listed, so the trackbar goes to 0 and the label shows 1 V times the probe product.
            double chA = 1;
            double x = 0;
            switch(globleVariables.g_knobVolatageSelect2)
            {
                case 0:
                    chA = 2;
                    // Each case maps its step to a trackbar position as (1/chA − offset) × range /
                    // divisor, with its own offset and divisor. For index 1 with a trackbar range
                    // of 100: (1 − 0.5262) × 100 / 1.1428 ≈ 41.46, which the int cast further down
                    // truncates to 41.
                    x = (1.0 / chA - 0.5) * (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) / 0.448;
                    if(b)
                    {
                        // The axis calls pass five times the per-division value first and the
                        // per-division value second, both scaled by the probe product. With
                        // m_ch2ProbeX at 10 and the other two factors 1, index 0 gives 100 and 20.
                        GraphView.SetSelectMeasureY2(2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                        GraphView.SetAxisY1(10 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                        GraphView.SetAxisMath(10 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    }
                    break;
                case 1:
                    chA = 1;
                    x = (1.0 / chA - 0.5262) * (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) / 1.1428;
                    if(b)
                    {
                        GraphView.SetSelectMeasureY2(1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                        GraphView.SetAxisY1(5 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                        GraphView.SetAxisMath(5 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    }
                    break;
                case 2:
                    chA = 0.5;
                    x = (1.0 / chA - 1.111) * (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) / 3.65;
                    if(b)
                    {
                        GraphView.SetSelectMeasureY2(0.5 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                        GraphView.SetAxisY1(2.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                        GraphView.SetAxisMath(2.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    }
                    break;
                case 3:
                    chA = 0.2;
                    x = (1.0 / chA - 2.04) * (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) / 7.05;//200mV/div
                    if (b)
                    {
                        GraphView.SetSelectMeasureY2(0.2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                        GraphView.SetAxisY1(1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.2f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                        GraphView.SetAxisMath(1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.2f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    }
                    break;
                case 4:
                    chA = 0.1;
                    x = (1.0 / chA - 5.263) * (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) / 11.403;
                    if(b)
                    {
                        GraphView.SetSelectMeasureY2(0.1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                        GraphView.SetAxisY1(0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                        GraphView.SetAxisMath(0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    }
                    break;
                case 5:
                    chA = 0.05;
                    x = (1.0 / chA - 11.111) * (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) / 22.222;
                    if(b)
                    {
                        GraphView.SetSelectMeasureY2(0.05 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                        GraphView.SetAxisY1(0.25f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.05f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                        GraphView.SetAxisMath(0.25f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.05f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    }
                    break;
                case 6:
                    chA = 0.02;
                    x = (1.0 / chA - 25) * (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) / 75;
                    if(b)
                    {
                        GraphView.SetSelectMeasureY2(0.02 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                        GraphView.SetAxisY1(0.1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.02f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                        GraphView.SetAxisMath(0.1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.02f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    }
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }

            // Channel A's range here comes from g_ndMultiple_A and channel B's from g_RangeY2,
            // each multiplied by its channel's current scale.
            if(b)
            {
                GraphView.SetRangeY(g_ndMultiple_A * globleVariables.g_CurrentScale_ch0, globleVariables.g_RangeY2 * globleVariables.g_CurrentScale_ch1);
            }
            // g_ndMultiple_B follows g_RangeY2 whether or not the axes were pushed.
            g_ndMultiple_B = globleVariables.g_RangeY2;
            trackBar_FineAdjustmentchB.Value = (int)x;
            // Shows the probe-scaled per-division value with three decimals. Index 2 with
            // m_ch2ProbeX at 10 and the other factors 1 gives "chB: 5.000V | reset".
            butFineAdjustmentchB_r.Text = string.Format("{0}{1:0.000}{2}", "chB: ", chA * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "V") + " | reset";
            butFineAdjustmentchB_r.Refresh(); 
            trackBar_FineAdjustmentchB.Refresh();   //没有它，会出现重绘中带有 低纹波噪
            // Same probe-scaled value that the label shows.
            g_nFineAdjustmentchB_V = chA * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX);
            // Passes null to GraphView's time mouse-wheel queue after every reset, whether b is
            // true or false.
            GraphView.EnqueuesTimeMouseWheel(null);
        }
        #endregion
        /// <summary>
        /// Copies the check box state into GraphView.m_bFineAdjustmentTimeMouseWheel on every
        /// change.
        /// </summary>
        private void cBoxMouseWheelTime_CheckedChanged(object sender, EventArgs e)
        {
            if(cBoxMouseWheelTime.Checked)
            {
                GraphView.m_bFineAdjustmentTimeMouseWheel = true;
            }
            else
            {
                GraphView.m_bFineAdjustmentTimeMouseWheel = false;
            }
        }

        /// <summary>
        /// Raised by GraphView. Unless panelTraditional holds focus, focus moves to AcquisitonMode
        /// and GraphView repaints at once.
        /// </summary>
        void GraphView_ThisLostFocusEvent()
        {
            if(panelTraditional.Focused == false)
            {
                AcquisitonMode.Focus();
                GraphView.Refresh();
            }
        }
        /// <summary>
        /// Rebuilds time, channel A and channel B fine-adjust state in that order, each with its
        /// axes pushed to GraphView.
        /// </summary>
        void GraphView_InitTrackBarFAValValEvent()
        {
            FineAdjustmentTime_r_reset(true);
            FineAdjustmentchA_r_reset(true);
            FineAdjustmentchB_r_reset(true);
        }
        #region fft
        /// <summary>
        /// When radio1KNum is checked, sets the display FFT length to 1024 and m_Lfft to its base-2
        /// log, 10. The handler also runs when the option is cleared but then does nothing, so only
        /// the newly chosen size's handler writes. The sibling handlers below repeat this for
        /// 2048/11, 4096/12, 16384/14 and 8192/13.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radio1KNum.Checked)
            {
                globleVariables.m_numFFT4Dispaly = 1024;
                globleVariables.m_Lfft = 10;

                // The loop fills the first N/2 entries of m_FFT4Dispalycomplex with cos(2πi/N) −
                // j·sin(2πi/N), that is e^(−j2πi/N). For N = 1024 and i = 256 the angle is π/2,
                // giving Re ≈ 0 and Im = −1. The array must hold at least 8192 entries for the
                // 16384 option.
                globleVariables.wFFT4Dispaly = 2.0 * PI / globleVariables.m_numFFT4Dispaly;
                globleVariables.FFTNv2 = (int)globleVariables.m_numFFT4Dispaly / 2;
                for (int i = 0; i < globleVariables.FFTNv2; i++)
                {
                    globleVariables.m_FFT4Dispalycomplex[i].Re = Math.Cos((globleVariables.wFFT4Dispaly) * i);
                    globleVariables.m_FFT4Dispalycomplex[i].Im = -Math.Sin((globleVariables.wFFT4Dispaly) * i);
                }
            }
        }

        private void radio2KNum_CheckedChanged(object sender, EventArgs e)
        {
            if (radio2KNum.Checked)
            {
                globleVariables.m_numFFT4Dispaly = 2048;
                globleVariables.m_Lfft = 11;

                globleVariables.wFFT4Dispaly = 2.0 * PI / globleVariables.m_numFFT4Dispaly;
                globleVariables.FFTNv2 = (int)globleVariables.m_numFFT4Dispaly / 2;
                for (int i = 0; i < globleVariables.FFTNv2; i++)
                {
                    globleVariables.m_FFT4Dispalycomplex[i].Re = Math.Cos((globleVariables.wFFT4Dispaly) * i);
                    globleVariables.m_FFT4Dispalycomplex[i].Im = -Math.Sin((globleVariables.wFFT4Dispaly) * i);
                }
            }
        }

        private void radio4KNum_CheckedChanged(object sender, EventArgs e)
        {
            if (radio4KNum.Checked)
            {
                globleVariables.m_numFFT4Dispaly = 4096;
                globleVariables.m_Lfft = 12;

                globleVariables.wFFT4Dispaly = 2.0 * PI / globleVariables.m_numFFT4Dispaly;
                globleVariables.FFTNv2 = (int)globleVariables.m_numFFT4Dispaly / 2;
                for (int i = 0; i < globleVariables.FFTNv2; i++)
                {
                    globleVariables.m_FFT4Dispalycomplex[i].Re = Math.Cos((globleVariables.wFFT4Dispaly) * i);
                    globleVariables.m_FFT4Dispalycomplex[i].Im = -Math.Sin((globleVariables.wFFT4Dispaly) * i);
                }
            }
        }

        private void radio16KNum_CheckedChanged(object sender, EventArgs e)
        {
            if (radio16KNum.Checked)
            {
                // 16384 is 2^14, so FFTNv2 becomes 8192, the largest table any of these handlers
                // fills.
                globleVariables.m_numFFT4Dispaly = 16384;
                globleVariables.m_Lfft = 14;

                globleVariables.wFFT4Dispaly = 2.0 * PI / globleVariables.m_numFFT4Dispaly;
                globleVariables.FFTNv2 = (int)globleVariables.m_numFFT4Dispaly / 2;
                for (int i = 0; i < globleVariables.FFTNv2; i++)
                {
                    globleVariables.m_FFT4Dispalycomplex[i].Re = Math.Cos((globleVariables.wFFT4Dispaly) * i);
                    globleVariables.m_FFT4Dispalycomplex[i].Im = -Math.Sin((globleVariables.wFFT4Dispaly) * i);
                }
            }
        }

        private void radio8KNum_CheckedChanged(object sender, EventArgs e)
        {
            if (radio8KNum.Checked)
            {
                globleVariables.m_numFFT4Dispaly = 8192;
                globleVariables.m_Lfft = 13;

                globleVariables.wFFT4Dispaly = 2.0 * PI / globleVariables.m_numFFT4Dispaly;
                globleVariables.FFTNv2 = (int)globleVariables.m_numFFT4Dispaly / 2;
                for (int i = 0; i < globleVariables.FFTNv2; i++)
                {
                    globleVariables.m_FFT4Dispalycomplex[i].Re = Math.Cos((globleVariables.wFFT4Dispaly) * i);
                    globleVariables.m_FFT4Dispalycomplex[i].Im = -Math.Sin((globleVariables.wFFT4Dispaly) * i);
                }
            }
        }

        /// <summary>
        /// Each division handler writes its factor on every state change without testing Checked,
        /// so it also runs when its button is cleared. m_DVnum then holds whichever value was
        /// written last.
        /// </summary>
        private void radioFFT_DV4_CheckedChanged(object sender, EventArgs e)
        {
            globleVariables.m_DVnum = 4;
        }

        private void radioFFT_DV8_CheckedChanged(object sender, EventArgs e)
        {
            globleVariables.m_DVnum = 8;
        }

        private void radioFFT_DV16_CheckedChanged(object sender, EventArgs e)
        {
            globleVariables.m_DVnum = 16;
        }

        private void radioFFT_DV32_CheckedChanged(object sender, EventArgs e)
        {
            globleVariables.m_DVnum = 32;
        }

        private void radioFFT_DV64_CheckedChanged(object sender, EventArgs e)
        {
            globleVariables.m_DVnum = 64;
        }

        private void radioFFT_DV1_CheckedChanged(object sender, EventArgs e)
        {
            globleVariables.m_DVnum = 1;
        }

        private void radioDEV_user_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the option reads the text. Text that is not a whole number leaves the
            // division as it was. No range check is made on the result.
            int l_DVnum;
            if (radioDEV_user.Checked && int.TryParse(textB_FFTDivision.Text, out l_DVnum))
            {
                globleVariables.m_DVnum = l_DVnum;
            }
        }

        /// <summary>
        /// Repaints both group boxes as soon as the advanced FFT tab is entered.
        /// </summary>
        private void tabPageFFTAdv_Enter(object sender, EventArgs e)
        {
            groupBox8.Refresh();
            groupBox9.Refresh();
        }

        private void tabPageFFT_Enter(object sender, EventArgs e)
        {
            
        }
        #endregion
        #region deepMeasure

        #region Deepmeasure
        /// <summary>
        /// Copies the check box state into both GraphView and globleVariables. It then asks
        /// BulkReadObject to rebuild the deep-measure list when that object exists, and invalidates
        /// GraphView so the change appears on its next paint.
        /// </summary>
        private void DeepmeasureOn_CheckedChanged(object sender, EventArgs e)
        {
            if (DeepmeasureOn.Checked)
            {
                GraphView.m_bDeepmeasureOn = true;
                globleVariables.g_bDeepmeasureOn = true;
            }
            else
            {
                GraphView.m_bDeepmeasureOn = false;
                globleVariables.g_bDeepmeasureOn = false;
            }
            if(BulkReadObject != null)
            BulkReadObject.UpdateDeepMeasureListValue();
            GraphView.Invalidate();
        }
        #endregion

        /// <summary>
        /// Raised by GraphView. Rebuilds the deep-measure list through BulkReadObject and skips the
        /// call when that object is null.
        /// </summary>
        void GraphView_DrawDeepRefreshListValEvent()
        {
            if(BulkReadObject != null)
            BulkReadObject.UpdateDeepMeasureListValue();
        }
        #endregion

        #region Waveformrefreshrate
        /// <summary>
        /// Turns the trackbar position into the value stored in g_Waveformrefreshrate and shows
        /// 1000 divided by it. When g_knobSelect is 9 and the time-base index is 6 or more,
        /// positions above 120 are treated as 120.
        /// </summary>
        private void trackBarWaveformrefreshrate_Scroll(object sender, EventArgs e)
        {
            int val1 = trackBarWaveformrefreshrate.Value;
            int val = val1;
            if (9 == globleVariables.g_knobSelect)
            {
                if (globleVariables.g_comboTimeBaseSelectedIndex >= 6) //<= 500US
                {
                    if (val1 > 120) // 8fps
                    {
                        val = 120;
                    }
                }
            }

            // Reverses the scale, so a higher trackbar position gives a smaller i. With Minimum 0
            // and Maximum 1000, a position of 900 gives i = 100 and the label "10"; the integer
            // division drops any fraction.
            int i = trackBarWaveformrefreshrate.Maximum - (val - trackBarWaveformrefreshrate.Minimum);

            labelWrefreshrate.Text = (1000 / i).ToString();
            globleVariables.g_Waveformrefreshrate = i;
        }
        #endregion

        #region 光标测量放大
        /// <summary>
        /// Builds the eleven measurement names and fills 22 check-box slots: the first eleven for
        /// chA, the next eleven for chB in the same order. It then creates one FormMaxVal window
        /// per slot. The loop restarts the name index at slot 11 so both halves share the names,
        /// and it relies on forMeasureMagnifyingGlass having no more than 22 slots, since a 23rd
        /// would read past the eleven names.
        /// </summary>
        private void initMeasureMagnifyingGlass()
        {
            List<string> vals = new List<string>();
            vals.Add(DstingsRes.StringMaxValue);
            vals.Add(DstingsRes.StringMinValue);
            vals.Add(DstingsRes.StringPPValue);
            vals.Add(DstingsRes.StringFreqValue); 
            vals.Add(DstingsRes.StringAverageValue);
            vals.Add(DstingsRes.StringPeriodValue);
            vals.Add(DstingsRes.StringPosWidthValue);
            vals.Add(DstingsRes.StringNegWidthValue);
            vals.Add(DstingsRes.StringDutyValue);
            vals.Add(DstingsRes.StringRiseTimeValue);
            vals.Add(DstingsRes.StringVrmsValue);

            int d = 0;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsMax;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsMin;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsPP;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsFreq;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsAverage;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsPeriod;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsPosWidth;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsNegWidth;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsDuty;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsRiseTime;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsVrms;

            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsMax2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsMin2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsPP2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsFreq2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsAverage2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsPeriod2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsPosWidth2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsNegWidth2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsDuty2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsRiseTime2;
            forMeasureMagnifyingGlassckBox[d++] = ckBoxmmsVrms2;

            d = 0;
            string s = string.Empty;

            // Each check box's Tag holds its slot index, which the shared CheckedChanged handler
            // casts back to find its window. A window's Tag starts at 0 and is set to 1 while
            // shown.
            for (int i = 0; i < forMeasureMagnifyingGlass.Length; i++)
            {
                if (i == 11)
                {
                    d = 0;
                }

                forMeasureMagnifyingGlass[i] = new FormMaxVal();

                if (i < 11)
                {
                    s = "chA " + vals[d];
                }
                else
                {
                    s = "chB " + vals[d];
                }

                forMeasureMagnifyingGlassckBox[i].Text = vals[d];
                forMeasureMagnifyingGlassckBox[i].Tag = i;
                forMeasureMagnifyingGlassckBox[i].CheckedChanged += new EventHandler(ForMeasureMagnifyingGlassckBox_CheckedChanged);
                forMeasureMagnifyingGlass[i].Text = s;
                forMeasureMagnifyingGlass[i].Tag = 0;
                forMeasureMagnifyingGlass[i].setParentForm(this);
                forMeasureMagnifyingGlass[i].setnIndex(i);
               
                // Only slots 11 to 21, the chB windows, get a yellow value label.
                if(i >= 11)
                forMeasureMagnifyingGlass[i].labVal.BackColor = Color.Yellow;

                d++;
            }
        }

        /// <summary>
        /// Shows or hides the window whose slot is stored in the check box's Tag, raising or
        /// lowering forMeasureMagnifyingGlassCnt with each show or hide. A new window is placed in
        /// a grid anchored near GraphView's top-right, six per column, with each further column
        /// shifted left. Its place depends on the count at the moment it is shown, not on its slot.
        /// </summary>
        void ForMeasureMagnifyingGlassckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ckb = null;
            try
            {
                ckb = sender as CheckBox;
            }
            catch (System.Exception ex)
            {
            	ex.GetHashCode();
                return;
            }

            if (ckb.Checked)
            {
                int i = (int)ckb.Tag;
                
                if (forMeasureMagnifyingGlass[i] != null)
                {
                    try
                    {
                        forMeasureMagnifyingGlass[i].StartPosition = FormStartPosition.Manual;
                        Point pt = new Point(0, 0);
                        pt = GraphView.PointToScreen(GraphView.Location);
                        pt.Y += 30;
                        pt.X += GraphView.Width - forMeasureMagnifyingGlass[i].Width - 75;
                        // Example: with 7 windows already shown, each 200 × 60, and GraphView 800
                        // wide, row 7 % 6 = 1 moves it down 30 + 75. Column 7 / 6 = 1 moves it 215
                        // left of the 525 offset, so it lands 310 right of and 105 below the
                        // computed origin.
                        pt.Y += ((forMeasureMagnifyingGlassCnt) % 6) * (forMeasureMagnifyingGlass[i].Height + 15);

                        int p = (forMeasureMagnifyingGlassCnt) / 6;

                        if (p >= 1)
                        {
                            pt.X -= (forMeasureMagnifyingGlass[i].Width + 15)*p;
                        }

                        forMeasureMagnifyingGlass[i].Location = pt;

                    }
                    catch (System.Exception posEx)
                    {
                    	posEx.GetHashCode();
                        // If any step of the placement throws, Windows chooses the position
                        // instead.
                        forMeasureMagnifyingGlass[i].StartPosition = FormStartPosition.WindowsDefaultLocation;
                    }
                    

                    // Tag 1 marks the window as shown; the hide branch sets it back to 0.
                    forMeasureMagnifyingGlass[i].Tag = 1;
                    forMeasureMagnifyingGlass[i].Show();
                    forMeasureMagnifyingGlassCnt++;
                }

            }
            else if (!ckb.Checked)
            {
                int i = (int)ckb.Tag;
                
                if (forMeasureMagnifyingGlass[i] != null)
                {
                    forMeasureMagnifyingGlass[i].Tag = 0; 
                    forMeasureMagnifyingGlass[i].Hide();
                    forMeasureMagnifyingGlassCnt--;
                }
            }
        }
        /// <summary>
        /// Clears one slot's check box, and the handler above then hides the window and lowers the
        /// count. If the box is already clear, no CheckedChanged is raised and nothing changes. num
        /// must be a valid index into the check-box array.
        /// </summary>
        public void ForCheckBoxSta(int num)
        {
            if (forMeasureMagnifyingGlassckBox[num] != null)
            {
                forMeasureMagnifyingGlassckBox[num].Checked = false;
            }
        }
        #endregion

        /// <summary>
        /// Writes the deep-measure list to a tab-separated text file the user picks, with a
        /// yyMMddHHmmss timestamp as the default name in the program folder. The file holds three
        /// header lines (device model, type, time), a blank line, a column-title row and one line
        /// per list row.
        /// </summary>
        private void butDeepmeasureExport_Click(object sender, EventArgs e)
        {
            try
            {
                string path = Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = path;
                saveFileDialog1.Filter = "Text Files(*.txt)|*.txt|All Files(*.*)|*.*";

                string ff = System.DateTime.Now.ToString("yyMMddHHmmss");
                saveFileDialog1.FileName = ff;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string name = "";
                    name = saveFileDialog1.FileName;
                    // ".txt" is appended only when the name contains it nowhere, so "log.txt.bak"
                    // is kept as is.
                    if (!name.Contains(".txt"))
                    {
                        name += ".txt";
                    }
                    string outStr = "";
                    // OpenOrCreate followed by SetLength(0) empties an existing file first, so a
                    // longer old file leaves no tail.
                    using (FileStream dataStream = new FileStream(name, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    {
                        dataStream.SetLength(0);
                        using (StreamWriter t = new StreamWriter(dataStream))
                        {
                            t.WriteLine("Device: " + m_model);

                            t.WriteLine("Type: DeepmeasureExport");
                            t.WriteLine("DateTime: " + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            t.WriteLine("");

                            // The title row starts with an empty field so its four titles sit over
                            // the row columns taken from list columns 1, 2, 4 and 5.
                            outStr += "\t";

                            outStr += DstingsRes.StringDeepTime + "(chA)" + "\t" + DstingsRes.StringDeepInterval + "\t";

                            outStr += DstingsRes.StringDeepTime + "(chB)" + "\t" + DstingsRes.StringDeepInterval + "\t";
                            t.WriteLine(outStr);

                            outStr = "";
                            string tmpStr = "";
                            int j = m_DeepMeasureListView.Items.Count;
                            for (int i = 0; i < j; i++)
                            {
                                // Reading stops at the first row whose columns 1 and 4 are both
                                // empty after trimming, so later rows are not written even if they
                                // hold data.
                                outStr = m_DeepMeasureListView.Items[i].SubItems[1].Text.Trim() + m_DeepMeasureListView.Items[i].SubItems[4].Text.Trim();
                                if (outStr.Equals(""))
                                {
                                    break;
                                }
                                outStr = "";
                                
                                // Columns 0, 1, 2, 4 and 5 are written and column 3 is skipped. An
                                // empty cell becomes a space, so every field keeps its column.
                                tmpStr = m_DeepMeasureListView.Items[i].SubItems[0].Text.Trim();
                                if (tmpStr.Equals(""))
                                {
                                    tmpStr = " ";
                                }
                                outStr += tmpStr;
                                outStr += "\t";

                                tmpStr = m_DeepMeasureListView.Items[i].SubItems[1].Text.Trim();
                                if (tmpStr.Equals(""))
                                {
                                    tmpStr = " ";
                                }
                                outStr += tmpStr;
                                outStr += "\t";
                                tmpStr = m_DeepMeasureListView.Items[i].SubItems[2].Text.Trim();
                                if (tmpStr.Equals(""))
                                {
                                    tmpStr = " ";
                                }
                                outStr += tmpStr;
                                outStr += "\t";
                               
                                tmpStr = m_DeepMeasureListView.Items[i].SubItems[4].Text.Trim();
                                if (tmpStr.Equals(""))
                                {
                                    tmpStr = " ";
                                }
                                outStr += tmpStr;
                                outStr += "\t";
                                tmpStr = m_DeepMeasureListView.Items[i].SubItems[5].Text.Trim();
                                if (tmpStr.Equals(""))
                                {
                                    tmpStr = " ";
                                }
                                outStr += tmpStr;

                                t.WriteLine(outStr);
                            }

                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Copies the check box state into GraphView.bPrintMathAxis.
        /// </summary>
        private void cekBoxPrintMathAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (cekBoxPrintMathAxis.Checked)
            {
                GraphView.bPrintMathAxis = true;
            }
            else
            {
                GraphView.bPrintMathAxis = false;
            }
        }
        ////////////////////////
        #region differentialProbe
        private void checkBoxDifferentialProbe_CheckedChanged(object sender, EventArgs e)
        {
            differentialProbe();
        }

        /// <summary>
        /// A new probe choice takes effect only while the differential-probe box is checked;
        /// otherwise it is read when the box is next checked.
        /// </summary>
        private void comboBoxDifferentialProbe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkBoxDifferentialProbe.Checked)
            {
                differentialProbe();
            }
        }
        /// <summary>
        /// While checked, chB uses m_CH2CPROBEX as its c factor and a d factor picked by the combo
        /// index: 1, 3.152, 6.560 or 23.403, with 1 for no or unknown selection. Unchecked, both
        /// factors return to 1. The closing reset multiplies them into chB's per-division value,
        /// label and axes. Example: index 2 at the 1 V step, with m_ch2ProbeX and m_CH2CPROBEX both
        /// 1, shows "chB: 6.560V | reset".
        /// </summary>
        private void differentialProbe()
        {
            if (checkBoxDifferentialProbe.Checked)
            {
                m_ch2_cProbeX = m_CH2CPROBEX;
                int i = comboBoxDifferentialProbe.SelectedIndex;
                switch (i)
                {
                    case 0:
                        m_ch2_dProbeX = 1;
                        break;
                    case 1:
                        m_ch2_dProbeX = 3.152f;
                        break;
                    case 2:
                        m_ch2_dProbeX = 6.560f;
                        break;
                    case 3:
                        m_ch2_dProbeX = 23.403f;
                        break;
                    default:
                        m_ch2_dProbeX = 1;
                        break;
                }
                // The panel is yellow while the differential probe is on and returns to the system
                // control colour when it is off.
                panel7.BackColor = Color.FromArgb(0xF5, 0xFB, 0x55);
            }
            else
            {
                m_ch2_cProbeX = 1;
                m_ch2_dProbeX = 1;
                panel7.BackColor = SystemColors.Control;
            }
            FineAdjustmentchB_r_reset(true);
        }
        #endregion
        
        /// <summary>
        /// Reads MyDLLimport.GetData(4), cast to byte, into g_AverageCH2 and stores it as the zero
        /// for the current chB step. Steps 0 and 1 share one stored zero, and steps 2 to 6 each
        /// have their own. Any other step updates only g_AverageCH2 and leaves g_VbiasZero1
        /// unchanged. Both channels' zeros and Y ranges are then pushed to GraphView.
        /// </summary>
        private void butDifferentialProbeZero_Click(object sender, EventArgs e)
        {
            globleVariables.g_AverageCH2 = (byte)MyDLLimport.GetData(4);

            switch(globleVariables.g_knobVolatageSelect2)
                {
                    case 1:
                    case 0:
                        globleVariables.g_VbiasZero11v = (byte)globleVariables.g_AverageCH2;//基准在第一象限上边
                        globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero11v;
                    break;
                    case 2:
                        globleVariables.g_VbiasZero1500mv = (byte)globleVariables.g_AverageCH2;
                        globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero1500mv;
                        break;
                    case 3:
                        globleVariables.g_VbiasZero1200mv = (byte)globleVariables.g_AverageCH2;
                        globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero1200mv;
                        break;
                    case 4:
                        globleVariables.g_VbiasZero1100mv = (byte)globleVariables.g_AverageCH2;
                        globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero1100mv;
                        break;
                    case 5:
                        globleVariables.g_VbiasZero150mv = (byte)globleVariables.g_AverageCH2;
                        globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero150mv;
                        break;
                    case 6:
                        globleVariables.g_VbiasZero120mv = (byte)globleVariables.g_AverageCH2;
                        globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero120mv;
                        break;
                }
                GraphView.SetZero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1);
                // Unlike the chB reset, this passes g_RangeY rather than g_ndMultiple_A for
                // channel A.
                GraphView.SetRangeY(globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0, globleVariables.g_RangeY2 * globleVariables.g_CurrentScale_ch1);
        }
        #region FullScreen/Normal

        /// <summary>
        /// Flips the global full-screen flag on each call. Full screen stretches splitContainer1
        /// across the form and hides tabControl2, picSupport and AcquisitonMode. Leaving it makes
        /// the container end at startbut's left edge, shows those controls again and repaints them.
        /// The menu strip is refreshed either way.
        /// </summary>
        void GraphView_FullScreenEvent(uint i)
        {
            globleVariables.m_FullscreenorNot = !globleVariables.m_FullscreenorNot;
            if (globleVariables.m_FullscreenorNot)
            {
                splitContainer1.Width = this.Width;
                tabControl2.Visible = false;
                picSupport.Visible = false;
                AcquisitonMode.Visible = false;
            }
            else
            {
                splitContainer1.Width = startbut.Left - splitContainer1.Left;
                tabControl2.Visible = true;
                picSupport.Visible = true;
                AcquisitonMode.Visible = true;
                tabControl2.Refresh();
                AcquisitonMode.Refresh();
                groupBox7.Refresh();
                
            }
            GraphView.RefreshMenuStrip();
        }
        #endregion

        #region 电流钳
        private void checkBoxCurrentProbes_CheckedChanged(object sender, EventArgs e)
        {
            currentProbes();
        }

        private void cobBoxCurrentProbes_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentProbes();
        }
        /// <summary>
        /// Turns current-probe mode on or off. Both branches reset the ratio to 1 and the constant
        /// to 0 in globleVariables and GraphView, so CurrentProbesFun returns its input unchanged
        /// until other code changes them. When checked, combo indices 0 to 2 fill the min and max
        /// amp and volt boxes with presets, and any other index leaves the boxes as they are. The
        /// closing channel A reset redraws that channel's axes.
        /// </summary>
        private void currentProbes()
        {
            if (checkBoxCurrentProbes.Checked)
            {
                panelCurrentProbes.BackColor = Color.LightSkyBlue;
                panelCurrentProbesCustomize.Enabled = true;
                globleVariables.m_IsCurrentProbes = true;
                GraphView.m_IsCurrentProbes = true;
                globleVariables.g_CurrentRatio = 1;
                GraphView.m_CurrentRatio = 1;
                globleVariables.g_CurrentConst = 0;
                GraphView.m_CurrentConst = 0;

                int i = cobBoxCurrentProbes.SelectedIndex;
                switch (i)
                {
                    case 0:
                        txtBoxCurrentProbesMinA.Text = "0.000";
                        txtBoxCurrentProbesMinV.Text = "0.000";
                        txtBoxCurrentProbesMaxA.Text = "1.000";
                        txtBoxCurrentProbesMaxV.Text = "1.000";
                        break;
                    case 1:
                        txtBoxCurrentProbesMinA.Text = "0.000";
                        txtBoxCurrentProbesMinV.Text = "0.000";
                        txtBoxCurrentProbesMaxA.Text = "0.010";
                        txtBoxCurrentProbesMaxV.Text = "0.001";
                        break;
                    case 2:
                        txtBoxCurrentProbesMinA.Text = "0.000";
                        txtBoxCurrentProbesMinV.Text = "0.000";
                        txtBoxCurrentProbesMaxA.Text = "0.100";
                        txtBoxCurrentProbesMaxV.Text = "0.001";
                        break;
                    default:
                        globleVariables.g_CurrentRatio = 1;
                        GraphView.m_CurrentRatio = 1;
                        globleVariables.g_CurrentConst = 0;
                        GraphView.m_CurrentConst = 0;
                        break;
                }

                // Only entries 0, 1, 2, 4 and 10 change unit. These are the positions of the Max,
                // Min, PP, Average and Vrms names in the list built by initMeasureMagnifyingGlass;
                // other entries keep their units.
                globleVariables.m_refresh[0].Uint = "A";
                globleVariables.m_refresh[1].Uint = "A";
                globleVariables.m_refresh[2].Uint = "A";
                globleVariables.m_refresh[4].Uint = "A";
                globleVariables.m_refresh[10].Uint = "A";
            }
            else
            {
                panelCurrentProbes.BackColor = SystemColors.Control;
                panelCurrentProbesCustomize.Enabled = false;
                globleVariables.m_IsCurrentProbes = false;
                 GraphView.m_IsCurrentProbes = false;
                globleVariables.g_CurrentRatio = 1;
                GraphView.m_CurrentRatio = 1;
                globleVariables.g_CurrentConst = 0;
                GraphView.m_CurrentConst = 0;

                globleVariables.m_refresh[0].Uint = "V";
                globleVariables.m_refresh[1].Uint = "V";
                globleVariables.m_refresh[2].Uint = "V";
                globleVariables.m_refresh[4].Uint = "V";
                globleVariables.m_refresh[10].Uint = "V";
            }
            panelCurrentProbes.Refresh();
            panelCurrentProbesCustomize.Refresh();
            FineAdjustmentchA_r_reset(true);

        }

        /// <summary>
        /// Applies the linear map ratio × val + constant from globleVariables. With ratio 10 and
        /// constant 0.5, an input of 2 returns 20.5.
        /// </summary>
        private double CurrentProbesFun(double val)
        {
            return globleVariables.g_CurrentRatio * val + globleVariables.g_CurrentConst;
        }

        /// <summary>
        /// Lets through backspace (code 8) and characters for which Char.IsNumber is true, which
        /// also covers some non-ASCII numerals. Everything else, including a minus sign, is
        /// blocked. A dot is blocked when the box already holds one or is empty. This filters typed
        /// keys only.
        /// </summary>
        private void CurrentProbesCustomize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == 8)//这是允许输入0-9数字
            {
                e.Handled = false;
            }
            else if (e.KeyChar == Convert.ToChar("."))//允许输入一个小数点
            {
                TextBox t = sender as TextBox;
                int carPos = t.Text.Length;
                for (int i = 0; i < carPos; i++)
                {
                    if (t.Text.Substring(i, 1) == ".")//如果输入框已有小数点，则限制输入。
                    {
                        e.Handled = true;
                        break;
                    }
                }
                //不允许将小数点放在首位
                if (carPos.Equals(0))
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion
        #endregion

    }
}
