/*
 * Declares the recording header: channel, knob and trigger settings, then a zero code and a scale
 * factor for each voltage range of both channels. These are named like globleVariables'
 * g_VbiasZero and g_VbiasScale fields, with ch0 before ch1 in each range.
 */
namespace storefileCtrol
{
    /// <summary>
    /// Header of a recording: the settings the frames were taken with, and the frame count.
    /// </summary>
    public struct StreamParaHead
    {
        public uint frameNumber;
        public byte channelMask;
        public byte KnobSelect;
        public byte KnobVoltageSelect;
        public byte KnobVoltageSelect2;
        public byte KnobSelectComboIdx;
        public uint TrigChan;
        public uint TrigeMode;
        public byte TrigEdge;
        /// <summary>
        /// The zero levels and amplitudes here are single bytes, while the per-range zero codes
        /// below are ints.
        /// </summary>
        public byte chan0ZeroLevel;
        public byte chan1ZeroLevel;
        public byte chan0Amp;
        public byte chan1Amp;
        /// <summary>
        /// Bytes of one frame, both channels.
        /// </summary>
        public uint dataNumOneShot;
        public double dataNumPerPixar;
        public byte ch1CoupleFlg;
        public byte ch2CoupleFlg;

        /// <summary>
        /// One int zero code per range and channel, from 1 V down to 20 mV.
        /// </summary>
        public int VbiasZero01v;
        public int VbiasZero11v;
        public int VbiasZero0500mv;
        public int VbiasZero1500mv;
        public int VbiasZero0200mv;
        public int VbiasZero1200mv;
        public int VbiasZero0100mv;
        public int VbiasZero1100mv;
        public int VbiasZero050mv;
        public int VbiasZero150mv;
        public int VbiasZero020mv;
        public int VbiasZero120mv;

        /// <summary>
        /// Matching float scale factors, in the same range and channel order as the zero codes.
        /// </summary>
        public float Vscale_1v_ch0;
        public float Vscale_1v_ch1;
        public float Vscale_500mv_ch0;
        public float Vscale_500mv_ch1;
        public float Vscale_200mv_ch0;
        public float Vscale_200mv_ch1;
        public float Vscale_100mv_ch0;
        public float Vscale_100mv_ch1;
        public float Vscale_50mv_ch0;
        public float Vscale_50mv_ch1;
        public float Vscale_20mv_ch0;
        public float Vscale_20mv_ch1;
    }
}
