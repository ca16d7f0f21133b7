/*
 * Holds the gateway chosen in the gateway selection view and reports the view as ready once a
 * gateway is set. A caller registers a readiness callback through the write-only OnReady property,
 * which is stored in onReady.
 */
using Alrator.JALVOMEX.Wizard.Lite.Controls;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions
{
    /// <summary>
    /// Interaction logic for GatewaySelection.xaml
    /// </summary>
    public partial class GatewaySelection : UserControl
    {
        private IList<IWirelessDevice> gatewayDevices;
        private IWirelessDevice selectedGateway;

        /// <summary>
        /// Public properties
        /// </summary>
        public IWirelessDevice SelectedGateway => this.selectedGateway;
        public Action<bool> OnReady { set => onReady = value; }
        /// <summary>
        /// Readiness depends only on selectedGateway being non-null, and the gatewayDevices list
        /// plays no part in it.
        /// </summary>
        public bool IsReady => this.selectedGateway != null;
        private Action<bool> onReady;

    }
}
