/*
 * Device settings page with two views: a list of wireless sensor devices and a detail panel for
 * one chosen device. The list is loaded once, then a DispatcherTimer re-queries DongleManager
 * every second. Choosing a device shows its detail and stops the polling, and returning to the
 * list restarts it. The back button first goes from the detail view to the list, then from the
 * list to the sign post through the supplied callback.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Alrator.JALVOMEX.Wizard.Lite.Compositions;
using Alrator.JALVOMEX.Wizard.Lite.Controls;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;

namespace Alrator.JALVOMEX.Wizard.Lite.Pages
{
    public partial class SettingsPage : Page
    {
        private readonly Action _onGoToHomePage;
        private readonly DispatcherTimer _dispatcherTimer;
        private readonly DongleManager _dongleManager;
        /// <summary>
        /// Holds the name of the device shown in detail, or null while the list is shown; OnGoBack
        /// branches on it.
        /// </summary>
        private string _selectedDevice;

        public SettingsPage(Action onGoToHomePage)
        {
            _onGoToHomePage = onGoToHomePage;
            InitializeComponent();

            BackButton.OnGoBack = OnGoBack;
            _dongleManager = DongleManager.GetInstance();

            _dispatcherTimer = new DispatcherTimer();
            _dispatcherTimer.Tick += new EventHandler(DispatcherTimerTick);
            _dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 1);
            // Leaving the page, to the sign post or when the dongle is lost, ends its polling.
            Unloaded += (sender, args) => _dispatcherTimer.Stop();

            // Starts on the list view with ignoreTimer set, because the timer is started only
            // after the first search below completes.
            SelectDevice(null, true);
            
            SearchDevices()
                .GetAwaiter()
                .OnCompleted(() =>
                {
                    _dispatcherTimer.Start();
                });
        }

        private void SelectDevice(IWirelessDevice device, bool ignoreTimer = false)
        {
            if (device == null)
            {
                BackButton.Text = "Go to Signpost";
                SettingsPageTitle.Title = "Select device";
                DetailPanel.Visibility = Visibility.Collapsed;
                DeviceListPanel.Visibility = Visibility.Visible;
                if (!ignoreTimer)
                {
                    _dispatcherTimer.Start();
                }
            }
            else
            {
                BackButton.Text = "Go to Devices";
                SettingsPageTitle.Title = device.Name;
                DeviceDetail.Device = device;
                DeviceListPanel.Visibility = Visibility.Collapsed;
                DetailPanel.Visibility = Visibility.Visible;
                // While a detail is open, the list is not refreshed.
                _dispatcherTimer.Stop();
            }

            _selectedDevice = device?.Name;
        }

        private void OnGoBack()
        {
            if (_selectedDevice == null)
            {
                _onGoToHomePage.Invoke();
            }
            else
            {
                SelectDevice(null);
            }
        }

        private async Task SearchDevices()
        {
            var devices = await _dongleManager.GetWirelessSensorDevices();
            // The list is rebuilt from scratch on every search, so each tick replaces every
            // ListItem, and a device missing from the latest result disappears.
            DeviceList.Children.Clear();
            foreach (var device in devices)
            {
                ListItem listItem = new(device)
                {
                    OnClick = () =>
                    {
                        // Each lambda captures its own iteration's device, because foreach
                        // variables are per-iteration in C# 5 and later.
                        SelectDevice(device);
                    }
                };
                DeviceList.Children.Add(listItem);
            }
        }

        /// <summary>
        /// Ticks run on the UI dispatcher, and the await resumes there, so DeviceList is cleared
        /// and refilled on the UI thread.
        /// </summary>
        private async void DispatcherTimerTick(object sender, EventArgs e)
        {
            await SearchDevices();
        }
    }
}
