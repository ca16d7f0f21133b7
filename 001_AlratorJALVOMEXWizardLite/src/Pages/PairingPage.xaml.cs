using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Pages
{
    /// <summary>
    /// Interaction logic for PairingPage.xaml
    /// </summary>
    public partial class PairingPage : Page
    {
    }
}
