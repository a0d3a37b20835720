/*
 * Holds a progress value that raises a ReactiveUI change notification whenever it is set to a
 * different number, so bound views update.
 */
using CustomPayloadMonitor.ViewModels;
using ReactiveUI;

namespace CustomPayloadMonitor.Models.ToolsModels
{
    public class Tool : Legacy.ReactiveViewModelBase
    {
        protected bool isDialogOpen;

        private double _progressBarValue;

        public double ProgressBarValue
        {
            get => _progressBarValue;
            set => this.RaiseAndSetIfChanged(ref _progressBarValue, value);
        }
    }
}
