/*
 * Keeps the oscilloscope's channel enables, AC/DC coupling, display settings and trigger state in
 * step across the property grid, GraphView, the stream header, the shared globleVariables fields
 * and the MyDLLimport driver calls. Channel state lives in g_ChannelMask, with 0x01 for channel A
 * and 0x10 for channel B, and every toggle pushes that mask into m_MystreamHead, ljtStorage1,
 * GraphView and SetInfo. Coupling and the channel B enable are bits in the shared control bytes
 * g_CtrlByte0 and g_CtrlByte1, and each is sent with USBCtrlTrans under g_lockIO. Buffer flushes
 * and read enabling run under g_lockThis instead. The trigger handlers move between free-run,
 * single and normal trigger, and the auto handler sets up starting values before autoTimer takes
 * over.
 */
using LinearGradientButtonLib;
using System;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using WindowsApplication1.Properties;

namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds every derived setting on each property change, whichever property changed: the
        /// channel mask, background and pen colours, and both window-function codes.
        /// </summary>
        private void Property_Value_Changed(object s, PropertyValueChangedEventArgs e)
        {
            string sCH1Win = "";
            string sCH2Win = "";
            // The four flag combinations give A only 0x01, B only 0x10, both 0x11 and neither 0.
            // For example, chA true with chB false gives 1. This path sets only the global, with
            // no SetInfo or GraphView.SetChannelMask call.
            if ((this.propertySet.chA) && (!this.propertySet.chB))
            {
                globleVariables.g_ChannelMask = 1;
            }
            else if ((!this.propertySet.chA) && (this.propertySet.chB))
            {
                globleVariables.g_ChannelMask = 0x10;
            }
            else if ((this.propertySet.chA) && (this.propertySet.chB))
            {
                globleVariables.g_ChannelMask = 0x11;
            }
            else
            {
                globleVariables.g_ChannelMask = 0;
            }
            myffTctrl1.setBkGraphColor(this.propertySet.BackColor);
            // Each change makes new width-1 pens from the current channel colours.
            myffTctrl1.GraphPen = new Pen(this.propertySet.chA_color, 1f);
            myffTctrl1.GraphPen2 = new Pen(this.propertySet.chB_color, 1f);
            sCH1Win = this.propertySet.Ch1WinFunValue;
            sCH2Win = this.propertySet.Ch2WinFunValue;
            // Names map to codes Hanning 0, Hamming 1, Blackman 2 and Rectangle 5. Any other
            // string, null included, takes the default and gets 5, the same as Rectangle.
            switch (sCH1Win)
            {
                case "Rectangle":
                    globleVariables.m_WinFun = 5;
                    break;

                case "Hanning":
                    globleVariables.m_WinFun = 0;
                    break;

                case "Hamming":
                    globleVariables.m_WinFun = 1;
                    break;

                case "Blackman":
                    globleVariables.m_WinFun = 2;
                    break;

                default:
                    globleVariables.m_WinFun = 5;
                    break;
            }
            // Same mapping for channel 2, stored in m_WinFun1.
            switch (sCH2Win)
            {
                case "Rectangle":
                    globleVariables.m_WinFun1 = 5;
                    break;

                case "Hanning":
                    globleVariables.m_WinFun1 = 0;
                    break;

                case "Hamming":
                    globleVariables.m_WinFun1 = 1;
                    break;

                case "Blackman":
                    globleVariables.m_WinFun1 = 2;
                    break;

                default:
                    globleVariables.m_WinFun1 = 5;
                    break;
            }
        }

        /// <summary>
        /// Each click grows the width by 1.5 only if the result stays under 20 times the panel
        /// width. With an 800 px panel, 10000 grows to 15000 because 15000 is below 16000, but
        /// 15000 stays put because 22500 would pass the cap.
        /// </summary>
        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            //zoom in time domain
            if (myffTctrl1.Width * 1.5 < (this.splitContainer2.Panel1.Width * 20))
            {
                // The cast truncates, so 333 * 1.5 = 499.5 becomes 499.
                myffTctrl1.Width = (int)(myffTctrl1.Width * 1.5);
            }
        }

        /// <summary>
        /// Shrinks by 0.7 but never below the panel width. With an 800 px panel, 2000 becomes 1400,
        /// while 1000 would give 700, so it snaps to 800 instead.
        /// </summary>
        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            //zoom out
            if ((this.splitContainer2.Panel1.Width) < myffTctrl1.Width * 0.7)
            {
                myffTctrl1.Width = (int)(myffTctrl1.Width * 0.7);
            }
            else
            {
                myffTctrl1.Width = this.splitContainer2.Panel1.Width;
            }
        }

        /// <summary>
        /// Toggles channel A from its bit in the mask. The off path disables math, clears bit 0x01
        /// and blanks channel A's deep-measure columns. The on path sets the bit and re-enables
        /// math only when both channels end up on. Both paths finish by handing the mask to
        /// GraphView.
        /// </summary>
        private void picBoxCHAon_Click(object sender, EventArgs e)
        {
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)//chA off
            {
                // Math needs both channels, so turning A off also resets g_MathFlag to 0 and sends
                // it to the graph.
                this.GraphView.SetadditemMathEnable(false);
                this.propertyGrid1.SelectedObject = this.propertySet;
                this.propertySet.m_Ch1 = true;
                this.propertySet.chA = false;
                // 0xfe clears only bit 0, so channel B's 0x10 survives; 0x11 becomes 0x10.
                globleVariables.g_ChannelMask &= 0xfe;
                globleVariables.g_MathFlag = 0;
                this.GraphView.SetMath(globleVariables.g_MathFlag);

                this.GraphView.SetCH1Blink(false);
                // The new mask goes to the storage header and to the driver together, so recording
                // and acquisition use the same channel set.
                this.m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                this.ljtStorage1.SetParameters(this.m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar, globleVariables.m_CurrentFreq, globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt, globleVariables.g_pBufferIndex, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                this.picBoxCHAon.BackgroundImage = Resources.CHA_OFF;
                this.picBxACDC_CHA.Enabled = false;

                this.panel1.Enabled = false;
                this.Ch1VoltageKnob.Enabled = false;
                // If the box was checked, unchecking it runs checkBoxTrig_CheckStateChanged, which
                // disables the hardware trigger.
                this.checkBoxTrig.Checked = false;
                if (globleVariables.g_bDeepmeasureOn)
                {
                    // Blanks sub-items 1 and 2 of the first g_nDeepshowCnt rows, so the list view
                    // must have at least that many items.
                    for (int i = 0; i < globleVariables.g_nDeepshowCnt; i++)
                    {
                        this.m_DeepMeasureListView.Items[i].SubItems[1].Text = " ";
                        this.m_DeepMeasureListView.Items[i].SubItems[2].Text = " ";
                    }
                }
            }
            else
            {
                this.propertyGrid1.SelectedObject = this.propertySet;
                this.propertySet.m_Ch1 = false;
                this.propertySet.chA = true;
                globleVariables.g_ChannelMask |= 1;
                this.GraphView.SetCH1Blink(true);
                // 0x11 means both channels are now on, the only case that offers the math item.
                if (globleVariables.g_ChannelMask == 0x11)
                {
                    this.GraphView.SetadditemMathEnable(true);
                }
                this.m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                this.ljtStorage1.SetParameters(this.m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar, globleVariables.m_CurrentFreq, globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt, globleVariables.g_pBufferIndex, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                this.picBoxCHAon.BackgroundImage = Resources.CHA_ON;
                this.panel1.Enabled = true;
                this.picBxACDC_CHA.Enabled = true;
                // The voltage knob is re-enabled only when g_DAQstate is 0; otherwise it stays
                // disabled.
                if (globleVariables.g_DAQstate == 0)
                {
                    this.Ch1VoltageKnob.Enabled = true;
                }
            }
            // Runs after either branch, so GraphView always receives the updated mask.
            this.GraphView.SetChannelMask(globleVariables.g_ChannelMask);
            this.picBoxCHAon.Update();
        }

        /// <summary>
        /// Flips channel A coupling between flag 1 (AC image) and flag 2 (DC image) through bit
        /// 0x10 of g_CtrlByte0, sent with command 0x94. Any other flag value changes neither
        /// hardware nor image, but the flag is still copied out below.
        /// </summary>
        private void picBxACDC_CHA_Click(object sender, EventArgs e)
        {
            if (this.m_chACoupleFlg == 1)
            {
                this.m_chACoupleFlg = 2;
                // Clear-then-set touches only bit 0x10 and keeps the other bits; 0x05 becomes
                // 0x15.
                globleVariables.g_CtrlByte0 &= 0xef;
                globleVariables.g_CtrlByte0 |= 0x10;
                // g_lockIO serialises control transfers with the other handlers and threads that
                // use the same lock.
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1);
                }
                this.picBxACDC_CHA.BackgroundImage = Resources.DC;
            }
            else
            {
                if (this.m_chACoupleFlg == 2)
                {
                    this.m_chACoupleFlg = 1;
                    // Clearing bit 0x10 alone selects the AC setting.
                    globleVariables.g_CtrlByte0 &= 0xef;
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1);
                    }
                    this.picBxACDC_CHA.BackgroundImage = Resources.AC;
                }
            }
            // Header and graph get the flag on every click, whichever branch ran.
            this.m_MystreamHead.ch1CoupleFlg = this.m_chACoupleFlg;
            this.picBxACDC_CHA.Update();
            this.GraphView.ChACoupleFlgcoders = this.m_chACoupleFlg;
        }

        /// <summary>
        /// Mirrors the channel A toggle for bit 0x10, blanking deep-measure columns 4 and 5. It
        /// also writes channel B's enable as bit 0 of g_CtrlByte1 with command 0x24.
        /// </summary>
        private void picBoxCHBon_Click(object sender, EventArgs e)
        {
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)//chB OFF
            {
                this.propertyGrid1.SelectedObject = this.propertySet;
                this.propertySet.m_Ch2 = true;
                this.propertySet.chB = false;
                // 0xef clears only bit 0x10, so 0x11 becomes 0x01.
                globleVariables.g_ChannelMask &= 0xef;
                globleVariables.g_MathFlag = 0;
                this.GraphView.SetadditemMathEnable(false);
                this.GraphView.SetMath(globleVariables.g_MathFlag);
                this.GraphView.SetCH2Blink(false);
                this.m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                this.ljtStorage1.SetParameters(this.m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar, globleVariables.m_CurrentFreq, globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt, globleVariables.g_pBufferIndex, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                this.picBoxCHBon.BackgroundImage = Resources.CHB_OFF;
                this.picBxACDC_CHB.Enabled = false;
                this.KnoBVolCH2.Enabled = false;
                // Bit 0 of g_CtrlByte1 follows channel B's on state. Only that bit is cleared, so
                // the coupling bit 0x10 in the same byte is kept in the transfer.
                globleVariables.g_CtrlByte1 &= 0xfe;
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
                if (globleVariables.g_bDeepmeasureOn)
                {
                    for (int i = 0; i < globleVariables.g_nDeepshowCnt; i++)
                    {
                        this.m_DeepMeasureListView.Items[i].SubItems[4].Text = " ";
                        this.m_DeepMeasureListView.Items[i].SubItems[5].Text = " ";
                    }
                }
            }
            else//chB ON
            {
                this.propertyGrid1.SelectedObject = this.propertySet;
                this.propertySet.m_Ch2 = false;
                this.propertySet.chB = true;
                globleVariables.g_ChannelMask |= 0x10;
                this.m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                this.ljtStorage1.SetParameters(this.m_MystreamHead);
                this.GraphView.SetCH2Blink(true);
                if (globleVariables.g_ChannelMask == 0x11)
                {
                    this.GraphView.SetadditemMathEnable(true);
                }
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar, globleVariables.m_CurrentFreq, globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt, globleVariables.g_pBufferIndex, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                this.picBoxCHBon.BackgroundImage = Resources.CHB_ON;
                this.picBxACDC_CHB.Enabled = true;
                this.KnoBVolCH2.Enabled = true;
                // Clear then set leaves bit 0 at 1 whatever it was, with the other bits unchanged.
                globleVariables.g_CtrlByte1 &= 0xfe;
                globleVariables.g_CtrlByte1 |= 1;
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
            }
            this.GraphView.SetChannelMask(globleVariables.g_ChannelMask);
            this.picBoxCHBon.Update();
        }

        /// <summary>
        /// Same coupling toggle as channel A, but on bit 0x10 of g_CtrlByte1 with command 0x24.
        /// That byte also carries channel B's enable bit, so every write sends both settings.
        /// </summary>
        private void picBxACDC_CHB_Click(object sender, EventArgs e)
        {
            if (this.m_chBCoupleFlg == 1)
            {
                this.m_chBCoupleFlg = 2;
                globleVariables.g_CtrlByte1 &= 0xef;
                globleVariables.g_CtrlByte1 |= 0x10;
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
                this.picBxACDC_CHB.BackgroundImage = Resources.DC;
            }
            else
            {
                if (this.m_chBCoupleFlg == 2)
                {
                    this.m_chBCoupleFlg = 1;
                    globleVariables.g_CtrlByte1 &= 0xef;
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                    }
                    this.picBxACDC_CHB.BackgroundImage = Resources.AC;
                }
            }
            this.m_MystreamHead.ch2CoupleFlg = this.m_chBCoupleFlg;
            this.picBxACDC_CHB.Update();
            this.GraphView.ChBCoupleFlgcoders = this.m_chBCoupleFlg;
        }

        /// <summary>
        /// Acts only while the button shows the single-trigger label; once it reads the wait text,
        /// clicks do nothing. It re-arms the hardware trigger in a fixed order: disable, 0x33,
        /// level byte, enable, 0x33. Only then does it turn reading back on.
        /// </summary>
        private void butTrigStart_Click(object sender, EventArgs e)
        {
            if (this.butTrigStart.Text == DstingsRes.StringTrigerType_Single)
            {
                GraphView.TriggerTime(1);
                byte tempTrgLevel;
                // In mode 2, reading is switched off and the pipe and buffer are cleared so old
                // samples don't reach the display. Reading resumes only after the trigger is
                // re-armed further down.
                if (2 == globleVariables.g_TrigMode)//normal trigger
                {
                    FineAdjustmentTime_r_reset(true);
                    lock (globleVariables.g_lockThis)
                    {
                        MyDLLimport.SetReadEnableOrNot(0);
                        MyDLLimport.ResetPipe();
                        MyDLLimport.CLearBuffer(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                    }
                    this.GraphView.Invalidate();
                }
                // Refresh repaints the button at once, before the blocking transfers that follow.
                this.butTrigStart.Text = DstingsRes.StringTriggerWait;
                this.butTrigStart.BackColor = Color.Orange;
                this.butTrigStart.ForeColor = Color.White;
                this.butTrigStart.Refresh();
                // Each transfer takes g_lockIO on its own, so other lock holders can run between
                // the steps, but the order of steps here is kept.
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0xe7, 0, 1);//Disable trigger
                }
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTransSimple(0x33);
                }
                // The level sent with command 0x16 is the byte GraphView computes from its trigger
                // line.
                tempTrgLevel = this.GraphView.GetTrigLevelByte0();
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x16, tempTrgLevel, 1);
                }
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0xe7, 1, 1);//Enable trigger
                }
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTransSimple(0x33);
                }
                MyDLLimport.SetReadEnableOrNot(1);
                // At knob index 1 or below, linear interpolation is forced if it is off, and flag
                // 1 records that it was forced. At higher indexes a forced setting is undone back
                // to sine. Turning the trigger off also clears the flag.
                if (globleVariables.g_knobSelect <= 1)
                {
                    if (!GraphView.m_LinearInterpolation)
                    {
                        m_bTrigStart_ClickSaveInterpolation = 1;
                        radioButLinearInterpo.Checked = true;
                    }
                }
                else
                {
                    if(1 == m_bTrigStart_ClickSaveInterpolation)
                    {
                        m_bTrigStart_ClickSaveInterpolation = 0;
                        radioButSineInterpo.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Switches between triggered and free-running modes. Both paths end by resetting the
        /// normal-trigger button and sending the new source, mode and edge to the driver with
        /// SetTrigInfo.
        /// </summary>
        private void checkBoxTrig_CheckStateChanged(object sender, EventArgs e)
        {
            // NormalTrigTimer is stopped before any state changes, and the 200 ms sleep blocks the
            // UI thread.
            NormalTrigTimer.Enabled = false;
            Thread.Sleep(200);
            if (this.checkBoxTrig.CheckState == CheckState.Checked)
            {
                // The first test passes for knob below 9, or knob 9 with time-base index 5 or
                // less, and sends hardware enable 0xe7,1. Knob 9 with index 6 or more instead sets
                // mode 2 and flushes buffers without 0xe7. Above 9, neither branch runs. For
                // example, knob 9 index 3 enables, while knob 9 index 7 selects mode 2.
                if ((globleVariables.g_knobSelect < 9) || ((globleVariables.g_knobSelect <= 9) && (globleVariables.g_comboTimeBaseSelectedIndex <= 5)))
                {
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(0xe7, 1, 1);//Enable trigger
                    }
                }
                else if ((globleVariables.g_knobSelect == 9) && (globleVariables.g_comboTimeBaseSelectedIndex >= 6))
                {
                    globleVariables.g_TrigMode = 2;
                    lock (globleVariables.g_lockThis)
                    {
                        MyDLLimport.SetReadEnableOrNot(0);
                        MyDLLimport.ResetPipe();
                        MyDLLimport.CLearBuffer(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                    }
                    this.GraphView.Invalidate();
                }
                this.butTrigStart.Enabled = true;
                this.butTrigNormal.Enabled = true;
                this.ButUpEdge.Enabled = true;
                this.DnEdge.Enabled = true;
                this.butAUTO.Enabled = false;
                this.GraphView.SetDrawTrigLevelOrNot(true);
                this.panel1.BackColor = Color.LightSkyBlue;
                // The trigger source is set to 2 on every enable.
                globleVariables.g_TrigSourceChan = 2;

                // The fine time adjustment and mouse-wheel trigger stay unavailable while
                // triggering is on, and come back in the off branch.
                this.trackBar_FineAdjustmentTime.Enabled = false;
                this.butFineAdjustmentTime_r.Enabled = false;

                GraphView.m_bMouseWheelTrigger = false;

                // Zeroes the first 0x16 (22) entries of m_refresh, so that array needs at least 22
                // elements, then redraws the list.
                for (int i = 0; i < 0x16; i++)
                {
                    globleVariables.m_refresh[i].Value = 0.0;
                }
                this.UpdateListValue();
            }
            else
            {
                // Turning off disables the hardware trigger first, then zeroes source and mode.
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0xe7, 0, 1);//Disable trigger
                }
                globleVariables.g_TrigSourceChan = 0;
                globleVariables.g_TrigMode = 0;
                this.panel1.BackColor = SystemColors.Control;
                this.GraphView.SetDrawTrigLevelOrNot(false);
                this.butTrigStart.Enabled = false;
                this.butTrigNormal.Enabled = false;
                this.ButUpEdge.Enabled = false;
                this.DnEdge.Enabled = false;
                this.butAUTO.Enabled = true;
                this.butTrigStart.Text = DstingsRes.StringTrigerType_Single;
                this.butTrigStart.BackColor = SystemColors.Control;
                this.butTrigStart.ForeColor = Color.Black;
                this.butTrigStart.Refresh();
                // Restores sine interpolation only if the single-trigger handler had forced
                // linear.
                if (1 == m_bTrigStart_ClickSaveInterpolation)
                {
                    m_bTrigStart_ClickSaveInterpolation = 0;
                    radioButSineInterpo.Checked = true;
                }

                this.trackBar_FineAdjustmentTime.Enabled = true;
                this.butFineAdjustmentTime_r.Enabled = true;

                GraphView.m_bMouseWheelTrigger = true;

                // Reading resumes under g_lockThis, the same lock that guards the buffer flushes.
                lock (globleVariables.g_lockThis)
                {
                    MyDLLimport.SetReadEnableOrNot(1);
                }
                // Resets the trigger position to 0 and redraws its line.
                GraphView.Triggersp = 0;
                GraphView.DrawTriggerLine();
                GraphView.TriggerTime(1);
            }
            // Clears the normal-trigger state on both paths, so a fresh enable never starts in
            // normal mode.
            m_bNormalTrig = false;
            this.butTrigNormal.BackColor = SystemColors.Control;
            this.butTrigNormal.Text = DstingsRes.StringTrigerType_norm;
            MyDLLimport.SetTrigInfo(globleVariables.g_TrigSourceChan, globleVariables.g_TrigMode, globleVariables.g_TrigEdgeFlag);
        }

        /// <summary>
        /// Selects edge flag 1 and sends command 0xc5 with value 0, highlighting this button.
        /// DnEdge does the opposite with flag 2 and value 1.
        /// </summary>
        private void ButUpEdge_Click(object sender, EventArgs e)
        {
            ButUpEdge.BackColor = Color.Bisque;
            DnEdge.BackColor = SystemColors.Control;
            globleVariables.g_TrigEdgeFlag = 1;
            // The edge goes into the stream header and storage as well as to the driver, so saved
            // data records it.
            m_MystreamHead.TrigEdge = globleVariables.g_TrigEdgeFlag;
            this.ljtStorage1.SetParameters(this.m_MystreamHead);
            MyDLLimport.SetTrigInfo(globleVariables.g_TrigSourceChan, globleVariables.g_TrigMode, globleVariables.g_TrigEdgeFlag);
            lock (globleVariables.g_lockIO)
            {
                MyDLLimport.USBCtrlTrans(0xc5, 0, 1);
            }
        }

        /// <summary>
        /// Counterpart of ButUpEdge_Click: flag 2 and value 1 with command 0xc5.
        /// </summary>
        private void DnEdge_Click(object sender, EventArgs e)
        {
            ButUpEdge.BackColor = SystemColors.Control;
            DnEdge.BackColor = Color.Bisque;
            globleVariables.g_TrigEdgeFlag = 2;
            m_MystreamHead.TrigEdge = globleVariables.g_TrigEdgeFlag;
            this.ljtStorage1.SetParameters(this.m_MystreamHead);
            MyDLLimport.SetTrigInfo(globleVariables.g_TrigSourceChan, globleVariables.g_TrigMode, globleVariables.g_TrigEdgeFlag);
            lock (globleVariables.g_lockIO)
            {
                MyDLLimport.USBCtrlTrans(0xc5, 1, 1);
            }
        }

        /// <summary>
        /// Starts the auto setup, but returns at once when g_DAQstate is -1 or no channel is on. It
        /// resets the auto state and sets the first active channel's voltage knob to index 0. It
        /// then reads a value with GetData and chooses a starting time level before starting
        /// autoTimer.
        /// </summary>
        private void butAUTO_Click(object sender, EventArgs e)
        {
            if ((globleVariables.g_DAQstate == -1) || (globleVariables.g_ChannelMask == 0))
            {
                return;
            }
            this.butAUTO.Enabled = false;
            this.m_autoprocedure = 0;
            this.m_curAutoLev = 0;
            this.m_AutoResFre = 0.0;
            this.m_curAutoLevTime = 0;
            this.m_AutoResHicMax = 0.0;
            // Channel A takes priority; with both on, only A's knob is reset and read.
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
            {
                this.Ch1VoltageKnob.setKnobSelect(0);
                this.Ch1VoltageKnob_MYSelectChangedevent2(0);
                this.Ch1VoltageKnob.Refresh();
            }
            else if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
            {
                this.KnoBVolCH2.setKnobSelect(0);
                this.KnoBVolCH2_MYSelectChangedevent(0);
                this.KnoBVolCH2.Refresh();
            }
            // Waits 50 ms after the knob change before reading.
            Thread.Sleep(50);
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
            {
                // Reads index 5 for channel A and index 0 for channel B.
                this.m_AutoResFre = MyDLLimport.GetData(5);
            }
            else if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
            {
                this.m_AutoResFre = MyDLLimport.GetData(0);
            }
            // A zero reading forces time-base index 5, level 0x20 and time level 5, then waits 300
            // ms. Otherwise the current knob index becomes the time level after a 100 ms wait.
            if (0.0 == this.m_AutoResFre)
            {
                this.TimeKnob_MYSelectChangedevent2(5);
                this.m_curAutoLev = 0x20;
                this.m_curAutoLevTime = 5;
                Thread.Sleep(300);
            }
            else
            {
                this.m_curAutoLevTime = (byte)globleVariables.g_knobSelect;
                Thread.Sleep(100);
            }
            // AutoReset makes the 50 ms Elapsed event repeat until something disables the timer.
            // The button stays disabled from the start of this handler.
            this.autoTimer.AutoReset = true;
            this.autoTimer.Interval = 50.0;
            this.autoTimer.Enabled = true;
        }
    }
}
