/*
 * Shows a paged, filterable list of night-life venues on Android and opens a detail screen for the
 * venue the user taps. The venues come from an Azure Mobile Services custom API. OnCreate
 * normalises the static area and alpha filters, checks connectivity and calls getList. getList
 * posts the filters and the current paging window, copies up to listCount.incCount results, and
 * either replaces or extends the static _azureList. displayList turns that list into
 * nightLifeContentList rows with a distance text, binds them through the nightLifeBarsList
 * adapter, sizes the ad banner and filter buttons, and dismisses the progress dialog; scrolling to
 * the last loaded row moves the listCount window forward and repeats the fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Android.Webkit;
using UrlImageViewHelper;

using Microsoft.WindowsAzure.MobileServices;

using System.Net.Http;

namespace lorveNix
{
    /// <summary>
    /// Activity whose filter, heading and paging state is kept in public static fields, so the
    /// values outlive a single instance and can be assigned before the activity is started.
    /// </summary>
    [Activity(Label = "Night Life")]
    public class nightLifeList : Activity
    {
        /// <summary>
        /// Sub-category sent as nlSub to the club API; getList turns null into an empty string
        /// before building either request.
        /// </summary>
        public static string nightLifeType;
        /// <summary>
        /// Chooses the API: PubBar, SportsBar and outdoorBar go to nightlifeapi, and any other
        /// value, null included, goes to nightclubsapi.
        /// </summary>
        public static string nightLifeHeadType;

        /// <summary>
        /// Area filter; OnCreate maps null, empty and "Area - All" to an empty string, which
        /// getList sends as searchArea.
        /// </summary>
        public static string area;
        /// <summary>
        /// Letter filter, normalised the same way as area: null, empty and "A - Z" all become an
        /// empty string.
        /// </summary>
        public static string alpha;

        /// <summary>
        /// Assigned to the activity title in OnCreate, before any data is loaded.
        /// </summary>
        public static string Heading;
        /// <summary>
        /// Read by OnBackPressed to pick the section that the home screen opens with.
        /// </summary>
        public static string isfrom;

        /// <summary>
        /// Progress dialog shown while a page loads; each new load replaces it, and displayList or
        /// a failed fetch dismisses it.
        /// </summary>
        ProgressDialog _progDialog;

        public static int totalListCount;
        /// <summary>
        /// All rows loaded so far across pages. The first page (startCount 0) replaces this list
        /// and later pages append to it, so it grows with each scroll-triggered fetch.
        /// </summary>
        public static List<nightlife> _azureList;

        /// <summary>
        /// Scratch list that holds the page just copied from the API, and in displayList a
        /// reference to _azureList.
        /// </summary>
        public List<nightlife> nLifeList;
        
        /// <summary>
        /// Adapter rebuilt on each displayList call; item clicks read their row back through it.
        /// </summary>
        private nightLifeBarsList listAdapter;
        /// <summary>
        /// Rows built from _azureList for the adapter, one per venue and in the same order, so list
        /// positions match indexes here.
        /// </summary>
        public List<nightLifeContentList> _contentName;

        /// <summary>
        /// Captions for the filter buttons, set in OnCreate from the normalised filters.
        /// </summary>
        string btnAreaText;
        string btnAlphaText;
        /// <summary>
        /// Set after the first displayList so the filter button lambdas are attached only once per
        /// instance. Lambdas cannot be removed with -=, and displayList runs again after every
        /// page.
        /// </summary>
        bool filtersAttached;

        /// <summary>
        /// Sets up the screen and starts the first load. The filters are normalised before getList
        /// runs because getList calls Replace on area and alpha, which would throw on null.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Mobile Services platform support before any API call is made through
            // splashActivity.MobileService.
            CurrentPlatform.Init();

            SetContentView(Resource.Layout.nightLifeList);

            // Uses whatever Heading held when the activity was created; a null Heading leaves the
            // title empty.
            this.Title = Heading;

            //Create and start action bar
            actionBarHandler _actionBar = new actionBarHandler(this);

            // Shown before the connectivity check; every path out of the load ends by dismissing
            // it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //Check for App resume
            resumeService _resume = new resumeService(this);
            _resume.onCreate();

            // Both placeholder captions and missing values collapse to an empty filter; for
            // example, area "Area - All" gives button text "Area" and sends searchArea "".
            if (area == "" || area == "Area - All" || area == null)
            {
                btnAreaText = "Area";
                area = "";
            }
            else
            {
                btnAreaText = area;
            }

            if (alpha == "" || alpha == "A - Z" || alpha == null)
            {
                btnAlphaText = "A - Z";
                alpha = "";
            }
            else
            {
                btnAlphaText = alpha;
            }

            checkInternet _net = new checkInternet();

            // Without a connection no request is made; the dialog is closed and a connection
            // message is shown instead.
            bool connectStatus = _net.isInetPerfect(this, "connectivity");
            if (connectStatus)
            {
                getList();
            }
            else
            {
                _progDialog.Dismiss();
                _net.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Async void, so the activity does not wait for it. Request failures are caught inside,
        /// which dismisses the dialog and shows the connection message without changing the list.
        /// </summary>
        private async void getList()
        {
            // Bar types use nightlifeapi without a sub-type; every other head type uses
            // nightclubsapi and also sends nlSub.
            if ((nightLifeHeadType == "PubBar") || (nightLifeHeadType == "SportsBar") || (nightLifeHeadType == "outdoorBar"))
            {
                if (nightLifeType == null)
                {
                    nightLifeType = "";
                }

                // Single quotes in the text values are doubled before sending. The startno and
                // endno values give the paging window from listCount, and the current coordinates
                // come from main.
                Dictionary<string, string> inParamsNightBars = new Dictionary<string, string>() {
                                        { "nlType", nightLifeHeadType.Replace("'","''") },
                                        { "curlat", main._currentLatitude.ToString() },
                                        { "curlong", main._currentLongitude.ToString() },
                                        { "startno", listCount.startCount.ToString() },
                                        { "endno", listCount.endCount.ToString() },
                                        { "searchArea", area.Replace("'","''") },
                                        { "searchAlpha", alpha.Replace("'","''") }
                };

                //Fetch db record
                IEnumerable<nightlife> nightLifeQueryItems;
                // If the call throws, the method returns here, so the list, paging switch and
                // dialog state from before the fetch stay as they were apart from the dismissed
                // dialog.
                try { nightLifeQueryItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<nightlife>>("nightlifeapi", HttpMethod.Post, inParamsNightBars); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

                // An empty page turns off scroll paging, so reaching the end of the list no longer
                // requests more; any non-empty page turns it back on.
                if (nightLifeQueryItems.Count() == 0)
                {
                    listCount.enableAutoScrollLoad = false;
                }
                else
                {
                    listCount.enableAutoScrollLoad = true;
                }

                nLifeList = new List<nightlife>();
                // Copies at most incCount results field by field. When the API returns fewer,
                // ElementAt throws for the first missing index; the exception is written to the
                // console and break ends the copy. For example, incCount 10 with 4 results keeps 4
                // items.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        nightlife item = new nightlife();
                        item.ID = nightLifeQueryItems.ElementAt(i).ID;
                        item.restrId = nightLifeQueryItems.ElementAt(i).restrId;
                        item.restrName = nightLifeQueryItems.ElementAt(i).restrName;
                        item.restLogoImageURL = nightLifeQueryItems.ElementAt(i).restLogoImageURL;
                        item.restDescription = nightLifeQueryItems.ElementAt(i).restDescription;
                        item.restContacts = nightLifeQueryItems.ElementAt(i).restContacts;
                        item.restCuisine = nightLifeQueryItems.ElementAt(i).restCuisine;
                        item.restHours = nightLifeQueryItems.ElementAt(i).restHours;
                        item.restDeals = nightLifeQueryItems.ElementAt(i).restDeals;
                        item.restLocation = nightLifeQueryItems.ElementAt(i).restLocation;
                        item.restArea = nightLifeQueryItems.ElementAt(i).restArea;
                        item.Tel_No = nightLifeQueryItems.ElementAt(i).Tel_No;
                        item.Fax_No = nightLifeQueryItems.ElementAt(i).Fax_No;
                        item.restEmail = nightLifeQueryItems.ElementAt(i).restEmail;
                        item.restAltEmail = nightLifeQueryItems.ElementAt(i).restAltEmail;
                        item.restGMapIframe = nightLifeQueryItems.ElementAt(i).restGMapIframe;
                        item.IsClient = nightLifeQueryItems.ElementAt(i).IsClient;
                        item.IsVerified = nightLifeQueryItems.ElementAt(i).IsVerified;
                        item.priorityNo = nightLifeQueryItems.ElementAt(i).priorityNo;
                        item.sideImage = nightLifeQueryItems.ElementAt(i).sideImage;
                        item.IsMobClient = nightLifeQueryItems.ElementAt(i).IsMobClient;
                        item.Mob_priorityno = nightLifeQueryItems.ElementAt(i).Mob_priorityno;
                        item.appRestImageurl = nightLifeQueryItems.ElementAt(i).appRestImageurl;
                        item.locLat = nightLifeQueryItems.ElementAt(i).locLat;
                        item.locLong = nightLifeQueryItems.ElementAt(i).locLong;
                        item.restwebsite = nightLifeQueryItems.ElementAt(i).restwebsite;
                        item.bannerImage = nightLifeQueryItems.ElementAt(i).bannerImage;
                        item.bannerLinkURL = nightLifeQueryItems.ElementAt(i).bannerLinkURL;
                        item.HappyHrs = nightLifeQueryItems.ElementAt(i).HappyHrs;
                        nLifeList.Add(item);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        break;
                    }
                }

                // A startCount above zero means a later page, so its items extend the accumulated
                // list; a startCount of 0, as set by reset, replaces it.
                if (listCount.startCount > 0)
                {
                    _azureList.AddRange(nLifeList);
                }
                else
                {
                    _azureList = nLifeList;
                }

                // A new list is assigned so the next page does not write into the list now held by
                // _azureList.
                nLifeList = new List<nightlife>();
                displayList();
            }
            else
            {
                if (nightLifeType == null)
                {
                    nightLifeType = "";
                }
                    
                // Same request as the bar branch plus nlSub; here nlType and nlSub are sent
                // without quote doubling.
                Dictionary<string, string> inParamsNightClubs = new Dictionary<string, string>() {
                                            { "nlType", nightLifeHeadType },
                                            { "nlSub", nightLifeType },
                                            { "curlat", main._currentLatitude.ToString() },
                                            { "curlong", main._currentLongitude.ToString() },
                                            { "startno", listCount.startCount.ToString() },
                                            { "endno", listCount.endCount.ToString() },
                                            { "searchArea", area.Replace("'","''") },
                                            { "searchAlpha", alpha.Replace("'","''") }
                };

                IEnumerable<nightlife> nightLifeQueryItems;
                try { nightLifeQueryItems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<nightlife>>("nightclubsapi", HttpMethod.Post, inParamsNightClubs); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

                // Same paging switch as the bar branch: an empty page stops scroll loading.
                if (nightLifeQueryItems.Count() == 0)
                {
                    listCount.enableAutoScrollLoad = false;
                }
                else
                {
                    listCount.enableAutoScrollLoad = true;
                }

                nLifeList = new List<nightlife>();
                // Same capped copy as the bar branch, stopping at incCount items or at the end of
                // the results, whichever comes first.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        nightlife item = new nightlife();
                        item.ID = nightLifeQueryItems.ElementAt(i).ID;
                        item.restrId = nightLifeQueryItems.ElementAt(i).restrId;
                        item.restrName = nightLifeQueryItems.ElementAt(i).restrName;
                        item.restLogoImageURL = nightLifeQueryItems.ElementAt(i).restLogoImageURL;
                        item.restDescription = nightLifeQueryItems.ElementAt(i).restDescription;
                        item.restContacts = nightLifeQueryItems.ElementAt(i).restContacts;
                        item.restCuisine = nightLifeQueryItems.ElementAt(i).restCuisine;
                        item.restHours = nightLifeQueryItems.ElementAt(i).restHours;
                        item.restDeals = nightLifeQueryItems.ElementAt(i).restDeals;
                        item.restLocation = nightLifeQueryItems.ElementAt(i).restLocation;
                        item.restArea = nightLifeQueryItems.ElementAt(i).restArea;
                        item.Tel_No = nightLifeQueryItems.ElementAt(i).Tel_No;
                        item.Fax_No = nightLifeQueryItems.ElementAt(i).Fax_No;
                        item.restEmail = nightLifeQueryItems.ElementAt(i).restEmail;
                        item.restAltEmail = nightLifeQueryItems.ElementAt(i).restAltEmail;
                        item.restGMapIframe = nightLifeQueryItems.ElementAt(i).restGMapIframe;
                        item.IsClient = nightLifeQueryItems.ElementAt(i).IsClient;
                        item.IsVerified = nightLifeQueryItems.ElementAt(i).IsVerified;
                        item.priorityNo = nightLifeQueryItems.ElementAt(i).priorityNo;
                        item.sideImage = nightLifeQueryItems.ElementAt(i).sideImage;
                        item.IsMobClient = nightLifeQueryItems.ElementAt(i).IsMobClient;
                        item.Mob_priorityno = nightLifeQueryItems.ElementAt(i).Mob_priorityno;
                        item.appRestImageurl = nightLifeQueryItems.ElementAt(i).appRestImageurl;
                        item.locLat = nightLifeQueryItems.ElementAt(i).locLat;
                        item.locLong = nightLifeQueryItems.ElementAt(i).locLong;
                        item.restwebsite = nightLifeQueryItems.ElementAt(i).restwebsite;
                        item.bannerImage = nightLifeQueryItems.ElementAt(i).bannerImage;
                        item.bannerLinkURL = nightLifeQueryItems.ElementAt(i).bannerLinkURL;
                        item.HappyHrs = nightLifeQueryItems.ElementAt(i).HappyHrs;
                        nLifeList.Add(item);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        break;
                    }
                }

                if (listCount.startCount > 0)
                {
                    _azureList.AddRange(nLifeList);
                }
                else
                {
                    _azureList = nLifeList;
                }
                
                nLifeList = new List<nightlife>();
                displayList();
            }

        }

        /// <summary>
        /// Rebuilds the whole row list from _azureList after each page and rebinds the ListView. It
        /// also sets up the banner and the filter buttons, and closes the progress dialog last.
        /// </summary>
        private void displayList()
        {
            nLifeList = _azureList;

            _contentName = new List<nightLifeContentList>();

            //Add the list.

            nightLifeContentList contentItem = new nightLifeContentList();

            // Each venue becomes one row with its name, its id as text, icon URL, area and
            // distance. Because appRestImageurl falls back to a default path, nlIcon is never just
            // the server prefix.
            foreach (lorveNix.nightlife dr in nLifeList)
            {
                contentItem = new nightLifeContentList();

                contentItem.nlCntName = dr.restrName;
                contentItem.nlCntID = Convert.ToString(dr.restrId);
                contentItem.nlIcon = splashActivity.fileServerURL + dr.appRestImageurl;

                contentItem.nlAreas = dr.restArea;

                // Distance from the venue coordinates: strDistance is the text shown in the row,
                // and intDistance is the whole number used to compare rows and to decide whether
                // they are equal.
                calculateDistance _distance = new calculateDistance(dr.locLat, dr.locLong);
                contentItem.contentKms = _distance.strDistance();
                contentItem.contentNoKms = _distance.intDistance();

                _contentName.Add(contentItem);

            }

            // A new adapter over the full list shows the rows from the top again, which is why the
            // selection below moves back to the newly loaded rows.
            listAdapter = new nightLifeBarsList(this, _contentName);

            ListView listView = FindViewById<ListView>(Resource.Id.nightLifebarsList);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one subscription, even though this method runs
            // after every page.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            // After a page loads, moves to position startCount - 1. For example, with incCount 10,
            // after the window 11 to 20 is fetched the list jumps to position 10, the first row of
            // that window.
            if (listCount.enableAutoScrollLoad)
            {
                listView.SetSelection(listCount.startCount - 1);
            }

            //Ad Banner
            string adLocation = "Night1";

            bool isTab = false;

            WebView _adBanner = FindViewById<WebView>(Resource.Id.advertisement);

            int height;
            int width;
            DisplayMetrics dm = Resources.DisplayMetrics;        
            width = dm.WidthPixels; 
            height = dm.HeightPixels;
            float density = Resources.DisplayMetrics.Density; 
            // Banner height is 90 density-independent units converted to pixels and rounded;
            // density 2.0 gives 90 * 2 + 0.5 = 180.5, stored as 180.
            _adBanner.LayoutParameters.Height = (int) (90f * density + 0.5f);

            // Low density with a large screen counts as a tablet and gets a fixed 160-pixel
            // banner. For example, density 1.0 at 800 x 1280 qualifies, while density 2.0 at 1080
            // x 1920 does not.
            if ((density < 1.5) && (width >= 700) && (height >= 950))
            {
                isTab = true;
                _adBanner.LayoutParameters.Height = 160;
            }

            adBannerHandler _adBannerObject = new adBannerHandler();

            // Requests the link for the "Night1" slot before choosing the tablet or phone banner
            // display.
            _adBannerObject.getAdbannerlink(adLocation);
            string getAdvert = adBannerHandler.bannerLinkURL;

            if (isTab) {
                _adBannerObject.showTabAdBanner(this, _adBanner, adLocation);
            }
            else {
                _adBannerObject.showAdBanner(this, _adBanner, adLocation);
            }


            Button btnArea = FindViewById<Button>(Resource.Id.optionArea);
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Each filter button takes 28 per cent of the screen width, with the integer division
            // done first; 1080 pixels gives 10 * 28 = 280, and 1050 also gives 280 rather than
            // 294.
            btnArea.LayoutParameters.Width = (width / 100) * 28;

            // Opens the shared search screen for the area field. Paging is switched off first, so
            // scrolling this list cannot start a fetch while the search screen is in use.
            if (!filtersAttached)
            btnArea.Click += (object e, EventArgs o) => {
                listCount.enableAutoScrollLoad = false;

                seacrhRentAirlinesTravel.searchType = "NIGHT";
                seacrhRentAirlinesTravel.searchsubType = nightLifeHeadType;

                seacrhRentAirlinesTravel.searchField = "area";

                this.StartActivity(typeof(seacrhRentAirlinesTravel));
            };

            View btnReset = FindViewById<Button>(Resource.Id.optionReset);
            btnReset.LayoutParameters.Width = (width / 100) * 28;

            if (!filtersAttached)
            btnReset.Click += (object e, EventArgs o) => {

                // Reset zeroes the paging window and clears both filters, then starts a fresh
                // instance of this activity whose OnCreate reads the cleared static values.
                // startCount 0 makes that load replace _azureList instead of appending.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;

                area = "";
                alpha = "";

                Intent intent = new Intent();
                intent.SetClass(this, typeof(nightLifeList));
                intent.AddFlags(ActivityFlags.NewTask);
                intent.PutExtra("searchArea", "");
                intent.PutExtra("searchAlpha", "");
                this.StartActivity(intent);

            };

            Button btnAlpha = FindViewById<Button>(Resource.Id.optionAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (width / 100) * 28;

            // Works like the area button, but for the letter filter.
            if (!filtersAttached)
            btnAlpha.Click += (object e, EventArgs o) => {

                listCount.enableAutoScrollLoad = false;

                seacrhRentAirlinesTravel.searchType = "NIGHT";
                seacrhRentAirlinesTravel.searchsubType = nightLifeHeadType;

                seacrhRentAirlinesTravel.searchField = "alpha";

                this.StartActivity(typeof(seacrhRentAirlinesTravel));
            };

            // Marks the lambdas as attached and ends the loading indicator now that the list is
            // shown.
            filtersAttached = true;
            _progDialog.Dismiss();

        }

        //On ScrollView buttom load next batch
        private void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // Fires when the last visible row is the last row of the current window, e.g. endCount
            // 10 and last visible position 9. The window then moves by incCount: endCount 10 with
            // incCount 10 gives startCount 11 and endCount 20. The enableAutoScrollLoad check
            // stops requests after an empty page or once a filter button has been used.
            if (e.View.LastVisiblePosition + 1 == listCount.endCount)
            {
                if (listCount.enableAutoScrollLoad)
                {
                    // A new dialog replaces the field for this load; displayList or a failed fetch
                    // closes it.
                    _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

                    listCount.startCount = listCount.endCount + 1;
                    listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                    getList();
                }
            }
        }

        //On List Item Click
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Reads the row from the adapter through GetItemAtPosition, since GetItem returns only
            // the position.
            nightLifeContentList contentListItem = this.listAdapter.GetItemAtPosition(e.Position);

            Intent _nightLifeDetailActivity = new Intent();
            // Starts the loading indicator task, then launches the detail screen with the venue id
            // and the fixed heading.
            loadingAsyncClass intentLoadAsync = new loadingAsyncClass(this, activitySpinner._loadingText);
            intentLoadAsync.Execute();
            _nightLifeDetailActivity.SetClass(this, typeof(nightLifeView));
            _nightLifeDetailActivity.AddFlags(ActivityFlags.NewTask);
            _nightLifeDetailActivity.PutExtra("contentID", contentListItem.nlCntID);
            _nightLifeDetailActivity.PutExtra("Heading", "Night Life");
            this.StartActivity(_nightLifeDetailActivity);
        }

        //button - previous page
        public override void OnBackPressed()
        {
            // After the default back handling, opens the home screen with a section type taken
            // from isfrom: "Night Life" when isfrom is exactly that value, and "Eating Out" in
            // every other case, null included.
            base.OnBackPressed();

            //Check for App resume
            resumeService _resume = new resumeService(this);
            _resume.onBack();


            Intent intentMenu = new Intent();

            intentMenu.SetClass(this, typeof(commonHome));
            intentMenu.AddFlags(ActivityFlags.NewTask);


            if (isfrom == "Night Life")
            {
                intentMenu.PutExtra("sectionType", "Night Life");
            }
            else
            {
                intentMenu.PutExtra("sectionType", "Eating Out");
            }

            this.StartActivity(intentMenu);
        }

        /// <summary>
        /// Each lifecycle callback runs the base step first, then forwards to a new resumeService
        /// created for this activity.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            resumeService _resume = new resumeService(this);
            _resume.onResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
            resumeService _resume = new resumeService(this);
            _resume.onPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            resumeService _resume = new resumeService(this);
            _resume.onStop();
        }
    }

    /// <summary>
    /// Record returned by both APIs. Most string getters turn null or empty into "", so readers
    /// need no null checks; the logo and image URLs fall back to default relative paths instead.
    /// </summary>
    public class nightlife
    {
        private string _Logo;
        private string _Title;
        private string _desc;
        private string _contact;
        private string _fulldesc;
        private string _hours;
        private string _HappyHrs;
        private string _restwebsite;
        private string _deals;
        private string _Location;
        private string _restArea;
        private string _contentfaxno;
        private string _telNo;
        private string _shopemail;
        private string _shopaltemail;
        private string _shopGmapframe;
        private bool _isverified;
        private bool _isclient;
        private string _priorityNo;
        private string _sideimage;
        private bool _ismobclient;
        private Int32 _mobpriorityno;
        private string _mobrestimageurl;
        private string _restimageurl;
        private double _loclat;
        private double _loclong;
        
        public string ID { get; set; }
        public int restrId { get; set; }
        public string restLogoImageURL
        {
            get {
                // A missing logo yields a default relative path rather than an empty string.
                if (string.IsNullOrEmpty(this._Logo))
                {
                    return "/images/lanmeNix_logo.png";
                }
                else
                {
                    return this._Logo;
                }
            }
            set {
                this._Logo = value;
            }
        }
        public string restrName
        {
            get {
                if (string.IsNullOrEmpty(this._Title))
                {
                    return "";
                }
                else
                {
                    return this._Title;
                }
            }
            set
            {
                this._Title = value;
            }
        }
        public string restDescription
        {
            get {
                if (string.IsNullOrEmpty(this._desc))
                {
                    return "";
                }
                else
                {
                    return this._desc;
                }
            }
            set {
                this._desc = value;
            }
        }
        public string restContacts
        {
            get {
                if (string.IsNullOrEmpty(this._contact))
                {
                    return "";
                }
                else
                {
                    return this._contact;
                }
            }
            set
            {
                this._contact = value;
            }
        }
        public string restCuisine
        {
            get {
                if (string.IsNullOrEmpty(this._fulldesc))
                {
                    return "";
                }
                else
                {
                    return this._fulldesc;
                }
            }
            set {
                this._fulldesc = value;
            }
        }
        public string restHours
        {
            get {
                if (string.IsNullOrEmpty(this._hours))
                {
                    return "";
                }
                else
                {
                    return this._hours;
                }
            }
            set {
                this._hours = value;
            }
        }
        public string HappyHrs
        {
            get {
                if (string.IsNullOrEmpty(this._HappyHrs))
                {
                    return "";
                }
                else
                {
                    return this._HappyHrs;
                }
            }
            set
            {
                this._HappyHrs = value;
            }
        }
        public string restwebsite
        {
            get {
                if (string.IsNullOrEmpty(this._restwebsite))
                {
                    return "";
                }
                else
                {
                    return this._restwebsite;
                }
            }
            set {
                this._restwebsite = value;
            }
        }
        public string restDeals
        {
            get {
                if (string.IsNullOrEmpty(this._deals))
                {
                    return "";
                }
                else
                {
                    return this._deals;
                }
            }
            set {
                this._deals = value;
            }
        }
        public string restLocation
        {
            get {
                if (string.IsNullOrEmpty(this._Location))
                {
                    return "";
                }
                else
                {
                    return this._Location;
                }
            }
            set {
                this._Location = value;
            }
        }
        public string restArea
        {
            get {
                if (string.IsNullOrEmpty(this._restArea))
                {
                    return "";
                }
                else
                {
                    return this._restArea;
                }
            }
            set {
                this._restArea = value;
            }
        }
        public string Fax_No
        {
            get {
                if (string.IsNullOrEmpty(this._contentfaxno))
                {
                    return "";
                }
                else
                {
                    return this._contentfaxno;
                }
            }
            set
            {
                this._contentfaxno = value;
            }
        }
        public string Tel_No
        {
            get {
                if (string.IsNullOrEmpty(this._telNo))
                {
                    return "";
                }
                else
                {
                    return this._telNo;
                }
            }
            set {
                this._telNo = value;
            }
        }
        public string restEmail
        {
            get {
                if (string.IsNullOrEmpty(this._shopemail))
                {
                    return "";
                }
                else
                {
                    return this._shopemail;
                }
            }
            set {
                this._shopemail = value;
            }
        }
        public string restAltEmail
        {
            get {
                if (string.IsNullOrEmpty(this._shopaltemail))
                {
                    return "";
                }
                else
                {
                    return this._shopaltemail;
                }
            }
            set {
                this._shopaltemail = value;
            }
        }
        public string restGMapIframe
        {
            get {
                if (string.IsNullOrEmpty(this._shopGmapframe))
                {
                    return "";
                }
                else
                {
                    return this._shopGmapframe;
                }
            }
            set {
                this._shopGmapframe = value;
            }
        }
        /// <summary>
        /// The getter returns the stored flag unchanged, false when never set.
        /// </summary>
        public bool IsVerified
        {
            get {
                if (this._isverified == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set {
                this._isverified = value;
            }
        }
        public bool IsClient
        {
            get {
                if (this._isclient == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set {
                this._isclient = value;
            }
        }
        /// <summary>
        /// Only null is replaced here; an empty string is returned as it is.
        /// </summary>
        public string priorityNo
        {
            get {
                if (this._priorityNo == null)
                {
                    return "";
                }
                else
                {
                    return this._priorityNo;
                }
            }
            set {
                this._priorityNo = value;
            }
        }
        public string sideImage
        {
            get {
                if (string.IsNullOrEmpty(this._sideimage))
                {
                    return "";
                }
                else
                {
                    return this._sideimage;
                }
            }
            set {
                this._sideimage = value;
            }
        }
        public bool IsMobClient
        {
            get {
                if (this._ismobclient == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set {
                this._ismobclient = value;
            }
        }
        public Int32 Mob_priorityno
        {
            get {
                return this._mobpriorityno;
            }
            set
            {
                this._mobpriorityno = value;
            }
        }
        /// <summary>
        /// displayList appends this value to splashActivity.fileServerURL for the row icon, so a
        /// missing value still yields a default image path.
        /// </summary>
        public string appRestImageurl
        {
            get {
                if (string.IsNullOrEmpty(this._mobrestimageurl))
                {
                    return "/images/applanmeNix.png";
                }
                else
                {
                    return this._mobrestimageurl;
                }
            }
            set {
                this._mobrestimageurl = value;
            }
        }
        public string restImageurl
        {
            get {
                if (string.IsNullOrEmpty(this._restimageurl))
                {
                    return "/images/applanmeNix.png";
                }
                else
                {
                    return this._restimageurl;
                }
            }
            set {
                this._restimageurl = value;
            }
        }
        /// <summary>
        /// Coordinates default to 0 when not set, and calculateDistance reads them for each row.
        /// </summary>
        public double locLat
        {
            get {
                return this._loclat;
            }
            set {
                this._loclat = value;
            }
        }
        public double locLong
        {
            get {
                return this._loclong;
            }
            set {
                this._loclong = value;
            }
        }
        public string bannerImage { get; set; }
        public string bannerLinkURL { get; set; }
    }

    /// <summary>
    /// Row data for the list. Equality, hash code and default ordering all use only contentNoKms.
    /// Two venues at the same whole-number distance therefore compare and hash as equal, and
    /// sorting orders rows by distance.
    /// </summary>
    public class nightLifeContentList : IEquatable<nightLifeContentList>, IComparable<nightLifeContentList>
    {
        public string nlCntName { get; set; }
        public string nlCntID { get; set; }
        public string nlAreas { get; set; }
        public string nlIcon { get; set; }
        public int contentNoKms { get; set; }
        public string contentKms { get; set; }

        /// <summary>
        /// Null or any object of another type gives false; otherwise the call goes to the typed
        /// Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            nightLifeContentList objAsPart = obj as nightLifeContentList;
            if (objAsPart == null)
                return false;
            else
                return Equals(objAsPart);
        }

        /// <summary>
        /// Plain string comparison of two names; name1 must not be null, since CompareTo is called
        /// on it.
        /// </summary>
        public int SortByNameAscending(string name1, string name2)
        {
            return name1.CompareTo(name2);
        }

        // Default comparer: by distance.
        public int CompareTo(nightLifeContentList comparePart)
        {
            // A null value means that this object is greater.
            if (comparePart == null)
                return 1;
            else

                return this.contentNoKms.CompareTo(comparePart.contentNoKms);
        }
        /// <summary>
        /// The whole-number distance serves as the hash, so it matches Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return contentNoKms;
        }
        public bool Equals(nightLifeContentList other)
        {
            if (other == null) return false;
            return (this.contentNoKms.Equals(other.contentNoKms));
        }
    }

    /// <summary>
    /// Adapter for the ListView over the row list it was given; Count follows that list's length.
    /// </summary>
    class nightLifeBarsList : BaseAdapter
    {
        Activity nlContext;
        List<nightLifeContentList> nlItems;

        public nightLifeBarsList(Activity nlContext, List<nightLifeContentList> nlItems)
        {
            this.nlContext = nlContext;
            this.nlItems = nlItems;
        }
        public override int Count
        {
            get { return nlItems.Count; }
        }
        /// <summary>
        /// Returns the position rather than the row; callers that need the row use
        /// GetItemAtPosition.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        //Set Inner List Item Design
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //check if a view was passed in
            nightLifeContentList item = nlItems[position];
            // Reuses a recycled row view when the ListView supplies one, and inflates the row
            // layout only when it does not. Every field is then set again, so no value from the
            // recycled row remains.
            View view = convertView;
            if (view == null) // no view to re-use, create new
                view = nlContext.LayoutInflater.Inflate(Resource.Layout.nightLifebarsListRow, null);

            //Title
            view.FindViewById<TextView>(Resource.Id.nightLifebarsListTitle).SetText(item.nlCntName, TextView.BufferType.Normal);

            //Areas
            view.FindViewById<TextView>(Resource.Id.nightLifebarLocation).SetText(item.nlAreas, TextView.BufferType.Normal);

            // To Display Logo
            //Image
            ImageView alogo = view.FindViewById<ImageView>(Resource.Id.nightLifebarsListImage);
            // Sets a 60 by 60 maximum before loading the icon from its URL through
            // UrlImageViewHelper.
            alogo.SetMaxHeight(60);
            alogo.SetMaxWidth(60);
            alogo.SetUrlDrawable(item.nlIcon);

            // To Display Kms

            view.FindViewById<TextView>(Resource.Id.nightLifebarDistance).SetText(item.contentKms, TextView.BufferType.Normal);

            RelativeLayout nlListStrip = view.FindViewById<RelativeLayout>(Resource.Id.nightLifebarListContent);

            // Alternating strip colours: odd positions are white and even positions grey, so
            // position 0 is grey and position 1 is white.
            if ((position % 2) != 0)
            {
                nlListStrip.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                nlListStrip.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            return view;
        }
        /// <summary>
        /// Indexes the list directly, so a position outside 0 to Count - 1 throws.
        /// </summary>
        public nightLifeContentList GetItemAtPosition(int position)
        {
            return nlItems[position];
        }
    }
}
