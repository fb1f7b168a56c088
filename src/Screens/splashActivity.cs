/*
 * The launcher activity. Its statics are set up once, when the class is first used, and other
 * classes such as checkAppUpdates read them through splashActivity.MobileService. OnCreate
 * initialises the platform, starts the location service, opens main and finishes itself, so it
 * takes no further part.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Microsoft.WindowsAzure.MobileServices;

namespace lorveNix
{
    //the app's start: the mobile service and file server every screen uses, the location service, then the home screen
    [Activity(Label = "LanmeNix", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class splashActivity : Activity
    {
        public static MobileServiceClient MobileService = new MobileServiceClient("https://lanmenix.azure-mobile.example/", "applicationkey");
        public static string fileServerURL = "http://www.cityguide.example";
        public static string localCurrency = "OMR";
        /// <summary>
        /// Starts empty rather than null, so readers can enumerate it before anything fills it.
        /// </summary>
        public static List<T_MAS_GEOFENCE_AREAS> staticGeoFenceList = new List<T_MAS_GEOFENCE_AREAS>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            CurrentPlatform.Init();
            StartService(new Intent(this, typeof(locationService)));
            StartActivity(typeof(main));
            Finish();
        }
    }
}
