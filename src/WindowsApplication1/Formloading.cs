using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// The start-up splash, also shown as the Info box: model, vendor and version.
    /// </summary>
    public partial class Formloading : Form
    {
        private Form1 c;

        public Formloading(Form1 pMainform)
        {
            c = pMainform;
            InitializeComponent();
            labelModel.Text = Form1.m_model;
            labelVendor.Text = Form1.m_Vendor;
            labelVersion.Text = "Version " + GetType().Assembly.GetName().Version + globleVariables.g_Version;
        }
    }
}
