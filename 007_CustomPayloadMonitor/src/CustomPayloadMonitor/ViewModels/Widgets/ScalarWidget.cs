/*
 * Widget view model that shows one scalar sensor reading and an OxyPlot history of up to 100
 * samples. Live data arrive through UpdateData and simulated data through Simulate. Both set
 * Value, mark the widget as receiving data, reset the timer and call DisplayHistoryPlot, which
 * rebuilds the series and axes from the history kept for the current link id. SetupSimulation
 * replaces the min/max limits in Settings with the simulator's range, and ClearData puts the saved
 * limits back, so the two are used as a pair around a simulation run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Concurrency;
using CustomPayloadMonitor.Models.WidgetModels;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.Payloads.Vehicle;
using CustomPayloadMonitor.Simulators;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using CustomPayloadMonitor.Views;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using ReactiveUI;
using QUAMENEX.Sdk.Protocol.Encoding;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;

namespace CustomPayloadMonitor.ViewModels.Widgets
{
    public class ScalarWidget : WidgetModel<ScalarSettings>
    {

        /// <summary>
        /// Samples per link id, oldest first; simulation mode uses the key -1, so simulated and
        /// live histories stay apart.
        /// </summary>
        private Dictionary<long?, List<float>> valuesHistory = new Dictionary<long?, List<float>>();
        private LineSeries scalarValues = new LineSeries{ MarkerType = MarkerType.None, Color = OxyColor.Parse("#FFFFFF") };
        /// <summary>
        /// Filled rectangles for the region below the min limit and above the max limit;
        /// DisplayHistoryPlot replaces them with new series from CreateThresholdSquad on each
        /// redraw.
        /// </summary>
        private AreaSeries minThresholdSquad = new AreaSeries{ Color = OxyColor.Parse("#FF0000") };
        private AreaSeries maxThresholdSquad = new AreaSeries{ Color = OxyColor.Parse("#FF0000") };
        /// <summary>
        /// Limits that were in Settings before SetupSimulation overwrote them; hasStoredLimits
        /// records whether ClearData still has to restore them.
        /// </summary>
        private string storedMax;
        private string storedMin;
        private bool hasStoredLimits;
        /// <summary>
        /// Hidden bottom axis for the sample index; the visible left axis, timeAxis, is the one
        /// that spans the sensor values.
        /// </summary>
        private LinearAxis valuesAxis = new LinearAxis { Position = AxisPosition.Bottom, IsZoomEnabled = false, IsAxisVisible = false };
        private LinearAxis timeAxis = new LinearAxis { Position = AxisPosition.Left, IsZoomEnabled = false };

        public string ShortName { get; set; }

        public string Measure { get; set; }

        public ScalarSensor Sensor { get; protected set; }

        public IScalarSensorSimulator Simulator { get; protected set; }

        private ScalarSensorStatus _value = ScalarSensorStatus.BAD_STATUS;

        public ScalarSensorStatus Value
        {
            get => _value;
            set => this.RaiseAndSetIfChanged(ref _value, value);
        }

        private PlotModel _plot;

        public PlotModel Plot
        {
            get => _plot;
            set => this.RaiseAndSetIfChanged(ref _plot, value);
        }

        public ScalarWidget(string name) : base(name)
        {
            Plot = new PlotModel
            {
                PlotAreaBorderColor = OxyColor.Parse("#FFFFFF"),
                AxisTierDistance = 0.01,
                TextColor = OxyColor.Parse("#FFFFFF"),
            };

        }

        public override void ClearData()
        {
            Value = ScalarSensorStatus.BAD_STATUS;
            // Restores the limits only once per SetupSimulation, then clears the flag so later
            // ClearData calls leave user edits in Settings alone.
            if (hasStoredLimits)
            {
                this.Settings.MaxValue = storedMax;
                this.Settings.MinValue = storedMin;
                hasStoredLimits = false;
            }
            valuesHistory.Clear();
            Plot.Series.Clear();
        }


        /// <summary>
        /// Saves the current limits before overwriting them with the simulator's range; a second
        /// call before ClearData would save the simulator values as the ones to restore.
        /// </summary>
        public override void SetupSimulation() 
        {
            storedMax = this.Settings.MaxValue;
            storedMin = this.Settings.MinValue;
            hasStoredLimits = true;
            this.Settings.MinValue = Simulator.MinValue.ToString();
            this.Settings.MaxValue = Simulator.MaxValue.ToString();
        }

        public override void Simulate()
        {
            // The simulator reads the widget settings to produce SimulationValue, which is always
            // reported with GOOD health.
            Simulator.SimulateData(this.Settings);
            Value = new ScalarSensorStatus(Simulator.SimulationValue, ScalarSensorStatus.Health.GOOD);
            WidgetState = ConnectionStatusViewModel.Status.DATA_RECIEVED;
            ResetTimer();
            DisplayHistoryPlot(Value);
        }

        private void DisplayHistoryPlot(ScalarSensorStatus status)
        {

            // History key is -1 in simulation mode and otherwise the current link id; when that id
            // is null, nothing is recorded or drawn.
            long? id = StartWindowViewModel.GetWindow().isSimulationMode
                ? -1
                : LinkViewModel.GetInstance().CurrentID;

            // Sensor errors return before the history is touched, so they never appear in the
            // plot.
            if (status.health == ScalarSensorStatus.Health.SENSOR_ERROR)
            {
                return;
            }

            if (id != null)
            {

                if (!valuesHistory.ContainsKey(id))
                {
                    valuesHistory.Add(id, new List<float>());
                }

                valuesHistory[id].Add(status.value);
                // Keeps a sliding window of 100 samples: adding the 101st removes the first list
                // element, which is the oldest.
                if (valuesHistory[id].Count > 100)
                {
                    valuesHistory[id].Remove(valuesHistory[id].First());
                }

                double dx = 1;

                // All points, axes and series are cleared and rebuilt on each sample, so the plot
                // always matches the current window.
                scalarValues.Points.Clear();
                minThresholdSquad.Points.Clear();
                maxThresholdSquad.Points.Clear();
                Plot.Axes.Clear();
                Plot.Series.Clear();

                // x runs 0, 1, 2 and so on; for example, 5 samples are placed at x 0 to 4 and y
                // ends at 5, which is the right edge the threshold rectangles use.
                double y = 0;
                // The list always holds at least the sample just added, so First() has an element.
                double minValue = valuesHistory[id].First();
                double maxValue = valuesHistory[id].First();

                foreach (var item in valuesHistory[id])
                {
                    minValue = Math.Min(minValue, item);
                    maxValue = Math.Max(maxValue, item);
                }

                foreach (var item in valuesHistory[id])
                {
                    scalarValues.Points.Add(new DataPoint(y, item));
                    y += dx;
                }

                // Limits are stored as text and parsed with the invariant culture; a failed parse
                // leaves the out value at 0 and skips that limit's rectangle.
                bool isMinParsed = double.TryParse(
                    Settings.MinValue,
                    NumberStyles.Float,
                    CultureInfo.InvariantCulture,
                    out double minThreshold);

                bool isMaxParsed = double.TryParse(
                    Settings.MaxValue,
                    NumberStyles.Float,
                    CultureInfo.InvariantCulture,
                    out double maxThreshold);

                if (isMinParsed)
                {
                    // short.MinValue stretches the min rectangle 32768 units downward; for
                    // example, limit 10 with 5 samples gives corners (0,10), (5,10), (5,-32758)
                    // and (0,-32758).
                    minThresholdSquad = CreateThresholdSquad(minThreshold, y, short.MinValue);
                    Plot.Series.Add(minThresholdSquad);
                }

                if (isMaxParsed)
                {
                    maxThresholdSquad = CreateThresholdSquad(maxThreshold, y, short.MaxValue);
                    Plot.Series.Add(maxThresholdSquad);
                }

                // default boundaries
                double delta = maxThreshold - minThreshold;
                // The margin is 5% of the limit span: limits 0 and 100 give delta 100, so values
                // from 20 to 80 are shown on an axis from 15 to 85.
                timeAxis.Minimum = minValue - delta * 0.05;
                timeAxis.Maximum = maxValue + delta * 0.05;

                // painting over the threshold
                if (Settings.IsShowLimits & isMinParsed & isMaxParsed)
                {
                    // With limits shown, the axis widens to include them; in the same example, 80
                    // < 100 raises the top to 105 and 20 > 0 lowers the bottom to -5.
                    if (maxValue < maxThreshold)
                    {
                        timeAxis.Maximum = maxThreshold + delta * 0.05;
                    }

                    if (minValue > minThreshold)
                    {
                        timeAxis.Minimum = minThreshold - delta * 0.05;
                    }
                }

                // IsInverse swaps the start and end positions, which flips the direction of the
                // value axis.
                timeAxis.StartPosition = Settings.IsInverse ? 1 : 0;
                timeAxis.EndPosition = Settings.IsInverse ? 0 : 1;

                Plot.Axes.Add(valuesAxis);
                Plot.Axes.Add(timeAxis);
                Plot.Series.Add(scalarValues);

                // The redraw happens under the plot's SyncRoot lock. InvalidatePlot(true) runs
                // only when the main window isn't minimized, the widget isn't hidden, the payload
                // window is the current main content and the history plot is enabled; otherwise
                // the series are updated but not redrawn.
                lock (Plot.SyncRoot)
                {
                    if (((IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow.WindowState !=
                        Avalonia.Controls.WindowState.Minimized && !Settings.IsHided &&
                        (MainWindowViewModel.GetWindow().Content as MainPayloadWindowViewModel) != null &&
                        Settings.IsShowHistoryPlot)
                    {
                        Plot.InvalidatePlot(true);
                    }
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// Copies the display fields from Settings, so it must be called after Settings is
        /// assigned.
        /// </summary>
        public void SetupWidget()
        {
            Name = Settings.Name;
            ShortName = Settings.ShortName;
            Measure = Settings.Measure;
        }

        /// <summary>
        /// Builds a four-point area from x 0 to y, bounded by the limit and by limit + offset; the
        /// sign of offset decides which side of the limit is filled.
        /// </summary>
        private AreaSeries CreateThresholdSquad(double value, double y, int offset)
        {
            AreaSeries thresholdSquad = new AreaSeries
            {
                Color = OxyColor.Parse("#FF0000")
            };
            thresholdSquad.Points.Add(new DataPoint(0, value));
            thresholdSquad.Points.Add(new DataPoint(y, value));
            thresholdSquad.Points.Add(new DataPoint(y, value + offset));
            thresholdSquad.Points.Add(new DataPoint(0, value + offset));
            return thresholdSquad;
        }

        /// <summary>
        /// Ignores null data and samples not flagged valid for this widget's Sensor; it clears the
        /// flag after use, so the same sample isn't drawn twice.
        /// </summary>
        public override void UpdateData(GprDataHolder gprData)
        {
            if (gprData != null)
            {
                var value = gprData
                    .ScalarSensors[Sensor];

                if (value.IsValid)
                {
                    UpdateScalarSensorWidget((ScalarSensorStatus)value);
                    value.ResetIsValid();
                }

            }
        }

        /// <summary>
        /// Unlike Simulate, this plots the sample before resetting the timer.
        /// </summary>
        private void UpdateScalarSensorWidget(ScalarSensorStatus value)
        {
            Value = value;
            WidgetState = ConnectionStatusViewModel.Status.DATA_RECIEVED;
            DisplayHistoryPlot(value);
            ResetTimer();
        }
    }
}
