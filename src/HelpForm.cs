using System.Windows.Forms;

namespace CheckFastaQualFiles
{
    /// <summary> Tells how to use the program; opened from Help &gt;&gt; Help </summary>
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
        }
    }
}
