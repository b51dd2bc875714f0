using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Where to get support for the oscilloscope.
    /// </summary>
    public partial class FormSupport : Form
    {
        private Form1 c;

        public FormSupport(Form1 pMainform)
        {
            c = pMainform;
            InitializeComponent();
            labelSupport.Text = "For support with the " + Form1.m_model + ", please contact " + Form1.m_Vendor + ".";
        }
    }
}
