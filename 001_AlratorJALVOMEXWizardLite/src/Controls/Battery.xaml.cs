/*
 * Positions the BatteryLevel element by a percentage in 20-percent steps.
 */
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    /// <summary>
    /// Interaction logic for Battery.xaml
    /// </summary>
    public partial class Battery : UserControl
    {
        public int Percentages
        {
            set
            {
                // For example, 59 gives index 2 and a margin of 12, and any value from 100 up
                // gives index 5 or more, which is clamped to the last entry, 24.
                var index = (int)(value / 20.0);
                int[] margins = new int[] { 0, 6, 12, 18, 24 };
                if (index >= margins.Length) index = margins.Length - 1;
                BatteryLevel.Margin = new Thickness(0, 0, 0, margins[index]);
            }
        }
    }
}
