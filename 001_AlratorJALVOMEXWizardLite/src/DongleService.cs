using Device.Net;
using Hid.Net;
using Hid.Net.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Win32.SafeHandles;
using System;
using System.Threading.Tasks;
using Usb.Net.Windows;
using static Alrator.JALVOMEX.Wizard.Lite.MainWindow;

namespace Alrator.JALVOMEX.Wizard.Lite
{
    /// <summary>
    /// Listeners get only the sender; read IsDongleConnected on the service for the new state.
    /// </summary>
    public delegate void DongleStateChangedHandler(object sender);

    public class DongleService
    {
        private static DongleService instance;
        private IWindowsDeviceFactory deviceFactory;

        public event DongleStateChangedHandler DongleStateChanged;
        public bool IsDongleConnected { get; private set; }

        /// <summary>
        /// Lazily creates a single shared instance. The null check is not locked, so the first call
        /// should come from one thread.
        /// </summary>
        public static DongleService GetService()
        {
            if (instance == null) instance = new DongleService();
            return instance;
        }


        private DongleService()
        {
            // you would normally use the DI container to get an instance of the logger
            var logger = NullLogger.Instance;
            var dispatcher = new WindowsDispatcher(factory: () => new WindowsHidDeviceFactory(logger), logger);
            this.deviceFactory = dispatcher.DeviceFactory;
            // Polling starts as soon as the instance exists and runs for the life of the process;
            // the service is never stopped.
            this.StartDeviceListener();
        }

        private async Task CheckDongleStateAsync()
        {
            var connectedDeviceDefinitions = await this.deviceFactory.GetConnectedDeviceDefinitionsAsync(ProductMask.Dongle);

            var wasConnected = this.IsDongleConnected;
            // Any matching device counts as connected; with two dongles, removing one raises no
            // event.
            IsDongleConnected = connectedDeviceDefinitions.Count > 0;
            // Raises the event only on a change, so the first poll raises nothing when no dongle
            // is present.
            if (IsDongleConnected != wasConnected)
                this.OnDongleStateChanged();
        }

        /// <summary>
        /// async void, so an exception thrown by a check is caught here: the state stays as it was
        /// and the next check runs as usual.
        /// </summary>
        private async void StartDeviceListener()
        {
            var seconds = 5;
            while (true)
            {
                try
                {
                    await this.CheckDongleStateAsync();
                }
                catch (Exception)
                {
                    // A failed enumeration keeps the last state until the next check.
                }

                // Waits 5 s between checks, so a plug or unplug shows up within about 5 s plus the
                // time of the query.
                await Task.Delay(seconds * 1000);
            }
        }

        private void OnDongleStateChanged()
        {
            // Raised on whatever thread the awaited query resumes on; handlers touching WPF
            // controls may need the dispatcher.
            this.DongleStateChanged?.Invoke(this);
        }
    }
}
