/*
 * Applies the oscilloscope form's voltage-knob, time-base, key, tab, menu and toolbar events. Each
 * voltage-knob handler turns a step index into several results: hardware control writes over USB,
 * axis and measurement scales on GraphView, and shared values in globleVariables. It then passes
 * the new state to storage, the decoder and the device buffer. Both channel handlers share the
 * control byte g_CtrlByte1 and the lock g_lockIO, and each keeps the other channel's bits. The
 * zero button and the setup menus reuse these paths, either by calling the knob handlers directly
 * or by running the config routines in a fixed order.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LinearGradientButtonLib;
using myknobctrl;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using Microsoft.Win32;
using System.Xml.Serialization;


namespace WindowsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        #region "Event Track Change"
        /// <summary>
        /// 第二个通道旋钮控制
        /// </summary>
        /// <param name="i"></param>
        private void KnoBVolCH2_MYSelectChangedevent(UInt32 i)
        {
            // Only steps 0 to 6 are applied. Any index of 7 or more returns before zoom, the
            // global knob value or the hardware are touched, so the previous channel B setting
            // stays in force.
            const int MAXSTEPS = 7;
            if (i >= MAXSTEPS)
            {
                return;
            }
            // Zoom is switched off before the axes change, so a zoomed view is not left drawn
            // against the old scale.
            GraphView.SetZoomDisabled();
            globleVariables.g_knobVolatageSelect2 = i;
            // The range is reset to 1.0 here. Only step 0 halves it below, so every other step
            // leaves g_RangeY2 at 1.0.
            globleVariables.g_RangeY2 = 1.0;
            switch (i)
            {
                case 0:
                    // Masking with 0xF9 clears only bits 1 and 2, which channel B owns. Bit 3,
                    // which the channel A handler sets, is kept.
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF9);
                    // Both writes sit under g_lockIO, so no other locked device transfer can come
                    // between the command-35 value and the control-byte write sent with 0x24.
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(35, 0, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    // Step 0 shares step 1's hardware bits and calibration values but halves the Y
                    // range. Its measure unit and axis values are twice those of step 1.
                    globleVariables.g_RangeY2 = 1.0 / 2;
                    // Every scale in this switch is multiplied by the product of the three channel
                    // B probe factors. For example, with a product of 10, step 0 gives a measure
                    // unit of 20 and axis arguments of 100 and 20.
                    GraphView.SetSelectMeasureY2((2 * m_ch2ProbeX) * (m_ch2_cProbeX * m_ch2_dProbeX));      //测量的单位不能加任何的比例X 探头配套
                    // In every step the first axis argument is five times the second. Across steps
                    // 0 to 6 the second argument falls through 2, 1, 0.5, 0.2, 0.1, 0.05 and 0.02
                    // times the probe product. SetAxisMath receives the same pair with index 2.
                    GraphView.SetAxisY1((5 * 2) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (1.0f * 2) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath((5 * 2) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (1.0f * 2) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    // This channel B handler fills the ch1-named globals: g_CurrentScale_ch1,
                    // g_scale2 and g_VbiasZero1. The channel A handler fills the ch0-named ones.
                    globleVariables.g_CurrentScale_ch1 = globleVariables.g_VbiasScale_1V_ch1;
                    // After the switch, g_scale2 is multiplied by g_CurrentScale_ch1 to give both
                    // the FFT amplitude and the per-count rate.
                    globleVariables.g_scale2 = 10;
                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero11v;
                    break;
                case 1:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF9);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(35, 0, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    // Step 1 leaves g_RangeY2 at 1.0 and uses the same control bits and command-35
                    // value as step 0.
                    GraphView.SetSelectMeasureY2((1) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));      //测量的单位不能加任何的比例X 探头配套
                    GraphView.SetAxisY1((5 * 1) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (1.0f * 1) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath((5 * 1) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (1.0f * 1) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    globleVariables.g_CurrentScale_ch1 = globleVariables.g_VbiasScale_1V_ch1;
                    globleVariables.g_scale2 = 10;
                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero11v;
                    break;
                case 2:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF9);
                    // Bit 1 is set after clearing, giving the 0x02 pattern for this step.
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x02);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(35, 0, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }

                    GraphView.SetSelectMeasureY2((0.5) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));      //测量的单位不能加任何的比例X 探头配套
                    GraphView.SetAxisY1((2.5f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.5f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath((2.5f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.5f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    globleVariables.g_CurrentScale_ch1 = globleVariables.g_VbiasScale_500mV_ch1;
                    globleVariables.g_scale2 = 5;
                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero1500mv;
                    break;
                case 3:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF9);
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x04);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(35, 0, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetSelectMeasureY2((0.2) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));      //测量的单位不能加任何的比例X 探头配套
                    GraphView.SetAxisY1((1f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.2f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath((1f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.2f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    globleVariables.g_CurrentScale_ch1 = globleVariables.g_VbiasScale_200mV_ch1;
                    globleVariables.g_scale2 = 2;
                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero1200mv;
                    break;
                case 4:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF9);
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x02);
                    lock (globleVariables.g_lockIO)
                    {
                        // From this step on, command 35 carries 0x40 instead of 0. The control
                        // bits then repeat the 0x02, 0x04 and 0x06 patterns used by the larger
                        // steps.
                        MyDLLimport.USBCtrlTrans(35, 0x40, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetSelectMeasureY2((0.1) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));      //测量的单位不能加任何的比例X 探头配套
                    GraphView.SetAxisY1((0.5f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.1f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetAxisMath((0.5f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.1f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    globleVariables.g_CurrentScale_ch1 = globleVariables.g_VbiasScale_100mV_ch1;
                    globleVariables.g_scale2 = 1;
                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero1100mv;
                    break;
                case 5:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF9);
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x04);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(35, (byte)0x40, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetAxisY1((0.25f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.05f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetSelectMeasureY2((0.05) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));      //测量的单位不能加任何的比例X 探头配套
                    GraphView.SetAxisMath((0.25f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.05f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    globleVariables.g_CurrentScale_ch1 = globleVariables.g_VbiasScale_50mV_ch1;
                    globleVariables.g_scale2 = 0.5;
                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero150mv;
                    break;
                case 6:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF9);
                    // 0x06 sets both bits 1 and 2. Only step 6 uses this pattern.
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x06);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(35, 0x40, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetAxisY1((0.1f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.02f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "chB:V", 1);
                    GraphView.SetSelectMeasureY2((0.02) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX));      //测量的单位不能加任何的比例X 探头配套
                    GraphView.SetAxisMath((0.1f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), (0.02f) * m_ch2ProbeX * (m_ch2_cProbeX * m_ch2_dProbeX), "", 2);
                    globleVariables.g_CurrentScale_ch1 = globleVariables.g_VbiasScale_20mV_ch1;
                    globleVariables.g_scale2 = 0.2;
                    globleVariables.g_VbiasZero1 = globleVariables.g_VbiasZero120mv;
                    break;
                case 7:
                case 8:
                case 9:
                default:
                    break;
            }
            // The amplitude is derived after the switch, so it uses whichever scale the chosen
            // step stored. For example, step 2 gives g_scale2 of 5 times g_CurrentScale_ch1.
            globleVariables.g_fftFreqAltitude2 = globleVariables.g_scale2 * globleVariables.g_CurrentScale_ch1;
            // Both zero levels and both ranges are sent together, so channel A's current values
            // are re-sent unchanged alongside channel B's new ones.
            GraphView.SetZero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1);
            // Each channel's range is its range factor times its calibration scale. For example,
            // channel B at step 0 with a scale of 1.0 gives 0.5.
            GraphView.SetRangeY(globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0, globleVariables.g_RangeY2 * globleVariables.g_CurrentScale_ch1);
            // The step is saved in the stream header and handed to ljtStorage1, so the stored
            // parameters carry the channel B setting.
            m_MystreamHead.KnobVoltageSelect2 = (byte)globleVariables.g_knobVolatageSelect2;
            ljtStorage1.SetParameters(m_MystreamHead);
            // The rate per count is full scale divided by 255. For example, step 3 with g_scale2
            // of 2 and a scale of 1.0 gives 2 / 255, about 0.00784.
            double fd = (globleVariables.g_scale2 * globleVariables.g_CurrentScale_ch1) / 255;
            // GraphView receives this offset and rate for channel B samples.
            GraphView.Chan1Offset = globleVariables.g_VbiasZero1;
            GraphView.Chann1Rate = fd;
            //updata the knob position
            KnoBVolCH2.Update();
            // The decoder parameters and the channel B fine adjustment are reset only after every
            // global above has been updated, so they read the new values.
            decodeControl1.setdecodePubParams();
            FineAdjustmentchB_r_reset(false);
            // The buffer call runs last and receives both zero levels and the configured read
            // count. It is made under the I/O lock like the other transfers.
            lock (globleVariables.g_lockIO)
            {
                MyDLLimport.CLearBufferzero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
            }
        }
        /// <summary>
        ///  chanel 1 (Ch1VoltageKnoB)控件改变后
        /// </summary>
        /// <param name="i"></param>
        private void Ch1VoltageKnob_MYSelectChangedevent2(UInt32 i)
        {
            // This is the same guard as on channel B: indexes 7 and above return with nothing
            // changed.
            const int MAXSTEPS = 7;
            if (i >= MAXSTEPS)
            {
                return;
            }
            GraphView.SetZoomDisabled();
            globleVariables.g_knobVolatageSelect = i;
            // The range defaults to 1.0. Only step 0 sets it to 0.5.
            globleVariables.g_RangeY = 1.0;
            // Each channel A step maps to bit 3 of g_CtrlByte1 and the value sent with command 34.
            // Steps 0 to 3 set bit 3 and send 0, 0, 0x02 and 0x04. Steps 4 to 6 clear bit 3 and
            // send 0x02, 0x04 and 0x06.
            switch (i)
            {
                case 0:
                    // 0xF7 clears only bit 3, which channel A owns, so channel B's bits 1 and 2
                    // survive.
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF7);
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x08);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(34, 0, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    // As on channel B, step 0 reuses step 1's hardware values and calibration but
                    // halves the range, doubling the measure unit and axis values.
                    globleVariables.g_RangeY = 1.0 / 2;
                    // Channel A scales use only m_ch1ProbeX. For example, with a factor of 10,
                    // step 0 gives a measure unit of 20 and axis arguments of 100 and 20.
                    GraphView.SetSelectMeasureY((2) * m_ch1ProbeX);
                    GraphView.SetAxisY0((5 * 2) * m_ch1ProbeX, (1.0f * 2) * m_ch1ProbeX, "chA:V", 1);
                    // SetAxisMath is passed channel A's values with index 1, where the channel B
                    // handler passes index 2.
                    GraphView.SetAxisMath((5 * 2) * m_ch1ProbeX, (1.0f * 2) * m_ch1ProbeX, "", 1);
                    // The channel A handler fills the ch0-named globals: calibration scale,
                    // g_scale and zero level.
                    globleVariables.g_CurrentScale_ch0 = globleVariables.g_VbiasScale_1V_ch0;
                    globleVariables.g_scale = 10;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero01v;
                    break;
                case 1:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF7);
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x08);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(34, 0, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetSelectMeasureY((1) * m_ch1ProbeX);
                    GraphView.SetAxisY0((5 * 1) * m_ch1ProbeX, (1.0f * 1) * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath((5 * 1) * m_ch1ProbeX, (1.0f * 1) * m_ch1ProbeX, "", 1);
                    globleVariables.g_CurrentScale_ch0 = globleVariables.g_VbiasScale_1V_ch0;
                    globleVariables.g_scale = 10;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero01v;
                    break;
                case 2:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF7);
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x08);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(34, 0x02, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetSelectMeasureY((0.5) * m_ch1ProbeX);
                    GraphView.SetAxisY0((2.5f) * m_ch1ProbeX, (0.5f) * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath((2.5f) * m_ch1ProbeX, (0.5f) * m_ch1ProbeX, "", 1);
                    globleVariables.g_CurrentScale_ch0 = globleVariables.g_VbiasScale_500mV_ch0;
                    globleVariables.g_scale = 5;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0500mv;
                    break;
                case 3:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF7);
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 | 0x08);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(34, 0x04, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetSelectMeasureY((0.2) * m_ch1ProbeX);
                    GraphView.SetAxisY0((1f) * m_ch1ProbeX, (0.2f) * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath((1f) * m_ch1ProbeX, (0.2f) * m_ch1ProbeX, "", 1);
                    globleVariables.g_CurrentScale_ch0 = globleVariables.g_VbiasScale_200mV_ch0;
                    globleVariables.g_scale = 2;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0200mv;
                    break;
                case 4:
                    // Steps 4 to 6 leave bit 3 cleared and reuse command-34 values 0x02, 0x04 and
                    // 0x06.
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF7);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(34, 0x02, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetSelectMeasureY((0.1) * m_ch1ProbeX);
                    GraphView.SetAxisY0((0.5f) * m_ch1ProbeX, (0.1f) * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath((0.5f) * m_ch1ProbeX, (0.1f) * m_ch1ProbeX, "", 1);
                    globleVariables.g_CurrentScale_ch0 = globleVariables.g_VbiasScale_100mV_ch0;
                    globleVariables.g_scale = 1;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0100mv;
                    break;
                case 5:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF7);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(34, 0x04, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetSelectMeasureY((0.05) * m_ch1ProbeX);
                    GraphView.SetAxisY0((0.25f) * m_ch1ProbeX, (0.05f) * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath((0.25f) * m_ch1ProbeX, (0.05f) * m_ch1ProbeX, "", 1);
                    globleVariables.g_CurrentScale_ch0 = globleVariables.g_VbiasScale_50mV_ch0;
                    globleVariables.g_scale = 0.5;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero050mv;
                    break;
                case 6:
                    globleVariables.g_CtrlByte1 = (byte)(globleVariables.g_CtrlByte1 & 0xF7);
                    lock (globleVariables.g_lockIO)
                    {
                        MyDLLimport.USBCtrlTrans(34, 0x06, 1);
                        MyDLLimport.USBCtrlTrans((byte)0x24, (uint)globleVariables.g_CtrlByte1, 1);
                    }
                    GraphView.SetSelectMeasureY((0.02) * m_ch1ProbeX);
                    GraphView.SetAxisY0((0.1f) * m_ch1ProbeX, (0.02f) * m_ch1ProbeX, "chA:V", 1);
                    GraphView.SetAxisMath((0.1f) * m_ch1ProbeX, (0.02f) * m_ch1ProbeX, "", 1);
                    globleVariables.g_CurrentScale_ch0 = globleVariables.g_VbiasScale_20mV_ch0;
                    globleVariables.g_scale = 0.2;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero020mv;
                    break;
            }
            // Both zero levels and both ranges are sent, so channel B's current values go out
            // again unchanged.
            GraphView.SetZero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1);
            GraphView.SetRangeY(globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0, globleVariables.g_RangeY2 * globleVariables.g_CurrentScale_ch1);
            m_MystreamHead.KnobVoltageSelect = (byte)globleVariables.g_knobVolatageSelect;
            // Channel A's FFT amplitude is g_scale times the ch0 calibration scale. For example,
            // step 4 with a scale of 1.0 gives 1.
            globleVariables.g_fftFreqAltitude = globleVariables.g_scale * globleVariables.g_CurrentScale_ch0;
            ljtStorage1.SetParameters(m_MystreamHead);
            // The per-count rate is full scale over 255. For example, step 2 with g_scale of 5 and
            // a scale of 1.0 gives about 0.0196.
            double fd = (globleVariables.g_scale * globleVariables.g_CurrentScale_ch0) / 255;
            GraphView.Chan0Offset = globleVariables.g_VbiasZero0;
            GraphView.Chan0Rate = fd;
            //updata the knob position
            Ch1VoltageKnob.Update();
            decodeControl1.setdecodePubParams();
            FineAdjustmentchA_r_reset(false);
            // This is the same closing buffer call as on channel B: both zero levels and the read
            // count, under the I/O lock.
            lock (globleVariables.g_lockIO)
            {
                MyDLLimport.CLearBufferzero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1, globleVariables.g_GlobSetting_struc.g_ReadDataCount);
            }
        }
        #endregion
        /// <summary>
        /// 扫描方式旋钮控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboTimeBase_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The index is stored first, so the time-knob handler called below can read the new
            // choice.
            globleVariables.g_comboTimeBaseSelectedIndex = comboTimeBase.SelectedIndex;
            // The time base is reapplied only while the time knob sits on step 9. At any other
            // step the index is only stored.
            if (globleVariables.g_knobSelect == 9)
            {
                TimeKnob_MYSelectChangedevent2(9);
            }
        }
        #region"菜单事件"
        /// <summary>
        /// 菜单 放大事件
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        private void GraphView_GraphMenuSelectChangedevent(uint i, uint j)
        {
            // Records the zoom window chosen in the graph menu, with i as the start and j as the
            // length, and sets the flag that turns zoomed drawing on.
            globleVariables.bDrawZoomOrnot = true;
            globleVariables.g_ZoomedStart = i;
            globleVariables.g_ZoomedLength = j;
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // Sends command 34 with 0, the same value the channel A handler sends for steps 0 and
            // 1. g_CtrlByte1 is not touched.
            MyDLLimport.USBCtrlTrans(34, 0, 1);
        }
        /// <summary>
        /// 界面尺寸变化处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            //fix adjustcontrol1 on leftbottom of the tabMain
            adjustcontrol1.Left = this.tabMain.Left + 69;
            // Pins the control 69 pixels in from tabMain's left edge. Its top sits above tabMain's
            // bottom by the control's height plus the value of WM_NCPAINT.
            adjustcontrol1.Top = this.tabMain.Bottom - adjustcontrol1.Height - WM_NCPAINT;

            //fix the window column size
            if (m_MyDbufferedListView.Columns.Count > 0)
            {
                // Columns are resized only when the width is above 900 or at most 830; between 831
                // and 900 the old widths stay. For example, a width of 1000 gives (1000 - 30) / 11
                // = 88 pixels for each resized column.
                if (GraphView.Width > 900)
                {
                    int nw = (GraphView.Width - 30) / 11;
                    // Column 0 keeps its width and indexes 1 to 11 are set, so the list needs at
                    // least 12 columns once it has any.
                    for (int i = 1; i < 12; i++)
                    {
                        m_MyDbufferedListView.Columns[i].Width = nw;
                    }
                }
                else if (GraphView.Width <= 830)
                {
                    int nw = (GraphView.Width - 30) / 11;
                    for (int i = 1; i < 12; i++)
                    {
                        m_MyDbufferedListView.Columns[i].Width = nw;
                    }
                }
            }
            // The layout choices below follow the primary screen's height, not the form's size.
            // They therefore come out the same on every resize.
            Rectangle resolution = Screen.PrimaryScreen.Bounds;
            // At 850 pixels or less, groupBox5 is shown in place of AcquisitonMode.
            if (resolution.Height <= 850)
            {
                AcquisitonMode.Visible = false;
                groupBox5.Visible = true;
            }
            else
            {
                AcquisitonMode.Visible = true;
                groupBox5.Visible = false;
            }
            // groupBox7 is shown only on screens at least 1024 pixels tall.
            if (Screen.PrimaryScreen.Bounds.Height >= 1024)
            {
                groupBox7.Visible = true;
            }
            else
            {
                groupBox7.Visible = false;
            }
        }

        /// <summary>
        /// 托盘图标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIcon1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Set Zero
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void butZero_Click(object sender, EventArgs e)
        {
            // The timer is stopped and the UI thread waits 600 ms before the zero-check counter is
            // reset to 0. Only then is the timer started again, so the check begins from index 0.
            activeTimer.Enabled = false;
            Thread.Sleep(600);
            m_TimerIndex4Zero = 0;
            activeTimer.Enabled = true;    //start zero check

            // Both channels are forced to step 1. Each knob's position is set and its handler is
            // also called directly, so the hardware and display update without relying on
            // setKnobSelect to raise the change event.
            KnoBVolCH2.setKnobSelect(1);
            Ch1VoltageKnob_MYSelectChangedevent2(1);
            Ch1VoltageKnob.setKnobSelect(1);
            KnoBVolCH2_MYSelectChangedevent(1);
        }

        /// <summary>
        /// 未知含义的按钮  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butHiden_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 菜单动显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butScale_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// decode 、fft  manual  control  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first tab does work here, refreshing GraphView's menu strip. The Decode and
            // FFT tabs, and any other index, do nothing.
            switch (tabMain.SelectedIndex)
            {
                case 0:
                    GraphView.RefreshMenuStrip();
                    break;
                case 1://"Decode"
                case 2: //"FFT"
                    break;
                default:
                    break;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repaints the newly selected page: the message panel for index 0, and the two decode
            // group boxes for index 1.
            switch (tabControl1.SelectedIndex)
            {
                case 0: //"Message"
                    splitContainer2.Panel2.Refresh();
                    break;
                case 1://"Decode"
                    groupBox8.Refresh();
                    groupBox9.Refresh();
                    break;
                default:
                    break;
            }
        }

        private void comboFunctionSel_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }
        private void ACDCtoolStripComboBox_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// About
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Info window is shown modeless, with a fixed dialog border and no minimize or
            // maximize box, so the main form stays usable while it is open.
            Formloading dlg = new Formloading(this)
            {
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = "Info",
                WindowState = FormWindowState.Normal,
                MinimizeBox = false,
                MaximizeBox = false,
            };
            dlg.Show();
        }

        private void recordReviewToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 保存数据  停止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butStorageStop_Click(object sender, EventArgs e)
        {
            // Stopping storage halts the blink and active timers, sets ljtStorage1 to state 0,
            // re-enables the buttons and restores the graph background before the file is closed.
            tBlinkStoreIcon.Enabled = false;
            activeTimer.Enabled = false;
            ljtStorage1.SetState(0);
            SetButtonsEnable(true);      //设置按键类组的禁止或者可用
            GraphView.setBkGraphColor(Color.FromArgb(255, 13, 0x21, 0x33));

            // The file read counter is reset to 1 before ljtStorage1 closes the file.
            globleVariables.g_CurrentFileReadNum = 1;
            ljtStorage1.SetFileClose();
            // The notice is modal, so comboTimeBase is re-enabled only after the user closes it.
            MessageBox.Show(this, DstingsRes.StringReviewRes2, DstingsRes.StringNotice2, MessageBoxButtons.OK, MessageBoxIcon.Information); comboTimeBase.Enabled = true;
        }
        /// <summary>
        /// 保存数据 停止
        /// </summary>
        private void StorageStop()
        {
            // This is the same stop sequence as the storage stop button, with three differences:
            // no message box, a slightly different background colour, and a 10 ms pause before the
            // time-base combo is re-enabled.
            tBlinkStoreIcon.Enabled = false;
            activeTimer.Enabled = false;
            ljtStorage1.SetState(0);
            SetButtonsEnable(true);
            GraphView.setBkGraphColor(Color.FromArgb(255, 13, 30, 46));
            globleVariables.g_CurrentFileReadNum = 1;
            ljtStorage1.SetFileClose();
            Thread.Sleep(10);
            comboTimeBase.Enabled = true;
        }

        /// <summary>
        /// Arrow keys and Space are reported as unhandled here. The base class therefore does not
        /// use them to move focus, and they remain available to the form's key handlers.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Left:
                case Keys.Space:
                    return false;
            }
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// form控件按键触发 数据处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter toggles acquisition through start_pause_DAQ, then blocks the UI thread for 100
            // ms.
            if (e.KeyCode == Keys.Return)//use to dopause
            {
                start_pause_DAQ();
                Thread.Sleep(100);
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Right and Left are passed to GraphView on key down. Form1_KeyUp calls
                // GetleftrightUpProMem when a key is released.
                GraphView.GetrightProMem();
            }
            else if (e.KeyCode == Keys.Left)
            {
                GraphView.GetleftProMem();
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
            }
            else if (e.KeyCode == Keys.P && e.Control)
            {
                // Ctrl+P calls GetUserConrolProMem. Ctrl+A and Ctrl+M match branches with empty
                // bodies, so those keys do nothing.
                GraphView.GetUserConrolProMem();
            }
            else if (e.KeyCode == Keys.M && e.Control)
            {
            }
            else if (e.KeyCode == Keys.F && e.Control)
            {
                // Ctrl+F calls the FFT check handler with 0.
                GraphView_FFTitemCHeckEvent(0);
            }
        }
        void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // This runs for every released key, not only the arrow keys.
            GraphView.GetleftrightUpProMem();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 触发signal 按键 初始化 待触发
        /// </summary>
        public void ReSettoolStripButTstart()
        {
            // Restores the trigger button to its single-trigger text and default colours, repaints
            // it, and passes 0 to GraphView.TriggerTime.
            butTrigStart.Text = DstingsRes.StringTrigerType_Single;
            butTrigStart.BackColor = SystemColors.Control;
            butTrigStart.ForeColor = Color.Black;
            butTrigStart.Refresh();
            GraphView.TriggerTime(0);
        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Both this toolbar button and the print menu item call GraphView.print.
            GraphView.print();
        }

        private void printViewToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            GraphView.printView();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void vectorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selects vector drawing for the trace. Invalidate forces a repaint so the change
            // shows at once.
            GraphView.m_VectorDot = true;
            GraphView.Invalidate();
        }

        private void dotsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selects dot drawing, with the same forced repaint.
            GraphView.m_VectorDot = false;
            GraphView.Invalidate();
        }

        private void intensityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens FormSupport modally. If it returns OK, the main form's Show is called.
            FormSupport dlg = new FormSupport(this);
            DialogResult dret = dlg.ShowDialog();
            if (dret == DialogResult.OK)
            {
                Show();
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GraphView.print();
        }

        private void FactorySetupButton_Click(object sender, EventArgs e)
        {
            // The factory reset loads the default configuration, then applies it to the UI before
            // the device I/O. The default-setup and load-setup menu items use the same order.
            SetupDefaultCFG();
            PerformCfgUI();
            PerformCfgIO();
        }

        private void LoadSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "set|*.set";
            dlg.ValidateNames = true;
            dlg.CheckPathExists = true;
            dlg.CheckFileExists = true;
            // The dialog result is not checked here. If the dialog is cancelled, FileName is left
            // empty, which the check below catches.
            dlg.ShowDialog();

            if (dlg == null)
            {
                return;
            }
            if (dlg.FileName == "")
            {
                return;
            }

            // A failed read shows a message and returns before anything is applied, so the current
            // settings stay in force.
            if (ReadConfig(dlg.FileName) == false)
            {
                MessageBox.Show("Failed to load setup!");
                return;
            }

            // The configuration is applied only after a successful read, UI first and then I/O.
            PerformCfgUI();
            PerformCfgIO();
        }

        private void toolStripMenuItemSaveSetup_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text Files(*.set)|*.set|All Files(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string strfilename = dlg.FileName;
                // ".set" is appended only if it appears nowhere in the name. For example, "scope"
                // becomes "scope.set", while "a.set.bak" is kept as typed.
                if (strfilename.Contains(".set") == false)
                {
                    strfilename += ".set";
                }
                SaveConfig(strfilename);
            }
        }

        private void contentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens help.chm from the program's start folder through the shell's file association.
            // The help toolbar button does the same.
            Process.Start(Application.StartupPath + "\\help.chm");
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath + "\\help.chm");
        }

        private void defaultSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This runs the same three steps as the factory setup button.
            SetupDefaultCFG();
            PerformCfgUI();
            PerformCfgIO();
        }

        private void zeroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the zero button's handler, including its 600 ms wait and its reset of both
            // knobs to step 1.
            butZero_Click(sender, e);
        }

        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            // This is the same modal FormSupport flow as the intensity menu item.
            FormSupport dlg = new FormSupport(this);
            DialogResult dret = dlg.ShowDialog();
            if (dret == DialogResult.OK)
            {
                this.Show();
            }
        }

        private void printSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards to GraphView's print setup.
            GraphView.printSetup();
        }

    }
}
