/*
 * lists the theme nights of restaurants near the device: after a connection check OnCreate starts
 * getList, which posts just the current position to themenightsapi and binds one row per
 * restaurant with its distance. There are no filters and no static input, so nothing has to be set
 * before the screen opens. Lifecycle events only go on to resumeService.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //the restaurants' theme nights, with their distance
    [Activity(Label = "Theme Nights")]
    public class thNighDayDesign : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.thNighDayDesign);
            new resumeService(this).onCreate();
            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, "connectivity"))
            {
                getList();
            }
            else
            {
                ci.showMsgInternet(this);
            }
        }

        private async void getList()
        {
            // only the position is sent; the server's reply decides which restaurants come back
            // and in what order.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() }
            };
            IEnumerable<nightlife> restaurants;
            // a failed call shows the connection message and leaves the list empty.
            try { restaurants = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<nightlife>>("themenightsapi", HttpMethod.Post, parameters); }
            catch (Exception) { new checkInternet().showMsgInternet(this); return; }
            List<themeNightsList> rows = new List<themeNightsList>();
            foreach (nightlife restaurant in restaurants)
            {
                calculateDistance distance = new calculateDistance(restaurant.locLat, restaurant.locLong);
                // the distance goes both as text and as a number, and the icon is the image path
                // appended to fileServerURL.
                rows.Add(new themeNightsList { contentName = restaurant.restrName, contentID = Convert.ToString(restaurant.restrId), cuisineName = restaurant.restCuisine, restIcon = splashActivity.fileServerURL + restaurant.appRestImageurl, contentKms = distance.strDistance(), contentNoKms = distance.intDistance() });
            }
            FindViewById<ListView>(Resource.Id.lvThemeNights).Adapter = new customThemeNightsAdapter(this, rows);
        }

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            new resumeService(this).onPause();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
        }
    }
}
