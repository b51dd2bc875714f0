using System.IO.Ports;

namespace LinearGradientButtonLib
{
    /// <summary>
    /// Decoder settings, as the Decode tab sets them: pup the shared channel scales, zeros and
    /// threshold, then one group for each protocol. In the yes/no settings 1 means yes and 2 no,
    /// except databitsinvert, where 1 is the normal bit order and 2 the reversed one.
    /// </summary>
    public class CodersParams
    {
        public class PubParams
        {
            /// <summary>
            /// Volts per sample code of channel A and B.
            /// </summary>
            public double tempscalechA;
            public double tempscalechB;
            public int VbiasZero0;
            public int VbiasZero1;
            public double TriggerVoltage;
        }

        public class UartParams
        {
            public double BaudRate = 9600;
            public int DataBits = 8;
            public Parity Parity = Parity.None;
            public StopBits StopBits = StopBits.One;
            public int bitsor = 2;
            public int potentialEnergy = 1;
            public int databitsinvert = 1;
        }

        public class IicParams
        {
            public int bitsor = 2;
            public int potentialEnergy = 1;
            public int databitsinvert = 2;
        }

        public class CanParams
        {
            /// <summary>
            /// 1 single line, 2 differential.
            /// </summary>
            public int sdLine = 2;
            /// <summary>
            /// Frame types to decode: bit 1 data frames, bit 2 remote frames.
            /// </summary>
            public int dataType = 1;
            public int linkModeS = 1;
            public int linkModeD = 1;
            public int idPenaltyZone = 2;
        }

        public PubParams pup = new PubParams();
        public UartParams puart = new UartParams();
        public IicParams piic = new IicParams();
        public CanParams pcan = new CanParams();
    }
}
