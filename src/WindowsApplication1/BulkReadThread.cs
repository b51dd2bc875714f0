/*
 * Runs a polling loop that pulls acquisition blocks from the device through the native MyDLLimport
 * calls and hands each finished block to the Form1 window for measurement, plotting, FFT and
 * recording. DoWork loops until RequestStop sets _shouldStop. Each pass sends a control request,
 * waits for a status reply, starts a bulk read, then takes event IDs from EventCheck and,
 * depending on the trigger mode, calls beginInvokeMethod or beginInvokeTriggerMethod on the form's
 * thread through c.Invoke. beginInvokeMethod and triggerMethod both read raw per-channel results
 * from numbered GetData slots, convert them to display units, write some back with SetData,
 * optionally pass them through Compensation, and publish them in the shared
 * globleVariables.m_refresh array that UpdateListValue renders. State is shared through the static
 * globleVariables fields, the form's controls, the g_lockIO and g_lockMeasureList locks, and
 * bFlagOld, which carries Compensation's result from one refresh to the next.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Management;

namespace WindowsApplication1
{
    /// <summary>
    /// All form access from the worker goes through c.Invoke, which blocks until the form's thread
    /// has run the delegate. The refresh methods below therefore run on the UI thread, while DoWork
    /// runs on whatever thread starts it.
    /// </summary>
    public class BulkReadThread
    {
        /// <summary>
        /// Parameterless delegate types that wrap the handlers so they can be handed to
        /// Control.Invoke; the constructor builds one instance of each, and those instances are
        /// reused.
        /// </summary>
        private delegate void DeviceDetectThreadDelegate();
        private delegate void TriggerThreadDelegate();
        private delegate void TriggerClValThreadDelegate();

        /// <summary>
        /// Volatile, so a RequestStop call from another thread is seen by the loops in DoWork on
        /// their next check rather than being held in a cached copy.
        /// </summary>
        private volatile bool _shouldStop;
        /// <summary>
        /// Timeout argument passed unchanged to both AiReadBulkData and EventCheck; the constructor
        /// sets it to 1000 and nothing here changes it.
        /// </summary>
        private volatile int EventTimeout;
        /// <summary>
        /// Snapshot of globleVariables.g_EventNum taken after each bulk read. EventNum - 1 is the
        /// event ID that ends the event loop and also the divisor for the trigger-line position.
        /// </summary>
        private volatile uint EventNum;

        /// <summary>
        /// The owning form; every measurement, list, chart and storage update is made through its
        /// public members.
        /// </summary>
        private Form1 c;

        public int Listcount;

        DeviceDetectThreadDelegate EventDelegate;

        TriggerThreadDelegate TriggerEventDelegate;

        TriggerClValThreadDelegate TriggerClValEventDelegate;

        /// <summary>
        /// Per-voltage-gear compensation tables, filled once by cpsfsWidthsInit and read by
        /// Compensation and caldiffVal.
        /// </summary>
        cpsfsWidths sfs = new cpsfsWidths();
        /// <summary>
        /// When true, each refresh passes the measured max, min and peak-to-peak values of both
        /// channels through Compensation before they are published.
        /// </summary>
        public bool bHistrionicOnOff;
        /// <summary>
        /// Low nibble of the flags from the previous Compensation call. Comparing it with the new
        /// flags lets Compensation notice a channel that has just left the corrected band and reset
        /// its range.
        /// </summary>
        private byte bFlagOld;

        /// <summary>
        /// Throws InvalidCastException unless the control is a Form1. EventNum starts at 1, so
        /// EventNum - 1 is 0 until the first bulk read replaces it. The compensation tables are
        /// built here, so Compensation can index them from the first refresh onward.
        /// </summary>
        public BulkReadThread(Control c)
        {
            this.c = (Form1)c;
            EventTimeout = 1000;
            _shouldStop = false;
            EventDelegate = new DeviceDetectThreadDelegate(beginInvokeMethod);
            EventNum = 1;
            TriggerEventDelegate = new TriggerThreadDelegate(beginInvokeTriggerMethod);
            TriggerClValEventDelegate = new TriggerClValThreadDelegate(beginInvokeTriggerClValMethod);
            cpsfsWidthsInit();
        }

        /// <summary>
        /// Worker loop: each pass sends one control request, waits for the device status, reads a
        /// bulk block and then drains its events, repeating until RequestStop. It exits only
        /// through _shouldStop, so a stop request takes effect after the current Sleep, EventCheck
        /// wait or blocking Invoke has finished.
        /// </summary>
        public void DoWork()
        {
            int readCount = 0;
            int status = 0;
            while (!_shouldStop)
            {
                // While the storage control reports state 2 or 3, no transfer is started and the
                // loop just reads the state again, so acquisition resumes on the first pass that
                // sees any other state.
                globleVariables.g_storageState = c.ljtStorage1.GetState();
                if ((globleVariables.g_storageState != 2) && (globleVariables.g_storageState != 3))
                {
                    // g_lockIO serialises USB control transfers with any other code that takes the
                    // same lock. It is held only around each single transfer and is never held
                    // across the bulk read.
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTransSimple(0x33);
                    }
                    // Read once per pass, before the status wait, so a change to the read count
                    // applies from the next block.
                    readCount = (int)globleVariables.g_GlobSetting_struc.g_ReadDataCount;
                    // Polls the status every 10 ms until it returns 0x21 or a stop is requested,
                    // holding the IO lock only for each transfer. With knob 9 and time base index 6
                    // or above, the wait is skipped.
                    do
                    {
                        // When this break is taken, no status transfer is made, and status still
                        // holds the 0 written at the end of the previous pass.
                        if ((globleVariables.g_knobSelect == 9) && (globleVariables.g_comboTimeBaseSelectedIndex >= 6))
                        {
                            break;
                        }
                        lock (globleVariables.g_lockIO)
                        {
                            status = MyDLLimport.USBCtrlTransSimple(0x50);
                        }
                        Thread.Sleep(10);
                    } while ((0x21 != status) && !_shouldStop);
                    // Cleared so the next pass polls again instead of leaving the do-while at once
                    // on a stale 0x21.
                    status = 0;

                    // The block size, event count and timeout go to the native reader, which fills
                    // globleVariables.g_pBuffer. The event count is then copied, so the loop below
                    // and the graph view use the same value for this block.
                    MyDLLimport.AiReadBulkData(readCount, globleVariables.g_EventNum, EventTimeout, globleVariables.g_pBuffer);
                    EventNum = globleVariables.g_EventNum;
                    c.GraphView.m_EventNum = globleVariables.g_EventNum;

                    // Drains this block's events; 0x555 and -1 from EventCheck end it at once. In
                    // mode 0, every event triggers a full refresh, and the event with ID EventNum
                    // - 1 ends the loop after its refresh. In mode 2, only that last event
                    // refreshes, and earlier nonzero IDs only move the trigger line. In any other
                    // mode nothing is invoked, and only 0x555, -1 or a stop ends the loop.
                    // Example: EventNum 4 in mode 2 gives trigger-line positions 1/3 and 2/3 for
                    // IDs 1 and 2, then a full refresh at ID 3.
                    while (!_shouldStop)
                    {
                        // The ID is stored globally and in the graph view before any check, so the
                        // ending values are visible there too; the uint cast turns -1 into
                        // uint.MaxValue for the graph view.
                        globleVariables.g_CurrentEventID = MyDLLimport.EventCheck(EventTimeout);
                        c.GraphView.m_CurrentEventID = (uint)globleVariables.g_CurrentEventID;
                        if ((globleVariables.g_CurrentEventID == 0x555) || (globleVariables.g_CurrentEventID == -1))
                        {
                            break;
                        }
                        if (globleVariables.g_TrigMode == 0)
                        {
                            // Invoke waits for the refresh to finish on the UI thread, so the next
                            // EventCheck never overlaps a redraw of the same data.
                            c.Invoke(EventDelegate);
                            if (globleVariables.g_CurrentEventID == EventNum - 1)
                            {
                                break;
                            }
                        }
                        else if (2 == globleVariables.g_TrigMode)
                        {
                            // The last-event check comes before the trigger-line update, so the
                            // last event gets a full refresh rather than a line move.
                            if (globleVariables.g_CurrentEventID == EventNum - 1)
                            {
                                c.Invoke(EventDelegate);
                                break;
                            }
                            // ID 0 is skipped. Requiring EventNum of at least 2 keeps the divisor
                            // EventNum - 1 in beginInvokeTriggerMethod at 1 or more.
                            if ((globleVariables.g_CurrentEventID != 0) && (EventNum >= 2))
                            {
                                c.Invoke(TriggerEventDelegate);
                            }
                        }
                    }
                    // Thread.Sleep takes milliseconds, so g_Waveformrefreshrate sets the pause
                    // between blocks; passes spent waiting on storage states 2 or 3 do not sleep.
                    Thread.Sleep(globleVariables.g_Waveformrefreshrate);
                }
            }
        }

        /// <summary>
        /// Recomputes and publishes both channels' measurements exactly as the first part of
        /// beginInvokeMethod does, then refreshes the lists. beginInvokeMethod calls it in its
        /// trigger paths, so the native slots are read a second time after ChartY and settrigstart
        /// have run. The two copies are independent, so any change to the scaling or unit rules has
        /// to be made in both.
        /// </summary>
        private void triggerMethod() 
        {

            double scale = globleVariables.g_Y255Vppscale0/ 255.0;
            double scale2 = globleVariables.g_Y255Vppscale1 / 255.0;
            double Average = 0.00;
            double Average2 = 0.00;
            double val1 = 0.00;
            double val2 = 0.00;
            double integriterVal = 0.00;
            double integriterVal2 = 0.00;
            double val3 = 0.00;
            double val4 = 0.00;
            double val5 = 0.00;
            double val6 = 0.00; 
            double val7 = 0.00;
            double val8 = 0.00;
            double val9 = 0.00;
            double val10 = 0.00;
            double val5B = 0.00;
            double val6B = 0.00;
            double val7B = 0.00;
            double val8B = 0.00;
            double val9B = 0.00;
            double val10B = 0.00;

            int zcs = 0;
            int bFlag = -1;
            zcs++; if (zcs > 0) { zcs = 0; bFlag = 0x00; }
            zcs++; if (zcs > 0) { bFlag |= 0x02; }
            
            // Slots 6 and 7 hold channel A's raw maximum and minimum in sample steps; the /255 in
            // the scale factor and the warning limits below treat 0 to 255 as the sample range.
            double max = MyDLLimport.GetData(6);
            double min = MyDLLimport.GetData(7);
            // Units per sample step for channel A are g_scale × g_CurrentScale_ch0 × probe factor
            // / 255. Example: 1 × 5 × 1 / 255 ≈ 0.0196, so a max of 200 with a zero level of 128
            // gives 72 × 0.0196 ≈ 1.41.
            scale = globleVariables.g_scale * globleVariables.g_CurrentScale_ch0 * c.m_ch1ProbeX / 255.00;

            // The raw difference is cast to float before scaling, so it is held at single
            // precision. With a current probe, the scaled value is then mapped through
            // CurrentProbesFun.
            val1 = (float)(max - globleVariables.g_VbiasZero0) * scale;
            if (globleVariables.m_IsCurrentProbes)
            {
                val1 = CurrentProbesFun(val1);
            }
            val2 = (float)(min - globleVariables.g_VbiasZero0) * scale;
            if (globleVariables.m_IsCurrentProbes)
            {
                val2 = CurrentProbesFun(val2);
            }
            // Slot 9 is the raw average. It is read once for the graph view's byte marker and once
            // more for the scaled Average. The (byte) cast drops the fraction, so 127.8 becomes
            // 127.
            double averageTemp = MyDLLimport.GetData(9);
            Average = (MyDLLimport.GetData(9) - globleVariables.g_VbiasZero0) * scale;
            if (globleVariables.m_IsCurrentProbes)
            {
                Average = CurrentProbesFun(Average);
            }
            c.GraphView.m_AverageCH1 = (byte)averageTemp;
            // Channel A's warning is set when the raw max exceeds 254 or the raw min is below 1,
            // and cleared otherwise on every refresh.
            if ((max > 254) || (min < 1))
            {
                globleVariables.g_Warning_chA = true;
            }
            else
            {
                globleVariables.g_Warning_chA = false;
            }
            // Slot 8 is scaled without subtracting g_VbiasZero0, unlike max, min and average. The
            // RMS entry later derives from this value as from a peak-to-peak reading.
            integriterVal = MyDLLimport.GetData(8) * scale;
            if (globleVariables.m_IsCurrentProbes)
            {
                integriterVal = CurrentProbesFun(integriterVal);
            }
            // Frequency is handled as a kHz value, and the unit switch below relabels values under
            // 0.5 as Hz. Slots 15 to 18 are multiplied by 1000 to give microsecond readings, and
            // slot 19 is kept unscaled.
            val5 = MyDLLimport.GetData(5);
            val7 = MyDLLimport.GetData(16) * 1000.00;
            val8 = MyDLLimport.GetData(17) * 1000.00;
            val9 = MyDLLimport.GetData(18) * 1000.00;
            val10 = MyDLLimport.GetData(19);
            val6 = MyDLLimport.GetData(15) * 1000;


            // Channel A's converted results are written back to native slots 0 to 4, and channel
            // B's to 5 to 9. The write numbering differs from the read numbering: for example, A's
            // frequency is read from slot 5 but written to slot 0. These writes come before
            // Compensation, so the native side keeps the uncorrected values.
            MyDLLimport.SetData(0, val5);
            MyDLLimport.SetData(1, val1);
            MyDLLimport.SetData(2, val2);
            MyDLLimport.SetData(3, integriterVal);
            MyDLLimport.SetData(4, Average);

            // Channel B mirrors channel A from its own slots: max from 1, min from 2, peak-to-peak
            // from 3, average from 4, frequency from 0, and times from 10 to 14.
            double maxchb = MyDLLimport.GetData(1);
            double minchb = MyDLLimport.GetData(2);
            // Channel B's factor also multiplies in c.m_ch2_cProbeX and c.m_ch2_dProbeX, and
            // channel B gets no current-probe mapping.
            scale2 = globleVariables.g_scale2 * globleVariables.g_CurrentScale_ch1 * c.m_ch2ProbeX * (c.m_ch2_cProbeX * c.m_ch2_dProbeX) / 255.00;
            val3 = (float)(maxchb - globleVariables.g_VbiasZero1) * scale2;
            val4 = (float)(minchb - globleVariables.g_VbiasZero1) * scale2;
            Average2 = (MyDLLimport.GetData(4) - globleVariables.g_VbiasZero1) * scale2;
            c.GraphView.m_AverageCH2 = (byte)MyDLLimport.GetData(4);
            integriterVal2 = MyDLLimport.GetData(3) * scale2;
            val5B = MyDLLimport.GetData(0);
            val7B = MyDLLimport.GetData(11) * 1000;
            val8B = MyDLLimport.GetData(12) * 1000;
            val9B = MyDLLimport.GetData(13) * 1000;
            val10B = MyDLLimport.GetData(14);
            val6B = MyDLLimport.GetData(10) * 1000;

            if ((maxchb > 254) ||(minchb < 1))
            {
                globleVariables.g_Warning_chB = true;
            }
            else
            {
                globleVariables.g_Warning_chB = false;
            }

            MyDLLimport.SetData(5, val5B);
            MyDLLimport.SetData(6, val3);
            MyDLLimport.SetData(7, val4);
            MyDLLimport.SetData(8, integriterVal2);
            MyDLLimport.SetData(9, Average2);

            // Compensation may rescale max, min and peak-to-peak of both channels through the ref
            // arguments, using the frequencies and averages as inputs. The averages, frequencies
            // and time readings are not changed by it.
            if (bHistrionicOnOff)
            {
                Compensation(val5, val5B, Average, Average2, ref val1, ref val2, ref integriterVal, 
                    ref val3, ref val4, ref integriterVal2);
            }
                    
            globleVariables.m_refresh[0].Value = val1;
            globleVariables.m_refresh[1].Value = val2;
            globleVariables.m_refresh[2].Value = integriterVal;
            globleVariables.m_refresh[3].Value = val5;
            // Frequencies below 0.5 kHz are shown in Hz: 0.2 becomes 200 Hz, while 0.5 stays 0.5
            // kHz. Channel B's frequency follows the same rule.
            if (val5 < 0.5)
            {
                val5 = val5 * 1000.00;
                globleVariables.m_refresh[3].Value = val5;
                globleVariables.m_refresh[3].Uint = "Hz";
            }
            else
            {
                globleVariables.m_refresh[3].Uint = "kHz";
            }

            globleVariables.m_refresh[4].Value = Average;
            globleVariables.m_refresh[5].Value = val7;
            // Time readings are in microseconds and switch to milliseconds above 10000: 25000 us
            // is shown as 25 ms, while exactly 10000 stays 10000 us. The same rule is repeated for
            // slots 6, 7 and 9 and their channel B counterparts.
            if (val7 > 10000.00)
            {
                val7 = val7 / 1000.00;
                globleVariables.m_refresh[5].Value = val7;
                globleVariables.m_refresh[5].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[5].Uint = "us";
            }

            globleVariables.m_refresh[6].Value = val8;
            if (val8 > 10000.00)
            {
                val8 = val8 / 1000.00;
                globleVariables.m_refresh[6].Value = val8;
                globleVariables.m_refresh[6].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[6].Uint = "us";
            }

            globleVariables.m_refresh[7].Value = val9;
            if (val9 > 10000.00)
            {
                val9 = val9 / 1000.00;
                globleVariables.m_refresh[7].Value = val9;
                globleVariables.m_refresh[7].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[7].Uint = "us";
            }

            // Slot 8 takes the unscaled slot-19 value, and its unit text is not set here, so
            // whatever Uint it already holds is shown.
            globleVariables.m_refresh[8].Value = val10;
            globleVariables.m_refresh[9].Value = val6;
            if (val6 > 10000.00)
            {
                val6 = val6 / 1000.00;
                globleVariables.m_refresh[9].Value = val6;
                globleVariables.m_refresh[9].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[9].Uint = "us";
            }

            // PkPk, RMS
            globleVariables.m_refresh[10].Value = integriterVal*0.707/2.00;
            // Slot 10 above is peak-to-peak / 2 × 0.707, so 2.0 gives 0.707. Slots 11 to 21 repeat
            // slots 0 to 10 for channel B in the same order, and UpdateListValue relies on that
            // order when it fills its two 11-column rows.
            globleVariables.m_refresh[11].Value = val3;
            globleVariables.m_refresh[12].Value = val4;
            globleVariables.m_refresh[13].Value = integriterVal2;
            globleVariables.m_refresh[14].Value = val5B;
            if (val5B < 0.5)
            {
                val5B = val5B * 1000.00;
                globleVariables.m_refresh[14].Value = val5B;
                globleVariables.m_refresh[14].Uint = "Hz";
            }
            else
            {
                globleVariables.m_refresh[14].Uint = "kHz";
            }
            globleVariables.m_refresh[15].Value = Average2;
            globleVariables.m_refresh[16].Value = val7B;
            if (val7B > 10000.00)
            {
                val7B = val7B / 1000.00;
                globleVariables.m_refresh[16].Value = val7B;
                globleVariables.m_refresh[16].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[16].Uint = "us";
            }

            globleVariables.m_refresh[17].Value = val8B;
            if (val8B > 10000.00)
            {
                val8B = val8B / 1000.00;
                globleVariables.m_refresh[17].Value = val8B;
                globleVariables.m_refresh[17].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[17].Uint = "us";
            }

            globleVariables.m_refresh[18].Value = val9B;
            if (val9B > 10000.00)
            {
                val9B = val9B / 1000.00;
                globleVariables.m_refresh[18].Value = val9B;
                globleVariables.m_refresh[18].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[18].Uint = "us";
            }

            globleVariables.m_refresh[19].Value = val10B;
            globleVariables.m_refresh[20].Value = val6B;
            if (val6B > 10000.00)
            {
                val6B = val6B / 1000.00;
                globleVariables.m_refresh[20].Value = val6B;
                globleVariables.m_refresh[20].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[20].Uint = "us";
            }

            globleVariables.m_refresh[21].Value = integriterVal2*0.707/2.00;
            // Period counts are stored as whole numbers, since the cast truncates, and
            // UpdateListValue shows them in the pulse-count labels.
            globleVariables.g_PeriodCntchA = (int)MyDLLimport.GetData(20);
            globleVariables.g_PeriodCntchB = (int)MyDLLimport.GetData(21);

            // Both list updates take g_lockMeasureList themselves; the deep-measure list is filled
            // from the graph view's edge data, not from m_refresh.
            UpdateListValue();
            UpdateDeepMeasureListValue();
        }

        /// <summary>
        /// Fills the deep-measure list with edge positions converted to X-axis units. Channel A
        /// uses columns 1 and 2 and channel B uses columns 4 and 5, showing each edge's position
        /// and its distance from the previous edge. It writes g_nDeepshowCnt rows, so the list must
        /// have at least that many items with six sub-items each. When deep measuring is off, all
        /// four columns are blanked and nothing else is done.
        /// </summary>
        public void UpdateDeepMeasureListValue() 
        {
            if (!globleVariables.g_bDeepmeasureOn)
            {
                for (int i = 0; i < globleVariables.g_nDeepshowCnt; i++)
                {
                    c.m_DeepMeasureListView.Items[i].SubItems[1].Text = " ";
                    c.m_DeepMeasureListView.Items[i].SubItems[2].Text = " ";
                    c.m_DeepMeasureListView.Items[i].SubItems[4].Text = " ";
                    c.m_DeepMeasureListView.Items[i].SubItems[5].Text = " ";
                }
                return;
            }

            // Edge positions come from the graph view in pixel units and become axis values as
            // start + pos × 10 × step / pixel length. Example: start 0, step 1, length 500 and an
            // edge at 250 give 5.0, shown as 005.000 followed by the axis unit string.
            double deltaX = 0.0;
            int nEdgeCnt = 0;
            float startIndex = c.GraphView.getZoomedInfoStruct.m_XaxisStart;
            float deltaXaxisStep = c.GraphView.getZoomedInfoStruct.m_XaxisStep;
            double temp1 = 0;
            lock (globleVariables.g_lockMeasureList)
            {
                // With no channel enabled, nothing is written, so the list keeps the text from the
                // previous refresh.
                if (globleVariables.g_ChannelMask != 0)
                {
                    if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
                    {
                        nEdgeCnt = c.GraphView.m_nDeep_AedgeCntA; //有效的nDeep_AedgeCnt
                        for (int i = 0; i < globleVariables.g_nDeepshowCnt; i++)
                        {
                            // Rows past the number of edges found are blanked, so stale edges from
                            // an earlier frame do not stay visible.
                            if (i < nEdgeCnt)
                            {
                                deltaX = startIndex + c.GraphView.m_DeepMeasure_A[i] * 10 * deltaXaxisStep / c.GraphView.m_X_pixarLenth;
                                c.m_DeepMeasureListView.Items[i].SubItems[1].Text = string.Format("{0:000.000}{1}", deltaX, c.GraphView.m_StrXaxis);
                                // The first edge has no predecessor, so its delta is written as
                                // zero. Later rows show the gap to the previous edge: edges at 5.0
                                // and 7.5 give 002.500.
                                if (0 == i)
                                {
                                    c.m_DeepMeasureListView.Items[i].SubItems[2].Text = "000.000" + c.GraphView.m_StrXaxis;
                                    temp1 = deltaX;
                                }
                                else
                                {
                                    c.m_DeepMeasureListView.Items[i].SubItems[2].Text = string.Format("{0:000.000}{1}", deltaX - temp1, c.GraphView.m_StrXaxis);
                                    temp1 = deltaX;
                                }
                            }
                            else
                            {
                                c.m_DeepMeasureListView.Items[i].SubItems[1].Text = " ";
                                c.m_DeepMeasureListView.Items[i].SubItems[2].Text = " ";
                            }
                        }
                    }
                    // Resets the previous-edge position before channel B's rows; B's first row
                    // sets it again from its own first edge.
                    temp1 = 0.00;
                    if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
                    {
                        nEdgeCnt = c.GraphView.m_nDeep_AedgeCntB;
                        for (int i = 0; i < globleVariables.g_nDeepshowCnt; i++)
                        {
                            if (i < nEdgeCnt)
                            {
                                deltaX = startIndex + c.GraphView.m_DeepMeasure_B[i] * 10 * deltaXaxisStep / c.GraphView.m_X_pixarLenth;
                                c.m_DeepMeasureListView.Items[i].SubItems[4].Text = string.Format("{0:000.000}{1}", deltaX, c.GraphView.m_StrXaxis);
                                if (0 == i)
                                {
                                    c.m_DeepMeasureListView.Items[i].SubItems[5].Text = "000.000" + c.GraphView.m_StrXaxis;
                                    temp1 = deltaX;
                                }
                                else
                                {
                                    c.m_DeepMeasureListView.Items[i].SubItems[5].Text = string.Format("{0:000.000}{1}", deltaX - temp1, c.GraphView.m_StrXaxis);
                                    temp1 = deltaX;
                                }
                            }
                            else
                            {
                                c.m_DeepMeasureListView.Items[i].SubItems[4].Text = " ";
                                c.m_DeepMeasureListView.Items[i].SubItems[5].Text = " ";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the 22 m_refresh entries into the two rows of the measurement list. Entries 0 to
        /// 10 fill row 0 (channel A) and entries 11 to 21 fill row 1 (channel B), in columns 1 to
        /// 11. A disabled channel's cells become a single space, and its pulse-count label shows
        /// ---. Any magnifier window whose Tag equals the boxed int 1 mirrors the same cell text,
        /// so forMeasureMagnifyingGlass needs 22 entries with non-null Tags.
        /// </summary>
        private void UpdateListValue()
        {
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
            {
                c.labelchAPulseCnt.Text = globleVariables.g_PeriodCntchA.ToString();
            }
            else
            {
                c.labelchAPulseCnt.Text = "---";
            }
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
            {
                c.labelchBPulseCnt.Text = globleVariables.g_PeriodCntchB.ToString();
            }
            else
            {
                c.labelchBPulseCnt.Text = "---";
            }
            // k runs on across both loops (0 to 10, then 11 to 21), while j restarts at column 1
            // for each row.
            int k = 0;
            int j = 1;
            lock (globleVariables.g_lockMeasureList)
            {
                for (; k < 11; k++)
                {
                    if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
                    {
                        // In trigger mode 2, with trigger source 2, or while decoding, only
                        // columns 1, 2, 3 and 5 (max, min, peak-to-peak, average) keep values;
                        // column 4 (frequency) and columns 6 to 11 show ---.
                        if ((globleVariables.g_TrigMode == 2) || (globleVariables.g_TrigSourceChan == 2)
                            || globleVariables.g_IsDecode)
                        {
                            if ((j == 4) || (j >= 6))
                            {
                                c.m_MyDbufferedListView.Items[0].SubItems[j].Text = "---";
                            }
                            else
                            {
                                // Values are formatted with three decimals followed by their unit
                                // text, so 200 with Hz gives 200.000Hz.
                                c.m_MyDbufferedListView.Items[0].SubItems[j].Text = string.Format("{0:0.000}{1}", globleVariables.m_refresh[k].Value, globleVariables.m_refresh[k].Uint);
                            }
                        }
                        else
                        {
                            c.m_MyDbufferedListView.Items[0].SubItems[j].Text = string.Format("{0:0.000}{1}", globleVariables.m_refresh[k].Value, globleVariables.m_refresh[k].Uint);
                        }

                    }
                    else
                    {
                        c.m_MyDbufferedListView.Items[0].SubItems[j].Text = " ";
                    }
                    // Tag.Equals(1) is true only for a boxed int 1; a Tag of another numeric type
                    // or a string does not match.
                    if (c.forMeasureMagnifyingGlass[k].Tag.Equals(1))
                    {
                        c.forMeasureMagnifyingGlass[k].labVal.Text = c.m_MyDbufferedListView.Items[0].SubItems[j].Text;
                    }
                    j++;
                }

                j = 1;
                for (; k < 22; k++)
                {
                    // Row 1 follows the same rules as row 0, tested against channel B's mask bit.
                    if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
                    {
                        if ((globleVariables.g_TrigMode == 2) || (globleVariables.g_TrigSourceChan == 2)
                            || globleVariables.g_IsDecode)
                        {
                            if ((j == 4) || (j >= 6))
                            {
                                c.m_MyDbufferedListView.Items[1].SubItems[j].Text = "---";
                            }
                            else
                            {
                                c.m_MyDbufferedListView.Items[1].SubItems[j].Text = string.Format("{0:0.000}{1}", globleVariables.m_refresh[k].Value, globleVariables.m_refresh[k].Uint);
                            }
                        }
                        else
                        {
                            c.m_MyDbufferedListView.Items[1].SubItems[j].Text = string.Format("{0:0.000}{1}", globleVariables.m_refresh[k].Value, globleVariables.m_refresh[k].Uint);
                        }

                    }
                    else
                    {
                        c.m_MyDbufferedListView.Items[1].SubItems[j].Text = " ";
                    }
                    if (c.forMeasureMagnifyingGlass[k].Tag.Equals(1))
                    {
                        c.forMeasureMagnifyingGlass[k].labVal.Text = c.m_MyDbufferedListView.Items[1].SubItems[j].Text;
                    }
                    j++;
                }
            }
        }

        /// <summary>
        /// Linear current-probe conversion: g_CurrentRatio × val + g_CurrentConst. Example: ratio
        /// 10 and constant 0.1 turn 1.41 into 14.2.
        /// </summary>
        private double CurrentProbesFun(double val)
        {
            return (globleVariables.g_CurrentRatio * val + globleVariables.g_CurrentConst);
        }

        /// <summary>
        /// Full refresh run on the UI thread for each completed block. It computes and publishes
        /// the measurements as triggerMethod does, draws the waveform according to the trigger
        /// mode, updates the FFT view when it is enabled, and advances or finishes recording to
        /// storage.
        /// </summary>
        private void beginInvokeMethod() {
             
            double scale = globleVariables.g_Y255Vppscale0/ 255.0;
            double scale2 = globleVariables.g_Y255Vppscale1 / 255.0;
            double Average = 0.00;
            double Average2 = 0.00;

            double val1 = 0.00;
            double val2 = 0.00;
            double integriterVal = 0.00;

            double integriterVal2 = 0.00;
            double val3 = 0.00;
            double val4 = 0.00;
            double val5 = 0.00;
            double val6=0.00;
            double val7=0.00;
            double val8=0.00;
            double val9=0.00;
            double val10=0.00;
            double val5B = 0.00;
            double val6B = 0.00;
            double val7B = 0.00;
            double val8B = 0.00;
            double val9B = 0.00;
            double val10B = 0.00;

            int zcs = 0;
            int bFlag = -1;
            // These two statements always leave bFlag at 0x02. The first sets zcs to 1, then back
            // to 0 with bFlag 0; the second sets zcs to 1 and ORs in 0x02. That value is what
            // ChartY receives below.
            zcs++; if (zcs > 0) { zcs = 0; bFlag = 0x00; }
            zcs++; if (zcs > 0) { bFlag |= 0x02; }
            double max = MyDLLimport.GetData(6);
            double min = MyDLLimport.GetData(7);
            scale = globleVariables.g_scale * globleVariables.g_CurrentScale_ch0 * c.m_ch1ProbeX / 255.00;

            val1 = (float)(max - globleVariables.g_VbiasZero0) * scale;
            if (globleVariables.m_IsCurrentProbes)
            {
                val1 = CurrentProbesFun(val1);
            }
            val2 = (float)(min - globleVariables.g_VbiasZero0) * scale;
            if (globleVariables.m_IsCurrentProbes)
            {
                val2 = CurrentProbesFun(val2);
            }
            double averageTemp = MyDLLimport.GetData(9);
            Average = (MyDLLimport.GetData(9) - globleVariables.g_VbiasZero0) * scale;
            if (globleVariables.m_IsCurrentProbes)
            {
                Average = CurrentProbesFun(Average);
            }
            c.GraphView.m_AverageCH1 = (byte)averageTemp;
            if ((max > 254) || (min < 1))
            {
                globleVariables.g_Warning_chA = true;
            }
            else
            {
                globleVariables.g_Warning_chA = false;
            }
            integriterVal = MyDLLimport.GetData(8) * scale;
            if (globleVariables.m_IsCurrentProbes)
            {
                integriterVal = CurrentProbesFun(integriterVal);
            }
            val5 = MyDLLimport.GetData(5);
            val7 = MyDLLimport.GetData(16) * 1000.00;
            val8 = MyDLLimport.GetData(17) * 1000.00;
            val9 = MyDLLimport.GetData(18) * 1000.00;
            val10 = MyDLLimport.GetData(19);
            val6 = MyDLLimport.GetData(15) * 1000;


            MyDLLimport.SetData(0, val5);
            MyDLLimport.SetData(1, val1);
            MyDLLimport.SetData(2, val2);
            MyDLLimport.SetData(3, integriterVal);
            MyDLLimport.SetData(4, Average);

            double maxchb = MyDLLimport.GetData(1);
            double minchb = MyDLLimport.GetData(2);
            scale2 = globleVariables.g_scale2 * globleVariables.g_CurrentScale_ch1 * c.m_ch2ProbeX * (c.m_ch2_cProbeX * c.m_ch2_dProbeX) / 255.00;
            val3 = (float)(maxchb - globleVariables.g_VbiasZero1) * scale2;
            val4 = (float)(minchb - globleVariables.g_VbiasZero1) * scale2;
            Average2 = (MyDLLimport.GetData(4) - globleVariables.g_VbiasZero1) * scale2;
            c.GraphView.m_AverageCH2 = (byte)MyDLLimport.GetData(4);
            integriterVal2 = MyDLLimport.GetData(3) * scale2;
            val5B = MyDLLimport.GetData(0);
            val7B = MyDLLimport.GetData(11) * 1000.00;
            val8B = MyDLLimport.GetData(12) * 1000.00;
            val9B = MyDLLimport.GetData(13) * 1000.00;
            val10B = MyDLLimport.GetData(14);
            val6B = MyDLLimport.GetData(10) * 1000;

            if ((maxchb > 254) || (minchb < 1))
            {
                globleVariables.g_Warning_chB = true;
            }
            else
            {
                globleVariables.g_Warning_chB = false;
            }

            MyDLLimport.SetData(5, val5B);
            MyDLLimport.SetData(6, val3);
            MyDLLimport.SetData(7, val4);
            MyDLLimport.SetData(8, integriterVal2);
            MyDLLimport.SetData(9, Average2);

            if (bHistrionicOnOff)
            {
                Compensation(val5, val5B, Average, Average2, ref val1, ref val2, ref integriterVal,
                    ref val3, ref val4, ref integriterVal2);
            }

            globleVariables.m_refresh[0].Value = val1;
            globleVariables.m_refresh[1].Value = val2;
            globleVariables.m_refresh[2].Value = integriterVal;
            globleVariables.m_refresh[3].Value = val5;
            if (val5 < 0.5)
            {
                val5 = val5 * 1000.00;
                globleVariables.m_refresh[3].Value = val5;
                globleVariables.m_refresh[3].Uint = "Hz";
            }
            else
            {
                globleVariables.m_refresh[3].Uint = "kHz";
            }

            globleVariables.m_refresh[4].Value = Average;
            globleVariables.m_refresh[5].Value = val7;
            if (val7 > 10000.00)
            {
                val7 = val7 / 1000.00;
                globleVariables.m_refresh[5].Value = val7;
                globleVariables.m_refresh[5].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[5].Uint = "us";
            }

            globleVariables.m_refresh[6].Value = val8;
            if (val8 > 10000.00)
            {
                val8 = val8 / 1000.00;
                globleVariables.m_refresh[6].Value = val8;
                globleVariables.m_refresh[6].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[6].Uint = "us";
            }

            globleVariables.m_refresh[7].Value = val9;
            if (val9 > 10000.00)
            {
                val9 = val9 / 1000.00;
                globleVariables.m_refresh[7].Value = val9;
                globleVariables.m_refresh[7].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[7].Uint = "us";
            }

            globleVariables.m_refresh[8].Value = val10;
            globleVariables.m_refresh[9].Value = val6;
            if (val6 > 10000.00)
            {
                val6 = val6 / 1000.00;
                globleVariables.m_refresh[9].Value = val6;
                globleVariables.m_refresh[9].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[9].Uint = "us";
            }

            // PkPk, RMS
            globleVariables.m_refresh[10].Value = integriterVal * 0.707 / 2.00;
            globleVariables.m_refresh[11].Value = val3;
            globleVariables.m_refresh[12].Value = val4;
            globleVariables.m_refresh[13].Value = integriterVal2;
            globleVariables.m_refresh[14].Value = val5B;
            if (val5B < 0.5)
            {
                val5B = val5B * 1000.00;
                globleVariables.m_refresh[14].Value = val5B;
                globleVariables.m_refresh[14].Uint = "Hz";
            }
            else
            {
                globleVariables.m_refresh[14].Uint = "kHz";
            }
            globleVariables.m_refresh[15].Value = Average2;
            globleVariables.m_refresh[16].Value = val7B;
            if (val7B > 10000.00)
            {
                val7B = val7B / 1000.00;
                globleVariables.m_refresh[16].Value = val7B;
                globleVariables.m_refresh[16].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[16].Uint = "us";
            }

            globleVariables.m_refresh[17].Value = val8B;
            if (val8B > 10000.00)
            {
                val8B = val8B / 1000.00;
                globleVariables.m_refresh[17].Value = val8B;
                globleVariables.m_refresh[17].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[17].Uint = "us";
            }

            globleVariables.m_refresh[18].Value = val9B;
            if (val9B > 10000.00)
            {
                val9B = val9B / 1000.00;
                globleVariables.m_refresh[18].Value = val9B;
                globleVariables.m_refresh[18].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[18].Uint = "us";
            }

            globleVariables.m_refresh[19].Value = val10B;
            globleVariables.m_refresh[20].Value = val6B;
            if (val6B > 10000.00)
            {
                val6B = val6B / 1000.00;
                globleVariables.m_refresh[20].Value = val6B;
                globleVariables.m_refresh[20].Uint = "ms";
            }
            else
            {
                globleVariables.m_refresh[20].Uint = "us";
            }

            globleVariables.m_refresh[21].Value = integriterVal2 * 0.707 / 2.00;
            globleVariables.g_PeriodCntchA = (int)MyDLLimport.GetData(20);
            globleVariables.g_PeriodCntchB = (int)MyDLLimport.GetData(21);


             UpdateListValue();

             UpdateDeepMeasureListValue();

             // The chart path is chosen by priority: trigger mode 2 first, then mode 0 with
             // trigger source 2, then equivalent sampling, otherwise auto. Only the first two
             // recompute the measurements through triggerMethod.
             if (globleVariables.g_TrigMode == 2)
             {
                 // The trigger position is reset to 0 before drawing, which clears any progress
                 // set by beginInvokeTriggerMethod during the block.
                 c.GraphView.Triggersp = 0;
                 c.GraphView.DrawTriggerLine();

                 // settrigstart and triggerMethod run only when ChartY returns 1 for the
                 // single-shot chart; Invoke called from the UI thread runs the delegate straight
                 // away.
                 if (1 == c.GraphView.ChartY(EnumIstrigParam.EnumIstrig_single, bFlag, c.m_bPhaseLock, globleVariables.g_TrigEdgeFlag))
                 {
                     //触发方式为单次触发
                     c.Invoke(c.settrigstart);
                     triggerMethod();
                 }

             }
             else if ((globleVariables.g_TrigMode == 0) && (globleVariables.g_TrigSourceChan == 2))
             {
                 // On this path, settrigstart and triggerMethod run after every chart, with no
                 // check on ChartY's result.
                 c.GraphView.ChartY(1, bFlag, c.m_bPhaseLock, 15);
                 c.Invoke(c.settrigstart);
                 triggerMethod();
             }
             else if (globleVariables.g_equivalentSampling_Enabled)
             {
                 // Each of the twenty indices 0 to 19 is passed through EquivalentDataDisposal
                 // with the same 0 and 100 arguments before chartEquivalent draws the result.
                 MyDLLimport.EquivalentDataDisposal(0, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(1, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(2, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(3, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(4, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(5, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(6, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(7, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(8, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(9, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(10, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(11, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(12, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(13, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(14, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(15, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(16, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(17, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(18, 0, 100);
                 MyDLLimport.EquivalentDataDisposal(19, 0, 100);
                 c.GraphView.chartEquivalent();
             }
             else
             {
                 c.GraphView.ChartY(EnumIstrigParam.EnumIstrig_auto, bFlag, c.m_bPhaseLock, 15);
             }

             // FFT work happens only when FFT drawing is on and g_FuncIndex is 0.
             if (globleVariables.m_bDrawFFTorNot && (0 == globleVariables.g_FuncIndex))
             {

                 // The last argument of FreqCaculate is 1.00 under equivalent sampling and the
                 // samples-per-pixel setting otherwise.
                 if (globleVariables.g_equivalentSampling_Enabled)
                 {
                     globleVariables.g_fFreq = globleVariables.FreqCaculate(globleVariables.m_FFT4Dispaly_amplitude, globleVariables.m_FFT4Dispaly_angle, 0, 1.00);
                     globleVariables.g_fFreq2 = globleVariables.FreqCaculate(globleVariables.m_FFT4Dispaly_amplitude2, globleVariables.m_FFT4Dispaly_angle2, 1, 1.00);
                 }
                 else
                 {
                     globleVariables.g_fFreq = globleVariables.FreqCaculate(globleVariables.m_FFT4Dispaly_amplitude, globleVariables.m_FFT4Dispaly_angle, 0, globleVariables.g_GlobSetting_struc.g_dataNumPerPixar);
                     globleVariables.g_fFreq2 = globleVariables.FreqCaculate(globleVariables.m_FFT4Dispaly_amplitude2, globleVariables.m_FFT4Dispaly_angle2, 1, globleVariables.g_GlobSetting_struc.g_dataNumPerPixar);
                 }

                 // Amplitude setting per channel: index 1, and any index outside 1 to 6, keep the
                 // channel scale and g_scale. Indices 2 to 6 multiply the channel scale by 2, 5,
                 // 10, 20 or 50 and pair it with 5, 2, 1, 0.5 or 0.2. In each of those cases the
                 // product of the two factors is 10 × the channel scale.
                 double Multiplying_power = globleVariables.g_CurrentScale_ch0;
                 double fScale = globleVariables.g_scale;
                 if (1 == c.comboBoxFFTAaltit.SelectedIndex)
                 {
                     Multiplying_power = globleVariables.g_CurrentScale_ch0;//定标值, 每BIT代表的mV差
                     fScale = globleVariables.g_scale;
                 }
                 else if (2 == c.comboBoxFFTAaltit.SelectedIndex)
                 {
                     Multiplying_power = globleVariables.g_CurrentScale_ch0 * 2;
                     fScale = 5.00;
                 }
                 else if (3 == c.comboBoxFFTAaltit.SelectedIndex)
                 {
                     Multiplying_power = globleVariables.g_CurrentScale_ch0 * 5;
                     fScale = 2.00;
                 }
                 else if (4 == c.comboBoxFFTAaltit.SelectedIndex)
                 {
                     Multiplying_power = globleVariables.g_CurrentScale_ch0 * 10;
                     fScale = 1.00;
                 }
                 else if (5 == c.comboBoxFFTAaltit.SelectedIndex)
                 {
                     Multiplying_power = globleVariables.g_CurrentScale_ch0 * 20;
                     fScale = 0.5;
                 }
                 else if (6 == c.comboBoxFFTAaltit.SelectedIndex)
                 {
                     Multiplying_power = globleVariables.g_CurrentScale_ch0 * 50;
                     fScale = 0.2;
                 }

                 // Channel B repeats the same table with g_CurrentScale_ch1 and g_scale2.
                 double Multiplying_power2 = globleVariables.g_CurrentScale_ch1;
                 double fScale2 = globleVariables.g_scale2;
                 if (1 == c.comboBoxFFTBaltit.SelectedIndex)
                 {
                     Multiplying_power2 = globleVariables.g_CurrentScale_ch1;
                     fScale2 = globleVariables.g_scale2;
                 }
                 else if (2 == c.comboBoxFFTBaltit.SelectedIndex)
                 {
                     Multiplying_power2 = globleVariables.g_CurrentScale_ch1 * 2;
                     fScale2 = 5.00;
                 }
                 else if (3 == c.comboBoxFFTBaltit.SelectedIndex)
                 {
                     Multiplying_power2 = globleVariables.g_CurrentScale_ch1 * 5;
                     fScale2 = 2.00;
                 }
                 else if (4 == c.comboBoxFFTBaltit.SelectedIndex)
                 {
                     Multiplying_power2 = globleVariables.g_CurrentScale_ch1 * 10;
                     fScale2 = 1.00;
                 }
                 else if (5 == c.comboBoxFFTBaltit.SelectedIndex)
                 {
                     Multiplying_power2 = globleVariables.g_CurrentScale_ch1 * 20;
                     fScale2 = 0.5;
                 }
                 else if (6 == c.comboBoxFFTBaltit.SelectedIndex)
                 {
                     Multiplying_power2 = globleVariables.g_CurrentScale_ch1 * 50;
                     fScale2 = 0.2;
                 }
                 // Both channels' amplitude factors are set on the FFT control before its labels
                 // and chart are updated.
                 c.myffTctrl1.setChanAmp(Multiplying_power, Multiplying_power2, fScale, fScale2);

                 // The DC values are multiplied in place by the per-step factors computed above;
                 // for example, a DC level of 51 steps with scale 5/255 becomes 1.000V in the text
                 // below.
                 globleVariables.m_Ch1fftDCvalue *= scale;
                 globleVariables.m_Ch2fftDCvalue *= scale2;
                 if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
                 {
                     // An enabled channel shows its frequency and DC value; a disabled one has its
                     // entries cleared through the _CLR index.
                     c.myffTctrl1.setFFtAmplitude(((byte)Channelx.CHANNEL_A), globleVariables.g_fFreq.ToString("0.000kHz"));
                     c.myffTctrl1.setFFtAmplitude((byte)ComChartIndex.COM_INDEX_CH1, globleVariables.m_Ch1fftDCvalue.ToString("0.000V"));
                 }
                 else
                 {
                     c.myffTctrl1.setFFtAmplitude((byte)ComChartIndex.COM_INDEX_CH1_CLR, "");
                 }

                 if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
                 {
                     c.myffTctrl1.setFFtAmplitude((byte)3, globleVariables.g_fFreq2.ToString("0.000kHz"));
                     c.myffTctrl1.setFFtAmplitude((byte)ComChartIndex.COM_INDEX_CH2, globleVariables.m_Ch2fftDCvalue.ToString("0.000V"));
                 }
                 else
                 {
                     c.myffTctrl1.setFFtAmplitude((byte)ComChartIndex.COM_INDEX_CH2_CLR, "");
                 }
                 byte dwValue = 255;
                 // ChartFFT gets 255 as its first argument, both channels' buffers, and half of
                 // m_numFFT4Dispaly (cast to int) as its last argument; Refresh then forces a
                 // repaint.
                 c.myffTctrl1.ChartFFT(dwValue,
                        globleVariables.m_FFT4Dispaly_amplitude,
                     globleVariables.m_FFT4Dispaly_angle,
                     globleVariables.m_FFT4Dispaly_amplitude2,
                     globleVariables.dbFFTfreqTransParameter,
                     globleVariables.m_Ch1fftDCvalue,
                     globleVariables.g_fftFreqAltitude,
                     globleVariables.g_fFreq,
                     globleVariables.g_ChannelMask,
                     (int)(globleVariables.m_numFFT4Dispaly / 2));
                 c.myffTctrl1.Refresh();
             }


            // Recording: g_StoreframeCnt is the number of frames still to store. Each refresh
            // decrements it, sets the record flag from its parity (false when even, true when
            // odd), hands native buffer 0 to the storage control and updates progress as total
            // versus done. Example: with 10 frames, the count goes from 10 to 9, the flag is true,
            // and progress is (10, 1).
            if (0 != globleVariables.g_StoreframeCnt)
            {
                globleVariables.g_StoreframeCnt--;
                if ((globleVariables.g_StoreframeCnt % 2) == 0)
                {
                    c.ljtStorage1.SetRecordFunctional(false);
                }
                else
                {
                    c.ljtStorage1.SetRecordFunctional(true);
                }

                // GetBuffer4Wr(0) returns a native pointer that is passed straight to the storage
                // control's SetData.
                IntPtr pUint = MyDLLimport.GetBuffer4Wr(0);
                c.ljtStorage1.SetData(pUint, 0);

                c.ljtStorage1.SetProgress((int)c.ljtStorage1.GetFrameCnt(), (int)(c.ljtStorage1.GetFrameCnt() - globleVariables.g_StoreframeCnt));

                // A stop request with more than one frame left subtracts the remaining count from
                // g_StoreingframeCnt and leaves one frame. The next refresh stores that frame and
                // reaches 0; a later refresh then closes the file if storage reports state 1.
                // Example: 100 planned with 40 left gives 60, and the remaining count becomes 1.
                if (globleVariables.g_bStorageingStop && (globleVariables.g_StoreframeCnt > 1))
                {
                    globleVariables.g_StoreingframeCnt -= globleVariables.g_StoreframeCnt;
                    globleVariables.g_StoreframeCnt = 1;
                    globleVariables.g_bStorageingStop = true;
                    return;
                }
            }
            else
            {
                // With no frames left and storage in state 1, the file is closed, the state is set
                // to 0, the file name is shown, any pending stop is reported, the buttons and
                // time-base box are enabled again and the stop button is hidden. DoWork re-reads
                // g_storageState from the control on its next pass, so the 0 written here lasts
                // only until then.
                if (1 == globleVariables.g_storageState)
                {
                    c.ljtStorage1.SetFileClose();
                    c.ljtStorage1.SetRecordFunctional(true);
                    globleVariables.g_storageState = 0;
                    string txtTemp = c.ljtStorage1.GetFileFullName();
                    {

                        c.Mbox(txtTemp, "Notice");

                        if (globleVariables.g_bStorageingStop)
                        {

                            // StorageingStop receives the frame count already reduced by the stop
                            // request, and the stop flag is cleared only after that call.
                            c.StorageingStop(txtTemp, globleVariables.g_StoreingframeCnt);
                            globleVariables.g_bStorageingStop = false;

                        }

                        c.SetButtonsEnable(true);
                        c.ljtStorage1.SetProgress(100, 100);
                        c.comboTimeBase.Enabled = true;
                        c.butStorageingStop.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the trigger-line position as a fraction of the block: ID 2 with EventNum 5 gives
        /// 2/4 = 0.5. DoWork invokes this only when EventNum is at least 2, so the divisor is at
        /// least 1.
        /// </summary>
        private void beginInvokeTriggerMethod()
        {
            c.GraphView.Triggersp = (float)globleVariables.g_CurrentEventID / (float)(EventNum-1);
            c.GraphView.DrawTriggerLine();
        }

        /// <summary>
        /// Zeroes all 22 values while keeping their unit text, then redraws both lists, so enabled
        /// cells show 0.000 followed by their previous unit.
        /// </summary>
        private void beginInvokeTriggerClValMethod()
        {
            for (int i = 0; i < 22; i++)
            {
                globleVariables.m_refresh[i].Value = 0.00;
            }
            UpdateListValue();
            UpdateDeepMeasureListValue();
        }

        /// <summary>
        /// Only sets the flag. The worker exits after finishing whatever wait or Invoke it is in,
        /// and this method does not wait for it.
        /// </summary>
        public void RequestStop()
        {
            _shouldStop = true;
        }

        /// <summary>
        /// Builds the tables indexed by voltage gear 0 to 6: a frequency threshold of 2000 for
        /// every gear, a base factor of 0.5 for gear 0 and 1 for the rest, and one slope table per
        /// gear holding 24, 24, 24, 18, 19, 19 and 19 values. The literals carry an f suffix, so
        /// each value is rounded to float before being stored as double. A gear outside 0 to 6
        /// makes Compensation throw.
        /// </summary>
        void cpsfsWidthsInit()
        {

            // {"100kHz","1MHz","2MHz","5MHz","10MHz","20MHz","50MHz"};
            sfs.fThreshold = new double[] { 1000 * 2.0, 1000 * 2, 1000 * 2, 1000 * 2, 1000 * 2, 1000 * 2, 1000 * 2 };

            sfs.gradient = new double[] { 0.5, 1, 1, 1, 1, 1, 1 };

            sfs.diffVal = new System.Collections.Generic.List<double[]>();
            var dA = new double[]{
                -0.0227f,-0.0047f,-0.005700f,-0.008400f,-0.007400f,-0.008300f,-0.007100f,
                -0.006400f,-0.005500f,-0.003600f,-0.002700f,-0.000500f,0.000300f,0.001100f,0.003400f,
                0.007400f,0.005500f,0.004400f,0.004400f,0.004400f,0.007100f,0.006300f,0.0084f, 0.0084f
            };
            var dB = new double[]{
                -0.0227f,-0.0047f,-0.005700f,-0.008400f,-0.007400f,-0.008300f,-0.007100f,
                -0.006400f,-0.005500f,-0.003600f,-0.002700f,-0.000500f,0.000300f,0.001100f,0.003400f,
                0.007400f,0.005500f,0.004400f,0.004400f,0.004400f,0.007100f,0.006300f,0.0084f, 0.0084f
            };
            var dC = new double[]{
                0.0080f, 0.00740f, 0.00460f, 0.00580f,
                0.00660f,0.00710f,0.00470f,0.00030f, 0.00370f,
                0.0100f, 0.01810f,0.0298f,0.0387f,0.04960f,
                0.06140f,0.0810f, 0.08600f,0.09470f,0.10200f,
                0.11220f, 0.12f, 0.13f, 0.143f,0.145f
            };
            var dD = new double[]{
                0.06130f,0.02400f,-0.002500f,-0.008300f,-0.013500f,
                -0.015500f,-0.010000f,0.002000f,0.020000f,0.040000f,
                0.063000f,0.087000f,0.113000f,0.137800f,0.149000f,
                0.168500f,0.189500f,0.21f
            };
            var dE = new double[]{ 
                0.2765f, 0.13f, 0.07f, 0.05f,
                0.04f,0.03f, 0.033f, 0.032f,0.034f,0.0395f,0.05f,0.065f,
                0.073f,0.088f,0.09f,0.114f,0.114f,0.121f,0.16f 
            };
            var dF = new double[]{ 
                  0.37f, 0.11f, 0.054f,0.027f,
                  0.015f, 0.01f, 0.013f,0.024f,0.042f,0.066f,0.086f,
                  0.126f, 0.147f,0.187f,0.2f,0.25f,
                  0.25f,0.27f,0.29f 
            };
            var dG = new double[]{  
                0.59f,0.34f, 0.28f, 0.26f,0.26f,0.29f,
                0.31f,0.36f, 0.39f,0.41f, 0.44f, 0.53f,0.6f,0.63f,
                0.63f,0.68f, 0.68f, 0.7f, 0.8f
             };

            // The list order sets the gear index: dA is gear 0 and dG is gear 6.
            sfs.diffVal.Add(dA);

            sfs.diffVal.Add(dB);

            sfs.diffVal.Add(dC);

            sfs.diffVal.Add(dD);

            sfs.diffVal.Add(dE);

            sfs.diffVal.Add(dF);

            sfs.diffVal.Add(dG);

        }

        /// <summary>
        /// Computes the correction factor for one channel. It finds the first 1000-wide band above
        /// the threshold that contains the frequency, takes that band's slope, and returns excess /
        /// 1000 × slope + base. Example with gear 2: threshold 2000 and frequency 3500 stop at i =
        /// 1 (4000 ≥ 3500), slope 0.0074, giving 1.5 × 0.0074 + 1 ≈ 1.011. A frequency beyond the
        /// table uses the last slope: 30000 with 24 slopes gives 28 × 0.145 + 1 ≈ 5.06.
        /// </summary>
        void caldiffVal(double nfrequency, double fThreshold, int fIndex, ref byte bFlag, ref double nfTempAB)
        {
            double[] pValue = sfs.diffVal[fIndex];
            bool bData = false;
            double temp = 0.00;
            int i = 0;
            for (i = 0; i < pValue.Length; i++)
            {
                if ((fThreshold + (i + 1) * 1000.0 >= nfrequency))
                {
                    bData = !bData;
                    break;
                }
            }

            // Past the end of the table, i is pulled back to the last index, so the last slope
            // covers all higher frequencies.
            if (!bData)
            {
                i--;
                bData = true;
            }

            if (bData)
            {

                // The channel bit set by the caller decides which result bit is raised. With 0x08
                // present (channel B's call), 0x02 is set; otherwise 0x04 (channel A's call) sets
                // 0x01. This works because Compensation handles A before it sets 0x08 for B.
                if ((bFlag & 0x08) != 0)
                {
                    bFlag |= 0x02;

                }
                else
                {
                    if ((bFlag & 0x04) != 0)
                    {

                        bFlag |= 0x01;
                    }
                }
            }
            else
            {
                nfTempAB = 0.00;
                return;
            }

            temp = nfrequency - fThreshold;
            nfTempAB = (temp / 1000.00) * pValue[i];
            nfTempAB = nfTempAB + sfs.gradient[fIndex];
        }

       /// <summary>
       /// Applies a frequency-dependent correction to each enabled channel whose frequency is above
       /// its gear threshold. Bits 0x04 and 0x08 mark channels A and B as above threshold, 0x01 and
       /// 0x02 mark them as corrected, and 0xF0 marks a call in which correction has just ended for
       /// all channels. Corrected readings are rescaled through calVal, and the new Y ranges are
       /// pushed to the graph view. A channel that drops out of correction has its g_RangeY or
       /// g_RangeY2 reset to 1.0, or to 0.5 at gear 0.
       /// </summary>
       public void Compensation(double nFrequencyA, double nFrequencyB,
                        double Average, double Average2,
                        ref double Max, ref double Min, ref double Peak,
                        ref double Max2, ref double Min2, ref double Peak2)
        {
            int i = 0;
            double fThreshold = 0.00;
            byte bFlag = 0;
            double nfTempA=0.00;
            double nfTempB = 0.00;

            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
            {
                // The gear indexes both the threshold table and the slope tables, so it must lie
                // in 0 to 6.
                i = (int)(globleVariables.g_knobVolatageSelect);/*voltage gear*/
                fThreshold = (double)sfs.fThreshold[i];/*frequency thresholds*/
                if (nFrequencyA > fThreshold)
                {
                    bFlag |= 0x04;
                    caldiffVal(nFrequencyA, fThreshold, i, ref bFlag, ref nfTempA);/*compensation values*/
                }

            }

            // Channel B is handled after channel A; caldiffVal depends on this, since 0x08 is set
            // only here and A's call could not have seen it.
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
            {
                i = (int)(globleVariables.g_knobVolatageSelect2);/*voltage gear*/
                fThreshold = (double)sfs.fThreshold[i];/*frequency thresholds*/
                if (nFrequencyB > fThreshold)
                {
                    bFlag |= 0x08;
                    caldiffVal(nFrequencyB, fThreshold, i, ref bFlag, ref nfTempB);/*compensation values*/
                }
            }

            // Compares with the previous call. If correction was active before and some channel is
            // still active, only a channel whose corrected bit has just cleared gets its range
            // reset. If nothing is active now, both ranges are reset and bFlag becomes 0xF0, so
            // the reset ranges still reach the graph view. Example: previous 0x0F and now 0x0A
            // means only channel A's range is reset, and channel B stays corrected.
            if (bFlagOld != 0)
            {
                if (bFlag != 0)
                {
                    if (((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0) 
                        && ((bFlagOld & 0x01) == 0x01) && ((bFlag&0x01)==0x00))
                    {
                        globleVariables.g_RangeY = 1.00;
                        if (globleVariables.g_knobVolatageSelect == 0)
                        {
                            globleVariables.g_RangeY = 0.50;
                        }
                    }
                    if (((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
                        && ((bFlagOld & 0x02) == 0x02) && ((bFlag & 0x02) == 0x00))
                    {
                        globleVariables.g_RangeY2 = 1.00;
                        if (globleVariables.g_knobVolatageSelect2 == 0)
                        {
                            globleVariables.g_RangeY2 = 0.50;
                        }
                    }
                }
                else
                {

                    if (bFlag == 0)
                    {
                        globleVariables.g_RangeY = 1.00;
                        if (globleVariables.g_knobVolatageSelect == 0)
                        {
                            globleVariables.g_RangeY = 0.50;
                        }
                        globleVariables.g_RangeY2 = 1.00;
                        if (globleVariables.g_knobVolatageSelect2 == 0)
                        {
                            globleVariables.g_RangeY2 = 0.50;
                        }
                        bFlag = 0xF0;//240
                    }
                }
            }
            bFlagOld = 0;
            if (bFlag != 0)
            {
                // At most one branch runs: both channels, A only, B only, or the reset marker.
                // calVal receives the factors by value, so gear 0's extra 0.5 there does not carry
                // into the ranges. Each factor is then multiplied by its channel scale, and a
                // channel that is not corrected gets its stored range × channel scale.
                if (0x03 == (bFlag & 0x03))
                {
                    calVal(0x03, nfTempA, nfTempB, Average, Average2,
                        ref Max, ref Min, ref Peak, ref Max2, ref Min2, ref Peak2);
                    nfTempA *= globleVariables.g_CurrentScale_ch0;
                    nfTempB *= globleVariables.g_CurrentScale_ch1;
                }
                else if (0x01 == (bFlag & 0x01))
                {
                    calVal(0x01, nfTempA, nfTempB, Average, Average2,
                        ref Max, ref Min, ref Peak, ref Max2, ref Min2, ref Peak2);
                    nfTempA *= globleVariables.g_CurrentScale_ch0;
                    nfTempB = (globleVariables.g_RangeY2) * globleVariables.g_CurrentScale_ch1;
                }
                else if (0x02 == (bFlag & 0x02))
                {
                    calVal(0x02, nfTempA, nfTempB, Average, Average2,
                        ref Max, ref Min, ref Peak, ref Max2, ref Min2, ref Peak2);
                    nfTempA = (globleVariables.g_RangeY) * globleVariables.g_CurrentScale_ch0;
                    nfTempB *= globleVariables.g_CurrentScale_ch1;
                }
                else if (0xF0 == bFlag)
                {
                    // The check below passes the reset ranges to the graph view. 0xF0 is not kept
                    // in bFlagOld, so the reset happens only once.
                    nfTempA = (globleVariables.g_RangeY) * globleVariables.g_CurrentScale_ch0;
                    nfTempB = (globleVariables.g_RangeY2) * globleVariables.g_CurrentScale_ch1;
                }
                if ((bFlag & (0x03 | 0xf0)) != 0)
                {
                    c.GraphView.SetCompensationRangeY(
                        c.m_chACoupleFlg, c.m_chBCoupleFlg,
                        globleVariables.g_scale, globleVariables.g_scale2,
                        globleVariables.g_CurrentScale_ch0, globleVariables.g_CurrentScale_ch1,
                        c.m_ch1ProbeX, c.m_ch2ProbeX,
                        nfTempA, nfTempB,
                        Average, Average2,
                        globleVariables.g_knobVolatageSelect, globleVariables.g_knobVolatageSelect2);
                }
            }
            // Keeps the above-threshold and corrected bits, so 0x0A stays 0x0A for the next call's
            // comparison.
            bFlagOld = (byte)(bFlag & 0x0F);
        }

        /// <summary>
        /// Rescales one or both channels by their factors. With the channel's couple flag at 1,
        /// max, min and peak-to-peak are all multiplied; otherwise max and min are stretched about
        /// the average, which stays put, and peak-to-peak is multiplied. Example: average 1, max 2,
        /// min 0, peak-to-peak 2 and factor 1.2 give 2.2, -0.2 and 2.4. At gear 0 the factor gets
        /// 0.5 added first, which together with that gear's 0.5 base gives the same base of 1 as
        /// the other gears.
        /// </summary>
        private void calVal(byte bFlag, double diffVal1, double diffVal2, double Average, double Average2,
                        ref double Max, ref double Min, ref double Peak,
                        ref double Max2, ref double Min2, ref double Peak2)
        {
            if (0x01 == bFlag)
            {
                if (globleVariables.g_knobVolatageSelect == 0)
                {
                    diffVal1 += 0.5;
                }
                if (1 == c.m_chACoupleFlg)
                {
                    Max *= diffVal1;
                    Min *= diffVal1;
                    Peak *= diffVal1;

                }
                else
                {
                    Max = Average + (Max - Average) * diffVal1;
                    Min = Average + (Min - Average) * diffVal1;
                    Peak *= diffVal1;
                }
                return;
            }
            else if (0x02 == bFlag)
            {
                if (globleVariables.g_knobVolatageSelect2 == 0)
                {
                    diffVal2 += 0.5;
                }
                if (1 == c.m_chBCoupleFlg)
                {
                    Max2 *= diffVal2;
                    Min2 *= diffVal2;
                    Peak2 *= diffVal2;

                }
                else
                {
                    Max2 = Average2 + (Max2 - Average2) * diffVal2;
                    Min2 = Average2 + (Min2 - Average2) * diffVal2;
                    Peak2 *= diffVal2;
                }

                return;
            }
            else if (0x03 == bFlag)
            {
                // Both channels: the same steps as the single-channel branches, channel A then
                // channel B, each with its own gear check and couple flag.
                if (globleVariables.g_knobVolatageSelect == 0)
                {
                    diffVal1 += 0.5;
                }

                if (1 == c.m_chACoupleFlg)
                {
                    Max *= diffVal1;
                    Min *= diffVal1;
                    Peak *= diffVal1;
                }
                else
                {
                    Max = Average + (Max - Average) * diffVal1;
                    Min = Average + (Min - Average) * diffVal1;
                    Peak *= diffVal1;
                }
                if (globleVariables.g_knobVolatageSelect2 == 0)
                {
                    diffVal2 += 0.5;

                }

                if (1 == c.m_chBCoupleFlg)
                {
                    Max2 *= diffVal2;
                    Min2 *= diffVal2;
                    Peak2 *= diffVal2;
                }
                else
                {
                    Max2 = Average2 + (Max2 - Average2) * diffVal2;
                    Min2 = Average2 + (Min2 - Average2) * diffVal2;
                    Peak2 *= diffVal2;
                }
            }
        }
    }
}
