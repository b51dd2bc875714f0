using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// A ListView that paints double-buffered, so the measurement tables do not flicker when they
    /// are refreshed every frame.
    /// </summary>
    public class DoubleBufferedListV : ListView
    {
        public DoubleBufferedListV()
        {
            DoubleBuffered = true;
        }
    }
}
