/*
 * Shows a mall's home screen: an ad banner and six image buttons that open the mall's category,
 * stores, dining, deals, location and either about-us or cinema views. OnCreate takes the mall id
 * and banner id from the intent and covers the screen with a spinner built from activitySpinner's
 * static text. When checkInternet passes, it sizes and loads the banner, awaits getMallCategory
 * and only then calls setLinks, because setLinks reads the mallCategoryCount that the request
 * sets. setLinks sizes the buttons, loads their icons and wires each click to an intent carrying
 * the mall id and a filter string. The location button instead hands coordinates to mapView
 * through static fields, and every lifecycle callback forwards to a new resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Graphics;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using UrlImageViewHelper;
using Microsoft.WindowsAzure.MobileServices;

namespace lorveNix
{
    //mainhome view with category to display shops in malls module
    [Activity(Label = "Malls Home")]
    public class mallsHomeView : Activity
    {
        //progress dialog
        Android.App.ProgressDialog _progDialog;

        //how many store categories the mall has
        public static int mallCategoryCount;

        //store shopmallcategory list in memoty
        public static List<shopcategory> _azureList;

        //shopmall list
        public List<shopcategory> _shopMallList;

        //category list
        public static List<shopcategory> _azurecategoryList;

        //temp categorylist
        List<shopcategory> _catlist;

        //on create
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //create mobile service
            CurrentPlatform.Init();

            //call action bar view
            new lorveNix.actionBarHandler(this);

            //set view
            SetContentView(Resource.Layout.mallsHomeView);

            //get id from intent
            string contentID = Intent.GetStringExtra("contentID");
            // GetStringExtra gives null for a missing extra. contentID is passed on to the API
            // call and to every button's intent, and bannerid goes to the ad banner handler.
            string bannerid = Intent.GetStringExtra("storebanid");

            //show progress dialog
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            //after is loaded, launch resume service
            resumeService rs = new resumeService(this);
            // A new resumeService wrapping this activity is created for each lifecycle callback in
            // this class.
            rs.onCreate();

            //check internet connection
            checkInternet chk = new checkInternet();
            // Offline, the spinner is dismissed and checkInternet shows its message. No banner,
            // data or click handlers are set up, so the buttons do nothing when tapped.
            if (chk.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                    //flag for tab 
                    bool isTab = false;
                    //assign ad banner
                    WebView _adwebview = FindViewById<WebView>(Resource.Id.adMob1);
                    DisplayMetrics dm = Resources.DisplayMetrics;
                    int devicewidth = dm.WidthPixels;
                    int deviceheight = dm.HeightPixels;
                    float scale = Resources.DisplayMetrics.Density;
                    // The banner height is 90 density-independent pixels rounded to pixels. At
                    // density 2.0, 90 * 2.0 + 0.5 = 180.5, which is cast to 180.
                    _adwebview.LayoutParameters.Height = (int)(90 * scale + 0.5f);
                    // The tablet test uses raw pixels: density below 1.5 and a screen at least 700
                    // by 950. For example, 800 x 1280 at density 1.0 qualifies, and the banner
                    // gets a fixed 160 pixels.
                    if (scale < 1.5 && devicewidth >= 700 && deviceheight >= 950)
                    {
                        isTab = true;
                        _adwebview.LayoutParameters.Height = 160;
                    }

                    //get ad banner link
                    adBannerHandler addBanner = new adBannerHandler();
                    // getAdbannerlink leaves its result in the static
                    // adBannerHandler.bannerLinkURL, which is read straight after the call.
                    addBanner.getAdbannerlink(bannerid);
                    string linkurl = adBannerHandler.bannerLinkURL;

                    // The flag chooses between the tablet and phone banner variants for the same
                    // banner id.
                    if (isTab)
                    {
                        addBanner.showTabAdBanner(this, _adwebview, bannerid);
                    }
                    else
                    {
                        addBanner.showAdBanner(this, _adwebview, bannerid);
                    }

                try
                {
                    // The count is static and survives from a previous mall, so it is reset first.
                    // If the request fails, 0 remains and setLinks shows the about-us button.
                    mallCategoryCount = 0;
                    // Awaiting here keeps the spinner up until the request finishes. Any exception
                    // from setLinks is written to the console instead of closing the activity.
                    await getMallCategory(contentID);
                    setLinks(contentID);
                }
                catch (Exception _exs)
                {
                    System.Console.WriteLine("//////////Error:" + _exs.ToString());
                }
                // The spinner is dismissed whether setLinks succeeded or threw.
                _progDialog.Dismiss();
            }
            else
            {
                _progDialog.Dismiss();
                chk.showMsgInternet(this);
            }
        }

        //pause
        protected override void OnPause()
        {
            base.OnPause();
            // The pause, stop, resume and back handlers each create a fresh resumeService around
            // this activity and call the matching method; none keeps it in a field.
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        //stop
        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }

        //resume
        protected override void OnResume()
        {
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        //on back
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            // base.OnBackPressed runs first, so onBack is called after the default back handling
            // has begun finishing the activity.
            rs.onBack();

        }

        //fetch the mall data from server
        async private System.Threading.Tasks.Task getMallCategory(string id)
        {
            try
            {
                // The mall id travels as the single "id" parameter of a POST to the "shoptestapi"
                // custom API, whose response is deserialized into shopcategory rows.
                var parameters = new System.Collections.Generic.Dictionary<string, string>();
                parameters.Add("id", id);
                var result = await splashActivity.MobileService.InvokeApiAsync<System.Collections.Generic.IEnumerable<shopcategory>>("shoptestapi", System.Net.Http.HttpMethod.Post, parameters);
                // mallCategoryCount is set as soon as the response arrives, before anything else
                // in the try can fail, so a later exception still leaves the real count for
                // setLinks.
                mallCategoryCount = result.Count();
                // If the static _azurecategoryList is null, ToList throws and the empty catch
                // skips building _shopMallList.
                _catlist = _azurecategoryList.ToList();
                _shopMallList = new List<shopcategory>()
                     { };
                // The loop runs listCount.incCount times rather than once per result. If that
                // exceeds the number of results, ElementAt throws, the empty catch ends the
                // method, and the rows already added stay in _shopMallList.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    // Only id, title and coordinates are copied, so cnt stays 0 on these rows.
                    shopcategory shopCat = new shopcategory();
                    shopCat.id = result.ElementAt(i).id;
                    shopCat.shoptitle = result.ElementAt(i).shoptitle;
                    shopCat.locLat = result.ElementAt(i).locLat;
                    shopCat.locLong = result.ElementAt(i).locLong;
                    _shopMallList.Add(shopCat);
                }
            }
            catch { }
        }

        //set links for categories applicable to mall
        private void setLinks(string cID)
        {
            //addded shopMall Cat in Global
            _shopMallList = _azureList;
            // At this point _shopMallList refers to the static _azureList, so the rows copied in
            // getMallCategory are no longer held by this instance.
            Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.custom_titlebar);
            TextView txttitlemallstorecategory = FindViewById<TextView>(Resource.Id.titlashopcategoryview);

            // Every icon is fetched from the same folder on the file server. SetUrlDrawable loads
            // the image at the full URL into the button.
            string imgURL = splashActivity.fileServerURL + "/images/shopmallhomeicons/";

            ImageButton shoppingmallcategory = FindViewById<ImageButton>(Resource.Id.imgshoppingmallcategory);
            shoppingmallcategory.SetUrlDrawable(imgURL + "shoppingMallCategory.png");

            ImageButton shoppingmallstores = FindViewById<ImageButton>(Resource.Id.imgshoppingmallstores);
            shoppingmallstores.SetUrlDrawable(imgURL + "shoppingMallStores.png");


            ImageButton shoppingmalldining = FindViewById<ImageButton>(Resource.Id.imgshoppingmalldining);
            shoppingmalldining.SetUrlDrawable(imgURL + "shoppingMallDining.png");


            ImageButton shoppingmalldailydeals = FindViewById<ImageButton>(Resource.Id.imgshoppingmalldailydeals);
            shoppingmalldailydeals.SetUrlDrawable(imgURL + "storeDailyDealsblue.png");

            ImageButton shoppingmalllocation = FindViewById<ImageButton>(Resource.Id.imgshoppingmalllocation);
            shoppingmalllocation.SetUrlDrawable(imgURL + "shoppingMallLocation.png");


            // This button's icon and click target are decided further down, from
            // mallCategoryCount.
            ImageButton shoppingmallaboutus = FindViewById<ImageButton>(Resource.Id.imgshoppingmallaboutus);

            //adjust height and width
            DisplayMetrics dm = Resources.DisplayMetrics;
            var devicewidth = dm.WidthPixels;
            var deviceheight = dm.HeightPixels;
            // The measured size read here is replaced straight away by the computed square size.
            var imgwidth = shoppingmallcategory.Width;
            var imgheight = shoppingmallcategory.Height;
            float scale = Resources.DisplayMetrics.Density;

            // Two buttons fit per row with 40 dp of total margin. At 720 px width and density 2.0,
            // the margin is (int)80.5 = 80 px, so each button becomes (720 - 80) / 2 = 320 px
            // square.
            imgheight = imgwidth = (devicewidth - (int)(40 * scale + 0.5f)) / 2;
            // All three branches below apply the same square size and FitXy stretch to the six
            // buttons; only their conditions differ.
            if (devicewidth < 500)
            {
                shoppingmallcategory.LayoutParameters.Height = imgheight;
                shoppingmallcategory.LayoutParameters.Width = imgwidth;
                shoppingmallcategory.SetScaleType(ImageView.ScaleType.FitXy);


                shoppingmallstores.LayoutParameters.Height = imgheight;
                shoppingmallstores.LayoutParameters.Width = imgwidth;
                shoppingmallstores.SetScaleType(ImageView.ScaleType.FitXy);

                shoppingmalldining.LayoutParameters.Height = imgheight;
                shoppingmalldining.LayoutParameters.Width = imgwidth;
                shoppingmalldining.SetScaleType(ImageView.ScaleType.FitXy);

                shoppingmalldailydeals.LayoutParameters.Height = imgheight;
                shoppingmalldailydeals.LayoutParameters.Width = imgwidth;
                shoppingmalldailydeals.SetScaleType(ImageView.ScaleType.FitXy);

                shoppingmallaboutus.LayoutParameters.Height = imgheight;
                shoppingmallaboutus.LayoutParameters.Width = imgwidth;
                shoppingmallaboutus.SetScaleType(ImageView.ScaleType.FitXy);

                shoppingmalllocation.LayoutParameters.Height = imgheight;
                shoppingmalllocation.LayoutParameters.Width = imgwidth;
                shoppingmalllocation.SetScaleType(ImageView.ScaleType.FitXy);

            }
            else
            {
                //tablet layout
                if (scale < 1.5 && devicewidth >= 700 && deviceheight >= 950)
                {
                    shoppingmallcategory.LayoutParameters.Height = imgheight;
                    shoppingmallcategory.LayoutParameters.Width = imgwidth;
                    shoppingmallcategory.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmallstores.LayoutParameters.Height = imgheight;
                    shoppingmallstores.LayoutParameters.Width = imgwidth;
                    shoppingmallstores.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmalldining.LayoutParameters.Height = imgheight;
                    shoppingmalldining.LayoutParameters.Width = imgwidth;
                    shoppingmalldining.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmalldailydeals.LayoutParameters.Height = imgheight;
                    shoppingmalldailydeals.LayoutParameters.Width = imgwidth;
                    shoppingmalldailydeals.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmallaboutus.LayoutParameters.Height = imgheight;
                    shoppingmallaboutus.LayoutParameters.Width = imgwidth;
                    shoppingmallaboutus.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmalllocation.LayoutParameters.Height = imgheight;
                    shoppingmalllocation.LayoutParameters.Width = imgwidth;
                    shoppingmalllocation.SetScaleType(ImageView.ScaleType.FitXy);

                }
                else
                {
                    shoppingmallcategory.LayoutParameters.Height = imgheight;
                    shoppingmallcategory.LayoutParameters.Width = imgwidth;
                    shoppingmallcategory.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmallstores.LayoutParameters.Height = imgheight;
                    shoppingmallstores.LayoutParameters.Width = imgwidth;
                    shoppingmallstores.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmalldining.LayoutParameters.Height = imgheight;
                    shoppingmalldining.LayoutParameters.Width = imgwidth;
                    shoppingmalldining.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmalldailydeals.LayoutParameters.Height = imgheight;
                    shoppingmalldailydeals.LayoutParameters.Width = imgwidth;
                    shoppingmalldailydeals.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmallaboutus.LayoutParameters.Height = imgheight;
                    shoppingmallaboutus.LayoutParameters.Width = imgwidth;
                    shoppingmallaboutus.SetScaleType(ImageView.ScaleType.FitXy);

                    shoppingmalllocation.LayoutParameters.Height = imgheight;
                    shoppingmalllocation.LayoutParameters.Width = imgwidth;
                    shoppingmalllocation.SetScaleType(ImageView.ScaleType.FitXy);
                }
            }
            // With no categories from the API, the button shows about-us and opens shopMallView.
            // Otherwise it shows the cinema icon and opens the store list filtered to cinemas.
            if (mallCategoryCount == 0)
            {
                shoppingmallaboutus.SetUrlDrawable(imgURL + "shoppingMallAboutUs.png");
                shoppingmallaboutus.Click += (e, o) =>
                {
                    //open category view
                    Intent mallReview = new Intent();
                    mallReview.SetClass(this, typeof(shopMallView));
                    // Every intent this screen starts sets NewTask.
                    mallReview.AddFlags(ActivityFlags.NewTask);
                    mallReview.PutExtra("contentID", cID);
                    StartActivity(mallReview);
                };
            }
            else
            {
                //set cinema 
                shoppingmallaboutus.SetUrlDrawable(imgURL + "shoppingMallCinema.png");
                shoppingmallaboutus.Click += (e, o) =>
                {
                    //open category view
                    Intent mallReview = new Intent();
                    mallReview.SetClass(this, typeof(mallStoreCategoryList));
                    mallReview.AddFlags(ActivityFlags.NewTask);
                    // Unlike the other list buttons, this intent carries the mall id as
                    // "contentID" and sends no "id", "cattype", "tempID" or "searchArea" extras.
                    mallReview.PutExtra("filter", "CINEMA");
                    mallReview.PutExtra("contentID", cID);
                    StartActivity(mallReview);
                };
            }

            //open category
            shoppingmallcategory.Click += (object o, System.EventArgs e) =>
            {
                //open category view
                Intent mallReview = new Intent();
                mallReview.SetClass(this, typeof(mallStoreCategoryList));
                mallReview.AddFlags(ActivityFlags.NewTask);
                // In the four list buttons below, filter and cattype always carry the same value,
                // and tempID and searchArea are sent empty.
                mallReview.PutExtra("filter", "CAT");
                mallReview.PutExtra("cattype", "CAT");
                mallReview.PutExtra("id", cID);
                mallReview.PutExtra("tempID", "");
                mallReview.PutExtra("searchArea", "");
                StartActivity(mallReview);
            };

            //open dining
            shoppingmalldining.Click += (e, o) =>
            {
                //open category view
                Intent mallReview = new Intent();
                mallReview.SetClass(this, typeof(mallStoreCategoryList));
                mallReview.AddFlags(ActivityFlags.NewTask);
                mallReview.PutExtra("filter", "DINING");
                mallReview.PutExtra("cattype", "DINING");
                mallReview.PutExtra("id", cID);
                mallReview.PutExtra("tempID", "");
                mallReview.PutExtra("searchArea", "");
                StartActivity(mallReview);
            };

            //open deals
            shoppingmalldailydeals.Click += (e, o) =>
            {
                //open category view
                Intent mallReview = new Intent();
                mallReview.SetClass(this, typeof(mallStoreCategoryList));
                mallReview.AddFlags(ActivityFlags.NewTask);
                mallReview.PutExtra("filter", "SALES");
                mallReview.PutExtra("cattype", "SALES");
                mallReview.PutExtra("id", cID);
                mallReview.PutExtra("tempID", "");
                mallReview.PutExtra("searchArea", "");
                StartActivity(mallReview);
            };

            //open stores
            shoppingmallstores.Click += (e, o) =>
            {
                //open category view
                Intent mallReview = new Intent();
                mallReview.SetClass(this, typeof(mallStoreCategoryList));
                mallReview.AddFlags(ActivityFlags.NewTask);
                mallReview.PutExtra("filter", "STORES");
                mallReview.PutExtra("cattype", "STORES");
                mallReview.PutExtra("id", cID);
                mallReview.PutExtra("tempID", "");
                mallReview.PutExtra("searchArea", "");
                StartActivity(mallReview);
            };

            //open map
            shoppingmalllocation.Click += delegate
            {
                // The mall's coordinates come from the static shopMallList._azureList. Each
                // compid's string form is compared with cID, and the first match is taken.
                string maplat;
                string maplong;
                try
                {
                    // No match makes ElementAt(0) throw, as does a null list. The catch then sets
                    // both values to "0", which leads to the not-available dialog.
                    maplat = Convert.ToString(
                    (double)lorveNix.shopMallList._azureList
                    .Where(x => x.compid.ToString() == cID)
                    .ElementAt(0)
                    .locLat);
                    maplong = Convert.ToString(
                    (double)lorveNix.shopMallList._azureList
                    .Where(x => x.compid.ToString() == cID)
                    .ElementAt(0)
                    .locLong
                    );

                }
                catch
                {
                    maplat = "0";
                    maplong = "0";
                }

                // A stored coordinate of exactly 0.0 also converts to "0", so a mall at zero
                // latitude or longitude gets the dialog rather than a map.
                if (String.IsNullOrEmpty(maplat) || String.IsNullOrEmpty(maplong) || maplat == "0" || maplong == "0")
                {
                    new Android.App.AlertDialog.Builder(this)
                    .SetPositiveButton("OK",
                    (ss, rr) =>
                    {
                        // The OK handler only returns; pressing a positive button closes the
                        // dialog on its own.
                        return;
                    }
                    ).SetMessage("Sorry! Map currently not available.")
                    .Show();

                }
                else
                {
                    // The lookup is repeated outside the try. It succeeds because the same query
                    // has just produced non-zero values.
                    string maptitle = Convert.ToString(lorveNix.shopMallList._azureList
                     .Where(x => x.compid.ToString() == cID)
                     .ElementAt(0)
                     .shoptitle);
                    Intent storeReview = new Intent();
                    storeReview.SetClass(this, typeof(lorveNix.mapView));
                    storeReview.AddFlags(ActivityFlags.NewTask);
                    // mapView reads its position and title from static fields, so these are set
                    // before StartActivity rather than passed as extras.
                    lorveNix.mapView.nlati = (double)lorveNix.shopMallList._azureList
                    .Where(x => x.compid.ToString() == cID)
                    .ElementAt(0)
                    .locLat;
                    lorveNix.mapView.nlongi = (double)lorveNix.shopMallList._azureList
                    .Where(x => x.compid.ToString() == cID)
                    .ElementAt(0)
                    .locLong;
                    lorveNix.mapView.mapName = maptitle;
                    StartActivity(storeReview);
                }
            };
        }
    }
    /// <summary>
    /// Row shape for the "shoptestapi" response; getMallCategory copies id, shoptitle and the
    /// coordinates out of each row into _shopMallList.
    /// </summary>
    public class shopcategory
    {
        public string id { get; set; }
        public int cnt { get; set; }
        public string shoptitle { get; set; }

        /// <summary>
        /// These are plain backing fields with no checks, so a row created without coordinates
        /// holds 0.0 for both.
        /// </summary>
        private double _loclat;
        public double locLat
        {
            get { return _loclat; }
            set { _loclat = value; }
        }
        private double _loclong;
        public double locLong
        {
            get { return _loclong; }
            set { _loclong = value; }
        }
    }
}
