/*
 * Holds a current latitude and longitude as two public string fields.
 */
using Android.Util;
using Android.Content;
using Java.IO;
using System.IO.IsolatedStorage;
using Android.Locations;
using Android.Widget;
using System.Net.Http;
using Android.App; 

namespace lorveNix 
{
    public class currentGPSPointss
    {
        public string curlat;
        public string curlong;
    }
}
