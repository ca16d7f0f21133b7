/*
 * Project setup form that needs a project name, a communication password and one of five radio
 * choices. Every name or password edit and every radio check recomputes IsReady and passes it to
 * the OnReady callback, so OnReady must be set before the user can type or click.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions;

public partial class ProjectSetup : UserControl
{
    private Action<bool> _onReady;

    public Action<bool> OnReady { set => _onReady = value; }
    public bool IsReady
    {
        get
        {
            var isReady = true;
            
            // Checks run in order: name, password, radios. Null or empty text fails, but
            // whitespace such as " " passes. Example: name "A", password "" gives false without
            // reaching the radios.
            if (string.IsNullOrEmpty(ProjectNameTextBox.Text))
            {
                isReady = false;
            }
            else if (string.IsNullOrEmpty(CommunicationPasswordTextBox.Text))
            {
                isReady = false;
            }
            else if (!IsSelected(Radio1) && !IsSelected(Radio2) && !IsSelected(Radio3) && !IsSelected(Radio4) && !IsSelected(Radio5))
            {
                isReady = false;
            }
            
            return isReady;
        }
    }

    public ProjectSetup()
    {
        InitializeComponent();
    }

    private void OpenExistingProject()
    {
    }

    private void ProjectNameTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        _onReady(IsReady);
    }
    private void CommunicationPasswordTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        _onReady(IsReady);
    }
    private void Radio_Checked(object sender, RoutedEventArgs e)
    {
        _onReady(IsReady);
    }

    /// <summary>
    /// IsChecked is a nullable bool; an indeterminate (null) state counts as not selected.
    /// </summary>
    private static bool IsSelected(RadioButton radio) => radio.IsChecked.GetValueOrDefault();
}
