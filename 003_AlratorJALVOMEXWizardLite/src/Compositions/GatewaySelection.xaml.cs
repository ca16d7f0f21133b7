/*
 * Lists the gateway devices returned by the DongleManager singleton as ListItem rows and lets the
 * user pick one. Clicking a row stores its device as the selection, reports readiness through the
 * OnReady callback, then re-marks every row so only the chosen one shows as selected. OnReady must
 * be assigned before any row is clicked, because the click handler calls it without a null check.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Alrator.JALVOMEX.Wizard.Lite.Controls;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions;

public partial class GatewaySelection : UserControl
{
    #region Lifecycle

    public GatewaySelection()
    {
        InitializeComponent();

        LoadGatewayList();
    }
    
    #endregion
    
    #region Variables

    private IWirelessDevice _selectedDevice;
    private Action<bool> _onReady;

    #endregion

    #region Properties

    public IWirelessDevice SelectedGateway => _selectedDevice;
    public Action<bool> OnReady { set => _onReady = value; }
    public bool IsReady => _selectedDevice != null;

    #endregion

    #region List

    /// <summary>
    /// The constructor does not await this, so the panel stays empty until the gateway query
    /// finishes.
    /// </summary>
    private async void LoadGatewayList()
    {
        GatewayList.Children.Clear();
        
        var gateways = await DongleManager.GetInstance().GetWirelessGatewayDevices();
        foreach (var device in gateways)
        {
            var item = new ListItem(device)
            {
                OnClick = () =>
                {
                    // Each lambda captures its own loop device, so a click selects the row's own
                    // gateway.
                    _selectedDevice = device;
                    // IsReady is always true here, since a device was just stored.
                    _onReady(IsReady);
                    UpdateList();
                }
            };
            
            GatewayList.Children.Add(item);
        }
    }
    private void UpdateList()
    {
        foreach (var child in GatewayList.Children)
        {
            if (child is not ListItem item)
            {
                continue;
            }

            // Interface-typed == compares references, so only the row built for the selected
            // device is highlighted.
            item.Selected = item.Device == _selectedDevice;
        }
    }

    #endregion
}
