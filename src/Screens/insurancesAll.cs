/*
 * lists the insurance companies of the kind in conType, filtered by area and first letter:
 * OnCreate turns missing or placeholder filters into empty ones, labels the two filter buttons,
 * wires them to the shared search screen and, if online, starts getList. getList posts the kind,
 * the current position and the filters to insurancesapi and binds one row per company with its
 * distance. Lifecycle events only go on to resumeService.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Android.App;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //the insurance companies of one kind, with their distance, filtered by area or first letter
    [Activity(Label = "Insurance Services")]
    public class insurancesAll : Activity
    {
        public static string conType;
        public static string Heading;
        public static string area;
        public static string alpha;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.insurancesAll);
            Title = Heading;
            new resumeService(this).onCreate();
            // a missing area or the all-areas label becomes an empty filter, and alpha likewise
            // for the A - Z label; this runs before getList, so the request never carries the
            // labels.
            if (area == null || area == "Area - All")
            {
                area = "";
            }
            if (alpha == null || alpha == "A - Z")
            {
                alpha = "";
            }
            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            // an empty filter shows the plain label, so area "Area - All" becomes "" and the
            // button reads "Area", while a chosen area shows its own name.
            btnArea.Text = area == "" ? "Area" : area;
            btnAlpha.Text = alpha == "" ? "A - Z" : alpha;
            // each button opens the shared search screen for its own field.
            btnArea.Click += delegate { search("area"); };
            btnAlpha.Click += delegate { search("alpha"); };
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
        /// the search screen takes its input through these static fields, so all of them are set
        /// before StartActivity.
        /// </summary>
        private void search(string field)
        {
            seacrhRentAirlinesTravel.searchType = "Insurance Services";
            seacrhRentAirlinesTravel.searchsubType = conType;
            seacrhRentAirlinesTravel.searchField = field;
            seacrhRentAirlinesTravel.TravelHeading = Heading;
            StartActivity(typeof(seacrhRentAirlinesTravel));
        }

        private async void getList()
        {
            // conType is not normalized like area and alpha, so it must be set before the screen
            // opens.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "contype", conType.Replace("'", "''") },
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() },
                { "searchArea", area.Replace("'", "''") },
                { "searchAlpha", alpha.Replace("'", "''") }
            };
            // the companies come as T_MAS_BANKS rows, so bank fields carry each company's name,
            // id, area and image.
            IEnumerable<T_MAS_BANKS> companies;
            try { companies = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_BANKS>>("insurancesapi", HttpMethod.Post, parameters); }
            catch (Exception) { new checkInternet().showMsgInternet(this); return; }
            List<insuranceContentList> rows = new List<insuranceContentList>();
            foreach (T_MAS_BANKS company in companies)
            {
                calculateDistance distance = new calculateDistance(company.loclat, company.loclong);
                rows.Add(new insuranceContentList { insCntName = company.bankName, insCntID = company.bankId, insAreas = company.bankArea, insIcon = splashActivity.fileServerURL + company.Mob_BankImageURL, contentKms = distance.strDistance() });
            }
            FindViewById<ListView>(Resource.Id.lvInsurances).Adapter = new insuranceServicesList(this, rows);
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
