/*
 * Brings the acquisition device into a working state and toggles data acquisition between running
 * and paused. FunctionVariablesInit programs the PWM output through USB control transfers and
 * reads the per-range zero and scale calibration bytes into globleVariables. It shows them in
 * adjustcontrol1 and hands them to the graph view, to the native library through SetInfo and to
 * the storage control through m_MystreamHead. start_pause_DAQ, reached from start_Click, uses
 * g_DAQstate to pick a direction: pausing suspends ReadThread and disables the controls, while
 * starting opens the device if needed, runs FunctionVariablesInit, then starts or resumes
 * ReadThread. Calls to USBCtrlTrans and USBCtrlTransSimple are made while holding g_lockIO.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using System.IO;//for file
using System.Threading;

using System.Windows;

using System.Timers;


namespace WindowsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must run after the device is open, because every step talks to it. It programs the PWM,
        /// reads the calibration, shows it in the adjust panel, then pushes the 1V-range zero and
        /// scale into the graph view, the native library and the storage header.
        /// </summary>
        private void FunctionVariablesInit()
        {
            //initialize for PWM out      
            ulong pwmPeriod = 12000000 / (m_FreOutPWM + 1);
            // The period is capped at 65500 so that pwmPeriod / 4 stays small and the int cast
            // below cannot overflow. For example, m_FreOutPWM = 0 gives 12000000, which is clamped
            // to 65500, so 65500 / 4 = 16375 is subtracted.
            if (pwmPeriod > 65500)
                pwmPeriod = 65500;
            // The cast binds before the division, so this computes 65535 - ((int)pwmPeriod) / 4.
            // For example, m_FreOutPWM = 999 gives a period of 12000 and CCR1 = 65535 - 3000 =
            // 62535.
            int CCR1 = 65535 - (int)pwmPeriod/4; 
            int CCR2 = 65535 - (int)pwmPeriod/4; 
            // Splits each compare value into two bytes for the one-byte transfers. For example,
            // 62535 = 0xF447 gives a high byte of 0xF4 (244) and a low byte of 0x47 (71).
            UInt16 High_reser_reg = (UInt16)(((UInt16)(CCR1 & 0xFF00)) >> 8);
            UInt16 Low_reser_reg = (UInt16)((UInt16)CCR1 & 0x00FF);
            UInt16 High_reser_reg2 = (UInt16)(((UInt16)(CCR2 & 0xFF00)) >> 8);
            UInt16 Low_reser_reg2 = (UInt16)((UInt16)CCR2 & 0x00FF);
            // Holding g_lockIO keeps this sequence of register writes from interleaving with other
            // USB transfers made under the same lock.
            lock (globleVariables.g_lockIO)
            {
                MyDLLimport.USBCtrlTrans(0x76, High_reser_reg2, 1);
                MyDLLimport.USBCtrlTrans(0x77, Low_reser_reg2, 1);
                MyDLLimport.USBCtrlTrans(0x78, High_reser_reg, 1);
                MyDLLimport.USBCtrlTrans(0x79, Low_reser_reg, 1);
                MyDLLimport.USBCtrlTrans(0x63, 4, 1);//复用引脚1输出通道
                MyDLLimport.USBCtrlTransSimple(0x75);//pwn out
            }
            //initialize for function change
            globleVariables.g_FuncIndex = 0;
            // The oscilloscope page is added only when it is missing, so running this method again
            // does not add the page a second time.
            if (!tabMain.Controls.Contains(this.OsillagraphPg))
                tabMain.Controls.Add(this.OsillagraphPg);

            //initialize for adjust para
            lock (globleVariables.g_lockIO)
            {
                // Each call reads one calibration byte, selected by its second argument. The zero
                // values are kept as they are read.
                globleVariables.g_VbiasZero01v = MyDLLimport.USBCtrlTrans(0x90, 1, 1);
                globleVariables.g_VbiasZero11v = MyDLLimport.USBCtrlTrans(0x90, 2, 1);
                // Subtracting 128 centres the byte on zero. For example, a reading of 130 is
                // stored as 2 and a reading of 120 as -8.
                globleVariables.m_ZrroUniInt = MyDLLimport.USBCtrlTrans(0x90, 5, 1)-128;
                // Each scale is stored as the byte times 2 / 255, so a reading of 255 gives 2.0
                // and 128 gives about 1.004.
                globleVariables.g_VbiasScale_1V_ch0 = MyDLLimport.USBCtrlTrans(0x90, 3, 1) * 2.0f / 255.0f;  
                globleVariables.g_VbiasScale_200mV_ch0 = MyDLLimport.USBCtrlTrans(0x90, 6, 1) * 2.0f / 255.0f;  
                globleVariables.g_VbiasScale_1V_ch1 = MyDLLimport.USBCtrlTrans(0x90, 4, 1) * 2.0f / 255.0f;  
                globleVariables.g_VbiasScale_200mV_ch1 = MyDLLimport.USBCtrlTrans(0x90, 7, 1) * 2.0f / 255.0f;  
                globleVariables.g_VbiasScale_500mV_ch0 = MyDLLimport.USBCtrlTrans(0x90, 8, 1) * 2.0f / 255.0f;
                globleVariables.g_VbiasScale_100mV_ch0 = MyDLLimport.USBCtrlTrans(0x90, 9, 1) * 2.0f / 255.0f;
                globleVariables.g_VbiasScale_50mV_ch0 = MyDLLimport.USBCtrlTrans(0x90, 10, 1) * 2.0f / 255.0f;
                globleVariables.g_VbiasScale_20mV_ch0 = MyDLLimport.USBCtrlTrans(0x90, 42, 1) * 2.0f / 255.0f;
                globleVariables.g_VbiasScale_500mV_ch1 = MyDLLimport.USBCtrlTrans(0x90, 11, 1) * 2.0f / 255.0f;
                globleVariables.g_VbiasScale_100mV_ch1 = MyDLLimport.USBCtrlTrans(0x90, 12, 1) * 2.0f / 255.0f;
                globleVariables.g_VbiasScale_50mV_ch1 = MyDLLimport.USBCtrlTrans(0x90, 13, 1) * 2.0f / 255.0f;
                globleVariables.g_VbiasScale_20mV_ch1 = MyDLLimport.USBCtrlTrans(0x90, 45, 1) * 2.0f / 255.0f;
                
                globleVariables.g_VbiasZero0500mv = MyDLLimport.USBCtrlTrans(0x90, 14, 1);
                globleVariables.g_VbiasZero1500mv = MyDLLimport.USBCtrlTrans(0x90, 15, 1);

                globleVariables.g_VbiasZero050mv = MyDLLimport.USBCtrlTrans(0x90, 16, 1); 
                globleVariables.g_VbiasZero020mv = MyDLLimport.USBCtrlTrans(0x90, 160, 1);
                globleVariables.g_VbiasZero150mv = MyDLLimport.USBCtrlTrans(0x90, 17, 1);  
                globleVariables.g_VbiasZero120mv = MyDLLimport.USBCtrlTrans(0x90, 161, 1); 

                globleVariables.g_VbiasZero0100mv = MyDLLimport.USBCtrlTrans(0x90, 18, 1);
                globleVariables.g_VbiasZero0200mv = MyDLLimport.USBCtrlTrans(0x90, 20, 1);
                globleVariables.g_VbiasZero1200mv = MyDLLimport.USBCtrlTrans(0x90, 21, 1);
                if (globleVariables.g_VbiasZero1200mv <= 100)
                    globleVariables.g_VbiasZero1200mv = globleVariables.g_VbiasZero1200mv + 90;
                else
                    globleVariables.g_VbiasZero1200mv = globleVariables.g_VbiasZero1500mv;
                globleVariables.g_VbiasZero1100mv = MyDLLimport.USBCtrlTrans(0x90, 19, 1);            
            }
            
            //显示出来
            adjustcontrol1.textBoxCH1zero.Text = Convert.ToString(globleVariables.g_VbiasZero01v, 10);
            adjustcontrol1.textBoxCH2zero.Text = Convert.ToString(globleVariables.g_VbiasZero11v, 10);

            adjustcontrol1.ch0_zero_500mv.Text = Convert.ToString(globleVariables.g_VbiasZero0500mv, 10);
            adjustcontrol1.ch1_zero_500mv.Text = Convert.ToString(globleVariables.g_VbiasZero1500mv, 10);
            adjustcontrol1.ch0_zero_100mv.Text = Convert.ToString(globleVariables.g_VbiasZero0100mv, 10);
            adjustcontrol1.ch1_zero_100mv.Text = Convert.ToString(globleVariables.g_VbiasZero1100mv, 10);

            adjustcontrol1.zero050mv.Text = Convert.ToString(globleVariables.g_VbiasZero050mv, 10); ;
            adjustcontrol1.zero150mv.Text = Convert.ToString(globleVariables.g_VbiasZero150mv, 10); ; 
            adjustcontrol1.zero020mv.Text = Convert.ToString(globleVariables.g_VbiasZero020mv, 10); ;
            adjustcontrol1.zero120mv.Text = Convert.ToString(globleVariables.g_VbiasZero120mv, 10); ; 

            adjustcontrol1.textBox4.Text=Convert.ToString(globleVariables.m_ZrroUniInt, 10);

            // Each scale holds a calibration byte b as the float b * 2 / 255. For every b from 0
            // to 255 this product gives b back exactly, so the truncating byte cast shows b.
            byte scale_ch0 = (byte)(globleVariables.g_VbiasScale_1V_ch0 * 255.0 / 2.0);
            byte scale_ch1 = (byte)(globleVariables.g_VbiasScale_1V_ch1 * 255.0 / 2.0);
            byte x1_scale_ch0 = (byte)(globleVariables.g_VbiasScale_200mV_ch0 * 255.0 / 2.0);
            byte x1_scale_ch1 = (byte)(globleVariables.g_VbiasScale_200mV_ch1 * 255.0 / 2.0);
            byte scale_ch0_500mv = (byte)(globleVariables.g_VbiasScale_500mV_ch0 * 255.0 / 2.0);
            byte scale_ch1_500mv = (byte)(globleVariables.g_VbiasScale_500mV_ch1 * 255.0 / 2.0);
            byte scale_ch0_100mv = (byte)(globleVariables.g_VbiasScale_100mV_ch0 * 255.0 / 2.0);
            byte scale_ch1_100mv = (byte)(globleVariables.g_VbiasScale_100mV_ch1 * 255.0 / 2.0);
            byte scale_ch0_50mv = (byte)(globleVariables.g_VbiasScale_50mV_ch0 * 255.0 / 2.0);
            byte scale_ch1_50mv = (byte)(globleVariables.g_VbiasScale_50mV_ch1 * 255.0 / 2.0);
            byte scale_ch0_20mv = (byte)(globleVariables.g_VbiasScale_20mV_ch0 * 255.0 / 2.0);
            byte scale_ch1_20mv = (byte)(globleVariables.g_VbiasScale_20mV_ch1 * 255.0 / 2.0);

            adjustcontrol1.textBoxCH1scale.Text = Convert.ToString(scale_ch0, 10);
            adjustcontrol1.textBoxCH2scale.Text = Convert.ToString(scale_ch1, 10);
            adjustcontrol1.textX1CH0.Text = Convert.ToString(x1_scale_ch0, 10);
            adjustcontrol1.textX1CH1.Text = Convert.ToString(x1_scale_ch1, 10);

            adjustcontrol1.ch0scale500mv.Text = Convert.ToString(scale_ch0_500mv, 10);
            adjustcontrol1.ch1Scale500mv.Text = Convert.ToString(scale_ch1_500mv, 10);
            adjustcontrol1.ch0_100mv.Text = Convert.ToString(scale_ch0_100mv, 10);
            adjustcontrol1.ch1_100mv.Text = Convert.ToString(scale_ch1_100mv, 10);
            adjustcontrol1.ch0_50mv.Text = Convert.ToString(scale_ch0_50mv, 10);
            adjustcontrol1.ch1_50mv.Text = Convert.ToString(scale_ch1_50mv, 10);
            adjustcontrol1.ch0_20mv.Text = Convert.ToString(scale_ch0_20mv, 10);
            adjustcontrol1.ch1_20mv.Text = Convert.ToString(scale_ch1_20mv, 10);


            // Acquisition starts on the 1V range, so its zeros and scales become the active values
            // used by the graph view and the native library below.
            globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero01v;
            globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero11v;

         

            globleVariables.g_CurrentScale_ch0 = globleVariables.g_VbiasScale_1V_ch0; 
            globleVariables.g_CurrentScale_ch1 = globleVariables.g_VbiasScale_1V_ch1; 
            
            // Runs before the zeros and SetInfo are pushed, so the sampling configuration is set
            // first.
            PerformCfgIO(); //设置AD采样频率
            GraphView.SetZero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1);//设置示波器零点
            MyDLLimport.SetInfo(globleVariables.g_GlobSetting_struc.g_dataNumPerPixar, globleVariables.m_CurrentFreq, 
                globleVariables.g_ChannelMask, globleVariables.m_ZrroUniInt, globleVariables.g_pBufferIndex, 
                globleVariables.g_GlobSetting_struc.g_ReadDataCount);
            // The Y span of each channel is its base range times that channel's active scale. For
            // example, g_RangeY = 100 with a scale of 1.0 gives 100.
            GraphView.SetRangeY(globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0, globleVariables.g_RangeY2 * globleVariables.g_CurrentScale_ch1);
            
            // Copies every zero and scale into the stream header, so that the storage control gets
            // the whole calibration set through SetParameters.
            m_MystreamHead.VbiasZero01v = globleVariables.g_VbiasZero01v;
            m_MystreamHead.VbiasZero11v = globleVariables.g_VbiasZero11v;

            m_MystreamHead.VbiasZero0500mv = globleVariables.g_VbiasZero0500mv;
            m_MystreamHead.VbiasZero1500mv = globleVariables.g_VbiasZero1500mv;

            m_MystreamHead.VbiasZero0100mv = globleVariables.g_VbiasZero0100mv;
            m_MystreamHead.VbiasZero0200mv = globleVariables.g_VbiasZero0200mv;
            m_MystreamHead.VbiasZero1200mv = globleVariables.g_VbiasZero1200mv;
            m_MystreamHead.VbiasZero1100mv = globleVariables.g_VbiasZero1100mv;

            m_MystreamHead.VbiasZero050mv = globleVariables.g_VbiasZero050mv;
            m_MystreamHead.VbiasZero150mv = globleVariables.g_VbiasZero150mv;
            m_MystreamHead.VbiasZero020mv = globleVariables.g_VbiasZero020mv;
            m_MystreamHead.VbiasZero120mv = globleVariables.g_VbiasZero120mv;

            m_MystreamHead.Vscale_1v_ch0 = globleVariables.g_VbiasScale_1V_ch0;
            m_MystreamHead.Vscale_1v_ch1 = globleVariables.g_VbiasScale_1V_ch1;
            m_MystreamHead.Vscale_500mv_ch0 = globleVariables.g_VbiasScale_500mV_ch0;
            m_MystreamHead.Vscale_500mv_ch1 = globleVariables.g_VbiasScale_500mV_ch1;
            m_MystreamHead.Vscale_200mv_ch0 = globleVariables.g_VbiasScale_200mV_ch0;
            m_MystreamHead.Vscale_200mv_ch1 = globleVariables.g_VbiasScale_200mV_ch1;
            m_MystreamHead.Vscale_100mv_ch0 = globleVariables.g_VbiasScale_100mV_ch0;
            m_MystreamHead.Vscale_100mv_ch1 = globleVariables.g_VbiasScale_100mV_ch1;
            m_MystreamHead.Vscale_50mv_ch0 = globleVariables.g_VbiasScale_50mV_ch0;
            m_MystreamHead.Vscale_50mv_ch1 = globleVariables.g_VbiasScale_50mV_ch1;
            m_MystreamHead.Vscale_20mv_ch0 = globleVariables.g_VbiasScale_20mV_ch0;
            m_MystreamHead.Vscale_20mv_ch1 = globleVariables.g_VbiasScale_20mV_ch1;
            ljtStorage1.SetParameters(m_MystreamHead);
         }

        /// <summary>
        /// The message text depends on m_DeviceEnumState, and any other state leaves it empty. The
        /// main form is shown again only when the dialog returns OK, and the dialog is disposed in
        /// either case.
        /// </summary>
        public void ThrowErrorDlg()
        {
            string message="";
            FormStartNotice StartDialog = new FormStartNotice();
            StartDialog.StartPosition = FormStartPosition.CenterScreen;
            if (m_DeviceEnumState == DevState.NO_DEV)
                message = "No device has been detected, as a result of USB port disconnection, low power supply or serious device damage.";
            else if (m_DeviceEnumState == DevState.DRV_NEEDED)
                message = "Device has been detected, before using, a proper driver should be intalled for it.";
            StartDialog.labelErrorCode.Text = "Error Code: " + m_DeviceEnumState.ToString();
            StartDialog.labelErrorDetails.Text = message;
            if (StartDialog.ShowDialog() == DialogResult.OK)
                this.Show();
            StartDialog.Dispose();
        }
        /// <summary>
        /// Toggles on g_DAQstate: 0 means running, so this call pauses, and any other value starts.
        /// Decode parameters are refreshed in both directions.
        /// </summary>
        public void start_pause_DAQ()
        {
            decodeControl1.setdecodePubParams();
            if (globleVariables.g_DAQstate == 0)
            {
                this.GraphView.LeftRightMVstate_started();
                activeTimer.Enabled = false;
                // Suspending is done only for a thread that is alive, so a pause before the first
                // start skips it.
                if (ReadThread.IsAlive)
                    ReadThread.Suspend();
                startbut.Image = WindowsApplication1.Properties.Resources.startbar;
                // -1 marks the paused state, so the next call takes the start branch.
                globleVariables.g_DAQstate = -1;
                TimeKnob.Enabled = false;
                Ch1VoltageKnob.Enabled = false;
                KnoBVolCH2.Enabled = false;
                ljtStorage1.SetRecordFunctional(false);
                butAUTO.Enabled = false;
                AcquisitonMode.Enabled = false;
                groupBox5.Enabled = false;
                GraphView.SetOscilloscopeRunningstatus(0);
                GraphView.SetInformationState("Paused");
                m_StrCurrentState = "Paused";
                MyDLLimport.SetStableEnableOrNot(0);
                GraphView.SetCH1Blink(true);
                GraphView.SetCH2Blink(true);
                GraphView.SetEpitomeEnable(true);
                GraphView.InitHScrollEpitome();
                LampONOFF(false);
                checkBoxTrig.Checked = false;
            }
            else
            {
                GraphView.UpdateEpitome(0.0);
                // Device setup runs only while g_DeviceOpenResult is -1. DeviceOpen itself is
                // called only when g_DeviceOpenResult2 is also -1, otherwise the device is just
                // initialised.
                if (globleVariables.g_DeviceOpenResult == -1)
                {
                    if (globleVariables.g_DeviceOpenResult2 == -1)
                    {
                        int OpenResult;
                        OpenResult = MyDLLimport.DeviceOpen();
                        // A nonzero result shows the error dialog and returns, which leaves
                        // g_DAQstate, the controls and the reader thread unchanged.
                        if (OpenResult != 0)
                        {
                            ThrowErrorDlg();
                            return;
                        }
                        // Setting this to 0 means later starts skip the open and calibration
                        // steps.
                        globleVariables.g_DeviceOpenResult = 0;
                    }
                    FunctionVariablesInit();
                    ljtStorage1.SetParameters(m_MystreamHead);
                }
                activeTimer.Enabled = true;
                butAUTO.Enabled = true;
                TimeKnob.Enabled = true;
                // A voltage knob is enabled only while its channel is on.
                Ch1VoltageKnob.Enabled = (globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0;
                KnoBVolCH2.Enabled = (globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0;
                AcquisitonMode.Enabled = true;
                groupBox5.Enabled = true;
                globleVariables.g_DAQstate = 0;
                // The logic trigger count is reset on every start.
                globleVariables.m_LogicTrigCnt = 0;
                // A thread paused earlier is resumed, and on the first start, when the thread is
                // not yet alive, it is started.
                if (ReadThread.IsAlive)
                    ReadThread.Resume();
                else
                    ReadThread.Start();
                startbut.Image = WindowsApplication1.Properties.Resources.stopbar;
                this.GraphView.LeftRightMVstate_stoped();
                ljtStorage1.SetRecordFunctional(true);

                GraphView.SetInformationState("Playing");
                m_StrCurrentState = "Playing";
                GraphView.SetInformationType("Live");
                GraphView.SetEpitomeEnable(false);
                // The display offset is reset to 0, so the live view begins at the start of the
                // data.
                GraphView.m_dataOffset = 0;
                GraphView.SetOscilloscopeRunningstatus(1);
                status_label.Text = "Live";
                //切换到运行画面
            }
        }

        private void start_Click(object sender, System.EventArgs e)
        {
    
                start_pause_DAQ();
                // The UI thread blocks for 100 ms after each toggle.
                Thread.Sleep(100);
       
        }
        /// <summary>
        /// The flush runs only when the event count crosses the value 1 in either direction. For
        /// example, going from 1 to 4 or from 4 to 1 triggers it, while going from 2 to 4 or from 1
        /// to 1 does not. The zero-filled clear at the end runs on every call.
        /// </summary>
        private void samplePacketChangeDeposal()
        {
            if (((globleVariables.g_EventNum_pre == 1) && (globleVariables.g_EventNum != 1)) || ((globleVariables.g_EventNum_pre != 1) && (globleVariables.g_EventNum == 1)))
            {
                MyDLLimport.ResetPipe();
                lock (globleVariables.g_lockIO)
                {
                    MyDLLimport.USBCtrlTransSimple(0x33);                 //stop capture syncronization signal
                }
                // The buffer is cleared using the current zero levels and the read count.
                MyDLLimport.CLearBuffer(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
            }
            lock (globleVariables.g_lockIO)
            {
                // Unlike CLearBuffer above, this call is made while holding g_lockIO.
                MyDLLimport.CLearBufferzero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
            }
        }
        
    }
}
