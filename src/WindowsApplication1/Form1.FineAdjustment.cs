/*
 * Handles the fine-adjustment sliders and their reset buttons for the time base and the two
 * voltage channels of the graph view. Each scroll handler reads its slider and turns it into a
 * scale for the current coarse setting (g_knobSelect, g_knobVolatageSelect or
 * g_knobVolatageSelect2). It pushes that scale into GraphView's axis, measure and range setters
 * and writes a "... | reset" caption onto the matching button. Each reset method puts the slider
 * back on the position that reproduces the coarse setting's nominal value, and when passed true it
 * also reapplies the nominal values to GraphView. The two channel handlers share g_ndMultiple_A
 * and g_ndMultiple_B: each sends its own new multiplier together with the other channel's stored
 * one to SetRangeY, so adjusting one channel re-sends the other's last multiplier rather than a
 * default.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

namespace WindowsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        //0:50ns
        //1:200ns
        //2:1us
        //3:2.5us
        //4:10us
        //5:25us
        //6:100us
        //7:200us
        //8:1ms
        private void trackBar_FineAdjustmentTime_Scroll(System.Object sender, EventArgs e)
        {
            // Rescales the time axis from the slider for the coarse step in g_knobSelect, then
            // updates the caption and measure and lets GraphView recompute zoom.
            // ScrollLeftRightMove(0) and InitHScrollEpitome run before the new axis is set, and
            // updateZoomCaculation runs only after it.
            string prefix = "t / div: ";
            // m_Timescale holds the raw slider value as a percentage of the nominal time per
            // division: 100 reproduces the coarse step exactly, and 150 stretches it by 1.5.
            GraphView.m_Timescale = (uint)trackBar_FineAdjustmentTime.Value;
            GraphView.ScrollLeftRightMove(0);
            GraphView.InitHScrollEpitome();
            // Dividing by 100.0 keeps the result in floating point; with an integer divisor on the
            // uint, a slider value of 150 would truncate to 1 instead of 1.5.
            double scaleT = GraphView.m_Timescale / 100.0;
            float val = 0;
            // Each case multiplies the step's nominal time per division by scaleT.
            // SetSelectMeasureX always receives the value on a microsecond basis (50 ns gives
            // 0.05, 1 ms gives 1000, 2 s gives 2000000), while the axis and caption use val in the
            // step's own unit. If g_knobSelect is outside 0 to 9, no case matches and strTimeTrack
            // keeps its previous text, even though m_Timescale has already changed.
            switch (globleVariables.g_knobSelect)//Caculate the Refersh_Screen_T
            {
                case 0:
                    {
                        // With scaleT 1.5, 50 ns becomes a measure of 0.075 and an axis of 75 ns,
                        // and the caption reads "t / div: 75.00ns".
                        GraphView.SetSelectMeasureX(50 * 0.001 * scaleT);
                        val = (float)(50 * scaleT);
                        GraphView.SetAxisX(0, val, "ns", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ns");
                    }
                    break;
                case 1:
                    {
                        GraphView.SetSelectMeasureX(200 * 0.001 * scaleT);
                        // 200 ns is shown in microseconds: val is 0.2 × scaleT, so at scaleT 1 the
                        // caption reads 0.20us.
                        val = (float)(0.2 * scaleT);
                        GraphView.SetAxisX(0, val, "us", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "us");
                    }
                    break;
                case 2:
                    {
                        GraphView.SetSelectMeasureX(1 * 1 * scaleT);
                        val = (float)(1 * scaleT);
                        GraphView.SetAxisX(0, val, "us", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, " us");
                    }
                    break;
                case 3:
                    {
                        GraphView.SetSelectMeasureX(2.5 * 1 * scaleT);
                        val = (float)(2.5 * scaleT);
                        GraphView.SetAxisX(0, val, "us", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "us");
                    }
                    break;
                case 4:
                    {
                        GraphView.SetSelectMeasureX(10 * 1 * scaleT);
                        val = (float)(10 * scaleT);
                        GraphView.SetAxisX(0, val, "us", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "us");
                    }
                    break;
                case 5:
                    {
                        GraphView.SetSelectMeasureX(25 * 1 * scaleT);
                        val = (float)(25 * scaleT);
                        GraphView.SetAxisX(0, val, "us", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "us");
                    }
                    break;
                case 6:
                    {
                        GraphView.SetSelectMeasureX(100 * 1 * scaleT);
                        val = (float)(100 * scaleT);
                        GraphView.SetAxisX(0, val, "us", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "us");
                    }
                    break;
                case 7:
                    {
                        GraphView.SetSelectMeasureX(200 * 1 * scaleT);
                        val = (float)(200 * scaleT);
                        GraphView.SetAxisX(0, val, "us", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "us");
                    }
                    break;
                case 8:
                    {
                        GraphView.SetSelectMeasureX(1000 * 1 * scaleT);
                        // The unit switches to ms here, so val restarts at 1 × scaleT, while the
                        // measure stays on the microsecond basis at 1000 × scaleT.
                        val = (float)(1 * scaleT);
                        GraphView.SetAxisX(0, val, "ms", 1);
                        strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                    }
                    break;
                case 9:
                    {
                        // Step 9 is itself split by g_comboTimeBaseSelectedIndex, from 2 ms at
                        // index 0 up to 2 s at index 9. An index outside 0 to 9 sets nothing here,
                        // and the caption keeps its previous text.
                        if (globleVariables.g_comboTimeBaseSelectedIndex == 0)
                        {
                            GraphView.SetSelectMeasureX(2000 * 1 * scaleT);
                            val = (float)(2 * scaleT);
                            GraphView.SetAxisX(0, val, "ms", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 1)
                        {
                            GraphView.SetSelectMeasureX(5000 * 1 * scaleT);
                            val = (float)(5 * scaleT);
                            GraphView.SetAxisX(0, val, "ms", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 2)
                        {
                            GraphView.SetSelectMeasureX(10000 * 1 * scaleT);
                            val = (float)(10 * scaleT);
                            GraphView.SetAxisX(0, val, "ms", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 3)
                        {
                            GraphView.SetSelectMeasureX(20000 * 1 * scaleT);
                            val = (float)(20 * scaleT);
                            GraphView.SetAxisX(0, val, "ms", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 4)
                        {
                            GraphView.SetSelectMeasureX(50000 * scaleT);
                            val = (float)(50 * scaleT);
                            GraphView.SetAxisX(0, val, "ms", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 5)
                        {
                            GraphView.SetSelectMeasureX(100000 * scaleT);
                            val = (float)(100 * scaleT);
                            GraphView.SetAxisX(0, val, "ms", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 6)
                        {
                            GraphView.SetSelectMeasureX(200000 * scaleT);
                            val = (float)(200 * scaleT);
                            GraphView.SetAxisX(0, val, "ms", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 7)
                        {
                            GraphView.SetSelectMeasureX(500000 * scaleT);
                            val = (float)(500 * scaleT);
                            GraphView.SetAxisX(0, val, "ms", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "ms");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 8)
                        {
                            // From index 8 the unit becomes seconds, so val restarts at 1 × scaleT
                            // while the measure reaches 1000000 × scaleT.
                            GraphView.SetSelectMeasureX(1000000 * scaleT);
                            val = (float)(1 * scaleT);
                            GraphView.SetAxisX(0, val, "s", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "s");
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 9)
                        {
                            GraphView.SetSelectMeasureX(2000000 * scaleT);
                            val = (float)(2 * scaleT);
                            GraphView.SetAxisX(0, val, "s", 1);
                            strTimeTrack = string.Format("{0}{1:0.00}{2}", prefix, val, "s");
                        }
                        // For indices 6 and above a scroll clears m_bSplitDrawLine, and
                        // FineAdjustmentTime_r_reset sets it back to true for the same indices.
                        if (globleVariables.g_comboTimeBaseSelectedIndex >= 6)
                        {
                            GraphView.m_bSplitDrawLine = false;
                        }
                    }
                    break;
            }
            // One button carries both the t/div caption and the reset action, so its text is the
            // value followed by " | reset". Refresh repaints it at once, while the scroll event is
            // still running.
            butFineAdjustmentTime_r.Text = strTimeTrack + " | reset";
            butFineAdjustmentTime_r.Refresh();
            GraphView.updateZoomCaculation();
            // The scroll handler hands the caption itself to EnqueuesTimeMouseWheel, whereas the
            // reset methods pass null.
            GraphView.EnqueuesTimeMouseWheel(strTimeTrack);
            // BulkReadObject may be null, so the deep-measure list is refreshed only when the
            // object exists.
            if (BulkReadObject != null)
            {
                BulkReadObject.UpdateDeepMeasureListValue();
            }
        }

        /// <summary>
        /// Clicking passes true, so the reset also reapplies the nominal axis and measure to
        /// GraphView and recomputes scroll, overview and zoom.
        /// </summary>
        private void butFineAdjustmentTime_r_Click(System.Object sender, EventArgs e)
        {
            FineAdjustmentTime_r_reset(true);
        }

        private void FineAdjustmentTime_r_reset(bool b)
        {
            // Returns the time scale to nominal: m_Timescale 100 corresponds to scaleT 1.0 in the
            // scroll handler. When b is false, only the caption, the slider, the queued status,
            // the split-line flag and the deep-measure list are reset, and GraphView's axis,
            // measure, scroll and zoom are left as they were.
            GraphView.m_Timescale = 100;
            // This bare prefix becomes the caption if g_knobSelect is outside 0 to 9, or if step 9
            // has an index outside 0 to 9.
            string strContent = "t / div:";
            switch (globleVariables.g_knobSelect)
            {
                case 0:
                    {
                        strContent = "t / div: 50ns";
                        if (b)
                        {
                            // These values match the scroll handler at scaleT 1: 0.05 for the
                            // measure and 50 ns on the axis.
                            GraphView.SetSelectMeasureX(50 * 0.001);
                            GraphView.SetAxisX(0, 50, "ns", 1);
                        }
                    }
                    break;
                case 1:
                    {
                        strContent = "t / div: 0.2us";
                        if (b)
                        {
                            GraphView.SetSelectMeasureX(200 * 0.001);
                            GraphView.SetAxisX(0, 0.2f, "us", 1);
                        }
                    }
                    break;
                case 2:
                    {
                        strContent = "t / div: 1us";
                        if (b)
                        {
                            GraphView.SetSelectMeasureX(1);
                            GraphView.SetAxisX(0, 1, "us", 1);
                        }
                    }
                    break;
                case 3:
                    {
                        strContent = "t / div: 2.5us";
                        if (b)
                        {
                            GraphView.SetSelectMeasureX(2.5);
                            GraphView.SetAxisX(0, 2.5f, "us", 1);
                        }
                    }
                    break;
                case 4:
                    {
                        strContent = "t / div: 10us";
                        if (b)
                        {
                            GraphView.SetSelectMeasureX(10);
                            GraphView.SetAxisX(0, 10, "us", 1);
                        }
                    }
                    break;
                case 5:
                    {
                        strContent = "t / div: 25us";
                        if (b)
                        {
                            GraphView.SetSelectMeasureX(25);
                            GraphView.SetAxisX(0, 25, "us", 1);
                        }
                    }
                    break;
                case 6:
                    {
                        strContent = "t / div: 100us";
                        if (b)
                        {
                            GraphView.SetSelectMeasureX(100);
                            GraphView.SetAxisX(0, 100, "us", 1);
                        }
                    }
                    break;
                case 7:
                    {
                        strContent = "t / div: 200us";
                        if (b)
                        {
                            GraphView.SetSelectMeasureX(200);
                            GraphView.SetAxisX(0, 200, "us", 1);
                        }
                    }
                    break;
                case 8:
                    {
                        strContent = "t / div: 1ms";
                        if (b)
                        {
                            GraphView.SetSelectMeasureX(1000);
                            GraphView.SetAxisX(0, 1, "ms", 1);
                        }
                    }
                    break;
                case 9:
                    {
                        // Step 9 follows the same ten-way split by g_comboTimeBaseSelectedIndex as
                        // in the scroll handler, with unscaled values.
                        if (globleVariables.g_comboTimeBaseSelectedIndex == 0)
                        {
                            strContent = "t / div: 2ms";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(2000);
                                GraphView.SetAxisX(0, 2, "ms", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 1)
                        {
                            strContent = "t / div: 5ms";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(5000);
                                GraphView.SetAxisX(0, 5, "ms", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 2)
                        {
                            strContent = "t / div: 10ms";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(10000);
                                GraphView.SetAxisX(0, 10, "ms", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 3)
                        {
                            strContent = "t / div: 20ms";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(20000);
                                GraphView.SetAxisX(0, 20, "ms", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 4)
                        {
                            strContent = "t / div: 50ms";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(50000);
                                GraphView.SetAxisX(0, 50, "ms", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 5)
                        {
                            strContent = "t / div: 100ms";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(100000);
                                GraphView.SetAxisX(0, 100, "ms", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 6)
                        {
                            strContent = "t / div: 200ms";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(200000);
                                GraphView.SetAxisX(0, 200, "ms", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 7)
                        {
                            strContent = "t / div: 500ms";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(500000);
                                GraphView.SetAxisX(0, 500, "ms", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 8)
                        {
                            strContent = "t / div: 1s";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(1000000);
                                GraphView.SetAxisX(0, 1, "s", 1);
                            }
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == 9)
                        {
                            strContent = "t / div: 2s";
                            if (b)
                            {
                                GraphView.SetSelectMeasureX(2000000);
                                GraphView.SetAxisX(0, 2, "s", 1);
                            }
                        }
                        // The scroll clears m_bSplitDrawLine at these indices, but the reset sets
                        // it to true, and it does so even when b is false.
                        if (globleVariables.g_comboTimeBaseSelectedIndex >= 6)
                        {
                            GraphView.m_bSplitDrawLine = true;
                        }
                    }
                    break;
            }
            strTimeTrack = strContent;
            butFineAdjustmentTime_r.Text = strTimeTrack + " | reset";
            // Assigning Value from code does not raise the TrackBar Scroll event, so the scroll
            // handler is not re-entered. 100 is the slider position that matches m_Timescale
            // above.
            trackBar_FineAdjustmentTime.Value = 100;
            butFineAdjustmentTime_r.Refresh();
            trackBar_FineAdjustmentTime.Refresh();
            GraphView.EnqueuesTimeMouseWheel(null);
            // Scroll, overview and zoom are recomputed only when b is true, and only after the
            // switch has reapplied the axis.
            if (b)
            {
                GraphView.ScrollLeftRightMove(0);
                GraphView.InitHScrollEpitome();
                GraphView.updateZoomCaculation();
            }
            if (BulkReadObject != null)
            {
                BulkReadObject.UpdateDeepMeasureListValue();
            }
            return;
        }

        private void trackBar_FineAdjustmentchA_Scroll(System.Object sender, EventArgs e)
        {
            // Turns the chA slider into volts per division for the coarse range in
            // g_knobVolatageSelect. Each case maps the slider linearly to a divisor d = Value × k
            // / (Maximum − Minimum) + c, so d runs from c at Value 0 up to c + k at a Value equal
            // to the span. rangeValue is m_ch1ProbeX / d, so raising the slider lowers the volts
            // per division.
            double ndMathBaseScale = 0;
            // For selections 7 to 9, or any other value, rangeValue stays 0 and per stays 1, so
            // zero volts per division is passed to GraphView and shown in the caption.
            float rangeValue = 0;
            double per = 1;
            switch (globleVariables.g_knobVolatageSelect)//chA
            {
                case 0:
                    // Case 0 with a probe factor of 1: at Value 0, d is 0.5 and rangeValue is 2 V;
                    // at a Value equal to the span, d is 0.948 and rangeValue is about 1.055 V.
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchA.Value * 0.448 / (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) +
                                0.5;
                    rangeValue = (float)(m_ch1ProbeX / ndMathBaseScale);
                    // Because rangeValue is the probe factor over d, per works out to 1.0 × d up
                    // to float rounding. It becomes chA's multiplier for SetRangeY.
                    per = 1.0 * m_ch1ProbeX / rangeValue;
                    break;
                case 1:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchA.Value * 1.1428 / (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) +
                                0.5262;
                    rangeValue = (float)(m_ch1ProbeX / ndMathBaseScale);
                    per = 1.0 * m_ch1ProbeX / rangeValue;
                    break;
                case 2:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchA.Value * 3.65 / (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) +
                                1.111;
                    rangeValue = (float)(m_ch1ProbeX / ndMathBaseScale);
                    // The factor in front of per is this range's nominal volts per division (0.5,
                    // then 0.2, 0.1, 0.05 and 0.02 in the cases below). At the reset position d is
                    // the reciprocal of that value, so per comes to about 1 for cases 1 to 6.
                    per = 0.5 * m_ch1ProbeX / rangeValue;
                    break;
                case 3:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchA.Value * 7.05 / (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) +
                                2.04;
                    rangeValue = (float)(m_ch1ProbeX / ndMathBaseScale);
                    per = 0.2 * m_ch1ProbeX / rangeValue;
                    break;
                case 4:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchA.Value * 11.403 / (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) +
                                5.263;
                    rangeValue = (float)(m_ch1ProbeX / ndMathBaseScale);
                    per = 0.1 * m_ch1ProbeX / rangeValue;
                    break;
                case 5:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchA.Value * 22.222 / (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) +
                                11.111;
                    rangeValue = (float)(m_ch1ProbeX / ndMathBaseScale);
                    per = 0.05 * m_ch1ProbeX / rangeValue;
                    break;
                case 6:
                    ndMathBaseScale =
                        (double)(trackBar_FineAdjustmentchA.Value * 75) / (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) +
                                25;
                    rangeValue = (float)(m_ch1ProbeX / ndMathBaseScale);
                    per = 0.02 * m_ch1ProbeX / rangeValue;
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }
            // The axis top is five times the per-division value. The trailing argument of
            // SetAxisMath is 1 here and 2 in the chB handler.
            GraphView.SetSelectMeasureY(rangeValue);
            GraphView.SetAxisY0((float)(5 * rangeValue), rangeValue, "chA:V", 1);
            GraphView.SetAxisMath((float)(5 * rangeValue), rangeValue, "", 1);
            // SetRangeY takes both channels at once, so chB's last multiplier g_ndMultiple_B is
            // re-sent unchanged. Storing per in g_ndMultiple_A afterwards lets the chB handler do
            // the same for chA.
            GraphView.SetRangeY(per * globleVariables.g_CurrentScale_ch0,
                                g_ndMultiple_B * globleVariables.g_CurrentScale_ch1);
            g_ndMultiple_A = per;
            string mStatus = string.Format("{0}{1:0.000}{2}", "chA: ", rangeValue, "V");
            // With m_IsCurrentProbes set, the caption shows amps through CurrentProbesFun instead
            // of volts.
            if (globleVariables.m_IsCurrentProbes)
            {
                mStatus = string.Format("{0}{1:0.000}{2}", "chA: ", CurrentProbesFun(rangeValue), "A");
            }
            butFineAdjustmentchA_r.Text = mStatus + " | reset";
            butFineAdjustmentchA_r.Refresh();
            // g_nFineAdjustmentchA_V keeps rangeValue in volts per division, whatever unit the
            // caption uses.
            g_nFineAdjustmentchA_V = rangeValue;
            GraphView.EnqueuesTimeMouseWheel(mStatus);
        }

        private void butFineAdjustmentchA_r_Click(System.Object sender, EventArgs e)
        {
            // Clicking passes true, so the nominal axis, measure and range are also pushed to
            // GraphView.
            FineAdjustmentchA_r_reset(true);
        }
        private void FineAdjustmentchA_r_reset(bool b)
        {
            // Puts the chA slider on the position that reproduces the current range's nominal
            // volts per division. Here ndMathBaseScale holds that nominal value in volts, the
            // reciprocal of the scroll handler's divisor, so the position inverts the scroll
            // formula: Value = (1 / nominal − c) × span / k.
            double ndMathBaseScale = 1;
            double ndVal = 0;
            switch (globleVariables.g_knobVolatageSelect)//chA
            {
                case 0:
                    ndMathBaseScale = 2;
                    // Case 0 traced: 1/2 − 0.5 is 0, so the slider goes to 0, where the scroll
                    // handler gives d 0.5 and 2 × m_ch1ProbeX volts, the same value set here.
                    ndVal = (1 / ndMathBaseScale - 0.5) * (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) / (0.448);
                    if (b)
                    {
                        GraphView.SetSelectMeasureY(2 * m_ch1ProbeX);
                        GraphView.SetAxisY0((float)(10 * m_ch1ProbeX), (float)(2 * m_ch1ProbeX), "chA:V", 1);
                        GraphView.SetAxisMath((float)(10 * m_ch1ProbeX), (float)(2 * m_ch1ProbeX), "", 1);
                    }
                    break;
                case 1:
                    ndMathBaseScale = 1;
                    // Case 1 with a span of 100: (1 − 0.5262) × 100 / 1.1428 is about 41.46,
                    // truncated to 41. The scroll handler maps 41 back to d of about 0.995, close
                    // to 1 V.
                    ndVal = (1 / ndMathBaseScale - (0.5262)) * (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) / (1.1428);
                    if (b)
                    {
                        GraphView.SetSelectMeasureY((double)(1 * m_ch1ProbeX));
                        GraphView.SetAxisY0((float)(5 * m_ch1ProbeX), (float)(1 * m_ch1ProbeX), "chA:V", 1);
                        GraphView.SetAxisMath((float)(5 * m_ch1ProbeX), (float)(1 * m_ch1ProbeX), "", 1);
                    }
                    break;
                case 2:
                    ndMathBaseScale = 0.5;
                    ndVal = (1 / ndMathBaseScale - (1.111)) * (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) / (3.65);
                    if (b)
                    {
                        GraphView.SetSelectMeasureY((double)(0.5 * m_ch1ProbeX));
                        GraphView.SetAxisY0((float)(2.5 * m_ch1ProbeX), (float)(0.5 * m_ch1ProbeX), "chA:V", 1);
                        GraphView.SetAxisMath((float)(2.5 * m_ch1ProbeX), (float)(0.5 * m_ch1ProbeX), "", 1);
                    }
                    break;
                case 3:
                    ndMathBaseScale = 0.2;
                    ndVal = (1 / ndMathBaseScale - (2.04)) * (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) / (7.05);
                    if (b)
                    {
                        GraphView.SetSelectMeasureY((double)(0.2 * m_ch1ProbeX));
                        GraphView.SetAxisY0((float)(1 * m_ch1ProbeX), (float)(0.2 * m_ch1ProbeX), "chA:V", 1);
                        GraphView.SetAxisMath((float)(1 * m_ch1ProbeX), (float)(0.2 * m_ch1ProbeX), "", 1);
                    }
                    break;
                case 4:
                    ndMathBaseScale = 0.1;
                    ndVal = (1 / ndMathBaseScale - (5.263)) * (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) / (11.403);
                    if (b)
                    {
                        GraphView.SetSelectMeasureY((double)(0.1 * m_ch1ProbeX));
                        GraphView.SetAxisY0((float)(0.5 * m_ch1ProbeX), (float)(0.1 * m_ch1ProbeX), "chA:V", 1);
                        GraphView.SetAxisMath((float)(0.5 * m_ch1ProbeX), (float)(0.1 * m_ch1ProbeX), "", 1);
                    }
                    break;
                case 5:
                    ndMathBaseScale = 0.05;
                    ndVal = (1 / ndMathBaseScale - (11.111)) * (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) / (22.222);
                    if (b)
                    {
                        GraphView.SetSelectMeasureY((double)(0.05 * m_ch1ProbeX));
                        GraphView.SetAxisY0((float)(0.25 * m_ch1ProbeX), (float)(0.05 * m_ch1ProbeX), "chA:V", 1);
                        GraphView.SetAxisMath((float)(0.25 * m_ch1ProbeX), (float)(0.05 * m_ch1ProbeX), "", 1);
                    }
                    break;
                case 6:
                    ndMathBaseScale = 0.02;
                    // Case 6: (50 − 25) × span / 75 puts the slider at one third of the span.
                    ndVal = (1 / ndMathBaseScale - (25)) * (trackBar_FineAdjustmentchA.Maximum - trackBar_FineAdjustmentchA.Minimum) / (75);
                    if (b)
                    {
                        GraphView.SetSelectMeasureY((double)(0.02 * m_ch1ProbeX));
                        GraphView.SetAxisY0((float)(0.1 * m_ch1ProbeX), (float)(0.02 * m_ch1ProbeX), "chA:V", 1);
                        GraphView.SetAxisMath((float)(0.1 * m_ch1ProbeX), (float)(0.02 * m_ch1ProbeX), "", 1);
                    }
                    break;
                // Ranges 7 to 9 leave ndMathBaseScale at 1 and ndVal at 0, so the slider goes to 0
                // and the caption shows m_ch1ProbeX volts.
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }
            // With b true, chA's range is reset to g_RangeY and chB's stored multiplier is
            // re-sent. g_ndMultiple_A is set to g_RangeY either way.
            if (b)
            {
                GraphView.SetRangeY(globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0,
                                    g_ndMultiple_B * globleVariables.g_CurrentScale_ch1);
            }
            g_ndMultiple_A = globleVariables.g_RangeY;
            // The cast truncates toward zero. TrackBar throws if Value falls outside Minimum to
            // Maximum; for cases 0 to 6 the position lands between 0 and about 0.42 of the span.
            trackBar_FineAdjustmentchA.Value = (int)ndVal;
            butFineAdjustmentchA_r.Text = string.Format("{0}{1:0.000}{2}", "chA: ", (ndMathBaseScale * m_ch1ProbeX), "V") + " | reset";
            if (globleVariables.m_IsCurrentProbes)
            {
                butFineAdjustmentchA_r.Text = string.Format("{0}{1:0.000}{2}", "chA: ", CurrentProbesFun(ndMathBaseScale * m_ch1ProbeX), "A") + " | reset";
            }
            butFineAdjustmentchA_r.Refresh();
            trackBar_FineAdjustmentchA.Refresh();
            // Volts are stored, as the scroll handler stores them; only the caption is converted.
            g_nFineAdjustmentchA_V = (ndMathBaseScale * m_ch1ProbeX);
            // As in the time reset, null is queued here rather than the caption.
            GraphView.EnqueuesTimeMouseWheel(null);
        }

        private void trackBar_FineAdjustmentchB_Scroll(System.Object sender, EventArgs e)
        {
            // Uses the same mapping as chA, driven by g_knobVolatageSelect2 and the chB slider.
            // The probe factor here is m_ch2ProbeX × m_ch2_cProbeX × m_ch2_dProbeX, so rangeValue
            // is that product divided by d. This channel has no current-probe caption.
            double ndMathBaseScale = 0;
            float rangeValue = 0;
            double per = 1;
            switch (globleVariables.g_knobVolatageSelect2)//chB
            {
                case 0:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchB.Value * 0.448 / (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) +
                                0.5;
                    // With m_ch2ProbeX at 10 and the other two factors at 1, case 0 at Value 0
                    // gives d 0.5 and rangeValue 20 V per division.
                    rangeValue = (float)((double)m_ch2ProbeX * ((double)(m_ch2_cProbeX * m_ch2_dProbeX)) / (ndMathBaseScale));
                    // The probe product cancels against rangeValue, so per again reduces to the
                    // case's factor times d.
                    per = 1.0 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX) / (rangeValue);
                    break;
                case 1:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchB.Value * 1.1428 / (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) +
                                0.5262;
                    rangeValue = (float)((double)m_ch2ProbeX * ((double)(m_ch2_cProbeX * m_ch2_dProbeX)) / (ndMathBaseScale));
                    per = 1.0 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX) / (rangeValue);
                    break;
                case 2:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchB.Value * 3.65 / (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) +
                                1.111;
                    rangeValue = (float)((double)m_ch2ProbeX * ((double)(m_ch2_cProbeX * m_ch2_dProbeX)) / (ndMathBaseScale));
                    per = 0.5 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX) / (rangeValue);
                    break;
                case 3:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchB.Value * 7.05 / (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) +
                                2.04;
                    rangeValue = (float)((double)m_ch2ProbeX * ((double)(m_ch2_cProbeX * m_ch2_dProbeX)) / (ndMathBaseScale));
                    per = 0.2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX) / (rangeValue);
                    break;
                case 4:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchB.Value * 11.403 / (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) +
                                5.263;
                    rangeValue = (float)((double)m_ch2ProbeX * ((double)(m_ch2_cProbeX * m_ch2_dProbeX)) / (ndMathBaseScale));
                    per = 0.1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX) / (rangeValue);
                    break;
                case 5:
                    ndMathBaseScale =
                        trackBar_FineAdjustmentchB.Value * 22.222 / (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) +
                                11.111;
                    rangeValue = (float)((double)m_ch2ProbeX * ((double)(m_ch2_cProbeX * m_ch2_dProbeX)) / (ndMathBaseScale));
                    per = 0.05 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX) / (rangeValue);
                    break;
                case 6:
                    ndMathBaseScale =
                        (double)(trackBar_FineAdjustmentchB.Value * 75) / (trackBar_FineAdjustmentchB.Maximum - trackBar_FineAdjustmentchB.Minimum) +
                                25;
                    rangeValue = (float)((double)m_ch2ProbeX * ((double)(m_ch2_cProbeX * m_ch2_dProbeX)) / (ndMathBaseScale));
                    per = 0.02 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX) / (rangeValue);
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }
            // chB goes to SetSelectMeasureY2 and SetAxisY1 instead of chA's SetSelectMeasureY and
            // SetAxisY0, and passes 2 as SetAxisMath's last argument.
            GraphView.SetSelectMeasureY2(rangeValue);
            GraphView.SetAxisY1((float)(5 * rangeValue), rangeValue, "chB:V", 1);
            GraphView.SetAxisMath((float)(5 * rangeValue), rangeValue, "", 2);
            // chA's stored g_ndMultiple_A is re-sent alongside chB's new per. per is then kept in
            // g_ndMultiple_B for the chA handler and the chA reset to use.
            GraphView.SetRangeY(g_ndMultiple_A * globleVariables.g_CurrentScale_ch0,
                                per * globleVariables.g_CurrentScale_ch1);
            g_ndMultiple_B = per;
            string mStatus = string.Format("{0}{1:0.000}{2}", "chB: ", rangeValue, "V");
            butFineAdjustmentchB_r.Text = mStatus + " | reset";
            butFineAdjustmentchB_r.Refresh();
            // g_nFineAdjustmentchB_V keeps the same volts value that the caption shows.
            g_nFineAdjustmentchB_V = rangeValue;
            GraphView.EnqueuesTimeMouseWheel(mStatus);
        }
        private void butFineAdjustmentchB_r_Click(System.Object sender, EventArgs e)
        {
            // As with the time and chA buttons, the chB caption button is also its reset control,
            // and it passes true.
            FineAdjustmentchB_r_reset(true);
        }
    }
}
