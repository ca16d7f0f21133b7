/*
 * Sign post page whose write-only IsDongleConnected property switches the warning UI and the pair
 * and settings buttons.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Pages
{
    /// <summary>
    /// Interaction logic for SignPostPage.xaml
    /// </summary>
    public partial class SignPostPage : Page
    {

        public bool IsDongleConnected
        {
            set
            {
                // When connected, the separator and warning section collapse. When disconnected,
                // they show and both buttons get their disabled look.
                this.Separator.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
                this.WarningSection.Visibility = value ? Visibility.Collapsed : Visibility.Visible;

                this.BtnPair.Disabled = !value;
                this.BtnSettings.Disabled = !value;
            }
        }
    }

    /// <summary>
    /// These are the three navigation targets used by MainWindow's command handlers.
    /// </summary>
    public enum PageType { SignPost, Pairing, Settings }
}
