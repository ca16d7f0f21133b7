/*
 * Back-navigation control that shows a text label and runs a supplied action when its btn element
 * is pressed.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    /// <summary>
    /// Interaction logic for BackButton.xaml
    /// </summary>
    public partial class BackButton : UserControl
    {
        /// <summary>
        /// Public properties
        /// </summary>
        public string Text
        {
            set => LblText.Text = value;
        }
        /// <summary>
        /// Each assignment adds another MouseDown handler instead of replacing the last one, so
        /// setting it twice runs both actions on a click.
        /// </summary>
        public Action OnGoBack{ set => btn.MouseDown += new MouseButtonEventHandler((sender, args) => { value(); }); }

    }
}
