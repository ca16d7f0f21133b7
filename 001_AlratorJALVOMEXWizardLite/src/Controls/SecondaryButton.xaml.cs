using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    /// <summary>
    /// Interaction logic for SecondaryButton.xaml
    /// </summary>
    public partial class SecondaryButton : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SecondaryButton()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Public properties
        /// </summary>
        public string Label { set => LblLabel.Text = value; }
        /// <summary>
        /// Plain storage; nothing in this class invokes it.
        /// </summary>
        public Action OnClick { get; set; }

    }
}
