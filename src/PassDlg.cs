using System.Windows.Forms;

namespace BlinkPresentationTimer
{
    /// <summary>
    /// Dialog that asks for the pass.
    /// </summary>
    public partial class PassDlg : Form
    {
        /// <summary>
        /// Text typed as the pass.
        /// </summary>
        public string Txt => txtPass.Text;

        /// <summary>
        /// constructor
        /// </summary>
        public PassDlg()
        {
            InitializeComponent();
        }
    }
}
