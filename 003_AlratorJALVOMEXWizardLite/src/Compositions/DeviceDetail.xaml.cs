/*
 * Shows one wireless device's preview photo plus temperature, humidity, CO2 and battery readings.
 * Assigning Device only swaps the photo, chosen by device type through GetPreviewUri; the
 * constructor fills every reading with a "NaN" placeholder.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions;

public partial class DeviceDetail: UserControl
{
    /// <summary>
    /// Write-only: nothing keeps the device, so the photo is the only trace of the assignment.
    /// </summary>
    public IWirelessDevice Device { set => PreviewImage.Source = new BitmapImage(GetPreviewUri(value.Type)); }

    public DeviceDetail()
    {
        InitializeComponent();

        // The placeholders must be written after InitializeComponent, which creates these text
        // blocks from the XAML.
        TemperatureValue.Text = "NaN °C";
        HumidityValue.Text = "NaN %";
        Co2Value.Text = "NaN ppm";
        BatteryLevelValue.Text = "NaN %";
    }
    
    // Events
    private void OnSave()
    {
        
    }
    private void OnReset()
    {
        
    }


    /// <summary>
    /// Only W_100, W_RU and W_COM map to an embedded photo; any other type yields null.
    /// </summary>
    private static Uri GetPreviewUri(WirelessDeviceType type)
    {
        return type switch
        {
            WirelessDeviceType.W_100 => new Uri("pack://application:,,,/Wizard.Lite;component/Assets/Settings/w_100_09_real.jpg"),
            WirelessDeviceType.W_RU => new Uri("pack://application:,,,/Wizard.Lite;component/Assets/Settings/w_ru_real.jpg"),
            WirelessDeviceType.W_COM => new Uri("pack://application:,,,/Wizard.Lite;component/Assets/Settings/w_com_real.jpg"),
            _ => null
        };
    }
}
