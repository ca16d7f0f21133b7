/*
 * Tile button with an image and a label, highlighted in SensitBrush on hover and reset to a white
 * border and GreyBrush label on leave. Clicks go straight to the Border's MouseUp event through
 * the OnClick setter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls;

public partial class SignPostButton : UserControl
{
    public SignPostButton()
    {
        InitializeComponent();
    }

    public string Label { set => LabelTextBlock.Text = value; }
    public ImageSource ImageSource { set => Image.Source = value; }
    /// <summary>
    /// Each assignment adds another MouseUp handler rather than replacing the previous one, and
    /// handlers get the raw mouse event arguments.
    /// </summary>
    public MouseButtonEventHandler OnClick { set => Border.MouseUp += value; }

    // Events
    private void GridMouseEnter(object sender, MouseEventArgs e)
    {
        // Unguarded lookup; a missing SensitBrush key throws, unlike in GridMouseLeave.
        Border.BorderBrush = (SolidColorBrush)FindResource("SensitBrush");
        LabelTextBlock.Foreground = (SolidColorBrush)FindResource("SensitBrush");
    }
    private void GridMouseLeave(object sender, MouseEventArgs e)
    {
        try
        {
            Border.BorderBrush = new SolidColorBrush(Colors.White);
            LabelTextBlock.Foreground = (SolidColorBrush)FindResource("GreyBrush");
        }
        catch (ResourceReferenceKeyNotFoundException)
        {
            /* We end up here if the resource where the keys in xaml reside, is not loaded,
             * fail silently
             */
        }
    }
}
