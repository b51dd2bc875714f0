/*
 * Backs the decode settings page. It holds UART, I2C and CAN option panels and shows only the one
 * picked in the decode-type list. Each option change is forwarded to the parent Form1's GraphView
 * as a call of protocol mode, parameter index and value. The constructor localizes the texts and
 * places the panels. setParentForm must then be called to set c; it applies the default selections
 * once, and those assignments fire the same change handlers, which push the defaults to GraphView.
 * The On/Off buttons toggle a global flag, enable or disable decoding in GraphView, initialize the
 * chosen protocol and refresh.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

using LinearGradientButtonLib;

namespace WindowsApplication1
{
    public partial class decodeControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Selected protocol: 0 is UART, 1 is I2C, 2 is CAN, the same order as the items of
        /// comboBoxDecodeType. It decides which panel InitFormUI moves into view and which mode
        /// Vdecoders initializes.
        /// </summary>
        private int iCurrentDecoceType = 0;
        /// <summary>
        /// False until setParentForm has applied the defaults. It also gates the text localization
        /// in InitFormUI, so that work runs from the constructor and not on later protocol
        /// switches.
        /// </summary>
        private bool bLocation = false;
        /// <summary>
        /// Mirrors the On/Off buttons; Vdecoders and DecodeOnOff read it to choose between enabling
        /// and disabling decoding.
        /// </summary>
        private bool VdecodesCheck = false;

        /// <summary>
        /// Parent form through which GraphView is reached. Nearly every handler dereferences it, so
        /// it must be set by setParentForm before the user changes any option.
        /// </summary>
        private Form1 c = null;

        /// <summary>
        /// InitializeComponent must run first because InitFormUI writes to the controls it creates.
        /// </summary>
        public decodeControl()
        {
            InitializeComponent();
            InitFormUI();
        }

        /// <summary>
        /// Stores the parent and, on the first call only, selects the default option in every
        /// group.
        /// </summary>
        public void setParentForm(Control pMainform)
        {
            // A non-null control that is not a Form1 makes this cast throw InvalidCastException; a
            // null argument leaves c null and the method returns.
            c = (Form1)pMainform; 
            if (c == null)
                return;

            // c is assigned before these defaults on purpose. Each assignment below raises the
            // matching CheckedChanged or SelectedIndexChanged handler, and those handlers call
            // c.GraphView to send the default to the decoder.
            if (bLocation == false)
            {
                // Checking Off runs radioButDecodeOff_CheckedChanged, which sets g_IsDecode false
                // and tells GraphView decoding is disabled.
                radioButDecodeOff.Checked = true;
                // iCurrentDecoceType is already 0, so the type handler finds no change: it neither
                // repositions panels nor calls Vdecoders.
                comboBoxDecodeType.SelectedIndex = 0;

                // The I2C defaults sent are bit invert no (0,2), enable voltage high (1,1) and
                // data-bit invert yes (2,2).
                radioButtonbitinvertNoI2C0.Checked = true;
                radioButtonenablevoltageHighI2C0.Checked = true;
                radioButtondatabitsinvertYesI2C0.Checked = true;

                // Index 6 is "9600", index 3 is "8" data bits, parity index 1 is Odd and stop bits
                // index 0 is One; each selection sends its value through its UART handler.
                comboBoxbaudrateUart.SelectedIndex = 6;
                comboBoxdatabitsUart.SelectedIndex = 3;
                comboBoxparityUart.SelectedIndex = 1;
                comboBoxstopbitsUart.SelectedIndex = 0;

                // The UART defaults sent are bit invert yes (4,1), enable voltage high (5,1) and
                // data-bit invert no (6,1).
                radioButtonbitinvertYesUart.Checked = true;
                radioButtonenablevoltageHighUart.Checked = true;
                radioButtondatabitsinvertNoUart.Checked = true;

                // Both CAN line choices start at Auto, which sends parameter 6 value 1 and
                // parameter 7 value 1.
                radioButtonSingleLineCANAuto.Checked = true;
                radioButtonpanelDifferentialCANAuto.Checked = true;
                // Only the differential sub-panel is enabled, which matches
                // radioButtonDifferentialCAN being checked by the designer.
                panelSingleLineCAN.Enabled = false;
                panelDifferentialCAN.Enabled = true;
                

                // Flips to true, so any later call skips the defaults block and the localization
                // in InitFormUI.
                bLocation = !bLocation;
            }
        }
        #region 页面UI设置
        /// <summary>
        /// Localizes the texts on the first pass, then parks all three protocol panels off to the
        /// side and moves the selected one to the visible slot.
        /// </summary>
        private void InitFormUI()
        {
            // The I2C data-bit invert buttons receive their text twice in this block; the
            // Stringdatabitsinvert values assigned later are the ones shown.
            if (bLocation == false)
            {
                radioButDecodeOn.Text = DstingsRes.StringOn;
                radioButDecodeOff.Text = DstingsRes.StringOff;
                this.Text = DstingsRes.StringSettingthedecodeparameters;//"Setting the decode parameters";
                label7.Text = DstingsRes.Stringadvanceoptions;
                label12.Text = DstingsRes.Stringadvanceoptions;
                label1.Text = DstingsRes.Stringbaudrate;
                label2.Text = DstingsRes.Stringdatabits;
                label3.Text = DstingsRes.Stringparity;
                label4.Text = DstingsRes.Stringstopbits;
                label6.Text = DstingsRes.Stringbitinvert;
                label9.Text = DstingsRes.Stringdatabitsinvert;
                label8.Text = DstingsRes.Stringenablevoltage;
                label13.Text = DstingsRes.Stringbitinvert;
                label10.Text = DstingsRes.Stringdatabitsinvert;
                radioButtonbitinvertYesUart.Text = DstingsRes.Stringdecodeyes;
                radioButtonbitinvertNoUart.Text = DstingsRes.Stringdecodeno;
                radioButtonenablevoltageHighUart.Text = DstingsRes.Stringdecodehigh;
                radioButtonenablevoltageLowUart.Text = DstingsRes.Stringdecodelow;
                radioButtonbitinvertYesI2C0.Text = DstingsRes.Stringdecodeyes;
                radioButtonbitinvertNoI2C0.Text = DstingsRes.Stringdecodeno;
                radioButtondatabitsinvertYesI2C0.Text = DstingsRes.Stringdecodeyes;
                radioButtondatabitsinvertNoI2C0.Text = DstingsRes.Stringdecodeno;
                radioButtondatabitsinvertYesUart.Text = DstingsRes.Stringdatabitsinvertyes;
                radioButtondatabitsinvertNoUart.Text = DstingsRes.Stringdatabitsinvertno;
                radioButtondatabitsinvertYesI2C0.Text = DstingsRes.Stringdatabitsinvertyes;
                radioButtondatabitsinvertNoI2C0.Text = DstingsRes.Stringdatabitsinvertno;
                radioButtonSingleLineCAN.Text = DstingsRes.StringSingleLineCAN;
                radioButtonDifferentialCAN.Text = DstingsRes.StringDifferentialCAN;
                checkBoxDataTypeCAN1.Text = DstingsRes.StringDataTypeCAN1;
                checkBoxDataTypeCAN2.Text = DstingsRes.StringDataTypeCAN2;
                checkBoxDataTypeCAN3.Text = DstingsRes.StringDataTypeCAN3;
                checkBoxDataTypeCAN4.Text = DstingsRes.StringDataTypeCAN4;
                checkBoxDataTypeCAN5.Text = DstingsRes.StringDataTypeCAN5;
                // A '#' in the resource string marks a line break, so the check box caption can
                // wrap onto two lines.
                string str = DstingsRes.StringCANPenaltyzone;
                if(str.Contains("#"))
                    str = str.Replace("#","\r\n");     
                checkBoxCANPenaltyzone.Text = str ;
            }
            // Only direct children whose exact runtime type is Panel match. All three protocol
            // panels move to (598, 82), so the one left at (32, 113) after the switch below is the
            // one in view.
            foreach (Control var in this.Controls) //修改当前控件
            {
                Type type = var.GetType();
                if (type.FullName.Equals("System.Windows.Forms.Panel"))
                {
                    if (var.Name.Equals("panelUART") || var.Name.Equals("panelI2C0")
                        || var.Name.Equals("panelCAN"))
                    {
                        var.Location = new Point(598, 82);
                    }
                }
            }
            // An index outside 0 to 2 leaves every protocol panel parked.
            switch (iCurrentDecoceType) //显示相应协议
            {
                case 0:       //UART
                    panelUART.Location = new Point(32, 113);
                    break;
                case 1:        //I2C0
                    panelI2C0.Location = new Point(32, 113);
                    break;
                case 2:
                    panelCAN.Location = new Point(32, 113);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 解码开关
        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so the Checked test keeps the
        /// On and Off handlers from both running for one click.
        /// </summary>
        private void radioButDecodeOn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButDecodeOn.Checked)
            {
                globleVariables.g_IsDecode = true;
                VdecodesCheck = true;
                Vdecoders();
                DecodeOnOff();
            }
        }
        private void radioButDecodeOff_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButDecodeOff.Checked)
            {
                globleVariables.g_IsDecode = false;
                VdecodesCheck = false;
                Vdecoders();
                DecodeOnOff();
            }
        }
        /// <summary>
        /// Sends the current state of VdecodesCheck to GraphView.DecodeOnOffHelp: true when
        /// decoding is on, false otherwise.
        /// </summary>
        private void DecodeOnOff()
        {
            if (VdecodesCheck)
            {
                c.GraphView.DecodeOnOffHelp(true);
                return;
            }

            c.GraphView.DecodeOnOffHelp(false);
        }
        /// <summary>
        /// Runs on every selection change, including the one made by setParentForm.
        /// </summary>
        private void comboBoxDecodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selindex = comboBoxDecodeType.SelectedIndex;
            // Re-selecting the current protocol does nothing. A new index updates
            // iCurrentDecoceType, moves the matching panel into view and re-initializes the
            // decoder. For example, choosing "CAN" sets the type to 2, brings panelCAN to (32,
            // 113) and calls initdeCodersAction(CAN) if decoding is on.
            if (selindex != iCurrentDecoceType)
            {
                switch (selindex)
                {
                    case 0:      //UART
                        iCurrentDecoceType = 0;
                        break;
                    case 1:      //I2C0
                        iCurrentDecoceType = 1;
                        break;
                    case 2:      //CAN
                        iCurrentDecoceType = 2;
                        break;
                    default:
                        break;
                }
                InitFormUI();
                Vdecoders();
            }
       }
        /// <summary>
        /// Applies the On/Off state and the protocol choice to GraphView, always ending with a
        /// refresh. It is a no-op until c is set.
        /// </summary>
        private void Vdecoders()   //解码函数（第一步）
        {
            if (c == null)
                return;
            // With decoding off, the decoder is disabled and the view refreshed without
            // initializing any protocol.
            if (!VdecodesCheck)   //VdecodesCheck为复选及标志位
            {
                c.GraphView.setbcoders(false);
                c.GraphView.decodeRefresh();
                return;
            }

            // With decoding on, the decoder is enabled before the protocol is initialized. An
            // unknown type index skips initialization but still refreshes.
            c.GraphView.setbcoders(true);
            switch (iCurrentDecoceType)
            {
                case 0:       //UART
                    c.GraphView.initdeCodersAction(DeCodersMode.UART);
                    break;
                case 1:      //I2C0
                    c.GraphView.initdeCodersAction(DeCodersMode.I2C);
                    break;
                case 2:
                    c.GraphView.initdeCodersAction(DeCodersMode.CAN);
                    break;
                default:
                    break;
            }
            c.GraphView.decodeRefresh();
        }
        #endregion

        #region  波形解码
        /// <summary>
        /// Public entry that passes channel scales, zero biases and a trigger voltage to GraphView.
        /// It does nothing until c is set and GraphView reports that its decoder parameter object
        /// exists.
        /// </summary>
        public void setdecodePubParams()       //设置解码函数（第三步）
        {

            if (c == null)
                return;
            if (!c.GraphView.getIsdecodersParmObject())
                return;


            // Both scales divide by 255. For example, g_scale 1, g_CurrentScale_ch0 2 and
            // m_ch1ProbeX 10 give 20 / 255, about 0.0784.
            double scaleA = globleVariables.g_scale * globleVariables.g_CurrentScale_ch0 * c.m_ch1ProbeX / 255d;
            // Channel B carries two extra multipliers, m_ch2_cProbeX and m_ch2_dProbeX, on top of
            // its own probe factor. With all probe factors at 1, it reduces to g_scale2 *
            // g_CurrentScale_ch1 / 255.
            double scaleB = globleVariables.g_scale2 * globleVariables.g_CurrentScale_ch1 * c.m_ch2ProbeX * (c.m_ch2_cProbeX * c.m_ch2_dProbeX) / 255d;

            double triggerVoltage;

            // I2C and UART (and any other index) use 1.8 and CAN uses 0. The 1.8f float literal
            // widens to a double near 1.79999995, not exactly 1.8.
            if (iCurrentDecoceType == 1)
                triggerVoltage = 1.8f;
            else if (iCurrentDecoceType == 2)
                triggerVoltage = 0;
            else
                triggerVoltage = 1.8f;

            // Argument order: channel 1 scale, channel 2 scale, channel 0 zero bias, channel 1
            // zero bias, then the trigger voltage.
            c.GraphView.setdecoderPubparams
                (scaleA,
                 scaleB,
                 globleVariables.g_VbiasZero0,
                 globleVariables.g_VbiasZero1,
                 triggerVoltage);
        }
        #endregion

        #region UART设置
        /// <summary>
        /// UART parameter 0 receives the baud rate as the trimmed item text, for example "9600",
        /// not as a number.
        /// </summary>
        private void comboBoxbaudrateUart_SelectedIndexChanged(object sender, EventArgs e)   //波特率
        {
            string sel = comboBoxbaudrateUart.Text.Trim();
            c.GraphView.setdecoderparams(DeCodersMode.UART, 0, sel);
        }

        /// <summary>
        /// UART parameter 1 receives the data-bit count as text, "5" to "9".
        /// </summary>
        private void comboBoxdatabitsUart_SelectedIndexChanged(object sender, EventArgs e)   //数据位
        {
            string sel = comboBoxdatabitsUart.Text.Trim();
            c.GraphView.setdecoderparams(DeCodersMode.UART, 1, sel);
        }

        /// <summary>
        /// Maps the list position onto System.IO.Ports.Parity in list order (None, Odd, Even, Mark,
        /// Space) and sends it as UART parameter 2; an index outside 0 to 4 sends Parity.None.
        /// </summary>
        private void comboBoxparityUart_SelectedIndexChanged(object sender, EventArgs e)   //校验
        {
            int index = comboBoxparityUart.SelectedIndex;
            Parity type = Parity.None;
            switch (index)
            {
                case 0:
                    type = Parity.None;
                    break;
                case 1:
                    type = Parity.Odd;
                    break;
                case 2:
                    type = Parity.Even;
                    break;
                case 3:
                    type = Parity.Mark;
                    break;
                case 4:
                    type = Parity.Space;
                    break;
                default:
                    break;
            }
            c.GraphView.setdecoderparams(DeCodersMode.UART, 2, type);
        }

        /// <summary>
        /// Maps positions 0, 1 and 2 to StopBits.One, Two and OnePointFive for UART parameter 3;
        /// any other index sends StopBits.None.
        /// </summary>
        private void comboBoxstopbitsUart_SelectedIndexChanged(object sender, EventArgs e)   //停止位
        {
            int index = comboBoxstopbitsUart.SelectedIndex;
            StopBits type = StopBits.None;
            switch (index)
            {
                case 0:
                    type = StopBits.One;
                    break;
                case 1:
                    type = StopBits.Two;
                    break;
                case 2:
                    type = StopBits.OnePointFive;
                    break;
                default:
                    break;
            }
            c.GraphView.setdecoderparams(DeCodersMode.UART, 3, type);
        }

        /// <summary>
        /// Each radio pair sits in its own panel, so the two buttons are exclusive. Only the newly
        /// checked button sends its code. Bit invert is parameter 4: yes sends 1 and no sends 2.
        /// </summary>
        private void radioButtonbitinvertYesUart_CheckedChanged(object sender, EventArgs e)   //位反转yes
        {
            if (radioButtonbitinvertYesUart.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.UART, 4, 1);
            }
        }
        private void radioButtonbitinvertNoUart_CheckedChanged(object sender, EventArgs e)   //位反转no
        {
            if (radioButtonbitinvertNoUart.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.UART, 4, 2);
            }
        }
        /// <summary>
        /// Data-bit invert is parameter 6, coded the other way round from bit invert: yes sends 2
        /// and no sends 1.
        /// </summary>
        private void radioButtondatabitsinvertYesUart_CheckedChanged(object sender, EventArgs e)   //数据位反转
        {
            if (radioButtondatabitsinvertYesUart.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.UART, 6, 2);
            }
        }
        private void radioButtondatabitsinvertNoUart_CheckedChanged(object sender, EventArgs e)  //数据位反转no
        {
            if (radioButtondatabitsinvertNoUart.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.UART, 6, 1);
            }
        }
        /// <summary>
        /// Enable voltage is UART parameter 5: high sends 1 and low sends 2.
        /// </summary>
        private void radioButtonenablevoltageHighUart_CheckedChanged(object sender, EventArgs e)   //使能电压high
        {
            if (radioButtonenablevoltageHighUart.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.UART, 5, 1);
            }
        }
        private void radioButtonenablevoltageLowUart_CheckedChanged(object sender, EventArgs e)   //使能电压low
        {
            if (radioButtonenablevoltageLowUart.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.UART, 5, 2);
            }
        }
        #endregion

        #region I2C0设置
        /// <summary>
        /// The I2C parameters are numbered differently from UART: 0 is bit invert (yes 1, no 2), 1
        /// is enable voltage and 2 is data-bit invert.
        /// </summary>
        private void radioButtonbitinvertYesI2C0_CheckedChanged(object sender, EventArgs e)   //位反转yes
        {
            if (radioButtonbitinvertYesI2C0.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.I2C, 0, 1);
            }
        }
        private void radioButtonbitinvertNoI2C0_CheckedChanged(object sender, EventArgs e)   //位反转no
        {
            if (radioButtonbitinvertNoI2C0.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.I2C, 0, 2);
            }
        }
        /// <summary>
        /// As with UART, I2C data-bit invert sends 2 for yes and 1 for no.
        /// </summary>
        private void radioButtondatabitsinvertYesI2C0_CheckedChanged(object sender, EventArgs e)  //数据位翻转
        {
            if (radioButtondatabitsinvertYesI2C0.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.I2C, 2, 2);
            }
        }
        private void radioButtondatabitsinvertNoI2C0_CheckedChanged(object sender, EventArgs e)   //数据位翻转no
        {
            if (radioButtondatabitsinvertNoI2C0.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.I2C, 2, 1);
            }
        }
        /// <summary>
        /// These I2C voltage buttons sit in panel5, which the designer hides, so only
        /// setParentForm's default (high, value 1) reaches them.
        /// </summary>
        private void radioButtonenablevoltageHighI2C0_CheckedChanged(object sender, EventArgs e)   //使能电压high
        {
            if (radioButtonenablevoltageHighI2C0.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.I2C, 1, 1);
            }
        }
        private void radioButtonenablevoltageLowI2C0_CheckedChanged(object sender, EventArgs e)    //使能电压low
        {
            if (radioButtonenablevoltageLowI2C0.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.I2C, 1, 2);
            }
        }
        #endregion

        #region CAN设置 
        /// <summary>
        /// CAN parameter 0 selects the line type: 1 for single line, 2 for differential. Only the
        /// matching sub-panel of channel choices is enabled.
        /// </summary>
        private void radioButtonSingleLineCAN_CheckedChanged(object sender, EventArgs e)   //单线CAN
        {
            if (radioButtonSingleLineCAN.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 0, 1);
                panelSingleLineCAN.Enabled = true;
                panelDifferentialCAN.Enabled = false;
            }
        }

        private void radioButtonDifferentialCAN_CheckedChanged(object sender, EventArgs e)  //差分线CAN
        {
            if (radioButtonDifferentialCAN.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 0, 2);
                panelSingleLineCAN.Enabled = false;
                panelDifferentialCAN.Enabled = true;
            }
        }

        /// <summary>
        /// CAN parameters 1 to 5 are frame-type filters; unlike the radio buttons, each check box
        /// sends both states, 1 when checked and 0 when cleared.
        /// </summary>
        private void checkBoxDataTypeCAN1_CheckedChanged(object sender, EventArgs e)  //数据帧
        {
            if (checkBoxDataTypeCAN1.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 1, 1);
            }
            else
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 1, 0);
            }
        }

        private void checkBoxDataTypeCAN2_CheckedChanged(object sender, EventArgs e)  //遥控帧
        {
            if (checkBoxDataTypeCAN2.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 2, 1);
            }
            else
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 2, 0);
            }
        }

        private void checkBoxDataTypeCAN3_CheckedChanged(object sender, EventArgs e)   //错误帧
        {
            if (checkBoxDataTypeCAN3.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 3, 1);
            }
            else
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 3, 0);
            }
        }

        private void checkBoxDataTypeCAN4_CheckedChanged(object sender, EventArgs e)   //过载帧
        {
            if (checkBoxDataTypeCAN4.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 4, 1);
            }
            else
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 4, 0);
            }
        }

        private void checkBoxDataTypeCAN5_CheckedChanged(object sender, EventArgs e)  //帧间隔
        {
            if (checkBoxDataTypeCAN5.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 5, 1);
            }
            else
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 5, 0);
            }
        }

        /////////////单线CAN
        private void radioButtonSingleLineCANAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Single-line channel choice is CAN parameter 6: Auto sends 1, CAN_H sends 2 and CAN_L
            // sends 3.
            if (radioButtonSingleLineCANAuto.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 6, 1);
            }
        }

        private void radioButtonSingleLineCAN_H_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSingleLineCAN_H.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 6, 2);
            }
        }

        private void radioButtonSingleLineCAN_L_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSingleLineCAN_L.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 6, 3);
            }
        }

        //////差分线CAN
        private void radioButtonpanelDifferentialCANAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Differential channel mapping is CAN parameter 7: Auto sends 1, chA-H/chB-L sends 2
            // and chA-L/chB-H sends 3.
            if (radioButtonpanelDifferentialCANAuto.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 7, 1);
            }
        }

        private void radioButtonpanelDifferentialCAN_HL_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonpanelDifferentialCAN_HL.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 7, 2);
            }
        }

        private void radioButtonpanelDifferentialCAN_LH_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonpanelDifferentialCAN_LH.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 7, 3);
            }
        }

        /// <summary>
        /// CAN parameter 8 is coded 1 when checked and 2 when cleared, unlike the frame-type boxes,
        /// which use 0 for cleared.
        /// </summary>
        private void checkBoxCANPenaltyzone_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCANPenaltyzone.Checked)
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 8, 1);
            }
            else
            {
                c.GraphView.setdecoderparams(DeCodersMode.CAN, 8, 2);
            }
        }
        #endregion

    }
}
