/*
 * Shows a two-channel oscilloscope frame taken from the shared driver buffer. ChartY or
 * chartEquivalent locks m_lock while LoadFrame reads the frame size and samples per pixel and may
 * move the start to a rising edge; BuildPoints then turns the part picked by m_dataOffset,
 * m_ZoomStart and m_ZoomLength into 500 low/high points a channel, plus the thumbnail, the native
 * copies and the deep-measure edges. InvalidateFrame refreshes the afterglow and decoder layers
 * from those points and asks for a paint. Render draws the view from this state in a fixed order,
 * to the screen from OnPaint and to a bitmap for printing. Public setters change axes, scales and
 * modes, while mouse, wheel, keys and the context menu move trigger levels, zero lines, cursors,
 * zoom and the scroll offset and report some changes back through events.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WindowsApplication1;

namespace LinearGradientButtonLib
{
    /// <summary>
    /// Raised with the zoomed window as a start point and a length in points, both within the 500
    /// points of the unzoomed view.
    /// </summary>
    public delegate void GraphMenuSelectChangedHandler(uint start, uint length);
    /// <summary>
    /// Carries 1 to ask for a feature on and 0 to ask for it off, as the menu's FFT and full-screen
    /// items use it.
    /// </summary>
    public delegate void GraphMenuItemHandler(uint i);
    public delegate void GraphNotifyHandler();

    /// <summary>
    /// Start and step of the X axis for the part of the frame on screen, after scrolling and zoom.
    /// </summary>
    public struct ZoomedInfoStruct
    {
        /// <summary>
        /// Time at the left edge of the shown window, in the unit given to SetAxisX.
        /// </summary>
        public float m_XaxisStart;
        /// <summary>
        /// Time per division of the shown window; a x5 zoom makes it a fifth of the unzoomed step.
        /// </summary>
        public float m_XaxisStep;
    }

    /// <summary>
    /// The waveform view. It reads the frame that the driver fills (globleVariables.g_pBuffer,
    /// channel A in the first half of g_ReadDataCount and channel B in the second), turns the shown
    /// part into 500 points a channel and draws them over a 10 x 10 division grid. Everything is
    /// drawn in OnPaint, so DrawToBitmap captures it.
    /// </summary>
    public class UserControl1 : UserControl
    {
        /// <summary>
        /// Points drawn for each channel across the plot; these 500 points span 10 divisions, so
        /// one division is 50 points.
        /// </summary>
        private const int PointNum = 500;
        /// <summary>
        /// Bytes in each native copy: four samples for each point plus 16 spare, 2016 in all, which
        /// BuildChannel fills completely.
        /// </summary>
        private const int NativeNum = PointNum * 4 + 16;
        /// <summary>
        /// The strip height, margins and heights in pixels that UpdateLayout subtracts from the
        /// control size to place GraphRect.
        /// </summary>
        private const int InfoHeight = 20;
        private const int LeftMargin = 64;
        private const int RightMargin = 56;
        /// <summary>
        /// Below the plot come a strip for the X labels, then the thumbnail when it is shown, then
        /// the scroll bar.
        /// </summary>
        private const int XLabelHeight = 16;
        private const int ThumbHeight = 30;

        #region events
        /// <summary>
        /// Raised by ZoomAt with the new start and length in points.
        /// </summary>
        public event GraphMenuSelectChangedHandler GraphMenuSelectChangedevent;
        public event GraphMenuItemHandler FFTitemCHeckEvent;
        public event GraphMenuItemHandler FullScreenEvent;
        /// <summary>
        /// Raised after the colour mode changes, so the owner can repaint what depends on it.
        /// </summary>
        public event GraphNotifyHandler MainRefreshEvent;
        public event GraphNotifyHandler ThisLostFocusEvent;
        /// <summary>
        /// Raised from the menu's reset item.
        /// </summary>
        public event GraphNotifyHandler InitTrackBarFAValValEvent;
        /// <summary>
        /// Raised each time BuildPoints has found new deep-measure edges.
        /// </summary>
        public event GraphNotifyHandler DrawDeepRefreshListValEvent;
        #endregion

        #region public fields
        public Font AxislFont = new Font("Arial", 8f);
        /// <summary>
        /// X pixel of each of the 11 vertical division lines, recomputed by UpdateLayout and used
        /// to centre the X labels.
        /// </summary>
        public float[] xLargeUnitPos = new float[11];
        /// <summary>
        /// Plot width in pixels, set by UpdateLayout; FindEdges scales the edge positions with it.
        /// </summary>
        public float m_X_pixarLenth = PointNum;
        public Rectangle GraphRect;
        public float m_XaxisStep = 1;
        public string m_StrXaxis = "us";
        /// <summary>
        /// Bit 0x01 shows channel A and bit 0x10 channel B; math needs exactly 0x11.
        /// </summary>
        public byte m_channelMask = 0x01;
        public byte ChACoupleFlgcoders = 2;
        public byte ChBCoupleFlgcoders = 2;
        /// <summary>
        /// Positions 40 and 8 pixels above the bottom left corner of the plot, set by UpdateLayout.
        /// </summary>
        public PointF TriIndicatorPosDecodersA;
        public PointF TriIndicatorPosDecodersB;
        /// <summary>
        /// The shown part of channel A and B, four samples a point, from m_TrigIndex on.
        /// </summary>
        public IntPtr pGraphNativeMem;
        /// <summary>
        /// Both copies start at the view's first sample, which is why BuildPoints resets
        /// m_TrigIndex to 0.
        /// </summary>
        public IntPtr pGraphNativeMem2;
        public int m_TrigIndex;
        /// <summary>
        /// Samples per pixel reported by the driver and re-read by LoadFrame for each frame;
        /// together with m_Timescale it gives the samples per point.
        /// </summary>
        public double m_DataNumPerPixar = 1;
        /// <summary>
        /// Y pixel of each sample code of channel A and B.
        /// </summary>
        public float[] m_index_BiasArray0 = new float[256];
        /// <summary>
        /// Rebuilt by UpdateLayout whenever the zero code, range, zero position or size changes, so
        /// the tables agree with CodeToY.
        /// </summary>
        public float[] m_index_BiasArray1 = new float[256];
        /// <summary>
        /// Fine time scale in percent: 100 shows the preset time per division.
        /// </summary>
        public uint m_Timescale = 100;
        /// <summary>
        /// Zero codes of channel A and B (SetZero sets them too) and their volts per code.
        /// </summary>
        public int Chan0Offset = 128;
        public double Chan0Rate;
        public int Chan1Offset = 128;
        public double Chann1Rate;
        /// <summary>
        /// Height of each zero line as a fraction of the plot from its top: 0.5 is the middle, and
        /// dragging a zero tag keeps it between 0 and 1.
        /// </summary>
        public float m_ch0ZeroPosScale = 0.5f;
        public float m_ch1ZeroPosScale = 0.5f;
        /// <summary>
        /// The same fraction for the math trace's zero line.
        /// </summary>
        public float m_MathZeroPosScale = 0.5f;
        /// <summary>
        /// Chooses straight-line interpolation over sin(x)/x when a point falls between samples.
        /// </summary>
        public bool m_LinearInterpolation;
        /// <summary>
        /// True joins the points with lines; false draws each point as a small bar from its lowest
        /// to its highest code.
        /// </summary>
        public bool m_VectorDot = true;
        public byte m_MathFlag;
        public bool bPrintMathAxis = true;
        /// <summary>
        /// With a current probe, the cursor readout of channel A is shown in amperes, its voltage
        /// difference times m_CurrentRatio.
        /// </summary>
        public bool m_IsCurrentProbes;
        public double m_CurrentRatio = 1;
        public double m_CurrentConst;
        /// <summary>
        /// Codes at which DrawMarkers puts small tags on the plot's right edge, one for each
        /// channel.
        /// </summary>
        public byte m_AverageCH1;
        public byte m_AverageCH2;
        /// <summary>
        /// Events in one read and the one that has just arrived; with m_bSplitDrawLine they set
        /// where the new frame ends and the old one resumes.
        /// </summary>
        public uint m_EventNum = 1;
        public uint m_CurrentEventID;
        /// <summary>
        /// Scroll offset in points from the frame start; ScrollLeftRightMove keeps it within 0 and
        /// MaxOffset.
        /// </summary>
        public int m_dataOffset;
        /// <summary>
        /// Trigger-line position, the fraction of the events of a read that have arrived.
        /// </summary>
        public float Triggersp;
        /// <summary>
        /// True lets the wheel move the fine-adjust track bars; false makes each notch move the
        /// trigger level of channel A by one code.
        /// </summary>
        public bool m_bMouseWheelTrigger = true;
        public bool m_bDeepmeasureOn;
        /// <summary>
        /// Most edges FindEdges keeps for a channel, further limited by the 256 slots of the edge
        /// arrays.
        /// </summary>
        public int m_DeepMeasureshowCnt = 50;
        public float[] m_DeepMeasure_A = new float[256];
        public float[] m_DeepMeasure_B = new float[256];
        /// <summary>
        /// Counts of edges found in channel A and B, telling DrawDeepMeasure how many array entries
        /// are valid.
        /// </summary>
        public int m_nDeep_AedgeCntA;
        public int m_nDeep_AedgeCntB;
        /// <summary>
        /// Lets the wheel with no modifier key move the time track bar.
        /// </summary>
        public bool m_bFineAdjustmentTimeMouseWheel;
        public HScrollBar hScrollBarEpitome;
        /// <summary>
        /// Sweep drawing: new points up to the current event, a gap of m_SplitDrawWidth (A) or
        /// m_SplitDrawWidth2 (B) points, then the previous frame.
        /// </summary>
        public bool m_bSplitDrawLine;
        public int m_SplitDrawWidth;
        public int m_SplitDrawWidth2;
        /// <summary>
        /// Channel colours, used for traces, axis labels, tags and the thumbnail, so changing these
        /// brushes recolours everything belonging to a channel.
        /// </summary>
        public SolidBrush m_Sbrush_Zero0 = new SolidBrush(Color.FromArgb(6, 221, 238));
        public SolidBrush m_Sbrush_Zero1 = new SolidBrush(Color.FromArgb(225, 225, 0));
        /// <summary>
        /// 0 is dark and any other value light, as the menu's check marks show it.
        /// </summary>
        public int m_ColorModeIndex;
        /// <summary>
        /// Shows the thumbnail of the whole frame below the plot; UpdateLayout leaves room for it
        /// only while this is set.
        /// </summary>
        public bool bDrawthumbhs = true;
        public CodersParams codersParams = new CodersParams();
        #endregion

        #region state
        private static readonly Color GraphBackColor = Color.FromArgb(255, 13, 33, 51);
        /// <summary>
        /// Guards the point arrays and the driver buffer while points are built, drawn or decoded;
        /// frame loads hold it throughout.
        /// </summary>
        private readonly object m_lock = new object();
        private Color m_BkColor = GraphBackColor;
        private Color m_GridColor = Color.FromArgb(90, 110, 130);
        private Color m_TextColor = Color.White;
        /// <summary>
        /// Pen of the math trace; its colour also fills the M tag and the math axis labels.
        /// </summary>
        private readonly Pen m_PenMath = new Pen(Color.FromArgb(240, 80, 240), 1f);

        /// <summary>
        /// Time at the left of the unzoomed view; getZoomedInfoStruct adds the scroll offset and
        /// zoom to it.
        /// </summary>
        private float m_XaxisStart;
        /// <summary>
        /// Units per division of each vertical axis, used for the labels and, in AxisValue, to turn
        /// codes into values for math.
        /// </summary>
        private float m_AxisY0Step = 1, m_AxisY1Step = 1, m_AxisMathStep = 1;
        private string m_AxisY0Label = "chA:V", m_AxisY1Label = "chB:V";
        /// <summary>
        /// Vertical scales: PixelsPerCode is the plot height times the range over 255.
        /// </summary>
        private double m_RangeA = 1, m_RangeB = 1;
        /// <summary>
        /// Units per division for the cursor readout: microseconds for X and volts for A and B.
        /// </summary>
        private double m_MeasureX = 1, m_MeasureY = 2, m_MeasureY2 = 2;
        private string m_InfoDevice = "", m_InfoState = "", m_InfoType = "", m_InfoSampleRate = "";
        private bool m_Blink1 = true, m_Blink2 = true;
        private int m_AcquisitionMode;
        private bool m_AfterGlow;
        private Bitmap m_AfterGlowBitmap;
        private bool m_EquivalentEnable;
        private string m_Strings = "";
        /// <summary>
        /// 1 lights the running lamp green; any other value makes it red.
        /// </summary>
        private int m_RunningStatus;

        /// <summary>
        /// Trigger levels as offsets from each channel's zero code, so a level moves with its trace
        /// when the zero code changes.
        /// </summary>
        private int m_TrigOffset0, m_TrigOffset1;
        private bool m_DrawTrigLevel0, m_DrawTrigLevel1;
        private int m_TriggerTime;

        /// <summary>
        /// Points of the shown part: lowest and highest code of each of the 500 points.
        /// </summary>
        private readonly float[] m_LoA = new float[PointNum], m_HiA = new float[PointNum];
        /// <summary>
        /// A point whose lo value is NaN has no sample behind it and breaks the trace at that
        /// point.
        /// </summary>
        private readonly float[] m_LoB = new float[PointNum], m_HiB = new float[PointNum];
        /// <summary>
        /// Lowest and highest code of each of 1024 columns spanning the whole frame, for the
        /// thumbnail.
        /// </summary>
        private readonly float[] m_ThumbLoA = new float[1024], m_ThumbHiA = new float[1024];
        private readonly float[] m_ThumbLoB = new float[1024], m_ThumbHiB = new float[1024];
        /// <summary>
        /// False until the first frame loads; nothing that depends on the buffer is built or drawn
        /// before that.
        /// </summary>
        private bool m_HasFrame;
        /// <summary>
        /// Bytes per channel in the buffer: half of g_ReadDataCount, with channel B starting at
        /// this offset.
        /// </summary>
        private int m_FrameHalf;
        /// <summary>
        /// Sample where point 0 of the unscrolled, unzoomed view begins; phase lock moves it to a
        /// rising edge.
        /// </summary>
        private double m_FrameStart;
        /// <summary>
        /// Samples per point of the last build, kept for the width of the thumbnail's window.
        /// </summary>
        private double m_FrameSp = 1;

        /// <summary>
        /// Zoom window in points of the unzoomed view, as a start and a length; 0 and 500 mean no
        /// zoom.
        /// </summary>
        private uint m_ZoomStart, m_ZoomLength = PointNum;
        /// <summary>
        /// X of the last mouse press, around which a zoom from the context menu centres.
        /// </summary>
        private int m_MenuX;
        /// <summary>
        /// Key scrolling works only between LeftRightMVstate_started and LeftRightMVstate_stoped.
        /// </summary>
        private bool m_LeftRightMove;
        /// <summary>
        /// Counts the key moves since the last key release, to speed the scroll up.
        /// </summary>
        private int m_KeyRepeat;
        /// <summary>
        /// Window handles of the track bars that the wheel moves; IntPtr.Zero means none.
        /// </summary>
        private IntPtr m_TrackBarTime, m_TrackBarChA, m_TrackBarChB;

        /// <summary>
        /// Caption over the plot, which the timer clears 1.5 s later.
        /// </summary>
        private string m_Overlay;
        private readonly Timer m_OverlayTimer = new Timer();

        /// <summary>
        /// What a left-button drag moves; OnMouseDown chooses it and OnMouseUp clears it.
        /// </summary>
        private enum DragKind { None, TrigLevel0, TrigLevel1, Zero0, Zero1, Cursor }
        private DragKind m_Drag;
        /// <summary>
        /// Cursor corners: the press point and the current point, clamped to the plot.
        /// </summary>
        private Point m_Cursor1, m_Cursor2;
        private bool m_CursorOn;

        private DeCoders m_DeCoders;
        /// <summary>
        /// Decoded values are drawn only when both flags are set and a decoder and a frame exist.
        /// </summary>
        private bool m_bCoders;
        private bool m_bDecodeOn;
        /// <summary>
        /// Transparent layer the size of the control, holding the last decoded drawing.
        /// </summary>
        private Bitmap m_DecoderLayer;

        private bool m_BgVisible;
        private Bitmap m_BgImage;
        /// <summary>
        /// The image offset comes from two sources added together: single-pixel steps and a slider
        /// fraction of the plot.
        /// </summary>
        private Point m_BgStep, m_BgSlider;
        private float m_BgZoomX = 1, m_BgZoomY = 1;
        private byte m_BgAlpha = 255;
        private bool m_BgGray;

        private readonly PrintDocument m_PrintDocument = new PrintDocument();

        private ContextMenuStrip m_Menu;
        private ToolStripMenuItem m_MenuMath, m_MenuFFT, m_MenuFullScreen, m_MenuDark, m_MenuLight;
        #endregion

        public UserControl1()
        {
            // UserPaint with double buffering draws everything in OnPaint without flicker,
            // ResizeRedraw repaints after every resize, and Selectable lets the control take focus
            // for keys and the wheel.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            // Unmanaged copies of the shown samples, freed in Dispose; their size matches the
            // NativeNum bytes that BuildChannel writes.
            pGraphNativeMem = Marshal.AllocHGlobal(NativeNum);
            pGraphNativeMem2 = Marshal.AllocHGlobal(NativeNum);
            // The overview bar is docked at the bottom and stays disabled until SetEpitomeEnable
            // turns it on.
            hScrollBarEpitome = new HScrollBar();
            hScrollBarEpitome.Dock = DockStyle.Bottom;
            hScrollBarEpitome.Enabled = false;
            hScrollBarEpitome.Scroll += delegate { myhScrollBarEpitome_Scroll(); };
            Controls.Add(hScrollBarEpitome);
            // A caption from EnqueuesTimeMouseWheel stays for 1500 ms; the tick handler stops the
            // timer, so it fires only once.
            m_OverlayTimer.Interval = 1500;
            m_OverlayTimer.Tick += delegate { m_OverlayTimer.Stop(); m_Overlay = null; Invalidate(); };
            InitMenu();
            m_PrintDocument.PrintPage += PrintPage;
            // Layout runs last because it needs the scroll bar's height.
            UpdateLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_OverlayTimer.Dispose();
                m_PrintDocument.Dispose();
                if (m_AfterGlowBitmap != null)
                {
                    m_AfterGlowBitmap.Dispose();
                }
            }
            // The native buffers are freed even on the finalizer path; checking and zeroing the
            // pointer keeps a second Dispose from freeing them twice.
            if (pGraphNativeMem != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pGraphNativeMem);
                Marshal.FreeHGlobal(pGraphNativeMem2);
                pGraphNativeMem = IntPtr.Zero;
                pGraphNativeMem2 = IntPtr.Zero;
            }
            base.Dispose(disposing);
        }

        #region context menu
        private void InitMenu()
        {
            m_Menu = new ContextMenuStrip();
            ToolStripMenuItem zoom = new ToolStripMenuItem("Zoom");
            foreach (int factor in new int[] { 2, 5, 10 })
            {
                int f = factor;
                // Each zoom item centres on the point last pressed, m_MenuX.
                zoom.DropDownItems.Add("x" + f, null, delegate { ZoomAt(m_MenuX, f); });
            }
            zoom.DropDownItems.Add("Off", null, delegate { SetZoomDisabled(); });
            m_MenuMath = new ToolStripMenuItem("Math");
            string[] maths = { "Off", "A+B", "A-B", "B-A" };
            for (int i = 0; i < maths.Length; i++)
            {
                // Each item gets its own copy because the for variable is shared by all passes;
                // capturing i would give every item its final value, 4.
                byte flag = (byte)i;
                m_MenuMath.DropDownItems.Add(maths[i], null, delegate { SetMath(flag); });
            }
            // Math stays greyed out until SetadditemMathEnable allows it.
            m_MenuMath.Enabled = false;
            m_MenuFFT = new ToolStripMenuItem("FFT");
            m_MenuFFT.Click += delegate
            {
                if (FFTitemCHeckEvent != null)
                {
                    // Asks for the opposite of the current state, 1 to show the FFT when the item
                    // is unchecked and 0 to hide it; the check mark then follows the global flag
                    // in RefreshMenuStrip.
                    FFTitemCHeckEvent(m_MenuFFT.Checked ? 0u : 1u);
                }
                RefreshMenuStrip();
            };
            m_MenuFullScreen = new ToolStripMenuItem("Full screen");
            m_MenuFullScreen.Click += delegate
            {
                if (FullScreenEvent != null)
                {
                    FullScreenEvent(m_MenuFullScreen.Checked ? 0u : 1u);
                }
            };
            ToolStripMenuItem colour = new ToolStripMenuItem("Colour");
            m_MenuDark = new ToolStripMenuItem("Dark", null, delegate { SetColorMode(0); });
            m_MenuLight = new ToolStripMenuItem("Light", null, delegate { SetColorMode(1); });
            colour.DropDownItems.Add(m_MenuDark);
            colour.DropDownItems.Add(m_MenuLight);
            ToolStripMenuItem reset = new ToolStripMenuItem("Reset fine adjustment", null, delegate
            {
                if (InitTrackBarFAValValEvent != null)
                {
                    InitTrackBarFAValValEvent();
                }
            });
            m_Menu.Items.AddRange(new ToolStripItem[] { zoom, m_MenuMath, m_MenuFFT, m_MenuFullScreen, colour, reset });
            // The check marks are read from the shared state each time the menu opens, so they
            // stay right when the state was changed elsewhere.
            m_Menu.Opening += delegate { RefreshMenuStrip(); };
            ContextMenuStrip = m_Menu;
        }

        /// <summary>
        /// Brings the check marks of the graph's menu in line with the form's state.
        /// </summary>
        public void RefreshMenuStrip()
        {
            // Both flags live in globleVariables, not in this control.
            m_MenuFFT.Checked = globleVariables.m_bDrawFFTorNot;
            m_MenuFullScreen.Checked = globleVariables.m_FullscreenorNot;
            m_MenuDark.Checked = m_ColorModeIndex == 0;
            m_MenuLight.Checked = m_ColorModeIndex != 0;
            for (int i = 0; i < m_MenuMath.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)m_MenuMath.DropDownItems[i]).Checked = i == m_MathFlag;
            }
            Invalidate();
        }

        private void SetColorMode(int mode)
        {
            // Menu mode 0 is dark, which setBlackGround takes as 1.
            m_ColorModeIndex = mode;
            setBlackGround(mode == 0 ? 1 : 0);
            if (MainRefreshEvent != null)
            {
                MainRefreshEvent();
            }
        }
        #endregion

        #region axes and information
        public void SetAxisX(float start, float step, string unit, int n)
        {
            // The unzoomed X axis: the time at the left edge and the span of one division, in the
            // given unit.
            m_XaxisStart = start;
            m_XaxisStep = step;
            m_StrXaxis = unit;
            Invalidate();
        }

        public void SetAxisY0(float top, float step, string label, int n)
        {
            // The label and the units per division of channel A; DrawGrid counts the label values
            // in divisions from ZeroY(0).
            m_AxisY0Step = step;
            m_AxisY0Label = label;
            Invalidate();
        }

        public void SetAxisY1(float top, float step, string label, int n)
        {
            m_AxisY1Step = step;
            m_AxisY1Label = label;
            Invalidate();
        }

        public void SetAxisMath(float top, float step, string label, int ch)
        {
            m_AxisMathStep = step;
            Invalidate();
        }

        /// <summary>
        /// The codes of 0 V of channel A and B.
        /// </summary>
        public void SetZero(int zeroA, int zeroB)
        {
            // The offsets move both the traces and the trigger levels, because the levels are kept
            // relative to these codes; UpdateLayout rebuilds the code-to-pixel tables.
            Chan0Offset = zeroA;
            Chan1Offset = zeroB;
            UpdateLayout();
            Invalidate();
        }

        /// <summary>
        /// Vertical scale of each channel: 255 codes span 10 divisions at 1.0, 20 at 0.5.
        /// </summary>
        public void SetRangeY(double rangeA, double rangeB)
        {
            // Example: range 1.0 on a 400-pixel plot gives 400 / 255 ≈ 1.57 pixels per code.
            m_RangeA = rangeA;
            m_RangeB = rangeB;
            UpdateLayout();
            Invalidate();
        }

        /// <summary>
        /// The frequency-compensated vertical scale; only the two ranges change the drawing.
        /// </summary>
        public void SetCompensationRangeY(byte coupleA, byte coupleB, double scaleA, double scaleB,
            double currentScaleA, double currentScaleB, int probeA, int probeB,
            double rangeA, double rangeB, double averageA, double averageB, uint knobA, uint knobB)
        {
            // Only the two ranges are passed on to SetRangeY.
            SetRangeY(rangeA, rangeB);
        }

        /// <summary>
        /// Microseconds per division, for the cursor readout.
        /// </summary>
        public void SetSelectMeasureX(double us)
        {
            // Only the cursor readout uses this value; the grid labels come from SetAxisX.
            m_MeasureX = us;
        }

        public void SetSelectMeasureY(double volts)
        {
            m_MeasureY = volts;
        }

        public void SetSelectMeasureY2(double volts)
        {
            m_MeasureY2 = volts;
        }

        public void SetInformationDevice(string s)
        {
            m_InfoDevice = s;
            Invalidate();
        }

        public void SetInformationState(string s)
        {
            m_InfoState = s;
            Invalidate();
        }

        public void SetInformationType(string s)
        {
            m_InfoType = s;
            Invalidate();
        }

        public void SetInformationSampleRate(string s)
        {
            m_InfoSampleRate = s;
            Invalidate();
        }

        public void GetStrings(string s)
        {
            m_Strings = s;
        }

        public void MainFrameLoaded()
        {
            // Lays the view out again once the owner has finished loading and the control has its
            // real size.
            UpdateLayout();
            Invalidate();
        }

        public void SetOscilloscopeRunningstatus(int status)
        {
            m_RunningStatus = status;
            Invalidate();
        }

        public void setBkGraphColor(Color color)
        {
            m_BkColor = color;
            // The afterglow image holds traces drawn over the old background, so it is dropped.
            ClearAfterGlow();
            Invalidate();
        }

        /// <summary>
        /// 1 gives the dark background, 0 the light one.
        /// </summary>
        public void setBlackGround(int black)
        {
            // Dark uses the fixed dark colour with a grey grid and white text; light uses a white
            // background, a lighter grid and black text.
            m_BkColor = black == 1 ? GraphBackColor : Color.White;
            m_GridColor = black == 1 ? Color.FromArgb(90, 110, 130) : Color.FromArgb(170, 170, 170);
            m_TextColor = black == 1 ? Color.White : Color.Black;
            ClearAfterGlow();
            Invalidate();
        }
        #endregion

        #region channels, modes and math
        public void SetChannelMask(byte mask)
        {
            // Any mask other than 0x11 also hides the math trace and its tag.
            m_channelMask = mask;
            Invalidate();
        }

        public void SetCH1Blink(bool on)
        {
            // False hides channel A's zero tag until the flag is set again.
            m_Blink1 = on;
            InvalidateFrame();
        }

        public void SetCH2Blink(bool on)
        {
            m_Blink2 = on;
            InvalidateFrame();
        }

        /// <summary>
        /// 0 normal (one sample a point), 1 peak detect (lowest and highest), 2 high resolution
        /// (average).
        /// </summary>
        public void SetAcquisitionMode(int mode)
        {
            // The points depend on the mode, so the kept frame is rebuilt at once.
            m_AcquisitionMode = mode;
            Rebuild();
        }

        public void SetAfterGlow(bool on)
        {
            m_AfterGlow = on;
            // Starting or stopping the afterglow drops the old persistence image.
            ClearAfterGlow();
            Invalidate();
        }

        public void SetEquivalentEnableOrNot(bool on)
        {
            m_EquivalentEnable = on;
        }

        /// <summary>
        /// 0 off, 1 A+B, 2 A-B, 3 B-A, drawn against the math axis.
        /// </summary>
        public void SetMath(byte flag)
        {
            m_MathFlag = flag;
            Invalidate();
        }

        public void SetadditemMathEnable(bool on)
        {
            m_MenuMath.Enabled = on;
        }

        public void SetcekBoxThumbHide(byte show)
        {
            bDrawthumbhs = show != 0;
            UpdateLayout();
            Invalidate();
        }
        #endregion

        #region trigger
        /// <summary>
        /// Trigger level of channel A in sample codes, as the device takes it.
        /// </summary>
        public byte GetTrigLevelByte0()
        {
            // Offset from the zero code, clamped to 0..255: zero 128 with offset 40 gives 168, and
            // offset 200 gives 255.
            return ClampCode(Chan0Offset + m_TrigOffset0);
        }

        public byte GetTrigLevelByte1()
        {
            return ClampCode(Chan1Offset + m_TrigOffset1);
        }

        public void SetDrawTrigLevelOrNot(bool on)
        {
            m_DrawTrigLevel0 = on;
            Invalidate();
        }

        public void SetDrawTrigLevel1OrNot(bool on)
        {
            m_DrawTrigLevel1 = on;
            Invalidate();
        }

        public void DrawTriggerLine()
        {
            InvalidateFrame();
        }

        public void TriggerTime(int n)
        {
            // Stored only; nothing in this control reads it.
            m_TriggerTime = n;
        }
        #endregion

        #region frame
        /// <summary>
        /// Takes the current frame and draws it. mode 0 runs free (with phaseLock the view starts
        /// at a rising edge of the shown channel), 1 and 2 show a triggered frame from its start.
        /// In mode 2 it returns 1 when the frame crosses the trigger level on the chosen edge.
        /// </summary>
        public int ChartY(int mode, int flag, bool phaseLock, byte edge)
        {
            int triggered = 0;
            // The buffer is read and the points rebuilt under the lock, so painting and decoding
            // never see a half-built set.
            lock (m_lock)
            {
                // Phase lock applies only when running free; a triggered frame already starts at
                // its trigger.
                if (!LoadFrame(mode == 0 && phaseLock))
                {
                    // With no frame or fewer than 4 bytes, the old points stay and nothing
                    // repaints.
                    return 0;
                }
                // edge 2 checks for falling crossings and any other value for rising ones, against
                // channel A's level.
                if (mode == 2 && FrameCrossesTrigger(edge == 2))
                {
                    triggered = 1;
                }
            }
            // Outside the lock, the afterglow and decoder layers are refreshed from the new points
            // before the repaint.
            InvalidateFrame();
            return triggered;
        }

        /// <summary>
        /// Equivalent sampling: the driver has already put the merged frame in the buffer.
        /// </summary>
        public void chartEquivalent()
        {
            lock (m_lock)
            {
                // The merged frame is shown from its start, without phase lock.
                LoadFrame(false);
            }
            InvalidateFrame();
        }

        private unsafe bool LoadFrame(bool phaseLock)
        {
            // g_ReadDataCount holds both channels, so each gets half: 20000 bytes give 10000
            // samples a channel.
            int count = (int)globleVariables.g_GlobSetting_struc.g_ReadDataCount;
            byte* buf = (byte*)globleVariables.g_pBuffer;
            if (buf == null || count < 4)
            {
                return false;
            }
            m_FrameHalf = count / 2;
            m_DataNumPerPixar = globleVariables.g_GlobSetting_struc.g_dataNumPerPixar;
            m_FrameStart = 0;
            if (phaseLock)
            {
                // Phase lock follows channel A when it is shown, otherwise channel B in the second
                // half.
                byte* src = (m_channelMask & 0x01) != 0 ? buf : buf + m_FrameHalf;
                // Searches only where a full screen of samples still follows the edge.
                m_FrameStart = FindRisingEdge(src, m_FrameHalf, (int)(PointNum * SamplesPerPoint()));
            }
            if (m_bSplitDrawLine && m_EventNum > 1 && m_HasFrame)
            {
                // Sweep: the new frame up to the event that arrived, a gap, then the old frame.
                int split = (int)(PointNum * (m_CurrentEventID + 1) / m_EventNum);
                // Example: with 4 events and event 1 just arrived, split is 500 * 2 / 4 = 250, so
                // points 0..249 are new. The old arrays are copied first because BuildPoints
                // overwrites them in place.
                float[] oldLoA = (float[])m_LoA.Clone(), oldHiA = (float[])m_HiA.Clone();
                float[] oldLoB = (float[])m_LoB.Clone(), oldHiB = (float[])m_HiB.Clone();
                BuildPoints();
                for (int i = split; i < PointNum; i++)
                {
                    // Each channel has its own gap width; the NaN points break the trace so old
                    // and new parts are not joined.
                    bool gapA = i < split + m_SplitDrawWidth, gapB = i < split + m_SplitDrawWidth2;
                    m_LoA[i] = gapA ? float.NaN : oldLoA[i];
                    m_HiA[i] = gapA ? float.NaN : oldHiA[i];
                    m_LoB[i] = gapB ? float.NaN : oldLoB[i];
                    m_HiB[i] = gapB ? float.NaN : oldHiB[i];
                }
            }
            else
            {
                BuildPoints();
            }
            m_HasFrame = true;
            return true;
        }

        private double SamplesPerPoint()
        {
            // Example: 4 samples per pixel at a timescale of 50 % give 2 samples per point; the
            // floor of 1e-6 keeps divisions by this value finite.
            return Math.Max(1e-6, m_DataNumPerPixar * m_Timescale / 100.0);
        }

        /// <summary>
        /// First rising crossing of the middle level within the part of the frame that is not
        /// needed for the screen, or 0.
        /// </summary>
        private static unsafe int FindRisingEdge(byte* s, int half, int shown)
        {
            double mid, hys;
            // The levels come from the first screenful; a flat signal gives no edge and a start of
            // 0.
            if (!EdgeLevels(s, 0, Math.Min(half, shown), out mid, out hys))
            {
                return 0;
            }
            // Example: a frame of 10000 samples with 2000 shown searches samples 0..7999. No edge
            // gives -1, which becomes 0.
            return Math.Max(0, NextRisingEdge(s, 0, half - shown, mid, hys));
        }

        /// <summary>
        /// The middle level of s[a..b) and a tenth of its swing as hysteresis; false when it swings
        /// less than 4 codes.
        /// </summary>
        private static unsafe bool EdgeLevels(byte* s, int a, int b, out double mid, out double hys)
        {
            // The start values are the opposite extremes, so the first sample sets both.
            int max = 0, min = 255;
            for (int k = a; k < b; k++)
            {
                max = Math.Max(max, s[k]);
                min = Math.Min(min, s[k]);
            }
            mid = (max + min) / 2.0;
            hys = (max - min) / 10.0;
            // Example: codes from 50 to 200 give mid 125 and hys 15. A swing of less than 4 codes
            // counts as no signal.
            return max - min >= 4;
        }

        /// <summary>
        /// First k in [from, to) where s rises to mid after falling to mid - hys, or -1.
        /// </summary>
        private static unsafe int NextRisingEdge(byte* s, int from, int to, double mid, double hys)
        {
            // An edge needs the signal below mid - hys first, so noise around mid does not count
            // as repeated edges: with mid 125 and hys 15, a sample at 110 or below arms the
            // search, and the first later sample at 125 or above is the edge.
            bool low = false;
            for (int k = from; k < to; k++)
            {
                if (s[k] <= mid - hys)
                {
                    low = true;
                }
                else if (low && s[k] >= mid)
                {
                    return k;
                }
            }
            return -1;
        }

        /// <summary>
        /// Looks for a crossing of channel A's trigger level in channel A's samples inside the
        /// shown window.
        /// </summary>
        private unsafe bool FrameCrossesTrigger(bool falling)
        {
            byte* s = (byte*)globleVariables.g_pBuffer;
            int level = GetTrigLevelByte0();
            // The window runs from m_FrameStart for one screen of samples and stops at the end of
            // channel A's half.
            int end = (int)Math.Min(m_FrameHalf, m_FrameStart + PointNum * SamplesPerPoint());
            for (int k = (int)m_FrameStart + 1; k < end; k++)
            {
                // The sample before must lie strictly on one side and the next at or past the
                // level: falling from 130 to 128 with level 128 counts.
                if (falling ? (s[k - 1] > level && s[k] <= level) : (s[k - 1] < level && s[k] >= level))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the points from the frame kept in the buffer, after scrolling, zoom or a mode
        /// change.
        /// </summary>
        private void Rebuild()
        {
            lock (m_lock)
            {
                // With no frame yet, only the repaint happens.
                if (m_HasFrame)
                {
                    BuildPoints();
                }
            }
            InvalidateFrame();
        }

        /// <summary>
        /// Fills the 500 points of each channel, the decoder samples, the thumbnail and the
        /// deep-measure edges from the frame.
        /// </summary>
        private unsafe void BuildPoints()
        {
            byte* buf = (byte*)globleVariables.g_pBuffer;
            if (buf == null || m_FrameHalf <= 0)
            {
                return;
            }
            // Zoom shrinks the samples per point: at 2 samples a point, zoom x5 (length 100) makes
            // each point cover 0.4 samples, so BuildChannel interpolates.
            double sp = SamplesPerPoint() * m_ZoomLength / PointNum;
            // The scroll offset and zoom start are both in points of the unzoomed view, hence the
            // factor SamplesPerPoint: offset 0 and zoom start 200 at 2 samples a point begin 400
            // samples in.
            double start = m_FrameStart + (m_dataOffset + m_ZoomStart) * SamplesPerPoint();
            m_FrameSp = sp;
            BuildChannel(buf, start, sp, m_LoA, m_HiA, (byte*)pGraphNativeMem);
            BuildChannel(buf + m_FrameHalf, start, sp, m_LoB, m_HiB, (byte*)pGraphNativeMem2);
            m_TrigIndex = 0;
            // The thumbnail always covers the whole frame, whatever the scroll and zoom.
            BuildThumb(buf, m_ThumbLoA, m_ThumbHiA);
            BuildThumb(buf + m_FrameHalf, m_ThumbLoB, m_ThumbHiB);
            if (m_bDeepmeasureOn)
            {
                m_nDeep_AedgeCntA = FindEdges(buf, start, sp, m_DeepMeasure_A);
                m_nDeep_AedgeCntB = FindEdges(buf + m_FrameHalf, start, sp, m_DeepMeasure_B);
                // Marks the edges as current so that Render does not rebuild the points for them.
                m_DeepComputed = true;
                if (DrawDeepRefreshListValEvent != null)
                {
                    DrawDeepRefreshListValEvent();
                }
            }
        }

        /// <summary>
        /// Set when BuildPoints has found edges; Render clears it while deep measure is off, so
        /// switching it back on rebuilds once.
        /// </summary>
        private bool m_DeepComputed;

        private unsafe void BuildChannel(byte* s, double start, double sp, float[] lo, float[] hi, byte* native)
        {
            int half = m_FrameHalf;
            for (int i = 0; i < PointNum; i++)
            {
                double x = start + i * sp;
                // Beyond the last sample that still has a neighbour, or before the frame: NaN,
                // which is drawn as a gap.
                if (x >= half - 1 || x < 0)
                {
                    lo[i] = hi[i] = float.NaN;
                    continue;
                }
                // With fewer than one sample per point, the value is taken between samples.
                if (sp < 1)
                {
                    lo[i] = hi[i] = (float)Interpolate(s, half, x);
                    continue;
                }
                // Samples a to b - 1 belong to this point, at least one of them: x 10.4 with sp
                // 2.5 gives samples 10 and 11.
                int a = (int)x, b = Math.Min(half, Math.Max(a + 1, (int)(x + sp)));
                if (m_AcquisitionMode == 0)
                {
                    // Normal mode takes the first sample of the point.
                    lo[i] = hi[i] = s[a];
                    continue;
                }
                int min = 255, max = 0, sum = 0;
                for (int k = a; k < b; k++)
                {
                    min = Math.Min(min, s[k]);
                    max = Math.Max(max, s[k]);
                    sum += s[k];
                }
                if (m_AcquisitionMode == 1)
                {
                    lo[i] = min;
                    hi[i] = max;
                }
                else
                {
                    // High resolution averages the samples: 100, 104 and 108 give 104.
                    lo[i] = hi[i] = (float)sum / (b - a);
                }
            }
            // The native copy holds four samples per point, taken at quarter-point steps from the
            // view's start and clamped into the frame, independent of the acquisition mode.
            for (int k = 0; k < NativeNum; k++)
            {
                int x = (int)(start + k * sp / 4);
                native[k] = s[Math.Max(0, Math.Min(half - 1, x))];
            }
        }

        /// <summary>
        /// Value between samples: linear, or sin(x)/x over 16 neighbours.
        /// </summary>
        private unsafe double Interpolate(byte* s, int half, double x)
        {
            int i0 = (int)x;
            double f = x - i0;
            // An f of 0 lands exactly on a sample and skips the sinc sum, whose weight at d = 0
            // would be 0/0.
            if (m_LinearInterpolation || f == 0)
            {
                return s[i0] + (s[Math.Min(half - 1, i0 + 1)] - s[i0]) * f;
            }
            double sum = 0, weight = 0;
            // 16 neighbours, 7 before and 8 after; indices outside the frame repeat the edge
            // samples.
            for (int k = i0 - 7; k <= i0 + 8; k++)
            {
                double d = x - k;
                // sin(πd)/(πd), tapered by a raised cosine that falls to 0 at d = ±8.
                double w = Math.Sin(Math.PI * d) / (Math.PI * d) * (0.5 + 0.5 * Math.Cos(Math.PI * d / 8));
                sum += s[Math.Max(0, Math.Min(half - 1, k))] * w;
                weight += w;
            }
            // Dividing by the sum of the weights keeps a flat signal at its level.
            return sum / weight;
        }

        private unsafe void BuildThumb(byte* s, float[] lo, float[] hi)
        {
            // While the thumbnail is hidden, its arrays keep their old values.
            if (!bDrawthumbhs)
            {
                return;
            }
            // Reads about 64 samples per column: a channel of 1,048,576 samples has 1024 samples
            // per column and steps by 16.
            int step = Math.Max(1, m_FrameHalf / lo.Length / 64);
            for (int c = 0; c < lo.Length; c++)
            {
                // The long keeps c * m_FrameHalf from overflowing an int on long frames.
                int a = (int)((long)c * m_FrameHalf / lo.Length), b = (int)((long)(c + 1) * m_FrameHalf / lo.Length);
                int min = 255, max = 0;
                for (int k = a; k < b; k += step)
                {
                    min = Math.Min(min, s[k]);
                    max = Math.Max(max, s[k]);
                }
                lo[c] = min;
                hi[c] = max;
            }
        }

        /// <summary>
        /// Rising edges of the shown part, as X pixels from the left of the plot.
        /// </summary>
        private unsafe int FindEdges(byte* s, double start, double sp, float[] edges)
        {
            // Only samples inside both the frame and the shown window are searched.
            int a = (int)Math.Max(0, start), b = (int)Math.Min(m_FrameHalf, start + PointNum * sp);
            double mid, hys;
            if (!EdgeLevels(s, a, b, out mid, out hys))
            {
                return 0;
            }
            int n = 0, limit = Math.Min(edges.Length, m_DeepMeasureshowCnt);
            for (int k = NextRisingEdge(s, a, b, mid, hys); k >= 0 && n < limit; k = NextRisingEdge(s, k + 1, b, mid, hys))
            {
                // Turns a sample index into a point index, then into pixels: an edge 250 points in
                // lands at half the plot width.
                edges[n++] = (float)((k - start) / sp * m_X_pixarLenth / PointNum);
            }
            return n;
        }
        #endregion

        #region zoom, scrolling and keys
        public ZoomedInfoStruct getZoomedInfoStruct
        {
            get
            {
                ZoomedInfoStruct z;
                // 500 points make 10 divisions, so each point is a fiftieth of the step: zoom
                // start 200 at 1 us per division adds 200 * 10 / 500 = 4 us.
                z.m_XaxisStart = m_XaxisStart + (m_dataOffset + m_ZoomStart) * 10f * m_XaxisStep / PointNum;
                // A zoom length of 100 out of 500 makes a division a fifth as long.
                z.m_XaxisStep = m_XaxisStep * m_ZoomLength / PointNum;
                return z;
            }
        }

        private void ZoomAt(int x, int factor)
        {
            // x2 shows 250 points, x5 shows 100 and x10 shows 50.
            uint length = (uint)(PointNum / factor);
            // The press position as an index into the 500 points.
            int center = (int)((x - GraphRect.Left) * (float)PointNum / Math.Max(1, GraphRect.Width));
            // Centred on the press but kept inside the view: x5 pressed at 90 % of the width gives
            // centre 450 and start min(400, 400) = 400.
            uint start = (uint)Math.Max(0, Math.Min(PointNum - (int)length, center - (int)length / 2));
            m_ZoomStart = start;
            m_ZoomLength = length;
            if (GraphMenuSelectChangedevent != null)
            {
                GraphMenuSelectChangedevent(start, length);
            }
            Rebuild();
        }

        public void SetZoomDisabled()
        {
            m_ZoomStart = 0;
            // Back to the full 500 points from point 0.
            m_ZoomLength = PointNum;
            Rebuild();
        }

        public void updateZoomCaculation()
        {
            Rebuild();
        }

        /// <summary>
        /// Shows a caption over the plot for a moment; null removes it.
        /// </summary>
        public void EnqueuesTimeMouseWheel(string caption)
        {
            m_Overlay = caption;
            m_OverlayTimer.Stop();
            // null stops the timer and removes the caption at once.
            if (caption != null)
            {
                m_OverlayTimer.Start();
            }
            Invalidate();
        }

        /// <summary>
        /// The fine-adjust track bars of time, channel A and channel B that the mouse wheel moves.
        /// </summary>
        public void SetTrackBarIntPtr(IntPtr time, IntPtr chA, IntPtr chB)
        {
            m_TrackBarTime = time;
            m_TrackBarChA = chA;
            m_TrackBarChB = chB;
        }

        private int MaxOffset()
        {
            if (m_FrameHalf <= 0)
            {
                return 0;
            }
            // The largest offset in points that still leaves a full screen: 10000 samples per
            // channel at 2 samples a point give 5000 - 500 = 4500.
            return Math.Max(0, (int)((m_FrameHalf - m_FrameStart) / SamplesPerPoint()) - PointNum);
        }

        public void ScrollLeftRightMove(int offset)
        {
            // Clamped so the view stays within the frame.
            m_dataOffset = Math.Max(0, Math.Min(MaxOffset(), offset));
            ShowOffsetOnEpitome();
            Rebuild();
        }

        /// <summary>
        /// Sets the overview bar's range to the captured frame, with Value one above the current
        /// offset.
        /// </summary>
        public void InitHScrollEpitome()
        {
            hScrollBarEpitome.Minimum = 0;
            hScrollBarEpitome.LargeChange = 50;
            hScrollBarEpitome.SmallChange = 5;
            // A scroll bar lets the user reach Value up to Maximum - LargeChange + 1, here
            // MaxOffset + 1, so Value - 1 spans offsets 0 to MaxOffset.
            hScrollBarEpitome.Maximum = MaxOffset() + 1 + hScrollBarEpitome.LargeChange - 1;
            hScrollBarEpitome.Value = Math.Min(m_dataOffset + 1, MaxOffset() + 1);
        }

        public void UpdateEpitome(double position)
        {
            // position is an offset in points, truncated to an int.
            m_dataOffset = (int)position;
            ShowOffsetOnEpitome();
            Rebuild();
        }

        public void SetEpitomeEnable(bool on)
        {
            hScrollBarEpitome.Enabled = on;
        }

        public void myhScrollBarEpitome_Scroll()
        {
            // Value - 1 undoes the one added in InitHScrollEpitome.
            ScrollLeftRightMove(hScrollBarEpitome.Value - 1);
        }

        public void LeftRightMVstate_started()
        {
            m_LeftRightMove = true;
        }

        public void LeftRightMVstate_stoped()
        {
            m_LeftRightMove = false;
            // Stopping also returns the offset to the frame start for the next rebuild.
            m_dataOffset = 0;
        }

        private void MoveBy(int direction)
        {
            if (!m_LeftRightMove)
            {
                return;
            }
            m_KeyRepeat++;
            // Speeds up while a key is held: moves 1 to 4 step 1 point, moves 5 to 9 step 2, and
            // moves 10 to 14 step 3.
            ScrollLeftRightMove(m_dataOffset + direction * (1 + m_KeyRepeat / 5));
        }

        /// <summary>
        /// Moves the overview bar with the view: its Value is one above the offset, as
        /// InitHScrollEpitome sets it.
        /// </summary>
        private void ShowOffsetOnEpitome()
        {
            // Sets only a value the bar accepts, because assigning one outside Minimum..Maximum
            // throws.
            if (m_dataOffset + 1 >= hScrollBarEpitome.Minimum && m_dataOffset + 1 <= hScrollBarEpitome.Maximum)
            {
                hScrollBarEpitome.Value = m_dataOffset + 1;
            }
        }

        public void GetleftProMem()
        {
            MoveBy(-1);
        }

        public void GetrightProMem()
        {
            MoveBy(1);
        }

        public void GetleftrightUpProMem()
        {
            // A key release resets the speed-up.
            m_KeyRepeat = 0;
        }

        /// <summary>
        /// Back to the start of the frame.
        /// </summary>
        public void GetUserConrolProMem()
        {
            if (m_LeftRightMove)
            {
                ScrollLeftRightMove(0);
            }
        }
        #endregion

        #region mouse
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (ThisLostFocusEvent != null)
            {
                ThisLostFocusEvent();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Only the direction of a wheel step counts, not its size.
            int notch = e.Delta > 0 ? 1 : -1;
            if (!m_bMouseWheelTrigger)
            {
                // Moves A's level by one code; going through GetTrigLevelByte0 clamps it to 0..255
                // first, so the offset cannot drift past the ends.
                m_TrigOffset0 = GetTrigLevelByte0() + notch - Chan0Offset;
                Invalidate();
                return;
            }
            // Ctrl moves channel A's bar, Shift moves channel B's, and no key moves the time bar
            // when that is allowed.
            IntPtr handle = (ModifierKeys & Keys.Control) != 0 ? m_TrackBarChA
                : (ModifierKeys & Keys.Shift) != 0 ? m_TrackBarChB
                : m_bFineAdjustmentTimeMouseWheel ? m_TrackBarTime : IntPtr.Zero;
            TrackBar bar = handle == IntPtr.Zero ? null : Control.FromHandle(handle) as TrackBar;
            if (bar != null && bar.Enabled)
            {
                // One SmallChange per notch, kept within the bar's range.
                bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, bar.Value + notch * bar.SmallChange));
                // Setting Value does not raise Scroll, so OnScroll is called through reflection to
                // run the bar's Scroll handlers as a user move would.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(bar, new object[] { EventArgs.Empty });
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Takes focus so the wheel and keys come here; m_MenuX is kept for a zoom from the
            // menu that a right press opens.
            Focus();
            m_MenuX = e.X;
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The hit tests run in order, so a trigger line within 4 pixels wins over a zero tag
            // or the cursor.
            if (m_DrawTrigLevel0 && Math.Abs(e.Y - CodeToY(GetTrigLevelByte0(), 0)) <= 4)
            {
                m_Drag = DragKind.TrigLevel0;
            }
            else if (m_DrawTrigLevel1 && Math.Abs(e.Y - CodeToY(GetTrigLevelByte1(), 1)) <= 4)
            {
                m_Drag = DragKind.TrigLevel1;
            }
            else if (e.X >= GraphRect.Left - 12 && e.X < GraphRect.Left && Math.Abs(e.Y - ZeroY(0)) <= 6)
            {
                // The A tag spans the 12 pixels left of the plot and the B tag lies further left,
                // where DrawMarkers draws them; a press must fall within 6 pixels of the zero
                // line.
                m_Drag = DragKind.Zero0;
            }
            else if (e.X < GraphRect.Left - 12 && Math.Abs(e.Y - ZeroY(1)) <= 6)
            {
                m_Drag = DragKind.Zero1;
            }
            else if (GraphRect.Contains(e.Location))
            {
                // A press inside the plot starts a new cursor box and hides the old one.
                m_Drag = DragKind.Cursor;
                m_Cursor1 = m_Cursor2 = e.Location;
                m_CursorOn = false;
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Pointer height as a fraction of the plot, clamped to 0..1, for the zero positions.
            float frac = Math.Max(0, Math.Min(1, (e.Y - GraphRect.Top) / (float)Math.Max(1, GraphRect.Height)));
            switch (m_Drag)
            {
                case DragKind.TrigLevel0:
                    // The level follows the pointer as a code and is stored relative to the zero
                    // code, so later zero changes carry it along.
                    m_TrigOffset0 = YToCode(e.Y, 0) - Chan0Offset;
                    break;
                case DragKind.TrigLevel1:
                    m_TrigOffset1 = YToCode(e.Y, 1) - Chan1Offset;
                    break;
                case DragKind.Zero0:
                    m_ch0ZeroPosScale = frac;
                    // The code tables depend on the zero position.
                    UpdateLayout();
                    break;
                case DragKind.Zero1:
                    m_ch1ZeroPosScale = frac;
                    UpdateLayout();
                    break;
                case DragKind.Cursor:
                    m_Cursor2 = new Point(Math.Max(GraphRect.Left, Math.Min(GraphRect.Right, e.X)),
                        Math.Max(GraphRect.Top, Math.Min(GraphRect.Bottom, e.Y)));
                    // A press without a move shows no cursor.
                    m_CursorOn = m_Cursor2 != m_Cursor1;
                    break;
                default:
                    // Without a drag nothing changes, so no repaint is needed.
                    return;
            }
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Drag = DragKind.None;
        }
        #endregion

        #region decoders
        public bool getIsdecodersParmObject()
        {
            return codersParams != null;
        }

        /// <summary>
        /// Volts per code and zero codes of both channels, and the logic threshold in volts.
        /// </summary>
        public void setdecoderPubparams(double scaleA, double scaleB, int zeroA, int zeroB, double triggerVoltage)
        {
            // Stored for the decoders, which then decode and draw again.
            codersParams.pup.tempscalechA = scaleA;
            codersParams.pup.tempscalechB = scaleB;
            codersParams.pup.VbiasZero0 = zeroA;
            codersParams.pup.VbiasZero1 = zeroB;
            codersParams.pup.TriggerVoltage = triggerVoltage;
            decodeRefresh();
        }

        /// <summary>
        /// One setting of the Decode tab. UART: 0 baud rate, 1 data bits (text), 2 parity, 3 stop
        /// bits, 4 bit invert, 5 enable voltage, 6 data-bit order. I2C: 0 bit invert, 1 enable
        /// voltage, 2 data-bit order. CAN: 0 single or differential line, 1-5 the frame types (1
        /// on, 0 off), 6 single-line channel, 7 differential wiring, 8 ID penalty zone.
        /// </summary>
        public void setdecoderparams(DeCodersMode mode, int index, object value)
        {
            // Unboxing needs the exact type: int for the flag settings, Parity and StopBits for
            // those two, and strings for the baud rate and data bits; any other type throws.
            switch (mode)
            {
                case DeCodersMode.UART:
                    CodersParams.UartParams uart = codersParams.puart;
                    switch (index)
                    {
                        case 0: uart.BaudRate = double.Parse((string)value); break;
                        case 1: uart.DataBits = int.Parse((string)value); break;
                        case 2: uart.Parity = (Parity)value; break;
                        case 3: uart.StopBits = (StopBits)value; break;
                        case 4: uart.bitsor = (int)value; break;
                        case 5: uart.potentialEnergy = (int)value; break;
                        case 6: uart.databitsinvert = (int)value; break;
                    }
                    break;
                case DeCodersMode.I2C:
                    switch (index)
                    {
                        case 0: codersParams.piic.bitsor = (int)value; break;
                        case 1: codersParams.piic.potentialEnergy = (int)value; break;
                        case 2: codersParams.piic.databitsinvert = (int)value; break;
                    }
                    break;
                case DeCodersMode.CAN:
                    CodersParams.CanParams can = codersParams.pcan;
                    if (index >= 1 && index <= 5)
                    {
                        // Frame types 1 to 5 are bits 0 to 4: index 2 with value 1 sets the bit
                        // worth 2, and any other value clears it.
                        int bit = 1 << (index - 1);
                        can.dataType = (int)value == 1 ? can.dataType | bit : can.dataType & ~bit;
                        break;
                    }
                    switch (index)
                    {
                        case 0: can.sdLine = (int)value; break;
                        case 6: can.linkModeS = (int)value; break;
                        case 7: can.linkModeD = (int)value; break;
                        case 8: can.idPenaltyZone = (int)value; break;
                    }
                    break;
            }
            // Every change redecodes and repaints.
            decodeRefresh();
        }

        public void initdeCodersAction(DeCodersMode mode)
        {
            // A new decoder for the mode, replacing any earlier one.
            m_DeCoders = new DeCoders(mode, this);
        }

        public void setbcoders(bool on)
        {
            m_bCoders = on;
        }

        public void DecodeOnOffHelp(bool on)
        {
            m_bDecodeOn = on;
            decodeRefresh();
        }

        public void decodeRefresh()
        {
            // The decoder refreshes its settings before the layer is redrawn.
            if (m_DeCoders != null && m_DeCoders.coder != null)
            {
                m_DeCoders.coder.Refresh();
            }
            RenderDecoders();
            Invalidate();
        }

        /// <summary>
        /// Lets the decoder draw the current frame into its own layer, which OnPaint puts over the
        /// traces. Decoding runs once a frame, not at every paint.
        /// </summary>
        private void RenderDecoders()
        {
            // Without decoding turned on, a decoder or a frame, the layer is dropped, so OnPaint
            // shows nothing decoded.
            if (!m_bCoders || !m_bDecodeOn || m_DeCoders == null || m_DeCoders.coder == null || !m_HasFrame)
            {
                if (m_DecoderLayer != null)
                {
                    m_DecoderLayer.Dispose();
                    m_DecoderLayer = null;
                }
                return;
            }
            // The layer is recreated only when the control size has changed.
            if (m_DecoderLayer == null || m_DecoderLayer.Size != Size)
            {
                if (m_DecoderLayer != null)
                {
                    m_DecoderLayer.Dispose();
                }
                m_DecoderLayer = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            }
            using (Graphics g = Graphics.FromImage(m_DecoderLayer))
            {
                // Cleared to transparent so only what the decoder draws covers the traces.
                g.Clear(Color.Transparent);
                lock (m_lock)
                {
                    // Under the lock, so the decoder reads the graph's samples while no frame is
                    // being loaded.
                    m_DeCoders.coder.Draw(g);
                }
            }
        }
        #endregion

        #region background image
        public void setDrawBackgroundImageVisible(bool on)
        {
            m_BgVisible = on;
            Invalidate();
        }

        /// <summary>
        /// Back to the image fitted to the plot: no offset, zoom 1, opaque, in colour.
        /// </summary>
        public void initDrawBackgroundImagepm()
        {
            m_BgStep = Point.Empty;
            m_BgSlider = Point.Empty;
            m_BgZoomX = m_BgZoomY = 1;
            m_BgAlpha = 255;
            m_BgGray = false;
            Invalidate();
        }

        /// <summary>
        /// Keeps a copy: the caller disposes the image.
        /// </summary>
        public void setDrawBackgroundImage(Image image)
        {
            if (m_BgImage != null)
            {
                m_BgImage.Dispose();
            }
            m_BgImage = new Bitmap(image);
            Invalidate();
        }

        /// <summary>
        /// 0 moves the image up a pixel, 1 down, 2 back.
        /// </summary>
        public void SetaxisRectbImageYpos(int move)
        {
            // Each button press steps one pixel; 2 clears both the steps and the slider offset.
            m_BgStep.Y = move == 2 ? 0 : m_BgStep.Y + (move == 0 ? -1 : 1);
            m_BgSlider.Y = move == 2 ? 0 : m_BgSlider.Y;
            Invalidate();
        }

        /// <summary>
        /// 0 moves the image left a pixel, 1 right, 2 back.
        /// </summary>
        public void SetaxisRectbImageXpos(int move)
        {
            m_BgStep.X = move == 2 ? 0 : m_BgStep.X + (move == 0 ? -1 : 1);
            m_BgSlider.X = move == 2 ? 0 : m_BgSlider.X;
            Invalidate();
        }

        /// <summary>
        /// Moves the image down by value/max of the plot height.
        /// </summary>
        public void SettrackBarUDpixel(int value, int max)
        {
            // Example: value 25 of max 100 on a 400-pixel plot moves the image 100 pixels down.
            m_BgSlider.Y = max == 0 ? 0 : value * GraphRect.Height / max;
            Invalidate();
        }

        /// <summary>
        /// Moves the image right by value/max of the plot width.
        /// </summary>
        public void SettrackBarLRpixel(int value, int max)
        {
            m_BgSlider.X = max == 0 ? 0 : value * GraphRect.Width / max;
            Invalidate();
        }

        /// <summary>
        /// 255 is opaque.
        /// </summary>
        public void SetTransparency(byte alpha)
        {
            m_BgAlpha = alpha;
            Invalidate();
        }

        public void SetbgImgToGray(bool gray)
        {
            m_BgGray = gray;
            Invalidate();
        }

        public void SetdbiXZoom()
        {
            // Zoom moves in steps of 0.05 between 0.05 and 2.
            SetdbiXZoomss(Math.Min(2f, m_BgZoomX + 0.05f));
        }

        public void SetdbiXZooms()
        {
            SetdbiXZoomss(Math.Max(0.05f, m_BgZoomX - 0.05f));
        }

        public void SetdbiXZoomTodef()
        {
            SetdbiXZoomss(1);
        }

        public void SetdbiXZoomss(float zoom)
        {
            m_BgZoomX = zoom;
            Invalidate();
        }

        public void SetdbiYZoom()
        {
            SetdbiYZoomss(Math.Min(2f, m_BgZoomY + 0.05f));
        }

        public void SetdbiYZooms()
        {
            SetdbiYZoomss(Math.Max(0.05f, m_BgZoomY - 0.05f));
        }

        public void SetdbiYZoomTodef()
        {
            SetdbiYZoomss(1);
        }

        public void SetdbiYZoomss(float zoom)
        {
            m_BgZoomY = zoom;
            Invalidate();
        }

        /// <summary>
        /// The image fitted to the plot, zoomed and moved, with its transparency and gray level,
        /// behind the grid.
        /// </summary>
        private void DrawBackgroundImage(Graphics g)
        {
            if (!m_BgVisible || m_BgImage == null)
            {
                return;
            }
            // The zoom grows from the plot's top left corner, and the steps and slider add to the
            // offset.
            Rectangle dest = new Rectangle(GraphRect.Left + m_BgStep.X + m_BgSlider.X, GraphRect.Top + m_BgStep.Y + m_BgSlider.Y,
                (int)(GraphRect.Width * m_BgZoomX), (int)(GraphRect.Height * m_BgZoomY));
            float a = m_BgAlpha / 255f;
            // Luminance weights: gray mode makes each output channel 0.299 R + 0.587 G + 0.114 B.
            float r = m_BgGray ? 0.299f : 1, gr = m_BgGray ? 0.587f : 0, b = m_BgGray ? 0.114f : 0;
            // Rows are the source channels, and the fourth row scales alpha by m_BgAlpha / 255;
            // without gray, only alpha changes.
            ColorMatrix matrix = m_BgGray
                ? new ColorMatrix(new float[][] { new float[] { r, r, r, 0, 0 }, new float[] { gr, gr, gr, 0, 0 }, new float[] { b, b, b, 0, 0 }, new float[] { 0, 0, 0, a, 0 }, new float[] { 0, 0, 0, 0, 1 } })
                : new ColorMatrix { Matrix33 = a };
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                // Clipping to the plot keeps a zoomed or moved image off the axes, and the old
                // clip is put back afterwards.
                Region clip = g.Clip;
                g.SetClip(GraphRect);
                g.DrawImage(m_BgImage, dest, 0, 0, m_BgImage.Width, m_BgImage.Height, GraphicsUnit.Pixel, attributes);
                g.Clip = clip;
            }
        }
        #endregion

        #region printing
        /// <summary>
        /// Prints the graph as it is shown.
        /// </summary>
        public void print()
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = m_PrintDocument;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        m_PrintDocument.Print();
                    }
                    catch (Exception ex)
                    {
                        // Printer errors are shown in a message box instead of escaping from the
                        // dialog.
                        MessageBox.Show(ex.Message, "Print");
                    }
                }
            }
        }

        public void printView()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = m_PrintDocument;
                dialog.ShowDialog();
            }
        }

        public void printSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.Document = m_PrintDocument;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// The graph fitted into the page margins, with the math axis when bPrintMathAxis is set.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // The page is drawn at screen size with the printing flag set, then scaled.
            using (Bitmap page = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    Render(g, true);
                }
                Rectangle m = e.MarginBounds;
                // Keeps the aspect ratio: an 800 x 600 graph in 650 x 900 margins scales by
                // 0.8125.
                float scale = Math.Min(m.Width / (float)page.Width, m.Height / (float)page.Height);
                e.Graphics.DrawImage(page, m.Left, m.Top, page.Width * scale, page.Height * scale);
            }
        }

        private void DrawMathAxis(Graphics g)
        {
            // Math exists only while both channels are shown.
            if (m_MathFlag == 0 || m_channelMask != 0x11)
            {
                return;
            }
            float zero = GraphRect.Top + m_MathZeroPosScale * GraphRect.Height;
            using (SolidBrush brush = new SolidBrush(m_PenMath.Color))
            {
                for (int i = 0; i <= 10; i++)
                {
                    float y = GraphRect.Top + i * GraphRect.Height / 10f;
                    // Labels count divisions from the math zero: a line two divisions above it at
                    // step 0.5 reads 1.
                    string label = ((zero - y) / (GraphRect.Height / 10f) * m_AxisMathStep).ToString("0.###");
                    g.DrawString(label, AxislFont, brush, GraphRect.Right - 4 - g.MeasureString(label, AxislFont).Width, y - 6);
                }
            }
        }
        #endregion

        #region layout and drawing
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The layout and the code tables follow the new size.
            UpdateLayout();
        }

        private float ZeroY(int ch)
        {
            return GraphRect.Top + (ch == 0 ? m_ch0ZeroPosScale : m_ch1ZeroPosScale) * GraphRect.Height;
        }

        private float PixelsPerCode(int ch)
        {
            // Range 1 spreads 255 codes over the plot height, and range 0.5 over half of it.
            return (float)(GraphRect.Height * (ch == 0 ? m_RangeA : m_RangeB) / 255.0);
        }

        private float CodeToY(float code, int ch)
        {
            // Codes above the zero code go up: with height 400, range 1 and zero 128, code 178
            // lies about 78 pixels above the zero line.
            return ZeroY(ch) - (code - (ch == 0 ? Chan0Offset : Chan1Offset)) * PixelsPerCode(ch);
        }

        private int YToCode(float y, int ch)
        {
            float ppc = PixelsPerCode(ch);
            // The inverse of CodeToY, rounded to the nearest code; a scale of zero gives 0.
            return ppc <= 0 ? 0 : (int)Math.Round((ch == 0 ? Chan0Offset : Chan1Offset) + (ZeroY(ch) - y) / ppc);
        }

        private static byte ClampCode(int code)
        {
            return (byte)Math.Max(0, Math.Min(255, code));
        }

        private void UpdateLayout()
        {
            // Leaves room under the plot for labels, the thumbnail and the scroll bar; the plot
            // begins 40 pixels down, below the information strip.
            int bottom = XLabelHeight + (bDrawthumbhs ? ThumbHeight : 0) + hScrollBarEpitome.Height;
            GraphRect = new Rectangle(LeftMargin, InfoHeight + 20,
                Math.Max(10, Width - LeftMargin - RightMargin), Math.Max(10, Height - InfoHeight - 20 - bottom));
            m_X_pixarLenth = GraphRect.Width;
            for (int i = 0; i < xLargeUnitPos.Length; i++)
            {
                xLargeUnitPos[i] = GraphRect.Left + i * GraphRect.Width / 10f;
            }
            TriIndicatorPosDecodersA = new PointF(GraphRect.Left, GraphRect.Bottom - 40);
            TriIndicatorPosDecodersB = new PointF(GraphRect.Left, GraphRect.Bottom - 8);
            // Tables for all 256 codes, recomputed at every layout change so they match CodeToY.
            for (int c = 0; c < 256; c++)
            {
                m_index_BiasArray0[c] = CodeToY(c, 0);
                m_index_BiasArray1[c] = CodeToY(c, 1);
            }
            // Afterglow pixels no longer line up after a layout change.
            ClearAfterGlow();
        }

        /// <summary>
        /// After a new frame: the afterglow and the decoded values follow it, then the view.
        /// </summary>
        private void InvalidateFrame()
        {
            // The afterglow comes first so it holds the new traces, then the decoders work on the
            // new frame.
            UpdateAfterGlow();
            RenderDecoders();
            Invalidate();
        }

        private void ClearAfterGlow()
        {
            if (m_AfterGlowBitmap != null)
            {
                m_AfterGlowBitmap.Dispose();
                m_AfterGlowBitmap = null;
            }
        }

        /// <summary>
        /// Fades the persistence image towards transparent, so the grid shows through it, and adds
        /// the current traces to it.
        /// </summary>
        private void UpdateAfterGlow()
        {
            if (!m_AfterGlow || !m_HasFrame || Width <= 0 || Height <= 0)
            {
                return;
            }
            Bitmap old = m_AfterGlowBitmap;
            // A new bitmap for each frame; the old one is faded into it and then disposed.
            m_AfterGlowBitmap = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(m_AfterGlowBitmap))
            using (ImageAttributes fade = new ImageAttributes())
            {
                g.SetClip(GraphRect);
                if (old != null)
                {
                    // Each frame keeps 215/255 of the old alpha, so after 10 frames a trace is at
                    // about 18 %.
                    fade.SetColorMatrix(new ColorMatrix { Matrix33 = 1 - 40 / 255f });
                    g.DrawImage(old, GraphRect, GraphRect.X, GraphRect.Y, GraphRect.Width, GraphRect.Height, GraphicsUnit.Pixel, fade);
                    old.Dispose();
                }
                DrawTraces(g);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, false);
        }

        /// <summary>
        /// Draws the whole view: information strip, background image, grid, axes, traces, decoded
        /// values, markers and readouts.
        /// </summary>
        private void Render(Graphics g, bool printing)
        {
            g.Clear(m_BkColor);
            DrawBackgroundImage(g);
            // Rebuilds the points here when deep measure was switched on after the last build.
            if (m_bDeepmeasureOn && !m_DeepComputed && m_HasFrame)
            {
                lock (m_lock)
                {
                    BuildPoints();
                }
            }
            // Keeps the flag only while deep measure is on.
            m_DeepComputed = m_bDeepmeasureOn && m_DeepComputed;
            using (SolidBrush text = new SolidBrush(m_TextColor))
            {
                DrawInformation(g, text);
                DrawGrid(g, text);
                Region clip = g.Clip;
                // Traces, decoded values, trigger lines and deep-measure marks are clipped to the
                // plot; the clip is restored for the markers, thumbnail and readouts, which lie
                // partly outside it.
                g.SetClip(GraphRect);
                if (m_AfterGlow && m_AfterGlowBitmap != null)
                {
                    // The afterglow bitmap has the size of the control, so it goes at 0,0.
                    g.DrawImageUnscaled(m_AfterGlowBitmap, 0, 0);
                }
                // Points are drawn under the lock so a frame load cannot change them halfway
                // through.
                lock (m_lock)
                {
                    DrawTraces(g);
                    DrawMath(g);
                }
                if (m_DecoderLayer != null)
                {
                    g.DrawImageUnscaled(m_DecoderLayer, 0, 0);
                }
                DrawTriggerLevels(g);
                DrawDeepMeasure(g);
                g.Clip = clip;
                DrawMarkers(g);
                DrawThumb(g);
                DrawReadouts(g, text);
                if (printing && bPrintMathAxis)
                {
                    DrawMathAxis(g);
                }
            }
        }

        private void DrawInformation(Graphics g, Brush text)
        {
            string info = string.Format("{0}   {1}   {2}   {3}", m_InfoDevice, m_InfoState, m_InfoType, m_InfoSampleRate);
            g.DrawString(info, AxislFont, text, 4, 4);
            using (SolidBrush lamp = new SolidBrush(m_RunningStatus == 1 ? Color.LimeGreen : Color.Red))
            {
                // The running lamp sits in the top right corner.
                g.FillEllipse(lamp, Width - 16, 6, 9, 9);
            }
            // The time per division shown here is the zoomed one.
            string scale = string.Format("t/div {0:0.###}{1}   A {2:0.###}V/div   B {3:0.###}V/div",
                getZoomedInfoStruct.m_XaxisStep, m_StrXaxis, m_MeasureY, m_MeasureY2);
            SizeF size = g.MeasureString(scale, AxislFont);
            g.DrawString(scale, AxislFont, text, Width - 24 - size.Width, 4);
        }

        private void DrawGrid(Graphics g, Brush text)
        {
            Rectangle r = GraphRect;
            using (Pen grid = new Pen(m_GridColor, 1f))
            using (Pen frame = new Pen(m_GridColor, 1f))
            {
                grid.DashStyle = DashStyle.Dot;
                // 9 inner dotted lines each way make 10 x 10 divisions, and the 51 ticks on the
                // centre lines mark fifths of a division.
                for (int i = 1; i < 10; i++)
                {
                    float x = r.Left + i * r.Width / 10f, y = r.Top + i * r.Height / 10f;
                    g.DrawLine(grid, x, r.Top, x, r.Bottom);
                    g.DrawLine(grid, r.Left, y, r.Right, y);
                }
                g.DrawRectangle(frame, r);
                for (int i = 0; i <= 50; i++)
                {
                    float x = r.Left + i * r.Width / 50f, y = r.Top + i * r.Height / 50f;
                    g.DrawLine(frame, x, r.Top + r.Height / 2f - 2, x, r.Top + r.Height / 2f + 2);
                    g.DrawLine(frame, r.Left + r.Width / 2f - 2, y, r.Left + r.Width / 2f + 2, y);
                }
            }
            ZoomedInfoStruct z = getZoomedInfoStruct;
            for (int i = 0; i <= 10; i++)
            {
                string label = (z.m_XaxisStart + i * z.m_XaxisStep).ToString("0.###") + (i == 10 ? m_StrXaxis : "");
                SizeF size = g.MeasureString(label, AxislFont);
                // Labels centre on their line but do not run past the right edge.
                g.DrawString(label, AxislFont, text, Math.Min(xLargeUnitPos[i] - size.Width / 2, Width - size.Width), r.Bottom + 2);
                float y = r.Top + i * r.Height / 10f;
                float divisions = r.Height / 10f;
                if ((m_channelMask & 0x01) != 0)
                {
                    // A label shows the value at that line: divisions above ZeroY(0) times the
                    // step.
                    string a = ((ZeroY(0) - y) / divisions * m_AxisY0Step).ToString("0.###");
                    g.DrawString(a, AxislFont, m_Sbrush_Zero0, r.Left - 28 - g.MeasureString(a, AxislFont).Width, y - 6);
                }
                if ((m_channelMask & 0x10) != 0)
                {
                    string b = ((ZeroY(1) - y) / divisions * m_AxisY1Step).ToString("0.###");
                    g.DrawString(b, AxislFont, m_Sbrush_Zero1, r.Right + 18, y - 6);
                }
            }
            g.DrawString(m_AxisY0Label, AxislFont, m_Sbrush_Zero0, 2, InfoHeight);
            g.DrawString(m_AxisY1Label, AxislFont, m_Sbrush_Zero1, r.Right + 18, InfoHeight);
        }

        private void DrawTraces(Graphics g)
        {
            if (!m_HasFrame)
            {
                return;
            }
            if ((m_channelMask & 0x01) != 0)
            {
                DrawTrace(g, m_LoA, m_HiA, 0, m_Sbrush_Zero0.Color);
            }
            if ((m_channelMask & 0x10) != 0)
            {
                DrawTrace(g, m_LoB, m_HiB, 1, m_Sbrush_Zero1.Color);
            }
        }

        private void DrawTrace(Graphics g, float[] lo, float[] hi, int ch, Color color)
        {
            // Point 0 sits on the left edge and point 499 on the right edge.
            float dx = GraphRect.Width / (float)(PointNum - 1);
            using (Pen pen = new Pen(color, 1f))
            using (SolidBrush brush = new SolidBrush(color))
            {
                PointF last = PointF.Empty;
                bool hasLast = false;
                for (int i = 0; i < PointNum; i++)
                {
                    // NaN ends the current line, so gaps stay gaps.
                    if (float.IsNaN(lo[i]))
                    {
                        hasLast = false;
                        continue;
                    }
                    float x = GraphRect.Left + i * dx;
                    float yLo = CodeToY(lo[i], ch), yHi = CodeToY(hi[i], ch);
                    if (!m_VectorDot)
                    {
                        // Bar mode: a 2-pixel bar covering the lowest to the highest code, with
                        // one pixel more at each end.
                        g.FillRectangle(brush, x - 1, yHi - 1, 2, yLo - yHi + 2);
                        continue;
                    }
                    // A point with a spread, as in peak detect, gets a vertical line from its
                    // lowest to its highest code.
                    if (yLo != yHi)
                    {
                        g.DrawLine(pen, x, yLo, x, yHi);
                    }
                    // Lines join the midpoints of consecutive points.
                    PointF p = new PointF(x, (yLo + yHi) / 2);
                    if (hasLast)
                    {
                        g.DrawLine(pen, last, p);
                    }
                    last = p;
                    hasLast = true;
                }
            }
        }

        /// <summary>
        /// Value of a point of a channel in the units of its axis (volts, with the probe).
        /// </summary>
        private float AxisValue(float code, int ch)
        {
            // Example: 50 codes above zero at 1.57 pixels per code on a 400-pixel plot are about
            // 1.96 divisions, which are then multiplied by the step.
            float divisions = (code - (ch == 0 ? Chan0Offset : Chan1Offset)) * PixelsPerCode(ch) / (GraphRect.Height / 10f);
            return divisions * (ch == 0 ? m_AxisY0Step : m_AxisY1Step);
        }

        private void DrawMath(Graphics g)
        {
            // Needs both channels, a frame and a non-zero step to divide by.
            if (m_MathFlag == 0 || m_channelMask != 0x11 || !m_HasFrame || m_AxisMathStep == 0)
            {
                return;
            }
            float dx = GraphRect.Width / (float)(PointNum - 1);
            float zero = GraphRect.Top + m_MathZeroPosScale * GraphRect.Height;
            PointF last = PointF.Empty;
            bool hasLast = false;
            for (int i = 0; i < PointNum; i++)
            {
                // A gap in either channel makes a gap in the result.
                if (float.IsNaN(m_LoA[i]) || float.IsNaN(m_LoB[i]))
                {
                    hasLast = false;
                    continue;
                }
                // Each channel's point midpoint in axis units, so channels with different scales
                // combine correctly.
                float a = AxisValue((m_LoA[i] + m_HiA[i]) / 2, 0), b = AxisValue((m_LoB[i] + m_HiB[i]) / 2, 1);
                float v = m_MathFlag == 1 ? a + b : m_MathFlag == 2 ? a - b : b - a;
                // The result in divisions from the math zero: v of 1 at step 0.5 is 2 divisions
                // up.
                PointF p = new PointF(GraphRect.Left + i * dx, zero - v / m_AxisMathStep * GraphRect.Height / 10f);
                if (hasLast)
                {
                    g.DrawLine(m_PenMath, last, p);
                }
                last = p;
                hasLast = true;
            }
        }

        private void DrawTriggerLevels(Graphics g)
        {
            using (Pen pen = new Pen(Color.Orange, 1f))
            {
                pen.DashStyle = DashStyle.Dash;
                if (m_DrawTrigLevel0)
                {
                    float y = CodeToY(GetTrigLevelByte0(), 0);
                    g.DrawLine(pen, GraphRect.Left, y, GraphRect.Right, y);
                }
                if (m_DrawTrigLevel1)
                {
                    float y = CodeToY(GetTrigLevelByte1(), 1);
                    g.DrawLine(pen, GraphRect.Left, y, GraphRect.Right, y);
                }
                if (Triggersp > 0)
                {
                    // Triggersp is a fraction of the width: 0.25 draws the line a quarter of the
                    // way across.
                    float x = GraphRect.Left + Triggersp * GraphRect.Width;
                    g.DrawLine(pen, x, GraphRect.Top, x, GraphRect.Bottom);
                }
            }
        }

        private void DrawDeepMeasure(Graphics g)
        {
            if (!m_bDeepmeasureOn)
            {
                return;
            }
            DrawEdges(g, m_DeepMeasure_A, m_nDeep_AedgeCntA, (m_channelMask & 0x01) != 0, m_Sbrush_Zero0, GraphRect.Top);
            // B's triangles sit 8 pixels lower, so the edges of the two channels stay apart.
            DrawEdges(g, m_DeepMeasure_B, m_nDeep_AedgeCntB, (m_channelMask & 0x10) != 0, m_Sbrush_Zero1, GraphRect.Top + 8);
        }

        private void DrawEdges(Graphics g, float[] edges, int count, bool on, Brush brush, float y)
        {
            for (int i = 0; on && i < count; i++)
            {
                float x = GraphRect.Left + edges[i];
                g.FillPolygon(brush, new PointF[] { new PointF(x - 3, y), new PointF(x + 3, y), new PointF(x, y + 6) });
            }
        }

        private void DrawMarkers(Graphics g)
        {
            if ((m_channelMask & 0x01) != 0 && m_Blink1)
            {
                DrawTag(g, "A", m_Sbrush_Zero0, GraphRect.Left - 12, ZeroY(0), true);
            }
            if ((m_channelMask & 0x10) != 0 && m_Blink2)
            {
                DrawTag(g, "B", m_Sbrush_Zero1, GraphRect.Left - 26, ZeroY(1), true);
            }
            if (m_MathFlag != 0 && m_channelMask == 0x11)
            {
                using (SolidBrush brush = new SolidBrush(m_PenMath.Color))
                {
                    DrawTag(g, "M", brush, GraphRect.Right + 1, GraphRect.Top + m_MathZeroPosScale * GraphRect.Height, false);
                }
            }
            if (m_DrawTrigLevel0)
            {
                DrawTag(g, "T", Brushes.Orange, GraphRect.Right + 1, CodeToY(GetTrigLevelByte0(), 0), false);
            }
            if ((m_channelMask & 0x01) != 0)
            {
                // Unlabelled tags just inside the right edge, at each channel's m_AverageCH code.
                DrawTag(g, "", m_Sbrush_Zero0, GraphRect.Right - 5, CodeToY(m_AverageCH1, 0), false);
            }
            if ((m_channelMask & 0x10) != 0)
            {
                DrawTag(g, "", m_Sbrush_Zero1, GraphRect.Right - 5, CodeToY(m_AverageCH2, 1), false);
            }
        }

        private void DrawTag(Graphics g, string label, Brush brush, float x, float y, bool pointRight)
        {
            // An empty label gets a narrow tag.
            float w = label.Length == 0 ? 5 : 11;
            // With pointRight the tip is at x + w + 5; otherwise the tip is at x, pointing left.
            PointF[] shape = pointRight
                ? new PointF[] { new PointF(x, y - 6), new PointF(x + w, y - 6), new PointF(x + w + 5, y), new PointF(x + w, y + 6), new PointF(x, y + 6) }
                : new PointF[] { new PointF(x + 5, y - 6), new PointF(x + w + 5, y - 6), new PointF(x + w + 5, y + 6), new PointF(x + 5, y + 6), new PointF(x, y) };
            g.FillPolygon(brush, shape);
            g.DrawString(label, AxislFont, Brushes.Black, pointRight ? x : x + 5, y - 7);
        }

        private void DrawThumb(Graphics g)
        {
            if (!bDrawthumbhs || !m_HasFrame)
            {
                return;
            }
            Rectangle r = new Rectangle(GraphRect.Left, GraphRect.Bottom + XLabelHeight, GraphRect.Width, ThumbHeight - 4);
            using (Pen frame = new Pen(m_GridColor))
            using (Pen penA = new Pen(m_Sbrush_Zero0.Color))
            using (Pen penB = new Pen(m_Sbrush_Zero1.Color))
            {
                g.DrawRectangle(frame, r);
                for (int c = 0; c < m_ThumbLoA.Length; c++)
                {
                    float x = r.Left + c * r.Width / (float)m_ThumbLoA.Length;
                    if ((m_channelMask & 0x01) != 0)
                    {
                        // Codes 0..255 span the thumbnail's height, whatever the channel's range.
                        g.DrawLine(penA, x, r.Bottom - m_ThumbLoA[c] * r.Height / 255f, x, r.Bottom - m_ThumbHiA[c] * r.Height / 255f - 1);
                    }
                    if ((m_channelMask & 0x10) != 0)
                    {
                        g.DrawLine(penB, x, r.Bottom - m_ThumbLoB[c] * r.Height / 255f, x, r.Bottom - m_ThumbHiB[c] * r.Height / 255f - 1);
                    }
                }
                double shownStart = m_FrameStart + (m_dataOffset + m_ZoomStart) * SamplesPerPoint();
                // The white window shows where the view lies in the frame: a start at sample 2500
                // of 10000 sits a quarter of the way across.
                float x0 = (float)(r.Left + shownStart * r.Width / m_FrameHalf);
                // Its width is 500 points times the samples per point of the last build, over the
                // frame length, clipped at the thumbnail's right edge.
                float w = (float)(PointNum * m_FrameSp * r.Width / m_FrameHalf);
                g.DrawRectangle(Pens.White, x0, r.Top, Math.Max(2, Math.Min(w, r.Right - x0)), r.Height);
            }
        }

        private void DrawReadouts(Graphics g, Brush text)
        {
            if (m_CursorOn)
            {
                using (Pen pen = new Pen(Color.LightGray, 1f))
                {
                    pen.DashStyle = DashStyle.Dash;
                    g.DrawLine(pen, m_Cursor1.X, GraphRect.Top, m_Cursor1.X, GraphRect.Bottom);
                    g.DrawLine(pen, m_Cursor2.X, GraphRect.Top, m_Cursor2.X, GraphRect.Bottom);
                    g.DrawLine(pen, GraphRect.Left, m_Cursor1.Y, GraphRect.Right, m_Cursor1.Y);
                    g.DrawLine(pen, GraphRect.Left, m_Cursor2.Y, GraphRect.Right, m_Cursor2.Y);
                }
                float divX = GraphRect.Width / 10f, divY = GraphRect.Height / 10f;
                // Two divisions at 10 us per division, unzoomed, give 20 us and a 1/dT of 50 kHz;
                // zoom shortens the time in proportion.
                double us = Math.Abs(m_Cursor2.X - m_Cursor1.X) / divX * m_MeasureX * m_ZoomLength / PointNum;
                // A move upward from the first corner to the second counts as positive.
                double dvA = (m_Cursor1.Y - m_Cursor2.Y) / divY * m_MeasureY;
                double dvB = (m_Cursor1.Y - m_Cursor2.Y) / divY * m_MeasureY2;
                string a = m_IsCurrentProbes ? string.Format("{0:0.###}A", m_CurrentRatio * dvA) : string.Format("{0:0.###}V", dvA);
                string readout = string.Format("dT {0:0.###}us   1/dT {1:0.###}kHz   dA {2}   dB {3:0.###}V",
                    us, us > 0 ? 1000.0 / us : 0, a, dvB);
                g.DrawString(readout, AxislFont, text, GraphRect.Left + 4, GraphRect.Bottom - 16);
            }
            if (m_Overlay != null)
            {
                using (Font big = new Font(AxislFont.FontFamily, 14f, FontStyle.Bold))
                {
                    SizeF size = g.MeasureString(m_Overlay, big);
                    // Centred near the top of the plot in a 14-point bold font.
                    g.DrawString(m_Overlay, big, text, GraphRect.Left + (GraphRect.Width - size.Width) / 2, GraphRect.Top + 10);
                }
            }
        }
        #endregion
    }
}
