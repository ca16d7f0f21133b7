/*
 * Tracks whether the dongle is present and announces changes. A single lazily created instance
 * registers one dongle identity with DongleManager and runs one search. After that it polls every
 * second on a DispatcherTimer. Each search sets IsDongleConnected from whether any device came
 * back, and the setter raises DongleStateChanged only when the value flips. Listeners such as
 * MainWindow then read IsDongleConnected from the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Device.Net;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;

namespace Alrator.JALVOMEX.Wizard.Lite
{
    public class DongleService
    {
        public event DongleStateChangedHandler DongleStateChanged;

        public bool IsDongleConnected
        {
            get => _isDongleConnected;
            // Repeated equal results stay silent; for example, true followed by true raises
            // nothing, while true followed by false raises the event once.
            private set
            {
                if (_isDongleConnected != value)
                {
                    _isDongleConnected = value;
                    DongleStateChanged?.Invoke(this);
                }
                else
                {
                    _isDongleConnected = value;
                }
            }
        }

        private bool _isDongleConnected;
        private static DongleService _dongleService = null;
        private readonly DongleManager _dongleManager;

        private DongleService()
        {
            _dongleManager = DongleManager.GetInstance();
            // The dongle identity is registered before the first search below runs.
            _dongleManager.RegisterDongle(new DongleProps(1155, 41603));

            // Created without a dispatcher argument, the timer ticks on the dispatcher of the
            // thread that first calls GetService.
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(DispatcherTimerTick);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 1);
            
            // The constructor does not wait for this search. The timer starts only once the
            // initial search has completed, so the first poll never overlaps it.
            SearchDongles()
                .GetAwaiter()
                .OnCompleted(() =>
                {
                    dispatcherTimer.Start();
                });
        }

        private async Task SearchDongles()
        {
            IList<ConnectedDeviceDefinition> connectedDeviceDefinitions = await _dongleManager.SearchDongles();
            // Any returned definition counts as connected; an empty list means disconnected.
            IsDongleConnected = connectedDeviceDefinitions.Any();
        }
        
        private async void DispatcherTimerTick(object sender, EventArgs e)
        {
            try
            {
                await SearchDongles();
            }
            catch (Exception)
            {
                // async void: a failed search would crash the program, so it keeps the last state
                // until the next tick.
            }
        }

        public static DongleService GetService()
        {
            // The first call creates the instance, which starts the search and the timer; later
            // calls return that same object.
            return _dongleService ??= new DongleService();
        }
    }
}
