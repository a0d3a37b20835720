/*
 * Wraps one scalar sensor in a widget and stores the sensor, short name, unit and simulator passed
 * in by the caller. Its status timer lowers the widget's state one level on each elapse.
 */
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using OxyPlot;
using ReactiveUI;
using CustomPayloadMonitor.Commands;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.Simulators;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using CustomPayloadMonitor.Views;

namespace CustomPayloadMonitor.ViewModels.Widgets
{   
    public class ScalarSensorViewModel : ScalarWidget
    {
        public ScalarSensorViewModel(ScalarSensor scalarSensor, string name, string shortName, string measure, IScalarSensorSimulator simulator) : base(name)
        {
            Sensor = scalarSensor;
            ShortName = shortName;
            Measure = measure;
            Simulator = simulator;

            // Each elapse steps down one level on the main scheduler: DATA_RECIEVED becomes
            // NO_DATA, then NOT_CONNECTED. In NOT_CONNECTED or any other state, Value is set to
            // ScalarSensorStatus.BAD_STATUS. For example, if the timer keeps firing without being
            // reset, the third elapse after data marks the value bad.
            statusTimer.Elapsed += (e, s) => RxApp.MainThreadScheduler.Schedule(() =>
            {
                switch (WidgetState)
                {
                    case ConnectionStatusViewModel.Status.DATA_RECIEVED:
                        WidgetState = ConnectionStatusViewModel.Status.NO_DATA;
                        break;
                    case ConnectionStatusViewModel.Status.NO_DATA:
                        WidgetState = ConnectionStatusViewModel.Status.NOT_CONNECTED;
                        break;
                    case ConnectionStatusViewModel.Status.NOT_CONNECTED:
                        Value = ScalarSensorStatus.BAD_STATUS;
                        break;
                    default:
                        Value = ScalarSensorStatus.BAD_STATUS;
                        break;
                }
            });
            statusTimer.Start();
        }
    }
}
