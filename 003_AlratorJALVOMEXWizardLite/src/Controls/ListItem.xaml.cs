/*
 * Row control for one wireless device. It shows the device name, a preview image and one icon per
 * recognised feature. Device is kept so owners can match rows to their selection. OnClick fires on
 * mouse-up, and Selected keeps the hover highlight after the pointer leaves. Editable is init-only
 * and swaps the read-only title for an editable text box. The text box starts with the device
 * name, and nothing here copies edits back to the device.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Alrator.ALMENIX.Core.Models;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls;

public partial class ListItem: UserControl
{
    /// <summary>
    /// Read by OnMouseLeave so a selected row keeps its highlight when the pointer leaves.
    /// </summary>
    private bool _selected;
    
    public IWirelessDevice Device { get; }
    /// <summary>
    /// Init-only, so it can only be given in an object initializer; when left null, a click does
    /// nothing.
    /// </summary>
    public Action OnClick { get; init; }
    public bool Selected
    {
        set
        {
            _selected = value;
            if (value)
            {
                // Uses the same resource brushes as hover; FindResource throws if the keys are
                // missing from loaded resources.
                TitleTextBlock.Foreground = (SolidColorBrush) FindResource("SensitBrush");
                ContainerPanel.Background = (SolidColorBrush) FindResource("LightGreyBrush");
            }
            else
            {
                TitleTextBlock.Foreground = new SolidColorBrush(Colors.Black);
                ContainerPanel.Background = new SolidColorBrush(Colors.White);
            }
        }
    }
    public bool Editable
    {
        // Init accessors run after the constructor, so the XAML elements already exist here.
        init
        {
            if (value)
            {
                TitleTextBlock.Visibility = Visibility.Collapsed;
                TitleTextBox.Visibility = Visibility.Visible;
            }
            else
            {
                TitleTextBlock.Visibility = Visibility.Visible;
                TitleTextBox.Visibility = Visibility.Collapsed;
            }
        }
    }
    
    public ListItem(IWirelessDevice device)
    {
        InitializeComponent();

        Device = device;
        TitleTextBlock.Text = device.Name;
        TitleTextBox.Text = device.Name;

        // Preview is used as a file name, e.g. "abc" becomes .../Assets/Settings/abc.png.
        var previewPath = $"pack://application:,,,/Wizard.Lite;component/Assets/Settings/{device.Preview}.png";
        PreviewImage.Source = new BitmapImage(new Uri(previewPath));

        foreach (var feature in device.Features)
        {
            // Features other than the three listed map to "" and are skipped. Example:
            // [Temperature, Co2] adds temperature.png then co2.png.
            var featureName = feature switch
            {
                Feature.Temperature => "temperature",
                Feature.Humidity => "humidity",
                Feature.Co2 => "co2",
                _ => ""
            };

            if (string.IsNullOrEmpty(featureName))
            {
                continue;
            }

            var uri = $"pack://application:,,,/Wizard.Lite;component/Assets/Common/{featureName}.png";
            // Each icon is 15 units wide with a 15-unit gap on its right.
            FeaturesPanel.Children.Add(new Image
            {
                Source = new BitmapImage(new Uri(uri)),
                Width = 15.0,
                Margin = new Thickness(0, 0, 15, 0)
            });
        }
    }

    // Events
    private void OnMouseEnter(object sender, MouseEventArgs e)
    {
        TitleTextBlock.Foreground = (SolidColorBrush) FindResource("SensitBrush");
        ContainerPanel.Background = (SolidColorBrush) FindResource("LightGreyBrush");
    }
    private void OnMouseLeave(object sender, MouseEventArgs e)
    {
        // Returning early keeps the highlight set by Selected = true.
        if (_selected)
        {
            return;
        }
        
        TitleTextBlock.Foreground = new SolidColorBrush(Colors.Black);
        ContainerPanel.Background = new SolidColorBrush(Colors.White);
    }
    private void OnMouseUp(object sender, MouseButtonEventArgs e)
    {
        OnClick?.Invoke();
    }
}
