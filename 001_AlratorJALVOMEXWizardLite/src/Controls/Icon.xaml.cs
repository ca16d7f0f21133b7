using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    /// <summary>
    /// Interaction logic for Icon.xaml
    /// </summary>
    public partial class Icon : UserControl
    {
        /// <summary>
        /// Write-only pass-through to the inner image.
        /// </summary>
        public ImageSource Source { set => img.Source = value; }
    }
}
