/*
 * lists properties for sale: after a connection check OnCreate starts getList, which posts the
 * area and letter filters to realestateapi, with no position, and binds one row per property in
 * server order. area and alpha are static and set before the screen opens; lifecycle events only
 * go on to resumeService.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //the properties on offer
    [Activity(Label = "Real Estate")]
    public class realEstateHome : Activity
    {
        /// <summary>
        /// must not be null, since getList calls Replace on both.
        /// </summary>
        public static string area;
        public static string alpha;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.realEstateHome);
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
                { "searchArea", area.Replace("'", "''") },
                { "searchAlpha", alpha.Replace("'", "''") }
            };
            IEnumerable<seller_accom_details> properties;
            try { properties = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<seller_accom_details>>("realestateapi", HttpMethod.Post, parameters); }
            catch (Exception) { new checkInternet().showMsgInternet(this); return; }
            List<propertyList> rows = new List<propertyList>();
            foreach (seller_accom_details property in properties)
            {
                // the price is written with format "0", as a whole number without group
                // separators, after localCurrency and a space: 125000.6 shows as 125001 behind the
                // currency.
                rows.Add(new propertyList { propertyName = property.title, propertyLocation = property.location, propertyPrice = splashActivity.localCurrency + " " + property.price.ToString("0"), propertyID = Convert.ToString(property.accomid), propertyIcon = splashActivity.fileServerURL + property.more_img, sponserIcon = splashActivity.fileServerURL + property.sponserImageURL, propertyBedroom = property.bedroom });
            }
            FindViewById<ListView>(Resource.Id.lvProperties).Adapter = new customPropertyList(this, rows);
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
