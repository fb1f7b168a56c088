/*
 * Loads and shows a paged list of general classified posts for one category, using the "category",
 * "generalType" and "title" intent extras. getList posts these, plus the window in
 * listCount.startCount and endCount, to the cfgenerallistapi custom API. It then copies up to
 * listCount.incCount results into seller_accom_details items and either replaces or extends the
 * static staticGeneralList. displayList rebuilds the whole adapter from that static list,
 * positions the view and loads the ad banner. Scrolling to the row numbered endCount moves the
 * listCount window forward and calls getList again. A row tap opens classifiedsGeneralView with
 * the post's accomid.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Microsoft.WindowsAzure.MobileServices;
using System.Collections;
using System.Linq;
using Android.Graphics;
using System.Net.Http;
using System.Globalization;

namespace lorveNix
{
    [Activity(Label = "")]
    public class classifiedsGeneralList : Activity
    {
        /// <summary>
        /// Read from intent extras in OnCreate. getList calls Replace on all three, so each extra
        /// must be present when the activity starts.
        /// </summary>
        private string category, generalType, title;
        private ProgressDialog _progDialog;
        /// <summary>
        /// Holds only the page just fetched during getList. displayList then points it at the
        /// accumulated static list.
        /// </summary>
        public List<seller_accom_details> generalList;
        /// <summary>
        /// Static, so it outlives this activity instance. It is overwritten when a fetch starts at
        /// startCount 0 or below, and appended to otherwise.
        /// </summary>
        public static List<seller_accom_details> staticGeneralList;
        customClassifiedsGeneralList listAdapter;       
        
        /// <summary>
        /// Sets the title from the category, then fetches the first page only if connectivity
        /// checks out.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //mobile services
            CurrentPlatform.Init();

            // Create your application here
            SetContentView(Resource.Layout.classifiedsGeneralList);

            category = Intent.GetStringExtra("category");
            generalType = Intent.GetStringExtra("generalType");
            title = Intent.GetStringExtra("title");

            // Stays open until displayList finishes, or until the offline or failed-request path
            // dismisses it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            //check for and setup app updates notification
            new resumeService(this).onCreate();
            // Maps the server category ID back to a display title. An unmatched pair leaves the
            // empty Label from the Activity attribute as the title.
            if (generalType == "pets")
            {
                if (category == "Bird")
                {
                    this.Title = "Birds";
                }
                else if (category == "Dog")
                {
                    this.Title = "Dogs";
                }
                else if (category == "Cat")
                {
                    this.Title = "Cats";
                }
                else if (category == "Rabbit")
                {
                    this.Title = "Rabbits";
                }
                else if (category == "Hamster")
                {
                    this.Title = "Hamsters";
                }
                else if (category == "Fish")
                {
                    this.Title = "Fishes";
                }
                else if (category == "Pet_Supplies")
                {
                    this.Title = "Pet Supplies";
                }
            }
            else if (generalType == "ser")
            {
                if (category == "Household")
                {
                    this.Title = "Household Services";
                }
                else if (category == "Health")
                {
                    this.Title = "Health & Beauty";
                }

            }
            else if (generalType == "sal")
            {
                if (category == "Electronics")
                {
                    this.Title = "Electronics";
                }
                else if (category == "Furniture")
                {
                    this.Title = "Furnitures";
                }
                else if (category == "Household")
                {
                    this.Title = "Households";
                }
                else if (category == "Baby/Kids Item")
                {
                    this.Title = "Baby/Kids Items";
                }
                else if (category == "Computer")
                {
                    this.Title = "Computers";
                }
                else if (category == "Mobile")
                {
                    // The ID "Mobile" gets the plural title "Mobiles" here.
                    this.Title = "Mobiles";
                }
                else if (category == "CDs/DVDs")
                {
                    this.Title = "CDs/DVDs";
                }
                else if (category == "Books")
                {
                    this.Title = "Books";
                }
                else if (category == "Clothing")
                {
                    this.Title = "Clothing";
                }
                else if (category == "General")
                {
                    this.Title = "General";
                }
            }

            //set action bar
            actionBarHandler handleActionBar = new actionBarHandler(this);

            checkInternet checkNet = new checkInternet();
            if (checkNet.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                // getList is async void. OnCreate returns at once, and the list appears when the
                // request completes.
                getList();
            }
            else
            {
                _progDialog.Dismiss();
                checkNet.showMsgInternet(this);
            }                       
        }

        /// <summary>
        /// Fetches one page from the cfgenerallistapi API and merges it into staticGeneralList
        /// before redrawing.
        /// </summary>
        private async void getList()
        {
            Dictionary<string, string> request = new Dictionary<string, string>();
            // Single quotes are doubled in each text parameter before it is sent. For example,
            // "Kid's" goes out as "Kid''s".
            request.Add("category", category.Replace("'", "''"));
            request.Add("generalType", generalType.Replace("'", "''"));
            request.Add("title", title.Replace("'", "''"));
            // The requested window comes from listCount, which listView_Scroll advances between
            // calls.
            request.Add("startno", listCount.startCount.ToString());
            request.Add("endno", listCount.endCount.ToString());
            IEnumerable<seller_accom_details_jsonGeneral> result;
            // Any exception from the call closes the dialog, shows the connectivity message and
            // stops. Neither the list nor the paging flag changes.
            try { result = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<seller_accom_details_jsonGeneral>>("cfgenerallistapi", HttpMethod.Post, request); }
            catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

            // An empty page turns off scroll-triggered loading. Any non-empty page turns it back
            // on.
            if (result.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            generalList = new List<seller_accom_details>();
            // Reads at most incCount results. ElementAt throws once i passes the end, and the
            // catch ends the loop, so a 3-item response with incCount 10 yields 3 items.
            for (int i = 0; i < listCount.incCount; i++)
            {
                try
                {
                    seller_accom_details item = new seller_accom_details();
                    item.id = result.ElementAt(i).id;
                    item.accomid = result.ElementAt(i).accomid;
                    item.category = result.ElementAt(i).category;
                    item.title = result.ElementAt(i).title;
                    item.price = result.ElementAt(i).price;
                    item.description = result.ElementAt(i).description;
                    item.email = result.ElementAt(i).email;
                    item.posted_date = result.ElementAt(i).posted_date;
                    item.field1 = result.ElementAt(i).field1;
                    item.field2 = result.ElementAt(i).field2;
                    item.flag = result.ElementAt(i).flag;
                    item.type = result.ElementAt(i).type;
                    item.comments = result.ElementAt(i).comments;
                    item.main_category = result.ElementAt(i).main_category;
                    item.fromdate = result.ElementAt(i).fromdate;
                    item.todate = result.ElementAt(i).todate;
                    item.post_time = result.ElementAt(i).post_time;
                    item.more_details = result.ElementAt(i).more_details;
                    item.more_img = result.ElementAt(i).more_img;
                    item.more_html = result.ElementAt(i).more_html;
                    item.priority = result.ElementAt(i).priority;
                    item.status = result.ElementAt(i).status;
                    item.telNo = result.ElementAt(i).telNo;
                    item.mobileNo = result.ElementAt(i).mobileNo;
                    item.isCommercial = result.ElementAt(i).isCommercial;
                    item.isSale = result.ElementAt(i).isSale;
                    item.location = result.ElementAt(i).location;
                    item.accom_type = result.ElementAt(i).accom_type;
                    item.bedroom = result.ElementAt(i).bedroom;
                    item.sponserName = result.ElementAt(i).sponserName;
                    item.sponserImageURL = result.ElementAt(i).sponserImageURL;
                    item.propImage1URL = result.ElementAt(i).propImage1URL;
                    item.propImage2URL = result.ElementAt(i).propImage2URL;
                    item.propImage3URL = result.ElementAt(i).propImage3URL;
                    item.recordChangeDate = result.ElementAt(i).recordChangeDate;
                    generalList.Add(item);
                } catch (Exception) { break; }
            }


            // A later page extends the accumulated list, while a fetch from the start replaces it.
            if (listCount.startCount > 0)
            {
                staticGeneralList.AddRange(generalList);
            }
            else
            {
                staticGeneralList = generalList;
            }

            // A fresh list is assigned here, and displayList then points generalList at the static
            // list.
            generalList = new List<seller_accom_details>();
            displayList();
        }

        /// <summary>
        /// Rebuilds the entire adapter from staticGeneralList on every call, so the view shows all
        /// pages loaded so far and not just the latest one.
        /// </summary>
        void displayList()
        {
            //reinsert back variable to original list                
            generalList = staticGeneralList;
            List<cfGeneralList> generalData = new List<cfGeneralList>();

            //remove cents for prices
            NumberFormatInfo format = new CultureInfo("en-US").NumberFormat;
            format = (NumberFormatInfo)format.Clone();
            format.CurrencySymbol = "";
            format.CurrencyDecimalDigits = 0;

            foreach (seller_accom_details item in generalList)
            {
                cfGeneralList genItem = new cfGeneralList();

                genItem.generalTitle = item.title;
                genItem.generalLocation = item.location;
                if (Convert.ToString(item.price) != "")
                {
                    genItem.generalPrice = splashActivity.localCurrency + ". " + Convert.ToDecimal(item.price).ToString("c", format);
                }
                else
                {
                    genItem.generalPrice = "";
                }
                
                // Only an exact empty string gives no image. Any other value is treated as a path
                // relative to fileServerURL.
                if (item.more_img == "")
                {
                    genItem.generalImage = "";
                }
                else
                {
                    genItem.generalImage = splashActivity.fileServerURL + item.more_img;
                }
                // accomid is stored as a string and later sent as the "accomid" extra to the
                // detail view.
                genItem.generalID = Convert.ToString(item.accomid);
                generalData.Add(genItem);
            }

            listAdapter = new customClassifiedsGeneralList(this, generalData);

            var listView = FindViewById<ListView>(Resource.Id.listViewGeneralCategoryList);
            listView.Adapter = listAdapter;
            // displayList runs after every page, so each handler is removed before being added.
            // Without this, the handlers would stack and one tap or scroll would fire them several
            // times.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            if (listCount.enableAutoScrollLoad == true)
            {
                // Jumps to position startCount - 1. For example, with startCount 11 the view moves
                // to index 10, the first row after a ten-row first page.
                listView.SetSelection(listCount.startCount - 1);
            }

            //ad banner
            string place_holder_name = "BAN12";
            bool isTablet = false;
            var webViewAds = FindViewById<WebView>(Resource.Id.classifiedsWebViewAds);
            DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
            int pixelsWidth = displayMetrics.WidthPixels;
            int pixelsHeight = displayMetrics.HeightPixels;
            float density = this.Resources.DisplayMetrics.Density;
            // Converts 90 density-independent units to pixels, rounding to the nearest. At density
            // 2.0 this gives 180, and at 1.5 it gives (int)135.5, which is 135.
            webViewAds.LayoutParameters.Height = (int)(90 * density + 0.5f);
            // Same tablet test as the menu screen. A match replaces the scaled height with 160 raw
            // pixels and uses the tablet banner call.
            if (density < 1.5 && pixelsWidth >= 700 && pixelsHeight >= 950)
            {
                isTablet = true;
                webViewAds.LayoutParameters.Height = 160;
            }
            adBannerHandler handleAd = new adBannerHandler();
            handleAd.getAdbannerlink(place_holder_name);
            var bannerUrl_temp = adBannerHandler.bannerLinkURL;
            if (isTablet == true)
            {
                handleAd.showTabAdBanner(this, webViewAds, place_holder_name);
            }
            else
            {
                handleAd.showAdBanner(this, webViewAds, place_holder_name);
            }

            // Closes the dialog opened by OnCreate or by listView_Scroll, once the redraw is done.
            _progDialog.Dismiss();
        }

        /// <summary>
        /// Fires repeatedly while the user scrolls. It loads the next page only when the row
        /// numbered endCount, counting from 1, is the last one visible and loading is still
        /// enabled.
        /// </summary>
        void listView_Scroll(object sender, Android.Widget.AbsListView.ScrollEventArgs e)
        {
            ListView listView_temp = e.View as ListView;
            // For example, with endCount 10 this matches when LastVisiblePosition is 9.
            if (listView_temp.LastVisiblePosition + 1 == listCount.endCount && listCount.enableAutoScrollLoad == true)
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // Moves the window forward. With endCount 10 and incCount 10, the next request
                // asks for 11 to 20. The new endCount stops the condition from matching again
                // until that page is shown.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            }
        }

        /// <summary>
        /// Opens the detail screen for the tapped post. The dialog is dismissed right after
        /// StartActivity returns.
        /// </summary>
        void listView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            // The position indexes the generalData rows, which follow the order of
            // staticGeneralList.
            var item = listAdapter.GetItemAtPosition(e.Position);
            var intent = new Intent();
            intent.SetClass(this, typeof(classifiedsGeneralView));
            intent.AddFlags(ActivityFlags.NewTask);
            intent.PutExtra("accomid", item.generalID);
            StartActivity(intent);
            _progDialog.Dismiss();
        }

        public override void OnBackPressed()
        {
            // The base call runs first, then resumeService receives onBack for this activity.
            base.OnBackPressed();
            new resumeService(this).onBack();
        }

        protected override void OnResume()
        {
            // Each lifecycle callback passes to a freshly created resumeService. No instance is
            // kept in a field.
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
