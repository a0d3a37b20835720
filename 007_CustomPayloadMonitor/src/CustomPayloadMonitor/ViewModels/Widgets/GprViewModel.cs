/*
 * Turns each trace of integer samples into two OxyPlot views. Plot is a line of amplitude against
 * time, with time growing downward. Image is a profile in which each trace becomes a grey-scale
 * column, keeping the newest QuantityOfTraces columns per link ID. Traces come from UpdateData
 * with live data or from Simulate with GprSimulator output; both call DisplayGprPlot before
 * DisplayProfile, because the first widens the running amplitude range that the second uses for
 * shading. A status timer lowers WidgetState one step per tick unless new data calls ResetTimer.
 */
using CustomPayloadMonitor.Helpers;
using CustomPayloadMonitor.Models.WidgetModels;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.Simulators;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Timers;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;

namespace CustomPayloadMonitor.ViewModels.Widgets
{
    public class GprViewModel : WidgetModel<GprSettingsViewModel>
    {
        /// <summary>
        /// Size of the initial simData buffer; Simulate replaces that buffer with the simulator's
        /// output.
        /// </summary>
        private const int SAMPLES_COUNT = 512;
        public const string PERFECT_QUALITY = "100%";
        
        public GprSimulator Simulator { get; private set; }
        /// <summary>
        /// Last trace array drawn by UpdateData; it is compared by reference so that a repeated
        /// LastTrace is skipped.
        /// </summary>
        private int[] lastTrace = null;

        /// <summary>
        /// Running amplitude range over every trace drawn since creation; ClearData does not reset
        /// it. setMinAndMax swaps these extreme sentinels for the first sample, because Math.Min
        /// against double.MinValue would otherwise never move.
        /// </summary>
        private double absXMax = double.MaxValue;
        private double absXMin = double.MinValue;

        private int[] simData = new int[SAMPLES_COUNT];

        /// <summary>
        /// Profile columns per link ID (-1 in simulation mode), oldest first, at most
        /// Settings.QuantityOfTraces per list.
        /// </summary>
        Dictionary<long?, List<OxyPlot.Annotations.ImageAnnotation>> traces = new Dictionary<long?, List<OxyPlot.Annotations.ImageAnnotation>>();

        /// <summary>
        /// Reused for every trace: DisplayGprPlot clears its points and adds it back to Plot.
        /// </summary>
        LineSeries tSeries = new LineSeries() { MarkerType = MarkerType.None, Color = OxyColor.Parse("#FFFFFF") };
        LinearAxis yAxis;
        LinearAxis xAxis;

        private PlotModel _plot;
        private PlotModel _image;
        private bool _autoScale;
        private string _quality = "100%";
        private bool _isImageChosen;
        public PlotModel Plot
        {
            get { return _plot; }
            set
            {
                this.RaiseAndSetIfChanged(ref _plot, value);
            }
        }

        public PlotModel Image
        {
            get { return _image; }
            set
            {
                this.RaiseAndSetIfChanged(ref _image, value);
            }
        }

        public string Quality
        {
            get { return _quality; }
            set
            {
                this.RaiseAndSetIfChanged(ref _quality, value);
            }
        }
        public bool AutoScale
        {
            get { return _autoScale; }
            set
            {
                this.RaiseAndSetIfChanged(ref _autoScale, value);
            }
        }
        public bool IsImageChosen
        {
            get { return _isImageChosen; }
            set
            {
                this.RaiseAndSetIfChanged(ref _isImageChosen, value);
            }
        }

        public GprViewModel(string name) : base(name)
        {
            // Elapsed runs on a pool thread, so the change is scheduled on the UI thread. NO_DATA
            // is tested before DATA_RECIEVED, so one tick lowers the state by a single step:
            // DATA_RECIEVED becomes NO_DATA, and only a further tick without data makes it
            // NOT_CONNECTED.
            statusTimer.Elapsed += (object e, ElapsedEventArgs s) =>
            {
                RxApp.MainThreadScheduler.Schedule(() =>
                {
                    if (this.WidgetState == ConnectionStatusViewModel.Status.NO_DATA)
                    {
                        WidgetState = ConnectionStatusViewModel.Status.NOT_CONNECTED;
                    }

                    if (this.WidgetState == ConnectionStatusViewModel.Status.DATA_RECIEVED)
                    {
                        WidgetState = ConnectionStatusViewModel.Status.NO_DATA;
                    }
                });
            };

            statusTimer.Start();

            Plot = new PlotModel
            {
                PlotAreaBorderColor = OxyColor.Parse("#FFFFFF"),
                AxisTierDistance = 0.01,
                DefaultFontSize = 10,
                TextColor = OxyColor.Parse("#FFFFFF")
            };

            // StartPosition 1 and EndPosition 0 flip the axis, so time 0 sits at the top and grows
            // downward; SetPlot sets Maximum for each trace.
            yAxis = new LinearAxis()
            {
                Position = OxyPlot.Axes.AxisPosition.Left,
                IsZoomEnabled = false,
                StartPosition = 1,
                EndPosition = 0,
                Minimum = 0,
            };

            // Sits on top, above the downward time axis; SetPlot sets its range for each trace.
            xAxis = new LinearAxis()
            {
                Position = OxyPlot.Axes.AxisPosition.Top,
                IsZoomEnabled = false,
            };

            Image = new PlotModel
            {
                PlotAreaBorderColor = OxyColor.Parse("#FFFFFF"),
                AxisTierDistance = 0.01,
                DefaultFontSize = 10,
                TextColor = OxyColor.Parse("#FFFFFF")
            };
        }

        /// <summary>
        /// Empties the line plot and the profile for every link ID and resets Quality; the running
        /// range in absXMin and absXMax is kept.
        /// </summary>
        public override void ClearData()
        {
            Plot.Series.Clear();
            Image.Annotations.Clear();
            traces.Clear();
            Quality = PERFECT_QUALITY;
        }

        public override void Restore(WidgetModel<GprSettingsViewModel> widgetModel)
        {
            base.Restore(widgetModel);

            var settings = (GprViewModel)widgetModel;
        }

        public override void Simulate()
        {
            simData = Simulator.SimulateData();
            // rand.Next(10) > 8 holds only for 9, so about one call in ten reports a random
            // quality of 50 to 98 percent and draws nothing; otherwise quality is 100% and the
            // trace is drawn.
            if (rand.Next(10) > 8)
            {
                Quality = rand.Next(50, 99).ToString() + "%";
            }
            else
            {
                Quality = PERFECT_QUALITY;
                // The time range is five per sample: for example, 512 samples give 2560 and a step
                // of 5.
                DisplayGprPlot(simData, simData.Length*5, simData.Length);
                DisplayProfile(simData, simData.Length * 5, simData.Length);
            }

            // Set on both branches, so a low-quality tick still counts as received data for the
            // status timer.
            WidgetState = ConnectionStatusViewModel.Status.DATA_RECIEVED;
            ResetTimer();
        }

        private void DisplayGprPlot(int[] trace, double timeRangeNs, int totalSamplesCount)
        {
            Plot.Axes.Clear();
            Plot.Series.Clear();
            tSeries.Points.Clear();

            // Each sample is placed at index × timeStep, and after the loop currentTime equals
            // timeRangeNs, which becomes the end of the time axis. Example: 2560 over 512 samples
            // gives a step of 5.
            double timeStep = timeRangeNs / totalSamplesCount;
            double currentTime = 0;
            // Math.Abs(trace[0]) is at least trace[0], and the loop visits trace[0] again, so
            // absMin still ends at the trace's minimum.
            int absMin = Math.Abs(trace[0]);
            int absMax = trace[0];
            // Must run before the loop on the first trace. Example: for a first trace [3, -5, 7],
            // both bounds become 3, and the loop then widens them to -5 and 7.
            setMinAndMax(trace[0]);
            foreach (var value in trace)
            {
                // Amplitude goes on X and time on Y, which draws a vertical wiggle trace.
                tSeries.Points.Add(new DataPoint(value, currentTime));
                currentTime += timeStep;

                absMin = Math.Min(absMin, value);
                absMax = Math.Max(absMax, value);

                absXMin = Math.Min(absXMin, value);
                absXMax = Math.Max(absXMax, value);
            }

            // Passes this trace's own range, which SetPlot uses only when AutoScale is on.
            SetPlot(currentTime, absMin, absMax);

            Plot.Series.Add(tSeries);

            
            lock (Plot.SyncRoot)
            {
                // Redraws only when the main window is not minimized, the widget is shown, the
                // line view rather than the image is chosen, and the payload window is the main
                // content; the series and axes are updated either way.
                if (((IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow.WindowState != WindowState.Minimized &&
                    !Settings.IsHided && !IsImageChosen && MainWindowViewModel.GetWindow().Content is MainPayloadWindowViewModel)
                {
                    Plot.InvalidatePlot(true);
                }

                GC.WaitForPendingFinalizers();
            }
        }

        private void DisplayProfile(int[] trace, double timeRangeNs, int totalSamplesCount)
        {
            // Simulation uses -1 as the key; with live data the key is the current link ID, and a
            // null ID skips the profile entirely.
            var id = StartWindowViewModel.GetWindow().isSimulationMode ? -1 : (LinkViewModel.GetInstance().CurrentID);
                
            if (id != null)
            {
                double timeStep = timeRangeNs / totalSamplesCount;
                
                if (!traces.ContainsKey(id))
                {
                    traces.Add(id, new List<ImageAnnotation>());
                }

                Image.Axes.Clear();
                Image.Annotations.Clear();

                var imageArray = new OxyColor[1, trace.Length];

                for(int i = 0; i < trace.Length; i++)
                {
                    // Shading uses the running range, which DisplayGprPlot has already widened
                    // with this trace: the fraction is 0 at absXMax (white) and 1 at absXMin
                    // (black). Example: with a range of -100..300, a sample of 100 gives
                    // (300-100)/400 = 0.5, mid grey.
                    imageArray[0, i] = OxyColor.Interpolate(OxyColors.White, OxyColors.Black, (absXMax - trace[i]) / (absXMax - absXMin));
                }

                var currentTrace = new OxyImage(new PngEncoder(new PngEncoderOptions()).Encode(imageArray));

                // X is the column's slot, taken before adding: with 3 stored columns and
                // QuantityOfTraces 4, X is 0.75 of the plot width.
                var annotation = new ImageAnnotation()
                {
                    ImageSource = currentTrace,
                    Interpolate = true,
                    Layer = AnnotationLayer.BelowSeries,
                    X = new PlotLength((double)traces[id].Count/Settings.QuantityOfTraces, PlotLengthUnit.RelativeToPlotArea),
                    Y = new PlotLength(0, PlotLengthUnit.RelativeToPlotArea),
                    Width = new PlotLength(1.0/Settings.QuantityOfTraces, PlotLengthUnit.RelativeToPlotArea),
                    Height = new PlotLength(1, PlotLengthUnit.RelativeToPlotArea),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Top,
                };

                traces[id].Add(annotation);

                // Keeps at most QuantityOfTraces columns by dropping the oldest.
                if(traces[id].Count > Settings.QuantityOfTraces)
                {
                    traces[id].RemoveAt(0);
                }

                // A new axis is built on each call; its end, trace.Length × timeStep, equals
                // timeRangeNs when trace.Length matches totalSamplesCount.
                var currentAxis = new LinearAxis()
                {
                    Position = OxyPlot.Axes.AxisPosition.Left,
                    IsZoomEnabled = false,
                    StartPosition = 1,
                    EndPosition = 0,
                    Minimum = 0,
                    Maximum = trace.Length * timeStep,
                };

                // Image is rebuilt from the stored list every time. Once the list is full, X is
                // recomputed from a running width, so the columns shift one slot left per trace:
                // with 4 slots, after the fifth trace the list holds traces 2 to 5 at 0, 0.25, 0.5
                // and 0.75. Until then each column keeps the X it got when added.
                var width = 0.0;
                for (var i = 0; i < traces[id].Count; i++)
                {
                    var a = new ImageAnnotation()
                    {
                        ImageSource = traces[id][i].ImageSource,
                        Interpolate = true,
                        Layer = AnnotationLayer.BelowAxes,
                        X = Settings.QuantityOfTraces == traces[id].Count ?
                        new PlotLength(width,PlotLengthUnit.RelativeToPlotArea) : traces[id][i].X,
                        Y = traces[id][i].Y,
                        Width = traces[id][i].Width,
                        Height = traces[id][i].Height,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Top
                    };
                    width += 1.0 / Settings.QuantityOfTraces;

                    Image.Annotations.Add(a);
                }

                Image.Axes.Add(currentAxis);


                lock (Image.SyncRoot)
                {
                    // Same visibility check as for the line plot, but redraws only while the image
                    // view is chosen.
                    if (((IClassicDesktopStyleApplicationLifetime)Application.Current.ApplicationLifetime).MainWindow.WindowState != WindowState.Minimized &&
                        !Settings.IsHided && IsImageChosen && MainWindowViewModel.GetWindow().Content is MainPayloadWindowViewModel)
                    {
                        Image.InvalidatePlot(true);
                    }

                    GC.WaitForPendingFinalizers();
                }
            }
        }

        public override void SetupSimulation()
        {
            Simulator = new GprSimulator();
        }

        /// <summary>
        /// yMax is the trace's end time. With AutoScale the X range is this trace's minimum and
        /// maximum, otherwise the running range; either way 5% of the span is added on each side,
        /// so -100..300 becomes -120..320.
        /// </summary>
        private void SetPlot(double yMax, double xMin, double xMax)
        {
            yAxis.Maximum = yMax;

            if (AutoScale)
            {
                double d = xMax - xMin;
                xAxis.Maximum = xMax + d * 0.05;
                xAxis.Minimum = xMin - d * 0.05;
            }
            else
            {
                double d = absXMax - absXMin;
                xAxis.Maximum = absXMax + d * 0.05;
                xAxis.Minimum = absXMin - d * 0.05;
            }

            Plot.Axes.Add(yAxis);
            Plot.Axes.Add(xAxis);
        }

        private void setMinAndMax(int value)
        {
            absXMin = absXMin == double.MinValue ? value : absXMin;
            absXMax = absXMax == double.MaxValue ? value : absXMax;
        }
        
        public override void UpdateData(GprDataHolder gprData)
        {
            // A null holder is ignored.
            if(gprData != null)
            {
                // Only a true and valid connection flag sets the state to DATA_RECIEVED and
                // restarts the status timer; clearing IsValid afterwards keeps the same reading
                // from counting again.
                if ((bool)gprData.GprConnected && gprData.GprConnected.IsValid)
                {
                    WidgetState = (bool)gprData.GprConnected ? ConnectionStatusViewModel.Status.DATA_RECIEVED : ConnectionStatusViewModel.Status.NO_DATA;

                    ResetTimer();

                    gprData.GprConnected.ResetIsValid();
                }

                // Quality is copied on every call, and its validity is cleared right after.
                Quality = $"{gprData.Quality?.Value}%";
                gprData.Quality.ResetIsValid();

                // Equals on arrays compares references, so only a new array object is drawn; the
                // same array passed in again is skipped.
                if (gprData.LastTrace != null &&
                    !Equals(gprData.LastTrace.Value.Trace, lastTrace))
                {
                    lastTrace = gprData.LastTrace.Value.Trace;

                    DisplayGprPlot(gprData.LastTrace.Value.Trace,
                                            gprData.LastTrace.Value.TimeRangeNs,
                                            gprData.LastTrace.Value.TotalSamplesCount);
                    DisplayProfile(gprData.LastTrace.Value.Trace,
                                            gprData.LastTrace.Value.TimeRangeNs,
                                            gprData.LastTrace.Value.TotalSamplesCount);

                    gprData.LastTrace.ResetIsValid();
                }
            }
        }
    }
}
