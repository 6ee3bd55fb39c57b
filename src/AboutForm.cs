/*
 * Fills the about dialog's labels with the product name and version read from this assembly's
 * attributes once the designer controls exist.
 */
using System.Reflection;
using System.Windows.Forms;

namespace DummyFileMaker
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            // 製品名・バージョンはアセンブリ（csproj）から取得
            Assembly assembly = typeof(AboutForm).Assembly;
            // If the product attribute is absent, the label text is set to null.
            lblProductName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
            lblVersion.Text = "バージョン " + assembly.GetName().Version;
        }
    }
}
