/*
 * Runs the automatic setup of time base and vertical scale, and handles many option controls of
 * the main form. AutoSetupStep runs on each autoTimer tick. It waits for a measured frequency,
 * then picks a time level from the period and a volts-per-division level from the held peak. If no
 * frequency appears, it steps the time knob through a fixed chain of levels and re-arms the timer
 * after each step. Progress across ticks lives in form fields such as m_autoprocedure,
 * m_curAutoLev, m_curAutoLevTime, m_AutoResFre and m_AutoResHicMax, and butAUTO is re-enabled when
 * either path ends. The other handlers write user choices into globleVariables, GraphView and
 * BulkReadObject, keep paired radio buttons in step, rescale the vertical axes when a probe factor
 * changes, and blink the normal-trigger button from a timer.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Media;
using System.Timers;
using System.Management;
using System.Globalization;
using myknobctrl;
namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles one auto-setup tick, reading the measured frequency from m_AutoResFre and the
        /// latest peak from m_AutoResMax; it does nothing while globleVariables.g_DAQstate is -1.
        /// </summary>
        private void AutoSetupStep(object sender, EventArgs e)
        {
            if (globleVariables.g_DAQstate == -1) return;

            // With no frequency, the first six ticks only advance m_autoprocedure and the seventh
            // runs the fallback path below; a nonzero frequency skips the wait at once.
            if (0 == m_AutoResFre && 6 != m_autoprocedure)
            {
                ++m_autoprocedure;
                return;
            }
            // Stops the timer from repeating after this tick and restarts the wait counter; only
            // the fallback path turns the timer back on, so the frequency path ends the auto
            // sequence.
            autoTimer.AutoReset = false;
            m_autoprocedure = 0;
            if (0 != m_AutoResFre) //如果有频率
            {
                // Clearing the step state means a later pass through the fallback chain, without
                // re-initialising it, lands in its zero branch and finishes.
                m_curAutoLev = 0;
                double freqPeriod = 0;
                // This is twice the period, with the reading multiplied by 1000 first: a reading
                // of 1.0 gives 1/1000*2 = 0.002, which falls in the < 1e-2 band and selects time
                // level 8, while 100.0 gives 2e-5 and level 3.
                freqPeriod = 1 / ((m_AutoResFre) * 1000) * 2;

                // Starts from the current level, so a doubled period of 1e-2 or more leaves the
                // time base as it is.
                byte newLevTime = m_curAutoLevTime;
                if (freqPeriod < 5e-7)
                {
                    newLevTime = 0;
                }
                else if (freqPeriod < 2e-6)
                {
                    newLevTime = 1;
                }
                else if (freqPeriod < 1e-5)
                {
                    newLevTime = 2;
                }
                else if (freqPeriod < 2.5e-5)
                {
                    newLevTime = 3;
                }
                else if (freqPeriod < 1e-4)
                {
                    newLevTime = 4;
                }
                else if (freqPeriod < 2.5e-4)
                {
                    newLevTime = 5;
                }
                else if (freqPeriod < 1e-3)
                {
                    newLevTime = 6;
                }
                else if (freqPeriod < 2e-3)
                {
                    newLevTime = 7;
                }
                else if (freqPeriod < 1e-2)
                {
                    newLevTime = 8;
                }

                // Only a changed level runs the time-knob handler; an unchanged one just re-syncs
                // the knob position.
                if (newLevTime != m_curAutoLevTime)
                {
                    TimeKnob.setKnobSelect(newLevTime);

                    TimeKnob_MYSelectChangedevent2(newLevTime);
                }
                else
                {
                    TimeKnob.setKnobSelect(m_curAutoLevTime);
                }
                TimeKnob.Refresh();
                // Consumed here so a later tick does not act on a stale frequency.
                m_AutoResFre = 0;

                // m_AutoResHicMax holds the largest peak seen, and this held value drives the
                // vertical level choice below.
                if (m_AutoResMax > m_AutoResHicMax)
                {
                    m_AutoResHicMax = m_AutoResMax;
                }

                // Level 0 also remains the result when the peak exceeds every threshold.
                m_VoltageAutoLev = 0;
                // Channel A wins when both channels are on; channel B is set only when A is off.
                if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0) //开启通道1情况下
                {
                    // The coupling flag sets how much of the screen the peak may fill: 0.8 when it
                    // equals 2, otherwise 0.6.
                    if (2 == m_chACoupleFlg)
                        m_VAutocofe = 0.8f;
                    else
                        m_VAutocofe = 0.6f;

                    // Each threshold is a volts-per-division value times the probe factor, halved
                    // and scaled by the coefficient, and the first one the peak stays below gives
                    // the level, smaller peaks getting higher levels. With probe 1 and coefficient
                    // 0.6, a peak of 0.05 is below 0.2/2*0.6 = 0.06 and gets level 6, and 2.5
                    // first falls below 10/2*0.6 = 3, giving level 1.
                    if (m_AutoResHicMax < (0.2f * m_ch1ProbeX) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 6;
                    }
                    else if (m_AutoResHicMax < (0.5f * m_ch1ProbeX) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 5;
                    }
                    else if (m_AutoResHicMax < (1f * m_ch1ProbeX) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 4;
                    }
                    else if (m_AutoResHicMax < (2f * m_ch1ProbeX) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 3;
                    }
                    else if (m_AutoResHicMax < (5f * m_ch1ProbeX) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 2;
                    }
                    else if (m_AutoResHicMax < (10f * m_ch1ProbeX) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 1;
                    }
                    else if (m_AutoResHicMax < (20f * m_ch1ProbeX) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 0;
                    }
                    
                    // With a current probe the ladder is re-run with each threshold built from
                    // g_CurrentRatio and g_CurrentConst; if the peak exceeds all of these, the
                    // level found by the voltage ladder above is kept.
                    if (globleVariables.m_IsCurrentProbes)
                    {
                        if (m_AutoResHicMax < (0.2f * m_ch1ProbeX * globleVariables.g_CurrentRatio + globleVariables.g_CurrentConst) / 2 * (m_VAutocofe))
                        {
                            m_VoltageAutoLev = 6;
                        }
                        else if (m_AutoResHicMax < (0.5f * m_ch1ProbeX * globleVariables.g_CurrentRatio + globleVariables.g_CurrentConst) / 2 * (m_VAutocofe))
                        {
                            m_VoltageAutoLev = 5;
                        }
                        else if (m_AutoResHicMax < (1f * m_ch1ProbeX * globleVariables.g_CurrentRatio + globleVariables.g_CurrentConst) / 2 * (m_VAutocofe))
                        {
                            m_VoltageAutoLev = 4;
                        }
                        else if (m_AutoResHicMax < (2f * m_ch1ProbeX * globleVariables.g_CurrentRatio + globleVariables.g_CurrentConst) / 2 * (m_VAutocofe))
                        {
                            m_VoltageAutoLev = 3;
                        }
                        else if (m_AutoResHicMax < (5f * m_ch1ProbeX * globleVariables.g_CurrentRatio + globleVariables.g_CurrentConst) / 2 * (m_VAutocofe))
                        {
                            m_VoltageAutoLev = 2;
                        }
                        else if (m_AutoResHicMax < (10f * m_ch1ProbeX * globleVariables.g_CurrentRatio + globleVariables.g_CurrentConst) / 2 * (m_VAutocofe))
                        {
                            m_VoltageAutoLev = 1;
                        }
                        else if (m_AutoResHicMax < (20f * m_ch1ProbeX * globleVariables.g_CurrentRatio + globleVariables.g_CurrentConst) / 2 * (m_VAutocofe))
                        {
                            m_VoltageAutoLev = 0;
                        }
                    }

                    // Moves the knob graphic, then runs its change handler with the same index so
                    // the channel setting follows the knob.
                    Ch1VoltageKnob.setKnobSelect(m_VoltageAutoLev);
                    Ch1VoltageKnob_MYSelectChangedevent2(m_VoltageAutoLev);
                    Ch1VoltageKnob.Refresh();
                }
                else if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0) //开启通道2情况下
                {
                    if (2 == m_chBCoupleFlg)
                        m_VAutocofe = 0.8f;
                    else
                        m_VAutocofe = 0.6f;

                    // Same ladder as channel A, but the probe scale is the product of m_ch2ProbeX,
                    // m_ch2_cProbeX and m_ch2_dProbeX, and there is no current-probe variant.
                    if (m_AutoResHicMax < (0.2f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX)) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 6;
                    }
                    else if (m_AutoResHicMax < (0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX)) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 5;
                    }
                    else if (m_AutoResHicMax < (1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX)) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 4;
                    }
                    else if (m_AutoResHicMax < (2f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX)) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 3;
                    }
                    else if (m_AutoResHicMax < (5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX)) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 2;
                    }
                    else if (m_AutoResHicMax < (10f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX)) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 1;
                    }
                    else if (m_AutoResHicMax < (20f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX)) / 2 * (m_VAutocofe))
                    {
                        m_VoltageAutoLev = 0;
                    }

                    KnoBVolCH2.setKnobSelect(m_VoltageAutoLev);
                    KnoBVolCH2_MYSelectChangedevent(m_VoltageAutoLev);
                    KnoBVolCH2.Refresh();
                }
                // Re-enables the AUTO button; the timer stays stopped because AutoReset was
                // cleared above.
                this.butAUTO.Enabled = true;
            }
            else //如果没有
            {
                // The held peak is updated here too, so the low-signal check below sees the
                // largest value from every tick so far.
                if (m_AutoResMax > m_AutoResHicMax)
                {
                    m_AutoResHicMax = m_AutoResMax;
                }
                // Fallback chain: m_curAutoLev holds one bit naming the current step, tested in
                // this order, and each step sets a time level, records it in m_curAutoLevTime and
                // moves to the next bit. The chain runs SM_CXFRAME, 8, 256, 64, 2, 128, 4, 16,
                // then 0, applying time levels 3, 9, 6, 1, 7, 2, 4 and 0, and ends on level 7.
                if ((m_curAutoLev & SM_CXFRAME) != 0)
                {
                    // On the first step, a held peak under 0.5 sets the active channel's volts
                    // knob to index 2 before the time base changes.
                    if (m_AutoResHicMax < 0.5) //没有信号
                    {
                        if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0) //开启通道一的情况下
                        {
                            Ch1VoltageKnob.setKnobSelect(2);
                            Ch1VoltageKnob_MYSelectChangedevent2(2); // 1/2档              
                            Ch1VoltageKnob.Refresh();
                        }
                        else if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0) //开启通道二的情况下
                        {
                            KnoBVolCH2.setKnobSelect(2);
                            KnoBVolCH2_MYSelectChangedevent(2);  // 1/2档
                            KnoBVolCH2.Refresh();                        
                        }
                        Thread.Sleep(50);
                    } ////半秒
                    // Unlike the frequency path, these steps call the time handler without moving
                    // TimeKnob itself.
                    TimeKnob_MYSelectChangedevent2(3);
                    m_curAutoLev = 8;
                    m_curAutoLevTime = 3;
                }
                else if ((m_curAutoLev & 8) != 0) ////半秒倍率
                {
                    // Puts the time-base combo back to index 0 before switching to time level 9,
                    // then waits 300 ms longer than the other steps.
                    comboTimeBase.SelectedIndex = 0; //y-t
                    Thread.Sleep(50);
                    TimeKnob_MYSelectChangedevent2(9);//主栅格时间显示10个 //5ms
                    m_curAutoLev = 256;
                    m_curAutoLevTime = 9;

                    Thread.Sleep(300);
                }
                else if ((m_curAutoLev & 256) != 0) //5ms
                {
                    TimeKnob_MYSelectChangedevent2(6);//时间2ms 
                    m_curAutoLev = 64;
                    m_curAutoLevTime = 6;
                }
                else if ((m_curAutoLev & 64) != 0) //2ms
                {
                    TimeKnob_MYSelectChangedevent2(1);//时间1ms 
                    m_curAutoLev = 2;
                    m_curAutoLevTime = 1;
                }
                else if ((m_curAutoLev & 2) != 0) //1ms
                {
                    TimeKnob_MYSelectChangedevent2(7);//时间10us/div
                    m_curAutoLev = 128;
                    m_curAutoLevTime = 7;
                }
                else if ((m_curAutoLev & 128) != 0) //50us
                {
                    TimeKnob_MYSelectChangedevent2(2);//时间500us
                    m_curAutoLev = 4;
                    m_curAutoLevTime = 2;
                }
                else if ((m_curAutoLev & 4) != 0) //500us
                {
                    TimeKnob_MYSelectChangedevent2(4);//时间100us 
                    m_curAutoLev = 16;
                    m_curAutoLevTime = 4;
                }
                else if ((m_curAutoLev & 16) != 0) //100us
                {
                    TimeKnob_MYSelectChangedevent2(0);//时间50us 
                    m_curAutoLev = 0;
                    m_curAutoLevTime = 0;
                }
                else if (m_curAutoLev == 0) //50ms
                {
                    // Reached when the chain has run out or m_curAutoLev was already 0. It settles
                    // on time level 7, clears the state, re-enables AUTO and returns without
                    // re-arming the timer, which ends the sequence.
                    TimeKnob.setKnobSelect(7);
                    TimeKnob_MYSelectChangedevent2(7);//时间10us/div
                    TimeKnob.Refresh();

                    m_curAutoLev = 0;
                    m_AutoResFre = 0;
                    m_curAutoLevTime = 7;
                    this.butAUTO.Enabled = true;
                    return;
                }
                //  调整时间倍率后刷新
                Thread.Sleep(100);
                // Drops any reading taken under the old time level, then re-arms the repeating
                // timer so the next ticks wait again for a frequency at the new setting.
                m_AutoResFre = 0;
                autoTimer.AutoReset = true;
                autoTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Restores the default configuration, then passes it through PerformCfgUI and then
        /// PerformCfgIO, in that order.
        /// </summary>
        private void butReset_Click(object sender, EventArgs e)
        {
            SetupDefaultCFG();
            PerformCfgUI();
            PerformCfgIO();
        }

        /// <summary>
        /// Each call flips the FFT drawing flag. When on, the split container is divided at half
        /// its height; when off, the splitter moves to the status strip's top so the first panel
        /// fills the space above it. In both cases adjustcontrol1 is re-placed against tabMain's
        /// bottom, offset by WM_NCPAINT.
        /// </summary>
        private void GraphView_FFTitemCHeckEvent(uint i)
        {
            globleVariables.m_bDrawFFTorNot = !globleVariables.m_bDrawFFTorNot;
            if (globleVariables.m_bDrawFFTorNot == true)
            {
                splitContainer1.SplitterDistance = splitContainer1.Height / 2;
                adjustcontrol1.Top = tabMain.Bottom - adjustcontrol1.Height - WM_NCPAINT;
            }
            else
            {
                splitContainer1.SplitterDistance = (statusStrip1.Top) - (splitContainer1.Top);
                adjustcontrol1.Top = tabMain.Bottom - adjustcontrol1.Height - WM_NCPAINT;
            }
        }

        /// <summary>
        /// Blinks the normal-trigger button. The counter cycles through 0 to 11, and the button is
        /// orange for values 0 to 4, so 5 of every 12 ticks are orange.
        /// </summary>
        public void NormalTrigTimerHandler(Object source, ElapsedEventArgs e)
        {
            // The comparison sees the value from before the increment, so the reset to 0 happens
            // on the tick after it reached 11.
            if (NormalTrigIndexCnt++ > 10)
            {
                NormalTrigIndexCnt = 0;
            }
            if (NormalTrigIndexCnt < 5)
            {
                butTrigNormal.BackColor = Color.Orange;
            }
            else
            {
                butTrigNormal.BackColor = SystemColors.Control;
            }

            // Sets the UI culture of the thread running this handler to en-US for an English or
            // empty setting, so resource strings such as DstingsRes read here resolve in English.
            if (m_language.Equals("English") || m_language.Equals("") || m_language.Equals("english"))
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }

            // While the start button shows the single-trigger text, each tick calls its click
            // handler again.
            if (butTrigStart.Text.Equals(DstingsRes.StringTrigerType_Single))
            {
                this.butTrigStart_Click(null, null);
            }
        }

        /// <summary>
        /// The first click enters normal-trigger mode and starts the blink timer. Later clicks set
        /// checkBoxTrig false and then true, so its CheckedChanged handler runs once if the box was
        /// unchecked and twice if it was checked.
        /// </summary>
        private void butTrigNormal_Click(object sender, EventArgs e)
        {
            if (m_bNormalTrig)
            {
                this.checkBoxTrig.Checked = false;
                this.checkBoxTrig.Checked = true;
            }
            else
            {
                m_bNormalTrig = true;
                butTrigNormal.Text = DstingsRes.StringTriggerStop;
                butTrigNormal.BackColor = Color.Orange;
                NormalTrigTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the support dialog modally, with this form as its argument, and shows the main
        /// form again when the dialog returns OK.
        /// </summary>
        private void picSupport_Click(object sender, EventArgs e)
        {
            FormSupport formSupport = new FormSupport(this);
            formSupport.StartPosition = FormStartPosition.CenterScreen;
            if (formSupport.ShowDialog() == DialogResult.OK)
            {
                this.Show();
            }
        }

        /// <summary>
        /// Forwards to butZero_Click with the same sender and arguments.
        /// </summary>
        private void butZero_Click_1(object sender, EventArgs e)
        {
            butZero_Click(sender, e);

        }

        /// <summary>
        /// Only an item whose text is exactly "close", case-sensitive, acts; it calls
        /// Form1_FormClosed directly with a UserClosing reason rather than closing the form through
        /// Close.
        /// </summary>
        private void contextMenuStripIconNotify_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Closing
            if (e.ClickedItem.Text == "close")
            {
                FormClosedEventArgs eClose = new FormClosedEventArgs(CloseReason.UserClosing);
                Form1_FormClosed(sender, eClose);
            }
        }
        /// <summary>
        /// A left press on the tray icon brings the window back, maximized and focused; other
        /// buttons do nothing here.
        /// </summary>
        private void notifyIconLJT_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Visible = true;
                WindowState = FormWindowState.Maximized;
                this.Activate();
            }
        }

        /// <summary>
        /// Each acquisition mode has a basic and an advanced radio button. Checking one sets the
        /// global mode, passes it to GraphView as an int and checks its twin. The twin's handler
        /// repeats the same mode and re-checks this button, which is already checked and raises no
        /// event, so the mirroring stops after one round; unchecks are ignored.
        /// </summary>
        private void radioAcqMod_Normal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAcqMod_Normal.Checked)
            {

                globleVariables.g_AcquisionMode = AcquisitionMode.NormalAcMode;
                GraphView.SetAcquisitionMode((int)globleVariables.g_AcquisionMode);

                radioAcqMod_Normal_adv.Checked = true;
            }
        }

        /// <summary>
        /// Peak-to-peak mode, mirrored with radioAcqMod_PP_adv in the same way.
        /// </summary>
        private void radioAcqMod_PP_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAcqMod_PP.Checked)
            {
                globleVariables.g_AcquisionMode = AcquisitionMode.P2PAcMode;
                GraphView.SetAcquisitionMode((int)globleVariables.g_AcquisionMode);

                radioAcqMod_PP_adv.Checked = true;

            }
        }

        private void radioHighResAcMode_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// High-resolution mode, mirrored with radioHighResAcMode_adv in the same way.
        /// </summary>
        private void radioHighResAcMode_CheckedChanged_1(object sender, EventArgs e)
        {
            if (radioHighResAcMode.Checked)
            {

                globleVariables.g_AcquisionMode = AcquisitionMode.HighResAcMode;
                GraphView.SetAcquisitionMode((int)globleVariables.g_AcquisionMode);

                radioHighResAcMode_adv.Checked = true;

            }
        }

        /// <summary>
        /// Advanced-panel twin of the normal-mode button; it checks radioAcqMod_Normal in return.
        /// </summary>
        private void radioAcqMod_Normal_adv_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAcqMod_Normal_adv.Checked)
            {

                globleVariables.g_AcquisionMode = AcquisitionMode.NormalAcMode;
                GraphView.SetAcquisitionMode((int)globleVariables.g_AcquisionMode);

                radioAcqMod_Normal.Checked = true;

            }
        }

        /// <summary>
        /// Advanced-panel twin of the peak-to-peak button; it checks radioAcqMod_PP in return.
        /// </summary>
        private void radioAcqMod_PP_adv_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAcqMod_PP_adv.Checked)
            {
                globleVariables.g_AcquisionMode = AcquisitionMode.P2PAcMode;
                GraphView.SetAcquisitionMode((int)globleVariables.g_AcquisionMode);

                radioAcqMod_PP.Checked = true;
            }
        }

        /// <summary>
        /// Advanced-panel twin of the high-resolution button; it checks radioHighResAcMode in
        /// return.
        /// </summary>
        private void radioHighResAcMode_adv_CheckedChanged(object sender, EventArgs e)
        {
            if (radioHighResAcMode_adv.Checked)
            {
                globleVariables.g_AcquisionMode = AcquisitionMode.HighResAcMode;
                GraphView.SetAcquisitionMode((int)globleVariables.g_AcquisionMode);

                radioHighResAcMode.Checked = true;
            }
        }

        /// <summary>
        /// Passes the checkbox state straight to GraphView on every change, whether checked or
        /// unchecked.
        /// </summary>
        private void checkBoxAfterGlow_CheckedChanged(object sender, EventArgs e)
        {
            GraphView.SetAfterGlow(checkBoxAfterGlow.Checked);            
        }

        /// <summary>
        /// Only the newly checked button acts, so the uncheck event of the paired linear button
        /// leaves the flag alone.
        /// </summary>
        private void radioButSineInterpo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButSineInterpo.Checked == true)
                GraphView.m_LinearInterpolation = false;           
        }

        private void radioButLinearInterpo_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButLinearInterpo.Checked == true)
                GraphView.m_LinearInterpolation = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Only sets the flag; the vertical ranges are reset only when switching off.
        /// </summary>
        private void radioButHistrionicON_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButHistrionicON.Checked == true)
                BulkReadObject.bHistrionicOnOff = true;           
        }

        /// <summary>
        /// Switching off resets both vertical ranges to 1.0, or to 0.5 when that channel's volts
        /// knob is at index 0. It then hands GraphView each range times its channel's current
        /// scale, so knob 0 with scale 2 gives channel A 1.0.
        /// </summary>
        private void radioButHistrionicOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButHistrionicOFF.Checked == true)
            {
                BulkReadObject.bHistrionicOnOff = false;               
                globleVariables.g_RangeY = 1.0;
                if (globleVariables.g_knobVolatageSelect == 0)
                {
                    globleVariables.g_RangeY = 0.5;
                }
                globleVariables.g_RangeY2 = 1.0;
                if (globleVariables.g_knobVolatageSelect2 == 0)
                {
                    globleVariables.g_RangeY2 = 0.5;
                }
                GraphView.SetRangeY(globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0, globleVariables.g_RangeY2 * globleVariables.g_CurrentScale_ch1);
            }
        }

        /// <summary>
        /// Keeps m_bPhaseLock equal to the checkbox state on every change.
        /// </summary>
        private void cBoxPhaseLock_CheckedChanged(object sender, EventArgs e)
        {
            if (cBoxPhaseLock.Checked == true)
            {
                m_bPhaseLock = true;
            }
            else
            {
                m_bPhaseLock = false;
            }            
        }

        /// <summary>
        /// Update first paints any pending invalid regions, then Refresh invalidates and repaints
        /// the whole form and its children.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            this.Update();
            this.Refresh();
        }

        /// <summary>
        /// Indices 0, 1 and 2 map to probe factors 1, 10 and 100; any other index keeps the
        /// previous factor.
        /// </summary>
        private void comboBoxProbechA_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (comboBoxProbechA.SelectedIndex == 0)
                m_ch1ProbeX = 1;
            else if (1 == comboBoxProbechA.SelectedIndex)
                m_ch1ProbeX = 10;
            else if (2 == comboBoxProbechA.SelectedIndex)
                m_ch1ProbeX = 100;

            // For the current channel A volts knob index, sets the measure scale to volts per
            // division times the probe factor and the axis span to five divisions. With knob 2 and
            // probe 10 this gives 5 per division and a 25 axis. Index 9 skips the math axis, and
            // indexes with no case change nothing.
            switch (globleVariables.g_knobVolatageSelect)
            {
                case 9:

                    GraphView.SetSelectMeasureY(5 * m_ch1ProbeX);
                    GraphView.SetAxisY0(25 * m_ch1ProbeX, 5 * m_ch1ProbeX, "chA:V", 1);
                break;

                case 0:

                    GraphView.SetSelectMeasureY(2 * m_ch1ProbeX);
                    GraphView.SetAxisY0(10 * m_ch1ProbeX, 2 * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath(10 * m_ch1ProbeX, 2 * m_ch1ProbeX, "", 1);

                    break;
                case 1:

                    GraphView.SetSelectMeasureY(1 * m_ch1ProbeX);
                    GraphView.SetAxisY0(5 * m_ch1ProbeX, 1 * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath(5 * m_ch1ProbeX, 1 * m_ch1ProbeX, "", 1);

                    break;
                case 2:

                    GraphView.SetSelectMeasureY(0.5 * m_ch1ProbeX);
                    GraphView.SetAxisY0(2.5f * m_ch1ProbeX, 0.5f * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath(2.5f * m_ch1ProbeX, 0.5f * m_ch1ProbeX, "", 1);

                    break;
                case 3:

                    GraphView.SetSelectMeasureY(0.2 * m_ch1ProbeX);
                    GraphView.SetAxisY0(1 * m_ch1ProbeX, 0.2f * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath(1 * m_ch1ProbeX, 0.2f * m_ch1ProbeX, "", 1);

                    break;
                case 4:

                    GraphView.SetSelectMeasureY(0.1 * m_ch1ProbeX);
                    GraphView.SetAxisY0(0.5f * m_ch1ProbeX, 0.1f * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath(0.5f * m_ch1ProbeX, 0.1f * m_ch1ProbeX, "", 1);
                    break;
                case 5:

                    GraphView.SetSelectMeasureY(0.05 * m_ch1ProbeX);
                    GraphView.SetAxisY0(0.25f * m_ch1ProbeX, 0.05f * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath(0.25f * m_ch1ProbeX, 0.05f * m_ch1ProbeX, "", 1);
                    break;
                case 6:

                    GraphView.SetSelectMeasureY(0.02 * m_ch1ProbeX);
                    GraphView.SetAxisY0(0.1f * m_ch1ProbeX, 0.02f * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath(0.1f * m_ch1ProbeX, 0.02f * m_ch1ProbeX, "", 1);
                    break;

            }
            // Re-runs the fine-adjust handler with null arguments so its setting is re-applied
            // after the axis change, then refreshes the decoder parameters.
            trackBar_FineAdjustmentchA_Scroll(null, null);
            decodeControl1.setdecodePubParams();
        }

        /// <summary>
        /// Same mapping as channel A, but every scale is also multiplied by m_ch2_cProbeX *
        /// m_ch2_dProbeX, the math axis gets 2 as its last argument, and indexes 7 to 9 change
        /// nothing. With knob 1, probe 10 and both extra factors 1, the axis spans 50 with 10 per
        /// division.
        /// </summary>
        private void comboBoxProbechB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxProbechB.SelectedIndex == 0)  //10:1 1:1
                m_ch2ProbeX = 1;
            else if (1 == comboBoxProbechB.SelectedIndex)
                m_ch2ProbeX = 10;
            else if (2 == comboBoxProbechB.SelectedIndex)
                m_ch2ProbeX = 100;

            switch (globleVariables.g_knobVolatageSelect2)
            {
                case 0:

                    GraphView.SetSelectMeasureY2(2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                    GraphView.SetAxisY1(10 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath(10 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);

                    break;
                case 1:

                    GraphView.SetSelectMeasureY2(1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                    GraphView.SetAxisY1(5 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath(5 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);

                    break;
                case 2:

                    GraphView.SetSelectMeasureY2(0.5 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                    GraphView.SetAxisY1(2.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath(2.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);

                    break;
                case 3:

                    GraphView.SetSelectMeasureY2(0.2 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                    GraphView.SetAxisY1(1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.2f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath(1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.2f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);

                    break;
                case 4:

                    GraphView.SetSelectMeasureY2(0.1 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                    GraphView.SetAxisY1(0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath(0.5f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);

                    break;
                case 5:


                    GraphView.SetAxisY1(0.25f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.05f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetSelectMeasureY2(0.05 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                    GraphView.SetAxisMath(0.25f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.05f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);

                    break;
                case 6:

                    GraphView.SetAxisY1(0.1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.02f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetSelectMeasureY2(0.02 * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));
                    GraphView.SetAxisMath(0.1f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), 0.02f * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    break;

                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
            }
            // Re-applies channel B's fine adjustment on the new scale, then refreshes the decoder
            // parameters, as the channel A handler does.
            trackBar_FineAdjustmentchB_Scroll(null, null);
            decodeControl1.setdecodePubParams();
        }


        /// <summary>
        /// Repaints the whole form whenever GraphView raises its main refresh event.
        /// </summary>
        private void GraphView_MainRefreshEvent()
        {
            this.Refresh();
        }
    }
}
