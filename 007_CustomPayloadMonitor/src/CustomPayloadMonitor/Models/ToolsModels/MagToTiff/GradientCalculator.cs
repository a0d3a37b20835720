/*
 * Maps a number to a color by linear interpolation between color stops sorted by value. The
 * constructor copies and sorts the stops once. getColor binary-searches for the stop at or just
 * above the value and blends each ARGB channel between that stop and the one before it. Values
 * outside the stop range take the nearest end color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Media;

namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    internal class GradientCalculator
    {
        private List<GradientPointDescriptor> gradientPoints;

        /// <summary>
        /// Throws ArgumentException on an empty sequence, so getColor always has at least one stop
        /// to read. Sorting is required by the BinarySearch in getColor.
        /// </summary>
        public GradientCalculator(IEnumerable<GradientPointDescriptor> gradientPoints)
        {
            this.gradientPoints = gradientPoints.ToList();
            if (this.gradientPoints.Count == 0)
            {
                throw new ArgumentException("Gradient points enumerable is empty", nameof(gradientPoints));
            }
            this.gradientPoints.Sort();
        }

        public Color getColor(double value)
        {
            int index = gradientPoints.BinarySearch(new GradientPointDescriptor
            {
                value = value
            }); // get lowerBound
            // A negative result is the complement of the index of the first stop greater than the
            // value, so ~ turns it into that insertion point. An exact match keeps its own index.
            if (index < 0)
            {
                index = ~(index);
            }

            // Index 0 means the value is at or below the lowest stop, and Count means it is above
            // the highest; both clamp to an end color.
            if (index == 0)
            {
                return gradientPoints[0].color;
            }

            if (index == gradientPoints.Count)
            {
                return gradientPoints[gradientPoints.Count - 1].color;
            }

            GradientPointDescriptor next = gradientPoints[index];
            GradientPointDescriptor prev = gradientPoints[index - 1];
            byte R = getGradient(prev.color.R, next.color.R, prev.value, next.value, value);
            byte G = getGradient(prev.color.G, next.color.G, prev.value, next.value, value);
            byte B = getGradient(prev.color.B, next.color.B, prev.value, next.value, value);
            byte A = getGradient(prev.color.A, next.color.A, prev.value, next.value, value);
            return Color.FromArgb(A, R, G, B);
        }

        /// <summary>
        /// Blends linearly by the value's fraction of the way from prevValue to nextValue, and the
        /// byte cast truncates. Example: stops 0 and 10 with red 0 and 200 give red 50 for value
        /// 2.5. Equal stop values return prevComponent, which avoids dividing by zero.
        /// </summary>
        private static byte getGradient(byte prevComponent, byte nextComponent, double prevValue, double nextValue, double value)
        {
            if (prevValue == nextValue)
            {
                return prevComponent;
            }
            return (byte)(((value - prevValue) / (nextValue - prevValue)) * (nextComponent - prevComponent) +
                            prevComponent);
        }

        /// <summary>
        /// Ordering compares value only, so a probe built with a default color still finds stops by
        /// value.
        /// </summary>
        public struct GradientPointDescriptor : IComparable<GradientPointDescriptor>
        {
            public Color color;
            public double value;

            public GradientPointDescriptor(double value) : this(new Color(), value)
            {

            }

            public GradientPointDescriptor(Color color, double value)
            {
                this.color = color;
                this.value = value;
            }

            public int CompareTo(GradientPointDescriptor other)
            {
                return value.CompareTo(other.value);
            }

            /// <summary>
            /// Places the colors evenly from startValue in steps of (endValue - startValue) divided
            /// by the color count. Three colors over 0 to 3 land at 0, 1 and 2.
            /// </summary>
            public static IEnumerable<GradientPointDescriptor> generatePoints(double startValue, double endValue, IEnumerable<Color> colors)
            {
                return colors.Select((color, i) => new GradientPointDescriptor(color, i * (endValue - startValue) / colors.Count() + startValue));
            }
        }
    }
}
