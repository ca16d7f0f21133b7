/*
 * User control wrapping an Image element: assigning Source forwards it to that image, and the
 * property cannot be read back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls
{
    public partial class Icon : UserControl
    {
        
        public ImageSource Source
        {
            set
            {
                Image.Source = value;
            }
        }
        public Icon()
        {
            InitializeComponent();
        }
    }
}
