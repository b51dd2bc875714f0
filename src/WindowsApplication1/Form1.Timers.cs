/*
 * Timer callbacks for the main form that read measurement slots through MyDLLimport.GetData, scale
 * them to display units, and push them to the graph, knobs and measurement list. autoHandler turns
 * one channel's frequency and peak magnitude into m_AutoRes* fields and then runs AutoSetupStep.
 * activeTimerHandler toggles a blink flag for the channel traces, knob warning images and lamp,
 * and while the channel mask is exactly 0x11 it also records one zero offset per range for up to
 * six ticks. BlinkStoreIconHandler reads the next stored block under g_lockThis and fills SetData
 * slots 0–9 and m_refresh[0..21]. UpdateListValue then copies m_refresh into the two list rows,
 * after which the handler redraws the waveform and FFT or ends playback. The g_Warning_chA/chB
 * flags set during playback drive the warning images in activeTimerHandler, and the g_VbiasZero0/1
 * offsets set during calibration are subtracted in every scaling step.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using WindowsApplication1.Properties;

namespace WindowsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region
        /// <summary>
        /// Takes the frequency and the larger peak magnitude of one channel: channel A if bit 0x01
        /// is set, otherwise channel B. It then runs one AutoSetupStep. With neither bit
        /// set, the frequency is 0 and the previous max and min are kept.
        /// </summary>
        public void autoHandler(Object source, System.Timers.ElapsedEventArgs e)
        {
            m_AutoResFre = 0;
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
            {
                m_AutoResFre = MyDLLimport.GetData(5);

                // tmpd converts one raw count (0–255 full scale) into display units. For example,
                // g_scale 5, g_CurrentScale_ch0 1 and m_ch1ProbeX 1 give 5/255 ≈ 0.0196 per count.
                double tmpd = globleVariables.g_scale * globleVariables.g_CurrentScale_ch0 * m_ch1ProbeX / 255.0;
                // The zero offset is subtracted before scaling, and Math.Abs turns a level below
                // zero into a positive magnitude. Using the example factor, raw 200 with
                // g_VbiasZero0 128 gives 72 × 0.0196 ≈ 1.41.
                m_AutoResMax = Math.Abs((float)((MyDLLimport.GetData(6)) - globleVariables.g_VbiasZero0) * tmpd);
                m_AutoResMin = Math.Abs((float)((MyDLLimport.GetData(7)) - globleVariables.g_VbiasZero0) * tmpd);
                // Only channel A passes through CurrentProbesFun; the channel B branch below uses
                // the voltage values directly.
                if(globleVariables.m_IsCurrentProbes){ 
                    m_AutoResMax = CurrentProbesFun(m_AutoResMax);
                    m_AutoResMin = CurrentProbesFun(m_AutoResMin);
                }
                

                // The larger of the two magnitudes is kept, so a waveform that swings further
                // below zero than above it still reports its bigger excursion in m_AutoResMax.
                if (m_AutoResMax < m_AutoResMin)
                {
                    m_AutoResMax = m_AutoResMin;
                }
            }
            else if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
            {
                m_AutoResFre = MyDLLimport.GetData(0);
                // Channel B's factor also multiplies in m_ch2_cProbeX and m_ch2_dProbeX, along
                // with g_scale2 and g_CurrentScale_ch1.
                double tmpd = globleVariables.g_scale2 * globleVariables.g_CurrentScale_ch1 * (m_ch2ProbeX) * (m_ch2_cProbeX * m_ch2_dProbeX) / 255.0;
                m_AutoResMax = Math.Abs((float)((MyDLLimport.GetData(1)) - globleVariables.g_VbiasZero1) * tmpd);
                m_AutoResMin = Math.Abs((float)((MyDLLimport.GetData(2)) - globleVariables.g_VbiasZero1) * tmpd);
                if (m_AutoResMax < m_AutoResMin)
                {
                    m_AutoResMax = m_AutoResMin;
                }
            }
            // AutoSetupStep is called on every tick, including when neither channel bit is set and
            // the frequency was left at 0.
            this.AutoSetupStep(this, e);
        }

        /// <summary>
        /// Closes the form held in loadingForm when this timer elapses.
        /// </summary>
        public void LoadingTimerHandler(Object source, System.Timers.ElapsedEventArgs e)
        {
            this.loadingForm.Close();
        }
        #endregion

        //activeTimerHandler为主界面有效时钟，负责当前通道的闪烁灯效果，和零点矫正
        public void activeTimerHandler(Object source, System.Timers.ElapsedEventArgs e)
        {
            // The flag flips on every tick, so each blink on/off phase lasts one timer interval.
            m_bshowActiveCH = !m_bshowActiveCH;

            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0 )
            {

                GraphView.SetCH1Blink(m_bshowActiveCH);

                // The warning image is only set on the "on" phase, and only while g_Warning_chA is
                // true (set by BlinkStoreIconHandler when raw samples clip). The "off" phase
                // always restores the normal image, so a clipping channel flashes its knob.
                if (m_bshowActiveCH)
                {
                    if (true == globleVariables.g_Warning_chA)
                    {
                        Ch1VoltageKnob.BackgroundImage = Resources.VoktageKnobAOutRangeWarning208;
                    }
                }
                else
                {
                    Ch1VoltageKnob.BackgroundImage = Resources.VoktageKnobA001;
                }
            }
            else if ((globleVariables.g_ChannelMask & 0x80) != 0 )
            {
                GraphView.SetCH1Blink(m_bshowActiveCH);
            }
            else 
            {

                // A channel that is off stops blinking and gets its normal knob image back.
                GraphView.SetCH1Blink(false);
                Ch1VoltageKnob.BackgroundImage = Resources.VoktageKnobA001;
            }

         
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0 )
            {
                GraphView.SetCH2Blink(m_bshowActiveCH);
                if (m_bshowActiveCH)
                {
                    // The channel B warning image is not shown while equivalent sampling is
                    // enabled, even if g_Warning_chB is set.
                    if ((true == globleVariables.g_Warning_chB) && ( false == globleVariables.g_equivalentSampling_Enabled) )
                    {
                        KnoBVolCH2.BackgroundImage = Resources.VoktageKnobB2OutRangeWarning208;
                    }
                }
                else
                {
                    KnoBVolCH2.BackgroundImage = Resources.VoktageKnobA02081;
                }
            }
            else 
            {
                GraphView.SetCH2Blink(false);
                KnoBVolCH2.BackgroundImage = Resources.VoktageKnobA02081;
            }

            // The lamp blinks if either bit of 0x11 is set in the mask, and is held off otherwise.
            if((globleVariables.g_ChannelMask & 0x11) != 0)
            {
                LampONOFF(m_bshowActiveCH);
            }
            else
            {
                LampONOFF(false);
            }
          
            // Zero calibration only runs when the mask equals 0x11 exactly; any other combination,
            // including one with extra bits, skips it.
            if (globleVariables.g_ChannelMask != 0x11)
                return;

            // m_TimerIndex4Zero counts calibration passes 1 to 6. Once it reaches 6, every later
            // tick returns here and the offsets stay as recorded.
            if (m_TimerIndex4Zero < 6)
            {
                m_TimerIndex4Zero++;
            }
            else{
                return;
            }

            // 零点矫正显示
            globleVariables.g_AverageCH1 = (byte)MyDLLimport.GetData(9);

            // GetData(9) and GetData(4) are the same slots BlinkStoreIconHandler uses as the
            // channel A and B averages. The byte cast drops any fractional part.
            globleVariables.g_AverageCH2 = (byte)MyDLLimport.GetData(4);

            // Each pass stores the averages into the per-range offset fields named for that case
            // and also makes them the active g_VbiasZero0/1 used by every scaling step.
            switch (m_TimerIndex4Zero)
            { 
                case 1:
                    // Pass 1 fills g_VbiasZero01v/11v and writes both offsets into the adjust
                    // control's text boxes.
                    globleVariables.g_VbiasZero01v = (byte)globleVariables.g_AverageCH1;

                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero01v;

                    adjustcontrol1.textBoxCH1zero.Text = globleVariables.g_VbiasZero0.ToString();

                    globleVariables.g_VbiasZero11v = (byte)globleVariables.g_AverageCH2;

                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero11v;

                    adjustcontrol1.textBoxCH2zero.Text = globleVariables.g_VbiasZero1.ToString();
                    break;
                case 2:
                    globleVariables.g_VbiasZero0500mv = (byte)globleVariables.g_AverageCH1;

                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0500mv;

                    adjustcontrol1.ch0_zero_500mv.Text = globleVariables.g_VbiasZero0.ToString();

                    globleVariables.g_VbiasZero1500mv = (byte)globleVariables.g_AverageCH2;

                    globleVariables.g_VbiasZero1 =globleVariables.g_VbiasZero1500mv;

                    adjustcontrol1.ch1_zero_500mv.Text = globleVariables.g_VbiasZero1.ToString();
                    break;
                case 3:
                    // Pass 3 stores its offsets and makes them active, but writes them to no text
                    // box.
                    globleVariables.g_VbiasZero0200mv = (byte)globleVariables.g_AverageCH1;

                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0200mv;

                    globleVariables.g_VbiasZero1200mv = (byte)globleVariables.g_AverageCH2;

                    globleVariables.g_VbiasZero1 =globleVariables.g_VbiasZero1200mv;
                    break;
                case 4:
                    globleVariables.g_VbiasZero0100mv = (byte)globleVariables.g_AverageCH1;

                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0100mv;

                    adjustcontrol1.ch0_zero_100mv.Text = globleVariables.g_VbiasZero0.ToString();

                    globleVariables.g_VbiasZero1100mv = (byte)globleVariables.g_AverageCH2;

                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero1100mv;

                    adjustcontrol1.ch1_zero_100mv.Text = globleVariables.g_VbiasZero1.ToString();
                    break;
                case 5:
                    globleVariables.g_VbiasZero050mv = (byte)globleVariables.g_AverageCH1;

                    globleVariables.g_VbiasZero0 =globleVariables.g_VbiasZero050mv;

                    adjustcontrol1.zero050mv.Text = globleVariables.g_VbiasZero0.ToString();

                    globleVariables.g_VbiasZero150mv = (byte)globleVariables.g_AverageCH2;

                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero150mv;

                    adjustcontrol1.zero150mv.Text = globleVariables.g_VbiasZero1.ToString();
                    break;
                case 6:
                    globleVariables.g_VbiasZero020mv = (byte)globleVariables.g_AverageCH1;

                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero020mv;

                    adjustcontrol1.zero020mv.Text = globleVariables.g_VbiasZero0.ToString();

                    globleVariables.g_VbiasZero120mv = (byte)globleVariables.g_AverageCH2;

                    globleVariables.g_VbiasZero1 =globleVariables.g_VbiasZero120mv;

                    adjustcontrol1.zero120mv.Text = globleVariables.g_VbiasZero1.ToString();
                    break;
            }

            // The new active offsets and ranges go to GraphView before the knobs are moved, so the
            // trace is redrawn against the offset just measured.
            GraphView.SetZero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1);

            GraphView.SetRangeY(globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0, globleVariables.g_RangeY2 * globleVariables.g_CurrentScale_ch1);

            // Each pass sets both knobs to position counter+1, which is the case the next pass
            // will record. Both select-changed handlers are then called with that same position.
            // After pass 6 both knobs go back to position 1.
            if (m_TimerIndex4Zero == 6)
            {
                KnoBVolCH2.setKnobSelect(1);
                Ch1VoltageKnob_MYSelectChangedevent2(1);

                Ch1VoltageKnob.setKnobSelect(1);
                KnoBVolCH2_MYSelectChangedevent(1);
            }
            else
            {
                KnoBVolCH2.setKnobSelect(m_TimerIndex4Zero + 1);
                Ch1VoltageKnob_MYSelectChangedevent2(m_TimerIndex4Zero + 1);

                Ch1VoltageKnob.setKnobSelect(m_TimerIndex4Zero + 1);
                KnoBVolCH2_MYSelectChangedevent(m_TimerIndex4Zero + 1);
            }
        }


        public void BlinkStoreIconHandler(Object source, System.Timers.ElapsedEventArgs e)
        {
            // block holds the storage read result: 1 means a block was read and should be drawn,
            // -1 means the read threw.
            int block = 0;
            // g_lockThis serialises the storage read, and the post-increment of
            // g_CurrentFileReadNum, with other code that takes the same lock.
            lock (globleVariables.g_lockThis)
            {
                try
                {
                    // The read uses the current file number, and the counter advances even if the
                    // read throws.
                    block = ljtStorage1.GetData(MyDLLimport.GetBuffer4Wr(0), globleVariables.g_CurrentFileReadNum++);
                }
                catch (Exception err)
                {
                    // A failed read is treated like end of data: block -1 leads to the
                    // stop-playback branch further down.
                    block = -1;
                    System.Windows.Forms.MessageBox.Show(err.Message, "BlinkStoreIconHandler Error!");
                }
            }

            double tmp, tmp2, tmpa, tmpa2;
            tmpa = 0;
            // These starting values are replaced inside the block below before any use.
            tmp = 10 / 255.0;
            tmp2 = tmp;
            tmpa2 = tmpa;

            double Freq1 = 0;
            double Freq2 = 0;
            double MaxAmp1 = 0,  AmpAmp1 = 0;
            double BaseAmp1 = 0;
            
            double MaxAmp2 = 0,  AmpAmp2 = 0;
            double BaseAmp2 =  0;

            double MinAmp1 = 0;
            double MinAmp2 = 0;
            double AverageVal1 = 0;

            double BaseAmp3 = 0;
            double BaseAmp4 = 0;

            
            double dPeriodCntCh1 = 0;
            double dPeriodCntCh2 = 0;
            double dSurCh1 = 0;
            double dSurCh2 = 0;
            double dDutyCh1 = 0;
            double dDutyCh2 = 0;
            double dNPulseWidthCh1 = 0;
            double dPPulseWidthCh1 = 0;
            double dNPulseWidthCh2 = 0;
            double dPPulseWidthCh2 = 0;

            // Nothing changes this later, so every ChartY call below receives 2.
            int trigSourceParam = 2;
           
            {
                // Raw counts are kept unscaled here only for the clipping check further down.
                MaxAmp1 = MyDLLimport.GetData(6);
                MinAmp1 = MyDLLimport.GetData(7);
                // Same volts-per-count factor as autoHandler, but the values computed with it here
                // keep their sign (no Math.Abs).
                tmp = globleVariables.g_scale * globleVariables.g_CurrentScale_ch0 * m_ch1ProbeX / 255.0;

                AmpAmp1 = (float)((MyDLLimport.GetData(6)) - globleVariables.g_VbiasZero0) * tmp;

                if (globleVariables.m_IsCurrentProbes)
                {
                    AmpAmp1 = CurrentProbesFun(AmpAmp1);
                }

                BaseAmp1 = (float)((MyDLLimport.GetData(7)) - globleVariables.g_VbiasZero0) * tmp;

                if (globleVariables.m_IsCurrentProbes)
                {
                    BaseAmp1 = CurrentProbesFun(BaseAmp1);
                }

                // Slot 9 is the channel A average. It is shown raw on GraphView and, after
                // scaling, as BaseAmp3.
                AverageVal1 = MyDLLimport.GetData(9);
                BaseAmp3 = (MyDLLimport.GetData(9) - globleVariables.g_VbiasZero0) * tmp;

                if (globleVariables.m_IsCurrentProbes)
                {
                    BaseAmp3 = CurrentProbesFun(BaseAmp3);
                }

                GraphView.m_AverageCH1 = (byte)AverageVal1;
                // A raw maximum above 254 or minimum below 1 means the 0–255 range was hit. The
                // flag is read by activeTimerHandler to flash the warning knob image.
                if ((MaxAmp1 > 254.0f) || (MinAmp1 < 1.0f))
                {
                    globleVariables.g_Warning_chA = true;
                }
                else
                {
                    globleVariables.g_Warning_chA = false;
                }
                // MaxAmp1 is reused here for slot 8, whose scaled value tmpa later feeds
                // m_refresh[2] and the RMS figure.
                MaxAmp1 = MyDLLimport.GetData(8);
                tmpa = MaxAmp1 * tmp;
                if (globleVariables.m_IsCurrentProbes)
                {
                    tmpa = CurrentProbesFun(tmpa);
                }
                Freq1 = MyDLLimport.GetData(5);

                // These slots are multiplied by 1000 before display, where they are labelled "us"
                // or "ms". For example, a slot value of 0.5 becomes 500 us.
                dNPulseWidthCh1 = MyDLLimport.GetData(16) * 1000;
                dPPulseWidthCh1 = MyDLLimport.GetData(17) * 1000;
                dSurCh1 = MyDLLimport.GetData(18) * 1000;
                dDutyCh1 = MyDLLimport.GetData(19);
                dPeriodCntCh1 = MyDLLimport.GetData(15) * 1000;

                // SetData slots 0–4 receive channel A's values and 5–9 channel B's. They are
                // written before Compensation runs, so they keep the uncompensated amplitudes.
                MyDLLimport.SetData(0, Freq1);
                MyDLLimport.SetData(1, AmpAmp1);
                MyDLLimport.SetData(2, BaseAmp1);
                MyDLLimport.SetData(3, tmpa);
                MyDLLimport.SetData(4, BaseAmp3);

                MaxAmp2 = MyDLLimport.GetData(1);
                MinAmp2 = MyDLLimport.GetData(2);

                // Channel B's factor matches the one in autoHandler's channel B branch.
                tmp2 = globleVariables.g_scale2 * globleVariables.g_CurrentScale_ch1 * m_ch2ProbeX * (m_ch2_cProbeX*m_ch2_dProbeX) / 255.0;

                AmpAmp2 = (float)((MyDLLimport.GetData(1)) - globleVariables.g_VbiasZero1) * tmp2;
                BaseAmp2 = (float)((MyDLLimport.GetData(2)) - globleVariables.g_VbiasZero1) * tmp2;
                BaseAmp4 = (MyDLLimport.GetData(4) - globleVariables.g_VbiasZero1) * tmp2;

                GraphView.m_AverageCH2 = (byte)(MyDLLimport.GetData(4));

                // The channel B values are not passed through CurrentProbesFun.
                tmpa2 = MyDLLimport.GetData(3) * tmp2;
                Freq2 = MyDLLimport.GetData(0);

                dNPulseWidthCh2 = MyDLLimport.GetData(11) * 1000;
                dPPulseWidthCh2 = MyDLLimport.GetData(12) * 1000;
                dSurCh2 = MyDLLimport.GetData(13) * 1000;
                dDutyCh2 = MyDLLimport.GetData(14);
                dPeriodCntCh2 = MyDLLimport.GetData(10) * 1000;
                if ((MaxAmp2 > 254.0f) || (MinAmp2 < 1.0f))
                {
                    globleVariables.g_Warning_chB = true;
                }
                else
                {
                    globleVariables.g_Warning_chB = false;
                }
                MyDLLimport.SetData(5, Freq2);
                MyDLLimport.SetData(6, AmpAmp2);
                MyDLLimport.SetData(7, BaseAmp2);
                MyDLLimport.SetData(8, tmpa2);
                MyDLLimport.SetData(9, BaseAmp4);

                // When enabled, Compensation adjusts the channel A and B amplitude values in place
                // by ref, using both frequencies and averages. Everything after this, including
                // m_refresh, sees the adjusted values.
                if (BulkReadObject.bHistrionicOnOff)
                {
                    BulkReadObject.Compensation(Freq1, Freq2, BaseAmp3, BaseAmp4,
                        ref AmpAmp1, ref BaseAmp1, ref tmpa, ref AmpAmp2,
                        ref BaseAmp2, ref tmpa2);
                }

                // Entries 0–10 of m_refresh are channel A and 11–21 are channel B, in the column
                // order UpdateListValue expects.
                globleVariables.m_refresh[0].Value = AmpAmp1;
                globleVariables.m_refresh[1].Value = BaseAmp1;
                globleVariables.m_refresh[2].Value = tmpa;
                
                globleVariables.m_refresh[3].Value = Freq1;
                // Frequency is taken as kHz. Below 0.5 it is shown in Hz instead, so 0.25 becomes
                // 250 Hz, while 0.5 stays 0.500 kHz.
                if (Freq1 < 0.5)
                {
                    Freq1 = Freq1 * 1000;
                    globleVariables.m_refresh[3].Value = Freq1;
                    globleVariables.m_refresh[3].Uint = "Hz";
                }
                else
                {
                    globleVariables.m_refresh[3].Uint = "kHz";
                }

                globleVariables.m_refresh[4].Value = BaseAmp3;
                globleVariables.m_refresh[5].Value = dNPulseWidthCh1;

                // Times above 10000 us switch to ms. For example, 15000 becomes 15 ms, and exactly
                // 10000 stays "10000.000us".
                if (dNPulseWidthCh1 > 10000.0)
                {
                    dNPulseWidthCh1 = dNPulseWidthCh1 / 1000.0;

                    globleVariables.m_refresh[5].Value = dNPulseWidthCh1;
                    globleVariables.m_refresh[5].Uint = "ms";
                }
                else
                {
                    globleVariables.m_refresh[5].Uint = "us";
                }

                globleVariables.m_refresh[6].Value = dPPulseWidthCh1;

                if (dPPulseWidthCh1 > 10000.0)
                {
                    dPPulseWidthCh1 = dPPulseWidthCh1 / 1000.0;

                    globleVariables.m_refresh[6].Value = dPPulseWidthCh1;
                    globleVariables.m_refresh[6].Uint = "ms";
                }
                else
                {
                    globleVariables.m_refresh[6].Uint = "us";
                }
                globleVariables.m_refresh[7].Value = dSurCh1; 
                if (dSurCh1 > 10000.0)
                {
                    dSurCh1 = dSurCh1 / 1000.0;

                    globleVariables.m_refresh[7].Value = dSurCh1;
                    globleVariables.m_refresh[7].Uint = "ms";
                }
                else
                {
                    globleVariables.m_refresh[7].Uint = "us";
                }
                // Duty is stored as read, with its Uint left as whatever was last assigned to
                // entry 8.
                globleVariables.m_refresh[8].Value = dDutyCh1;
                globleVariables.m_refresh[9].Value = dPeriodCntCh1;
                if (dPeriodCntCh1 > 10000.0)
                {
                    dPeriodCntCh1 = dPeriodCntCh1 / 1000.0;

                    globleVariables.m_refresh[9].Value = dPeriodCntCh1;
                    globleVariables.m_refresh[9].Uint = "ms";
                }
                else
                {
                    globleVariables.m_refresh[9].Uint = "us";
                }
                // Half of tmpa times 0.707 is the RMS of a sine when tmpa is its peak-to-peak
                // value. For example, tmpa 2.0 gives 0.707.
                globleVariables.m_refresh[10].Value = tmpa * 0.707 / 2.0;
                globleVariables.m_refresh[11].Value = AmpAmp2;
                globleVariables.m_refresh[12].Value = BaseAmp2;
                globleVariables.m_refresh[13].Value = tmpa2;

                globleVariables.m_refresh[14].Value = Freq2;
                if (Freq2 < 0.5)
                {//Hz
                    Freq2 = Freq2 * 1000;
                    globleVariables.m_refresh[14].Value = Freq2;
                    globleVariables.m_refresh[14].Uint = "Hz";
                }
                else
                {
                    globleVariables.m_refresh[14].Uint = "kHz";
                }
                globleVariables.m_refresh[15].Value = BaseAmp4;
                globleVariables.m_refresh[16].Value = dNPulseWidthCh2;

                if (dNPulseWidthCh2 > 10000.0)
                {
                    dNPulseWidthCh2 = dNPulseWidthCh2 / 1000.0;

                    globleVariables.m_refresh[16].Value = dNPulseWidthCh2;
                    globleVariables.m_refresh[16].Uint = "ms";
                }
                else
                {
                    globleVariables.m_refresh[16].Uint = "us";
                }
                globleVariables.m_refresh[17].Value =dPPulseWidthCh2;

                if (dPPulseWidthCh2 > 10000.0)
                {
                    dPPulseWidthCh2 = dPPulseWidthCh2 / 1000.0;

                    globleVariables.m_refresh[17].Value = dPPulseWidthCh2;
                    globleVariables.m_refresh[17].Uint = "ms";
                }
                else
                {
                    globleVariables.m_refresh[17].Uint = "us";
                }

                globleVariables.m_refresh[18].Value = dSurCh2;
                if (dSurCh2 > 10000.0)
                {
                    dSurCh2 = dSurCh2 / 1000.0;
                    globleVariables.m_refresh[18].Value = dSurCh2;
                    globleVariables.m_refresh[18].Uint = "ms";
                }
                else
                {
                    globleVariables.m_refresh[18].Uint = "us";
                }
                globleVariables.m_refresh[19].Value = dDutyCh2;
                globleVariables.m_refresh[20].Value = dPeriodCntCh2;

                if (dPeriodCntCh2 > 10000.0)
                {
                    dPeriodCntCh2 = dPeriodCntCh2 / 1000.0;

                    globleVariables.m_refresh[20].Value = dPeriodCntCh2;
                    globleVariables.m_refresh[20].Uint = "ms";
                }
                else
                {
                    globleVariables.m_refresh[20].Uint = "us";
                }

                globleVariables.m_refresh[21].Value = tmpa2 * 0.707 / 2.0;

                // The pulse counts are cast to int and shown by UpdateListValue in the two
                // pulse-count labels.
                globleVariables.g_PeriodCntchA = (int)MyDLLimport.GetData(20);
                globleVariables.g_PeriodCntchB = (int)MyDLLimport.GetData(21);

                // The list is refreshed on every tick, whether or not a block was read, so
                // measurements update even when nothing is redrawn.
                UpdateListValue();

                if (null != BulkReadObject)
                {
                    BulkReadObject.UpdateDeepMeasureListValue();
                }
                // Only a successful read (block 1) redraws. Any other value while files remain
                // does nothing more on this tick.
                if (1 == block)
                {
                    byte levelIndex4ch0;
                    byte levelIndex4ch1;
                    levelIndex4ch0 = GraphView.GetTrigLevelByte0();
                    levelIndex4ch1 = GraphView.GetTrigLevelByte1();

                    // The trigger-level bytes are read from GraphView before BufferInit, and
                    // BufferInit runs before any charting call uses the buffer.
                    MyDLLimport.BufferInit();
                    // In single-trigger mode the start button is reset only when function index 0
                    // is active and ChartY returns 1.
                    if (globleVariables.g_TrigMode == (uint)EnumTrigModeType.TYPE_SINGLE)
                    {
                        if ((0 == globleVariables.g_FuncIndex) &&
                            (1 == GraphView.ChartY(EnumIstrigParam.EnumIstrig_single, trigSourceParam, m_bPhaseLock, globleVariables.g_TrigEdgeFlag)))
                        {
                            ReSettoolStripButTstart();
                        }
                    }
                    else
                    {
                        // With equivalent sampling, all twenty slots 0–19 are processed with the
                        // same arguments before chartEquivalent draws.
                        if (globleVariables.g_equivalentSampling_Enabled)
                        {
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
                            GraphView.chartEquivalent();
                        }
                        else
                        {
                            // Normal mode passes a fixed 15 as ChartY's last argument, where the
                            // single-trigger branch passes g_TrigEdgeFlag. The start button is
                            // reset after each draw.
                            GraphView.ChartY(EnumIstrigParam.EnumIstrig_auto, trigSourceParam, m_bPhaseLock, 15);

                            ReSettoolStripButTstart();
                        }
                    }

                    #region
                    // The FFT view is only updated when FFT drawing is on and function index 0 is
                    // selected.
                    if (globleVariables.m_bDrawFFTorNot && (0 == globleVariables.g_FuncIndex))
                    {
                        // Equivalent sampling uses a fixed 0.8 in place of g_dataNumPerPixar for
                        // the frequency estimate.
                        if (globleVariables.g_equivalentSampling_Enabled)
                        {
                            globleVariables.g_fFreq = globleVariables.FreqCaculate(globleVariables.m_FFT4Dispaly_amplitude, globleVariables.m_FFT4Dispaly_angle,
                                0, 0.8);

                            globleVariables.g_fFreq2 = globleVariables.FreqCaculate(globleVariables.m_FFT4Dispaly_amplitude2, globleVariables.m_FFT4Dispaly_angle2,
                                1, 0.8);
                        }
                        else
                        {
                            globleVariables.g_fFreq = globleVariables.FreqCaculate(globleVariables.m_FFT4Dispaly_amplitude, globleVariables.m_FFT4Dispaly_angle,
                                0, globleVariables.g_GlobSetting_struc.g_dataNumPerPixar);

                            globleVariables.g_fFreq2 = globleVariables.FreqCaculate(globleVariables.m_FFT4Dispaly_amplitude2, globleVariables.m_FFT4Dispaly_angle2,
                                1, globleVariables.g_GlobSetting_struc.g_dataNumPerPixar);
                        }

                        // These defaults equal the index-1 choice, so index 0 or any index above 6
                        // also leaves the current channel scale unchanged.
                        double ch0m_scale = globleVariables.g_CurrentScale_ch0;
                        double ch0temp_scale = globleVariables.g_scale;

                        if (1 == comboBoxFFTAaltit.SelectedIndex)
                        {
                            ch0m_scale = globleVariables.g_CurrentScale_ch0;
                            ch0temp_scale = globleVariables.g_scale;
                        }
                        else if (2 == comboBoxFFTAaltit.SelectedIndex)
                        {
                            // Each FFT amplitude choice multiplies the channel scale and fixes the
                            // second factor. Index 2 doubles it with 5.0, index 3 gives ×5 with
                            // 2.0, and so on down to ×50 with 0.2.
                            ch0m_scale = globleVariables.g_CurrentScale_ch0 * 2.0;
                            ch0temp_scale = 5.0;
                        }
                        else if (3 == comboBoxFFTAaltit.SelectedIndex)
                        {
                            ch0m_scale = globleVariables.g_CurrentScale_ch0 * 5.0;
                            ch0temp_scale = 2.0;
                        }
                        else if (4 == comboBoxFFTAaltit.SelectedIndex)
                        {
                            ch0m_scale = globleVariables.g_CurrentScale_ch0 * 10.0;
                            ch0temp_scale = 1.0;
                        }
                        else if (5 == comboBoxFFTAaltit.SelectedIndex)
                        {
                            ch0m_scale = globleVariables.g_CurrentScale_ch0 * 20.0;
                            ch0temp_scale = 0.50;
                        }
                        else if (6 == comboBoxFFTAaltit.SelectedIndex)
                        {
                            ch0m_scale = globleVariables.g_CurrentScale_ch0 * 50.0;
                            ch0temp_scale = 0.2;
                        }

                        double ch1m_scale = globleVariables.g_CurrentScale_ch1;
                        double ch1temp_scale = globleVariables.g_scale2;

                        if (1 == comboBoxFFTBaltit.SelectedIndex)
                        {
                            ch1m_scale = globleVariables.g_CurrentScale_ch1;
                            ch1temp_scale = globleVariables.g_scale2;
                        }
                        else if (2 == comboBoxFFTBaltit.SelectedIndex)
                        {
                            ch1m_scale = globleVariables.g_CurrentScale_ch1 * 2.0;
                            ch1temp_scale = 5.0;
                        }
                        else if (3 == comboBoxFFTBaltit.SelectedIndex)
                        {
                            ch1m_scale = globleVariables.g_CurrentScale_ch1 * 5.0;
                            ch1temp_scale = 2.0;
                        }
                        else if (4 == comboBoxFFTBaltit.SelectedIndex)
                        {
                            ch1m_scale = globleVariables.g_CurrentScale_ch1 * 10.0;
                            ch1temp_scale = 1.0;
                        }
                        else if (5 == comboBoxFFTBaltit.SelectedIndex)
                        {
                            ch1m_scale = globleVariables.g_CurrentScale_ch1 * 20.0;
                            ch1temp_scale = 0.50;
                        }
                        else if (6 == comboBoxFFTBaltit.SelectedIndex)
                        {
                            ch1m_scale = globleVariables.g_CurrentScale_ch1 * 50.0;
                            ch1temp_scale = 0.2;
                        }

                        myffTctrl1.setChanAmp(ch0m_scale, ch1m_scale, ch0temp_scale, ch1temp_scale);

                        // The stored DC values are scaled in place by the same per-count factors
                        // used for the waveform measurements.
                        globleVariables.m_Ch1fftDCvalue *= tmp;
                        globleVariables.m_Ch2fftDCvalue *= tmp2;
                        // Slots 1 and 0 take channel A's frequency and DC text, and slots 3 and 2
                        // take channel B's. A channel that is off has slot 4 or 5 cleared instead.
                        if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
                        {
                            myffTctrl1.setFFtAmplitude(1, globleVariables.g_fFreq.ToString("0.000kHz"));
                            myffTctrl1.setFFtAmplitude(0, globleVariables.m_Ch1fftDCvalue.ToString("0.000V"));
                        }
                        else
                        {
                            myffTctrl1.setFFtAmplitude(4, "");
                        }
                        if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
                        {
                            myffTctrl1.setFFtAmplitude(3, globleVariables.g_fFreq2.ToString("0.000kHz"));
                            myffTctrl1.setFFtAmplitude(2, globleVariables.m_Ch2fftDCvalue.ToString("0.000V"));
                        }
                        else
                        {
                            myffTctrl1.setFFtAmplitude(5, "");
                        }
                        byte Dfftscale = 0xff;
                        // The last argument is half of m_numFFT4Dispaly, using unsigned integer
                        // division, so an odd count rounds down.
                        myffTctrl1.ChartFFT(Dfftscale, globleVariables.m_FFT4Dispaly_amplitude, globleVariables.m_FFT4Dispaly_angle,
                            globleVariables.m_FFT4Dispaly_amplitude2, globleVariables.dbFFTfreqTransParameter, globleVariables.m_Ch1fftDCvalue,
                            globleVariables.g_fftFreqAltitude, globleVariables.g_fFreq, (int)globleVariables.g_ChannelMask, (int)(globleVariables.m_numFFT4Dispaly / 2u));
                    }
                    #endregion
                }
                else if ((-1 == block) || (globleVariables.g_CurrentFileReadNum >= globleVariables.g_TotleFileReadNum))
                {
                    // End of playback, either after a failed read or once the read counter reaches
                    // the total: both traces are shown steadily again, both timers stop, and the
                    // storage state is set back to 0.
                    GraphView.SetCH1Blink(true);
                    GraphView.SetCH2Blink(true);

                    tBlinkStoreIcon.Enabled = false;

                    activeTimer.Enabled = false;

                    ljtStorage1.SetState(0);

                    // The controls are re-enabled and the stored file is closed before the
                    // time-base combo is made usable again.
                    SetButtonsEnable(true);
                    ljtStorage1.SetFileClose();

                    comboTimeBase.Enabled = true;
                }
            }

            // The read counter wraps back to 1 once it passes the total.
            if (globleVariables.g_CurrentFileReadNum > globleVariables.g_TotleFileReadNum)
            {
                globleVariables.g_CurrentFileReadNum = 1;
            }
        }

        #region
        //刷新listview控件
        private void UpdateListValue()
        {
            // A channel that is off shows "---" for its pulse count.
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
            {
                labelchAPulseCnt.Text = globleVariables.g_PeriodCntchA.ToString();
            }
            else
            {
                labelchAPulseCnt.Text = "---";
            }
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
            {
                labelchBPulseCnt.Text = globleVariables.g_PeriodCntchB.ToString();
            }
            else
            {
                labelchBPulseCnt.Text = "---";
            }

            // lvindex runs 0–21 across both loops and indexes m_refresh and
            // forMeasureMagnifyingGlass. sou_col restarts at 1 for each list row, so each row uses
            // sub-items 1–11.
            int lvindex = 0;
            int sou_col = 1;

            // g_lockMeasureList is held while both rows and the magnifier labels are written.
            lock (globleVariables.g_lockMeasureList)
            {
                //第一通道
                for (; lvindex < 11; lvindex++)
                {
                    if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
                    {
                        // In normal mode every column shows its value with its unit. In
                        // single-trigger mode, with an external trigger source, or while decoding
                        // is on, only some columns are shown.
                        if (((uint)EnumTrigModeType.TYPE_SINGLE != globleVariables.g_TrigMode) && ((uint)EnumTrigSourceChanType.TRIG_SOURCE_EXT != globleVariables.g_TrigSourceChan) &&
                        (globleVariables.g_IsDecode == false))
                        {
                            m_MyDbufferedListView.Items[0].SubItems[sou_col].Text =
                            string.Format("{0:0.000}{1}", globleVariables.m_refresh[lvindex].Value, globleVariables.m_refresh[lvindex].Uint);
                        }
                        else
                        {
                            // In that restricted case columns 4 and 6–11 (frequency, pulse widths,
                            // the "Sur" value, duty, period and RMS, going by the m_refresh order)
                            // show "---". Columns 1–3 and 5 still show values.
                            if ((sou_col == 4) || (sou_col >= 6))
                            {
                                m_MyDbufferedListView.Items[0].SubItems[sou_col].Text = "---";
                            }
                            else
                            {
                                m_MyDbufferedListView.Items[0].SubItems[sou_col].Text =
                                string.Format("{0:0.000}{1}", globleVariables.m_refresh[lvindex].Value, globleVariables.m_refresh[lvindex].Uint);
                            }
                        }
                    }
                    else
                    {

                        // A channel that is off gets a single space in every column.
                        m_MyDbufferedListView.Items[0].SubItems[sou_col].Text = " ";
                    }

                    // A magnifier whose Tag holds the boxed int 1 copies exactly the text just
                    // written to its column.
                    if (true == forMeasureMagnifyingGlass[lvindex].Tag.Equals(1))
                    {
                        forMeasureMagnifyingGlass[lvindex].labVal.Text = m_MyDbufferedListView.Items[0].SubItems[sou_col].Text;
                    }

                    sou_col++;
                }

                //第二通道
                sou_col = 1;
                // This loop continues from lvindex 11, so row 1 reads m_refresh[11..21].
                for (; lvindex < 22; lvindex++)
                {
                    if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0 )
                    {
                        if (((uint)EnumTrigModeType.TYPE_SINGLE != globleVariables.g_TrigMode) && ((uint)EnumTrigSourceChanType.TRIG_SOURCE_EXT != globleVariables.g_TrigSourceChan) &&
                        (globleVariables.g_IsDecode == false))
                        {
                            m_MyDbufferedListView.Items[1].SubItems[sou_col].Text =
                            string.Format("{0:0.000}{1}", globleVariables.m_refresh[lvindex].Value, globleVariables.m_refresh[lvindex].Uint);
                        }
                        else
                        {
                            if ((sou_col == 4) || (sou_col >= 6))
                            {
                                m_MyDbufferedListView.Items[1].SubItems[sou_col].Text = "---";
                            }
                            else
                            {
                                m_MyDbufferedListView.Items[1].SubItems[sou_col].Text =
                                string.Format("{0:0.000}{1}", globleVariables.m_refresh[lvindex].Value, globleVariables.m_refresh[lvindex].Uint);
                            }
                        }
                    }
                    else
                    {

                        m_MyDbufferedListView.Items[1].SubItems[sou_col].Text = " ";
                    }

                    if (true == forMeasureMagnifyingGlass[lvindex].Tag.Equals(1))
                    {
                        forMeasureMagnifyingGlass[lvindex].labVal.Text = m_MyDbufferedListView.Items[1].SubItems[sou_col].Text;
                    }
                    sou_col++;
                }
            }
        }
        #endregion

        #region
        public void setDevicelabel(string str)
        {
            // NO_DEV and DRV_NEEDED show the same image. A state matching none of the three
            // branches keeps the current image.
            if (DevState.NO_DEV == m_DeviceEnumState)
            {
                DeviceLabel.Image = Resources.deviceDetectTipF;
            }
            else if (DevState.DRV_NEEDED == m_DeviceEnumState)
            {
                DeviceLabel.Image = Resources.deviceDetectTipF;
            }
            else if (DevState.DEVICE_FOUND == m_DeviceEnumState)
            {
                // Only the DEVICE_FOUND branch sets ForeColor; this method never sets it back.
                DeviceLabel.ForeColor = Color.White;
                DeviceLabel.Image = Resources.deviceDetectTipT;
            }
            // The text is set for every state.
            DeviceLabel.Text = str;
            // Refresh repaints the label right away instead of waiting for the next paint cycle.
            DeviceLabel.Refresh();
        }
        #endregion
    }
}
