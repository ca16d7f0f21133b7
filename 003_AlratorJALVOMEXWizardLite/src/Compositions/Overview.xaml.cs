/*
 * Shows devices as editable ListItem rows; each assignment to Devices replaces all rows with one
 * per device, in list order.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Alrator.JALVOMEX.Wizard.Lite.Controls;
using Alrator.ALMENIX.Core.Models;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions;

public partial class Overview : UserControl
{
    public IList<IWirelessDevice> Devices
    {
        set
        {
        // Clearing first stops repeated assignments from stacking rows.
        DeviceList.Children.Clear();
            foreach (var device in value)
            {
                var item = new ListItem(device)
                {
                    Editable = true
                };

                DeviceList.Children.Add(item);
            }
        }
    }

    public Overview()
    {
        InitializeComponent();
    }
}
