/*
 * Main window that hosts one page at a time as its Content and switches among the sign post,
 * pairing and settings pages through GoToPage, which each page receives as a callback. A dongle
 * state change either updates the sign post page on display or, when the dongle is lost while
 * another page is shown, replaces that page with a fresh sign post.
 */
using System.Windows;
using System.Windows.Controls;
using Alrator.ALMENIX.Core;
using Alrator.JALVOMEX.Wizard.Lite.Controls;
using Alrator.JALVOMEX.Wizard.Lite.Pages;

namespace Alrator.JALVOMEX.Wizard.Lite
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            DongleService.GetService().DongleStateChanged += DongleStateChanged;
            
            Content = new SignPostPage(GoToPage);
        }

        private void DongleStateChanged(object sender)
        {
            var isDongleConnected = DongleService.GetService().IsDongleConnected;

            // If the connection is regained while pairing or settings is shown, the current page
            // stays as it is.
            if (Content is SignPostPage signPostPage)
            {
                signPostPage.IsDongleConnected = isDongleConnected;
            }
            else if (!isDongleConnected)
            {
                Content = new SignPostPage(GoToPage);
            }
        }

        private void GoToPage(PageType page)
        {
            var isDongleConnected = DongleService.GetService().IsDongleConnected;

            // Without a dongle, every request is redirected to the sign post, which then shows its
            // no-dongle panel.
            if (!isDongleConnected)
            {
                page = PageType.SignPost;
            }
            
            // The discard arm keeps the current page for any other PageType value.
            Content = page switch
            {
                PageType.SignPost => new SignPostPage(GoToPage, isDongleConnected),
                PageType.Pairing => new PairingPage(() => GoToPage(PageType.SignPost)),
                PageType.Settings => new SettingsPage(() => GoToPage(PageType.SignPost)),
                _ => Content,
            };
        }
    }
}
