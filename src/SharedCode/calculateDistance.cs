using System;
using System.Collections.Generic;
using Android.Content;
using Android.Locations;

namespace lorveNix
{
    //distance from the user's position (main._currentLatitude/_currentLongitude) to a place
    public class calculateDistance
    {
        //what intDistance gives when the user's or the place's position is not known
        public const int unknownDistance = 1111;

        private double _latitude;
        private double _longitude;

        public calculateDistance(double latitude, double longitude)
        {
            _latitude = latitude;
            _longitude = longitude;
        }

        private bool known()
        {
            return (main._currentLatitude != 0 || main._currentLongitude != 0) && availMap();
        }

        //great-circle distance in kilometres
        private double kilometres()
        {
            double dLat = toRadians(_latitude - main._currentLatitude);
            double dLong = toRadians(_longitude - main._currentLongitude);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(toRadians(main._currentLatitude)) * Math.Cos(toRadians(_latitude)) * Math.Sin(dLong / 2) * Math.Sin(dLong / 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double toRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        //the text a row shows
        public string strDistance()
        {
            return known() ? kilometres().ToString("0.0") + " Kms" : "";
        }

        //the whole kilometres rows sort by
        public int intDistance()
        {
            return known() ? (int)Math.Round(kilometres()) : unknownDistance;
        }

        //whether the place has a position to show on a map
        public bool availMap()
        {
            return _latitude != 0 || _longitude != 0;
        }

        //"country" or "city" of the user's position, from the device's geocoder
        public string getAddress(Context context, string part)
        {
            IList<Address> addresses = new Geocoder(context).GetFromLocation(main._currentLatitude, main._currentLongitude, 1);
            if (addresses.Count == 0)
            {
                return "";
            }
            return (part == "country" ? addresses[0].CountryName : addresses[0].Locality) ?? "";
        }
    }
}
