/*
 * Calibrates a current probe from two measured points and sets the probe's zero level. The zero
 * handler reads a value from the device DLL and stores it as the bias zero for the selected
 * voltage range. It then pushes both channels' zeros and the scaled Y ranges to GraphView and
 * clears the offset constant. The OK handler turns two (current, voltage) pairs into a linear map
 * current = ratio × voltage + const, or resets to ratio 1 and const 0 on cancel, and then always
 * calls the zero handler. Every value is kept both in globleVariables and in GraphView's fields,
 * so the two must be set together.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WindowsApplication1.Properties;


namespace WindowsApplication1 {
    public partial class Form1 : Form {
        # region Custom structure
        /// <summary>
        /// Configuration values held as plain public fields; being a struct, it is copied on
        /// assignment, so changes to a copy do not reach the original.
        /// </summary>
        public struct SaveCFGInfo {
            public byte channelMask;
            public byte KnobSelect;
            public byte NSKnobSelectComboIdx;
            public byte MSKnobSelectComboIdx;
            public byte KnobVoltageSelect;
            public byte KnobVoltageSelect2;
            public byte TrigChan;
            public byte TrigeMode;
            public byte TrigEdge;
            public byte chan0ZeroLevel;
            public byte chan1ZeroLevel;
            public byte chan2ZeroLevel;
            public byte chan3ZeroLevel;
            public byte chan0Amp;
            public byte chan1Amp;
            public byte ShowTaskBar;
            public byte LockSettingCheck;
            public uint dataNumOneShot;
            public byte NotifyCheck;
            public uint frameNumber;
            public byte TrigLevel0;
            public byte TrigLevel1;
            public uint UserEnabled;
            public byte LogicAnalyzerSelect;
            public byte x1x10x100;
            public byte bx1x10x100;
            public byte MathFlg;
            public byte b3;
            public byte b4;
            public byte bDrawthumbhs;
            public byte b6;
            public byte b7;
            public byte b8;
            public byte b9;

            public int n0;
            public int n1;
            public int n2;
            public int n3;
            public int n4;

            public uint un0;
            public uint un1;
            public uint un2;
            public uint un3;
            public uint un4;

            public double nd0;
            public double nd1;
            public double nd2;
            public double nd3;
            public double nd4;
        }
        #endregion
        #region Zero button setting code is here
        private void butCurrentProbesZero_Click(object sender, EventArgs e) {
            // The value from GetData(9) is cast to a byte, so the zero is kept as an 8-bit sample
            // value.
            globleVariables.g_AverageCH1 = (byte)MyDLLimport.GetData(9);
            // Indices 0 and 1 share one stored zero; each case saves the range's zero and makes it
            // the active g_VbiasZero0. Any other index leaves g_VbiasZero0 unchanged, yet the code
            // below still runs with the old value.
            switch (globleVariables.g_knobVolatageSelect) {
                case 0:
                case 1:
                    globleVariables.g_VbiasZero01v = (byte)globleVariables.g_AverageCH1;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero01v;
                    break;
                case 2:
                    globleVariables.g_VbiasZero0500mv = (byte)globleVariables.g_AverageCH1;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0500mv;
                    break;
                case 3:
                    globleVariables.g_VbiasZero0200mv = (byte)globleVariables.g_AverageCH1;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0200mv;
                    break;
                case 4:
                    globleVariables.g_VbiasZero0100mv = (byte)globleVariables.g_AverageCH1;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero0100mv;
                    break;
                case 5:
                    globleVariables.g_VbiasZero050mv = (byte)globleVariables.g_AverageCH1;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero050mv;
                    break;
                case 6:
                    globleVariables.g_VbiasZero020mv = (byte)globleVariables.g_AverageCH1;
                    globleVariables.g_VbiasZero0 = globleVariables.g_VbiasZero020mv;
                    break;
            }

            // Only the first channel's zero changes here; g_VbiasZero1 is passed back as it is.
            // Each Y range is multiplied by its channel's current scale.
            GraphView.SetZero(globleVariables.g_VbiasZero0, globleVariables.g_VbiasZero1);
            GraphView.SetRangeY(globleVariables.g_RangeY * globleVariables.g_CurrentScale_ch0, globleVariables.g_RangeY2 * globleVariables.g_CurrentScale_ch1);
            // The zero is taken with no current flowing, so it already holds the probe's offset,
            // and the offset constant of a calibration is cleared.
            globleVariables.g_CurrentConst = 0;
            GraphView.m_CurrentConst = 0;

            FineAdjustmentchA_r_reset(true);
        }
        #endregion
        #region Define
        /// <summary>
        /// 16384 is 2^14 points.
        /// </summary>
        private static uint m_fftPtNum = 16384;
        /// <summary>
        /// Pi to seven decimals.
        /// </summary>
        private static double PI = 3.1415926;
        #endregion
        /// <summary>
        /// m_model is the caption of the confirmation box and starts empty.
        /// </summary>
        public static string m_Vendor = "";
        public static string m_model = "";
        public static string m_language = "";
        private void butCurrentProbesOK_Click(object sender, EventArgs e) {
            double l_Ax = 0;
            double l_Ay = 0;

            double l_Bx = 0;
            double l_By = 0;

            // A box that fails to parse leaves its value at 0, so a blank field counts as 0 A or 0
            // V.
            double.TryParse(txtBoxCurrentProbesMinA.Text, out l_Ax);
            double.TryParse(txtBoxCurrentProbesMinV.Text, out l_Ay);
            double.TryParse(txtBoxCurrentProbesMaxA.Text, out l_Bx);
            double.TryParse(txtBoxCurrentProbesMaxV.Text, out l_By);

            String l_msg = DstingsRes.StringCurrentProbesOKMsg;
            // Each '#' in the resource text becomes a line break.
            l_msg = l_msg.Replace("#", "\r\n");

            DialogResult dr = MessageBox.Show(l_msg, m_model, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Any answer other than OK restores the identity map: ratio 1, constant 0.
            if (dr != DialogResult.OK) {
                globleVariables.g_CurrentRatio = 1;
                this.GraphView.m_CurrentRatio = 1;

                globleVariables.g_CurrentConst = 0;
                this.GraphView.m_CurrentConst = 0;

                FineAdjustmentchA_r_reset(true);
                return;
            }
            // Example: points (0 A, 0.5 V) and (10 A, 2.5 V) give ratio 10 / 2 = 5 A/V and const 0
            // − 5 × 0.5 = −2.5, so 1.5 V reads as 5 A.
            globleVariables.g_CurrentRatio = (l_Bx - l_Ax) / (l_By - l_Ay);
            this.GraphView.m_CurrentRatio = globleVariables.g_CurrentRatio;
            globleVariables.g_CurrentConst = l_Ax - globleVariables.g_CurrentRatio * l_Ay;
            // With equal voltages the constant can be non-finite as well; the zero step below sets
            // it to 0 in every case.
            this.GraphView.m_CurrentConst = globleVariables.g_CurrentConst;

            // Two points with the same voltage give no finite ratio (0/0 or x/0), and then the
            // ratio falls back to 1.
            if (double.IsNaN(globleVariables.g_CurrentRatio) || double.IsInfinity(globleVariables.g_CurrentRatio)) {
                globleVariables.g_CurrentRatio = 1;
                this.GraphView.m_CurrentRatio = 1;
            }
            // The handler ignores its arguments, so nulls are accepted. It takes a fresh zero and
            // resets the constant just computed to 0, so only the ratio is kept from this
            // calibration.
            butCurrentProbesZero_Click(null, null);
        }
        #region Settings
        /// <summary>
        /// Only signatures are declared: this one takes a string, and the other two take no
        /// arguments and return nothing.
        /// </summary>
        public delegate void SetDevicelabelUIDelegate(string str);
        public delegate void SetTrigStartUIDelegate();
        #endregion
        private delegate void DeviceDetectThreadDelegate();
    }
}
