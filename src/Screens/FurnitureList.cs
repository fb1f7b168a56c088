/*
 * lists the shops of the type in contype near the device: OnCreate checks the connection and
 * starts getList, which posts the type, the current position and the area and letter filters to
 * furnitureapi and binds one row per shop, in server order, with its distance. The static fields
 * are the screen's input and must be set before it opens; the lifecycle overrides only pass each
 * event on to resumeService.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //the furniture and home decorating shops of one type, with their distance
    [Activity(Label = "Furniture")]
    public class FurnitureList : Activity
    {
        /// <summary>
        /// area, alpha and contype must not be null when the screen opens, since getList calls
        /// Replace on each; being static, they keep the last values set for every later instance.
        /// </summary>
        public static string area;
        public static string alpha;
        public static string Heading;
        public static string contype;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.FurnitureList);
            Title = Heading;
            // a fresh resumeService is made for each lifecycle event, so no instance state carries
            // from one event to the next.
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

        /// <summary>
        /// async void: OnCreate does not wait for it, and the list appears once the server answers.
        /// </summary>
        private async void getList()
        {
            // single quotes are doubled before sending, so a filter of Kid's goes as Kid''s.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "contype", contype.Replace("'", "''") },
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() },
                { "searchArea", area.Replace("'", "''") },
                { "searchAlpha", alpha.Replace("'", "''") }
            };
            IEnumerable<shop_CommonCategory> shops;
            // on any failure the connection message shows and the list stays without an adapter.
            try { shops = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_CommonCategory>>("furnitureapi", HttpMethod.Post, parameters); }
            catch (Exception) { new checkInternet().showMsgInternet(this); return; }
            List<furcontentList> rows = new List<furcontentList>();
            foreach (shop_CommonCategory shop in shops)
            {
                calculateDistance distance = new calculateDistance(shop.locLat, shop.locLong);
                // the image path is appended to fileServerURL as it is, with no separator added;
                // contentKms takes the distance as text and contentNoKms as a number.
                rows.Add(new furcontentList { contentName = shop.ShopTitle, contentID = Convert.ToString(shop.compId), cuisineName = shop.shoparea, restIcon = splashActivity.fileServerURL + shop.appRestImageurl, contentKms = distance.strDistance(), contentNoKms = distance.intDistance() });
            }
            FindViewById<ListView>(Resource.Id.lvFurniture).Adapter = new Furniture_default(this, rows);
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
