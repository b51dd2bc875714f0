/*
 * Builds one protocol decoder on request. The public constructor maps a DeCodersMode to a new
 * Coders, I2C, UART or CAN object, passes it the given UserControl1, stores it in the public coder
 * field and records the chosen mode in classFlag.
 */
using System.Windows.Forms;

namespace LinearGradientButtonLib
{
    /// <summary>
    /// Decode幫助類
    /// </summary>
	class DeCoders
	{
        public Coders coder;
        private DeCoders()
        {
            coder = null;
            classFlag = DeCodersMode.None;
        }
        private DeCodersMode classFlag;
        public DeCoders(DeCodersMode mode, UserControl1 GraphCtrl)
        {
            // A mode outside these four cases matches nothing, so coder stays null and callers
            // must check it before use.
            switch (mode)
            {
                case DeCodersMode.None:
                    classFlag = DeCodersMode.None;
                    coder = new Coders(GraphCtrl);
                    break;
                case DeCodersMode.I2C:
                    classFlag = DeCodersMode.I2C;
                    coder = new I2C(GraphCtrl);
                    break;
                case DeCodersMode.UART:
                    classFlag = DeCodersMode.UART;
                    coder = new UART(GraphCtrl);
                    break;
                case DeCodersMode.CAN:
                    classFlag = DeCodersMode.CAN;
                    coder = new CAN(GraphCtrl);
                    break;


            }
        }
	}
}
