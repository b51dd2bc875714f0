/*
 * Holds the state of an application's main window: Win32 message and metric constants, fields for
 * its menus, tabs, knobs, measurement check boxes and probe settings, worker objects and threads
 * for device detection and bulk reading, several timers, and numeric fields named for auto-setting
 * and fine adjustment. Fields without initializers start at their language defaults: null
 * references, zero numbers and false flags. Dispose releases the designer components container and
 * then hands off to the Form base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using storefileCtrol;
using System.Management;
using System.Management.Instrumentation;
using System.Threading;
using System.Timers;
using myknobctrl;




namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Standard Win32 non-client window message numbers for activating, painting and sizing the
        /// frame and caption area.
        /// </summary>
        private const int  WM_NCACTIVATE = 0x86; 
        private const int  WM_NCPAINT = 0x85; 
        private const int WM_NCCALCSIZE = 0x83; 
        /// <summary>
        /// These three match the Win32 GetSystemMetrics indexes for caption height and frame width
        /// and height; they are indexes into the metric table, not pixel sizes.
        /// </summary>
        private const int SM_CYCAPTION = 4; 
        private const int SM_CXFRAME = 32; 
        private const int SM_CYFRAME = 33; 
        
        /// <summary>
        /// Device-type value in a device broadcast header that marks a device-interface
        /// notification, identified by its interface class GUID.
        /// </summary>
        private const int DBT_DEVTYP_DEVICEINTERFACE                     = 0x00000005;  // class GUID
        /// <summary>
        /// Sent to top-level windows when hardware changes; the kind of event arrives in wParam and
        /// is compared with the DBT values below.
        /// </summary>
        private const int WM_DEVICECHANGE                                = 0x0219; // 537
        private const int DBT_DEVICEARRIVAL                              = 0x8000; // 32768
        private const int DBT_DEVICEREMOVECOMPLETE                       = 0x8004; // 32772
        /// <summary>
        /// Removal is reported in two stages: pending comes before the device goes and complete
        /// after it is gone; arrival is the only value here that reports a new device.
        /// </summary>
        private const int DBT_DEVICEREMOVEPENDING                        = 0x8003; // 32771


        /// <summary>
        /// Designer container for components; it stays null unless assigned, which is why Dispose
        /// checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PropertyGridDialog.PropertyGridSet propertySet;
        private Button startbut;
        public syreriaStorage ljtStorage1;
        public LJTKNOB1 Ch1VoltageKnob;
        private Panel panelTraditional;
        public LJTKNOB1 TimeKnob;
        private NotifyIcon notifyIconSYRERIA;
        private Label label3;
        private Label label4;
        private Label label38;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button button1;
        private TextBox textBox3;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem LoadSetupToolStripMenuItem;

        private Button butStorageStop;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem printViewToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private PrintDialog printDialog1;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem toolStripMenuItemSaveSetup;
        private SplitContainer splitContainer2;
        public FFTctrl.MYFFTctrl myffTctrl1;
        private StatusStrip statusStrip1;
        public PropertyGrid propertyGrid1;
        private ToolStripMenuItem printSetupToolStripMenuItem;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButtonZoomIn;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripButton toolStripButtonZoomOut;
        private SplitContainer splitContainer1;
        public ComboBox comboTimeBase;
        public LJTKNOB1 KnoBVolCH2;
        private Label status_label;
        public Label DeviceLabel;
        private TabControl tabMain;
        private TabPage OsillagraphPg;
        public LinearGradientButtonLib.UserControl1 GraphView;
        private PictureBox picBoxCHAon;
        private PictureBox picBxACDC_CHA;
        private PictureBox picBxACDC_CHB;
        private PictureBox picBoxCHBon;
        private CheckBox checkBoxTrig;
        private Button butTrigStart;
        private Panel panel1;
        private Button ButUpEdge;
        private Button DnEdge;
        private Button butTrigNormal;
        private Button butAUTO;
        private ImageList imageList1;
        private Button butReset;
        private Panel panel2;
        private PictureBox picSupport;
        private Button butZero;
        private ToolStripMenuItem toolStripMenuItemClose;
        private ContextMenuStrip contextMenuStripIconNotify;
        private ToolStripMenuItem toolStripMenuItemIconNotifyClose;
        private GroupBox AcquisitonMode;
        private RadioButton radioHighResAcMode;
        private RadioButton radioAcqMod_PP;
        private RadioButton radioAcqMod_Normal;
        private CheckBox checkBoxAfterGlow;
        private TabPage tabPageADV;
        private GroupBox groupBox2;
        private RadioButton radioButSineInterpo;
        private RadioButton radioButLinearInterpo;
        private GroupBox groupBox3;
        private Panel panel3;
        private Button button2;
        private Panel panelMeasure;
        private adjustcontrol adjustcontrol1;
        private GroupBox groupBox4;
        private RadioButton radioButHistrionicOFF;
        private RadioButton radioButHistrionicON;
        private CheckBox cBoxPhaseLock;
        private ComboBox comboBoxNS;
        private GroupBox groupBox5;
        private RadioButton radioAcqMod_PP_adv;
        private RadioButton radioAcqMod_Normal_adv;
        private RadioButton radioHighResAcMode_adv;
        private ComboBox comboBoxProbechA;
        private ComboBox comboBoxProbechB;
        private GroupBox groupBox7;
        private Button butFineAdjustmentchB_r;
        private Button butFineAdjustmentchA_r;
        private Button butFineAdjustmentTime_r;
        private TrackBar trackBar_FineAdjustmentTime;
        private TrackBar trackBar_FineAdjustmentchA;
        private TrackBar trackBar_FineAdjustmentchB;
        private CheckBox cBoxMouseWheelTime;
        private TabControl tabControl1;
        private TabPage tabPageFFT;
        private TabPage tabPageFFTAdv;
        private GroupBox groupBox9;
        private TextBox textB_FFTDivision;
        private RadioButton radioDEV_user;
        private RadioButton radioFFT_DV1;
        private RadioButton radioFFT_DV64;
        private RadioButton radioFFT_DV32;
        private RadioButton radioFFT_DV16;
        private RadioButton radioFFT_DV8;
        private RadioButton radioFFT_DV4;
        private GroupBox groupBox8;
        private RadioButton radio8KNum;
        private RadioButton radio16KNum;
        private RadioButton radio4KNum;
        private RadioButton radio2KNum;
        private RadioButton radio1KNum;
        private TabControl tabControl2;
        private TabPage tabPageTraditional;
        private TabPage tabPageDecode;
        private TabPage tabPageAdvanced;
        private Label labelchAPulseCntT;
        private Label labelchBPulseCntT;
        public Label labelchBPulseCnt;
        public Label labelchAPulseCnt;
        private decodeControl decodeControl1;
        private GroupBox groupBoxDeepMeasure;
        private CheckBox DeepmeasureOn;
        private Panel panelDeepMeasure;
        private GroupBox groupBoxWformrefreshrate;
        private Label labelWrefreshrate;
        private Label labWrefreshrateH;
        private Label labWrefreshrateL;
        private TrackBar trackBarWaveformrefreshrate;
        private Label label18;
        private Label label17;
        public ComboBox comboBoxFFTBaltit;
        public ComboBox comboBoxFFTAaltit;
        private GroupBox groupBoxMeasureMagnifyingGlass;
        private CheckBox ckBoxmmsVrms2;
        private CheckBox ckBoxmmsRiseTime2;
        private CheckBox ckBoxmmsDuty2;
        private CheckBox ckBoxmmsNegWidth2;
        private CheckBox ckBoxmmsPosWidth2;
        private CheckBox ckBoxmmsPeriod2;
        private CheckBox ckBoxmmsAverage2;
        private CheckBox ckBoxmmsFreq2;
        private CheckBox ckBoxmmsPP2;
        private CheckBox ckBoxmmsMin2;
        private CheckBox ckBoxmmsMax2;
        private Label label16;
        private CheckBox ckBoxmmsVrms;
        private CheckBox ckBoxmmsRiseTime;
        private CheckBox ckBoxmmsDuty;
        private CheckBox ckBoxmmsNegWidth;
        private CheckBox ckBoxmmsPosWidth;
        private CheckBox ckBoxmmsPeriod;
        private CheckBox ckBoxmmsAverage;
        private CheckBox ckBoxmmsFreq;
        private CheckBox ckBoxmmsPP;
        private CheckBox ckBoxmmsMin;
        private CheckBox ckBoxmmsMax;
        private Label label15;
        private Label label12;
        private TabPage tabPageCompare;
        private axisRectbackgroundimageControl axisRectbackgroundimageControl1;
        private Button butDeepmeasureExport;
        private CheckBox cekBoxPrintMathAxis;
        private Button butDifferentialProbeZero;
        private Panel panel7;
        private ComboBox comboBoxDifferentialProbe;
        private CheckBox checkBoxDifferentialProbe;
        private MyTabControl_Style_LeftRight myTabControl_Style_LeftRight1;
        private TabPage myTabCtorlchAtabPage1;
        private TabPage myTabCtorlchAtabPage2;
        private TabPage myTabCtorlchAtabPage3;
        private MyTabControl_Style_LeftRight myTabControl_Style_LeftRight2;
        private TabPage myTabCtorlchBtabPage1;
        private TabPage myTabCtorlchBtabPage2;
        private Panel panelCurrentProbes;
        private CheckBox checkBoxCurrentProbes;
        private Button butCurrentProbesZero;
        private Label label8;
        private TextBox txtBoxCurrentProbesMaxV;
        private Label label7;
        private TextBox txtBoxCurrentProbesMinV;
        private Label label5;
        private TextBox txtBoxCurrentProbesMaxA;
        private Label label2;
        private TextBox txtBoxCurrentProbesMinA;
        private ComboBox cobBoxCurrentProbes;
        private Button butCurrentProbesOK;
        private Panel panelCurrentProbesCustomize;
        private GroupBox groupBoxCurrentProbesMax;
        private GroupBox groupBoxCurrentProbesMin;
        private Label label1;
        private Label label9;
        private Label label6;
        public Button butStorageingStop;
        /// <summary>
        /// Device detection is held as a worker object plus its Thread reference; both start null,
        /// meaning no detection worker exists yet.
        /// </summary>
        private DeviceDetectThread DEVCheckObject = null;
        private System.Threading.Thread DeviceThread = null;
        /// <summary>
        /// Same pairing for bulk reads: the read worker object and its thread, both null until
        /// created.
        /// </summary>
        private BulkReadThread BulkReadObject = null;
        private System.Threading.Thread ReadThread = null;
        private Formloading loadingForm = null;
        /// <summary>
        /// These are System.Timers.Timer, not the Windows Forms timer, so their Elapsed events run
        /// on thread-pool threads; touching controls from those handlers needs Invoke or
        /// BeginInvoke.
        /// </summary>
        private System.Timers.Timer tBlinkStoreIcon;

        private System.Timers.Timer autoTimer;

        private System.Timers.Timer activeTimer;

        private System.Timers.Timer LoadingTimer;

        private System.Timers.Timer NormalTrigTimer;

        /// <summary>
        /// Unsigned counter starting at zero; incrementing past uint.MaxValue in an unchecked
        /// context wraps to zero instead of going negative.
        /// </summary>
        private uint NormalTrigIndexCnt = 0;

        /// <summary>
        /// Starts true, unlike the other bool fields here, which default to false.
        /// </summary>
        private bool m_bNormalTrig = true;
        
        /// <summary>
        /// Delegate reference typed for device-detection callbacks; it is null until assigned, and
        /// invoking a null delegate throws NullReferenceException.
        /// </summary>
        private DeviceDetectThreadDelegate EventDelegate;

        private int forMeasureMagnifyingGlassCnt;

        /// <summary>
        /// 64-bit unsigned field named as the device enumeration state; it starts at 0.
        /// </summary>
        public ulong m_DeviceEnumState;


        /// <summary>
        /// Public auto-setting results for frequency, maximum, minimum and the field named HicMax;
        /// as doubles they start at 0.0, so a zero can mean either a real result or no run yet.
        /// </summary>
        public double m_AutoResFre;

        public double m_AutoResMax;

        public double m_AutoResMin;

        public double m_AutoResHicMax;

        /// <summary>
        /// The auto-level fields use different widths: int, uint and three bytes; each byte holds
        /// only 0 to 255, and a sum past 255 wraps when cast back to byte, for example 250 + 10
        /// becomes 4.
        /// </summary>
        public int m_curAutoLev;

        public uint m_VoltageAutoLev;

        public byte m_curAutoLevTime;

        public byte m_curAutoLevVoltage;

        public byte m_autoprocedure;

        /// <summary>
        /// Private flag paired by name with the public byte bVdecodes below; it defaults to false.
        /// </summary>
        private bool VdecodesCheck;

        public byte bVdecodes;

        /// <summary>
        /// Public delegate fields named for updating the device label and the trigger-start UI;
        /// because they are public, other classes can assign or invoke them, and both start null.
        /// </summary>
        public SetDevicelabelUIDelegate setDevicelabeldelegate;

        public SetTrigStartUIDelegate settrigstart;

        /// <summary>
        /// Byte whose name ties it to the trigger-start click and the interpolation setting; it
        /// starts at 0.
        /// </summary>
        private byte m_bTrigStart_ClickSaveInterpolation;

        /// <summary>
        /// Fine-adjustment voltages for channels A and B, stored as doubles that start at 0.0; the
        /// matching trackbars and reset buttons are declared above.
        /// </summary>
        private double g_nFineAdjustmentchA_V;

        private double g_nFineAdjustmentchB_V;

        /// <summary>
        /// Standard Form dispose pattern: when disposing is true, meaning a call through Dispose(),
        /// the components container is released; when it is false, meaning the finalizer, managed
        /// objects are left alone and only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where components was never assigned; without it this
            // call would throw.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base Form disposal runs on both paths and after the container, so the form's own
            // resources are released after its components.
            base.Dispose(disposing);
        }
    }
}
