/*
 * Builds and tears down the oscilloscope main form. The constructor reads vendor, model and
 * language from initsettings.txt, sets the UI culture, creates the controls, wires five
 * System.Timers timers and precomputes FFT twiddle factors. Device hot-plug arrives through
 * WndProc once RegisterForDeviceChangeSYRERIA has registered the window: an arrival builds a fresh
 * read thread and reinitialises and restarts acquisition, and a removal stops it. ReadConfig and
 * SaveConfig share a fixed-order binary layout in config.set that must match field for field. The
 * close handler stops the worker threads, closes the device, saves that file and exits the
 * process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Timers;

namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Passed to GraphView.SetInformationState by the constructor, so the information area
        /// shows "Stopped" until something else updates it.
        /// </summary>
        private String m_StrCurrentState = "Stopped";

        public DoubleBufferedListV m_MyDbufferedListView = new DoubleBufferedListV();
        public DoubleBufferedListV m_DeepMeasureListView = new DoubleBufferedListV();
        /// <summary>
        /// There are 22 slots, the same count as the globleVariables.m_refresh entries that
        /// MeasureListViewInit gives units to (11 per channel).
        /// </summary>
        public FormMaxVal[] forMeasureMagnifyingGlass = new FormMaxVal[22];
        public CheckBox[] forMeasureMagnifyingGlassckBox = new CheckBox[22];
        /// <summary>
        /// Binary settings file next to the executable; SaveConfig writes it when the form closes,
        /// and ReadConfig parses the same layout.
        /// </summary>
        private String m_Myfilepath = Application.StartupPath + @"\config.set";
        /// <summary>
        /// Stays 0xff, which is neither language, unless the constructor sees an English language
        /// setting and sets it to 0.
        /// </summary>
        public Byte m_languageFlag = 0xff;//语种 0为英文 1为中文
        public bool m_bPhaseLock = true;
        public bool m_bshowActiveCH = true;
        private UInt64 m_FreOutPWM = 500;//输出PWM频率
        public byte m_chACoupleFlg = 2;
        public byte m_chBCoupleFlg = 2;
        //测10倍探头必须改为10
        public int m_ch1ProbeX = 1;//AD探头倍数x1 x10 x100
        public int m_ch2ProbeX = 1;//BD探头倍数

        private float m_CH2CPROBEX = 10.5f;//B通道差分探头线距离相差5mm
        public float m_ch2_dProbeX = 1;//差分探头倍数
        public float m_ch2_cProbeX = 1;//电流钳探头倍数
        private UInt32 m_TimerIndex4Zero = 6;//定时校准采样率序号
        public double m_VAutocofe = 0.6f;//自动旋钮电压最大刻度的比例

        //FFT
        private double w = (2.0 * PI) / m_fftPtNum;       //角频率
        /// <summary>
        /// These FFT buffers and the angular step w above are all sized from m_fftPtNum, so
        /// changing that constant resizes them together.
        /// </summary>
        private double[] m_FFTamplitude = new double[m_fftPtNum];
        private globleVariables.tagCOMPLEX[] m_FFTX = new globleVariables.tagCOMPLEX[m_fftPtNum];
        private globleVariables.tagCOMPLEX[] m_FFTcomplex = new globleVariables.tagCOMPLEX[m_fftPtNum];
        //end FFT

        private IntPtr mDeviceNotifyHandle; //设备消息句柄
        private IntPtr mRecipientHandle; //窗口句柄

        public storefileCtrol.StreamParaHead m_MystreamHead;
        public storefileCtrol.StreamParaHead m_StoreedHead;
        public SaveCFGInfo m_CfgInfo;
        string strTimeTrack = "t / div:";
        public float nfscale_time = 1;
        private double g_ndMultiple_A = 1, g_ndMultiple_B = 1;//通道A和通道B的放大倍数
        /// <summary>
        /// Order matters here: the settings file and culture are handled before
        /// InitializeComponent, and the timers and GraphView hooks come after it because they refer
        /// to the controls it creates.
        /// </summary>
        public Form1()
        {
            try
            {
                // initsettings.txt holds vendor, model and language on its first three lines;
                // without the file the title resource and model OSC802 are used and m_language
                // keeps its initial value.
                string dllpath = Application.StartupPath + "\\initsettings.txt";
                if (!File.Exists(dllpath))
                {
                    m_Vendor = DstingsRes.StringTitle;
                    m_model = "OSC802";
                }
                else
                {
                    // The first line is read only to test for an empty file; if ReadLine returns
                    // null, vendor, model and language all stay unchanged.
                    StreamReader sr = File.OpenText(dllpath);
                    string str0 = sr.ReadLine();
                    sr.Close();
                    if (str0 != null)
                    {
                        // A file with fewer than three lines makes an index throw; the catch then
                        // shows a message box, and any of the three values assigned before the
                        // throw keep their new values.
                        string[] stringtxt = File.ReadAllLines(dllpath);
                        m_Vendor = stringtxt[0];
                        m_model = stringtxt[1];
                        m_language = stringtxt[2];
                    }
                }
            }
            catch
            {
                MessageBox.Show("System anomaly!");
            }

            // Only the exact strings English, english and an empty string switch to English (a
            // line reading ENGLISH does not). The culture is set before InitializeComponent so
            // resources loaded during it use en-US.
            if (m_language.Equals("English") || m_language.Equals("") || m_language.Equals("english"))
            {
                m_languageFlag = 0;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }

            this.InitializeComponent();

            // GraphView needs the model read above, so these calls follow both the file read and
            // InitializeComponent.
            GraphView.SetInformationDevice(m_model);
            GraphView.SetInformationState(m_StrCurrentState);
            GraphView.SetInformationType("Live");
            GraphView.SetInformationSampleRate("39K~80M");

            // Every handler touches controls, so SynchronizingObject raises Elapsed on the UI
            // thread. Every timer starts disabled.
            tBlinkStoreIcon = new System.Timers.Timer(300);
            // Intervals are in milliseconds: blink and auto 300, loading 2500, active 500,
            // normal-trigger 50.
            autoTimer = new System.Timers.Timer(300);
            LoadingTimer = new System.Timers.Timer(2500);
            activeTimer = new System.Timers.Timer(500);
            NormalTrigTimer = new System.Timers.Timer(50);

            this.tBlinkStoreIcon.Elapsed += new System.Timers.ElapsedEventHandler(BlinkStoreIconHandler);
            this.autoTimer.Elapsed += new System.Timers.ElapsedEventHandler(autoHandler);
            this.LoadingTimer.Elapsed += new System.Timers.ElapsedEventHandler(LoadingTimerHandler);
            this.activeTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.activeTimerHandler);
            this.NormalTrigTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.NormalTrigTimerHandler);

            tBlinkStoreIcon.AutoReset = true;
            tBlinkStoreIcon.Enabled = false;
            autoTimer.AutoReset = false;//spins up only once
            autoTimer.Enabled = false;
            LoadingTimer.AutoReset = false;//spins up only once
            LoadingTimer.Enabled = false;
            activeTimer.AutoReset = true;
            activeTimer.Enabled = false;
            NormalTrigTimer.AutoReset = true;
            NormalTrigTimer.Enabled = false;
            tBlinkStoreIcon.SynchronizingObject = this;
            autoTimer.SynchronizingObject = this;
            LoadingTimer.SynchronizingObject = this;
            activeTimer.SynchronizingObject = this;
            NormalTrigTimer.SynchronizingObject = this;

            // The buffer is obtained once from the native library and kept in globleVariables for
            // other code to use.
            globleVariables.g_pBuffer = MyDLLimport.GetBuffer4Wr(-1);//动态分配的数据缓冲区
            // Precomputes twiddle factors e^(-j·w·i) = cos(w·i) − j·sin(w·i) for each i below
            // FFTNv2; for example, i = 0 gives 1 + 0j.
            for (int i = 0; i < globleVariables.FFTNv2; i++)
            {
                globleVariables.m_FFT4Dispalycomplex[i].Re = Math.Cos((globleVariables.wFFT4Dispaly) * i);
                globleVariables.m_FFT4Dispalycomplex[i].Im = -Math.Sin((globleVariables.wFFT4Dispaly) * i);
            }

            this.propertySet = new PropertyGridDialog.PropertyGridSet();
            this.settrigstart = new SetTrigStartUIDelegate(ReSettoolStripButTstart);
            this.setDevicelabeldelegate = new SetDevicelabelUIDelegate(setDevicelabel);
            // Reading Handle forces the three fine-adjustment track bars to have native windows,
            // which exist only after InitializeComponent has created the controls.
            GraphView.SetTrackBarIntPtr(trackBar_FineAdjustmentTime.Handle,
                trackBar_FineAdjustmentchA.Handle, trackBar_FineAdjustmentchB.Handle);
        }

        /// <summary>
        /// Disabling always applies to every control. Enabling brings back the knobs and AUTO only
        /// while g_DAQstate is 0, a voltage knob only while its channel is on. The start button
        /// always follows b.
        /// </summary>
        public void SetButtonsEnable(bool b)
        {
            if ((b && (globleVariables.g_DAQstate == 0)) || !b)
            {
                // Example: with b true, g_DAQstate 0 and only the CHANNEL_A bit set in the mask,
                // Ch1VoltageKnob is enabled while KnoBVolCH2 stays disabled.
                Ch1VoltageKnob.Enabled = b && (globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_A) != 0;
                KnoBVolCH2.Enabled = b && (globleVariables.g_ChannelMask & (byte)Channelx.CHANNEL_B) != 0;
                TimeKnob.Enabled = b;
                butAUTO.Enabled = b;
            }
            this.startbut.Enabled = b;
        }

        /// <summary>
        /// Creates the bulk-read worker and its thread but does not start the thread. IsBackground
        /// lets the process end without waiting for it. Called on each device arrival, so the
        /// fields are replaced every time.
        /// </summary>
        private void BuildEventsForDAQ()
        {
            BulkReadObject = new BulkReadThread(this);
            ReadThread = new Thread(new ThreadStart(BulkReadObject.DoWork));
            ReadThread.IsBackground = true;
        }

        /*--------------------------------------------------------------------------
         * This method :清理事件
         *---------------------------------------------------------------------------*/
        private void ReleaseEventsForDAQ()
        {
            // RequestStop comes first so the worker can leave its loop on its own; the 15 ms sleep
            // gives it that chance before Abort is used.
            if (BulkReadObject != null)
            {
                BulkReadObject.RequestStop();
            }
            Thread.Sleep(15);
            if (ReadThread != null)
            {
                // Abort on a suspended thread throws ThreadStateException, so a suspended reader
                // is resumed first.
                if ((ReadThread.ThreadState & System.Threading.ThreadState.Suspended) == System.Threading.ThreadState.Suspended)
                {
                    ReadThread.Resume();
                }
                ReadThread.Abort();
            }
        }

        private void BalloonTip(bool bflag)
        {

            // Hiding and reshowing the tray icon makes sure it is present in the notification area
            // before the balloon is requested.
            notifyIconSYRERIA.Visible = false;
            notifyIconSYRERIA.Visible = true;

            if (bflag)
            {
                notifyIconSYRERIA.ShowBalloonTip(100, m_model, "device arrived .", System.Windows.Forms.ToolTipIcon.Info);
            }
            else
            {
                notifyIconSYRERIA.ShowBalloonTip(100, m_model, "device removed .", System.Windows.Forms.ToolTipIcon.Info);
            }
        }

        private void LampONOFF(bool bFlag)
        {
            // Holding g_lockIO keeps this control transfer from interleaving with other USB
            // transfers that take the same lock. Turning on sends value 0x0 and turning off sends
            // 0x1.
            lock (globleVariables.g_lockIO)
            {
                if (bFlag)
                {
                    MyDLLimport.USBCtrlTrans(0x26, 0x0, 1);
                }
                else
                {
                    MyDLLimport.USBCtrlTrans(0x26, 0x1, 1);
                }
            }
        }

        //系统消息处理、Window消息响应函数
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so normal message processing is unchanged; only
            // WM_DEVICECHANGE gets extra handling.
            base.WndProc(ref m);
            if (m.Msg == WM_DEVICECHANGE)
            {
                Int32 ErrorCode, iFlag;
                switch (m.WParam.ToInt32())
                {
                    case MyDLLimport.DBT_DEVICEARRIVAL:
                        // LParam points to a DEV_BROADCAST_HDR, and the int at byte offset 4 is
                        // its device type, so only device-interface notifications go on to
                        // VerifyDev.
                        ErrorCode = Marshal.ReadInt32(m.LParam, 4);
                        if (ErrorCode == MyDLLimport.DBT_DEVTYP_DEVICEINTERFACE)
                        {
                            // A non-zero VerifyDev result marks the notification as this
                            // instrument's. The new read thread is built, the device closed and
                            // storage and UI state reset, and start_pause_DAQ runs last on that
                            // fresh state.
                            if (MyDLLimport.VerifyDev(m.LParam) != 0)
                            {
                                BalloonTip(true);
                                BuildEventsForDAQ();
                                MyDLLimport.DeviceClose();
                                StorageStop();//存储也初始化
                                UIVariablesInit();//参数初始化
                                start_pause_DAQ();
                            }
                        }
                        break;
                    // Remove-pending and remove-complete share one path, so either notification
                    // can trigger the stop.
                    case MyDLLimport.DBT_DEVICEREMOVEPENDING:
                    case MyDLLimport.DBT_DEVICEREMOVECOMPLETE:
                        ErrorCode = Marshal.ReadInt32(m.LParam, 4);
                        if (ErrorCode == MyDLLimport.DBT_DEVTYP_DEVICEINTERFACE)
                        {
                            iFlag = MyDLLimport.VerifyDev(m.LParam);
                            if (iFlag != 0)
                            {
                                BalloonTip(false);
                                // When g_storageState is 2, acquisition is left running and the
                                // device stays open; only the balloon is shown.
                                if (globleVariables.g_storageState != 2)
                                {
                                    Totally_stop_DAQ();
                                    MyDLLimport.DeviceClose();
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        //=================
        private void RegisterForDeviceChangeSYRERIA(Boolean register)
        {
            // mRecipientHandle must already hold the window handle, because the notifications are
            // delivered to that window.
            if (register)
            {
                MyDLLimport.DeviceBroadcastInterface devBroadcastDeviceInterface = new MyDLLimport.DeviceBroadcastInterface();

                devBroadcastDeviceInterface.DeviceType = MyDLLimport.DBT_DEVTYP_DEVICEINTERFACE;
                devBroadcastDeviceInterface.Reserved = 0;
                // Size is filled from the managed struct so the native call receives the
                // marshalled length.
                devBroadcastDeviceInterface.Size = Marshal.SizeOf(devBroadcastDeviceInterface);
                /*  Copy the interface class GUID into the structure. */
                devBroadcastDeviceInterface.ClassGuid = new Guid("DC5D4E19-D8E4-4be9-9DCD-71A05D36FACD");

                // The returned handle is kept for unregistering; a zero handle means registration
                // failed, and unregistering then skips the native call.
                this.mDeviceNotifyHandle = MyDLLimport.RegisterDeviceNotification(this.mRecipientHandle, devBroadcastDeviceInterface, (int)MyDLLimport.DEVICE_NOTIFY_WINDOW_HANDLE);
            }
            else
            {
                if (this.mDeviceNotifyHandle != IntPtr.Zero)
                {
                    bool flag = MyDLLimport.UnregisterDeviceNotification(mDeviceNotifyHandle);
                }

                // Cleared in every case, so a second unregister call does nothing.
                mDeviceNotifyHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns false when the file cannot be opened, is empty or ends early, and true once
        /// every field is read. The read order must mirror SaveConfig byte for byte, because
        /// nothing in the file marks field boundaries.
        /// </summary>
        private bool ReadConfig(String fileName)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            }
            catch (Exception)
            {
                return false;
            }

            if (fs.Length != 0)
            {
                BinaryReader sr = new BinaryReader(fs);
                try
                {
                    globleVariables.g_ChannelMask = sr.ReadByte();
                    globleVariables.g_knobSelect = sr.ReadByte();
                    globleVariables.g_comboNSSelectedIndex = sr.ReadByte();
                    globleVariables.g_comboTimeBaseSelectedIndex = sr.ReadByte();
                    globleVariables.g_knobVolatageSelect = sr.ReadByte();
                    globleVariables.g_knobVolatageSelect2 = sr.ReadByte();
                    this.m_chACoupleFlg = sr.ReadByte();
                    this.m_chBCoupleFlg = sr.ReadByte();
                    // This byte sits where SaveConfig writes TrigChan; it is read only to keep the
                    // later fields aligned.
                    byte channelMask = sr.ReadByte();//重复
                    m_CfgInfo.chan0ZeroLevel = sr.ReadByte();
                    m_CfgInfo.chan1ZeroLevel = sr.ReadByte();
                    m_CfgInfo.chan2ZeroLevel = sr.ReadByte();
                    m_CfgInfo.chan3ZeroLevel = sr.ReadByte();
                    // Read as a 32-bit int and cast to uint, so the value written at this position
                    // must take four bytes.
                    m_CfgInfo.dataNumOneShot = (uint)sr.ReadInt32();//保存文件时可以选块数，丢弃点数
                    m_CfgInfo.chan0Amp = sr.ReadByte();
                    m_CfgInfo.chan1Amp = sr.ReadByte();
                    // These two bytes sit where SaveConfig writes NotifyCheck and ShowTaskBar;
                    // they are read and dropped.
                    byte filRate = sr.ReadByte();//不用了改用小刻度
                    byte filfrequency = sr.ReadByte();//不用了改用小刻度
                    m_CfgInfo.TrigEdge = sr.ReadByte();
                    m_CfgInfo.TrigLevel0 = sr.ReadByte();
                    m_CfgInfo.TrigLevel1 = sr.ReadByte();
                    // Probe factors are stored as single bytes, so only values up to 255
                    // round-trip; x1, x10 and x100 all fit.
                    m_ch1ProbeX = sr.ReadByte();//AD探头倍数
                    m_ch2ProbeX = sr.ReadByte();//BD探头倍数
                    globleVariables.g_MathFlag = sr.ReadByte();
                    m_CfgInfo.bDrawthumbhs = sr.ReadByte();
                    // GraphView receives the thumbnail flag as soon as it is read.
                    GraphView.SetcekBoxThumbHide(m_CfgInfo.bDrawthumbhs);
                    // 100 means the deep-measure box was checked (SaveConfig writes 300
                    // otherwise); any other value leaves the box as it is.
                    int bDeepmeasureOn = sr.ReadInt32();
                    if (100==bDeepmeasureOn)
	                {
		                this.DeepmeasureOn.Checked = true;
                    }
                    // Codes 1, 2 and 3 map to the normal, peak-detect and high-resolution modes;
                    // any other code keeps the current mode.
                    Byte AcquisionMode = sr.ReadByte();
                    if (1 == AcquisionMode)
                    {
                        globleVariables.g_AcquisionMode = AcquisitionMode.NormalAcMode;
                    }
                    else if (2 == AcquisionMode)
                    {
                        globleVariables.g_AcquisionMode = AcquisitionMode.P2PAcMode;
                    }
                    else if (3 == AcquisionMode)
                    {
                        globleVariables.g_AcquisionMode = AcquisitionMode.HighResAcMode;
                    }
                    //存储波形零位置信息
                    int m_ch0ZeroPosScale = sr.ReadInt32();
                    int m_ch1ZeroPosScale = sr.ReadInt32();
                    int m_MathZeroPosScale = sr.ReadInt32();
                    // Zero positions are stored in thousandths; for example, 250 read back becomes
                    // 0.25.
                    GraphView.m_ch0ZeroPosScale = m_ch0ZeroPosScale / 1000f;
                    GraphView.m_ch1ZeroPosScale = m_ch1ZeroPosScale / 1000f;
                    GraphView.m_MathZeroPosScale = m_MathZeroPosScale / 1000f;
                }
                catch (Exception eR)
                {
                    // A short file makes BinaryReader throw EndOfStreamException here; fields read
                    // before the failure keep their new values.
                    MessageBox.Show(eR.Message, "UIVariablesInit!");
                    fs.Close();
                    return false;
                }

                fs.Close();
                if (sr != null)
                {
                    sr.Close();
                }
            }
            else
            {
                fs.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Recreates the file and writes every field in the fixed order ReadConfig expects, so any
        /// change here has to be mirrored there. A failure shows a message box and is otherwise
        /// swallowed.
        /// </summary>
        private void SaveConfig(String fileName)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                //写二进制 bin文件
                BinaryWriter sw = new BinaryWriter(fs);
                // The (byte) cast keeps only the low 8 bits: 100 stays 100, while 300 would be
                // stored as 44.
                m_CfgInfo.x1x10x100 = (byte)m_ch1ProbeX;//AD探头倍数
                m_CfgInfo.bx1x10x100 = (byte)m_ch2ProbeX;//BD探头倍数
                m_CfgInfo.MathFlg = GraphView.m_MathFlag;
                if (sw != null)
                {
                    sw.Write(globleVariables.g_ChannelMask);
                    sw.Write((byte)globleVariables.g_knobSelect);
                    sw.Write((byte)globleVariables.g_comboNSSelectedIndex);
                    sw.Write((byte)globleVariables.g_comboTimeBaseSelectedIndex);
                    sw.Write((byte)globleVariables.g_knobVolatageSelect);
                    sw.Write((byte)globleVariables.g_knobVolatageSelect2);
                    sw.Write(m_chACoupleFlg);
                    sw.Write(m_chBCoupleFlg);
                    sw.Write(m_CfgInfo.TrigChan);
                    sw.Write(m_CfgInfo.chan0ZeroLevel);
                    sw.Write(m_CfgInfo.chan1ZeroLevel);
                    sw.Write(m_CfgInfo.chan2ZeroLevel);
                    sw.Write(m_CfgInfo.chan3ZeroLevel);
                    sw.Write(m_CfgInfo.dataNumOneShot);
                    sw.Write(m_CfgInfo.chan0Amp);
                    sw.Write(m_CfgInfo.chan1Amp);
                    sw.Write(m_CfgInfo.NotifyCheck);
                    sw.Write(m_CfgInfo.ShowTaskBar);
                    sw.Write(m_CfgInfo.TrigEdge);
                    sw.Write(m_CfgInfo.TrigLevel0);
                    sw.Write(m_CfgInfo.TrigLevel1);
                    sw.Write(m_CfgInfo.x1x10x100);//AD探头倍数
                    sw.Write(m_CfgInfo.bx1x10x100);//BD探头倍数
                    sw.Write(m_CfgInfo.MathFlg);
                    m_CfgInfo.bDrawthumbhs = (byte)(GraphView.bDrawthumbhs ? 1 : 0);
                    sw.Write(m_CfgInfo.bDrawthumbhs);
                    // 100 marks the box as checked and 300 as unchecked; ReadConfig tests only for
                    // 100.
                    int bDeepmeasureOn = this.DeepmeasureOn.Checked ? 100 : 300;
                    sw.Write(bDeepmeasureOn);

                    // Starts at 2, so a mode matching none of the three branches is saved as
                    // peak-detect.
                    byte AcquisionMode = 2;
                    if (AcquisitionMode.NormalAcMode == globleVariables.g_AcquisionMode)
                    {
                        AcquisionMode = 1;
                    }
                    else if (AcquisitionMode.P2PAcMode == globleVariables.g_AcquisionMode)
                    {
                        AcquisionMode = 2;
                    }
                    else if (AcquisitionMode.HighResAcMode == globleVariables.g_AcquisionMode)
                    {
                        AcquisionMode = 3;
                    }
                    sw.Write(AcquisionMode);

                    //波形零位置
                    int m_ch0ZeroPosScale = (int)(GraphView.m_ch0ZeroPosScale * 1000);
                    int m_ch1ZeroPosScale = (int)(GraphView.m_ch1ZeroPosScale * 1000);
                    int m_MathZeroPosScale = (int)(GraphView.m_MathZeroPosScale * 1000);
                    sw.Write(m_ch0ZeroPosScale);
                    sw.Write(m_ch1ZeroPosScale);
                    sw.Write(m_MathZeroPosScale);
                    // Closing the writer also closes the underlying stream, so the fs.Close below
                    // has no further effect in this path.
                    sw.Close();
                }


            }
            catch
            {
                MessageBox.Show("System anomaly!");
            }
            // Runs after the catch as well, so a failure partway through still releases the file.
            if (fs != null)
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Teardown order: stop the device-check thread, stop the read thread, drop the hot-plug
        /// registration, close the device, then save settings and exit. Saving sits outside the try
        /// so settings are written even if stopping the threads throws.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (DEVCheckObject != null)
                {
                    DEVCheckObject.RequestStop();
                }
                if (DeviceThread != null)
                {
                    // Resumed before Abort because aborting a suspended thread throws
                    // ThreadStateException.
                    if ((DeviceThread.ThreadState & System.Threading.ThreadState.Suspended) == System.Threading.ThreadState.Suspended)
                    {
                        DeviceThread.Resume();
                    }
                    DeviceThread.Abort();
                }
                ReleaseEventsForDAQ();//释放采集线程使用的事件
                RegisterForDeviceChangeSYRERIA(false);//释放注册的设备消息
                // An open result of 0 on either path means the device is open; both are set to -1
                // afterwards so later checks see it as closed.
                if (globleVariables.g_DeviceOpenResult == 0 || globleVariables.g_DeviceOpenResult2 == 0)
                {
                    MyDLLimport.DeviceClose();
                    globleVariables.g_DeviceOpenResult = -1;
                    globleVariables.g_DeviceOpenResult2 = -1;
                }
            }
            catch (Exception eR)
            {
                MessageBox.Show(eR.Message, "FormClosed Error!");
            }
            SaveConfig(m_Myfilepath);
            notifyIconSYRERIA.Visible = false;
            notifyIconSYRERIA.Dispose();
            ljtStorage1.SetFileClose();
            // Environment.Exit ends the process with code 0, taking down any threads still
            // running.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Index 0 of the time-base list is 2 ms, and the entries are in increasing order; the
        /// leading spaces pad the shorter labels so the text lines up on the right.
        /// </summary>
        private void KnobMenuInit()
        {
            comboTimeBase.Items.Add("    2ms");
            comboTimeBase.Items.Add("    5ms");
            comboTimeBase.Items.Add("  10ms");
            comboTimeBase.Items.Add("  20ms");
            comboTimeBase.Items.Add("  50ms");
            comboTimeBase.Items.Add("100ms");
            comboTimeBase.Items.Add("200ms");
            comboTimeBase.Items.Add("500ms");
            comboTimeBase.Items.Add("1s");
            comboTimeBase.Items.Add("2s");
            comboTimeBase.SelectedIndex = 0;

            // comboBoxNS holds a single 50 ns entry, which is selected at once.
            comboBoxNS.Items.Add(" 50ns");
            comboBoxNS.SelectedIndex = 0;

        }

        /// <summary>
        /// Copies captions from DstingsRes onto the controls; it must run after InitializeComponent
        /// because every target control has to exist.
        /// </summary>
        private void StringInit()
        {
            this.OsillagraphPg.Text = DstingsRes.StringTabpageOSILLA;
            this.tabPageADV.Text = DstingsRes.StringAdvanced;
            this.checkBoxTrig.Text = DstingsRes.StringTrigger;
            this.butTrigStart.Text = DstingsRes.StringTrigerType_Single;
            this.butTrigNormal.Text = DstingsRes.StringTrigerType_norm;
            this.checkBoxAfterGlow.Text = DstingsRes.StringGlow;
            this.AcquisitonMode.Text = DstingsRes.StringAcquisitonMode;
            this.radioAcqMod_Normal.Text = DstingsRes.StringNormal;
            this.radioAcqMod_PP.Text = DstingsRes.StringPeakDetect;
            this.radioHighResAcMode.Text = DstingsRes.StringHighRes;
            this.groupBox5.Text ="   "+ DstingsRes.StringAcquisitonMode;
            this.radioAcqMod_Normal_adv.Text = DstingsRes.StringNormal;
            this.radioAcqMod_PP_adv.Text = DstingsRes.StringPeakDetect;
            this.radioHighResAcMode_adv.Text = DstingsRes.StringHighRes;

            this.groupBox2.Text = DstingsRes.StringInterpolation;
            this.radioButLinearInterpo.Text = DstingsRes.StringLinear;
            this.radioButSineInterpo.Text = DstingsRes.StringSine;
            
            this.groupBox3.Text = DstingsRes.StringCalibration;
            this.butZero.Text = DstingsRes.StringcZero;
            this.cBoxPhaseLock.Text = DstingsRes.Stringphaselock;
            this.fileToolStripMenuItem.Text = DstingsRes.StringFile;
            this.toolStripMenuItemSaveSetup.Text = DstingsRes.StringSaveSetup;
            this.LoadSetupToolStripMenuItem.Text = DstingsRes.StringLoadSetup;
            this.printToolStripMenuItem.Text = DstingsRes.StringPrint;
            this.printSetupToolStripMenuItem.Text = DstingsRes.StringPrintSetup;
            this.printViewToolStripMenuItem.Text = DstingsRes.StringPrintPreview;
            this.exitToolStripMenuItem.Text = DstingsRes.StringExit;

            this.groupBox7.Text = DstingsRes.StringFineadjustment;
            this.cBoxMouseWheelTime.Text = DstingsRes.StringMouseWheelTime;

            this.tabPageFFTAdv.Text = DstingsRes.StringAdvanced;
            this.tabPageDecode.Text = DstingsRes.StringDecode;

            this.tabPageTraditional.Text = DstingsRes.StringtabTraditional;
            this.tabPageAdvanced.Text = DstingsRes.StringAdvanced;
            
            this.labelchAPulseCntT.Text = DstingsRes.StringchAPulseCount;
            this.labelchBPulseCntT.Text = DstingsRes.StringchBPulseCount;

            this.groupBoxDeepMeasure.Text = DstingsRes.StringDeepMeasure;
            this.DeepmeasureOn.Text = DstingsRes.StringOn;
            this.butDeepmeasureExport.Text = DstingsRes.StringDeepmeasureExport;

            this.tabPageCompare.Text = DstingsRes.StringAxisBGICompare;
            this.groupBoxWformrefreshrate.Text = DstingsRes.StringWformrefreshrate;
            this.labWrefreshrateL.Text = DstingsRes.StringWrefreshrateL;
            this.labWrefreshrateH.Text = DstingsRes.StringWrefreshrateH;

            this.groupBoxMeasureMagnifyingGlass.Text = DstingsRes.StringMeasureMagnifyingGlass;

            this.cekBoxPrintMathAxis.Text = DstingsRes.StringPrintMathAxis;

            this.checkBoxDifferentialProbe.Text = DstingsRes.StringDifferentialProbe;
            this.butDifferentialProbeZero.Text = DstingsRes.StringcZero;

            this.myTabCtorlchAtabPage2.Text = DstingsRes.StringchATrig;
            this.myTabCtorlchAtabPage3.Text = DstingsRes.StringchACurrent;
            this.myTabCtorlchBtabPage2.Text = DstingsRes.StringchBDifferentialProbe;
            this.butAUTO.Text = DstingsRes.StringAuto;
            this.butReset.Text = DstingsRes.StringReset;
            this.checkBoxCurrentProbes.Text = DstingsRes.StringCurrentProbes;
            this.butCurrentProbesZero.Text = DstingsRes.StringcZero;
            // Replaces the first entry of the current-probe combo, so that combo must already
            // contain at least one item.
            this.cobBoxCurrentProbes.Items[0] = DstingsRes.StringCustomize;
            this.groupBoxCurrentProbesMin.Text = DstingsRes.StringCurrentProbesMin;
            this.groupBoxCurrentProbesMax.Text = DstingsRes.StringCurrentProbesMax;
            this.butCurrentProbesOK.Text = DstingsRes.StringCurrentProbesOK;
        }

        /// <summary>
        /// Fills the deep-measure list with 50 blank rows of six columns covering chA and chB,
        /// ready for values written later by row and sub-item index.
        /// </summary>
        private void DeepMeasureListViewInit()
        {
            this.panelDeepMeasure.Controls.Add(this.m_DeepMeasureListView);
            this.m_DeepMeasureListView.Dock = DockStyle.Fill;
            this.m_DeepMeasureListView.Visible = true;

            this.m_DeepMeasureListView.View = System.Windows.Forms.View.Details;
            this.m_DeepMeasureListView.FullRowSelect = true;
            this.m_DeepMeasureListView.GridLines = true;
            this.m_DeepMeasureListView.Scrollable = true;
            this.m_DeepMeasureListView.Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_DeepMeasureListView.BorderStyle = System.Windows.Forms.BorderStyle.None;

            System.Windows.Forms.ImageList il = new System.Windows.Forms.ImageList();
            // A 1-pixel-wide image list only sets the row height: rows become 22 pixels tall
            // without showing an icon.
            il.ImageSize = new System.Drawing.Size(1, 22);//必须是1
            this.m_DeepMeasureListView.SmallImageList = il;

            this.m_DeepMeasureListView.Columns.Add("  ");
            this.m_DeepMeasureListView.Columns.Add(DstingsRes.StringDeepTime + "(chA)");
            this.m_DeepMeasureListView.Columns.Add(DstingsRes.StringDeepInterval);
            this.m_DeepMeasureListView.Columns.Add("  ");
            this.m_DeepMeasureListView.Columns.Add(DstingsRes.StringDeepTime + "(chB)");
            this.m_DeepMeasureListView.Columns.Add(DstingsRes.StringDeepInterval);
            this.m_DeepMeasureListView.Columns[0].Width = 25;
            this.m_DeepMeasureListView.Columns[1].Width = 80;
            this.m_DeepMeasureListView.Columns[2].Width = 76;
            this.m_DeepMeasureListView.Columns[3].Width = 35;
            this.m_DeepMeasureListView.Columns[4].Width = 80;
            this.m_DeepMeasureListView.Columns[5].Width = 76;
            for (int i = 0; i < 50; i++)
            {

                System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                lvi.Text = i.ToString();
                this.m_DeepMeasureListView.Items.Add(lvi);
                // Required so the per-cell colors set below take effect instead of the row's own
                // style.
                lvi.UseItemStyleForSubItems = false;
                for (int k = 0; k < 6; k++)
                {
                    System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                    lvsi.Text = " ";
                    // Odd rows (1, 3, 5 and so on) get a light gray background, giving striped
                    // rows.
                    if (i % 2 != 0)
                    {
                        lvsi.BackColor = Color.FromArgb(255, 210, 210, 210);
                    }

                    // Sub-item k ends up at SubItems index k + 1 because index 0 is the row text;
                    // the cells for k = 0 and k = 3 take the colors of GraphView's Zero1 and Zero0
                    // brushes.
                    if (k <= 3)
                    {
                        if (k == 0)
                        {
                            lvsi.ForeColor = GraphView.m_Sbrush_Zero1.Color;
                        }
                        else if (3 == k)
                        {
                            lvsi.ForeColor = GraphView.m_Sbrush_Zero0.Color;
                        }

                    }
                    lvi.SubItems.Add(lvsi);
                }
            }
        }

        /// <summary>
        /// Builds a fixed two-row table, rows A and B, each with a label cell plus 11 blank value
        /// cells for the 11 measurement columns. Scrolling is turned off, so the table always shows
        /// just these cells.
        /// </summary>
        private void MeasureListViewInit()
        {
            this.panelMeasure.Controls.Add(this.m_MyDbufferedListView);
            this.m_MyDbufferedListView.Dock = DockStyle.Fill;
            this.m_MyDbufferedListView.Visible = true;

            this.m_MyDbufferedListView.View = System.Windows.Forms.View.Details;
            this.m_MyDbufferedListView.FullRowSelect = true;
            this.m_MyDbufferedListView.GridLines = false;
            this.m_MyDbufferedListView.Scrollable = false;
            this.m_MyDbufferedListView.Font = new System.Drawing.Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_MyDbufferedListView.BorderStyle = System.Windows.Forms.BorderStyle.None;

            System.Windows.Forms.ImageList il = new System.Windows.Forms.ImageList();
            il.ImageSize = new System.Drawing.Size(1, 22);//必须是1
            this.m_MyDbufferedListView.SmallImageList = il;

            this.m_MyDbufferedListView.Columns.Add("ch");
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringMaxValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringMinValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringPPValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringFreqValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringAverageValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringPeriodValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringPosWidthValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringNegWidthValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringDutyValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringRiseTimeValue);
            this.m_MyDbufferedListView.Columns.Add(DstingsRes.StringVrmsValue);
            this.m_MyDbufferedListView.Columns[0].Width = 30;
            this.m_MyDbufferedListView.Columns[1].Width = 80;
            this.m_MyDbufferedListView.Columns[2].Width = 80;
            this.m_MyDbufferedListView.Columns[3].Width = 80;
            this.m_MyDbufferedListView.Columns[4].Width = 80;
            this.m_MyDbufferedListView.Columns[5].Width = 80;
            this.m_MyDbufferedListView.Columns[6].Width = 80;
            this.m_MyDbufferedListView.Columns[7].Width = 80;
            this.m_MyDbufferedListView.Columns[8].Width = 80;
            this.m_MyDbufferedListView.Columns[9].Width = 80;
            this.m_MyDbufferedListView.Columns[10].Width = 80;
            this.m_MyDbufferedListView.Columns[11].Width = 80;
            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
            lvi.Text = "A";
            this.m_MyDbufferedListView.Items.Add(lvi);
            for (int j = 0; j < 11; j++)
            {
                System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                lvsi.Text = "  ";
                lvi.SubItems.Add(lvsi);
            }
            System.Windows.Forms.ListViewItem lviB = new System.Windows.Forms.ListViewItem();
            lviB.Text = "B";
            this.m_MyDbufferedListView.Items.Add(lviB);
            // UseItemStyleForSubItems keeps its default on this row, so the yellow covers the
            // whole B row.
            lviB.BackColor = Color.Yellow;
            for (int j = 0; j < 11; j++)
            {
                System.Windows.Forms.ListViewItem.ListViewSubItem lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem();
                lvsi.Text = "  ";
                lviB.SubItems.Add(lvsi);
            }
            //实时刷新测量结果
            globleVariables.m_refresh[0].Uint = "V";
            globleVariables.m_refresh[1].Uint = "V";
            globleVariables.m_refresh[2].Uint = "V";
            globleVariables.m_refresh[3].Uint = "kHz";
            globleVariables.m_refresh[4].Uint = "V";
            globleVariables.m_refresh[5].Uint = "us";
            globleVariables.m_refresh[6].Uint = "us";
            globleVariables.m_refresh[7].Uint = "us";
            globleVariables.m_refresh[8].Uint = "%";
            globleVariables.m_refresh[9].Uint = "us";
            globleVariables.m_refresh[10].Uint = "V";
            globleVariables.m_refresh[11].Uint = "V";
            globleVariables.m_refresh[12].Uint = "V";
            globleVariables.m_refresh[13].Uint = "V";
            globleVariables.m_refresh[14].Uint = "kHz";
            globleVariables.m_refresh[15].Uint = "V";
            globleVariables.m_refresh[16].Uint = "us";
            globleVariables.m_refresh[17].Uint = "us";
            globleVariables.m_refresh[18].Uint = "us";
            globleVariables.m_refresh[19].Uint = "%";
            globleVariables.m_refresh[20].Uint = "us";
            globleVariables.m_refresh[21].Uint = "V";
        }
    }
}
