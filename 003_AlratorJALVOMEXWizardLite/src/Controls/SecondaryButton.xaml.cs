/*
 * Outline button that shows its label and border in SensitBrush on hover and returns to a
 * DarkGreyBrush label and white border on leave. Mouse-up calls OnClick, which must be assigned
 * first because it is invoked without a null check.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls;

public partial class SecondaryButton : UserControl
{
    public string Label { set => LabelTextBlock.Text = value; }
    public Action OnClick { get; set; }

    public SecondaryButton()
    {
        InitializeComponent();
    }

    // Events
    private void OnMouseEnter(object sender, MouseEventArgs e)
    {
        // Unlike OnMouseLeave, this lookup is not guarded, so a missing SensitBrush key throws.
        LabelTextBlock.Foreground = (SolidColorBrush)FindResource("SensitBrush");
        Border.BorderBrush = (SolidColorBrush)FindResource("SensitBrush");
    }
    private void OnMouseLeave(object sender, MouseEventArgs e)
    {
        try
        {
            LabelTextBlock.Foreground = (SolidColorBrush)FindResource("DarkGreyBrush");
            Border.BorderBrush = new SolidColorBrush(Colors.White);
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
        // Invoked unguarded; a null OnClick throws here.
        OnClick();
    }
}
