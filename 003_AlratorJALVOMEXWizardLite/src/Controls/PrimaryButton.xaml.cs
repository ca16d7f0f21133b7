/*
 * Filled button that fades to opacity 0.6 on hover and back to 1 on leave. Setting Disabled to
 * true drops opacity to 0.2 and makes hover, leave and click handlers return early. Setting it
 * back to false restores full opacity at once, even while the pointer is over the button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls;

public partial class PrimaryButton : UserControl
{
    /// <summary>
    /// Tracks the Disabled setter, which is write-only, so the handlers can read it.
    /// </summary>
    private bool _disabled = false;
    
    public string Label { set => LabelTextBlock.Text = value; }
    public bool Disabled
    {
        set
        {
            Border.Opacity = value ? 0.2 : 1;
            _disabled = value;
        }
    }
    public Action OnClick { get; set; }

    public PrimaryButton()
    {
        InitializeComponent();
    }
    
    // Events
    private void OnMouseEnter(object sender, MouseEventArgs e)
    {
        if (_disabled)
        {
            return;
        }

        Border.Opacity = 0.6;
    }
    private void OnMouseLeave(object sender, MouseEventArgs e)
    {
        if (_disabled)
        {
            return;
        }

        try
        {
            Border.Opacity = 1;
        }
        catch (ResourceReferenceKeyNotFoundException)
        {
            /* We end up here if the resource where the keys in xaml reside, is not loaded,
             * fail silently
             */
        }
    }
    private void OnMouseUp(object sender, MouseButtonEventArgs e)
    {
        if (_disabled)
        {
            return;
        }

        // Called without a null check, so OnClick must be assigned before the button is enabled.
        OnClick();
    }
    
}
