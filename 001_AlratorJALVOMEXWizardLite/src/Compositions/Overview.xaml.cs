using Alrator.ALMENIX.Core.Models;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions
{
    /// <summary>
    /// Interaction logic for Overview.xaml
    /// </summary>
    public partial class Overview : UserControl
    {
        /// <summary>
        /// Public properties
        /// </summary>
        public IList<IWirelessDevice> Devices { set => this.devicesList.Devices = value; }

    }
}
