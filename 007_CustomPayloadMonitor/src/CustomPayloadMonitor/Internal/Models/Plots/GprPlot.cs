/*
 * Turns integer sample traces into two OxyPlot models. Plot draws the latest trace as a line, with
 * sample value across and time running downward. Image builds a grey-scale strip from up to 100
 * traces per vehicle key, one column per trace. DisplayProfile shades pixels against the running
 * minimum and maximum that DisplayGprPlot updates, so the shading depends on the traces already
 * passed through DisplayGprPlot.
 */
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using Stat.Diagnostics;
using System.ComponentModel;

namespace CustomPayloadMonitor.Internal.Models.Plots;

internal sealed class GprPlot
{
    /// <summary>
    /// Maximum number of columns kept per vehicle. Each column is 1/100 of the plot width, which
    /// matches the 0.01 width and step used below.
    /// </summary>
    private const int QuantityOfTraces = 100;

    /// <summary>
    /// Image columns per vehicle key, oldest first. The key is -1 in demo mode.
    /// </summary>
    private readonly Dictionary<int, List<ImageAnnotation>> _traces;
    [Localizable(false)]
    private readonly LineSeries _tSeries;
    private readonly LinearAxis _xAxis;
    private readonly LinearAxis _yAxis;
    /// <summary>
    /// Running extremes across all traces. They start at the double.MaxValue/MinValue sentinels,
    /// which SetMinAndMax replaces with the first sample. ClearData does not reset them.
    /// </summary>
    private double _absXMax;
    private double _absXMin;

    [Localizable(false)]
    internal OxyPlot.PlotModel Plot { get; }
    [Localizable(false)]
    internal OxyPlot.PlotModel Image { get; }

    /// <summary>
    /// Empties the series, the image annotations and the stored columns for every vehicle. Axes and
    /// running extremes stay as they are.
    /// </summary>
    internal void ClearData()
    {
        Plot.Series.Clear();
        Image.Annotations.Clear();
        _traces.Clear();
    }

    /// <summary>
    /// Rebuilds Plot from one trace. Each sample becomes a point whose x is the sample value and
    /// whose y is the elapsed time. For example, 50 ns over 500 samples places points 0.1 ns apart.
    /// An empty trace fails when trace[0] is read.
    /// </summary>
    internal void DisplayGprPlot(int[] trace, double timeRangeNs, int totalSamplesCount, bool autoScale, bool invalidatePlot)
    {
        Check.NotNull(trace, nameof(trace));
        Plot.Axes.Clear();
        Plot.Series.Clear();
        _tSeries.Points.Clear();
        var step = timeRangeNs / totalSamplesCount;
        double y = 0;
        // The loop visits trace[0] again, so starting minX at its absolute value does not change
        // the minimum found.
        var minX = Math.Abs(trace[0]);
        var maxX = trace[0];
        SetMinAndMax(trace[0]);

        foreach (var point in trace)
        {
            _tSeries.Points.Add(new OxyPlot.DataPoint(point, y));
            y += step;
            minX = Math.Min(minX, point);
            maxX = Math.Max(maxX, point);
            _absXMin = Math.Min(_absXMin, point);
            _absXMax = Math.Max(_absXMax, point);
        }

        // Here y equals trace.Length times step, which is the time just past the last sample and
        // becomes the bottom of the reversed axis.
        SetPlot(y, minX, maxX, autoScale);
        Plot.Series.Add(_tSeries);
        // Invalidation runs under the model's SyncRoot, so it does not overlap other holders of
        // that lock.
        lock (Plot.SyncRoot)
        {
            if (invalidatePlot) Plot.InvalidatePlot(true);
            GC.WaitForPendingFinalizers();
        }
    }

    /// <summary>
    /// Appends one trace as a column of the scrolling image. Without demo mode and without a
    /// vehicle id it returns unchanged.
    /// </summary>
    internal void DisplayProfile(bool demoMode, int? currentVehicleId, int[] trace, double timeRangeNs, int totalSamplesCount, bool invalidatePlot)
    {
        var vehicleIdKey = demoMode ? -1 : currentVehicleId;
        if (!vehicleIdKey.HasValue) return;
        var vehicleId = vehicleIdKey.Value;
        var step = timeRangeNs / totalSamplesCount;
        if (!_traces.ContainsKey(vehicleId)) _traces.Add(vehicleId, new List<ImageAnnotation>());
        Image.Axes.Clear();
        Image.Annotations.Clear();

        // One pixel wide and one pixel per sample tall. A sample at the running maximum gives t=0,
        // which is white; at the minimum t=1, which is black. With extremes -1000 and 1000, a
        // sample of 0 gives mid grey.
        var trace2D = new OxyPlot.OxyColor[1, trace.Length];
        for (int i = 0; i < trace.Length; i++)
            trace2D[0, i] = OxyPlot.OxyColor.Interpolate(OxyPlot.OxyColors.White, OxyPlot.OxyColors.Black, (_absXMax - trace[i]) / (_absXMax - _absXMin));

        var encoder = new OxyPlot.PngEncoder(new OxyPlot.PngEncoderOptions());
        var image = new OxyPlot.OxyImage(encoder.Encode(trace2D) ?? Array.Empty<byte>());
        // The stored column is placed at count/100; with 37 stored it sits at 0.37. Only copies of
        // it are drawn, below.
        var annotation = new ImageAnnotation
        {
            Layer = AnnotationLayer.BelowSeries,
            ImageSource = image,
            X = new OxyPlot.PlotLength(_traces[vehicleId].Count / (double)QuantityOfTraces, OxyPlot.PlotLengthUnit.RelativeToPlotArea),
            Y = new OxyPlot.PlotLength(0, OxyPlot.PlotLengthUnit.RelativeToPlotArea),
            Width = new OxyPlot.PlotLength(.01, OxyPlot.PlotLengthUnit.RelativeToPlotArea),
            Height = new OxyPlot.PlotLength(1, OxyPlot.PlotLengthUnit.RelativeToPlotArea),
            Interpolate = true,
            VerticalAlignment = OxyPlot.VerticalAlignment.Top,
            HorizontalAlignment = OxyPlot.HorizontalAlignment.Center,
        };

        _traces[vehicleId].Add(annotation);
        // Once there are more than 100 columns, the oldest is dropped, so the list stays at 100.
        if (_traces[vehicleId].Count > QuantityOfTraces) _traces[vehicleId].RemoveAt(0);
        // Despite its name, this axis runs down the left side from 0 to the trace's total time.
        var xAxis = new LinearAxis
        {
            Position = AxisPosition.Left,
            IsZoomEnabled = false,
            StartPosition = 1,
            EndPosition = 0,
            Minimum = 0,
            Maximum = trace.Length * step,
        };
        var xStep = 0.0;

        // Redraws every stored column. Until 100 are stored, each keeps its original X. Once the
        // list is full, columns are re-laid left to right at 0, 0.01, 0.02 and so on, which
        // scrolls the image left by one column per call.
        for (int i = 0; i < _traces[vehicleId].Count; i++)
        {
            var traseAnnotation = new ImageAnnotation
            {
                Layer = AnnotationLayer.BelowAxes,
                ImageSource = _traces[vehicleId][i].ImageSource,
                X = QuantityOfTraces == _traces[vehicleId].Count ? new OxyPlot.PlotLength(xStep, OxyPlot.PlotLengthUnit.RelativeToPlotArea) : _traces[vehicleId][i].X,
                Y = _traces[vehicleId][i].Y,
                Width = _traces[vehicleId][i].Width,
                Height = _traces[vehicleId][i].Height,
                Interpolate = true,
                VerticalAlignment = OxyPlot.VerticalAlignment.Top,
                HorizontalAlignment = OxyPlot.HorizontalAlignment.Left,
            };

            Image.Annotations.Add(traseAnnotation);
            xStep += 0.01;
        }

        Image.Axes.Add(xAxis);

        lock (Image.SyncRoot)
        {
            if (invalidatePlot) Image.InvalidatePlot(true);
            GC.WaitForPendingFinalizers();
        }
    }

    /// <summary>
    /// Sets the time axis to the trace length and pads the value axis by 5% on each side. With
    /// autoScale the padding uses the current trace; otherwise it uses the running range. Extremes
    /// of -200 and 800 give a range of -250 to 850.
    /// </summary>
    private void SetPlot(double yMax, double xMin, double xMax, bool autoScale)
    {
        _yAxis.Maximum = yMax;
        if (autoScale)
        {
            var delta = xMax - xMin;
            _xAxis.Maximum = xMax + delta * 0.05;
            _xAxis.Minimum = xMin - delta * 0.05;
        }
        else
        {
            var delta = _absXMax - _absXMin;
            _xAxis.Maximum = _absXMax + delta * 0.05;
            _xAxis.Minimum = _absXMin - delta * 0.05;
        }

        Plot.Axes.Add(_yAxis);
        Plot.Axes.Add(_xAxis);
    }

    /// <summary>
    /// Replaces a sentinel only while it is still in place, so only the first trace seeds the
    /// running extremes.
    /// </summary>
    private void SetMinAndMax(int value)
    {
        _absXMin = _absXMin == double.MinValue ? value : _absXMin;
        _absXMax = _absXMax == double.MaxValue ? value : _absXMax;
    }

    /// <summary>
    /// The sentinels here make the first SetMinAndMax call adopt the first sample. Both models
    /// share the same white-on-dark styling.
    /// </summary>
    public GprPlot()
    {
        _traces = [];
        _tSeries = new LineSeries { MarkerType = OxyPlot.MarkerType.None, Color = OxyPlot.OxyColor.Parse("#FFFFFF") };
        _xAxis = new LinearAxis { Position = AxisPosition.Top, IsZoomEnabled = false };
        _yAxis = new LinearAxis
        {
            Position = AxisPosition.Left,
            IsZoomEnabled = false,
            StartPosition = 1,
            EndPosition = 0,
            Minimum = 0,
        };

        _absXMax = double.MaxValue;
        _absXMin = double.MinValue;
        Plot = new OxyPlot.PlotModel
        {
            PlotAreaBorderColor = OxyPlot.OxyColor.Parse("#FFFFFF"),
            AxisTierDistance = 0.01,
            DefaultFontSize = 10,
            TextColor = OxyPlot.OxyColor.Parse("#FFFFFF"),
        };

        Image = new OxyPlot.PlotModel
        {
            PlotAreaBorderColor = OxyPlot.OxyColor.Parse("#FFFFFF"),
            AxisTierDistance = 0.01,
            DefaultFontSize = 10,
            TextColor = OxyPlot.OxyColor.Parse("#FFFFFF"),
        };
    }
}
