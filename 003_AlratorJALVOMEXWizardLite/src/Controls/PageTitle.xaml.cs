using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Controls;

/// <summary>
/// Interaction logic for PageTitle.xaml
/// </summary>
public partial class PageTitle : UserControl
{
    public PageTitle()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Write-only; it only pushes the text into the TextBlock.
    /// </summary>
    public string Title { set => TitleTextBlock.Text = value; }
}
