/*
 * lists fast food restaurants near the device: after a connection check OnCreate starts getList,
 * which posts the current position with the area and letter filters to fastfoodsapi and binds one
 * row per restaurant with its distance. area and alpha are static and set by whoever opens the
 * screen; no type is sent, unlike the furniture list. Lifecycle events only go on to
 * resumeService.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //the fast food restaurants, with their distance
    [Activity(Label = "Fast Food")]
    public class fastFoodsDesign : Activity
    {
        /// <summary>
        /// must not be null before the screen opens, since getList calls Replace on both.
        /// </summary>
        public static string area;
        public static string alpha;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.fastFoodsDesign);
            new resumeService(this).onCreate();
            checkInternet ci = new checkInternet();
            if (ci.isInetPerfect(this, "connectivity"))
            {
                // async void, so OnCreate returns before the rows arrive.
                getList();
            }
            else
            {
                ci.showMsgInternet(this);
            }
        }

        private async void getList()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() },
                { "searchArea", area.Replace("'", "''") },
                { "searchAlpha", alpha.Replace("'", "''") }
            };
            IEnumerable<nightlife> restaurants;
            // a failed call shows the connection message and leaves the list empty.
            try { restaurants = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<nightlife>>("fastfoodsapi", HttpMethod.Post, parameters); }
            catch (Exception) { new checkInternet().showMsgInternet(this); return; }
            List<fastFoodsList> rows = new List<fastFoodsList>();
            foreach (nightlife restaurant in restaurants)
            {
                calculateDistance distance = new calculateDistance(restaurant.locLat, restaurant.locLong);
                // each restaurant id goes to the row as text; the icon is the image path appended
                // to fileServerURL.
                rows.Add(new fastFoodsList { contentName = restaurant.restrName, contentID = Convert.ToString(restaurant.restrId), cuisineName = restaurant.restCuisine, restIcon = splashActivity.fileServerURL + restaurant.appRestImageurl, contentKms = distance.strDistance() });
            }
            // rows keep the order the server sent.
            FindViewById<ListView>(Resource.Id.lvFastFoods).Adapter = new customFastFoodsAdapter(this, rows);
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
