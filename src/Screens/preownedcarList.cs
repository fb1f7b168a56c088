/*
 * lists the cars on sale of one dealer type: after a connection check OnCreate starts getList,
 * which posts only contype to preownedcarsapi, with no position or filters, and binds one row per
 * car in server order. T_MAS_PREOWNED_CARS is the shape each car takes in that reply. Heading and
 * contype are static and set before the screen opens; lifecycle events only go on to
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
    //the cars of the pre-owned car dealers
    [Activity(Label = "Pre-Owned Cars")]
    public class preownedcarList : Activity
    {
        public static string Heading;
        /// <summary>
        /// must not be null, since getList calls Replace on it; its single quotes are doubled
        /// before sending.
        /// </summary>
        public static string contype;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.preownedcarList);
            Title = Heading;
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
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "contype", contype.Replace("'", "''") }
            };
            IEnumerable<T_MAS_PREOWNED_CARS> cars;
            try { cars = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_PREOWNED_CARS>>("preownedcarsapi", HttpMethod.Post, parameters); }
            catch (Exception) { new checkInternet().showMsgInternet(this); return; }
            List<preautoCarList> rows = new List<preautoCarList>();
            foreach (T_MAS_PREOWNED_CARS car in cars)
            {
                // price and year pass through as the server's text; no distance is worked out,
                // since the car rows carry no coordinates.
                rows.Add(new preautoCarList { AutoMake = car.make, AutoModelType = car.model, AutoPrice = car.price, AutoYear = car.year, AutoID = Convert.ToString(car.carID), AutoImage = splashActivity.fileServerURL + car.carImageURL, SponserImage = splashActivity.fileServerURL + car.sponserImageURL });
            }
            FindViewById<ListView>(Resource.Id.lvPreownedCars).Adapter = new custompreownedAutoCFList(this, rows);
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

    //a car, as preownedcarsapi sends it; price and year are "NA" when not given
    public class T_MAS_PREOWNED_CARS
    {
        /// <summary>
        /// a number id, turned into text for AutoID.
        /// </summary>
        public int carID { get; set; }
        public string make { get; set; }
        public string model { get; set; }
        public string price { get; set; }
        public string year { get; set; }
        /// <summary>
        /// both image fields are paths that getList appends to fileServerURL.
        /// </summary>
        public string carImageURL { get; set; }
        public string sponserImageURL { get; set; }
    }
}
