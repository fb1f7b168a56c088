/*
 * Shows one event in detail, chosen by the contentID extra that the events list puts on the
 * intent. OnCreate does all the work: after a connectivity check it finds the event in the static
 * events._azureList and fills the text views with tag-stripped fields. It then sizes and loads the
 * logo image, wires touch handlers that dial the phone number or open the website in
 * advtWebBrowser, and removes table rows this screen does not use. The lifecycle overrides only
 * forward to resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using Android.Net;
using System.Net.Http;
using UrlImageViewHelper;


namespace lorveNix
{
    [Activity(Label = "Event Details", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class eventsdetailview : Activity
    {
        /// <summary>
        /// Entries of events._azureList whose id matches the requested one; only the first is
        /// shown.
        /// </summary>
        List<tEvents> eventsViewList;
        ProgressDialog _progDialog;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            new actionBarHandler(this);
            SetContentView(Resource.Layout.eventsdetailview);
            // The dialog covers the whole setup and is closed at the end of either branch.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);
            new resumeService(this).onCreate();
            checkInternet internetCheck = new checkInternet();
            if (internetCheck.isInetPerfect(this, "connectivity"))
            {
                #region variables

                string cID = Intent.GetStringExtra("contentID");

                TextView tvname = FindViewById<TextView>(Resource.Id.textView1);
                TextView tvdesc = FindViewById<TextView>(Resource.Id.textView2);
                TextView tvphone = FindViewById<TextView>(Resource.Id.textView5);
                TextView tvlocation = FindViewById<TextView>(Resource.Id.textView4);
                TextView tvopentime = FindViewById<TextView>(Resource.Id.textView6);
                TextView tvspecials = FindViewById<TextView>(Resource.Id.textView7);
                TextView tvdetails = FindViewById<TextView>(Resource.Id.detailsTextView);

                TextView tvMDescription = FindViewById<TextView>(Resource.Id.mtextView2);
                TextView tvMemail = FindViewById<TextView>(Resource.Id.mtextView4);
                TextView tvMweb = FindViewById<TextView>(Resource.Id.mtextView6);
                TextView tvspecialsTitle = FindViewById<TextView>(Resource.Id.specialsTitle);

                #endregion

                tEvents eventItem = new tEvents();

                // Outside SportsBar mode, at least one entry of events._azureList must match,
                // because index 0 is read; events clears Type before loading, so this path runs
                // when coming from that list. In SportsBar mode eventItem stays a blank tEvents
                // whose strings are null.
                if (whattodo.Type != "SportsBar")
                {
                    eventsViewList = events._azureList.Where(x => x.Event_Id.ToString() == cID).ToList();
                    eventItem = new tEvents();
                    eventItem = eventsViewList[0];
                }




                adBannerHandler myHandler = new adBannerHandler();

                tvname.Text = myHandler.stripTags(eventItem.Event_Title_short);

                tvdesc.Text = "";
                // The phone row starts as its layout text followed by the event's short title; on
                // a tablet-sized screen ContentTelNo replaces it further down.
                tvphone.Text = tvphone.Text + " " + tvname.Text;

                tvphone.SetTextColor(Constants.telNoBackColor);
                tvMemail.SetTextColor(Constants.telNoBackColor);
               
                tvMDescription.Text = myHandler.stripTags(eventItem.contentarea);
                tvMweb.Text = eventItem.contentweb;

                if (whattodo.Type == "SportsBar")
                {
                    tvspecialsTitle.Text = "TIME:";
                }
                else
                {
                    // The location line joins the full title and Location before tags are stripped
                    // from both.
                    tvlocation.Text = myHandler.stripTags((eventItem.Event_Title) + ", " + eventItem.Location);
                    tvspecialsTitle.Text = "OPEN:";

                }

                tvopentime.Text = myHandler.stripTags(eventItem.hours);
                tvspecials.Text = myHandler.stripTags(eventItem.Deals);
                tvdetails.Text = myHandler.stripTags(eventItem.Event_Details);



                ImageView myImage = FindViewById<ImageView>(Resource.Id.image);

                Android.Util.DisplayMetrics metrics = this.Resources.DisplayMetrics;
                int widthInPixels = metrics.WidthPixels;
                int heightInPixels = metrics.HeightPixels;

                // Same tablet test as the banner sizing in events: low density with at least 700
                // by 950 pixels.
                if ((this.Resources.DisplayMetrics.Density < 1.5) && (widthInPixels >= 700) && (heightInPixels >= 950))
                {

                    // Height grows with screen height, and integer division by 100 truncates
                    // first; for example, 1280 px gives 12 * 50 = 600, times 1280/800 - 0.5 = 1.1,
                    // so 660 px.
                    myImage.LayoutParameters.Height = (int)((((heightInPixels / 100) * 50) * ((heightInPixels / 800f) - 0.5f)));


                    myImage.SetScaleType(ImageView.ScaleType.FitXy);
                    tvphone.Text  = myHandler.stripTags(eventItem.ContentTelNo);
                }
                else
                {
                    // On other screens the image is capped at 200 px and cropped to fill.
                    myImage.SetMaxHeight(200);
                    myImage.SetScaleType(ImageView.ScaleType.CenterCrop);
                }



                // Only an exact empty string selects the default logo; any other value, null
                // included, is appended to the events image folder URL.
                if (eventItem.Event_Logo == "")
                {
                    	myImage.SetUrlDrawable(splashActivity.fileServerURL + "/images/lanmeNix_logo.png");
                    
                }
                else
                {
                    myImage.SetUrlDrawable(splashActivity.fileServerURL + "/images/eventsImage/" + eventItem.Event_Logo);

                }


                TableLayout tableLayout =
                FindViewById<TableLayout>(Resource.Id.TableLayout1);


                TableRow trPhone = FindViewById<TableRow>(Resource.Id.phonerow);

                // The number is compared only with the empty string, so a null number keeps the
                // row. Touch down highlights it green; touch up restores the colour and opens a
                // tel: URI built from ContentTelNo with ActionView.
                if (eventItem.ContentTelNo != "")
                {

                    trPhone.SetBackgroundColor(Constants.callBackColor);
                    trPhone.Touch += delegate(object sender, View.TouchEventArgs e)
                    {


                        if (e.Event.Action == MotionEventActions.Down)
                        {


                            trPhone.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trPhone.SetBackgroundColor(Constants.callBackColor);

                            Android.Net.Uri uri = Android.Net.Uri.Parse("tel:" + eventItem.ContentTelNo);
                            Intent intent = new Intent(Intent.ActionView, uri);
                            StartActivity(intent);



                        }

                    };
                }
                else
                {
                    tableLayout.RemoveView(trPhone);

                }

                TableRow trwebsite = FindViewById<TableRow>(Resource.Id.weblinkrow);


                // The website row stays only when contentweb is non-empty; releasing a touch on it
                // opens advtWebBrowser with the address in the url extra.
                if ((tvMweb.Text == "") || (tvMweb.Text == null))
                {
                    tableLayout.RemoveView(trwebsite);
                }
                else
                {

                    trwebsite.Touch += delegate(object sender, View.TouchEventArgs e)
                    {


                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trwebsite.SetBackgroundColor(Color.Transparent);



                            Intent showResultDetail = new Intent();
                            showResultDetail.SetClass(this, typeof(advtWebBrowser));

                            showResultDetail.AddFlags(ActivityFlags.NewTask);


                            showResultDetail.PutExtra("url", eventItem.contentweb);


                            this.StartActivity(showResultDetail);
                        }

                    };
                }

              
                #region other unused tablerows
                // These four rows are removed on every open, whatever the event data holds.
                TableRow trdays = FindViewById<TableRow>(Resource.Id.daysrow);

                tableLayout.RemoveView(trdays);


                TableRow trOpenrow = FindViewById<TableRow>(Resource.Id.openingrow);

                tableLayout.RemoveView(trOpenrow);

                TableRow trSchrow = FindViewById<TableRow>(Resource.Id.schedulerow);

                tableLayout.RemoveView(trSchrow);

                TableRow tremailrow = FindViewById<TableRow>(Resource.Id.emailrow);

                tableLayout.RemoveView(tremailrow);




                #endregion

                #region remove the lable

                // Also removes the spacer row from the second table.
                TableLayout mtableLayout =FindViewById<TableLayout>(Resource.Id.mTableLayout1);

                TableRow mtrspace = FindViewById<TableRow>(Resource.Id.mspacetablerow);

                mtableLayout.RemoveView(mtrspace);

                #endregion

                _progDialog.Dismiss();

            }
            else
            {
                // Offline, the dialog closes and the message shows, and the views keep their
                // layout text.
                _progDialog.Dismiss();
                internetCheck.showMsgInternet(this);
            }
        }


        /// <summary>
        /// Each lifecycle override calls the base first and then forwards to a new resumeService
        /// for this activity.
        /// </summary>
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

        protected override void OnResume()
        {
            base.OnResume();
            new resumeService(this).onResume();

        }
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
        }

    }
}
