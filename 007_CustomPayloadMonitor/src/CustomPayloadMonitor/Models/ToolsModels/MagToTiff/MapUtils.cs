/*
 * Spherical-earth geometry for the grid: haversine distances in meters on a sphere of radius
 * 6378137 m, linear interpolation between coordinates, fractional grid positions, and grid bounds.
 * MagPoint adds to LatLng a nullable value and a set of attached samples, and fills the value with
 * a nearest-neighbor interpolator. DirectionalMagPoint adds a heading in radians and a timestamp.
 */
using System;

namespace CustomPayloadMonitor.Models.ToolsModels.MagToTiff
{
    static class MapUtils
    {

        /// <summary>
        /// Equatorial radius of the WGS 84 ellipsoid in meters, used here as the sphere radius.
        /// </summary>
        public const double RADIUS_OF_EARTH = 6378137.0;
        public class ApproxPair
        {
            public double x;
            public double y;
        }
        public struct MapBounds
        {
            public double upper_lat;
            public double upper_lng;
            public double bottm_lat;
            public double bottm_lng;
        }
        /// <summary>
        /// Needs at least 2×2 nodes. Takes node [0,0] as the upper corner and stretches the span to
        /// the last node by (n + 1) / n on each axis; 4 rows with a latitude span of -0.3 give
        /// -0.375.
        /// </summary>
        public static MapBounds getBounds(this MagPoint[,] geoMap)
        {
            int length = geoMap.GetLength(0);
            int width = geoMap.GetLength(1);
            if (length < 2 || width < 2)
            {
                throw new ArgumentException("Not enough data to get bounds from map");
            }
            MagPoint topLeft = geoMap[0, 0];
            MagPoint bottomRight = geoMap[length - 1, width - 1];
            double realLatHeight = (bottomRight.lat - topLeft.lat) / length * (length + 1);
            double realLngWidth = (bottomRight.lng - topLeft.lng) / width * (width + 1);
            return new MapBounds
            {
                upper_lat = topLeft.lat,
                upper_lng = topLeft.lng,
                bottm_lat = realLatHeight + topLeft.lat,
                bottm_lng = realLngWidth + topLeft.lng
            };
        }
        /// <summary>
        /// Returns unclamped fractional grid coordinates measured from topLeft: x runs over
        /// longitude across numPointsX, and y over latitude across numPointsY. Equal corner
        /// coordinates divide by zero and give an infinite or NaN result.
        /// </summary>
        public static ApproxPair ApproxPosition(LatLng point, LatLng topLeft, LatLng bottomRight, int numPointsY, int numPointsX)
        {
            double x = (point.lng - topLeft.lng) / (bottomRight.lng - topLeft.lng) * numPointsX;
            double y = (point.lat - topLeft.lat) / (bottomRight.lat - topLeft.lat) * numPointsY;
            return new ApproxPair()
            {
                x = x,
                y = y
            };
        }

        /// <summary>
        /// Position 0 gives startCoordinate, 1 gives endCoordinate, and 0.5 gives the midpoint.
        /// </summary>
        public static double IntermediatePoint(double startCoordinate, double endCoordinate, double intermediatePosition)
        {
            return ((endCoordinate - startCoordinate) * intermediatePosition) + startCoordinate;
        }

        /// <summary>
        /// Distance along latitude only, because the second point keeps p1's longitude.
        /// </summary>
        public static double DistanceLat(LatLng p1, LatLng p2)
        {
            LatLng opposite = new LatLng { lat = p2.lat, lng = p1.lng };
            return Distance(p1, opposite);
        }

        /// <summary>
        /// Distance along longitude only, measured at p1's latitude.
        /// </summary>
        public static double DistanceLng(LatLng p1, LatLng p2)
        {
            LatLng opposite = new LatLng { lat = p1.lat, lng = p2.lng };
            return Distance(p1, opposite);
        }

        public static double Distance(LatLng from, LatLng to)
        {
            if (from == null || to == null)
            {
                throw new ArgumentNullException();
            }
            return RADIUS_OF_EARTH * getArcInRadians(from, to);
        }

        /// <summary>
        /// Haversine central angle in radians for coordinates given in degrees.
        /// </summary>
        public static double getArcInRadians(LatLng from, LatLng to)
        {
            double latDistance = Math.PI * (from.lat - to.lat) / 180;
            double lonDistance = Math.PI * (from.lng - to.lng) / 180;
            var latSinus = Math.Sin(latDistance * 0.5);
            latSinus *= latSinus;
            var lonSinus = Math.Sin(lonDistance * 0.5);
            lonSinus *= lonSinus;
            var a = Math.Cos(Math.PI * from.lat / 180) * Math.Cos(Math.PI * to.lat / 180);
            return 2.0 * Math.Asin(Math.Sqrt(latSinus + a * lonSinus));
        }
    }
    public class MagPoint : LatLng
    {
        /// <summary>
        /// Null until set; Interpolate leaves it null for nodes with no attached samples.
        /// </summary>
        public double? value;
        /// <summary>
        /// Samples attached to a grid node. The set uses reference equality, so adding the same
        /// sample twice keeps one entry.
        /// </summary>
        public System.Collections.Generic.HashSet<MagPoint> neighbors = new System.Collections.Generic.HashSet<MagPoint>();
        private Interpolator interpolator = new NearestNeighborInterpolator();
        public MagPoint() : base()
        {
        }
        /// <summary>
        /// Copies the coordinates, the value and the neighbor members into this point's own set;
        /// the interpolator is a new default one.
        /// </summary>
        public MagPoint(MagPoint other) : base(other)
        {
            this.value = other.value;
            this.neighbors.UnionWith(other.neighbors);
        }
        public void AddPoint(MagPoint neighbor)
        {
            neighbors.Add(neighbor);
        }

        public void Interpolate()
        {
            if (neighbors.Count == 0)
            {
                value = null;
                return;
            }
            value = interpolator.Interpolate(neighbors, this);
        }

    }
    public class DirectionalMagPoint : MagPoint
    {
        public double directionRad;
        /// <summary>
        /// Sort key used when DirectionalDataFilter groups samples.
        /// </summary>
        public long timestamp;

        public DirectionalMagPoint() : base()
        {
        }

        public DirectionalMagPoint(DirectionalMagPoint other) : base(other)
        {
            directionRad = other.directionRad;
            timestamp = other.timestamp;
        }
    }
    public class LatLng
    {
        public double lat;
        public double lng;

        public LatLng()
        {

        }

        public LatLng(LatLng other)
        {
            this.lat = other.lat;
            this.lng = other.lng;
        }

    }
}
