/*
 * Lists gift shops of one category in a paged, scrollable Android list and opens a shop's detail
 * screen when a row is tapped. The static giftShopType picks one of several remote API calls.
 * getList posts the device location, a page window and the area and alpha filters, copies the
 * returned rows into model objects, and merges them into a static per-category list that grows
 * page by page. displayList turns that accumulated list into giftContentList rows with distances,
 * rebinds the adapter, sizes the ad banner and wires the filter buttons once. Scrolling to the
 * last row of the current page moves the shared listCount window forward and calls getList again,
 * so paging state lives in listCount and in static fields rather than in the activity instance.
 */
namespace lorveNix
{
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Widget;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Webkit;
    using Android.Content.PM;
    using Android.Util;
    using System.Linq.Expressions;
    using System.Net.Http;

    /// <summary>
    /// Locked to portrait, so the screen width used to size the filter buttons and to pick the
    /// banner layout in displayList is always the portrait width.
    /// </summary>
    [Activity(Label = "Gifts", ScreenOrientation = ScreenOrientation.Portrait)]
    public class giftShop : Activity
    {
        /// <summary>
        /// Read from the launching intent's "Heading" extra in OnCreate and passed on unchanged to
        /// the detail screen. Because it is static, it keeps the last value across activity
        /// instances.
        /// </summary>
        public static string Heading;
        /// <summary>
        /// Category key that every branch in getList and displayList compares against. It is only
        /// read in this class, so it must hold a value before the activity starts. Any value that
        /// no named branch matches, the empty string included, falls through to the common gifts
        /// API.
        /// </summary>
        public static string giftShopType;
        /// <summary>
        /// Area filter sent as searchArea, where an empty string means no filter. OnCreate turns
        /// the "Area - All" label into an empty string.
        /// </summary>
        public static string area;
        /// <summary>
        /// Alphabetic filter sent as searchAlpha. OnCreate turns the "A - Z" label into an empty
        /// string, meaning no filter.
        /// </summary>
        public static string alpha;
        /// <summary>
        /// Decides which home section OnBackPressed returns to: "Shopping", "Kids", or anything
        /// else for Gifts.
        /// </summary>
        public static string fromshopping;
        /// <summary>
        /// One dialog reference shared by OnCreate, the scroll handler, the item handler and the
        /// async load. Each show replaces the reference, and displayList or a failed request
        /// dismisses whichever dialog is current.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// The static lists named with azure hold every page fetched so far for a category. A first
        /// page (startCount 0) replaces the list and later pages are appended to it. Being static,
        /// these lists outlive the activity instance.
        /// </summary>
        public static List<T_MAS_FLORISTS> _FlowerazureList;
        /// <summary>
        /// The instance lists hold one freshly fetched page while getList copies it. They are then
        /// reset, and displayList points them at the accumulated static list.
        /// </summary>
        public List<T_MAS_FLORISTS> _FlowerList;
        public static List<T_MAS_TOYS> _toysazureList;
        public List<T_MAS_TOYS> _toysList;
        public static List<T_MAS_PERFUMES> _perfumesazureList;
        public List<T_MAS_PERFUMES> _perfumesList;
        public static List<T_MAS_PHONES> _phonesazureList;
        public List<T_MAS_PHONES> _phonesList;
        public static List<T_MAS_Gifts_pet> _petsazureList;
        public List<T_MAS_Gifts_pet> _petsList;
        public static List<shop_Jewellry> _jewelleryazureList;
        public List<shop_Jewellry> _jewelleryList;
        public static List<T_MAS_CONFECTIONERY> _confectioneryazureList;
        public List<T_MAS_CONFECTIONERY> _confectioneryList;
        public static List<T_MAS_GIFTS_COMMON> _commongiftsazureList;
        public List<T_MAS_GIFTS_COMMON> _commongiftsList;
        public static int totalListCount;
        /// <summary>
        /// Kept so the item-click handler can map a tapped position back to its giftContentList
        /// row.
        /// </summary>
        private giftShopsList listAdapter;
        /// <summary>
        /// Display rows. displayList rebuilds them on every call from the full accumulated list,
        /// not just from the newest page.
        /// </summary>
        public List<giftContentList> _contentName;
        /// <summary>
        /// Button captions: "Area" or "A - Z" when no filter is active, otherwise the filter value
        /// itself.
        /// </summary>
        private string btnAreaText;
        private string btnAlphaText;
        /// <summary>
        /// Set at the end of the first displayList call, so the three filter-button click handlers
        /// are attached once per activity instance even though displayList runs again for every
        /// page.
        /// </summary>
        private bool filtersAttached;

        /// <summary>
        /// Sets up the screen, normalises the filters and starts the first load. The title comes
        /// from the static giftShopType, not from the intent. The progress dialog shown here is
        /// dismissed later, either by displayList or by the failure paths.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services platform before getList makes any
            // InvokeApiAsync call.
            Microsoft.WindowsAzure.MobileServices.CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.giftShop);
            // Heading is taken from the intent on every create, but giftShopType is never read
            // from the intent.
            Heading = Intent.GetStringExtra("Heading");
            Title = giftShopType;
            // Shown before the connectivity check, so both outcomes below have a dialog to
            // dismiss.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            // Empty and "Area - All" both mean no filter: the caption falls back to "Area" and the
            // value sent to the server becomes empty. Any other value is shown on the button as it
            // is, so an area named Downtown becomes the caption.
            if (area == "" || area == "Area - All") { btnAreaText = "Area"; area = ""; }
            else { btnAreaText = area; }
            // Same rule for the alphabetic filter, with "A - Z" as the caption when no filter is
            // set.
            if (alpha == "" || alpha == "A - Z") { btnAlphaText = "A - Z"; alpha = ""; }
            else { btnAlphaText = alpha; }

            checkInternet ci = new checkInternet();
            // getList runs whether or not filters are set, because the filters only travel as
            // request parameters. Without connectivity the dialog is closed and the shared
            // internet message is shown, and no list is bound.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                if (area == "" && alpha == "") { getList(); }
                else { getList(); }
            }
            else
            {
                _progDialog.Dismiss();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Fetches one page for the current category and merges it into that category's static
        /// list. It is async void, so its callers, OnCreate and the scroll handler, do not wait for
        /// it. It ends by calling displayList itself, or, if the request fails, dismisses the
        /// dialog and shows the internet message. The window is listCount.startCount to endCount,
        /// and at most listCount.incCount rows are copied.
        /// </summary>
        private async void getList()
        {
            // Flowers is the only branch that doubles single quotes in contype, area and alpha
            // before sending. The other branches send these values unchanged.
            if (giftShopType == "Flowers")
            {
                // Request body with the same shape in most branches: device position from main,
                // the page window from listCount, then the category and the two filters.
                Dictionary<string, string> parameters = new Dictionary<string, string> 
                    {
                        { "curlat", main._currentLatitude.ToString() },
                        { "curlong", main._currentLongitude.ToString() },
                        { "startno", listCount.startCount.ToString() },
                        { "endno", listCount.endCount.ToString() },
                        { "contype", giftShopType.ToString().Replace("'","''") },
                        { "searchArea", area.Replace("'","''") },
                        { "searchAlpha", alpha.Replace("'","''") }
                    };

                IEnumerable<T_MAS_FLORISTS_SS> x;
                // Any exception from the call ends this load here, whether it comes from the
                // network or from deserialisation. displayList is not called for this page, so the
                // dialog is dismissed directly.
                try { x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FLORISTS_SS>>("flowerssapi", HttpMethod.Post, parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

                // An empty page turns scroll-triggered loading off, which stops the scroll handler
                // from asking for more pages. Any non-empty page turns it back on.
                if (x.Count() == 0) { listCount.enableAutoScrollLoad = false; }
                else { listCount.enableAutoScrollLoad = true; }

                // Rows are copied field by field from the server type into the model type that
                // displayList reads.
                _FlowerList = new List<T_MAS_FLORISTS>();
                // The loop runs up to incCount times and stops early through the catch, because
                // ElementAt past the end of the result throws ArgumentOutOfRangeException, which
                // is logged and breaks the loop. With incCount 10 and 4 rows returned, rows 0 to 3
                // are copied and i = 4 ends the loop. Rows beyond incCount are dropped. A failure
                // on any other field also ends the loop, dropping that row and every row after it.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        T_MAS_FLORISTS _ss = new T_MAS_FLORISTS();
                        _ss.ID = x.ElementAt(i).ID;
                        _ss.contentID = x.ElementAt(i).contentID;
                        _ss.contentType = x.ElementAt(i).contentType;
                        _ss.contentName = x.ElementAt(i).contentName;
                        _ss.contentDescription = x.ElementAt(i).contentDescription;
                        _ss.contentImageURL = x.ElementAt(i).contentImageURL;
                        _ss.contentLogoImageURL = x.ElementAt(i).contentLogoImageURL;
                        _ss.contentHours = x.ElementAt(i).contentHours;
                        _ss.contentDeals = x.ElementAt(i).contentDeals;
                        _ss.contentEmail = x.ElementAt(i).contentEmail;
                        _ss.contentAltEmail = x.ElementAt(i).contentAltEmail;
                        _ss.contentTelNo = x.ElementAt(i).contentTelNo;
                        _ss.contentTelNo2 = x.ElementAt(i).contentTelNo2;
                        _ss.contentFaxNo = x.ElementAt(i).contentFaxNo;
                        _ss.contentVenue = x.ElementAt(i).contentVenue;
                        _ss.contentLocation = x.ElementAt(i).contentLocation;
                        _ss.contentArea = x.ElementAt(i).contentArea;
                        _ss.contentGMapIframe = x.ElementAt(i).contentGMapIframe;
                        _ss.priorityNo = x.ElementAt(i).priorityNo;
                        _ss.IsVerified = x.ElementAt(i).IsVerified;
                        _ss.IsClient = x.ElementAt(i).IsClient;
                        _ss.sideimage = x.ElementAt(i).sideimage;
                        _ss.bannerimage = x.ElementAt(i).bannerimage;
                        _ss.bannerlinkURL = x.ElementAt(i).bannerlinkURL;
                        _ss.contentWeb = x.ElementAt(i).contentWeb;
                        _ss.IsMobClient = x.ElementAt(i).IsMobClient;
                        _ss.Mob_priorityNo = x.ElementAt(i).Mob_priorityNo;
                        _ss.appcontentImageURL = x.ElementAt(i).appcontentImageURL;
                        _ss.appcontentHours = x.ElementAt(i).appcontentHours;
                        _ss.locLat = x.ElementAt(i).locLat;
                        _ss.locLong = x.ElementAt(i).locLong;
                        _FlowerList.Add(_ss);
                    }
                    catch (Exception e) { System.Console.WriteLine(e.ToString()); break; }
                }

                // startCount 0 marks a first page (a fresh load or after "All"), so the static
                // list is replaced. Any later page is appended, for example rows 11 to 20 after
                // rows 1 to 10.
                if (listCount.startCount > 0) { _FlowerazureList.AddRange(_FlowerList); }
                else { _FlowerazureList = _FlowerList; }

                // After this reset only the static list holds the data, and that is the list
                // displayList reads.
                _FlowerList = new List<T_MAS_FLORISTS>();
                // displayList is reached once per successful page, and it, not getList, dismisses
                // the progress dialog.
                displayList();
            }
            else if (giftShopType == "Toys")
            {
                // Toys, like the remaining branches, sends contype, area and alpha without
                // escaping quotes.
                Dictionary<string, string> parameters = new Dictionary<string, string> 
                    {
                        { "curlat", main._currentLatitude.ToString() },
                        { "curlong", main._currentLongitude.ToString() },
                        { "startno", listCount.startCount.ToString() },
                        { "endno", listCount.endCount.ToString() },
                        { "contype", giftShopType.ToString() },
                        { "searchArea", area },
                        { "searchAlpha", alpha }
                    };

                IEnumerable<T_MAS_TOYS_SS> x;
                // Toys rows come from the toysapi endpoint. The empty-page check, copy loop, merge
                // and display steps match the Flowers branch.
                try { x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_TOYS_SS>>("toysapi", HttpMethod.Post, parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }
                if (x.Count() == 0) { listCount.enableAutoScrollLoad = false; }
                else { listCount.enableAutoScrollLoad = true; }

                _toysList = new List<T_MAS_TOYS>();
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        T_MAS_TOYS _ss = new T_MAS_TOYS();
                        _ss.ID = x.ElementAt(i).ID;
                        _ss.contentID = x.ElementAt(i).contentID;
                        _ss.contentType = x.ElementAt(i).contentType;
                        _ss.contentName = x.ElementAt(i).contentName;
                        _ss.contentDescription = x.ElementAt(i).contentDescription;
                        _ss.contentImageURL = x.ElementAt(i).contentImageURL;
                        _ss.contentLogoImageURL = x.ElementAt(i).contentLogoImageURL;
                        _ss.contentHours = x.ElementAt(i).contentHours;
                        _ss.contentDeals = x.ElementAt(i).contentDeals;
                        _ss.contentEmail = x.ElementAt(i).contentEmail;
                        _ss.contentAltEmail = x.ElementAt(i).contentAltEmail;
                        _ss.contentTelNo = x.ElementAt(i).contentTelNo;
                        _ss.contentTelNo2 = x.ElementAt(i).contentTelNo2;
                        _ss.contentFaxNo = x.ElementAt(i).contentFaxNo;
                        _ss.contentVenue = x.ElementAt(i).contentVenue;
                        _ss.contentLocation = x.ElementAt(i).contentLocation;
                        _ss.contentArea = x.ElementAt(i).contentArea;
                        _ss.contentGMapIframe = x.ElementAt(i).contentGMapIframe;
                        _ss.priorityNo = x.ElementAt(i).priorityNo;
                        _ss.IsVerified = x.ElementAt(i).IsVerified;
                        _ss.IsClient = x.ElementAt(i).IsClient;
                        _ss.sideimage = x.ElementAt(i).sideimage;
                        _ss.bannerimage = x.ElementAt(i).bannerimage;
                        _ss.bannerlinkURL = x.ElementAt(i).bannerlinkURL;
                        _ss.contentWeb = x.ElementAt(i).contentWeb;
                        _ss.IsMobClient = x.ElementAt(i).IsMobClient;
                        _ss.Mob_priorityNo = x.ElementAt(i).Mob_priorityNo;
                        _ss.appcontentImageURL = x.ElementAt(i).appcontentImageURL;
                        _ss.appcontentHours = x.ElementAt(i).appcontentHours;
                        _ss.locLat = x.ElementAt(i).locLat;
                        _ss.locLong = x.ElementAt(i).locLong;
                        _toysList.Add(_ss);
                    }
                    catch (Exception e) { System.Console.WriteLine(e.ToString()); break; }
                }

                if (listCount.startCount > 0) { _toysazureList.AddRange(_toysList); }
                else { _toysazureList = _toysList; }

                _toysList = new List<T_MAS_TOYS>();
                displayList();
            }
            else if (giftShopType == "Perfumes" || giftShopType == "COSMETICS")
            {
                // Perfumes and COSMETICS share the perfumesapi endpoint and the same model types.
                // contype carries the exact category string, which is the only value in the
                // request that differs between the two.
                Dictionary<string, string> parameters = new Dictionary<string, string> 
                    {
                        { "curlat", main._currentLatitude.ToString() },
                        { "curlong", main._currentLongitude.ToString() },
                        { "startno", listCount.startCount.ToString() },
                        { "endno", listCount.endCount.ToString() },
                        { "contype", giftShopType.ToString() },
                        { "searchArea", area },
                        { "searchAlpha", alpha }
                    };

                IEnumerable<T_MAS_PERFUMES_SS> x;
                // A failed call behaves as in every branch: the dialog is closed, the message is
                // shown and the list is not updated.
                try { x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_PERFUMES_SS>>("perfumesapi", HttpMethod.Post, parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

                if (x.Count() == 0) { listCount.enableAutoScrollLoad = false; }
                else { listCount.enableAutoScrollLoad = true; }

                _perfumesList = new List<T_MAS_PERFUMES>();
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        T_MAS_PERFUMES _ss = new T_MAS_PERFUMES();
                        _ss.ID = x.ElementAt(i).ID;
                        _ss.contentID = x.ElementAt(i).contentID;
                        _ss.contentType = x.ElementAt(i).contentType;
                        _ss.contentName = x.ElementAt(i).contentName;
                        _ss.contentDescription = x.ElementAt(i).contentDescription;
                        _ss.contentImageURL = x.ElementAt(i).contentImageURL;
                        _ss.contentLogoImageURL = x.ElementAt(i).contentLogoImageURL;
                        _ss.contentHours = x.ElementAt(i).contentHours;
                        _ss.contentDeals = x.ElementAt(i).contentDeals;
                        _ss.contentEmail = x.ElementAt(i).contentEmail;
                        _ss.contentAltEmail = x.ElementAt(i).contentAltEmail;
                        _ss.contentTelNo = x.ElementAt(i).contentTelNo;
                        _ss.contentTelNo2 = x.ElementAt(i).contentTelNo2;
                        _ss.contentFaxNo = x.ElementAt(i).contentFaxNo;
                        _ss.contentVenue = x.ElementAt(i).contentVenue;
                        _ss.contentLocation = x.ElementAt(i).contentLocation;
                        _ss.contentArea = x.ElementAt(i).contentArea;
                        _ss.contentGMapIframe = x.ElementAt(i).contentGMapIframe;
                        _ss.priorityNo = x.ElementAt(i).priorityNo;
                        _ss.IsVerified = x.ElementAt(i).IsVerified;
                        _ss.IsClient = x.ElementAt(i).IsClient;
                        _ss.sideimage = x.ElementAt(i).sideimage;
                        _ss.bannerimage = x.ElementAt(i).bannerimage;
                        _ss.bannerlinkURL = x.ElementAt(i).bannerlinkURL;
                        _ss.contentWeb = x.ElementAt(i).contentWeb;
                        _ss.IsMobClient = x.ElementAt(i).IsMobClient;
                        _ss.Mob_priorityNo = x.ElementAt(i).Mob_priorityNo;
                        _ss.appcontentImageURL = x.ElementAt(i).appcontentImageURL;
                        _ss.appcontentHours = x.ElementAt(i).appcontentHours;
                        _ss.locLat = x.ElementAt(i).locLat;
                        _ss.locLong = x.ElementAt(i).locLong;
                        _perfumesList.Add(_ss);
                    }
                    catch (Exception e) { System.Console.WriteLine(e.ToString()); break; }
                }

                if (listCount.startCount > 0) { _perfumesazureList.AddRange(_perfumesList); }
                else { _perfumesazureList = _perfumesList; }
                _perfumesList = new List<T_MAS_PERFUMES>();
                displayList();
            }
            else if (giftShopType == "Phones")
            {
                // Phones use phonesapi with the same parameter set as Toys.
                Dictionary<string, string> parameters = new Dictionary<string, string> 
                    {
                        { "curlat", main._currentLatitude.ToString() },
                        { "curlong", main._currentLongitude.ToString() },
                        { "startno", listCount.startCount.ToString() },
                        { "endno", listCount.endCount.ToString() },
                        { "contype", giftShopType.ToString() },
                        { "searchArea", area },
                        { "searchAlpha", alpha }
                    };

                IEnumerable<T_MAS_PHONES_SS> x;
                try { x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_PHONES_SS>>("phonesapi", HttpMethod.Post, parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

                if (x.Count() == 0) { listCount.enableAutoScrollLoad = false; }
                else { listCount.enableAutoScrollLoad = true; }

                _phonesList = new List<T_MAS_PHONES>();
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        T_MAS_PHONES _ss = new T_MAS_PHONES();
                        _ss.ID = x.ElementAt(i).ID;
                        _ss.contentID = x.ElementAt(i).contentID;
                        _ss.contentType = x.ElementAt(i).contentType;
                        _ss.contentName = x.ElementAt(i).contentName;
                        _ss.contentDescription = x.ElementAt(i).contentDescription;
                        _ss.contentImageURL = x.ElementAt(i).contentImageURL;
                        _ss.contentLogoImageURL = x.ElementAt(i).contentLogoImageURL;
                        _ss.contentHours = x.ElementAt(i).contentHours;
                        _ss.contentDeals = x.ElementAt(i).contentDeals;
                        _ss.contentEmail = x.ElementAt(i).contentEmail;
                        _ss.contentAltEmail = x.ElementAt(i).contentAltEmail;
                        _ss.contentTelNo = x.ElementAt(i).contentTelNo;
                        _ss.contentTelNo2 = x.ElementAt(i).contentTelNo2;
                        _ss.contentFaxNo = x.ElementAt(i).contentFaxNo;
                        _ss.contentVenue = x.ElementAt(i).contentVenue;
                        _ss.contentLocation = x.ElementAt(i).contentLocation;
                        _ss.contentArea = x.ElementAt(i).contentArea;
                        _ss.contentGMapIframe = x.ElementAt(i).contentGMapIframe;
                        _ss.priorityNo = x.ElementAt(i).priorityNo;
                        _ss.IsVerified = x.ElementAt(i).IsVerified;
                        _ss.IsClient = x.ElementAt(i).IsClient;
                        _ss.sideimage = x.ElementAt(i).sideimage;
                        _ss.bannerimage = x.ElementAt(i).bannerimage;
                        _ss.bannerlinkURL = x.ElementAt(i).bannerlinkURL;
                        _ss.contentWeb = x.ElementAt(i).contentWeb;
                        _ss.IsMobClient = x.ElementAt(i).IsMobClient;
                        _ss.Mob_priorityNo = x.ElementAt(i).Mob_priorityNo;
                        _ss.appcontentImageURL = x.ElementAt(i).appcontentImageURL;
                        _ss.appcontentHours = x.ElementAt(i).appcontentHours;
                        _ss.locLat = x.ElementAt(i).locLat;
                        _ss.locLong = x.ElementAt(i).locLong;
                        _phonesList.Add(_ss);
                    }
                    catch (Exception e) { System.Console.WriteLine(e.ToString()); break; }
                }

                if (listCount.startCount > 0) { _phonesazureList.AddRange(_phonesList); }
                else { _phonesazureList = _phonesList; }
                _phonesList = new List<T_MAS_PHONES>();
                displayList();
            }
            else if (giftShopType == "Pets")
            {
                Dictionary<string, string> parameters = new Dictionary<string, string> 
                    {
                        { "curlat", main._currentLatitude.ToString() },
                        { "curlong", main._currentLongitude.ToString() },
                        { "startno", listCount.startCount.ToString() },
                        { "endno", listCount.endCount.ToString() },
                        { "contype", giftShopType.ToString() },
                        { "searchArea", area },
                        { "searchAlpha", alpha }
                    };

                IEnumerable<T_MAS_Gifts_pet_SS> x;
                // petsapi returns T_MAS_Gifts_pet_SS rows, which the loop converts one by one to
                // T_MAS_Gifts_pet.
                try { x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_Gifts_pet_SS>>("petsapi", HttpMethod.Post, parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }
                if (x.Count() == 0) { listCount.enableAutoScrollLoad = false; }
                else { listCount.enableAutoScrollLoad = true; }

                _petsList = new List<T_MAS_Gifts_pet>();
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        T_MAS_Gifts_pet _ss = new T_MAS_Gifts_pet();
                        _ss.ID = x.ElementAt(i).ID;
                        _ss.contentID = x.ElementAt(i).contentID;
                        _ss.contentType = x.ElementAt(i).contentType;
                        _ss.contentName = x.ElementAt(i).contentName;
                        _ss.contentDescription = x.ElementAt(i).contentDescription;
                        _ss.contentImageURL = x.ElementAt(i).contentImageURL;
                        _ss.contentLogoImageURL = x.ElementAt(i).contentLogoImageURL;
                        _ss.contentHours = x.ElementAt(i).contentHours;
                        _ss.contentDeals = x.ElementAt(i).contentDeals;
                        _ss.contentEmail = x.ElementAt(i).contentEmail;
                        _ss.contentAltEmail = x.ElementAt(i).contentAltEmail;
                        _ss.contentTelNo = x.ElementAt(i).contentTelNo;
                        _ss.contentTelNo2 = x.ElementAt(i).contentTelNo2;
                        _ss.contentFaxNo = x.ElementAt(i).contentFaxNo;
                        _ss.contentVenue = x.ElementAt(i).contentVenue;
                        _ss.contentLocation = x.ElementAt(i).contentLocation;
                        _ss.contentArea = x.ElementAt(i).contentArea;
                        _ss.contentGMapIframe = x.ElementAt(i).contentGMapIframe;
                        _ss.priorityNo = x.ElementAt(i).priorityNo;
                        _ss.IsVerified = x.ElementAt(i).IsVerified;
                        _ss.IsClient = x.ElementAt(i).IsClient;
                        _ss.sideimage = x.ElementAt(i).sideimage;
                        _ss.bannerimage = x.ElementAt(i).bannerimage;
                        _ss.bannerlinkURL = x.ElementAt(i).bannerlinkURL;
                        _ss.contentWeb = x.ElementAt(i).contentWeb;
                        _ss.IsMobClient = x.ElementAt(i).IsMobClient;
                        _ss.Mob_priorityNo = x.ElementAt(i).Mob_priorityNo;
                        _ss.appcontentImageURL = x.ElementAt(i).appcontentImageURL;
                        _ss.appcontentHours = x.ElementAt(i).appcontentHours;
                        _ss.locLat = x.ElementAt(i).locLat;
                        _ss.locLong = x.ElementAt(i).locLong;
                        _petsList.Add(_ss);
                    }
                    catch (Exception e) { System.Console.WriteLine(e.ToString()); break; }
                }

                if (listCount.startCount > 0) { _petsazureList.AddRange(_petsList); }
                else { _petsazureList = _petsList; }
                _petsList = new List<T_MAS_Gifts_pet>();
                displayList();
            }
            else if (giftShopType == "Confectionary")
            {
                // Reached only when the category is exactly the string "Confectionary". Any other
                // spelling falls through to the common gifts branch.
                Dictionary<string, string> parameters = new Dictionary<string, string> 
                    {
                        { "curlat", main._currentLatitude.ToString() },
                        { "curlong", main._currentLongitude.ToString() },
                        { "startno", listCount.startCount.ToString() },
                        { "endno", listCount.endCount.ToString() },
                        { "contype", giftShopType.ToString() },
                        { "searchArea", area },
                        { "searchAlpha", alpha }
                    };

                IEnumerable<T_MAS_CONFECTIONERY_SS> x;
                try { x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_CONFECTIONERY_SS>>("confectionaryapi", HttpMethod.Post, parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }
                if (x.Count() == 0) { listCount.enableAutoScrollLoad = false; }
                else { listCount.enableAutoScrollLoad = true; }

                _confectioneryList = new List<T_MAS_CONFECTIONERY>();
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        T_MAS_CONFECTIONERY _ss = new T_MAS_CONFECTIONERY();
                        _ss.ID = x.ElementAt(i).ID;
                        _ss.contentID = x.ElementAt(i).contentID;
                        _ss.contentType = x.ElementAt(i).contentType;
                        _ss.contentName = x.ElementAt(i).contentName;
                        _ss.contentDescription = x.ElementAt(i).contentDescription;
                        _ss.contentImageURL = x.ElementAt(i).contentImageURL;
                        _ss.contentLogoImageURL = x.ElementAt(i).contentLogoImageURL;
                        _ss.contentHours = x.ElementAt(i).contentHours;
                        _ss.contentDeals = x.ElementAt(i).contentDeals;
                        _ss.contentEmail = x.ElementAt(i).contentEmail;
                        _ss.contentAltEmail = x.ElementAt(i).contentAltEmail;
                        _ss.contentTelNo = x.ElementAt(i).contentTelNo;
                        _ss.contentTelNo2 = x.ElementAt(i).contentTelNo2;
                        _ss.contentFaxNo = x.ElementAt(i).contentFaxNo;
                        _ss.contentVenue = x.ElementAt(i).contentVenue;
                        _ss.contentLocation = x.ElementAt(i).contentLocation;
                        _ss.contentArea = x.ElementAt(i).contentArea;
                        _ss.contentGMapIframe = x.ElementAt(i).contentGMapIframe;
                        _ss.priorityNo = x.ElementAt(i).priorityNo;
                        _ss.IsVerified = x.ElementAt(i).IsVerified;
                        _ss.IsClient = x.ElementAt(i).IsClient;
                        _ss.sideimage = x.ElementAt(i).sideimage;
                        _ss.bannerimage = x.ElementAt(i).bannerimage;
                        _ss.bannerlinkURL = x.ElementAt(i).bannerlinkURL;
                        _ss.contentWeb = x.ElementAt(i).contentWeb;
                        _ss.IsMobClient = x.ElementAt(i).IsMobClient;
                        _ss.Mob_priorityNo = x.ElementAt(i).Mob_priorityNo;
                        _ss.appcontentImageURL = x.ElementAt(i).appcontentImageURL;
                        _ss.appcontentHours = x.ElementAt(i).appcontentHours;
                        _ss.locLat = x.ElementAt(i).locLat;
                        _ss.locLong = x.ElementAt(i).locLong;
                        _confectioneryList.Add(_ss);
                    }
                    catch (Exception e) { System.Console.WriteLine(e.ToString()); break; }
                }

                if (listCount.startCount > 0) { _confectioneryazureList.AddRange(_confectioneryList); }
                else { _confectioneryazureList = _confectioneryList; }
                _confectioneryList = new List<T_MAS_CONFECTIONERY>();
                displayList();
            }
            else if (giftShopType == "Jewellery")
            {
                // Jewellery sends no contype key, only position, window and filters. It maps a
                // differently shaped record, shop_Jewellry, whose fields are named after the shop
                // rather than after content.
                Dictionary<string, string> parameters = new Dictionary<string, string> 
                    {
                        { "curlat", main._currentLatitude.ToString() },
                        { "curlong", main._currentLongitude.ToString() },
                        { "startno", listCount.startCount.ToString() },
                        { "endno", listCount.endCount.ToString() },
                        { "searchArea", area },
                        { "searchAlpha", alpha }
                    };

                IEnumerable<shop_Jewellry_SS> x;
                try { x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_Jewellry_SS>>("jewelleryapi", HttpMethod.Post, parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }
                if (x.Count() == 0) { listCount.enableAutoScrollLoad = false; }
                else { listCount.enableAutoScrollLoad = true; }

                _jewelleryList = new List<shop_Jewellry>();
                // Same early-exit loop as the other branches, bounded by incCount and by the
                // length of the result.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        shop_Jewellry _ss = new shop_Jewellry();
                        _ss.ID = x.ElementAt(i).ID;
                        _ss.compID = x.ElementAt(i).compID;
                        _ss.shopJewelleryLogo = x.ElementAt(i).shopJewelleryLogo;
                        _ss.shopJewelleryTitle = x.ElementAt(i).shopJewelleryTitle;
                        _ss.shopJewelleryDesc = x.ElementAt(i).shopJewelleryDesc;
                        _ss.shopJewelleyTel = x.ElementAt(i).shopJewelleyTel;
                        _ss.Location = x.ElementAt(i).Location;         
                        _ss.hours = x.ElementAt(i).hours;
                        _ss.deals = x.ElementAt(i).deals;
                        _ss.shoparea = x.ElementAt(i).shoparea;
                        _ss.IsVerified = x.ElementAt(i).IsVerified;
                        _ss.IsClient = x.ElementAt(i).IsClient;
                        _ss.contentEmail = x.ElementAt(i).contentEmail;
                        _ss.contentAltEmail = x.ElementAt(i).contentAltEmail;
                        _ss.contentweb = x.ElementAt(i).contentweb;
                        _ss.contentTelNo2 = x.ElementAt(i).contentTelNo2;
                        _ss.contentFaxNo = x.ElementAt(i).contentFaxNo;
                        _ss.adimage = x.ElementAt(i).adimage;
                        _ss.sideadimage = x.ElementAt(i).sideadimage;
                        _ss.shopGMapIframe = x.ElementAt(i).shopGMapIframe;
                        _ss.groupId = x.ElementAt(i).groupId;
                        _ss.bannerLinkURL = x.ElementAt(i).bannerLinkURL;
                        _ss.priorityNo = x.ElementAt(i).priorityNo;
                        _ss.IsMobClient = x.ElementAt(i).IsMobClient;
                        _ss.Mob_priorityNo = x.ElementAt(i).Mob_priorityNo;
                        _ss.appshopJewelleryLogo = x.ElementAt(i).appshopJewelleryLogo;
                        _ss.apphours = x.ElementAt(i).apphours;
                        _ss.products = x.ElementAt(i).products;
                        _ss.locLat = x.ElementAt(i).locLat;
                        _ss.locLong = x.ElementAt(i).locLong;
                        _ss.shopKeyword = x.ElementAt(i).shopKeyword;
                        _ss.shopDescription = x.ElementAt(i).shopDescription;
                        _jewelleryList.Add(_ss);
                    }
                    catch (Exception e) { System.Console.WriteLine(e.ToString()); break; }
                }

                if (listCount.startCount > 0) { _jewelleryazureList.AddRange(_jewelleryList); }
                else { _jewelleryazureList = _jewelleryList; }
                _jewelleryList = new List<shop_Jewellry>();
                displayList();
            }
            else
            {
                // Fallback for every category not matched above. Rows come from commongiftsapi,
                // with contype carrying the category string.
                Dictionary<string, string> parameters = new Dictionary<string, string> 
                    {
                        { "curlat", main._currentLatitude.ToString() },
                        { "curlong", main._currentLongitude.ToString() },
                        { "startno", listCount.startCount.ToString() },
                        { "endno", listCount.endCount.ToString() },
                        { "contype", giftShopType.ToString() },
                        { "searchArea", area },
                        { "searchAlpha", alpha }
                    };

                IEnumerable<T_MAS_GIFTS_COMMON_SS> x;
                try { x = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_GIFTS_COMMON_SS>>("commongiftsapi", HttpMethod.Post, parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }
                if (x.Count() == 0) { listCount.enableAutoScrollLoad = false; }
                else { listCount.enableAutoScrollLoad = true; }

                _commongiftsList = new List<T_MAS_GIFTS_COMMON>();
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        T_MAS_GIFTS_COMMON _ss = new T_MAS_GIFTS_COMMON();
                        _ss.ID = x.ElementAt(i).ID;
                        _ss.contentID = x.ElementAt(i).contentID;
                        _ss.contentType = x.ElementAt(i).contentType;
                        _ss.contentName = x.ElementAt(i).contentName;
                        _ss.contentDescription = x.ElementAt(i).contentDescription;
                        _ss.contentImageURL = x.ElementAt(i).contentImageURL;
                        _ss.contentLogoImageURL = x.ElementAt(i).contentLogoImageURL;
                        _ss.contentHours = x.ElementAt(i).contentHours;
                        _ss.contentDeals = x.ElementAt(i).contentDeals;
                        _ss.contentEmail = x.ElementAt(i).contentEmail;
                        _ss.contentAltEmail = x.ElementAt(i).contentAltEmail;
                        _ss.contentTelNo = x.ElementAt(i).contentTelNo;
                        _ss.contentTelNo2 = x.ElementAt(i).contentTelNo2;
                        _ss.contentFaxNo = x.ElementAt(i).contentFaxNo;
                        _ss.contentVenue = x.ElementAt(i).contentVenue;
                        _ss.contentLocation = x.ElementAt(i).contentLocation;
                        _ss.contentArea = x.ElementAt(i).contentArea;
                        _ss.contentGMapIframe = x.ElementAt(i).contentGMapIframe;
                        _ss.priorityNo = x.ElementAt(i).priorityNo;
                        _ss.IsVerified = x.ElementAt(i).IsVerified;
                        _ss.IsClient = x.ElementAt(i).IsClient;
                        _ss.sideimage = x.ElementAt(i).sideimage;
                        _ss.bannerimage = x.ElementAt(i).bannerimage;
                        _ss.bannerlinkURL = x.ElementAt(i).bannerlinkURL;
                        _ss.contentWeb = x.ElementAt(i).contentWeb;
                        _ss.IsMobClient = x.ElementAt(i).IsMobClient;
                        _ss.Mob_priorityNo = x.ElementAt(i).Mob_priorityNo;
                        _ss.appcontentImageURL = x.ElementAt(i).appcontentImageURL;
                        _ss.appcontentHours = x.ElementAt(i).appcontentHours;
                        _ss.locLat = x.ElementAt(i).locLat;
                        _ss.locLong = x.ElementAt(i).locLong;
                        _commongiftsList.Add(_ss);
                    }
                    catch (Exception e) { System.Console.WriteLine(e.ToString()); break; }
                }

                // Same replace-or-append rule keyed on startCount as in the other branches.
                if (listCount.startCount > 0) { _commongiftsazureList.AddRange(_commongiftsList); }
                else { _commongiftsazureList = _commongiftsList; }
                _commongiftsList = new List<T_MAS_GIFTS_COMMON>();
                displayList();
            }
        }

        /// <summary>
        /// Rebuilds every display row for the current category from its static list, then rebinds
        /// the ListView, restores the position after a paged load, sizes and fills the footer
        /// banner and sets up the three filter buttons. It runs once per page loaded, so the event
        /// subscriptions and button handlers, which must not repeat, are guarded. It ends by
        /// dismissing the progress dialog.
        /// </summary>
        private void displayList()
        {
            // The category tests mirror getList, so each category reads the same static list that
            // getList filled.
            if (giftShopType == "Flowers")
            {
                // Inside a named branch this test always passes, because giftShopType already
                // equals a non-empty literal. Only in the fallback branch can an empty type skip
                // the rebuild, leaving _contentName as it was.
                if (giftShopType != "")
                {
                    // The page list is pointed at the shared static list, so the loop walks every
                    // page fetched so far, not only the latest one.
                    _FlowerList = _FlowerazureList;
                    _contentName = new List<giftContentList>();
                    foreach (var _row in _FlowerList)
                    {
                        giftContentList _cname = new giftContentList();
                        _cname.gsCntName = _row.contentName;
                        _cname.gsCntID = Convert.ToString(_row.contentID);
                        _cname.gsAreas = _row.contentArea;
                        // The icon URL is the file-server base from splashActivity followed by the
                        // row's app image path, joined by plain string concatenation.
                        _cname.gsIcon = splashActivity.fileServerURL + _row.appcontentImageURL;
                        // Distance is computed from the row's stored coordinates. contentKms takes
                        // the string form for display, and contentNoKms keeps the integer form
                        // beside it.
                        calculateDistance _calD = new calculateDistance(_row.locLat, _row.locLong);
                        _cname.contentKms = _calD.strDistance();
                        _cname.contentNoKms = _calD.intDistance();
                        _contentName.Add(_cname);
                    }
                }
            }
            else if (giftShopType == "Toys")
            {
                if (giftShopType != "")
                {
                    _toysList = _toysazureList;
                    _contentName = new List<giftContentList>();
                    foreach (var _row in _toysList)
                    {
                        giftContentList _cname = new giftContentList();
                        _cname.gsCntName = _row.contentName;
                        _cname.gsCntID = Convert.ToString(_row.contentID);
                        _cname.gsAreas = _row.contentArea;
                        _cname.gsIcon = splashActivity.fileServerURL + _row.appcontentImageURL;
                        calculateDistance _calD = new calculateDistance(_row.locLat, _row.locLong);
                        _cname.contentKms = _calD.strDistance();
                        _cname.contentNoKms = _calD.intDistance();
                        _contentName.Add(_cname);
                    }
                }
            }
            else if (giftShopType == "Confectionary")
            {
                if (giftShopType != "")
                {
                    _confectioneryList = _confectioneryazureList;
                    _contentName = new List<giftContentList>();
                    foreach (var _row in _confectioneryList)
                    {
                        giftContentList _cname = new giftContentList();
                        _cname.gsCntName = _row.contentName;
                        _cname.gsCntID = Convert.ToString(_row.contentID);
                        _cname.gsAreas = _row.contentArea;
                        _cname.gsIcon = splashActivity.fileServerURL + _row.appcontentImageURL;
                        calculateDistance _calD = new calculateDistance(_row.locLat, _row.locLong);
                        _cname.contentKms = _calD.strDistance();
                        _cname.contentNoKms = _calD.intDistance();
                        _contentName.Add(_cname);
                    }
                }
            }
            else if (giftShopType == "Perfumes" || giftShopType == "COSMETICS")
            {
                if (giftShopType != "")
                {
                    _perfumesList = _perfumesazureList;
                    _contentName = new List<giftContentList>();
                    foreach (var _row in _perfumesList)
                    {
                        giftContentList _cname = new giftContentList();
                        _cname.gsCntName = _row.contentName;
                        _cname.gsCntID = Convert.ToString(_row.contentID);
                        _cname.gsAreas = _row.contentArea;
                        _cname.gsIcon = splashActivity.fileServerURL + _row.appcontentImageURL;
                        calculateDistance _calD = new calculateDistance(_row.locLat, _row.locLong);
                        _cname.contentKms = _calD.strDistance();
                        _cname.contentNoKms = _calD.intDistance();
                        _contentName.Add(_cname);
                    }
                }
            }
            else if (giftShopType == "Phones")
            {
                if (giftShopType != "")
                {
                    _phonesList = _phonesazureList;
                    _contentName = new List<giftContentList>();
                    foreach (var _row in _phonesList)
                    {
                        giftContentList _cname = new giftContentList();
                        _cname.gsCntName = _row.contentName;
                        _cname.gsCntID = Convert.ToString(_row.contentID);
                        _cname.gsAreas = _row.contentArea;
                        _cname.gsIcon = splashActivity.fileServerURL + _row.appcontentImageURL;
                        calculateDistance _calD = new calculateDistance(_row.locLat, _row.locLong);
                        _cname.contentKms = _calD.strDistance();
                        _cname.contentNoKms = _calD.intDistance();
                        _contentName.Add(_cname);
                    }
                }
            }
            else if (giftShopType == "Pets")
            {
                if (giftShopType != "")
                {
                    _petsList = _petsazureList;
                    _contentName = new List<giftContentList>();
                    foreach (var _row in _petsList)
                    {
                        giftContentList _cname = new giftContentList();
                        _cname.gsCntName = _row.contentName;
                        _cname.gsCntID = Convert.ToString(_row.contentID);
                        _cname.gsAreas = _row.contentArea;
                        _cname.gsIcon = splashActivity.fileServerURL + _row.appcontentImageURL;
                        calculateDistance _calD = new calculateDistance(_row.locLat, _row.locLong);
                        _cname.contentKms = _calD.strDistance();
                        _cname.contentNoKms = _calD.intDistance();
                        _contentName.Add(_cname);
                    }
                }
            }
            else if (giftShopType == "Jewellery")
            {
                if (giftShopType != "")
                {
                    _jewelleryList = _jewelleryazureList;
                    _contentName = new List<giftContentList>();
                    foreach (var _row in _jewelleryList)
                    {
                        giftContentList _cname = new giftContentList();
                        // Jewellery records fill the same display fields from the title, compID,
                        // shop area and the shop logo; the app logo field is not used.
                        _cname.gsCntName = _row.shopJewelleryTitle;
                        _cname.gsCntID = Convert.ToString(_row.compID);
                        _cname.gsAreas = _row.shoparea;
                        _cname.gsIcon = splashActivity.fileServerURL + _row.shopJewelleryLogo;
                        calculateDistance _calD = new calculateDistance(_row.locLat, _row.locLong);
                        _cname.contentKms = _calD.strDistance();
                        _cname.contentNoKms = _calD.intDistance();
                        _contentName.Add(_cname);
                    }
                }
            }
            else
            {
                if (giftShopType != "")
                {
                    // The fallback mirrors the last branch of getList by reading the common gifts
                    // list.
                    _commongiftsList = _commongiftsazureList;
                    _contentName = new List<giftContentList>();
                    foreach (var _row in _commongiftsList)
                    {
                        giftContentList _cname = new giftContentList();
                        _cname.gsCntName = _row.contentName;
                        _cname.gsCntID = Convert.ToString(_row.contentID);
                        _cname.gsAreas = _row.contentArea;
                        _cname.gsIcon = splashActivity.fileServerURL + _row.appcontentImageURL;
                        calculateDistance _calD = new calculateDistance(_row.locLat, _row.locLong);
                        _cname.contentKms = _calD.strDistance();
                        _cname.contentNoKms = _calD.intDistance();
                        _contentName.Add(_cname);
                    }
                }
            }

            // A new adapter is built over the whole rebuilt row list on each call, replacing the
            // previous adapter.
            listAdapter = new giftShopsList(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.giftShops);
            listView.Adapter = listAdapter;
            // Removing before adding keeps exactly one subscription of each handler even though
            // displayList runs for every page. Without the removal, each page would add another
            // handler, and a single tap or scroll would fire it several times.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            // After a paged load the list jumps to position startCount - 1, the zero-based index
            // of row number startCount. With startCount 11 that is position 10, the eleventh row.
            if(listCount.enableAutoScrollLoad){ listView.SetSelection(listCount.startCount - 1); }

            // _advert is the key handed to adBannerHandler for this screen's banner. _adExist
            // records whether the large-screen layout below applies.
            string _advert = "SASGF2"; Boolean _adExist = false;
            WebView _bannerAdview = FindViewById<WebView>(Resource.Id.mainScreenFootAdBanner);
            DisplayMetrics metrics = this.Resources.DisplayMetrics;
            var width = metrics.WidthPixels;
            var height = metrics.HeightPixels;
            var density = this.Resources.DisplayMetrics.Density;
            // The default height is 90 density-independent pixels converted to physical pixels and
            // rounded. At density 2.0 this is 90 * 2.0 + 0.5 = 180.5, truncated to 180.
            _bannerAdview.LayoutParameters.Height = (int)(90 * density + 0.5f);

            // Low-density but large screens (density under 1.5 and at least 700 by 950 pixels) get
            // a fixed 160-pixel banner and the tablet banner call. All other screens keep the
            // computed height. For example, 800 x 1280 at density 1.0 takes this path, while 1080
            // x 1920 at density 3.0 does not.
            if (density < 1.5 && width >= 700  && height >= 950)
            {
                _adExist = true;
                _bannerAdview.LayoutParameters.Height = 160;
            }
            
            adBannerHandler _adBannerHandler = new adBannerHandler();
            _adBannerHandler.getAdbannerlink(_advert);
            string _bannerLinkURL = adBannerHandler.bannerLinkURL;
            // _adExist only decides which show method runs. Both methods receive the same
            // activity, WebView and advert key.
            if (_adExist) { _adBannerHandler.showTabAdBanner(this, _bannerAdview, _advert); }
            else { _adBannerHandler.showAdBanner(this, _bannerAdview, _advert); } 

            Button btnArea = FindViewById<Button>(Resource.Id.btnArea);
            // The caption is refreshed on every call, but the click handler below is attached only
            // while filtersAttached is false.
            btnArea.SetText(btnAreaText, TextView.BufferType.Normal);
            // Width is 28 percent of the screen, with integer division done first. For 1080
            // pixels, 1080 / 100 gives 10, and times 28 gives 280 rather than 302.
            btnArea.LayoutParameters.Width = (width / 100) * 28;
            // Opening the area search first turns off scroll loading. It then passes the category
            // and the "area" field through static fields on the search activity before starting
            // it.
            if (!filtersAttached)
            btnArea.Click += (e, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Gifts";
                seacrhRentAirlinesTravel.searchsubType = giftShopType;
                seacrhRentAirlinesTravel.searchField = "area";
                StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            Button all = FindViewById<Button>(Resource.Id.btnAll);
            all.LayoutParameters.Width = (width / 100) * 28;
            if (!filtersAttached)
            all.Click += (e, o) =>
            {
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                area = "";
                alpha = "";
                StartActivity(typeof(giftShop));
            };
            Button btnAlpha = FindViewById<Button>(Resource.Id.btnAlpha);
            btnAlpha.SetText(btnAlphaText, TextView.BufferType.Normal);
            btnAlpha.LayoutParameters.Width = (width / 100) * 28;
            // Works like the area button but sets searchField to "alpha".
            if (!filtersAttached)
            btnAlpha.Click += (e, o) =>
            {
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "Gifts";
                seacrhRentAirlinesTravel.searchsubType = giftShopType;
                seacrhRentAirlinesTravel.searchField = "alpha";
                StartActivity(typeof(seacrhRentAirlinesTravel));
            };

            // From here on, later pages only refresh the captions and widths.
            filtersAttached = true;
            // Closes whichever dialog was shown last: the one from OnCreate on the first page, or
            // the one from the scroll handler on later pages.
            _progDialog.Dismiss();
        }

        /// <summary>
        /// Requests the next page when the last visible row is row number endCount and scroll
        /// loading is enabled. Scroll events keep arriving, but the window moves forward at once,
        /// before the async load finishes. Later events at the same position therefore no longer
        /// match the new endCount.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            // LastVisiblePosition is zero-based. With endCount 10, the load fires when position 9,
            // the tenth row, becomes the last visible row.
            if (e.View.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // The window moves forward by incCount with inclusive bounds: endCount 10 and
                // incCount 10 give startCount 11 and endCount 20.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        /// <summary>
        /// Opens the detail screen for the tapped row, passing its ID as a string along with the
        /// category and the heading. The dialog is shown and dismissed within this handler, around
        /// the StartActivity call.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // The position maps through the adapter built in displayList, so it refers to the row
            // list from the latest rebuild.
            giftContentList _selContent = listAdapter.GetItemAtPosition(e.Position);
            var secActivity = new Intent();
            secActivity.SetClass(this, typeof(giftShopView));
            secActivity.AddFlags(ActivityFlags.NewTask);
            secActivity.PutExtra("contentID", _selContent.gsCntID);
            secActivity.PutExtra("giftShopType", giftShopType);
            secActivity.PutExtra("Heading", Heading);
            StartActivity(secActivity);

            _progDialog.Dismiss();
        }

        /// <summary>
        /// After the default back handling, notifies resumeService and then opens commonHome with a
        /// sectionType chosen from fromshopping. "Kids" maps to the section name "Kids Corner", and
        /// any unmatched value maps to "Gifts".
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            var homeActivity = new Intent();
            homeActivity.SetClass(this, typeof(commonHome));
            homeActivity.AddFlags(ActivityFlags.NewTask);
            if (fromshopping == "Shopping"){homeActivity.PutExtra("sectionType", "Shopping");}
            else if (fromshopping == "Kids"){homeActivity.PutExtra("sectionType", "Kids Corner");}
            else{homeActivity.PutExtra("sectionType", "Gifts");}
            StartActivity(homeActivity);
        }

        /// <summary>
        /// Each lifecycle hook below creates a new resumeService for this activity and forwards the
        /// matching event after the base call.
        /// </summary>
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
        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }
    }
}
