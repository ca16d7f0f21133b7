/*
 * Report page control whose only code loads its XAML layout.
 */
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions;

public partial class Report : UserControl
{
    public Report()
    {
        InitializeComponent();
    }
}
