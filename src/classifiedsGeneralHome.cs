/*
 * Shows the subcategory menu for one of three general sections, chosen by the "generalType" intent
 * extra: "pets", "sal" or "ser". OnCreate first checks connectivity. When online, it sets the
 * title, shows an ad banner with a section-specific placeholder code and binds a fixed, hard-coded
 * list of rows to the list view. A row click then opens classifiedsGeneralSearch and forwards the
 * section together with the row's contentID as "category". The lifecycle overrides call the base
 * class first and then pass each event to a new resumeService built on this activity.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Webkit;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using UrlImageViewHelper;
using Android.Util;
using Microsoft.WindowsAzure.MobileServices;
using Android.Runtime;
using Android.Graphics;
using Android.Text;

namespace lorveNix
{
    /// <summary>
    /// Fixed to portrait, so a rotation does not rebuild the activity and rerun OnCreate.
    /// </summary>
    [Activity(Label = "General", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class classifiedsGeneralHome : Activity
    {
        /// <summary>
        /// Set only in an online branch that matches generalType. The click handler is attached in
        /// the same branch, so it never runs against a null adapter.
        /// </summary>
        customClassifiedsAdapter listAdapter;
        /// <summary>
        /// Kept as a field because the click handler forwards it unchanged to the search screen.
        /// </summary>
        string generalType;
        private ProgressDialog _progDialog;

        /// <summary>
        /// Every exit path dismisses the progress dialog shown at the start: once after the section
        /// setup and once in the offline branch.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);         

            // Create your application here
            SetContentView(Resource.Layout.classifiedsGeneralHome);

            // Shown before the connectivity check so it covers both the online setup and the
            // offline message. Both branches must dismiss it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            //check for and setup app updates notification
            new resumeService(this).onCreate();

            checkInternet checkNet = new checkInternet();
            // Everything that depends on the section, including the title, banner and rows, is
            // built only when this check passes. Offline, the layout stays empty apart from the
            // message.
            if (checkNet.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                // Any value other than the three handled codes, including a null value, skips
                // every branch. The screen then keeps its default title, shows no list and only
                // dismisses the dialog.
                generalType = Intent.GetStringExtra("generalType");

                if (generalType == "pets")
                {
                    this.Title = "Pets";

                    // BAN12 is the ad placeholder code for the pets section. The other sections
                    // pass BAN13 and BAN14 to the same calls.
                    var webViewAds = FindViewById<WebView>(Resource.Id.classifiedsWebViewAds);
                    adBannerHandler adBannerShow = new adBannerHandler(); //ad banner
                    adBannerShow.showAdBanner(this, webViewAds, "BAN12");

                    //check for device density
                    //ADVERTISEMENT BANNER HEIGHT PROPERTIES
                    DisplayMetrics displayMetricsBan = this.Resources.DisplayMetrics; 
                    int pixelsWidthBan = displayMetricsBan.WidthPixels;
                    int pixelsHeightBan = displayMetricsBan.HeightPixels;
                    // Treats a low-density but large screen as a tablet. For example, an 800x1280
                    // screen at density 1.0 passes, while a 720x1280 screen at density 2.0 fails
                    // on density alone.
                    if (this.Resources.DisplayMetrics.Density < 1.5 && pixelsWidthBan >= 700 && pixelsHeightBan >= 950)
                    {
                        // Sets 160 raw pixels, not density-scaled units. showTabAdBanner is then
                        // called on the same WebView that showAdBanner has already loaded.
                        webViewAds.LayoutParameters.Height = 160;
                        adBannerShow.showTabAdBanner(this, webViewAds, "BAN12");
                    }

                    // contentName is the label shown to the user, and contentID is what is sent on
                    // as "category". The two differ on purpose, for example "Dogs" versus "Dog"
                    // and "Pet Supplies" versus "Pet_Supplies". The IDs must match the category
                    // strings that classifiedsGeneralList compares when it picks a title.
                    List<classifiedsList> classifiedsGeneralRowItems = new List<classifiedsList>();
                    classifiedsList item = new classifiedsList();
                    // Every row uses the same icon from the file server, so rows are told apart
                    // only by their text.
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Bird";
                    item.contentID = "Bird";
                    // tempVar1 is left empty for every row on this screen. subContentName carries
                    // the "For Sale" caption shown under each pet and sale row.
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Dogs";
                    item.contentID = "Dog";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Cats";
                    item.contentID = "Cat";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Rabbits";
                    item.contentID = "Rabbit";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Hamsters";
                    item.contentID = "Hamster";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Fishes";
                    item.contentID = "Fish";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Pet Supplies";
                    item.contentID = "Pet_Supplies";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);

                    // The adapter keeps this list. GetItemAtPosition in the click handler resolves
                    // positions against it, so the row order here is also the click order.
                    listAdapter = new customClassifiedsAdapter(this, classifiedsGeneralRowItems);

                    var listView = FindViewById<ListView>(Resource.Id.listViewAdsGeneral);
                    listView.Adapter = listAdapter;
                    // Attached once per OnCreate, in each section branch separately.
                    listView.ItemClick += listView_ItemClick;
                }
                else if (generalType == "sal")
                {
                    // The "sal" section builds ten sale subcategories. As with pets, contentID is
                    // the singular or exact server category, for example "Furnitures" is sent as
                    // "Furniture" and "Baby/Kids Items" as "Baby/Kids Item".
                    this.Title = "For Sale";

                    var webViewAds = FindViewById<WebView>(Resource.Id.classifiedsWebViewAds);
                    adBannerHandler adBannerShow = new adBannerHandler(); //ad banner
                    // BAN13 is the placeholder code for the sale section, used for both the phone
                    // and tablet banner calls.
                    adBannerShow.showAdBanner(this, webViewAds, "BAN13");

                    //check for device density
                    //ADVERTISEMENT BANNER HEIGHT PROPERTIES
                    DisplayMetrics displayMetricsBan = this.Resources.DisplayMetrics;
                    int pixelsWidthBan = displayMetricsBan.WidthPixels;
                    int pixelsHeightBan = displayMetricsBan.HeightPixels;
                    // Same tablet test as the pets branch. Width 700 or more, height 950 or more
                    // and density below 1.5 must all hold.
                    if (this.Resources.DisplayMetrics.Density < 1.5 && pixelsWidthBan >= 700 && pixelsHeightBan >= 950)
                    {
                        webViewAds.LayoutParameters.Height = 160;
                        adBannerShow.showTabAdBanner(this, webViewAds, "BAN13");
                    }

                    List<classifiedsList> classifiedsGeneralRowItems = new List<classifiedsList>();
                    classifiedsList item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Electronics";
                    item.contentID = "Electronics";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Furnitures";
                    item.contentID = "Furniture";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Households";
                    item.contentID = "Household";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Baby/Kids Items";
                    // The slash is part of the ID and is sent as-is in the "category" extra.
                    item.contentID = "Baby/Kids Item";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Computers";
                    item.contentID = "Computer";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    // Here the display label and ID are both "Mobile". The list screen later shows
                    // "Mobiles" as its title for this ID.
                    item.contentName = "Mobile";
                    item.contentID = "Mobile";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "CDs/DVDs";
                    item.contentID = "CDs/DVDs";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Books";
                    item.contentID = "Books";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Clothing";
                    item.contentID = "Clothing";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "General";
                    item.contentID = "General";
                    item.tempVar1 = "";
                    item.subContentName = "For Sale";
                    classifiedsGeneralRowItems.Add(item);

                    listAdapter = new customClassifiedsAdapter(this, classifiedsGeneralRowItems); 

                    var listView = FindViewById<ListView>(Resource.Id.listViewAdsGeneral);
                    listView.Adapter = listAdapter;
                    listView.ItemClick += listView_ItemClick;
                }
                else if (generalType == "ser")
                {
                    // The "ser" section has only two rows, and their subContentName is empty, so
                    // no caption appears under them.
                    this.Title = "Services";

                    var webViewAds = FindViewById<WebView>(Resource.Id.classifiedsWebViewAds);
                    adBannerHandler adBannerShow = new adBannerHandler(); //ad banner
                    // BAN14 is the placeholder code for the services section.
                    adBannerShow.showAdBanner(this, webViewAds, "BAN14");

                    //check for device density
                    //ADVERTISEMENT BANNER HEIGHT PROPERTIES
                    DisplayMetrics displayMetricsBan = this.Resources.DisplayMetrics;
                    int pixelsWidthBan = displayMetricsBan.WidthPixels;
                    int pixelsHeightBan = displayMetricsBan.HeightPixels;
                    // Same tablet test as the other two sections.
                    if (this.Resources.DisplayMetrics.Density < 1.5 && pixelsWidthBan >= 700 && pixelsHeightBan >= 950)
                    {
                        webViewAds.LayoutParameters.Height = 160;
                        adBannerShow.showTabAdBanner(this, webViewAds, "BAN14");
                    }

                    List<classifiedsList> classifiedsGeneralRowItems = new List<classifiedsList>();
                    classifiedsList item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Household Services";
                    // "Household" is also a contentID in the sale section. The two are told apart
                    // only by the generalType sent alongside it.
                    item.contentID = "Household";
                    item.tempVar1 = "";
                    item.subContentName = "";
                    classifiedsGeneralRowItems.Add(item);
                    item = new classifiedsList();
                    item.contentIcon = splashActivity.fileServerURL + "/images/Icon.png";
                    item.contentName = "Health & Beauty";
                    // The label "Health & Beauty" is sent as just "Health".
                    item.contentID = "Health";
                    item.tempVar1 = "";
                    item.subContentName = "";
                    classifiedsGeneralRowItems.Add(item);

                    listAdapter = new customClassifiedsAdapter(this, classifiedsGeneralRowItems);

                    var listView = FindViewById<ListView>(Resource.Id.listViewAdsGeneral);
                    listView.Adapter = listAdapter;
                    listView.ItemClick += listView_ItemClick;
                }

                //set action bar
                actionBarHandler handleActionBar = new actionBarHandler(this);
                // Reached for every generalType, including unmatched ones. The dialog closes
                // whether or not a list was built.
                _progDialog.Dismiss();
            }
            else
            {
                // Offline: the dialog is closed before the message is shown, so the two do not
                // overlap.
                _progDialog.Dismiss();
                checkNet.showMsgInternet(this);
            }
            
        }

        /// <summary>
        /// The base call runs first, so the activity is already finishing when resumeService
        /// receives onBack.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
        }

        /// <summary>
        /// Each lifecycle callback creates a fresh resumeService on this activity. No instance is
        /// kept between callbacks.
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

        /// <summary>
        /// Resolves the tapped row through the adapter and opens the search screen for that
        /// subcategory.
        /// </summary>
        void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes the row list built in OnCreate, so the item's contentID is the ID
            // given to that row there.
            var item = listAdapter.GetItemAtPosition(e.Position);
            var intent = new Intent();
            intent.SetClass(this, typeof(classifiedsGeneralSearch));
            // NewTask is added to the intent before starting the search activity.
            intent.AddFlags(ActivityFlags.NewTask);
            // Both extras are needed downstream: generalType names the section, and category is
            // the row's contentID, not its display label.
            intent.PutExtra("generalType", generalType);
            intent.PutExtra("category", item.contentID);
            StartActivity(intent);
        }
    }
}
