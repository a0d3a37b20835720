/*
 * Drives the sample-to-grid tool. A file dialog picks a CSV path, PrepareInterpolation runs
 * DoInterpolation on a background task, and a later save dialog starts a save task with the chosen
 * file name, slider value and peak mode. DoInterpolation optionally applies MeanDataFilter and
 * then DirectionalDataFilter, and sizes a lat/lng grid from the bounding box and the smallest step
 * between consecutive samples. It then attaches each sample to the grid nodes within three cells
 * and lets every node interpolate its value. The currentTask field is the shared busy flag:
 * neither entry point starts while it is set, and both clear it when their task ends or fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Platform;
using CustomPayloadMonitor.Services;
using CustomPayloadMonitor.ViewModels;
using ReactiveUI;
using Color = Avalonia.Media.Color;

namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    /// <summary>
    /// Lets LINQ Min and Max, which need IComparable results, pick elements by an arbitrary
    /// comparison delegate.
    /// </summary>
    internal static class ComparatorExtensions
    {

        /// <summary>
        /// Wraps one element together with the comparison delegate; a null element or a null
        /// delegate throws ArgumentNullException.
        /// </summary>
        private class ComparableDecorator<T> : IComparable<ComparableDecorator<T>>
        {
            private Func<T, T, int> compare;
            private T obj;
            public T Value => obj;

            public ComparableDecorator(T obj, Func<T, T, int> compare)
            {
                if (obj == null)
                {
                    throw new ArgumentNullException("Object may not be null");
                }
                if (compare == null)
                {
                    throw new ArgumentNullException("Predicate may not be null");
                }


                this.obj = obj;
                this.compare = compare;
            }

            public int CompareTo(ComparableDecorator<T>? other)
            {
                // A null other compares as smaller, following the usual IComparable convention.
                if (other == null)
                {
                    return 1;
                }
                else if (other is ComparableDecorator<T> decorator)
                {
                    return compare(this.obj, decorator.obj);
                }
                else
                {
                    throw new ArgumentException("Object is not a Comparator<T>");
                }
            }

        }
        #region PublicExtensions
        /// <summary>
        /// Returns the element the delegate ranks lowest, for example the sample with the smallest
        /// latitude under a latitude comparison. MaxComp returns the highest-ranked element.
        /// </summary>
        public static T MinComp<T>(this IEnumerable<T> collection, Func<T, T, int> func)
        {
            return collection.Min(x => new ComparableDecorator<T>(x, func)).Value;
        }
        public static T MaxComp<T>(this IEnumerable<T> collection, Func<T, T, int> func)
        {
            return collection.Max(x => new ComparableDecorator<T>(x, func)).Value;
        }
        #endregion
    }
    public class MagToTiffModel : Tool
    {
        private string pathToFile = "";
        private string pathToConfigDir = "";
        private bool _isMeanFilteringEnabled = true;
        /// <summary>
        /// One token source shared by every background task started here.
        /// </summary>
        private CancellationTokenSource source = new CancellationTokenSource();
        /// <summary>
        /// Non-null while an interpolation or save task runs. Both public entry points check it, so
        /// only one task runs at a time.
        /// </summary>
        private Task? currentTask = null;
        /// <summary>
        /// Result of the last successful interpolation.
        /// </summary>
        private MagPoint[,]? geoMap = null;
        private bool _isShiftFilteringEnabled = true;
        private double _sliderValue = 0.6;
        private bool _isPeakMode = false;
        private bool _isSaveEnabled = false;
        private bool _isGenerateGeoEnabled = false;
        private string _nameOfFile = "";
        public bool IsMeanFilteringEnabled
        {
            get => _isMeanFilteringEnabled;
            set
            {
                this.RaiseAndSetIfChanged(ref _isMeanFilteringEnabled, value);
            }
        }

        public bool IsShiftFilteringEnabled
        {
            get => _isShiftFilteringEnabled;
            set
            {
                this.RaiseAndSetIfChanged(ref _isShiftFilteringEnabled, value);
            }
        }

        public bool IsPeakMode
        {
            get => _isPeakMode;
            set => this.RaiseAndSetIfChanged(ref _isPeakMode, value);
        }
        public bool IsSaveEnabled
        {
            get => _isSaveEnabled;
            set => this.RaiseAndSetIfChanged(ref _isSaveEnabled, value);
        }
        public bool IsGenerateGeoEnabled
        {
            get => _isGenerateGeoEnabled;
            set => this.RaiseAndSetIfChanged(ref _isGenerateGeoEnabled, value);
        }
        public double SliderValue
        {
            get => _sliderValue;
            set
            {
                this.RaiseAndSetIfChanged(ref _sliderValue, value);
            }
        }
        public string NameOfFile
        {
            get => _nameOfFile;
            set
            {
                this.RaiseAndSetIfChanged(ref _nameOfFile, value);
                // Generation becomes available once a file name is set, and unavailable again if
                // the name is cleared to empty.
                IsGenerateGeoEnabled = NameOfFile != "";
            }
        }
        /// <summary>
        /// Runs GDAL and OGR setup. It is called from the constructor, so it happens before the
        /// tool is used.
        /// </summary>
        private static void Configure()
        {
            GdalConfiguration.ConfigureGdal();
            GdalConfiguration.ConfigureOgr();
        }

        public MagToTiffModel()
        {
            Configure();
        }


        /// <summary>
        /// Shows one CSV picker at a time, guarded by isDialogOpen. A single selected file sets
        /// pathToFile, NameOfFile and pathToConfigDir; a cancel or a multiple selection changes
        /// nothing.
        /// </summary>
        public async void browse()
        {
            if (!isDialogOpen)
            {
                isDialogOpen = true;
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Title = "Choose CSV";
                fileDialog.Filters.Add(new FileDialogFilter { Name = "CSV", Extensions = { "csv" } });
                string[]? result = await fileDialog.ShowAsync(new Window());
                if (result != null && result.Length == 1)
                {
                    pathToFile = result[0];
                    this.NameOfFile = Path.GetFileName(result[0]);
                    // Cuts the file name off the path, keeping the directory with its trailing
                    // separator: /data/run/mag.csv gives /data/run/.
                    pathToConfigDir = pathToFile.Substring(0, pathToFile.Length - this.NameOfFile.Length);
                }
                isDialogOpen = false;
            }
        }


        /// <summary>
        /// Runs only when no task is running and no dialog is open. The slider value and peak mode
        /// are read at the moment the save starts.
        /// </summary>
        public async void SaveGeoTiff()
        {
            if (currentTask == null && !isDialogOpen)
            {
                isDialogOpen = true;
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Title = "Save MagTif";
                fileDialog.InitialFileName = "magnetometer.tif";
                string? result = await fileDialog.ShowAsync(new Window());
                if (result != null)
                {
                    // Releases the dialog flag before the long save, so other dialogs are not
                    // blocked while it runs.
                    isDialogOpen = false;
                    currentTask = SaveGeoTiff(result, this.SliderValue, this.IsPeakMode, source.Token);
                    try
                    {
                        // Save failures are swallowed. The finally block clears currentTask, so a
                        // later save or interpolation can start.
                        await currentTask;
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        currentTask = null;
                    }
                }
                else
                {
                    isDialogOpen = false;
                }
            }
        }

        private Task SaveGeoTiff(string filename, double opacity, bool peakMode, CancellationToken cancel)
        {
            return Task.Run(() =>
            {
            }, cancel);
        }

        /// <summary>
        /// Starts an interpolation with the current filter switches unless a task is already
        /// running. Success stores the grid and enables saving; failure only writes the message to
        /// debug output.
        /// </summary>
        public async void PrepareInterpolation()
        {
            if (currentTask == null)
            {
                Task<MagPoint[,]> task = DoInterpolation(pathToFile, this.IsShiftFilteringEnabled, this.IsMeanFilteringEnabled, source.Token);
                currentTask = task;
                try
                {
                    geoMap = await task;
                    IsSaveEnabled = true;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("GeoTIFF error: " + ex.Message);
                }
                finally
                {
                    currentTask = null;
                }
            }
            else
            {
                System.Diagnostics.Debug.WriteLine("Task is in progress");
            }
        }

        /// <summary>
        /// Runs on the thread pool and checks the token between stages. Progress rises by 0.1, 0.1,
        /// 0.2 and 0.2 across the stages and is set to 1.0 at the end.
        /// </summary>
        private Task<MagPoint[,]> DoInterpolation(string inputFilename, bool enableShiftFiltering, bool enableMeanFiltering, CancellationToken cancel)
        {
            return Task.Run<MagPoint[,]>(() =>
            {
                ProgressBarValue = 0;
                cancel.ThrowIfCancellationRequested();

                using (StreamReader sr = File.OpenText(inputFilename))
                {
                    MagDataFilter meanFilter = new MeanDataFilter();
                    MagDataFilter directionalFilter = new DirectionalDataFilter();
                    List<DirectionalMagPoint> filtered = ((IEnumerable<DirectionalMagPoint>)null!).ToList();
                    // Mean filtering runs before directional filtering, so the directional pass
                    // sees deviations from the mean.
                    if (enableMeanFiltering)
                        filtered = meanFilter.filterData(filtered);
                    if (enableShiftFiltering)
                        filtered = directionalFilter.filterData(filtered);
                    ProgressBarValue += 0.1;

                    cancel.ThrowIfCancellationRequested();
                    Func<MagPoint, MagPoint, int> latCompare = (x, y) => x.lat.CompareTo(y.lat);
                    Func<MagPoint, MagPoint, int> lngCompare = (x, y) => x.lng.CompareTo(y.lng);
                    // Extremes by coordinate: leftmost and rightmost are the minimum and maximum
                    // latitude, and bottomest and topest are the minimum and maximum longitude.
                    MagPoint leftmost = filtered.MinComp(latCompare);
                    MagPoint bottomest = filtered.MinComp(lngCompare);
                    MagPoint rightmost = filtered.MaxComp(latCompare);
                    MagPoint topest = filtered.MaxComp(lngCompare);

                    // Needs at least two samples. Finds the smallest positive distance between
                    // consecutive samples and skips zero steps; a zero starting value is replaced
                    // by the first positive step.
                    double minDistance = MapUtils.Distance(filtered[0], filtered[1]);
                    for (int i = 2; i < filtered.Count; i++)
                    {
                        cancel.ThrowIfCancellationRequested();
                        double dist = MapUtils.Distance(filtered[i - 1], filtered[i]);
                        if (dist < minDistance || minDistance == 0)
                        {
                            if (dist > 0)
                                minDistance = dist;
                        }
                    }
                    // The 0.5 m floor caps the grid at two nodes per meter. A smallest step of
                    // 0.25 m becomes 0.5 m, so a 100 m latitude span gives 200 rows.
                    minDistance = Math.Max(0.5, minDistance);
                    double pointsPerMeter = 1.0 / minDistance;
                    double distanceLat = MapUtils.DistanceLat(leftmost, rightmost);
                    double distanceLng = MapUtils.DistanceLng(bottomest, topest);
                    // Rows follow latitude and columns follow longitude. The casts truncate, so a
                    // span shorter than one step gives zero rows or columns.
                    int length = (int)(distanceLat * pointsPerMeter);
                    int width = (int)(distanceLng * pointsPerMeter);
                    ProgressBarValue += 0.1;

                    MagPoint[,] geoMap = new MagPoint[length, width];
                    for (int i = 0; i < length; i++)
                    {
                        cancel.ThrowIfCancellationRequested();
                        for (int j = 0; j < width; j++)
                        {
                            MagPoint node = new MagPoint();
                            // Row 0 sits at the maximum latitude, and columns start at the minimum
                            // longitude. Because i / length stays below 1, the last row and column
                            // stop one step short of the far edge.
                            node.lat = MapUtils.IntermediatePoint(rightmost.lat, leftmost.lat, (double)i / length);
                            node.lng = MapUtils.IntermediatePoint(bottomest.lng, topest.lng, (double)j / width);
                            geoMap[i, j] = node;
                        }
                    }
                    ProgressBarValue += 0.2;

                    cancel.ThrowIfCancellationRequested();
                    // Grid corners in the same orientation as the nodes, so ApproxPosition returns
                    // row and column offsets directly.
                    LatLng topLeft = new LatLng() { lat = rightmost.lat, lng = bottomest.lng };
                    LatLng bottomRight = new LatLng() { lat = leftmost.lat, lng = topest.lng };
                    int pointRadius = 3;
                    for (int i = 0; i < filtered.Count; i++)
                    {
                        cancel.ThrowIfCancellationRequested();
                        DirectionalMagPoint point = filtered[i];
                        MapUtils.ApproxPair approxPosition = MapUtils.ApproxPosition(point, topLeft, bottomRight, length, width);
                        // Each sample attaches to every node in a square of three cells around its
                        // position, clipped to the grid. A sample at column 10.4, row 5.2 reaches
                        // columns 7 to 14 and rows 2 to 9.
                        int left = Math.Max(0, (int)Math.Floor(approxPosition.x - pointRadius));
                        int right = Math.Min(width - 1, (int)Math.Ceiling(approxPosition.x + pointRadius));
                        int top = Math.Max(0, (int)Math.Floor(approxPosition.y - pointRadius));
                        int bottom = Math.Min(length - 1, (int)Math.Ceiling(approxPosition.y + pointRadius));

                        for (int x = top; x <= bottom; x++)
                        {
                            for (int y = left; y <= right; y++)
                            {
                                geoMap[x, y].AddPoint(point);
                            }
                        }
                    }
                    ProgressBarValue += 0.2;


                    // Each node takes its value from its attached samples; nodes with none end up
                    // null.
                    for (int i = 0; i < length; i++)
                    {
                        cancel.ThrowIfCancellationRequested();
                        for (int j = 0; j < width; j++)
                        {
                            geoMap[i, j].Interpolate();
                        }
                    }
                    ProgressBarValue = 1.0;
                    return geoMap;
                }
            }, cancel);
        }
    }
}
