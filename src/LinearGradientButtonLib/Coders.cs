using System.Drawing;

namespace LinearGradientButtonLib
{
    public enum DeCodersMode
    {
        None,
        I2C,
        UART,
        CAN
    }

    /// <summary>
    /// Coupling flags of the channels, as the form keeps them: 1 AC, 2 DC.
    /// </summary>
    public enum COUPLE
    {
        AC = 1,
        GND = 2
    }

    /// <summary>
    /// Base class of the protocol decoders. A decoder reads the shown samples of the graph and
    /// draws what it decoded under the traces; the base draws nothing.
    /// </summary>
    public class Coders
    {
        protected UserControl1 m_graph;

        public Coders()
        {
        }

        public Coders(UserControl1 GraphCtrl)
        {
            m_graph = GraphCtrl;
        }

        public virtual void Refresh()
        {
        }

        public virtual void Draw(Graphics g)
        {
        }
    }
}
