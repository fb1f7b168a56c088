/*
 * getList posts the current position and the area and letter filters to shopmallsapi, keeps the
 * reply in _azureList and binds one row per mall, built from it in the same order. The tap handler
 * relies on that order, reading the id from the adapter and the storebanid from _azureList at the
 * same position, and opens mallsHomeView with both. Lifecycle events only go on to resumeService.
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
    //the malls, nearest first as the server sends them; a tap opens the mall's home
    [Activity(Label = "Malls")]
    public class shopMallList : Activity
    {
        /// <summary>
        /// must not be null, since getList calls Replace on both.
        /// </summary>
        public static string area;
        public static string alpha;
        /// <summary>
        /// static, so it holds the last loaded malls for every instance; its order must match the
        /// adapter's rows.
        /// </summary>
        public static List<shop_Malls> _azureList;
        /// <summary>
        /// kept so the tap handler can read the tapped row.
        /// </summary>
        private customShoppingAdapter listAdapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.shopMallList);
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
                { "curlat", main._currentLatitude.ToString() },
                { "curlong", main._currentLongitude.ToString() },
                { "searchArea", area.Replace("'", "''") },
                { "searchAlpha", alpha.Replace("'", "''") }
            };
            IEnumerable<shop_Malls> malls;
            try { malls = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_Malls>>("shopmallsapi", HttpMethod.Post, parameters); }
            catch (Exception) { new checkInternet().showMsgInternet(this); return; }
            // the reply is copied to a list so the tap handler can index it.
            _azureList = malls.ToList();

            List<allShoppingList> rows = new List<allShoppingList>();
            foreach (shop_Malls mall in _azureList)
            {
                calculateDistance distance = new calculateDistance(mall.locLat, mall.locLong);
                rows.Add(new allShoppingList
                {
                    contentName = mall.shoptitle,
                    contentID = Convert.ToString(mall.compid),
                    restIcon = splashActivity.fileServerURL + mall.appRestImageurl,
                    dealsText = mall.shoparea,
                    contentKms = distance.strDistance(),
                    contentNoKms = distance.intDistance()
                });
            }
            listAdapter = new customShoppingAdapter(this, rows);
            ListView listView = FindViewById<ListView>(Resource.Id.lvMalls);
            listView.Adapter = listAdapter;
            // the handler is attached only after a successful load; a failed load leaves no rows
            // to tap.
            listView.ItemClick += listView_ItemClick;
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(mallsHomeView));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("contentID", listAdapter.GetItemAtPosition(e.Position).contentID);
            // same position in _azureList, since the rows were built from it in order: position 2
            // gives the third mall's storebanid.
            intent.PutExtra("storebanid", _azureList[e.Position].storebanid);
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

    //a mall, as shopmallsapi sends it
    public class shop_Malls
    {
        /// <summary>
        /// the id, turned into text for the row and passed on as contentID.
        /// </summary>
        public int compid { get; set; }
        public string shoptitle { get; set; }
        public string shoparea { get; set; }
        public string appRestImageurl { get; set; }
        public string storebanid { get; set; }
        /// <summary>
        /// the mall's coordinates, from which calculateDistance works out the shown distance.
        /// </summary>
        public double locLat { get; set; }
        public double locLong { get; set; }
    }
}
