/*
 * Writes a value grid as a text file: a DSA2 tag line, the node counts, the X, Y and Z ranges,
 * then one line per second-index row. Values are scaled by 1000, clamped to 0..5000 and printed by
 * ToExactString in fixed-width scientific notation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    static class GrdGeneratorHelper
    {
        /// <summary>
        /// Splits the number into a mantissa and a base-10 exponent, giving 14 decimals, a sign and
        /// four exponent digits. 1234.5 gives 1.23450000000000E+0003, 0.05 gives
        /// 5.00000000000000E-0002, and 0 gives 0.00000000000000E+0000.
        /// </summary>
        public static string ToExactString(this double value)
        {
            double exponent = value != 0.0 ? Math.Floor(Math.Log10(Math.Abs(value))) : 0;
            double mantissa = value != 0.0 ? value / Math.Pow(10, exponent) : 0;
            string exponentSign = exponent >= 0.0 ? "+" : "";
            return mantissa.ToString("F14", System.Globalization.CultureInfo.InvariantCulture) + "E" + exponentSign + ((int)exponent).ToString("D4");
        }
    }

    class GrdGenerator
    {
        private string filename;
        public GrdGenerator(string filename)
        {
            this.filename = filename;
        }
        public void Write(MagPoint[,] magArray)
        {
            int xNodes = magArray.GetLength(0);
            int yNodes = magArray.GetLength(1);
            // An array with no nodes writes nothing and creates no file.
            if (xNodes == 0 || yNodes == 0)
            {
                return;
            }

            double minX = 0.0;
            double maxX = xNodes;
            double minY = 0.0;
            double maxY = yNodes;
            double minZ = 0.0;
            // The Z range starts at 0, and its maximum is the largest scaled, clamped value; null
            // values count as 0.
            double maxZ = Math.Min(5000, Math.Max(0, magArray[0, 0].value.GetValueOrDefault()*1000));

            for (int i = 0; i < xNodes; i++)
            {
                for (int j = 0; j < yNodes; j++)
                {
                    double tmp = Math.Min(5000, Math.Max(0, magArray[i, j].value.GetValueOrDefault()*1000));
                    if (tmp > maxZ)
                    {
                        maxZ = tmp;
                    }
                }
            }
            using (StreamWriter writer = new StreamWriter(filename))
            {
                writer.WriteLine("DSA2");
                writer.WriteLine($"{xNodes} {yNodes}");
                writer.WriteLine($"{minX.ToExactString()} {maxX.ToExactString()}");
                writer.WriteLine($"{minY.ToExactString()} {maxY.ToExactString()}");
                writer.WriteLine($"{minZ.ToExactString()} {maxZ.ToExactString()}");
                // Each output line walks the first index in reverse, so magArray[xNodes - 1, j]
                // comes first and magArray[0, j] last.
                for (int j = 0; j < yNodes; j++)
                {
                    for (int i = 0; i < xNodes; i++)
                    {
                        double z = Math.Min(5000, Math.Max(0, magArray[xNodes - i - 1, j].value.GetValueOrDefault()*1000));
                        writer.Write(" " + z.ToExactString());
                    }
                    writer.WriteLine();
                }
            }
        }

    }
}
