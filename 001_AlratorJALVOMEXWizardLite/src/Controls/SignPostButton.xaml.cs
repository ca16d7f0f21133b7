/*
 * Sign post tile that sets its label text and image and passes mouse presses to a supplied
 * handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    /// <summary>
    /// Interaction logic for SignPostButton.xaml
    /// </summary>
    public partial class SignPostButton : UserControl
    {
        public string Label { set => LblLabel.Text = value; }
        public ImageSource ImageSource { set => img.Source = value; }
        /// <summary>
        /// Assignment adds the handler to button.MouseDown, so repeated assignments pile up and
        /// none is ever removed.
        /// </summary>
        public MouseButtonEventHandler OnClick { set => button.MouseDown += value; }
    }
}
