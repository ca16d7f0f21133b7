/*
 * Five-step pairing wizard: project setup, gateway selection, sensor selection, overview and final
 * report. _step holds the current index, and the previous and next buttons move it within 0 to 4.
 * GoToStep redraws the page for an index by hiding every composition, showing one, and setting the
 * title, progress value and Next label. The first three compositions report readiness through
 * OnReady, which enables or disables Next. The overview step merges the chosen gateway and sensors
 * into one list. The top back button leaves the wizard through the callback passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Alrator.JALVOMEX.Wizard.Lite.Compositions;
using Alrator.ALMENIX.Core.Models;

namespace Alrator.JALVOMEX.Wizard.Lite.Pages
{
    public partial class PairingPage : Page
    {
        /// <summary>
        /// Current step, from 0 to 4. Only OnGoPrevStep and OnGoNextStep change it; the constructor
        /// shows step 0 directly.
        /// </summary>
        private int _step = 0;
        private readonly Action _onGoToHomePage;

        public PairingPage(Action onGoToHomePage)
        {
            _onGoToHomePage = onGoToHomePage;
            InitializeComponent();

            GoBackButton.OnGoBack = OnGoBack;
            BackButton.OnClick = OnGoPrevStep;
            NextButton.OnClick = OnGoNextStep;

            // These handlers toggle Next as the user edits a composition. GoToStep also rereads
            // IsReady each time a step is entered, so returning to an earlier step restores the
            // correct state.
            ProjectSetupComposition.OnReady = (value) =>
            {
                NextButton.Disabled = !value;
            };
            GatewaySelectionComposition.OnReady = (value) =>
            {
                NextButton.Disabled = !value;
            };
            SensorSelectionComposition.OnReady = (value) =>
            {
                NextButton.Disabled = !value;
            };

            GoToStep(0);
        }

        private void GoToStep(int step)
        {
            // Hiding all five first means each case only has to show its own composition.
            ProjectSetupComposition.Visibility = Visibility.Collapsed;
            GatewaySelectionComposition.Visibility = Visibility.Collapsed;
            SensorSelectionComposition.Visibility = Visibility.Collapsed;
            OverviewComposition.Visibility = Visibility.Collapsed;
            ReportComposition.Visibility = Visibility.Collapsed;

            switch (step)
            {
                case 0:
                    PageTitle.Title = "Project Setup";
                    ProjectSetupComposition.Visibility = Visibility.Visible;
                    // Back is hidden because there is no earlier step.
                    BackButton.Visibility = Visibility.Hidden;
                    NextButton.Disabled = !ProjectSetupComposition.IsReady;

                    ProgressBar.Value = 0;

                    NextButton.Label = "Gateway Selection";
                    break;
                case 1:
                    PageTitle.Title = "Gateway Selection";
                    GatewaySelectionComposition.Visibility = Visibility.Visible;
                    BackButton.Visibility = Visibility.Visible;
                    NextButton.Disabled = !GatewaySelectionComposition.IsReady;

                    ProgressBar.Value = 1;

                    NextButton.Label = "Sensors Selection";
                    break;
                case 2:
                    PageTitle.Title = "Sensors Selection";
                    SensorSelectionComposition.Visibility = Visibility.Visible;
                    BackButton.Visibility = Visibility.Visible;
                    NextButton.Disabled = !SensorSelectionComposition.IsReady;

                    ProgressBar.Value = 2;
                    
                    NextButton.Label = "Overview";
                    break;
                // Next is left untouched here. It keeps the enabled state from step 2, since
                // reaching this step required clicking it.
                case 3:
                    PageTitle.Title = "Overview";
                    OverviewComposition.Visibility = Visibility.Visible;
                    // The gateway comes first, followed by the selected sensors in the order
                    // SelectedDevices yields them.
                    List<IWirelessDevice> devices = new() { GatewaySelectionComposition.SelectedGateway };
                    devices.AddRange(SensorSelectionComposition.SelectedDevices);
                    OverviewComposition.Devices = devices;

                    BackButton.Visibility = Visibility.Visible;
                    
                    ProgressBar.Value = 3;
                    
                    NextButton.Label = "Save Project";
                    break;
                case 4:
                    PageTitle.Title = "Final Report";
                    ReportComposition.Visibility = Visibility.Visible;
                    // With both Back and Next hidden, the report can only be left through the top
                    // back button. No case makes Next visible again.
                    BackButton.Visibility = Visibility.Hidden;
                    NextButton.Visibility = Visibility.Hidden;

                    ProgressBar.Value = 4;

                    break;
            }
        }

        private void OnGoBack()
        {
            _onGoToHomePage.Invoke();
        }

        private void OnGoPrevStep()
        {
            // At step 0 nothing happens; Back is also hidden there.
            if (_step == 0)
            {
                return;
            }

            _step--;

            GoToStep(_step);
        }

        private void OnGoNextStep()
        {
            // Caps the step at 4. For example, Next on step 3 shows the report, and any further
            // call is ignored.
            if (_step >= 4)
            {
                return;
            }

            _step++;

            GoToStep(_step);
        }
    }
}
