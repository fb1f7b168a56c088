/*
 * lists spas or fitness centres of the type given by the Type extra: getList posts that type, the
 * current position and the area and letter filters to spafitnessapi, keeps the reply and binds one
 * row per place with its distance. A tap opens spaFitView with the place id, the same type and the
 * heading as extras. Heading, area and alpha are static and set before the screen opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace lorveNix
{
    //the spas and fitness centres of one type; a tap opens the place
    [Activity(Label = "Spa & Fitness")]
    public class spaFitList : Activity
    {
        public static string hoteltype;
        public static string Heading;
        /// <summary>
        /// must not be null, since getList calls Replace on both.
        /// </summary>
        public static string area;
        public static string alpha;
        /// <summary>
        /// static, so it keeps the last loaded places across instances; the tap handler reads from
        /// the adapter, not from this list.
        /// </summary>
        public static List<spaFitness> _azureList;
        private nightLifeBarsList listAdapter;
        private string type;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.spaFitList);
            Title = Heading;
            // read before getList runs; the extra must be present, since getList calls Replace on
            // it.
            type = Intent.GetStringExtra("Type");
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
                { "contype", type.Replace("'", "''") },
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() },
                { "searchArea", area.Replace("'", "''") },
                { "searchAlpha", alpha.Replace("'", "''") }
            };
            IEnumerable<spaFitness> spas;
            try { spas = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<spaFitness>>("spafitnessapi", HttpMethod.Post, parameters); }
            catch (Exception) { new checkInternet().showMsgInternet(this); return; }
            _azureList = spas.ToList();

            List<nightLifeContentList> rows = new List<nightLifeContentList>();
            foreach (spaFitness spa in _azureList)
            {
                calculateDistance distance = new calculateDistance(spa.locLat, spa.locLong);
                rows.Add(new nightLifeContentList
                {
                    nlCntName = spa.ContentName,
                    nlCntID = Convert.ToString(spa.ContentId),
                    nlAreas = spa.ContentArea,
                    nlIcon = splashActivity.fileServerURL + spa.ContentImageurl,
                    contentKms = distance.strDistance(),
                    contentNoKms = distance.intDistance()
                });
            }
            listAdapter = new nightLifeBarsList(this, rows);
            ListView listView = FindViewById<ListView>(Resource.Id.lvSpas);
            listView.Adapter = listAdapter;
            // attached only after a successful load.
            listView.ItemClick += listView_ItemClick;
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(spaFitView));
            intent.AddFlags(ActivityFlags.NewTask);
            // the id comes from the adapter row at the tapped position; Type and Heading are
            // passed on so spaFitView gets them as extras.
            intent.PutExtra("contentID", listAdapter.GetItemAtPosition(e.Position).nlCntID);
            intent.PutExtra("Type", type);
            intent.PutExtra("Heading", Heading);
            StartActivity(intent);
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
