/*
 * Applies a time-base knob choice to the acquisition hardware and the display, restores all
 * settings from a loaded recording's header, and dispatches the storage control's state events.
 * For a knob change, TimeKnob_MYSelectChangedevent2 picks a sample rate, writes its code into the
 * low four bits of g_CtrlByte0 and sends that byte over USB. It then sets the axis span, samples
 * per pixel and read and display counts, and pushes them into m_MystreamHead, ljtStorage1 and
 * MyDLLimport.SetInfo. PerformTheStorageSettings replays a header held in m_StoreedHead: channel
 * mask, time knob (by calling the knob handler itself), calibration values, voltage knobs and
 * coupling. ljtStorage1_MYSelectChangedevent sets m_StoreedHead before calling it for a finished
 * load. Shared state lives in globleVariables, and every USB control write is made while holding
 * g_lockIO.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Management;
using System.Threading;
using System.Timers;

namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles a new time-knob position i. The method compares i with g_knobSelect, which still
        /// holds the previous position until it is overwritten inside the lock below, so the change
        /// tests here work against the old setting. Position 9 is treated as equivalent sampling.
        /// Its actual rate then comes from g_comboTimeBaseSelectedIndex rather than from the knob.
        /// </summary>
        private void TimeKnob_MYSelectChangedevent2(uint i)
        {
            // The zoom is reset only on a real change of position, so choosing the same gear again
            // keeps the current zoom.
            if (globleVariables.g_knobSelect != i) { GraphView.SetZoomDisabled(); }

            panel1.Visible = true;

            if (globleVariables.g_knobSelect != i)
            {
                // The trigger checkbox is cleared only when moving into or out of position 9. A
                // move between two other positions leaves it as it was.
                if (((i != 9u) && (globleVariables.g_knobSelect == 9u)) ||
                  ((i == 9u) && (globleVariables.g_knobSelect != 9u)))
                { checkBoxTrig.Checked = false; }
            }

            // In position 9 with a combo index at or above Index_1pt_Per_250K, a trackbar value
            // above 120 is treated as 120, unless g_Waveformrefreshrate is already 100. Only the
            // global and the label change; the trackbar keeps its own value.
            if (9u == i &&
                globleVariables.g_comboTimeBaseSelectedIndex >= (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_250K)
            {
                int temporaryValue = trackBarWaveformrefreshrate.Value; 
                if (temporaryValue > 120 && 100 != globleVariables.g_Waveformrefreshrate)
                {
                    temporaryValue = 120;
                    // The trackbar is inverted: the stored value is Maximum - (value - Minimum).
                    // With a range of 10..200 and value 120, the stored value is 200 - (120 - 10)
                    // = 90, and the label shows the integer 1000 / 90 = 11.
                    int calcRefreshrateval = trackBarWaveformrefreshrate.Maximum - (temporaryValue - trackBarWaveformrefreshrate.Minimum);
                    globleVariables.g_Waveformrefreshrate = calcRefreshrateval;
                    labelWrefreshrate.Text = (1000 / calcRefreshrateval).ToString();
                    labelWrefreshrate.Refresh();
                }
            }
            else
            {
                // Outside the capped case, the global always follows the trackbar through the same
                // inversion, and the label is redrawn every time.
                int temporaryValue = trackBarWaveformrefreshrate.Value;
                int calcRefreshrateval = trackBarWaveformrefreshrate.Maximum - (temporaryValue - trackBarWaveformrefreshrate.Minimum);
                if (globleVariables.g_Waveformrefreshrate != calcRefreshrateval) { globleVariables.g_Waveformrefreshrate = calcRefreshrateval; }
                labelWrefreshrate.Text = (1000 / calcRefreshrateval).ToString();
                labelWrefreshrate.Refresh();
            }

            // g_lockThis is held while the rate, control byte, counts and header are rewritten, so
            // other code taking the same lock never sees a half-updated set.
            lock (globleVariables.g_lockThis)
            {
                // This range test uses the numeric order of the gear enum: every gear from
                // Gear_1us up to Gear_5us shares the 10M rate. The byte is rebuilt only when
                // m_CurrentFreq is not already 10000, but the USB write below sends the current
                // byte in every case.
                if ((int)myknobctrl.KnobVoltagetimeGears.Gear_1us <= i  && i <= (int)myknobctrl.KnobVoltagetimeGears.Gear_5us)
                {
                    if (globleVariables.m_CurrentFreq != 10000)
                    {
                        // Each branch clears the low four bits with & 0xf0 and ORs in a rate code.
                        // The upper bits are kept, including bit 0x10, which the coupling code in
                        // PerformTheStorageSettings sets and clears. m_CurrentFreq is kept in
                        // thousands, matching the label: 10000 for "10M", 625 for "625K".
                        globleVariables.g_CtrlByte0 &= 0xf0;
                        globleVariables.g_CtrlByte0 |= 0x08;
                        globleVariables.m_CurrentFreq = 10000;
                    }
                    
                    GraphView.SetInformationSampleRate("10M");
                    // SetStableEnableOrNot receives 1 for the 10M and 625K rates and for the
                    // fallback 80M branch. It receives 0 for the 39K and 96K equivalent rates.
                    MyDLLimport.SetStableEnableOrNot(1);
                }
                else if (i == (int)myknobctrl.KnobVoltagetimeGears.Gear_25us)
                {
                    globleVariables.g_CtrlByte0 &= 0xf0;
                    globleVariables.g_CtrlByte0 |= 0x0C;
                    GraphView.SetInformationSampleRate("625K");
                    globleVariables.m_CurrentFreq = 625;
                    MyDLLimport.SetStableEnableOrNot(1);
                }
                else if (i == 9u)   //equivalent sampling is 9u .
                {
                    // The equality with Index_1pt_Per_2k is tested first and gives the same
                    // settings as Gear_25us. Indices up to Index_1pt_Per_100k get the 39K code
                    // 0x0E, and indices from Index_1pt_Per_250K on get the 96K code 0x04. An index
                    // that passes none of the three tests leaves the byte and rate unchanged.
                    if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_2k)
                    {
                        globleVariables.g_CtrlByte0 &= 0xf0;
                        globleVariables.g_CtrlByte0 |= 0x0C;
                        GraphView.SetInformationSampleRate("625K");
                        globleVariables.m_CurrentFreq = 625;
                        MyDLLimport.SetStableEnableOrNot(1);
                    }
                    else if (globleVariables.g_comboTimeBaseSelectedIndex <= (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_100k)
                    {
                        globleVariables.g_CtrlByte0 &= 0xf0;
                        globleVariables.g_CtrlByte0 |= 0x0E;
                        globleVariables.m_CurrentFreq = 39;
                        GraphView.SetInformationSampleRate("39K");
                        MyDLLimport.SetStableEnableOrNot(0);
                    }
                    else if (globleVariables.g_comboTimeBaseSelectedIndex >= (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_250K)
                    {
                        globleVariables.g_CtrlByte0 &= 0xf0;
                        globleVariables.g_CtrlByte0 |= 0x04;
                        GraphView.SetInformationSampleRate("96K");
                        globleVariables.m_CurrentFreq = 96;
                        MyDLLimport.SetStableEnableOrNot(0);
                    }
                }
                else if (i == (int)myknobctrl.KnobVoltagetimeGears.Gear_20ns)
                {
                    // ORing 0x00 makes the rate code zero. Unlike the fallback branch, Gear_20ns
                    // does not call SetStableEnableOrNot, so whatever setting the previous gear
                    // made stays in force.
                    globleVariables.g_CtrlByte0 &= 0xf0;
                    globleVariables.g_CtrlByte0 |= 0x00;
                    GraphView.SetInformationSampleRate("80M");
                    globleVariables.m_CurrentFreq = 80000;
                }
                else
                {
                    // Any gear not matched above falls back to rate code zero (80M), with
                    // SetStableEnableOrNot(1).
                    globleVariables.g_CtrlByte0 &= 0xf0;
                    globleVariables.g_CtrlByte0 |= 0x00;
                    MyDLLimport.SetStableEnableOrNot(1);
                    GraphView.SetInformationSampleRate("80M");
                    globleVariables.m_CurrentFreq = 80000;
                }
                // g_lockIO is taken inside g_lockThis, so the USB transfer is serialized against
                // every other control write that uses g_lockIO.
                lock (globleVariables.g_lockIO) { MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1); }

                // Blocks the calling thread, which here is also the one updating the controls, for
                // 10 ms after the control write and before the display settings change.
                System.Threading.Thread.Sleep(10);

                // Only from this point do later reads of g_knobSelect see the new position,
                // including the byte copied into the header further down.
                globleVariables.g_knobSelect = i;

                // These are defaults for every gear. The Gear_50us branch overrides
                // KnobSelectComboIdx. g_equivalentSampling_Enabled is never set true in this
                // method, so GraphView always receives false at the end.
                m_MystreamHead.KnobSelectComboIdx = 0;
                double MeasureX = 0.0;
                globleVariables.g_equivalentSampling_Enabled = false;

                // The value 100 lies inside every Minimum..Maximum pair the switch below can set
                // (the smallest Maximum is 100 and the largest Minimum is 100). The assignment
                // therefore stays in range whichever gear set the previous limits.
                this.trackBar_FineAdjustmentTime.Value = 100;
                this.trackBar_FineAdjustmentTime.LargeChange = 10;
                this.trackBar_FineAdjustmentTime.SmallChange = 1;

                // Split drawing is turned off here and turned back on only for position 9 with an
                // index from Index_1pt_Per_250K upward.
                GraphView.m_bSplitDrawLine = false;

                if (9u == i && globleVariables.g_comboTimeBaseSelectedIndex >= (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_250K)
                {
                    int combTBIdx = globleVariables.g_comboTimeBaseSelectedIndex;

                    // The two widths per index are 50/75 for 250K, 100/100 for 500K, and 100/75
                    // for both 1M and 2M. A higher index keeps the widths from the previous
                    // setting but still turns split drawing on.
                    if ((int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_250K == combTBIdx)
                    {
                        GraphView.m_SplitDrawWidth  = 50;
                        GraphView.m_SplitDrawWidth2 = 75;
                    }
                    else if ((int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_500K == combTBIdx)
                    {
                        GraphView.m_SplitDrawWidth  = 100;
                        GraphView.m_SplitDrawWidth2 = 100;
                    }
                    else if ((int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_1M == combTBIdx)
                    {
                        GraphView.m_SplitDrawWidth  = 100;
                        GraphView.m_SplitDrawWidth2 = 75;
                    }
                    else if ((int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_2M == combTBIdx)
                    {
                        GraphView.m_SplitDrawWidth  = 100;
                        GraphView.m_SplitDrawWidth2 = 75;
                    }
                    GraphView.m_bSplitDrawLine = true;
                }

                // Each case sets MeasureX, which becomes the samples-per-pixel value. It also sets
                // the measurement X value, the axis span and unit, and the fine-adjust range. The
                // Gear_50us case is the only one that reads g_comboTimeBaseSelectedIndex.
                switch ((myknobctrl.KnobVoltagetimeGears)i)
                {
                    case myknobctrl.KnobVoltagetimeGears.Gear_20ns:
                        // A MeasureX below 1 means fewer samples than pixels. Here 0.08 samples
                        // fall on each pixel.
                        MeasureX = 0.08;
                        GraphView.SetSelectMeasureX(0.05);
                        GraphView.SetAxisX(0.0f    , 50.0f , "ns",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 300;
                        this.trackBar_FineAdjustmentTime.Minimum = 25;
                        break;
                    case myknobctrl.KnobVoltagetimeGears.Gear_50ns:
                        MeasureX = 0.32;
                        GraphView.SetSelectMeasureX(0.2);
                        GraphView.SetAxisX(0.0f    , 0.2f , "us",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 180;
                        this.trackBar_FineAdjustmentTime.Minimum = 25;
                        break;
                    case myknobctrl.KnobVoltagetimeGears.Gear_100ns:
                        MeasureX = 1.6;
                        GraphView.SetSelectMeasureX(1);
                        GraphView.SetAxisX(0.0f    , 1.0f , "us",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 120;
                        this.trackBar_FineAdjustmentTime.Minimum = 65;
                        break;
                    case myknobctrl.KnobVoltagetimeGears.Gear_250ns:
                        MeasureX = 4.0f;
                        GraphView.SetSelectMeasureX(2.5);
                        GraphView.SetAxisX(0.0f    , 2.5f , "us",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 300;
                        this.trackBar_FineAdjustmentTime.Minimum = 100;
                        break;
                    case myknobctrl.KnobVoltagetimeGears.Gear_500ns:
                        MeasureX = 16.0f;
                        GraphView.SetSelectMeasureX(10);
                        GraphView.SetAxisX(0.0f    , 10.0f , "us",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 200;
                        this.trackBar_FineAdjustmentTime.Minimum = 30;
                        break;
                    case myknobctrl.KnobVoltagetimeGears.Gear_1us:
                        MeasureX = 5;
                        GraphView.SetSelectMeasureX(25);
                        GraphView.SetAxisX(0.0f    , 25.0f , "us",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 300;
                        this.trackBar_FineAdjustmentTime.Minimum = 80;
                        break;
                    case myknobctrl.KnobVoltagetimeGears.Gear_2_5us:
                        MeasureX = 20;
                        GraphView.SetSelectMeasureX(100);
                        GraphView.SetAxisX(0.0f    , 100.0f , "us",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 190;
                        this.trackBar_FineAdjustmentTime.Minimum = 30;
                        break;
                    case myknobctrl.KnobVoltagetimeGears.Gear_5us:
                        MeasureX = 40;
                        GraphView.SetSelectMeasureX(200);
                        GraphView.SetAxisX(0.0f , 200.0f , "us",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 225;
                        this.trackBar_FineAdjustmentTime.Minimum = 55;
                        break;
                    case myknobctrl.KnobVoltagetimeGears.Gear_25us:
                        MeasureX = 12.5f;
                        GraphView.SetSelectMeasureX(1000);
                        GraphView.SetAxisX(0.0f    , 1.0f , "ms",  1);
                        this.trackBar_FineAdjustmentTime.Maximum = 300;
                        this.trackBar_FineAdjustmentTime.Minimum = 35;
                        break;
                    // Each combo index gives its own MeasureX and axis span. It also stores a
                    // KnobSelectComboIdx from 0 to 9, which PerformTheStorageSettings later writes
                    // back as the combo's SelectedIndex. If no index matches, MeasureX stays 0.0,
                    // the display count becomes 0, and the read count falls back to 131072.
                    case myknobctrl.KnobVoltagetimeGears.Gear_50us:
                        if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_2k)
                        {
                            MeasureX = 25.0f;
                            GraphView.SetSelectMeasureX(2000);
                            GraphView.SetAxisX(0.0f, 2.0f, "ms", 1);
                            m_MystreamHead.KnobSelectComboIdx = 0;
                            this.trackBar_FineAdjustmentTime.Maximum = 400;
                            this.trackBar_FineAdjustmentTime.Minimum = 25;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_5k)
                        {
                            MeasureX = 4.0f;
                            GraphView.SetSelectMeasureX(5000);
                            GraphView.SetAxisX(0.0f, 5.0f, "ms", 1);
                            m_MystreamHead.KnobSelectComboIdx = 1;
                            this.trackBar_FineAdjustmentTime.Maximum = 300;
                            this.trackBar_FineAdjustmentTime.Minimum = 100;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_10k)
                        {
                            MeasureX = 8.0f;
                            GraphView.SetSelectMeasureX(10000);
                            GraphView.SetAxisX(0.0f, 10.0f, "ms", 1);
                            m_MystreamHead.KnobSelectComboIdx = 2;
                            this.trackBar_FineAdjustmentTime.Maximum = 300;
                            this.trackBar_FineAdjustmentTime.Minimum = 50;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_20k)
                        {
                            MeasureX = 16.0f;
                            GraphView.SetSelectMeasureX(20000);
                            GraphView.SetAxisX(0.0f, 20.0f, "ms", 1);
                            m_MystreamHead.KnobSelectComboIdx = 3;
                            this.trackBar_FineAdjustmentTime.Maximum = 300;
                            this.trackBar_FineAdjustmentTime.Minimum = 50;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_40k)
                        {
                            MeasureX = 39;
                            GraphView.SetSelectMeasureX(50000);
                            GraphView.SetAxisX(0.0f, 50.0f, "ms", 1);
                            m_MystreamHead.KnobSelectComboIdx = 4;
                            this.trackBar_FineAdjustmentTime.Maximum = 300;
                            this.trackBar_FineAdjustmentTime.Minimum = 50;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_100k)
                        {
                            MeasureX = 80.0f;
                            GraphView.SetSelectMeasureX(100000);
                            GraphView.SetAxisX(0.0f, 100.0f, "ms", 1);
                            m_MystreamHead.KnobSelectComboIdx = 5;
                            this.trackBar_FineAdjustmentTime.Maximum = 150;
                            this.trackBar_FineAdjustmentTime.Minimum = 30;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_250K)
                        {
                            // The four slowest settings fix their own read counts: 425984, then
                            // 1048576, 2097152 and 4194304 (2^20 to 2^22). Their MeasureX values
                            // of 384, 960, 1920 and 3840 are all at least 100, so the override
                            // below leaves these counts alone.
                            MeasureX = 384.0f;
                            globleVariables.g_GlobSetting_struc.g_ReadDataCount = 425984;
                            GraphView.SetSelectMeasureX(200000);
                            GraphView.SetAxisX(0.0f, 200.0f, "ms", 1);
                            m_MystreamHead.KnobSelectComboIdx = 6;
                            this.trackBar_FineAdjustmentTime.Maximum = 100;
                            this.trackBar_FineAdjustmentTime.Minimum = 25;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_500K)
                        {
                            MeasureX = 960.0f;
                            globleVariables.g_GlobSetting_struc.g_ReadDataCount = 1048576;
                            GraphView.SetSelectMeasureX(500000);
                            GraphView.SetAxisX(0.0f, 500.0f, "ms", 1);
                            m_MystreamHead.KnobSelectComboIdx = 7;
                            this.trackBar_FineAdjustmentTime.Maximum = 100;
                            this.trackBar_FineAdjustmentTime.Minimum = 10;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_1M)
                        {
                            MeasureX = 1920.0f;
                            globleVariables.g_GlobSetting_struc.g_ReadDataCount = 2097152;
                            GraphView.SetSelectMeasureX(1000000);
                            GraphView.SetAxisX(0.0f, 1.0f, "s", 1);
                            m_MystreamHead.KnobSelectComboIdx = 8;
                            this.trackBar_FineAdjustmentTime.Maximum = 100;
                            this.trackBar_FineAdjustmentTime.Minimum = 10;
                        }
                        else if (globleVariables.g_comboTimeBaseSelectedIndex == (int)globleVariables.EquivalentSampleRatio.Index_1pt_Per_2M)
                        {
                            MeasureX = 3840.0f;
                            globleVariables.g_GlobSetting_struc.g_ReadDataCount = 4194304;
                            GraphView.SetSelectMeasureX(2000000);
                            GraphView.SetAxisX(0.0f, 2.0f, "s", 1);
                            m_MystreamHead.KnobSelectComboIdx = 9;
                            this.trackBar_FineAdjustmentTime.Maximum = 100;
                            this.trackBar_FineAdjustmentTime.Minimum = 10;
                        }
                        break;
                    // Any other position gets one sample per pixel. It also keeps the axis span,
                    // measurement X and fine-adjust range from the previous gear.
                    default:
                        MeasureX = 1;
                        break;
                }

                // The display count is the chart's pixel count times MeasureX, truncated to uint.
                // For example, with g_PixarNum4ChartZone at 500, Gear_100ns (1.6) gives 800 and
                // Gear_20ns (0.08) gives 40.
                globleVariables.g_GlobSetting_struc.g_DisplayDataCount = (uint)(globleVariables.g_GlobSetting_struc.g_PixarNum4ChartZone * MeasureX);
                // Below 100 samples per pixel, the read count is forced to 131072 (2^17),
                // replacing any earlier value. At 100 or more, only the Gear_50us branches above
                // reach this point, and their counts stand.
                if (MeasureX < 100) { globleVariables.g_GlobSetting_struc.g_ReadDataCount = 131072; }

                // Runs after the new fine-adjust range and counts are set, but before
                // g_dataNumPerPixar is overwritten on the next line.
                FineAdjustmentTime_r_reset(false);

                globleVariables.g_GlobSetting_struc.g_dataNumPerPixar = MeasureX;

                // The header mirrors the new acquisition settings, and ljtStorage1 receives it as
                // a whole. KnobSelect narrows g_knobSelect to a byte.
                m_MystreamHead.dataNumPerPixar = MeasureX;
                m_MystreamHead.dataNumOneShot = globleVariables.g_GlobSetting_struc.g_ReadDataCount;
                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                m_MystreamHead.KnobSelect = (byte)globleVariables.g_knobSelect;
                ljtStorage1.SetParameters(m_MystreamHead);
                // Passes the new samples per pixel, rate, channel mask, m_ZrroUniInt,
                // g_pBufferIndex and read count to the native side.
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                                    globleVariables.m_CurrentFreq,
                                    globleVariables.g_ChannelMask,
                                    globleVariables.m_ZrroUniInt,
                                    globleVariables.g_pBufferIndex,
                                    globleVariables.g_GlobSetting_struc.g_ReadDataCount);

                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                                    globleVariables.m_CurrentFreq,
                                    globleVariables.g_ChannelMask,
                                    globleVariables.m_ZrroUniInt,
                                    globleVariables.g_pBufferIndex,
                                    globleVariables.g_GlobSetting_struc.g_ReadDataCount);
            }

            // These run after g_lockThis is released, against the counts and rate just stored.
            globleVariables.CaculateEvtNum();
            samplePacketChangeDeposal();

            GraphView.UpdateEpitome(0);
            GraphView.SetEquivalentEnableOrNot(globleVariables.g_equivalentSampling_Enabled);

            TimeKnob.Update();

            // The FFT division box shows the samples per pixel, truncated and never below 1. For
            // example, 0.08 and 1.6 both show 1, 12.5 shows 12, and 3840 shows 3840.
            int tmp = 1;
            if (globleVariables.g_GlobSetting_struc.g_dataNumPerPixar >= 2)
            { tmp = (int)globleVariables.g_GlobSetting_struc.g_dataNumPerPixar;}

            textB_FFTDivision.Text = tmp.ToString();
        }

        /// <summary>
        /// s1 is the message text and s2 the caption.
        /// </summary>
        public void Mbox(string s1, string s2)
        {
            MessageBox.Show(s1, s2);
        }
            
        /// <summary>
        /// Command 0x60 is sent only when g_shape is not already 0. Repeated clicks after the first
        /// therefore send nothing.
        /// </summary>
        private void sin_Click(object sender, EventArgs e)
        {
            if (globleVariables.g_shape != 0x00)
            {
                lock (globleVariables.g_lockIO)
                { MyDLLimport.USBCtrlTransSimple(0x60); }
                globleVariables.g_shape = 0x00;
            }
        }

        private void muStorageClicked(object sender, MouseEventArgs e)
        { }

        private void myStoreCLK(object sender, EventArgs e)
        { }

        /// <summary>
        /// Replays the header in m_StoreedHead, which must be set before the call. The channel mask
        /// is applied first, so the knob handler called below passes the restored mask to SetInfo.
        /// Calibration values are copied before the voltage knob handlers run, and coupling is
        /// applied last.
        /// </summary>
        private void PerformTheStorageSettings()
        {
            globleVariables.g_TotleFileReadNum = m_StoreedHead.frameNumber;
            globleVariables.g_ChannelMask = m_StoreedHead.channelMask;
            // Channel B on sets bit 0 of g_CtrlByte1 and channel B off clears it. Either way the
            // byte is sent with code 0x24. The CH2 voltage knob is enabled only while acquisition
            // is stopped.
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
            {
                this.propertyGrid1.SelectedObject = this.propertySet;
                this.propertySet.m_Ch2 = false;
                this.propertySet.chB = true;
                globleVariables.g_ChannelMask |= 16;
                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                ljtStorage1.SetParameters(m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                    globleVariables.m_CurrentFreq,
                    globleVariables.g_ChannelMask,
                    globleVariables.m_ZrroUniInt,
                    globleVariables.g_pBufferIndex,
                    globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                picBoxCHBon.BackgroundImage = global::WindowsApplication1.Properties.Resources.CHB_ON;        

                picBxACDC_CHB.Enabled = true;
                if (globleVariables.g_DAQstate == (sbyte)globleVariables.DAQ_State.Stop) { KnoBVolCH2.Enabled = true; }

                globleVariables.g_CtrlByte1 &= 0xFE;
                globleVariables.g_CtrlByte1 |= 0x01;
                lock (globleVariables.g_lockIO) { MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1); }
            }
            else
            {
                this.propertyGrid1.SelectedObject = this.propertySet;
                this.propertySet.m_Ch2 = true;
                this.propertySet.chB = false;
                // Clears bit 0x10, the same bit the on branch sets with |= 16. The math flag is
                // cleared whenever either channel is off.
                globleVariables.g_ChannelMask &= 0xEF;
                globleVariables.g_MathFlag = 0x0;
                GraphView.SetMath(globleVariables.g_MathFlag);
                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                ljtStorage1.SetParameters(m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                    globleVariables.m_CurrentFreq,
                    globleVariables.g_ChannelMask,
                    globleVariables.m_ZrroUniInt,
                    globleVariables.g_pBufferIndex,
                    globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                picBoxCHBon.BackgroundImage = global::WindowsApplication1.Properties.Resources.CHB_OFF;

                picBxACDC_CHB.Enabled = false;
                KnoBVolCH2.Enabled = false;

                globleVariables.g_CtrlByte1 &= 0xFE;
                globleVariables.g_CtrlByte1 |= 0x00;
                lock (globleVariables.g_lockIO) { MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1); }
            }

            // Channel A mirrors channel B using bit 0 of the mask. No control byte is sent for
            // channel A here.
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
            {
                this.propertyGrid1.SelectedObject = this.propertySet;
                this.propertySet.m_Ch1 = false;
                this.propertySet.chA = true;
                globleVariables.g_ChannelMask |= 1;
                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                ljtStorage1.SetParameters(m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                        globleVariables.m_CurrentFreq,
                        globleVariables.g_ChannelMask,
                        globleVariables.m_ZrroUniInt,
                        globleVariables.g_pBufferIndex,
                        globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                picBoxCHAon.BackgroundImage = global::WindowsApplication1.Properties.Resources.CHA_ON;

                picBxACDC_CHA.Enabled = true;
                panel1.Enabled = true;
                if (globleVariables.g_DAQstate == (sbyte)globleVariables.DAQ_State.Stop) { Ch1VoltageKnob.Enabled = true; }
            }
            else
            {
                this.propertyGrid1.SelectedObject = this.propertySet;
                this.propertySet.m_Ch1 = true;
                this.propertySet.chA = false;
                globleVariables.g_ChannelMask &= 0xFE;
                globleVariables.g_MathFlag = 0x0;
                GraphView.SetMath(globleVariables.g_MathFlag);
                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                ljtStorage1.SetParameters(m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                    globleVariables.m_CurrentFreq,
                    globleVariables.g_ChannelMask,
                    globleVariables.m_ZrroUniInt,
                    globleVariables.g_pBufferIndex,
                    globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                picBoxCHAon.BackgroundImage = global::WindowsApplication1.Properties.Resources.CHA_OFF;
                picBxACDC_CHA.Enabled = false;
                panel1.Enabled = false;
                Ch1VoltageKnob.Enabled = false;
            }


            globleVariables.g_GlobSetting_struc.g_dataNumPerPixar = m_StoreedHead.dataNumPerPixar;

            uint intervalValue = m_StoreedHead.KnobSelect;
            byte intervalSelIdx  = m_StoreedHead.KnobSelectComboIdx;

            // For position 9, the combo gets the stored index before the knob handler runs and is
            // left disabled. For any other position, the combo is not touched.
            if (intervalValue == 9u)
            {
                comboTimeBase.SelectedIndex = intervalSelIdx;
                comboTimeBase.Enabled = false;
            }

            // The knob is moved to the stored position, and the handler is then called directly so
            // the acquisition settings follow it. Calling the handler also overwrites
            // g_dataNumPerPixar with that gear's MeasureX.
            TimeKnob.setKnobSelect(intervalValue);
            TimeKnob_MYSelectChangedevent2(intervalValue);

            // The coupling flags from the header replace the form's flags, and GraphView receives
            // the same values.
            m_chACoupleFlg = m_StoreedHead.ch1CoupleFlg;
            m_chBCoupleFlg = m_StoreedHead.ch2CoupleFlg;
            GraphView.ChACoupleFlgcoders = m_chACoupleFlg;
            GraphView.ChBCoupleFlgcoders = m_chBCoupleFlg;


            // Every zero-offset and scale value from the header overwrites its global. This
            // happens before the voltage knob handlers below are called.
            globleVariables.g_VbiasZero01v       = m_StoreedHead.VbiasZero01v;
            globleVariables.g_VbiasZero11v       = m_StoreedHead.VbiasZero11v;
            globleVariables.g_VbiasZero0500mv    = m_StoreedHead.VbiasZero0500mv;
            globleVariables.g_VbiasZero1500mv    = m_StoreedHead.VbiasZero1500mv;
            globleVariables.g_VbiasZero0200mv    = m_StoreedHead.VbiasZero0200mv;
            globleVariables.g_VbiasZero1200mv    = m_StoreedHead.VbiasZero1200mv;
            globleVariables.g_VbiasZero0100mv    = m_StoreedHead.VbiasZero0100mv;
            globleVariables.g_VbiasZero1100mv    = m_StoreedHead.VbiasZero1100mv;
            globleVariables.g_VbiasZero050mv     = m_StoreedHead.VbiasZero050mv;
            globleVariables.g_VbiasZero150mv     = m_StoreedHead.VbiasZero150mv;
            globleVariables.g_VbiasZero020mv     = m_StoreedHead.VbiasZero020mv;
            globleVariables.g_VbiasZero120mv     = m_StoreedHead.VbiasZero120mv;
            globleVariables.g_VbiasScale_1V_ch0    = m_StoreedHead.Vscale_1v_ch0;
            globleVariables.g_VbiasScale_1V_ch1    = m_StoreedHead.Vscale_1v_ch1;
            globleVariables.g_VbiasScale_500mV_ch0 = m_StoreedHead.Vscale_500mv_ch0;
            globleVariables.g_VbiasScale_500mV_ch1 = m_StoreedHead.Vscale_500mv_ch1;
            globleVariables.g_VbiasScale_200mV_ch0 = m_StoreedHead.Vscale_200mv_ch0;
            globleVariables.g_VbiasScale_200mV_ch1 = m_StoreedHead.Vscale_200mv_ch1;
            globleVariables.g_VbiasScale_100mV_ch0 = m_StoreedHead.Vscale_100mv_ch0;
            globleVariables.g_VbiasScale_100mV_ch1 = m_StoreedHead.Vscale_100mv_ch1;
            globleVariables.g_VbiasScale_50mV_ch0  = m_StoreedHead.Vscale_50mv_ch0;
            globleVariables.g_VbiasScale_50mV_ch1  = m_StoreedHead.Vscale_50mv_ch1;
            globleVariables.g_VbiasScale_20mV_ch0  = m_StoreedHead.Vscale_20mv_ch0;
            globleVariables.g_VbiasScale_20mV_ch1  = m_StoreedHead.Vscale_20mv_ch1;

            // Each voltage knob is restored the same way as the time knob: first set the knob,
            // then call its handler with the stored selection.
            Ch1VoltageKnob.setKnobSelect(m_StoreedHead.KnobVoltageSelect);
            Ch1VoltageKnob_MYSelectChangedevent2(m_StoreedHead.KnobVoltageSelect);
            KnoBVolCH2.setKnobSelect(m_StoreedHead.KnobVoltageSelect2);
            KnoBVolCH2_MYSelectChangedevent(m_StoreedHead.KnobVoltageSelect2);
            // Flag 2 sets bit 0x10 of g_CtrlByte0 (DC image) and flag 1 clears it (AC image). The
            // byte is then sent with code 0x94. Bit 0x10 lies outside the low four bits that the
            // time-base code rewrites, so the two settings coexist. Any other flag value changes
            // neither the bit nor the image.
            if (m_chACoupleFlg == 2)
            {
                globleVariables.g_CtrlByte0 &= 0xef;
                globleVariables.g_CtrlByte0 |= 0x10;

                lock (globleVariables.g_lockIO) { MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1); }

                m_MystreamHead.ch1CoupleFlg = m_chACoupleFlg;
                picBxACDC_CHA.BackgroundImage = global::WindowsApplication1.Properties.Resources.DC;
            }
            else if (m_chACoupleFlg == 1)
            {
                globleVariables.g_CtrlByte0 &= 0xef;
                lock (globleVariables.g_lockIO) { MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1); }
                m_MystreamHead.ch1CoupleFlg = m_chACoupleFlg;
                picBxACDC_CHA.BackgroundImage = global::WindowsApplication1.Properties.Resources.AC;
            }

            // Channel B follows the same rule on bit 0x10 of g_CtrlByte1, sent with code 0x24.
            if (m_chBCoupleFlg == 1)
            {
                globleVariables.g_CtrlByte1 &= 0xef;
                lock (globleVariables.g_lockIO) { MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1); }
                m_MystreamHead.ch2CoupleFlg = m_chBCoupleFlg;
                picBxACDC_CHB.BackgroundImage = global::WindowsApplication1.Properties.Resources.AC;
            }
            else if (m_chBCoupleFlg == 2)
            {
                globleVariables.g_CtrlByte1 &= 0xef;
                globleVariables.g_CtrlByte1 |= 0x10;
                lock (globleVariables.g_lockIO) { MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1); }
                m_MystreamHead.ch2CoupleFlg = m_chBCoupleFlg;
                picBxACDC_CHB.BackgroundImage = global::WindowsApplication1.Properties.Resources.DC;
            }
        }

        /// <summary>
        /// Dispatches the storage control's event codes: 0 for recording started, 1 for load
        /// finished, 100 for stopped, 200 for playing, and codes above 500 carry a frame number.
        /// The storage state is read first for every code, and any other code does nothing more.
        /// </summary>
        private void ljtStorage1_MYSelectChangedevent(uint i)
        {
            globleVariables.g_storageState = ljtStorage1.GetState();
            if (i == 0)//storage start   
            {
                // Recording start copies the control's frame count into both g_StoreframeCnt and
                // g_StoreingframeCnt. It also disables the other buttons and the time-base combo.
                butStorageStop.Enabled = false;
                globleVariables.g_StoreframeCnt = ljtStorage1.GetFrameCnt();
                SetButtonsEnable(false);
                GraphView.SetInformationType("recording");
                this.comboTimeBase.Enabled = false;

                this.butStorageingStop.Visible = true;
                globleVariables.g_StoreingframeCnt = globleVariables.g_StoreframeCnt;
            }
            else if (i == 1)  //load storage finsh
            {
                // The header read back from ljtStorage1 becomes m_StoreedHead, which
                // PerformTheStorageSettings requires. That call rewrites m_MystreamHead through
                // the knob handler, so the header is passed back to ljtStorage1 afterwards.
                butStorageStop.Enabled = true;
                ljtStorage1.SetRecordFunctional(false);

                GraphView.setBkGraphColor(System.Drawing.Color.FromArgb(255, 72, 45, 30));

                m_MystreamHead = ljtStorage1.GetParameters();
                m_StoreedHead = m_MystreamHead;
                PerformTheStorageSettings();
                ljtStorage1.SetParameters(m_MystreamHead);
                
                SetButtonsEnable(false);
                GraphView.SetInformationType("Reviewing");
                activeTimer.Enabled = true;
                status_label.Text = ljtStorage1.GetReviewingName();
            }
            else if (i == 100)  //stopped
            {
                // Stopping turns both timers off and sets the paused state.
                activeTimer.Enabled = false;
                tBlinkStoreIcon.Enabled = false;

                GraphView.SetInformationState("Paused");
                m_StrCurrentState = "Paused";
                GraphView.SetCH1Blink(true);
                GraphView.SetCH2Blink(true);

                // Setting Value in code does not raise the scrollbar's Scroll event, so after the
                // one-step move the scroll handler is called directly.
                GraphView.InitHScrollEpitome();
                GraphView.hScrollBarEpitome.Value -= 1;
                GraphView.myhScrollBarEpitome_Scroll();

                if (globleVariables.g_DAQstate == (sbyte)globleVariables.DAQ_State.Running)
                {
                    GraphView.SetEpitomeEnable(true);
                }
                // Passes 1 when m_ColorModeIndex is 0 and 0 otherwise. This replaces the fixed
                // review background that the load and play branches set.
                GraphView.setBlackGround((GraphView.m_ColorModeIndex != 0) ? 0 : 1);
            }
            else if (i == 200) //start playing
            {
                // Play reapplies the stored settings from m_StoreedHead and starts the blink
                // timer. It also disables the epitome view.
                PerformTheStorageSettings();
                startbut.Enabled = false;
                activeTimer.Enabled = true;
                tBlinkStoreIcon.Enabled = true;

                GraphView.SetInformationState("Playing");
                m_StrCurrentState = "Playing";

                GraphView.setBkGraphColor(System.Drawing.Color.FromArgb(255, 72, 45, 30));
                GraphView.SetEpitomeEnable(false);
            }
            else if(i > 500)
            {
                // The frame number is the code minus 500, so code 503 gives frame 3. The blink
                // handler is then called directly with null arguments.
                globleVariables.g_CurrentFileReadNum = i - 500;
                BlinkStoreIconHandler(null, null);
            }  
        }

        private void butStorageingStop_Click(object sender, EventArgs e)
        {
            // Only raises the flag. Further clicks leave it true.
            if (!globleVariables.g_bStorageingStop) { globleVariables.g_bStorageingStop = true;}
        }

        /// <summary>
        /// Overwrites four bytes at offset 34 of an existing file with cnt, little-endian as
        /// BinaryWriter writes a uint. The rest of the file is left as it was. FileMode.Open
        /// requires the file to exist. A file shorter than 34 bytes is extended with zero bytes up
        /// to the written value. A missing or locked file keeps its header, and the error is shown
        /// to the user.
        /// </summary>
        public void StorageingStop(string strPath, uint cnt)
        {
            try
            {
                using (var fStream = new FileStream(strPath, FileMode.Open, FileAccess.ReadWrite))
                {
                    // Disposing the BinaryWriter also closes fStream. The outer using then
                    // disposes an already closed stream, which FileStream allows.
                    using (BinaryWriter bw = new BinaryWriter(fStream))
                    {
                        long tmp = 34;
                        bw.BaseStream.Seek(tmp, SeekOrigin.Begin);
                        bw.Write(cnt);
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "StorageingStop"); }
        }

        /// <summary>
        /// Adds the event key up.
        /// </summary>
        /// <param name="control">The control.</param>
        private void AddEventKeyUp(Control control)
        {
            // Subscribes control_KeyUp on the control and, recursively, on every child present at
            // call time. Controls added later are not covered, and a second call on the same
            // control subscribes the handler again.
            if (control != null)
            {
                control.KeyUp += new System.Windows.Forms.KeyEventHandler(control_KeyUp);
                foreach (Control ctl in control.Controls)
                    AddEventKeyUp(ctl);
            }
        }

        /// <summary>
        /// Handles the KeyUp event of the control control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        private void control_KeyUp(object sender, KeyEventArgs e)
        { }

        /// <summary>
        /// Handles the Click event of the buttonFFT control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void buttonFFT_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the Click event of the Store control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Store_Click(object sender, EventArgs e)
        {}
    }
}
