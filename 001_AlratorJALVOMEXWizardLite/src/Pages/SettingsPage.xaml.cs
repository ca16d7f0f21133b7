using Alrator.JALVOMEX.Wizard.Lite.Compositions;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Pages
{
    /// <summary>
    /// Interaction logic for SettingsPage.xaml
    /// </summary>
    public partial class SettingsPage : Page
    {
    }
}
