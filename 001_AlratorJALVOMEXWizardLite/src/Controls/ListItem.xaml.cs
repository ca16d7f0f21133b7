using Microsoft.Win32;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    /// <summary>
    /// Interaction logic for ListItem.xaml
    /// </summary>
    public partial class ListItem : UserControl
    {
        /// <summary>
        /// Clicks run onClick. Setting Editable replaces it with a selection toggle.
        /// </summary>
        private Action onClick;
        private bool selected;
        private bool editable;

        public IWirelessDevice Device { get; private set; }


        /// <summary>
        /// Public properties
        /// </summary>
        public Action OnClick
        {
            get => onClick;
            // Init-only. Only the first set adds the MouseDown handler, which runs the latest onClick,
            // so setting it together with Editable still runs one action a click.
            init
            {
                if (onClick == null) this.Main.MouseDown += new MouseButtonEventHandler((sender, args) => { HandleOnClick(); });
                onClick = value;
            }
        }
        public bool Selected
        {
            set
            {
                // Non-editable items ignore selection, so selected stays false.
                if (!this.editable) return;
                this.selected = value;
                // Both brushes must exist as application resources, or FindResource throws.
                this.SelectedMarker.Fill = value ? (Brush)Application.Current.FindResource("PrimaryColorBrush") : (Brush)Application.Current.FindResource("LightGrayBrush");
            }
        }
        public bool Editable
        {
            // Editable replaces any OnClick with a toggle. If OnClick is set later in the
            // initializer, that handler replaces the toggle.
            init
            {
                this.editable = value;
                this.SelectedMarker.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                this.OnClick = () =>
                {
                    this.Selected = !this.selected;
                };
            }
        }

        private void HandleOnClick()
        {
            this.onClick?.Invoke();
        }

    }
}
