using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// The calibration panel: the zero codes and scale bytes of each range of both channels, and
    /// the zero offset, as read from the device or found by the zero calibration.
    /// </summary>
    public partial class adjustcontrol : UserControl
    {
        private Form1 c;

        public adjustcontrol()
        {
            InitializeComponent();
        }

        public void SetParentThis(Form1 pMainform)
        {
            c = pMainform;
        }
    }
}
