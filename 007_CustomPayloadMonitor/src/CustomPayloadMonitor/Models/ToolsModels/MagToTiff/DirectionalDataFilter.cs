/*
 * Sorts samples by timestamp and splits them into runs whose direction stays within 10 degrees of
 * each run's first sample. Each run's values are then rewritten by filterPass. filterPass measures
 * how far each value lies from a cut level taken from that run alone, so samples are compared only
 * with samples taken at a similar heading.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    class DirectionalDataFilter : MagDataFilter
    {
        private static double? closestDirection(DirectionalMagPoint point, IEnumerable<double> directions)
        {
            return directions.MaxComp((dir1, dir2) => Math.Abs(dir1 - point.directionRad).CompareTo(Math.Abs(dir2 - point.directionRad)));
        }


        /// <summary>
        /// Inclusive tolerance test: true when x lies at most dx from x0 on either side.
        /// </summary>
        private static bool inBounds(double x0, double x, double dx)
        {
            double d = Math.Abs(x - x0);
            return d <= dx;
        }

        /// <summary>
        /// Null values count as 0. Keeps the values within two population standard deviations of
        /// the mean. The cut level is the largest kept value when the mean exceeds 2.5, and the
        /// smallest otherwise. Returns copies whose value is the distance from the cut level.
        /// Example: 1, 2, 3 give mean 2 and deviation about 0.816, so all three are kept, the cut
        /// level is 1, and the outputs are 0, 1, 2.
        /// </summary>
        private static IEnumerable<DirectionalMagPoint> filterPass(IEnumerable<DirectionalMagPoint> points)
        {
            // An empty run is returned unchanged, since Average throws on an empty sequence.
            if (points.Count() == 0)
            {
                return points;
            }
            double mean1 = points.Average(point => point.value.GetValueOrDefault());
            // Variance here is the mean of the squares minus the squared mean.
            double stdev = Math.Sqrt(points.Average(point => Math.Pow(point.value.GetValueOrDefault(), 2) - mean1 * mean1));
            double delta = 2 * stdev;
            IEnumerable<DirectionalMagPoint> middle = points.Where(point => point.value <= mean1 + delta && point.value >= mean1 - delta);

            double mean3 = mean1 > 2.5 ? middle.Max(point => point.value.GetValueOrDefault()) : middle.Min(point => point.value.GetValueOrDefault());
            double cutLevel = mean3;
            return points.Select(point => new DirectionalMagPoint(point) { value = Math.Abs(point.value.GetValueOrDefault() - cutLevel) });
        }

        private List<DirectionalMagPoint> oldFilterData(IEnumerable<DirectionalMagPoint> data)
        {
            double mostCommonDirection = data.Average(point => (((point.directionRad % (Math.PI / 2)) + (Math.PI / 2)) % (Math.PI / 2)));
            IEnumerable<double> directions = Enumerable.Range(0, 4).Select(i => mostCommonDirection + i * Math.PI / 2);
            return directions.SelectMany(direction => filterPass(data.Where(point => direction == closestDirection(point, directions)!.Value))).ToList();
        }
        public List<DirectionalMagPoint> filterData(IEnumerable<DirectionalMagPoint> data)
        {
            // Grouping relies on time order, so consecutive samples with a similar heading form
            // one run. A run closes once a direction differs from the run's first sample by more
            // than 10 degrees, compared in radians.
            List<DirectionalMagPoint> ordered = data.OrderBy(point => point.timestamp).ToList();
            var averageGroupsI = new List<List<DirectionalMagPoint>>();
            var I = new List<DirectionalMagPoint>();
            for (int i = 0; i < ordered.Count;)
            {

                DirectionalMagPoint point = ordered[i++];
                if (I.Count == 0 || inBounds(I[0].directionRad, point.directionRad, 10.0 * Math.PI / 180))
                {
                    I.Add(point);
                }
                else
                {
                    averageGroupsI.Add(I);
                    I = new List<DirectionalMagPoint>();
                }
            }
            // Appends the last open run, which may be empty; filterPass passes an empty run
            // through.
            averageGroupsI.Add(I);
            return averageGroupsI.SelectMany(filterPass).ToList();
        }

    }
}
