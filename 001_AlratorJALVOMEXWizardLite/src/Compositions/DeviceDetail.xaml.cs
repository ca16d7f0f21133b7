/*
 * Moves the BatteryLevel element up from the bottom in steps that follow the device's battery
 * percentage, with one step for every 20 percent.
 */
using Microsoft.Win32;
using Alrator.ALMENIX.Core.Models;
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions
{
    /// <summary>
    /// Interaction logic for DeviceDetail.xaml
    /// </summary>
    public partial class DeviceDetail : UserControl
    {
        /// <summary>
        /// Public properties
        /// </summary>
        public IWirelessDevice Device
        {
            set
            {
                // Truncates percentage/20.0 to a bucket. For example, 45 percent gives index 2 and
                // a margin of 12, while 100 percent gives index 5, which the next check clamps to
                // 4 and a margin of 24.
                var index = (int)(value.Battery.Percentages / 20.0);
                int[] margins = new int[] { 0, 6 , 12, 18, 24 };
                if (index >= margins.Length) index = margins.Length - 1;
                BatteryLevel.Margin = new Thickness(0, 0, 0, margins[index]);
            }
        }
    }
}
