/*
 * Computes great-circle distance between two latitude/longitude points given in degrees, using the
 * haversine formula on a sphere of radius 6371 km; mile results are scaled from kilometres. The IP
 * address overloads pass their coordinates to the numeric ones.
 */
using System;
using IPL3 = Valrovio.Framework.Model;
namespace Valrovio.Framework.Mathematics.Geospatial
{
    public class HaversineDistance
    {
        /// <summary>
        /// Multiplies by π/180 to turn degrees into radians, which the Math trigonometric functions
        /// expect.
        /// </summary>
        private static double ToRad(double angle)
        {
            return angle * DEGREES;
        }
        private const double DEGREES = 0.017453292519943295;

        /// <summary>
        /// Return the distance between two geographic points
        /// </summary>
        /// <returns>Double representing distance in kilometers</returns>
        public static double GetDistanceinKilometers(IPL3.IPAddressInformation ip1, IPL3.IPAddressInformation ip2)
        {
            return GetDistanceInKilometers((double)ip1.Latitude, (double)ip1.Longitude, ((double)ip2.Latitude), ((double)ip2.Longitude));
        }
        public static double GetDistanceInMiles(IPL3.IPAddressInformation ip1, IPL3.IPAddressInformation ip2)
        {
            return GetDistanceInMiles((double)ip1.Latitude, (double)ip1.Longitude, ((double)ip2.Latitude), ((double)ip2.Longitude));
        }

        /// <summary>
        /// Return the distance between two geographic points
        /// </summary>
        /// <returns>Double representing distance in miles</returns>
        public static double GetDistanceInMiles(double lat1, double lon1, double lat2, double lon2)
        {
            // The 111.19 km example below becomes about 69.09 miles.
            return (GetDistanceInKilometers(lat1, lon1, lat2, lon2) * MILES_PER_KILOMETER);
        }

        /// <summary>
        /// Return the distance between two geographic points
        /// </summary>
        /// <returns>Double representing distance in kilometers</returns>
        public static double GetDistanceInKilometers(double lat1, double lon1, double lat2, double lon2)
        {
            // Example: two points one degree of latitude apart on the same meridian give dLat ≈
            // 0.017453, a ≈ 7.615e-5 and c ≈ 0.017453, so the result is about 111.19 km.
            double dLat = ToRad(lat2 - lat1);
            double dLon = ToRad(lon2 - lon1);
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(ToRad(lat1)) * Math.Cos(ToRad(lat2)) * Math.Pow(Math.Sin(dLon / 2), 2);
            // Atan2 of the two square roots gives the central angle and stays accurate for points
            // that nearly coincide or are nearly opposite.
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return (EARTH_RADIUS_KM * c);
        }

        private const double EARTH_RADIUS_KM = 6371;

        private const double MILES_PER_KILOMETER = 0.621371192;
    }
}
