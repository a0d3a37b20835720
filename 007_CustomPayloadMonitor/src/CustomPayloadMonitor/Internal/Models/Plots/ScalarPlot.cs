/*
 * Keeps the last 100 values per vehicle key and redraws a line chart of them. The index runs along
 * a hidden bottom axis and the value along the left axis. Red bands mark the areas below the
 * minimum limit and above the maximum limit. Each DisplayHistoryPlot call appends one value, trims
 * the history, clears the plot, then rebuilds its series and axes.
 */
using CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;
using OxyPlot.Axes;
using OxyPlot.Series;
using Stat.Diagnostics;
using System.ComponentModel;

namespace CustomPayloadMonitor.Internal.Models.Plots;

internal sealed class ScalarPlot
{
    /// <summary>
    /// Value history per vehicle key, oldest first. The key is -1 in demo mode.
    /// </summary>
    private readonly Dictionary<int, List<decimal>> _valuesHistory;
    [Localizable(false)]
    private readonly LineSeries _scalarValues;
    private readonly LinearAxis _valuesAxis;
    private readonly LinearAxis _timeAxis;
    /// <summary>
    /// Limit bands, replaced by new ones on each call. The constructor creates empty ones so the
    /// first ClearPlot has something to clear.
    /// </summary>
    [Localizable(false)]
    private AreaSeries _minThresholdSquad;
    [Localizable(false)]
    private AreaSeries _maxThresholdSquad;

    [Localizable(false)]
    internal OxyPlot.PlotModel Plot { get; }

    internal void ClearData()
    {
        _valuesHistory.Clear();
        Plot.Series.Clear();
    }

    /// <summary>
    /// Without demo mode and without a vehicle id, it returns before recording anything.
    /// </summary>
    internal void DisplayHistoryPlot(ScalarSensorStatus status, bool demoMode, int? currentVehicleId, decimal minDataValue, decimal maxDataValue, bool limitsVisible, bool inverse, bool invalidatePlot)
    {
        Check.NotNull(status, nameof(status));
        var vehicleIdKey = demoMode ? -1 : currentVehicleId;
        if (!vehicleIdKey.HasValue) return;
        var vehicleId = vehicleIdKey.Value;
        _valuesHistory.TryAdd(vehicleId, new List<decimal>());
        _valuesHistory[vehicleId].Add(status.Value);
        // Remove deletes the first element equal to [0], which is index 0 itself. The history
        // therefore never exceeds 100 values.
        if (_valuesHistory[vehicleId].Count > 100) _valuesHistory[vehicleId].Remove(_valuesHistory[vehicleId][0]);
        ClearPlot();
        // The loop includes the first value, so starting min at its absolute value does not change
        // the minimum found.
        var min = Math.Abs(_valuesHistory[vehicleId][0]);
        var max = _valuesHistory[vehicleId][0];
        foreach (var v in _valuesHistory[vehicleId])
        {
            min = Math.Min(min, v);
            max = Math.Max(max, v);
        }

        // Points use x = 0..n-1, and x ends at n, which becomes the band width.
        var x = 0.0;
        foreach (var v in _valuesHistory[vehicleId])
        {
            _scalarValues.Points.Add(new OxyPlot.DataPoint(x, (double)v));
            ++x;
        }

        // The min band spans from minDataValue down by 32768, and the max band spans up by 32767.
        _minThresholdSquad = CreateThresholdSquad((double)minDataValue, x, short.MinValue);
        Plot.Series.Add(_minThresholdSquad);
        _maxThresholdSquad = CreateThresholdSquad((double)maxDataValue, x, short.MaxValue);
        Plot.Series.Add(_maxThresholdSquad);
        // _timeAxis holds the values despite its name. Its padding is 5% of the limit span, not
        // the data span: limits of 0 and 100000 pad by 5000.
        var val = maxDataValue - minDataValue;
        _timeAxis.Minimum = (double)(min - (val * 0.05m));
        _timeAxis.Maximum = (double)(max + (val * 0.05m));
        // When limits are shown, the axis widens to include any limit that lies outside the data.
        if (limitsVisible)
        {
            if (max < maxDataValue)
                _timeAxis.Maximum = (double)(maxDataValue + (val * 0.05m));
            if (min > minDataValue)
                _timeAxis.Minimum = (double)(minDataValue - (val * 0.05m));
        }

        _timeAxis.StartPosition = inverse ? 1 : 0;
        _timeAxis.EndPosition = inverse ? 0 : 1;
        Plot.Axes.Add(_valuesAxis);
        Plot.Axes.Add(_timeAxis);
        Plot.Series.Add(_scalarValues);
        lock (Plot.SyncRoot)
        {
            if (invalidatePlot) Plot.InvalidatePlot(true);
            GC.WaitForPendingFinalizers();
        }
    }

    /// <summary>
    /// Builds a closed rectangle from x 0 to y, between value and value + offset.
    /// </summary>
    [Localizable(false)]
    private static AreaSeries CreateThresholdSquad(double value, double y, int offset)
    {
        var areaSeries = new AreaSeries
        {
            Color = OxyPlot.OxyColor.Parse("#FF0000"),
        };

        areaSeries.Points.Add(new OxyPlot.DataPoint(0, value));
        areaSeries.Points.Add(new OxyPlot.DataPoint(y, value));
        areaSeries.Points.Add(new OxyPlot.DataPoint(y, value + offset));
        areaSeries.Points.Add(new OxyPlot.DataPoint(0, value + offset));
        return areaSeries;
    }

    private void ClearPlot()
    {
        _scalarValues.Points.Clear();
        _minThresholdSquad.Points.Clear();
        _maxThresholdSquad.Points.Clear();
        Plot.Axes.Clear();
        Plot.Series.Clear();
    }

    public ScalarPlot()
    {
        _valuesHistory ??= [];
        _scalarValues = new LineSeries { MarkerType = OxyPlot.MarkerType.None, Color = OxyPlot.OxyColor.Parse("#FFFFFF") };
        _valuesAxis = new LinearAxis { Position = AxisPosition.Bottom, IsZoomEnabled = false, IsAxisVisible = false };
        _timeAxis = new LinearAxis { Position = AxisPosition.Left, IsZoomEnabled = false };
        _minThresholdSquad = new AreaSeries { Color = OxyPlot.OxyColor.Parse("#FF0000"), };
        _maxThresholdSquad = new AreaSeries { Color = OxyPlot.OxyColor.Parse("#FF0000"), };
        Plot = new OxyPlot.PlotModel
        {
            PlotAreaBorderColor = OxyPlot.OxyColor.Parse("#FFFFFF"),
            TextColor = OxyPlot.OxyColor.Parse("#FFFFFF"),
            AxisTierDistance = 0.01
        };
    }
}
