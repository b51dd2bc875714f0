using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Tells that the device could not be opened: the error code and what it means.
    /// </summary>
    public partial class FormStartNotice : Form
    {
        public FormStartNotice()
        {
            InitializeComponent();
        }
    }
}
