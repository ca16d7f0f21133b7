/*
 * Start page offering pairing and settings. IsDongleConnected switches between a no-dongle panel
 * and the options panel. The constructor applies its argument, and MainWindow updates the property
 * directly afterwards. Clicking an option passes the matching PageType to the callback, which
 * decides which page actually appears.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Alrator.JALVOMEX.Wizard.Lite.Pages
{
    public partial class SignPostPage : Page
    {
        public bool IsDongleConnected
        {
            set
            {
                if (value)
                {
                    NoDonglePanel.Visibility = System.Windows.Visibility.Collapsed;
                    SignPostOptionsPanel.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    NoDonglePanel.Visibility = System.Windows.Visibility.Visible;
                    SignPostOptionsPanel.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }
        
        private readonly Action<PageType> _onChangePage;

        /// <summary>
        /// The default of false shows the no-dongle panel until a caller or a later state change
        /// says otherwise.
        /// </summary>
        public SignPostPage(Action<PageType> onChangePage, bool isDongleConnected = false)
        {
            _onChangePage = onChangePage;
            InitializeComponent();

            IsDongleConnected = isDongleConnected;
        }

        private void PairingMouseUp(object sender, MouseButtonEventArgs e)
        {
            _onChangePage.Invoke(PageType.Pairing);
        }

        private void SettingsMouseUp(object sender, MouseButtonEventArgs e)
        {
            _onChangePage.Invoke(PageType.Settings);
        }
    }
}
