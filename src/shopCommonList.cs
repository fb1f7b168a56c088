/*
 * Shows a paged list of shops for one shopping section, fetched from a mobile-service API, with
 * each shop's distance. OnCreate reads the static filter state and intent extras, sets the title,
 * and calls getList only when the connection check passes. getList posts the filters and the
 * listCount paging window, copies up to incCount results into the static _azureList, and hands off
 * to displayList. displayList rebuilds the row models, binds the adapter and handlers, sets up the
 * ad banner and filter buttons, and dismisses the progress dialog. Scrolling to the end of the
 * current window moves the window forward and fetches again, appending.
 */
using Microsoft.WindowsAzure.MobileServices;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;

namespace lorveNix
{  
	[Android.App.Activity (Label = "Shopping List")]            
	public class shopCommonList : Android.App.Activity
	{
        /// <summary>
        /// Rebuilt on every displayList call; listView_ItemClick reads the tapped row from it.
        /// </summary>
        private customShoppingAdapter listAdapter;
        /// <summary>
        /// Shown in OnCreate and again before each scroll-triggered page load. It is dismissed at
        /// the end of displayList, on a failed API call, or when there is no connection.
        /// </summary>
        private Android.App.ProgressDialog _progDialog;
        /// <summary>
        /// Holds all shops loaded so far across pages. It is replaced when startCount is 0 and
        /// appended to otherwise, and being static it outlives the activity instance.
        /// </summary>
        public static List<shop_CommonCategory> _azureList;
        public List<shop_CommonCategory> commonList;
        public List<allShoppingList> _contentName;
        public allShoppingList rsNames;
        /// <summary>
        /// These filter values are static, so they keep their values across instances of this
        /// activity and can be set before it starts. getList calls Replace on filterType, area and
        /// alpha, and on stype in the second branch, so these must not be null when it runs.
        /// </summary>
        public static string filterType, stype, cID, tempID, area, alpha, showLandmark;
        string btnAreaText, btnAlphaText;
        /// <summary>
        /// Set after the first displayList call so later page loads do not add duplicate click
        /// delegates to the filter buttons.
        /// </summary>
        bool filtersAttached;
        protected override void OnCreate (Android.OS.Bundle bundle)
		{
            base.OnCreate(bundle);       
            CurrentPlatform.Init ();
			SetContentView (Resource.Layout.shoppingCommonList);
            // cID is read from the extras here but is overwritten in displayList with each shop's
            // ID, ending with the last shop's.
            cID = Intent.GetStringExtra("contentID");
            tempID = Intent.GetStringExtra("tempID");
            showLandmark =  Intent.GetStringExtra("showLandmark");

            // The dialog is indeterminate and stays up until displayList or an error path
            // dismisses it.
            _progDialog = Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();  

            // A null filterType falls back to "Category", which matches no specific title and
            // takes the second API branch in getList.
            if (filterType == null)
            {
                this.Title = "Fashion Boulevard";
                filterType = "Category";
            }
            else if (filterType == "Fashion") { this.Title = "Fashion Boulevard"; }
            else if (filterType == "SMARTPHONE") { this.Title = "Smart Phones"; }
            else if (filterType == "HOMEAPP") { this.Title = "Home Appliances"; }
            else if (filterType == "ELECT") { this.Title = "Electronics"; }
            else if (filterType == "Moreshop") { this.Title = "More Shopping"; }
            else if (filterType == "Top-Shopping") { this.Title = "Top Shopping Destinations"; }
            else if (filterType == "Books") { this.Title = "BOOKS"; }
            else { this.Title = "Shopping List"; }

            // A null or "Area - All" area becomes an empty filter, and the button shows the plain
            // label; any other value is shown on the button as the current filter.
            if (area == "" || area == "Area - All" || area == null) { btnAreaText = "Area"; area = ""; }
            else { btnAreaText = area; }
            if (alpha == "" || alpha == "A - Z" || alpha == null) { btnAlphaText = "A - Z"; alpha = ""; }
            else { btnAlphaText = alpha; }    

            new actionBarHandler(this);
            checkInternet checkinternet = new checkInternet();
            // Without a connection no fetch happens: the dialog is dismissed and a message is
            // shown instead.
            if (checkinternet.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                getList();
            }
            else { _progDialog.Dismiss(); checkinternet.showMsgInternet(this); }
        }   

        /// <summary>
        /// Runs as async void from OnCreate and listView_Scroll, so callers do not wait for it, and
        /// exceptions outside the try blocks are not returned to them. It then calls displayList to
        /// show the result.
        /// </summary>
        private async void getList()
        {
            // These three sections call "shopsmartapi" without a "cid". Every other section calls
            // "shopcommonapi" and sends stype as "cid".
            if (filterType == "SMARTPHONE" || filterType == "Books" || filterType == "Top-Shopping")
            {
                // Each single quote in the text values is doubled before sending. For example,
                // "Men's" is sent as "Men''s".
                Dictionary<string, string> _parameters = new Dictionary<string, string>()
                    {                   
                        { "section", filterType.Replace("'", "''")}, 
                        { "curlat",  main._currentLatitude.ToString()}, 
                        { "curlong",  main._currentLongitude.ToString()},
                        { "startno", listCount.startCount.ToString()},
                        { "endno", listCount.endCount.ToString()},
                        { "searchArea", area.Replace("'", "''")},
                        { "searchAlpha", alpha.Replace("'", "''")}
                    };
                IEnumerable<shop_CommonCategory> q;
                // Any failure of the call, including a network error, dismisses the dialog, shows
                // the connection message and abandons this load.
                try { q = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_CommonCategory>>("shopsmartapi", System.Net.Http.HttpMethod.Post, _parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

                // An empty page turns off scroll loading, so listView_Scroll stops asking for more
                // pages.
                if (q.Count() == 0) { listCount.enableAutoScrollLoad = false; }  else  { listCount.enableAutoScrollLoad = true; }
                
                commonList = new List<shop_CommonCategory>();
                // Copies at most incCount items. When the response is shorter, ElementAt throws
                // past the end and the catch ends the loop, keeping the items copied so far.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        shop_CommonCategory p = new shop_CommonCategory();
                        p.ID = q.ElementAt(i).ID;
                        p.compId = q.ElementAt(i).compId;
                        p.ShopTitle = q.ElementAt(i).ShopTitle;
                        p.ShopLogo = q.ElementAt(i).ShopLogo;
                        p.shopdesc = q.ElementAt(i).shopdesc;
                        p.shopcontact = q.ElementAt(i).shopcontact;
                        p.shopfulldesc = q.ElementAt(i).shopfulldesc;
                        p.hours = q.ElementAt(i).hours;
                        p.deals = q.ElementAt(i).deals;
                        p.Location = q.ElementAt(i).Location;
                        p.shoparea = q.ElementAt(i).shoparea;
                        p.contenttelno = q.ElementAt(i).contenttelno;
                        p.contentfaxno = q.ElementAt(i).contentfaxno;
                        p.shopemail = q.ElementAt(i).shopemail;
                        p.shopaltemail = q.ElementAt(i).shopaltemail;
                        p.shopGmapframe = q.ElementAt(i).shopGmapframe;
                        p.IsClient = q.ElementAt(i).IsClient;
                        p.IsVerified = q.ElementAt(i).IsVerified;
                        p.priorityno = q.ElementAt(i).priorityno;
                        p.sideadImage = q.ElementAt(i).sideadImage;
                        p.adimage = q.ElementAt(i).adimage;
                        p.IsMobClient = q.ElementAt(i).IsMobClient;
                        p.Mob_priorityno = q.ElementAt(i).Mob_priorityno;
                        p.appRestImageurl = q.ElementAt(i).appRestImageurl;
                        p.locLat = q.ElementAt(i).locLat;
                        p.locLong = q.ElementAt(i).locLong;
                        p.shopkeyword = q.ElementAt(i).shopkeyword;
                        p.shopdescription = q.ElementAt(i).shopdescription;
                        p.shopweb = q.ElementAt(i).shopweb;
                        p.postalcode = q.ElementAt(i).postalcode;
                        p.bannerlinkurl = q.ElementAt(i).bannerlinkurl;

                        commonList.Add(p);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());                        
                        break;
                    }
                }
                // A startCount above 0 means a later page, so the results are appended. Otherwise
                // the list is replaced, which resets it for a first or refiltered load.
                if (listCount.startCount > 0)  { _azureList.AddRange(commonList); }
                else { _azureList = commonList; }      
                
                // The field is cleared here because displayList points it back at _azureList.
                commonList = new List<shop_CommonCategory>();
                displayList();
            }
            else
            {
                // This branch is the same as the one above except that it sends "cid" and calls
                // "shopcommonapi".
                Dictionary<string, string> _parameters = new Dictionary<string, string>()
                    {
                        { "cid", stype.Replace("'", "''")},
                        { "section", filterType.Replace("'", "''")}, 
                        { "curlat",  main._currentLatitude.ToString()}, 
                        { "curlong",  main._currentLongitude.ToString()},
                        { "startno", listCount.startCount.ToString()},
                        { "endno", listCount.endCount.ToString()},
                        { "searchArea", area.Replace("'", "''")},
                        { "searchAlpha", alpha.Replace("'", "''")}
                    };

                IEnumerable<shop_CommonCategory> q;
                try { q = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<shop_CommonCategory>>("shopcommonapi",   System.Net.Http.HttpMethod.Post, _parameters); }
                catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }

                // An empty page turns off scroll loading, so no further pages are requested.
                if (q.Count() == 0) { listCount.enableAutoScrollLoad = false; }  else  { listCount.enableAutoScrollLoad = true; }
                
                commonList = new List<shop_CommonCategory>();
                // Copies at most incCount items, stopping at the first missing one through the
                // catch.
                for (int i = 0; i < listCount.incCount; i++)
                {
                    try
                    {
                        shop_CommonCategory p = new shop_CommonCategory();
                        p.ID = q.ElementAt(i).ID;
                        p.compId = q.ElementAt(i).compId;
                        p.ShopTitle = q.ElementAt(i).ShopTitle;
                        p.ShopLogo = q.ElementAt(i).ShopLogo;
                        p.shopdesc = q.ElementAt(i).shopdesc;
                        p.shopcontact = q.ElementAt(i).shopcontact;
                        p.shopfulldesc = q.ElementAt(i).shopfulldesc;
                        p.hours = q.ElementAt(i).hours;
                        p.deals = q.ElementAt(i).deals;
                        p.Location = q.ElementAt(i).Location;
                        p.shoparea = q.ElementAt(i).shoparea;
                        p.contenttelno = q.ElementAt(i).contenttelno;
                        p.contentfaxno = q.ElementAt(i).contentfaxno;
                        p.shopemail = q.ElementAt(i).shopemail;
                        p.shopaltemail = q.ElementAt(i).shopaltemail;
                        p.shopGmapframe = q.ElementAt(i).shopGmapframe;
                        p.IsClient = q.ElementAt(i).IsClient;
                        p.IsVerified = q.ElementAt(i).IsVerified;
                        p.priorityno = q.ElementAt(i).priorityno;
                        p.sideadImage = q.ElementAt(i).sideadImage;
                        p.adimage = q.ElementAt(i).adimage;
                        p.IsMobClient = q.ElementAt(i).IsMobClient;
                        p.Mob_priorityno = q.ElementAt(i).Mob_priorityno;
                        p.appRestImageurl = q.ElementAt(i).appRestImageurl;
                        p.locLat = q.ElementAt(i).locLat;
                        p.locLong = q.ElementAt(i).locLong;
                        p.shopkeyword = q.ElementAt(i).shopkeyword;
                        p.shopdescription = q.ElementAt(i).shopdescription;
                        p.shopweb = q.ElementAt(i).shopweb;
                        p.postalcode = q.ElementAt(i).postalcode;
                        p.bannerlinkurl = q.ElementAt(i).bannerlinkurl;

                        commonList.Add(p);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());                        
                        break;
                    }
                }
                // On a later page (startCount above 0) the results are appended; on the first page
                // the list is replaced.
                if (listCount.startCount > 0)  { _azureList.AddRange(commonList); }
                else { _azureList = commonList; }      
                
                commonList = new List<shop_CommonCategory>();
                displayList();                           
            }           
        } 

        /// <summary>
        /// Builds one row model per loaded shop from the whole of _azureList, not just the newest
        /// page, so the adapter is rebuilt with every item each time.
        /// </summary>
        private void displayList()
        {          
            commonList = _azureList;          
            _contentName = new List<allShoppingList>();
            allShoppingList s = new allShoppingList();           
            foreach (var dr in commonList)
            {
                s = new allShoppingList();
                s.contentName = dr.ShopTitle;
                // The company id, not the record ID, becomes the row's contentID, which
                // listView_ItemClick later sends to shopCommonView.
                s.contentID = Convert.ToString(dr.compId);
                cID = dr.ID;
                s.restIcon = splashActivity.fileServerURL + dr.appRestImageurl;
                s.dealsText = dr.shoparea;
                // Distance is worked out from the shop's stored coordinates and kept both as
                // display text and as a number.
                calculateDistance distance = new calculateDistance(dr.locLat, dr.locLong);
                s.contentKms = distance.strDistance();
                s.contentNoKms = distance.intDistance();
                _contentName.Add(s);
            }

            listAdapter = new customShoppingAdapter(this, _contentName);
            var listView = FindViewById<ListView>(Resource.Id.lvwPlatformsShoping);
            listView.Adapter = listAdapter;
            // Removing the handler before adding it keeps one subscription, because displayList
            // runs again after every page load.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(listView_ItemClick);
            listView.Scroll -= listView_Scroll;
            listView.Scroll+= new EventHandler<AbsListView.ScrollEventArgs>(listView_Scroll);

            // After a page is appended, the view jumps back to the position just before the new
            // window's start, so the user keeps their place.
            if (listCount.enableAutoScrollLoad) { listView.SetSelection(listCount.startCount-1); }

            #region .................... adbanner
            string _adBannerNo = "BAN9";           

            //adjust the webview for tab adBanner
            Boolean big = false;
            Android.Webkit.WebView webViewadbanner = FindViewById<Android.Webkit.WebView>(Resource.Id.webView_adFrame);
            var metrics = Resources.DisplayMetrics;
            var widthInPixels = metrics.WidthPixels;
            var heightInPixels = metrics.HeightPixels;
            var dens = Resources.DisplayMetrics.Density;
            // Converts 90 density-independent units to pixels, with 0.5 added for rounding. At
            // density 2.0 this gives (int)180.5 = 180 pixels.
            webViewadbanner.LayoutParameters.Height = (int)(90 * Resources.DisplayMetrics.Density + 0.5f);
            // A low-density screen of at least 700 by 950 pixels is treated as a tablet and gets a
            // fixed 160-pixel banner and the tablet banner call.
            if (dens < 1.5 && widthInPixels >= 700 && heightInPixels >= 950)
            {
                big = true;
                webViewadbanner.LayoutParameters.Height = 160;
            }

            adBannerHandler adbanner = new adBannerHandler();
            adbanner.getAdbannerlink(_adBannerNo);

            if (big){adbanner.showTabAdBanner(this, webViewadbanner, _adBannerNo);}
            else {adbanner.showAdBanner(this, webViewadbanner, _adBannerNo);} 
            #endregion

            //Buttons
            Android.Widget.Button areaButton = FindViewById<Android.Widget.Button>(Resource.Id.btnSortArea);
            areaButton.SetText(btnAreaText, Android.Widget.TextView.BufferType.Normal);
            // Integer division runs first, so the width is rounded down to whole hundreds before
            // scaling. For example, 1080 pixels gives 1080/100 = 10, then 10*33 = 330.
            areaButton.LayoutParameters.Width = widthInPixels/100*33;
            if (!filtersAttached)
            areaButton.Click += delegate {
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "SHOP";
                seacrhRentAirlinesTravel.searchsubType = filterType;
                seacrhRentAirlinesTravel.searchField = "area";
                StartActivity(typeof(seacrhRentAirlinesTravel));
            };
            
            Android.Widget.Button allButton = FindViewById<Android.Widget.Button>(Resource.Id.btnSortDate);
            allButton.LayoutParameters.Width = widthInPixels/100*33;
            if (!filtersAttached)
            allButton.Click += delegate
            {
                // Resetting the paging window to 0 and clearing the static area and alpha filters
                // makes the relaunched list start from the first page with no filters.
                listCount.startCount = 0;
                listCount.endCount = 0;
                listCount.enableAutoScrollLoad = true;
                Intent c = new Intent();
                area = ""; alpha = "";
                c.SetClass(this, typeof(shopCommonList));
                c.AddFlags(ActivityFlags.NewTask);
                c.PutExtra("searchArea", "");
                c.PutExtra("searchAlpha", "");
                StartActivity(c);
            };

            Android.Widget.Button alphaButton = FindViewById<Android.Widget.Button>(Resource.Id.btnSortAlpha);
            alphaButton.SetText(btnAlphaText, Android.Widget.TextView.BufferType.Normal);
            // The alpha button takes 28 hundredths of the width, rounded down the same way as the
            // other buttons.
            alphaButton.LayoutParameters.Width = widthInPixels/100*28;
            if (!filtersAttached)
            alphaButton.Click += delegate {
                listCount.enableAutoScrollLoad = false;
                seacrhRentAirlinesTravel.searchType = "SHOP";
                seacrhRentAirlinesTravel.searchsubType = filterType;
                seacrhRentAirlinesTravel.searchField = "alpha";
                StartActivity(typeof(seacrhRentAirlinesTravel));
            }; 

            // Later calls skip adding the button delegates, though the button text and widths are
            // still refreshed.
            filtersAttached = true;
            _progDialog.Dismiss();
        }

        /// <summary>
        /// Loads the next page when the last visible row is the final row of the current window and
        /// scroll loading is on.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            var currentPosition = e.View.LastVisiblePosition;
            // LastVisiblePosition is zero-based, so with endCount 10 the check passes when row
            // index 9 is visible.
            if ((currentPosition + 1) == listCount.endCount && listCount.enableAutoScrollLoad)
            {
                _progDialog = Android.App.ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                // The window moves forward by incCount. For example, with endCount 10 and incCount
                // 10, startCount becomes 11 and endCount becomes 20.
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                getList();
            } 
        }

        /// <summary>
        /// Opens the detail screen for the tapped shop, passing its company id and the current
        /// section.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var _cItem = listAdapter.GetItemAtPosition(e.Position);
            Android.Content.Intent _detailActivity = new Android.Content.Intent();           

            // A loading indicator is started before the detail activity launches.
            new loadingAsyncClass(this, activitySpinner._loadingText).Execute();   
            _detailActivity.SetClass(this, typeof(shopCommonView));
            _detailActivity.AddFlags(ActivityFlags.NewTask);
            _detailActivity.PutExtra("contentID", _cItem.contentID);
            _detailActivity.PutExtra("filterType", filterType);

            this.StartActivity(_detailActivity);

        } 

        /// <summary>
        /// After the base back handling, this opens a parent screen. Fashion and Moreshop return to
        /// their category list with cleared search extras, and every other section returns to
        /// commonHome. "sectionType" is always set to "Shopping".
        /// </summary>
        public override void OnBackPressed() {
            base.OnBackPressed();
            new resumeService(this).onBack();

             Intent _homeActivity = new Intent();
             if (filterType == "Fashion")
             {
                 _homeActivity.SetClass(this, typeof(shopCommonCategoryList));
                 _homeActivity.PutExtra("searchArea", "");
                 _homeActivity.PutExtra("searchCuisine", "");
                 _homeActivity.PutExtra("searchAlpha", "");
                 _homeActivity.PutExtra("filterType", "Fashion");
             }
             else if (filterType == "Moreshop")
             {
                 _homeActivity.SetClass(this, typeof(shopCommonCategoryList));
                 _homeActivity.PutExtra("searchArea", "");
                 _homeActivity.PutExtra("searchCuisine", "");
                 _homeActivity.PutExtra("searchAlpha", "");
                 _homeActivity.PutExtra("filterType", "Moreshop");
             }
             else { _homeActivity.SetClass(this, typeof(commonHome)); }
             _homeActivity.AddFlags(ActivityFlags.NewTask);
             _homeActivity.PutExtra("sectionType", "Shopping");
             this.StartActivity(_homeActivity);            
         }
 
         /// <summary>
         /// Each lifecycle override calls the base method first and then passes the event to a new
         /// resumeService instance.
         /// </summary>
         protected override void OnResume() { 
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
