/*
 * Back-navigation control. Hovering recolours the arrow symbol, the label and the border with the
 * SensitBrush resource, and leaving restores dark grey with a white border. Releasing the mouse
 * calls the OnGoBack callback that the hosting page assigned. The label can only be written
 * through Text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    public partial class BackButton : UserControl
    {
        public string Text
        {
            set
            {
                BackTextField.Text = value;
            }
        }

        /// <summary>
        /// The getter is private, so hosts can assign the callback but cannot read it. It must be
        /// set before the first mouse-up reaches OnMouseUp.
        /// </summary>
        public Action OnGoBack
        {
            private get; set;
        }

        public BackButton()
        {
            InitializeComponent();
        }

        private void OnMouseEnter(object sender, MouseEventArgs e)
        {
            BackSymbol.Foreground = (SolidColorBrush)FindResource("SensitBrush");
            BackTextField.Foreground = (SolidColorBrush)FindResource("SensitBrush");
            Border.BorderBrush = (SolidColorBrush)FindResource("SensitBrush");
        }

        private void OnMouseLeave(object sender, MouseEventArgs e)
        {
            // If DarkGreyBrush cannot be found, FindResource throws and the remaining assignments
            // are skipped, so the hover colours stay in place.
            try
            {
                BackSymbol.Foreground = (SolidColorBrush)FindResource("DarkGreyBrush");
                BackTextField.Foreground = (SolidColorBrush)FindResource("DarkGreyBrush");
                Border.BorderBrush = new SolidColorBrush(Colors.White);
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                return;
            }
        }

        private void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            OnGoBack.Invoke();
        }
    }
}
