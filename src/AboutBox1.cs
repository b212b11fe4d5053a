using System.Reflection;
using System.Windows.Forms;

namespace CheckFastaQualFiles
{
    /// <summary> Shows the program's name and version, both the assembly's (set in CheckFastaQualFiles.csproj) </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            var assembly = typeof(AboutBox1).Assembly;
            var name = assembly.GetName().Name;
            Text = "About " + name;
            labelProductName.Text = name;
            labelVersion.Text = "Version " + assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
        }
    }
}
