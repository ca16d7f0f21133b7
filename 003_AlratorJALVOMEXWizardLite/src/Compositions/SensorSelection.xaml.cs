/*
 * Lists the dongle's wireless sensor devices as clickable items and tracks which ones the user
 * picked. Each click toggles that device in the shared selection, passes the readiness to the
 * OnReady callback (which must be set before any click), then refreshes every item's highlight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Alrator.JALVOMEX.Wizard.Lite.Controls;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions
{
    /// <summary>
    /// Interaction logic for SensorSelection.xaml
    /// </summary>
    public partial class SensorSelection : UserControl
    {
        Action<bool> _onReady;
        public IList<IWirelessDevice> SelectedDevices { get { return _selectedDevices; } }
        public Action<bool> OnReady { set { _onReady = value; } }

        /// <summary>
        /// True once at least one device is selected; an empty selection gives false.
        /// </summary>
        public bool IsReady { get { return _selectedDevices.Any(); } }

        private readonly IList<IWirelessDevice> _selectedDevices = new List<IWirelessDevice>();

        public SensorSelection()
        {
            InitializeComponent();

            LoadSensorList();
        }

        /// <summary>
        /// This is async void, so the constructor returns before the devices arrive and the panel
        /// fills in later.
        /// </summary>
        private async void LoadSensorList()
        {
            DeviceList.Children.Clear();
            var devices = await DongleManager.GetInstance().GetWirelessSensorDevices();
            foreach (var device in devices)
            {
                var item = new ListItem(device)
                {
                    OnClick = () =>
                    {
                        // A second click on the same device removes it, so with one device IsReady
                        // goes true, then false.
                        if (_selectedDevices.Contains(device))
                        {
                            _selectedDevices.Remove(device);
                        }
                        else
                        {
                            _selectedDevices.Add(device);
                        }
                        _onReady(IsReady);

                        UpdateList();
                    }
                };
                DeviceList.Children.Add(item);
            }
        }

        private void UpdateList()
        {
            // Children that are not ListItem are skipped.
            foreach (var listItem in DeviceList.Children)
            {
                if (listItem is ListItem item)
                {
                    item.Selected = _selectedDevices.Contains(item.Device);
                }
            }
        }
    }
}
