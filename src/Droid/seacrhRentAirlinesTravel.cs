/*
 * Shows a list of areas or letters for one of several listing screens and hands the chosen value
 * back to that screen. OnCreate saves and zeroes the shared listCount paging counters. getList
 * then reads the current filters from the static fields of the screen that searchType selects and
 * posts them to a mobile service API. displayList turns the returned items into rows under a
 * leading label row, sizes and loads an ad banner, and dismisses the progress dialog. A tap writes
 * the row text into the target screen's static filter fields and starts that screen; a back press
 * restores the saved counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Graphics;
using Android.Net;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Runtime.Serialization;
using Android.Graphics.Drawables;
using Android.Locations;

using System.Net.Http;
using Java.Lang;
namespace lorveNix
{
    /// <summary>
    /// The request is described by static fields: searchType, searchsubType, searchField and
    /// TravelHeading. This class only reads them, apart from the empty-string defaults in getList,
    /// so they must be set before this screen starts.
    /// </summary>
    [Activity(Label = "Search")]
    public class seacrhRentAirlinesTravel : Activity
    {
        /// <summary>
        /// These are copied from listCount in OnCreate and written back in OnBackPressed, so the
        /// list screen underneath resumes paging where it stopped.
        /// </summary>
        public static int lastStartCount = 0;
        public static int lastEndCount = 0;
        /// <summary>
        /// lastArea, lastAlpha and lastType hold the filters sent in the most recent request.
        /// </summary>
        public static string lastArea = "";
        public static string lastCuisine = "";
        public static string lastAlpha = "";
        public static string lastType = "";
        /// <summary>
        /// searchType is compared as an exact string in getList and in the click handler. An
        /// unmatched value sends empty filters, and a tap then starts no screen.
        /// </summary>
        public static string searchType;
        public static string searchsubType;
        /// <summary>
        /// Only "area" and "alpha" are handled below; any other value leaves the displayed list
        /// empty.
        /// </summary>
        public static string searchField;
        List<RentAirlinesTravelseacrh> searchList;
        public static string TravelHeading;
        private ProgressDialog _progDialog;
        private eoSearchCustomLayout listAdapter = null;
        private List<eoSearchList> _contentList;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            actionBarHandler _actionBarHandler = new actionBarHandler(this);
            SetContentView(Resource.Layout.RentAirlinesTravelseacrh);

            // The dialog is dismissed at the end of displayList or in the failure path of getList.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // Clearing the restart flags keeps arrival at this screen from being taken as a return
            // from the background.
            resumeService _resumeService = new resumeService(this);
            _resumeService.onCreate();
            lastStartCount = listCount.startCount;
            lastEndCount = listCount.endCount;
            // The counters stay at zero while this screen is open; OnBackPressed puts back the
            // values saved just above.
            listCount.startCount = 0;
            listCount.endCount = 0;

            _contentList = new List<eoSearchList>();
            getList();

        }

        /// <summary>
        /// Because this is async void, OnCreate returns while the request is in flight, and the
        /// rest of the method runs when the await completes.
        /// </summary>
        async void getList()
        {
            string _txtArea = "";
            string _txtAlpha = "";
            string _txtType = "";
            // Each branch takes the filters currently set on the matching list screen; for
            // example, "Banking" reads FinanceList.area and FinanceList.alpha.
            if (searchType == "Rent a car")
            {
                _txtArea = rentacarHome.area;
                _txtAlpha = rentacarHome.alpha;
            }
            else if (searchType == "Travel")
            {
                _txtArea = TravelList.area;
                _txtAlpha = TravelList.alpha;

            }
            else if (searchType == "Book Your Flight")
            {
                _txtArea = boyoflightList.area;
                _txtAlpha = boyoflightList.alpha;

            }
            else if (searchType == "Ammusment")
            {
                _txtArea = Museums.area;
                _txtAlpha = Museums.alpha;
            }
            else if (searchType == "Day Nursery")
            {
                _txtArea = dayNurseries.area;
                _txtAlpha = dayNurseries.alpha;
            }
            else if (searchType == "Financial Legal Services")
            {
                _txtArea = finlegserList.area;
                _txtAlpha = finlegserList.alpha;
            }
            else if (searchType == "Insurance Services")
            {
                _txtArea = insurancesAll.area;
                _txtAlpha = insurancesAll.alpha;
            }
            else if (searchType == "Banking")
            {
                _txtArea = FinanceList.area;
                _txtAlpha = FinanceList.alpha;
            }
            else if (searchType == "HairNBeauty")
            {
                _txtArea = HairNbeauty_List.area;
                _txtAlpha = HairNbeauty_List.alpha;
            }
            else if (searchType == "NIGHT")
            {
                _txtArea = nightLifeList.area;
                _txtAlpha = nightLifeList.alpha;
            }
            else if (searchType == "SHOP")
            {
                _txtArea = shopCommonList.area;
                _txtAlpha = shopCommonList.alpha;
            }
            else if (searchType == "Gifts")
            {
                _txtArea = giftShop.area;
                _txtAlpha = giftShop.alpha;
            }
            // Null values become empty strings so that the Replace calls below cannot throw.
            if (string.IsNullOrEmpty(searchType))
            {
                searchType = "";
            }
            if (string.IsNullOrEmpty(searchsubType))
            {
                searchsubType = "";
            }
            if (string.IsNullOrEmpty(searchField))
            {
                searchField = "";
            }
            if (string.IsNullOrEmpty(_txtArea))
            {
                _txtArea = "";
            }
            if (string.IsNullOrEmpty(_txtAlpha))
            {
                _txtAlpha = "";
            }
            if (string.IsNullOrEmpty(_txtType))
            {
                _txtType = "";
            }

            lastArea = _txtArea;
            lastAlpha = _txtAlpha;
            lastType = _txtType;

            // Single quotes are doubled in every value; for example, an area of St John's is sent
            // as St John''s.
            Dictionary<string, string> parameters = new Dictionary<string, string> { { "searchArea", _txtArea.Replace("'", "''") }, { "searchAlpha", _txtAlpha.Replace("'", "''") }, { "section", searchType.Replace("'", "''") }, { "searchtype", searchField.Replace("'", "''") }, { "subsection", searchsubType.Replace("'", "''") } };

            IEnumerable<RentAirlinesTravelseacrhS> _seacList;
            // Any failure of the call dismisses the dialog, calls checkInternet.showMsgInternet
            // and returns before the list is filled.
            try { _seacList = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<RentAirlinesTravelseacrhS>>("seacrhrentairlinestravelapi", HttpMethod.Post, parameters); }
            catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }
            searchList = new List<RentAirlinesTravelseacrh>();
            // Only searchItem is copied from each result into the display type.
            for (int _slno = 0; _slno < _seacList.Count(); _slno++)
            {
                RentAirlinesTravelseacrh item = new RentAirlinesTravelseacrh();
                item.searchItem = _seacList.ElementAt(_slno).searchItem;
                searchList.Add(item);
            }

            displayList();
        }

        /// <summary>
        /// Runs once per getList, so the item click handler is attached once.
        /// </summary>
        void displayList()
        {
            // The first row is a fixed label. Tapping it sends that label text as the filter
            // value, the same as any other row.
            if (searchField == "area")
            {
                eoSearchList item = new eoSearchList();
                item.contentName = "Area - All";
                _contentList.Add(item);
                foreach (RentAirlinesTravelseacrh results in searchList)
                {
                    item = new eoSearchList();
                    item.contentName = results.searchItem;
                    _contentList.Add(item);
                }

            }
            else if (searchField == "alpha")
            {
                eoSearchList item = new eoSearchList();
                item.contentName = "A - Z";
                _contentList.Add(item);
                foreach (RentAirlinesTravelseacrh results in searchList)
                {
                    item = new eoSearchList();
                    item.contentName = results.searchItem;
                    _contentList.Add(item);
                }

            }
            // The adapter wraps _contentList directly, so a click position indexes that list.
            listAdapter = new eoSearchCustomLayout(this, _contentList);
            ListView _listView = FindViewById<ListView>(Resource.Id.listView1);
            _listView.Adapter = listAdapter;
            _listView.ItemClick += _listView_ItemClick;
            string adBannerName = "eosearch";
            bool _tabAds = false;
            Android.Webkit.WebView _wv = FindViewById<Android.Webkit.WebView>(Resource.Id.wvAdsEOrest);
            DisplayMetrics dm = Resources.DisplayMetrics;
            int w = dm.WidthPixels;
            int h = dm.HeightPixels;
            float dDensity = this.Resources.DisplayMetrics.Density;
            // The banner is 90 density-independent pixels converted to pixels with rounding; for
            // example, density 2.0 gives 180.5, which truncates to 180.
            _wv.LayoutParameters.Height = ((int)(90 * dDensity + 0.5f));
            // Low-density screens of at least 700 by 950 pixels get the tablet banner at a fixed
            // 160 pixels. For example, density 1.0 at 800x1280 qualifies, and density 2.0 never
            // does.
            if ((dDensity < 1.5) && (w >= 700 && h >= 950))
            {
                _tabAds = true;
                _wv.LayoutParameters.Height = 160;
            }
            adBannerHandler _adHandler = new adBannerHandler();
            // This fetches the link for the "eosearch" banner before one of the show calls below
            // displays it.
            _adHandler.getAdbannerlink(adBannerName);
            string _urlLink = adBannerHandler.bannerLinkURL;
            if (_tabAds)
            {
                _adHandler.showTabAdBanner(this, _wv, adBannerName);
            }
            else
            {
                _adHandler.showAdBanner(this, _wv, adBannerName);
            }
            _progDialog.Dismiss();
        }

        /// <summary>
        /// The row text goes into the area or alpha field of the screen that searchType names,
        /// depending on searchField, and that screen is then started.
        /// </summary>
        private void _listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Position 0 is the leading label row added in displayList.
            eoSearchList _info = listAdapter.GetItemAtPosition(e.Position);
            Intent nextActivity = new Intent();
            if (searchType == "Rent a car")
            {
                if (searchField == "area")
                {
                    rentacarHome.area = _info.contentName;
                }
                else if (searchField == "alpha")
                {
                    rentacarHome.alpha = _info.contentName;
                }
                StartActivity(typeof(rentacarHome));
            }
            else if (searchType == "Book Your Flight")
            {
                if (searchField == "area")
                {
                    boyoflightList.area = _info.contentName;
                }
                else if (searchField == "alpha")
                {
                    boyoflightList.alpha = _info.contentName;
                }
                StartActivity(typeof(boyoflightList));
            }
            else if (searchType == "Travel")
            {
                if (searchField == "area")
                {
                    // Travel, Financial Legal Services, Insurance Services, Banking and
                    // HairNBeauty also pass searchsubType as conType and TravelHeading as Heading.
                    TravelList.area = _info.contentName;
                    TravelList.conType = searchsubType.ToString();
                }
                else if (searchField == "alpha")
                {
                    TravelList.alpha = _info.contentName;
                    TravelList.conType = searchsubType.ToString();
                }
                TravelList.Heading = TravelHeading;
                StartActivity(typeof(TravelList));
            }
            else if (searchType == "Ammusment")
            {
                if (searchField == "area")
                {
                    Museums.area = _info.contentName;
                    // Ammusment sets a fixed conType instead of passing searchsubType.
                    Museums.conType = "Amusment Center";

                }
                else if (searchField == "alpha")
                {
                    Museums.alpha = _info.contentName;
                    Museums.conType = "Amusment Center";

                }
                StartActivity(typeof(Museums));
            }
            else if (searchType == "Day Nursery")
            {
                if (searchField == "area")
                {
                    dayNurseries.area = _info.contentName;
                }
                else if (searchField == "alpha")
                {
                    dayNurseries.alpha = _info.contentName;
                }
                StartActivity(typeof(dayNurseries));
            }
            else if (searchType == "Financial Legal Services")
            {
                if (searchField == "area")
                {
                    finlegserList.area = _info.contentName;
                    finlegserList.conType = searchsubType.ToString();

                }
                else if (searchField == "alpha")
                {
                    finlegserList.alpha = _info.contentName;
                    finlegserList.conType = searchsubType.ToString();
                }
                finlegserList.Heading = TravelHeading;
                StartActivity(typeof(finlegserList));
            }
            else if (searchType == "Insurance Services")
            {
                if (searchField == "area")
                {
                    insurancesAll.area = _info.contentName;
                    insurancesAll.conType = searchsubType.ToString();

                }
                else if (searchField == "alpha")
                {
                    insurancesAll.alpha = _info.contentName;
                    insurancesAll.conType = searchsubType.ToString();
                }
                insurancesAll.Heading = TravelHeading;
                StartActivity(typeof(insurancesAll));
            }
            else if (searchType == "Banking")
            {
                if (searchField == "area")
                {
                    FinanceList.area = _info.contentName;
                    FinanceList.conType = searchsubType.ToString();
                    // Banking and HairNBeauty clear the other filter so only the chosen area or
                    // letter applies. The other sections keep whatever the other filter held.
                    FinanceList.alpha = "";
                }
                else if (searchField == "alpha")
                {
                    FinanceList.area = "";
                    FinanceList.alpha = _info.contentName;
                    FinanceList.conType = searchsubType.ToString();
                }
                FinanceList.Heading = TravelHeading;
                StartActivity(typeof(FinanceList));
            }
            else if (searchType == "HairNBeauty")
            {
                if (searchField == "area")
                {
                    HairNbeauty_List.area = _info.contentName;
                    HairNbeauty_List.conType = searchsubType.ToString();
                    HairNbeauty_List.alpha = "";
                }
                else if (searchField == "alpha")
                {
                    HairNbeauty_List.area = "";
                    HairNbeauty_List.alpha = _info.contentName;
                    HairNbeauty_List.conType = searchsubType.ToString();
                }
                HairNbeauty_List.Heading = TravelHeading;
                StartActivity(typeof(HairNbeauty_List));
            }
            else if (searchType == "NIGHT")
            {
                if (searchField == "area")
                {
                    nightLifeList.area = _info.contentName;
                }
                else if (searchField == "alpha")
                {
                    nightLifeList.alpha = _info.contentName;
                }
                StartActivity(typeof(nightLifeList));
            }
            else if (searchType == "SHOP")
            {
                if (searchField == "area")
                {
                    shopCommonList.area = _info.contentName;
                }
                else if (searchField == "alpha")
                {
                    shopCommonList.alpha = _info.contentName;
                }
                StartActivity(typeof(shopCommonList));
            }
            else if (searchType == "Gifts")
            {
                if (searchField == "area")
                {
                    giftShop.area = _info.contentName;
                }
                else if (searchField == "alpha")
                {
                    giftShop.alpha = _info.contentName;
                }
                StartActivity(typeof(giftShop));
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
            // A new resumeService per callback is enough, since its flags live in shared
            // preferences.
            resumeService _resumeService = new resumeService(this);
            _resumeService.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onStop();
        }
        protected override void OnResume()
        {
            base.OnResume();
            resumeService _resumeService = new resumeService(this);
            // This may finish this screen and restart at the splash screen when it returns from a
            // pause without a back press.
            _resumeService.onResume();
        }
        public override void OnBackPressed()
        {
            // The back flag is set while this handler runs, before the previous screen's OnResume
            // is dispatched. The counters saved in OnCreate are restored, and auto-scroll loading
            // is re-enabled for the list underneath.
            base.OnBackPressed();
            resumeService _resumeService = new resumeService(this);
            _resumeService.onBack();
            listCount.startCount = lastStartCount;
            listCount.endCount = lastEndCount;
            listCount.enableAutoScrollLoad = true;
        }


    }

    /// <summary>
    /// The API results are deserialized into this shape, with the searchItem field filling the
    /// member.
    /// </summary>
    [DataContract(Name = "seacrhrentairlinestravelapi")]
    public class RentAirlinesTravelseacrhS
    {
        [DataMember(Name = "searchItem")]
        public string searchItem;
    }

    /// <summary>
    /// A plain copy of each result, which displayList reads.
    /// </summary>
    public class RentAirlinesTravelseacrh
    {
        public string searchItem;
    }
}
