/*
 * Battery indicator image: setting Percentages replaces the image source with a bitmap loaded from
 * a pack URI in the Wizard.Lite assembly's resources.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    public partial class Battery : UserControl
    {
        public int Percentages
        {
            set
            {
                Image.Source = new BitmapImage(GetCorrectLevelImage(value));
            }
        }

        public Battery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The switch has only a discard arm, so every value, including negatives or values above
        /// 100, maps to the battery_100 image.
        /// </summary>
        private static Uri GetCorrectLevelImage(int percentage) => percentage switch
        {
            _ => new Uri("pack://application:,,,/Wizard.Lite;component/Assets/Common/battery_100.png"),
        };
    }
}
