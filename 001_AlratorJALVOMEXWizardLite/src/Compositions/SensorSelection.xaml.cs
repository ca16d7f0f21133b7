/*
 * Keeps external, internal and selected wireless device lists for the sensor selection view, and
 * exposes the selection and a readiness flag.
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
    /// Interaction logic for SensorSelection.xaml
    /// </summary>
    public partial class SensorSelection : UserControl
    {
        private IList<IWirelessDevice> externalDevices;
        private IList<IWirelessDevice> internalDevices;
        /// <summary>
        /// selectedDevices starts null, and SelectedDevices returns it as is, so callers can get
        /// null before any selection.
        /// </summary>
        private IList<IWirelessDevice> selectedDevices;

        public IList<IWirelessDevice> SelectedDevices => this.selectedDevices;
        public Action<bool> OnReady { set => onReady = value;}
        /// <summary>
        /// A null list and an empty list both count as not ready, so at least one selected device
        /// is needed.
        /// </summary>
        public bool IsReady => this.selectedDevices != null && (this.selectedDevices.Count > 0);
        private Action<bool> onReady;
    }
}
