/*
 * Shows a paged list of events for a chosen date, fetched from the Azure Mobile Services custom
 * API "eventsapi", and opens a detail screen for a tapped row. OnCreate checks connectivity and
 * starts getList. getList turns the shared whattodo state into a date, posts the paging window
 * from listCount, copies up to incCount results into tEvents and merges them into the static
 * _azureList. displayList then rebuilds the adapter from the whole _azureList, places the ad
 * banner and closes the progress dialog. Scrolling to the last loaded row moves listCount's window
 * forward and calls getList again, so pages build up; eventsdetailview later reads _azureList to
 * find the tapped event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Webkit;
using Android.Graphics;
using Newtonsoft.Json;

using Android.Net;
using UrlImageViewHelper;
using Microsoft.WindowsAzure.MobileServices;

namespace lorveNix
{
    [Activity(Label = "Events", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class events : Activity
    {
        /// <summary>
        /// Progress dialog for the current load or tap; OnCreate, the scroll handler and the click
        /// handler each replace it, and displayList, the error paths or the click handler dismiss
        /// it.
        /// </summary>
        ProgressDialog _progDialog;

        #region  azure

        List<tEvents> _eventsList = new List<tEvents>();
        /// <summary>
        /// Static so eventsdetailview can look up the tapped event by Event_Id; it holds every page
        /// loaded so far, with the first page replacing it and later pages appended.
        /// </summary>
        public static List<tEvents> _azureList;
        /// <summary>
        /// Rows handed to the adapter, one per entry of _azureList, rebuilt on every display.
        /// </summary>
        List<contentList> _contentName = new List<contentList>();
        customThirdAdapter listAdapter;
        #endregion


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services platform support before getList makes any
            // InvokeApiAsync call through splashActivity.MobileService.
            CurrentPlatform.Init();
            new actionBarHandler(this);
            SetContentView(Resource.Layout.events);

            // This dialog stays up until displayList or one of the failure branches dismisses it.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();

            LinearLayout mainLayout = FindViewById<LinearLayout>(Resource.Id.linearlayout);
            TableLayout adbannerLayout = FindViewById<TableLayout>(Resource.Id.TableLayout5);
            mainLayout.RemoveView(adbannerLayout);
           

            checkInternet internetCheck = new checkInternet();
            if (internetCheck.isInetPerfect(this, "connectivity"))
            {
                // Clearing Type matters because eventsdetailview looks the event up in _azureList
                // only when Type is not "SportsBar".
                whattodo.Type = "";
                getList();
            }
            else
            {
                // Without a connection nothing is fetched, so the dialog is closed here and the
                // list stays empty apart from the message.
                _progDialog.Dismiss();
                internetCheck.showMsgInternet(this);
                
            }
        }

        #region resume

        /// <summary>
        /// Each lifecycle override lets the base class run first and then forwards the event to a
        /// new resumeService bound to this activity.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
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

        protected override void OnStop()
        {
            base.OnStop();
            new resumeService(this).onStop();
        }
        #endregion

        /// <summary>
        /// Because this is async void, callers such as OnCreate and the scroll handler return at
        /// once, and the list updates when the API call completes. It loads one page of events,
        /// merges it into _azureList and hands over to displayList.
        /// </summary>
        private async void getList()
        {

            #region  date converter

            String inputdate = "";


            // When result is 1, MyState already holds the date text and is sent unchanged.
            // Otherwise MyState is read as a weekday name and replaced by that day's date within
            // the next seven days, sent as MM/dd/yyyy; for example, on a Wednesday "Monday"
            // becomes the Monday five days later.
            if (whattodo.result == 1)
            {
                inputdate = whattodo.MyState;
            }
            else
            {
                DateTime pickedDate = getDateE(whattodo.MyState);
                inputdate = pickedDate.ToShortDateString();
                inputdate = pickedDate.ToString("MM/dd/yyyy");
            }


            #endregion


            Dictionary<string, string> dicValue = new Dictionary<string, string>();
            dicValue.Add("startno", listCount.startCount.ToString());
            dicValue.Add("endno", listCount.endCount.ToString());
            // Each single quote in the date is doubled (' becomes '') before it is sent together
            // with the window bounds startno and endno.
            dicValue.Add("inputdate", inputdate.Replace("'", "''"));

            IEnumerable<tEvents_json> eventAppData;
            // Posts the three parameters to the custom API; any failure closes the dialog, shows
            // the connectivity message and returns with _azureList unchanged.
            try { eventAppData = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<tEvents_json>>("eventsapi", System.Net.Http.HttpMethod.Post, dicValue); }
            catch (Exception) { _progDialog.Dismiss(); new checkInternet().showMsgInternet(this); return; }




            // An empty page switches off scroll-triggered loading, so the scroll handler stops
            // asking for more; any non-empty page switches it back on.
            if (eventAppData.Count() == 0)
            {
                listCount.enableAutoScrollLoad = false;
            }
            else
            {
                listCount.enableAutoScrollLoad = true;
            }

            _eventsList = new List<tEvents>();

            // Copies at most incCount items. When the page is shorter, ElementAt throws past the
            // end and the catch breaks the loop, so 7 results with incCount 10 give 7 entries.
            for (int j = 0; j < listCount.incCount; j++)
            {
                try
                {
                    tEvents listItem = new tEvents();

                    listItem.id = eventAppData.ElementAt(j).id;
                    listItem.Event_Id = eventAppData.ElementAt(j).Event_Id;
                    listItem.Date_Added = eventAppData.ElementAt(j).Date_Added;
                    listItem.Start_date = eventAppData.ElementAt(j).Start_date;
                    listItem.End_Date = eventAppData.ElementAt(j).End_Date;
                    listItem.Event_Title_short = eventAppData.ElementAt(j).Event_Title_short;
                    listItem.Event_Title = eventAppData.ElementAt(j).Event_Title;
                    listItem.EventSDetails = eventAppData.ElementAt(j).EventSDetails;
                    listItem.Event_Details = eventAppData.ElementAt(j).Event_Details;
                    listItem.Flag = eventAppData.ElementAt(j).Flag;
                    listItem.adflag = eventAppData.ElementAt(j).adflag;
                    listItem.Comments = eventAppData.ElementAt(j).Comments;
                    listItem.PostedDate = eventAppData.ElementAt(j).PostedDate;
                    listItem.Event_Logo = eventAppData.ElementAt(j).Event_Logo;
                    listItem.Contact = eventAppData.ElementAt(j).Contact;
                    listItem.FullDesc = eventAppData.ElementAt(j).FullDesc;
                    listItem.Deals = eventAppData.ElementAt(j).Deals;
                    listItem.hours = eventAppData.ElementAt(j).hours;
                    listItem.Location = eventAppData.ElementAt(j).Location;
                    listItem.Contact_Email = eventAppData.ElementAt(j).Contact_Email;
                    listItem.GMapIframe = eventAppData.ElementAt(j).GMapIframe;
                    listItem.Contact_Alt_Email = eventAppData.ElementAt(j).Contact_Alt_Email;
                    listItem.Menu = eventAppData.ElementAt(j).Menu;
                    listItem.IsVerified = eventAppData.ElementAt(j).IsVerified;
                    listItem.IsClient = eventAppData.ElementAt(j).IsClient;
                    listItem.ContentEmail = eventAppData.ElementAt(j).ContentEmail;
                    listItem.ContentTelNo = eventAppData.ElementAt(j).ContentTelNo;
                    listItem.ContentTelNo2 = eventAppData.ElementAt(j).ContentTelNo2;
                    listItem.ContentFaxNo = eventAppData.ElementAt(j).ContentFaxNo;
                    listItem.locLat = eventAppData.ElementAt(j).locLat;
                    listItem.locLong = eventAppData.ElementAt(j).locLong;
                    listItem.contentarea = eventAppData.ElementAt(j).contentarea;
                    listItem.contentweb = eventAppData.ElementAt(j).contentweb;



                    _eventsList.Add(listItem);

                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    break;
                }

            }


            // A startCount above zero means a later page, which is appended; otherwise the first
            // page replaces _azureList outright.
            if ((listCount.startCount) > 0)
            {
                _azureList.AddRange(_eventsList);
            }
            else
            {
                _azureList = _eventsList;
            }

            // Detaches _eventsList from the list just stored in _azureList; displayList points it
            // at _azureList again right after.
            _eventsList = new List<tEvents>();

            displayList();


        }


        #region date

        /// <summary>
        /// Returns the date of the named weekday that falls today or within the next six days,
        /// based on the current clock.
        /// </summary>
        public DateTime getDateE(string day)
        {
            DateTime thisDay = System.DateTime.Now;
            DayOfWeek dayOfweek = thisDay.DayOfWeek;
            string today = dayOfweek.ToString();
            thisDay = getDayE(thisDay, day, today);
            return thisDay;

        }

        /// <summary>
        /// The incoming day value is ignored: each branch resets it to today's date at midnight and
        /// fills the seven d fields with the next occurrence of each weekday, counting today as
        /// distance 0. selectedday then picks one of those fields, and a name that matches none
        /// returns today's midnight date. Matching is exact and case-sensitive, and today must be a
        /// DayOfWeek name, as getDateE supplies.
        /// </summary>
        public DateTime getDayE(DateTime day, string selectedday, string today)
        {

            #region mygettingday

            if (today == "Saturday")
            {
                day = System.DateTime.Now.Date;
                dSat = day;
                dSun = day.AddDays(1);
                dMon = day.AddDays(2);
                dTue = day.AddDays(3);
                dWed = day.AddDays(4);
                dThur = day.AddDays(5);
                dFri = day.AddDays(6);

            }
            else if (today == "Sunday")
            {
                day = System.DateTime.Now.Date;
                dSat = day.AddDays(6);
                dSun = day;
                dMon = day.AddDays(1);
                dTue = day.AddDays(2);
                dWed = day.AddDays(3);
                dThur = day.AddDays(4);
                dFri = day.AddDays(5);


            }
            else if (today == "Monday")
            {
                day = System.DateTime.Now.Date;
                dSat = day.AddDays(5);
                dSun = day.AddDays(6);
                dMon = day;
                dTue = day.AddDays(1);
                dWed = day.AddDays(2);
                dThur = day.AddDays(3);
                dFri = day.AddDays(4);


            }
            else if (today == "Tuesday")
            {
                day = System.DateTime.Now.Date;
                dSat = day.AddDays(4);
                dSun = day.AddDays(5);
                dMon = day.AddDays(6);
                dTue = day;
                dWed = day.AddDays(1);
                dThur = day.AddDays(2);
                dFri = day.AddDays(3);
            }
            else if (today == "Wednesday")
            {
                day = System.DateTime.Now.Date;

                dSat = day.AddDays(3);
                dSun = day.AddDays(4);
                dMon = day.AddDays(5);
                dTue = day.AddDays(6);
                dWed = day;
                dThur = day.AddDays(1);
                dFri = day.AddDays(2);

            }
            else if (today == "Thursday")
            {
                day = System.DateTime.Now.Date;
                dSat = day.AddDays(2);
                dSun = day.AddDays(3);
                dMon = day.AddDays(4);
                dTue = day.AddDays(5);
                dWed = day.AddDays(6);
                dThur = day;
                dFri = day.AddDays(1);


            }
            else if (today == "Friday")
            {
                day = System.DateTime.Now.Date;

                dSat = day.AddDays(1);
                dSun = day.AddDays(2);
                dMon = day.AddDays(3);
                dTue = day.AddDays(4);
                dWed = day.AddDays(5);
                dThur = day.AddDays(6);
                dFri = day;

            }


            #endregion

            #region myday

            // For example, if today is Friday, "Sunday" gives dSun, which is today plus 2 days.
            if (selectedday == "Saturday")
            {
                day = dSat;

            }
            else if (selectedday == "Sunday")
            {
                day = dSun;
            }
            else if (selectedday == "Monday")
            {
                day = dMon;


            }
            else if (selectedday == "Tuesday")
            {
                day = dTue;


            }
            else if (selectedday == "Wednesday")
            {
                day = dWed;

            }
            else if (selectedday == "Thursday")
            {
                day = dThur;


            }
            else if (selectedday == "Friday")
            {
                day = dFri;
            }

            #endregion


            return day;
        }

        /// <summary>
        /// Working results of getDayE, overwritten on every call; until the first call they hold
        /// DateTime's default value.
        /// </summary>
        private DateTime dSat = new DateTime();
        private DateTime dSun = new DateTime();
        private DateTime dMon = new DateTime();
        private DateTime dTue = new DateTime();
        private DateTime dWed = new DateTime();
        private DateTime dThur = new DateTime();
        private DateTime dFri = new DateTime();
        #endregion


        #region list
        /// <summary>
        /// Rebuilds the whole list from _azureList, not just the new page, so every load replaces
        /// the adapter and then repositions the list.
        /// </summary>
        private void displayList()
        {
            _eventsList = _azureList;

            _contentName = new List<contentList>();

            foreach (var item in _eventsList)
            {
                contentList cList = new contentList();
                cList.contentName = item.Event_Title_short;
                // contentID carries Event_Id as text; eventsdetailview matches it against
                // Event_Id.ToString().
                cList.contentID = Convert.ToString(item.Event_Id);
                cList.cuisineName = item.Event_Title;
                // Every row gets the same icon URL on the file server and the same comment text;
                // only the titles and the id differ between rows.
                cList.restIcon = splashActivity.fileServerURL + "/images/lanmenix-trans-logo-p1.png";
                cList.restComment = "lanmenix";


                _contentName.Add(cList);
            }

            listAdapter = new customThirdAdapter(this, _contentName);
            ListView listView = FindViewById<ListView>(Resource.Id.adimages);

            listView.Adapter = listAdapter;
            // Detaching before attaching keeps exactly one subscription per event, even though
            // displayList runs again for every page; without it, each load would add another
            // ItemClick and Scroll handler.
            listView.ItemClick -= listView_ItemClick;
            listView.ItemClick += listView_ItemClick;
            listView.Scroll -= listView_Scroll;
            listView.Scroll += listView_Scroll;

            if (listCount.enableAutoScrollLoad == true)
            {
                // Selects position startCount - 1, for example 10 once the window has moved to 11
                // through 20, so the view does not jump back to the top after the adapter is
                // replaced.
                listView.SetSelection(listCount.startCount - 1);

            }



            #region ad banner

            string adbannername = "eventban";
            bool isTablet = false;

            Android.Webkit.WebView adwebview = FindViewById<Android.Webkit.WebView>(Resource.Id.adView1);
            Android.Util.DisplayMetrics metrics = this.Resources.DisplayMetrics;
            int widthInPixels = metrics.WidthPixels;
            int heightInPixels = metrics.HeightPixels;
            float density = this.Resources.DisplayMetrics.Density;

            // The banner is 90 density-independent pixels tall, rounded to whole pixels; for
            // example, density 2.0 gives 180 px.
            adwebview.LayoutParameters.Height = (int)(90 * density + 0.5f);



            // A low-density screen of at least 700 by 950 pixels counts as a tablet and gets a
            // fixed 160-pixel banner and the tablet banner call; eventsdetailview uses the same
            // test to size its image.
            if (density < 1.5)
            {
                if ((widthInPixels >= 700) && (heightInPixels >= 950))
                {
                    isTablet = true;
                    adwebview.LayoutParameters.Height = 160;
                }

            }



            adBannerHandler adHandler = new adBannerHandler();
            // Looks up the link for the "eventban" banner before one of the two show calls renders
            // it into the web view.
            adHandler.getAdbannerlink(adbannername);
            string adbanlink = adBannerHandler.bannerLinkURL;

            if (isTablet == true)
            {
                adHandler.showTabAdBanner(this, adwebview, adbannername);
            }
            else
            {

                adHandler.showAdBanner(this, adwebview, adbannername);
            }
            #endregion



            // Closes whichever dialog is current, either the one from OnCreate or the one from the
            // scroll handler.
            _progDialog.Dismiss();
        }

        /// <summary>
        /// Runs on every scroll event, but a load starts only when the last visible row is the last
        /// row of the current window and loading is enabled. The window then moves forward by
        /// incCount; for example, endCount 10 and incCount 10 give startCount 11 and endCount 20.
        /// </summary>
        void listView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (((e.View.LastVisiblePosition == (listCount.endCount - 1)) && (listCount.enableAutoScrollLoad == true)))
            {
                _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
                listCount.startCount = listCount.endCount + 1;
                listCount.endCount = listCount.startCount + (listCount.incCount - 1);
                this.getList();

            }
        }

        /// <summary>
        /// Opens the detail screen for the tapped row and passes its event id as the contentID
        /// extra; the dialog shown here is dismissed as soon as StartActivity returns.
        /// </summary>
        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            contentList cList = listAdapter.GetItemAtPosition(e.Position);

            var showResultDetail = new Intent();
            showResultDetail.SetClass(this, typeof(eventsdetailview));
            showResultDetail.AddFlags(ActivityFlags.NewTask);

            showResultDetail.PutExtra("contentID", cList.contentID);
            this.StartActivity(showResultDetail);
            _progDialog.Dismiss();

        }
        #endregion


    }
}
