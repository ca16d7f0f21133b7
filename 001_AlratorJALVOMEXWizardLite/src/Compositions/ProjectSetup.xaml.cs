/*
 * Reports whether the project setup view is ready and stores a caller's readiness callback.
 */
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Alrator.JALVOMEX.Wizard.Lite.Compositions
{
    /// <summary>
    /// Interaction logic for ProjectSetup.xaml
    /// </summary>
    public partial class ProjectSetup : UserControl
    {
        public Action<bool> OnReady { set => onReady = value; }
        /// <summary>
        /// A combo box has SelectedIndex -1 when nothing is chosen, so the view fails this check
        /// only when both are unselected.
        /// </summary>
        public bool IsReady => CbRelative.SelectedIndex != -1 || CbSenators.SelectedIndex != -1;
        private Action<bool> onReady;
    }
}
