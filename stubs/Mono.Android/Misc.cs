// Stand-in for the smaller Android namespaces LanmeNix calls: Util, Text, Net, Locations, Runtime and Android's own resources.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Host;

namespace Android
{
    public class Resource
    {
        public class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
        }

        public class Id
        {
            public const int Text1 = 16908308;
        }

        public class Drawable
        {
            public const int BtnStar = 17301515;
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }

        public string FullName { get; private set; }

        public bool IsApplication { get; set; }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Dip = 1
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }

        public int HeightPixels { get; set; }

        public float Density { get; set; }
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        sealed class Spanned : Java.Lang.Object, ISpanned
        {
            readonly string text;

            public Spanned(string text) { this.text = text; }

            public override string ToString() { return text; }
        }

        /// <summary>
        /// Gives plain text with tags stripped and entities decoded, without the styling spans
        /// Android keeps. For example, "a&lt;br/&gt;b" becomes "a", a newline, then "b".
        /// </summary>
        public static ISpanned FromHtml(string source)
        {
            string text = Regex.Replace(source ?? "", @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</(p|div)>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", "");
            return new Spanned(WebUtility.HtmlDecode(text).Trim());
        }
    }

    public static class TextUtils
    {
        public static string HtmlEncode(string s)
        {
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&#39;").Replace("\"", "&quot;");
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string uriString;

        Uri(string uriString) { this.uriString = uriString; }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri("file://" + file.Path);
        }

        public override string ToString() { return uriString; }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        /// <summary>
        /// Always true here, whereas Android reports the actual connection state.
        /// </summary>
        public bool IsConnected
        {
            get { return true; }
        }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get { return Device.online ? new NetworkInfo() : null; }
        }
    }
}

namespace Android.Locations
{
    public enum Power
    {
        NoRequirement = 0,
        Low = 1
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2
    }

    public class Criteria : Java.Lang.Object
    {
        public Power PowerRequirement { get; set; }
    }

    public class Location : Java.Lang.Object
    {
        public Location(string provider) { }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class Address : Java.Lang.Object
    {
        public string CountryName { get; set; }

        public string Locality { get; set; }
    }

    // The device has no geocoding backend, so no address is found for a position.
    public class Geocoder : Java.Lang.Object
    {
        public Geocoder(Android.Content.Context context) { }

        public IList<Address> GetFromLocation(double latitude, double longitude, int maxResults)
        {
            return new List<Address>();
        }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        /// <summary>
        /// Ignores the criteria and enabledOnly, and always lists only the gps provider.
        /// </summary>
        public IList<string> GetProviders(Criteria criteria, bool enabledOnly)
        {
            return new List<string> { GpsProvider };
        }

        public bool IsProviderEnabled(string provider)
        {
            return provider == GpsProvider;
        }

        /// <summary>
        /// Ignores minTime and minDistance, which Android uses to throttle updates.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            Device.locationListeners.Add(listener);
        }

        public Location GetLastKnownLocation(string provider)
        {
            return Device.fix;
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            Device.locationListeners.Remove(listener);
        }
    }
}
