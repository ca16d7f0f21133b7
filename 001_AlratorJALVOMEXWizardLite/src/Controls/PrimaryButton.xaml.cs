/*
 * Primary action button with a text label and a Disabled flag that switches its background brush.
 * It also keeps a click action in the OnClick property.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    /// <summary>
    /// Interaction logic for PrimaryButton.xaml
    /// </summary>
    public partial class PrimaryButton : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PrimaryButton()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Public properties
        /// </summary>
        public string Label { set => LblLabel.Text = value; }
        /// <summary>
        /// Disabled only changes btn.Background. FindResource looks up the brush keys in the
        /// application resources and throws if a key is missing.
        /// </summary>
        public bool Disabled { set => btn.Background = value ? (SolidColorBrush)Application.Current.FindResource("GrayBrush") : (SolidColorBrush)Application.Current.FindResource("PrimaryColorBrush"); }
        /// <summary>
        /// Plain get/set storage, and this class attaches no handler for it.
        /// </summary>
        public Action OnClick { get; set; }

    }
}
