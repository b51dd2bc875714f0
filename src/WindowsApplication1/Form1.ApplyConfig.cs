/*
 * Sets up a two-channel acquisition form at startup and moves stored settings into both the GUI
 * and the device. When the window handle is created, device-change registration, DAQ events and
 * the loading form come first. Form1_Load then lays out the form and calls UIVariablesInit, which
 * reads the config file or falls back to SetupDefaultCFG. UIVariablesInit then runs PerformCfgUI
 * to set controls, the stream header and USB control bytes, and fills in fixed acquisition sizes
 * afterwards. PerformCfgIO pushes coupling, trigger source and edge straight to the device, and
 * Totally_stop_DAQ returns the shared globleVariables state to stopped. The control bytes
 * g_CtrlByte0 and g_CtrlByte1 are shared, and every USB write here is made while holding g_lockIO.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Management;
using WindowsApplication1.Properties;

namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs after OnHandleCreated has stored the handle and built the DAQ events. KnobMenuInit
        /// comes before UIVariablesInit, which sets the knob selections. The device-detect thread
        /// is started only after the configuration has been applied to the controls and control
        /// bytes.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            

            //指定视口类型的颜色
            Ch1VoltageKnob.setKnobColor(myknobctrl.LJTKNOB1.LJTKNOBTYPE.VOLTAGE1, "CH1(V)");
            KnoBVolCH2.setKnobColor(myknobctrl.LJTKNOB1.LJTKNOBTYPE.VOLTAGE2, "CH2(V)");
            TimeKnob.setKnobColor(myknobctrl.LJTKNOB1.LJTKNOBTYPE.TIME, "Time");

            ljtStorage1.SetModel("OSC802");


            // KeyPreview lets the form receive key events before the focused control does.
            this.KeyPreview = true;
            this.WindowState = FormWindowState.Maximized;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Ch1VoltageKnob.BackgroundImage = global::WindowsApplication1.Properties.Resources.VoktageKnobA001;
            KnoBVolCH2.BackgroundImage = global::WindowsApplication1.Properties.Resources.VoktageKnobA02081;
            adjustcontrol1.Visible = false;
            // Puts the splitter at the status strip's top edge, measured from the container's own
            // top, so the first panel reaches down to the status bar.
            splitContainer1.SplitterDistance = this.statusStrip1.Top - this.splitContainer1.Top;
            // Leaves the second panel 250 pixels wide, less the splitter width; for example, a
            // 1600-pixel container puts the splitter at 1350.
            splitContainer2.SplitterDistance = splitContainer2.Width - 250;
            KnobMenuInit();
            UIVariablesInit();
            StringInit();
            

            GraphView.SetSelectMeasureY(2);
            GraphView.SetSelectMeasureY2(2);
            GraphView.UpdateEpitome(0);
            GraphView.MainFrameLoaded();

            propertyGrid1.SelectedObject = propertySet;
            propertySet.BackColor = Color.FromArgb(255, 13, 33, 51);
            propertySet.chA_color = Color.FromArgb(6, 221, 238);
            propertySet.chB_color = Color.FromArgb(225, 225, 0);

            // The detection object receives this form, and its DoWork loop runs on the background
            // thread created below.
            this.DEVCheckObject = new DeviceDetectThread(this);
            DeviceThread = new System.Threading.Thread(DEVCheckObject.DoWork);//实例化线程，指定线程创建后要执行的方法  
            DeviceThread.IsBackground = true;  //设成后台线程，主线程退出时销毁此线程  
            DeviceThread.Start();         //开始线程  

            LoadingTimer.Enabled = true;
            // Device index 0 is passed to the native library before any acquisition starts.
            MyDLLimport.SpecifyDevIdx(0);

            GraphView.Focus();

            decodeControl1.setParentForm(this);
            axisRectbackgroundimageControl1.setParentForm(this);

            
            this.initMeasureMagnifyingGlass();

            // Both probe selectors start at their first entry, whatever the configuration held.
            this.comboBoxDifferentialProbe.SelectedIndex = 0;
            this.cobBoxCurrentProbes.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs each time the native window handle is created, which for a form is before Load. If
        /// the handle is recreated, every step here runs again, including building the DAQ events
        /// and showing a new loading form.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {


            base.OnHandleCreated(e);
            // The handle is kept in mRecipientHandle, and device-change registration is done here
            // because a window must already exist.
            mRecipientHandle = this.Handle;
            this.RegisterForDeviceChangeSYRERIA(true);

            BuildEventsForDAQ();
            // Acquisition starts at one data point per pixel, and Totally_stop_DAQ restores this
            // same value.
            globleVariables.g_GlobSetting_struc.g_dataNumPerPixar = 1;
            // This static switch covers the whole application. Controls no longer throw
            // InvalidOperationException under the debugger when touched from a thread that did not
            // create them, such as the device-detect thread started in Form1_Load.
            Control.CheckForIllegalCrossThreadCalls = false;

            // The same key string is passed to the graph view and to all three knobs.
            GraphView.GetStrings("samplekey00000000");
            KnoBVolCH2.GetStrings("samplekey00000000");
            Ch1VoltageKnob.GetStrings("samplekey00000000");
            TimeKnob.GetStrings("samplekey00000000");

            this.adjustcontrol1.SetParentThis(this);

            // The loading form receives this form and is kept on top. It is shown before Load
            // runs, and the rest of startup continues while it is visible.
            loadingForm = new Formloading(this);
            loadingForm.TopMost = true;
            loadingForm.WindowState = FormWindowState.Normal;
            loadingForm.Show();

            MeasureListViewInit();
            DeepMeasureListViewInit();
        }

        /// <summary>
        /// Unhooks the DAQ events, stops activeTimer and turns recording off. It sets g_DAQstate
        /// and g_DeviceOpenResult to -1, the same values UIVariablesInit starts with, so a stopped
        /// form matches a fresh one in these fields.
        /// </summary>
        public void Totally_stop_DAQ()
        {
            ReleaseEventsForDAQ();
            GraphView.SetInformationState("Stopped");
            m_StrCurrentState = "Stopped";
            this.startbut.Image = global::WindowsApplication1.Properties.Resources.startbar;
            globleVariables.g_DAQstate = -1;                       //采集状态栏信息
            globleVariables.g_DeviceOpenResult = -1;

            GraphView.LeftRightMVstate_started();

            globleVariables.g_GlobSetting_struc.g_dataNumPerPixar = 1;
            activeTimer.Enabled = false;
            ljtStorage1.SetRecordFunctional(false);

        }
        /// <summary>
        /// Called from UIVariablesInit only when ReadConfig returns false, and it fills the globals
        /// that PerformCfgUI reads next.
        /// </summary>
        private void SetupDefaultCFG()   //设置到用户设置文件不存在的情况下的GUI布局情况
        {
            globleVariables.g_knobSelect = 2;
            globleVariables.g_knobVolatageSelect = 0;
            globleVariables.g_scale = 10;

            globleVariables.g_knobVolatageSelect2 = 0;
            globleVariables.g_scale2 = 10;


            globleVariables.g_conbineChan = false;
            // Mask 1 sets only bit 0, the bit that PerformCfgUI's channel-A branch keeps with the
            // 0x01 mask, so channel B starts off.
            globleVariables.g_ChannelMask = 1;
            globleVariables.g_TrigMode = 0;
            globleVariables.g_comboNSSelectedIndex = 0;
            globleVariables.g_comboTimeBaseSelectedIndex = 0;
            globleVariables.g_TrigSourceChan = 0;
            // Coupling flag 2 is the value that PerformCfgUI turns into bit 4 set in the control
            // byte and the DC picture.
            m_chACoupleFlg = 2;
            m_chBCoupleFlg = 2;

            GraphView.SetDrawTrigLevel1OrNot(false);            //指定是否画出触发线
            GraphView.SetDrawTrigLevelOrNot(false);            //指定是否画出触发线
            GraphView.SetcekBoxThumbHide(1);                   //指定是否画出机械窗


            globleVariables.g_nDeepshowCnt = 50;
            GraphView.m_DeepMeasureshowCnt = 50;
            DeepmeasureOn.Checked = false;
            globleVariables.g_AcquisionMode = AcquisitionMode.NormalAcMode;
            cekBoxPrintMathAxis.Checked = true;


            // This call uses whatever g_TrigEdgeFlag holds at this point. UIVariablesInit then
            // sets the flag to 1 and calls SetTrigInfo again.
            MyDLLimport.SetTrigInfo(globleVariables.g_TrigSourceChan, globleVariables.g_TrigMode, globleVariables.g_TrigEdgeFlag);
        }

        /// <summary>
        /// Applies the current globals to the controls, stream header, storage, native SetInfo and
        /// USB control bytes. Channel B is handled before channel A, so SetParameters and SetInfo
        /// run once per channel, and the first call carries a mask in which only B's bit has been
        /// settled.
        /// </summary>
        private void PerformCfgUI()
        {
            comboTimeBase.SelectedIndex = globleVariables.g_comboTimeBaseSelectedIndex;
            GraphView.ChACoupleFlgcoders = m_chACoupleFlg;
            GraphView.ChBCoupleFlgcoders = m_chBCoupleFlg;
            if (m_chACoupleFlg == 2)
            {
                // Bit 4 (0x10) of g_CtrlByte0 carries channel A coupling: 0xEF clears it and flag
                // 2 sets it again, so 0x03 becomes 0x13. Flag 1 only clears the bit, and any other
                // flag sends nothing and keeps the old picture.
                globleVariables.g_CtrlByte0 &= (0XEF);
                globleVariables.g_CtrlByte0 |= (0x1 << 4);
                // Holding g_lockIO keeps this write from overlapping any other code that takes the
                // same lock around USB transfers.
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1);
                }
                m_MystreamHead.ch1CoupleFlg = m_chACoupleFlg;
                picBxACDC_CHA.BackgroundImage = global::WindowsApplication1.Properties.Resources.DC;
            }
            else if (m_chACoupleFlg == 1)
            {
                globleVariables.g_CtrlByte0 &= (0XEF);
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1);
                }
                m_MystreamHead.ch1CoupleFlg = m_chACoupleFlg;
                picBxACDC_CHA.BackgroundImage = global::WindowsApplication1.Properties.Resources.AC;
            }
            // Channel B uses the same bit 4, but in g_CtrlByte1, and writes to 0x24 instead of
            // 0x94.
            if (m_chBCoupleFlg == 2)
            {
                globleVariables.g_CtrlByte1 &= (0XEF);
                globleVariables.g_CtrlByte1 |= (0x1 << 4);
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
                m_MystreamHead.ch2CoupleFlg = m_chBCoupleFlg;
                picBxACDC_CHB.BackgroundImage = global::WindowsApplication1.Properties.Resources.DC;
            }
            else if (m_chBCoupleFlg == 1)
            {
                globleVariables.g_CtrlByte1 &= (0XEF);
                globleVariables.g_CtrlByte1 &= (0XEF);
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
                m_MystreamHead.ch2CoupleFlg = m_chBCoupleFlg;
                picBxACDC_CHB.BackgroundImage = global::WindowsApplication1.Properties.Resources.AC;
            }
            // Trigger controls are reset every time: the trigger line is hidden, only AUTO stays
            // enabled, and the single-trigger button goes back to its default text and colors.
            checkBoxTrig.Checked = false;                   //指定是否画出触发线
            GraphView.SetDrawTrigLevelOrNot(false);         //指定是否画出触发线
            butTrigStart.Enabled = false;
            butTrigNormal.Enabled = false;
            ButUpEdge.Enabled = false;
            DnEdge.Enabled = false;
            butAUTO.Enabled = true;
            butTrigStart.Text = DstingsRes.StringTrigerType_Single;
            butTrigStart.BackColor = System.Drawing.SystemColors.Control;
            butTrigStart.ForeColor = System.Drawing.Color.Black;

            // Knob positions come from the globals set by ReadConfig or SetupDefaultCFG.
            Ch1VoltageKnob.setKnobSelect(globleVariables.g_knobVolatageSelect);
            KnoBVolCH2.setKnobSelect(globleVariables.g_knobVolatageSelect2);
            TimeKnob.setKnobSelect(globleVariables.g_knobSelect);

            GraphView.SetChannelMask(globleVariables.g_ChannelMask);
            // When channel B is on, bit 0x10 is forced in the mask and the mask is published to
            // the stream header, storage and SetInfo. Bit 0 of g_CtrlByte1 is then set. The
            // voltage knob is enabled here only when g_DAQstate is 0.
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0)
            {
                propertyGrid1.SelectedObject = propertySet;
                propertySet.m_Ch2 = false;
                propertySet.chB = true;
                globleVariables.g_ChannelMask |= 0x10;

                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                GraphView.SetCH2Blink(true);
                ljtStorage1.SetParameters(m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                    globleVariables.m_CurrentFreq, globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt,
                    globleVariables.g_pBufferIndex, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                picBoxCHBon.BackgroundImage = global::WindowsApplication1.Properties.Resources.CHB_ON;
                picBxACDC_CHB.Enabled = true;
                if (globleVariables.g_DAQstate == 0)
                {
                    KnoBVolCH2.Enabled = true;
                }

                // Bit 0 of g_CtrlByte1 holds channel B on or off and goes to the same 0x24 target
                // as B's coupling bit, for example 0x10 becomes 0x11.
                globleVariables.g_CtrlByte1 &= 0xFE;
                globleVariables.g_CtrlByte1 |= 1;
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
            }
            else
            {
                propertyGrid1.SelectedObject = propertySet;
                propertySet.m_Ch2 = true;
                propertySet.chB = false;

                // Clearing 0x10 leaves channel A's bit alone. Math is switched off whenever either
                // channel is off, which matches the 0x11 test below.
                globleVariables.g_ChannelMask &= 0xEF;

                globleVariables.g_MathFlag = 0;
                GraphView.SetMath(globleVariables.g_MathFlag);

                GraphView.SetCH2Blink(false);
                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                ljtStorage1.SetParameters(m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                    globleVariables.m_CurrentFreq, globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt,
                    globleVariables.g_pBufferIndex, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                picBoxCHBon.BackgroundImage = global::WindowsApplication1.Properties.Resources.CHB_OFF;
                picBxACDC_CHB.Enabled = false;
                KnoBVolCH2.Enabled = false;

                globleVariables.g_CtrlByte1 &= 0xFE;
                globleVariables.g_CtrlByte1 &= 0xFE;
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
            }
            // Channel A mirrors channel B using bit 0x01 but sends no USB control byte. panel1 and
            // the AC/DC picture follow the channel state.
            if ((globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0)
            {
                propertyGrid1.SelectedObject = propertySet;
                propertySet.m_Ch1 = false;
                propertySet.chA = true;
                globleVariables.g_ChannelMask |= 0x01;
                GraphView.SetCH1Blink(true);
                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                ljtStorage1.SetParameters(m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                    globleVariables.m_CurrentFreq, globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt,
                    globleVariables.g_pBufferIndex, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                picBoxCHAon.BackgroundImage = global::WindowsApplication1.Properties.Resources.CHA_ON;
                panel1.Enabled = true;
                picBxACDC_CHA.Enabled = true;
                if (globleVariables.g_DAQstate == 0)
                {
                    Ch1VoltageKnob.Enabled = true;
                }
            }
            else
            {
                propertyGrid1.SelectedObject = propertySet;
                propertySet.m_Ch1 = true;
                propertySet.chA = false;
                globleVariables.g_ChannelMask &= 0xFE;

                globleVariables.g_MathFlag = 0;
                GraphView.SetMath(globleVariables.g_MathFlag);

                GraphView.SetCH1Blink(false);
                m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
                ljtStorage1.SetParameters(m_MystreamHead);
                MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar,
                    globleVariables.m_CurrentFreq, globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt,
                    globleVariables.g_pBufferIndex, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
                picBoxCHAon.BackgroundImage = global::WindowsApplication1.Properties.Resources.CHA_OFF;
                panel1.Enabled = false;
                picBxACDC_CHA.Enabled = false;
                Ch1VoltageKnob.Enabled = false;
            }
            // Math can be added only when the mask is exactly 0x11, with both channel bits and
            // nothing else; a mask of 0x01 or 0x10 disables it.
            if (globleVariables.g_ChannelMask == 0x11)
            {
                GraphView.SetadditemMathEnable(true);
            }
            else
            {
                GraphView.SetadditemMathEnable(false);
            }

            // bxxx copies a plain bool, so it is never null. Each branch sets Checked only when
            // the radio for that mode is not already checked. An unknown mode checks the Normal
            // radio without changing g_AcquisionMode.
            bool? bxxx = radioAcqMod_PP.Checked;
            if (AcquisitionMode.NormalAcMode == globleVariables.g_AcquisionMode)
            {

                bxxx = radioAcqMod_Normal.Checked;
                if (bxxx != null && (bool)(bxxx == true))
                {
                }
                else
                {
                    radioAcqMod_Normal.Checked = true;
                }
            }
            else if (AcquisitionMode.P2PAcMode == globleVariables.g_AcquisionMode)
            {
                bxxx = radioAcqMod_PP.Checked;
                if (bxxx != null && (bool)(bxxx == true))
                {
                }
                else
                {
                    radioAcqMod_PP.Checked = true;
                }
            }
            else if (AcquisitionMode.HighResAcMode == globleVariables.g_AcquisionMode)
            {
                bxxx = radioHighResAcMode.Checked;
                if (bxxx != null && (bool)(bxxx == true))
                {
                }
                else
                {
                    radioHighResAcMode.Checked = true;
                }
            }
            else
            { 
                radioAcqMod_Normal.Checked = true;
            }
            //微调 只存RCHA志
            FineAdjustmentTime_r_reset(false);
            FineAdjustmentchA_r_reset(false);
            FineAdjustmentchB_r_reset(false);
            // Probe factors map to combo indices 1→0, 10→1 and 100→2, and any other factor leaves
            // the current selection as it was. Channel B below uses the same mapping.
            if (1 == m_ch1ProbeX)
            {
                comboBoxProbechA.SelectedIndex = 0;
            }
            else if (10 == m_ch1ProbeX)
            {
                comboBoxProbechA.SelectedIndex = 1;
            }
            else if (100 == m_ch1ProbeX)
            {
                comboBoxProbechA.SelectedIndex = 2;
            }
            if (1 == m_ch2ProbeX)
            {
                comboBoxProbechB.SelectedIndex = 0;
            }
            else if (10 == m_ch2ProbeX)
            {
                comboBoxProbechB.SelectedIndex = 1;
            }
            else if (100 == m_ch2ProbeX)
            {
                comboBoxProbechB.SelectedIndex = 2;
            }

            //这里先擦除math图形并且关系FFT选择
            GraphView.SetMath(globleVariables.g_MathFlag);
            // Both FFT selectors go back to index 0 after math has been redrawn from g_MathFlag.
            comboBoxFFTAaltit.SelectedIndex = 0;
            comboBoxFFTBaltit.SelectedIndex = 0;
            
        }

        /// <summary>
        /// Replays the stored knob selections through the knob change handlers, then resends
        /// coupling, trigger source and trigger edge. The coupling block gives the same byte values
        /// as the one in PerformCfgUI.
        /// </summary>
        private void PerformCfgIO()         //根据参数设置IO进而配置FPGA状态
        {
            TimeKnob_MYSelectChangedevent2(globleVariables.g_knobSelect);
            Ch1VoltageKnob_MYSelectChangedevent2(globleVariables.g_knobVolatageSelect);
            KnoBVolCH2_MYSelectChangedevent(globleVariables.g_knobVolatageSelect2);

            GraphView.ChACoupleFlgcoders = m_chACoupleFlg;          //用于同步DC状态
            GraphView.ChBCoupleFlgcoders = m_chBCoupleFlg;          //用于同步DC状态
            if (m_chACoupleFlg == 2)
            {
                globleVariables.g_CtrlByte0 &= (0XEF);
                globleVariables.g_CtrlByte0 |= (0x1 << 4);
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1);
                }
                m_MystreamHead.ch1CoupleFlg = m_chACoupleFlg;
                picBxACDC_CHA.BackgroundImage = global::WindowsApplication1.Properties.Resources.DC;
            }
            else if (m_chACoupleFlg == 1)
            {
                globleVariables.g_CtrlByte0 &= (0XEF);
                globleVariables.g_CtrlByte0 &= (0XEF);
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x94, globleVariables.g_CtrlByte0, 1);
                }
                m_MystreamHead.ch1CoupleFlg = m_chACoupleFlg;
                picBxACDC_CHA.BackgroundImage = global::WindowsApplication1.Properties.Resources.AC;
            }
            if (m_chBCoupleFlg == 2)
            {
                globleVariables.g_CtrlByte1 &= (0XEF);
                globleVariables.g_CtrlByte1 |= (0x1 << 4);
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
                m_MystreamHead.ch2CoupleFlg = m_chBCoupleFlg;
                picBxACDC_CHB.BackgroundImage = global::WindowsApplication1.Properties.Resources.DC;
            }
            else if (m_chBCoupleFlg == 1)
            {
                globleVariables.g_CtrlByte1 &= (0XEF);
                globleVariables.g_CtrlByte1 &= (0XEF);
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0x24, globleVariables.g_CtrlByte1, 1);
                }
                m_MystreamHead.ch2CoupleFlg = m_chBCoupleFlg;
                picBxACDC_CHB.BackgroundImage = global::WindowsApplication1.Properties.Resources.AC;
            }
            // Trigger source 2 writes 1 to 0xE7, and every other source value writes 0.
            if (globleVariables.g_TrigSourceChan == 2)
            {
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0xE7, 1, 1);
                }
            }
            else
            {
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0xE7, 0, 1);
                }
            }
            // Edge flag 1 sends 0 and flag 2 sends 1 to 0xC5, so the device value is the flag
            // minus one. Any other flag sends nothing.
            if (globleVariables.g_TrigEdgeFlag == 1)
            {
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0xC5, 0, 1);
                }
            }
            else if (globleVariables.g_TrigEdgeFlag == 2)
            {
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTrans(0xC5, 1, 1);
                }
            }
        }
        /// <summary>
        /// Called from Form1_Load after KnobMenuInit. It loads the config or defaults first, runs
        /// PerformCfgUI next, and then sets the fixed sizes and header fields. PerformCfgUI
        /// therefore passes SetInfo whatever g_pBufferIndex and g_ReadDataCount held before they
        /// are assigned below.
        /// </summary>
        private void UIVariablesInit()
        {
            globleVariables.g_storageState = 0;
            ljtStorage1.Visible = true;
            butStorageStop.Enabled = false;
            // Only a false return from ReadConfig brings in the defaults; on true, the globals it
            // set are used as they are.
            if (false == ReadConfig(m_Myfilepath))
            {
                SetupDefaultCFG();
            }
            panel1.BackColor = System.Drawing.SystemColors.Control;
            panel7.BackColor = System.Drawing.SystemColors.Control;
            this.panelCurrentProbes.BackColor = System.Drawing.SystemColors.Control;

            PerformCfgUI();

            // g_DAQstate is reset to -1 after PerformCfgUI has already tested it against 0, so the
            // knob enabling further down depends on the channel mask alone.
            globleVariables.g_pBufferIndex = 10;
            globleVariables.g_DeviceOpenResult = -1;
            globleVariables.g_DeviceOpenResult2 = -1;
            globleVariables.g_DAQstate = -1;
            // 131072 bytes is 128 KiB (2^17) per USB read, and the same value is stored as
            // dataNumOneShot in the stream header.
            globleVariables.g_GlobSetting_struc.g_ReadDataCount = 131072;  //每次从USB读取数据的字节数
            globleVariables.g_GlobSetting_struc.g_PixarNum4ChartZone = 500;  //设置每个绘图波形的像素点;
            globleVariables.g_GlobSetting_struc.g_DisplayDataCount = 500;
            this.Text = "  "+Form1.m_model + globleVariables.g_Version;
            globleVariables.g_TrigEdgeFlag = 1;                 //设置默认为上升沿触发
            // The button highlight follows g_TrigEdgeFlag = 1: ButUpEdge is colored and DnEdge
            // stays plain.
            ButUpEdge.BackColor = System.Drawing.Color.Bisque;
            DnEdge.BackColor = System.Drawing.SystemColors.Control;
            startbut.BackgroundImage = global::WindowsApplication1.Properties.Resources.startbar;
            globleVariables.g_RangeY = 0.5;
            globleVariables.g_RangeY2 = 0.5;

            m_MystreamHead.channelMask = globleVariables.g_ChannelMask;
            m_MystreamHead.KnobSelect = (byte)globleVariables.g_knobSelect;
            m_MystreamHead.KnobVoltageSelect = (byte)globleVariables.g_knobVolatageSelect;
            m_MystreamHead.TrigChan = globleVariables.g_TrigSourceChan;
            // The header starts with zero-level 0 and amplitude 1 for both channels and one point
            // per pixel, matching g_dataNumPerPixar from OnHandleCreated.
            m_MystreamHead.chan0ZeroLevel = 0;
            m_MystreamHead.chan1ZeroLevel = 0;
            m_MystreamHead.chan0Amp = 1;
            m_MystreamHead.chan1Amp = 1;
            m_MystreamHead.dataNumOneShot = globleVariables.g_GlobSetting_struc.g_ReadDataCount;
            m_MystreamHead.dataNumPerPixar = 1;
           
            
            m_MystreamHead.TrigeMode = globleVariables.g_TrigMode;
            m_MystreamHead.TrigEdge = globleVariables.g_TrigEdgeFlag;
            ljtStorage1.SetParameters(m_MystreamHead);
            // This second SetTrigInfo call, after the one in SetupDefaultCFG, now carries edge
            // flag 1.
            MyDLLimport.SetTrigInfo(globleVariables.g_TrigSourceChan, globleVariables.g_TrigMode, globleVariables.g_TrigEdgeFlag);
            GraphView.SetAxisX(0f, 1f, "us", 1);
            ljtStorage1.SetRecordFunctional(false);
            // The knobs are enabled here after PerformCfgUI, a voltage knob only while its
            // channel is on in the channel mask.
            Ch1VoltageKnob.Enabled = (globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0;
            KnoBVolCH2.Enabled = (globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0;
            TimeKnob.Enabled = true;

            // The FFT control covers splitContainer2's first panel and is 20 pixels shorter than
            // the container. adjustcontrol1 sits 69 pixels right of tabMain's left edge, with its
            // bottom 133 pixels above tabMain's bottom; for example, Bottom 900 and Height 200
            // give Top 567.
            this.myffTctrl1.Left = this.splitContainer2.Panel1.Left;
            this.myffTctrl1.Top = this.splitContainer2.Panel1.Top;
            this.myffTctrl1.Width = this.splitContainer2.Panel1.Width;
            this.myffTctrl1.Height = this.splitContainer2.Height - 20;
            adjustcontrol1.Left = this.tabMain.Left + 69;
            adjustcontrol1.Top = this.tabMain.Bottom - this.adjustcontrol1.Height - 133;
        }
    }
}
