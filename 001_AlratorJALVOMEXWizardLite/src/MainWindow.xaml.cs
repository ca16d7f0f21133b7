/*
 * Routes navigation commands from the sign post, pairing and settings pages to handlers that tell
 * SignPostPage which page to show. Each Handle...PageCommands method switches on the requested
 * PageType. The sign post handler covers all three types, the pairing handler sends both SignPost
 * and Settings back to the sign post, and the settings handler reacts only to SignPost. Any type a
 * handler does not list falls through its switch and does nothing.
 */
using Alrator.JALVOMEX.Wizard.Lite.Pages;
using System.Windows;
using System.Windows.Controls;
using static Alrator.JALVOMEX.Wizard.Lite.MainWindow;

namespace Alrator.JALVOMEX.Wizard.Lite
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private void HandleSignPostPageCommands(PageType type)
        {
            switch (type)
            {
                // From the sign post page, SignPost goes to BtnCreateNewClicked instead of a
                // navigation call.
                case PageType.SignPost:
                    this.BtnCreateNewClicked();
                    break;
                case PageType.Pairing:
                    this.BtnPairClicked();
                    break;
                case PageType.Settings:
                    this.BtnSettingsClicked();
                    break;
            }
        }
        /// <summary>
        /// HANDLE NAVIGATION
        /// </summary>
        private void HandlePairingPageCommands(PageType type)
        {
            switch (type)
            {
                case PageType.SignPost:
                    this.BtnBackFromPairingClicked();
                    break;
                // A Settings request from pairing also returns to the sign post, not straight to
                // settings.
                case PageType.Settings:
                    this.BtnBackFromPairingClicked();
                    break;
            }
        }

        /// <summary>
        /// HANDLE NAVIGATION
        /// </summary>
        private void HandleSettingsPageCommands(PageType type)
        {
            // Only SignPost is handled, so a Pairing request from settings is ignored.
            switch (type)
            {
                case PageType.SignPost:
                    this.BtnBackFromSettingsClicked();
                    break;
            }
        }


        /// <summary>
        /// Handle Sign Post Events
        /// </summary>
        private void BtnBackFromPairingClicked()
        {
            this.SignPostPage.HandleNavigationToPage(PageType.SignPost);
        }

        private void BtnBackFromSettingsClicked()
        {
            this.SignPostPage.HandleNavigationToPage(PageType.SignPost);
        }
        private void BtnCreateNewClicked()
        {
        }
        /// <summary>
        /// Pairing and settings are both reached through SignPostPage.HandleNavigationToPage with
        /// the target PageType.
        /// </summary>
        private void BtnPairClicked()
        {
            this.SignPostPage.HandleNavigationToPage(PageType.Pairing);
        }

        private void BtnSettingsClicked()
        {
            this.SignPostPage.HandleNavigationToPage(PageType.Settings);
        }
    }
}
