using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    /// <summary>
    /// Interaction logic for PageTitle.xaml
    /// </summary>
    public partial class PageTitle : UserControl
    {
        /// <summary>
        /// Write-only pass-through to the label text.
        /// </summary>
        public string Title { set => LblTitle.Text = value; }
    }
}
