/*
 * Shows the detail screen for one night-life venue, picked by the content ID passed in the intent
 * from a list that is already loaded. OnCreate first checks the internet connection. If it is up,
 * OnCreate fills the text views, logo, ad banner and distance. It then wires touch and click
 * handlers for calling, the map, sharing, the website, the sample menu and an online reservation
 * dialog. Rows whose data is empty are removed from the table. checkMenu runs without being
 * awaited: it queries the mobile service and then either wires or removes the sample-menu row. A
 * valid reservation builds an HTML email through emailAsyncClass and stores a record through
 * insertReservation. Each lifecycle override forwards to a fresh resumeService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;
using System.IO;
using Android.Text;
using System.Text.RegularExpressions;
using Microsoft.WindowsAzure.MobileServices;
using Android.Graphics.Drawables;
using Color = Android.Graphics.Color;

namespace lorveNix
{
    [Activity(Label = "Night Life")]
    public class nightLifeView : Activity
    {
        /// <summary>
        /// Indeterminate loading dialog shown at the start of OnCreate and dismissed on both the
        /// online and offline paths.
        /// </summary>
        private ProgressDialog _progDialog;
        /// <summary>
        /// Venues from the shared list that match this screen's content ID; OnCreate uses only the
        /// first one.
        /// </summary>
        public List<nightlife> nLifeList;
        /// <summary>
        /// Set by checkMenu from the menu API result; it decides whether the sample-menu row is
        /// wired or removed.
        /// </summary>
        private bool availSampleMenu;
        /// <summary>
        /// Static, so it outlives this activity instance; each successful checkMenu call replaces
        /// it with a new list.
        /// </summary>
        public static List<T_MAS_NIGHTCLUB_MENU> consampleMenuList;
        /// <summary>
        /// Holds the reservation dialog so the positive-button callback can cancel it or show it
        /// again.
        /// </summary>
        public AlertDialog dialog;
        public string nightLifeType, nightLifeHeadType;
        /// <summary>
        /// Captured from the venue and the intent so the reservation and sample-menu handlers can
        /// read them when they fire.
        /// </summary>
        private string dbEmail, dbID, cID;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Initialises the Azure Mobile Services platform support before any MobileService call
            // made later on this screen.
            CurrentPlatform.Init();
            SetContentView(Resource.Layout.nightlife);

            // Content ID of the venue, compared as a string against each venue's restrId below.
            cID = Intent.GetStringExtra("contentID");
            // The venue type is read from a static field on nightLifeList, not from the intent.
            nightLifeType = nightLifeList.nightLifeType;
            var strHead = Intent.GetStringExtra("Heading");
            Title = strHead;

            actionBarHandler abh = new actionBarHandler(this);

            // The last argument makes the progress dialog indeterminate, since no progress value
            // is ever reported.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);

            // Lifecycle forwarding starts here; the OnResume, OnPause, OnStop and OnBackPressed
            // overrides do the same with new instances.
            resumeService rs = new resumeService(this);
            rs.onCreate();
            checkInternet _checkInternet = new checkInternet();

            // Only this branch builds the screen; without a connection the views stay at their
            // layout defaults.
            if (_checkInternet.isInetPerfect(this, Android.Content.Context.ConnectivityService))
            {
                TextView txtNLName = FindViewById<TextView>(Resource.Id.txtNLName);
                TextView txtNLTelNo = FindViewById<TextView>(Resource.Id.txtTelNo);
                TextView txtLocation = FindViewById<TextView>(Resource.Id.txtLocation);
                TextView txtHours = FindViewById<TextView>(Resource.Id.txtHours);
                TextView txtNLDesc = FindViewById<TextView>(Resource.Id.txtDesc);
                TextView txtHappyHrs = FindViewById<TextView>(Resource.Id.txtHappyHrs);
                TextView txtHappyHrsHeading = FindViewById<TextView>(Resource.Id.txtHappyHrsHeading);
                TextView txtTel = FindViewById<TextView>(Resource.Id.txtTel);
                TextView txtWebsite = FindViewById<TextView>(Resource.Id.txtWebsite);

                // Keeps venues whose restrId, as a string, equals cID and that are both verified
                // and mobile clients.
                nLifeList = nightLifeList._azureList
                    .Where(x => x.restrId.ToString() == cID &&
                                x.IsVerified && x.IsMobClient).ToList();

                nightlife tmr = new nightlife();
                // Requires at least one match, because indexing an empty list throws here.
                tmr = nLifeList[0];

                adBannerHandler adBanner = new adBannerHandler();
                txtNLName.Text = adBanner.stripADTxt(tmr.restrName);
                // Appends the venue name to the row's existing layout text; on tablet-sized
                // screens this text is later replaced by the phone number.
                txtNLTelNo.Text = txtNLTelNo.Text + " " + txtNLName.Text;
                txtNLTelNo.SetTextColor(Constants.telNoBackColor);
                txtHappyHrsHeading.SetTextColor(Constants.telNoBackColor);
                txtTel.Text = adBanner.stripTags(tmr.restArea);
                txtWebsite.Text = tmr.restwebsite;
                txtLocation.Text = adBanner.stripTags(tmr.restLocation);
                // Stores the address in a static field on mapView so the map screen can read it.
                mapView.Addr = tmr.restLocation;

                string strHours = "";
                // Opening hours go through castconvert and then stripTags; happy hours below
                // follow the same two steps.
                strHours = adBanner.castconvert(tmr.restHours);
                strHours = adBanner.stripTags(strHours);
                txtHours.Text = strHours;

                string strHappyHours = "";
                strHappyHours = adBanner.castconvert(tmr.HappyHrs);
                // The cleaned happy-hours text is kept aside because an empty result later removes
                // its row.
                strHappyHours = adBanner.stripTags(strHappyHours);

                // The description is rendered as HTML instead of being stripped, so its markup
                // shows as formatted text.
                ISpanned htmlText = Html.FromHtml(tmr.restDescription);
                txtNLDesc.TextFormatted = htmlText;

                // Only the file name of the logo URL is kept and rebased under the image folder on
                // the file server.
                String path = Path.GetFileName(tmr.restLogoImageURL);
                var imgPath = "/images/AppPubBar/" + path;

                ImageView imgBar = FindViewById<ImageView>(Resource.Id.imgBar);
                // A null or empty file name leaves only the folder prefix, so the default app logo
                // is loaded instead.
                if (imgPath != "/images/AppPubBar/")
                {
                    imgBar.SetUrlDrawable(splashActivity.fileServerURL + imgPath);
                }
                else if (imgPath == "/images/AppPubBar/")
                {
                    imgBar.SetUrlDrawable(splashActivity.fileServerURL + "/images/lanmeNix_logoApp.png");
                }

                //Change lmageView Height and Scale type
                var metrics = Resources.DisplayMetrics;
                var widthInPixels = metrics.WidthPixels;
                var heightInPixels = metrics.HeightPixels;
                var displayDensity = Resources.DisplayMetrics.Density;

                // Screens with density below 1.5 and at least 700×950 pixels get a fixed 400 px
                // image. For example, 800×1280 at density 1.0 takes this branch, while 1080×1920
                // at density 3.0 takes the else branch.
                if ((displayDensity < 1.5) && (widthInPixels >= 700) && (heightInPixels >= 950)) //tablets - series laptop
                {
                    imgBar.LayoutParameters.Height = 400;
                    imgBar.SetScaleType(ImageView.ScaleType.CenterCrop);
                    // Only in this branch does the phone row show the venue's cleaned phone
                    // number.
                    txtNLTelNo.Text = adBanner.stripTags(tmr.Tel_No);
                }
                else
                {
                    // Other screens keep the layout height but cap the image at 200 px, cropping
                    // to fill.
                    imgBar.SetMaxHeight(200);
                    imgBar.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                // Sizes or collapses the banner image and attaches its link; the row itself may be
                // removed just below.
                showAdBanner(tmr.bannerImage, tmr.bannerLinkURL);

                TextView txtTip = FindViewById<TextView>(Resource.Id.txtTip);
                TableLayout tblMerchantContact = FindViewById<TableLayout>(Resource.Id.tblMerchantContact);
                TableRow trAdvtImg = FindViewById<TableRow>(Resource.Id.trAdvtImg);
                View viewAfterAdvt = FindViewById<View>(Resource.Id.viewAfterAdvt);
                TableRow trHappyHours = FindViewById<TableRow>(Resource.Id.trHappyHours);

                // An empty happy-hours string after cleaning removes the whole row; otherwise the
                // row shows the cleaned text.
                if (strHappyHours == "")
                {
                    tblMerchantContact.RemoveView(trHappyHours);
                }
                else
                {
                    txtHappyHrs.Text = strHappyHours;
                }

                // Only an exact empty string removes the banner rows. showAdBanner separately
                // collapses a missing banner to zero height.
                if (tmr.bannerImage == "") //hide the advt image container
                {
                    tblMerchantContact.RemoveView(trAdvtImg);
                    tblMerchantContact.RemoveView(viewAfterAdvt);
                }

                txtTip.Text = "See what your friends are saying about us by clicking to Tips above";

                TableRow trPhone = FindViewById<TableRow>(Resource.Id.trTelNo);
                trPhone.SetBackgroundColor(Constants.callBackColor);
                // Turns the row green while pressed. On release it restores the colour and opens
                // the dialer with the venue's raw phone number through a tel: URI.
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                        trPhone.SetBackgroundColor(Color.Green);
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        var uri = Android.Net.Uri.Parse("tel:" + tmr.Tel_No);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                };

                TableRow trMap = FindViewById<TableRow>(Resource.Id.trMap);
                TableRow trLocation = FindViewById<TableRow>(Resource.Id.trLocation);
                TableRow trDistance = FindViewById<TableRow>(Resource.Id.trDistance);
                TableRow trHours = FindViewById<TableRow>(Resource.Id.trHours);
                TableRow mapRow = FindViewById<TableRow>(Resource.Id.mapRow);
                TableRow trNLuxurySampleMenu = FindViewById<TableRow>(Resource.Id.nightLifeuxurySampleMenu);

                // The share button is looked up as a Button but kept as a View, which is enough
                // for its background, width and click.
                View addThis = FindViewById<Button>(Resource.Id.btnShare);
                Button addFav = FindViewById<Button>(Resource.Id.btnAddFav);

                // Each button takes half the screen width minus 15 px; for example, 1080 px gives
                // (1080 / 2) - 15 = 525.
                int btnWidth = ((widthInPixels / 2) - 15);
                gradientBG mygradientBG = new gradientBG();
                addThis.SetBackgroundDrawable
                    (mygradientBG.getGradienBGCurved
                        ("#e5e5e5", 
                         "#d4d4d4", 
                         mygradientBG.ToPBottom, 
                         10f));
                addFav.SetBackgroundDrawable
                    (mygradientBG.getGradienBGCurved
                        ("#e5e5e5", 
                         "#d4d4d4", 
                         mygradientBG.ToPBottom, 
                         10f));
                addFav.LayoutParameters.Width = btnWidth;
                addThis.LayoutParameters.Width = btnWidth;

                // Distance is worked out from the venue's latitude and longitude. When it is
                // unknown, the map row is removed instead of showing a value.
                calculateDistance cd = new calculateDistance
                    (tmr.locLat, 
                     tmr.locLong);
                if (cd.intDistance() == calculateDistance.unknownDistance)
                {
                    tblMerchantContact.RemoveView(mapRow);
                }
                else
                {
                    TextView distance = FindViewById<TextView>(Resource.Id.txtDistance);
                    distance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // This button opens the map screen. It passes coordinates and the displayed name
                // through static fields on mapView, or shows an alert and stops when availMap
                // reports no map.
                addFav.Click += delegate
                {
                    if (!cd.availMap())
                    {
                        AlertDialog.Builder alert = new AlertDialog.Builder(this);
                        alert.SetPositiveButton("OK", (senderAlert, args) =>
                        {
                        });
                        alert.SetMessage("Sorry! Map currently not available.");
                        alert.Show();
                        return;
                    }

                    var mapName = FindViewById<TextView>(Resource.Id.txtNLName).Text;
                    mapView.nlati = tmr.locLat;
                    mapView.nlongi = tmr.locLong;
                    mapView.mapName = mapName;
                    StartActivity(typeof(mapView));
                };

                // Opens a share dialog. Message and Facebook only show "Coming Soon", email
                // receives the venue name and the logo image view, and the button with id
                // btnRStwitter calls shareinWhatssApp.
                addThis.Click += delegate
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    View customView = new View(this);
                    customView = LayoutInflater.Inflate(Resource.Layout.layout_sendTo, null);
                    // This is the activity's own logo view, not a view inside the inflated dialog.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgBar);
                    string nameCheckout = tmr.restrName;
                    customView.FindViewById<LinearLayout>(Resource.Id.linear_btn);
                    Button btnMsg = customView.FindViewById<Button>(Resource.Id.btnRSsms);
                    Button btnFb = customView.FindViewById<Button>(Resource.Id.btnRSfacebook);
                    Button btnEmail = customView.FindViewById<Button>(Resource.Id.btnRSemail);
                    Button btnWhatssApp = customView.FindViewById<Button>(Resource.Id.btnRStwitter);
                    shareController sc = new shareController();

                    btnMsg.Click += delegate
                    {
                        _checkInternet.showMsg(this, "Coming Soon");
                    };
                    btnFb.Click += delegate
                    {
                        _checkInternet.showMsg(this, "Coming Soon");
                    };
                    btnEmail.Click += delegate
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    btnWhatssApp.Click += delegate
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };
                    alert.SetView(customView);
                    alert.Show();
                };

                TableRow trWebsite = FindViewById<TableRow>(Resource.Id.trwebsite);
                // A missing website removes the row. Otherwise the visible text is cleared and the
                // whole row becomes the link, opening advtWebBrowser with the stored URL on
                // release.
                if (txtWebsite.Text == "" || txtWebsite.Text == null)
                {
                    tblMerchantContact.RemoveView(trWebsite);
                }
                else
                {
                    txtWebsite.Text = "";
                    trWebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                            trWebsite.SetBackgroundColor(Color.Green);
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trWebsite.SetBackgroundColor(Color.Transparent);
                            Intent i = new Intent();
                            i.SetClass(this, typeof(advtWebBrowser));
                            i.AddFlags(ActivityFlags.NewTask);
                            i.PutExtra("url", tmr.restwebsite);
                            StartActivity(i);
                        }
                    };
                }

                // checkMenu is async void and is not awaited, so OnCreate continues while the menu
                // request is pending.
                checkMenu(tblMerchantContact, txtNLName.Text);

                TableRow trOnlineReservation = FindViewById<TableRow>(Resource.Id.trSendOnlneReservation);
                dbEmail = tmr.restEmail;
                // dbID is set after checkMenu starts, but the sample-menu handler reads it only
                // when the row is touched.
                dbID = cID;
                // Only an exact empty email removes the reservation row; any other value wires the
                // dialog below.
                if (dbEmail == "")
                {
                    tblMerchantContact.RemoveView(trOnlineReservation);
                }
                else
                {
                    // On release this inflates a fresh reservation form each time, so earlier
                    // entries are not kept between openings.
                    trOnlineReservation.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                            trOnlineReservation.SetBackgroundColor(Color.Yellow);
                        if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineReservation.SetBackgroundColor(Color.Transparent);
                            AlertDialog.Builder alert = new AlertDialog.Builder(this);
                            View customView = new View(this);
                            customView = LayoutInflater.Inflate(Resource.Layout.layout_reservation, null);
                            // Sets the form to about 80% of the screen width. Integer division
                            // runs first, so 1080 px gives (1080 / 100) * 80 = 800, not 864.
                            customView.FindViewById<LinearLayout>(Resource.Id.llayoutReservation).LayoutParameters.Width = (int)(((widthInPixels / 100) * 80) + 0.5f);
                            EditText txtFirstName = customView.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtLastName = customView.FindViewById<EditText>(Resource.Id.txtLastName);
                            EditText txtPhone = customView.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = customView.FindViewById<EditText>(Resource.Id.txtEmail);
                            DatePicker dpReserve = customView.FindViewById<DatePicker>(Resource.Id.spdrDate);
                            Spinner ddlNOP = customView.FindViewById<Spinner>(Resource.Id.spnrNoP);
                            Spinner ddlTime = customView.FindViewById<Spinner>(Resource.Id.spinrPropCAt);
                            EditText txtcomments = customView.FindViewById<EditText>(Resource.Id.txtcomments);

                            string[] NoOfPeople = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
                            ArrayAdapter<string> noOfPeopleGroup = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, NoOfPeople);
                            ddlNOP.Adapter = noOfPeopleGroup;
                            ddlNOP.Prompt = "No of People";
                            // Index 1 preselects "2" people.
                            ddlNOP.SetSelection(1);

                            // Twenty-five half-hour slots from 06:00 PM through 06:00 AM, offered
                            // as plain strings.
                            string[] ReservationTime = new string[] {"06:00 PM", "06:30 PM",
                                                                     "07:00 PM", "07:30 PM",
                                                                     "08:00 PM", "08:30 PM",
                                                                     "09:00 PM", "09:30 PM",
                                                                     "10:00 PM", "10:30 PM",
                                                                     "11:00 PM", "11:30 PM",
                                                                     "12:00 AM", "12:30 AM",
                                                                     "01:00 AM", "01:30 AM",
                                                                     "02:00 AM", "02:30 AM",
                                                                     "03:00 AM", "03:30 AM",
                                                                     "04:00 AM", "04:30 AM", 
                                                                     "05:00 AM", "05:30 AM",
                                                                     "06:00 AM" };
                            ArrayAdapter<string> ReservationTimeGroup = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, ReservationTime);
                            ddlTime.Adapter = ReservationTimeGroup;
                            ddlTime.Prompt = "Time";

                            var day = DateTime.Now.Day;
                            // DatePicker months are zero-based, so the current month is lowered by
                            // one here and raised by one again when the date string is built.
                            var month = DateTime.Now.Month - 1;
                            var year = DateTime.Now.Year;
                            dpReserve.Init(year, month, day, null);

                            bool validFirstName = false, validLastName = false, validPhone = false, validEmail = false;

                            alert.SetPositiveButton("RESERVE NOW", (sendAlert, args) =>
                            {
                                validFirstName = validLastName = validPhone = validEmail = false;
                                // Builds day/month/year without zero padding; for example, day 5
                                // with month index 2 gives "5/3/" followed by the year.
                                string dateString = Convert.ToString(dpReserve.DayOfMonth) + "/" +
                                                    Convert.ToString(dpReserve.Month + 1) + "/" +
                                                    Convert.ToString(dpReserve.Year);
                                // User-typed fields are HTML-encoded before going into the table.
                                // The time and party size come from the fixed arrays above and are
                                // inserted as they are.
                                string emailBody = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                    "<tr><td colspan='2' align='left'></td></tr>" + //spacing between dear restr and to field
                                    "<tr><td colspan='2' align='left'>To " + TextUtils.HtmlEncode(txtNLName.Text) + ",<br/><br/></td></tr>" +
                                    "<tr><td colspan='2' align='left'>I will appreciate if you could reserve a table for me as per my details below.</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>First Name:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtFirstName.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Last Name:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtLastName.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Email:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtEmail.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Phone:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtPhone.Text) + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Date:&nbsp;</td><td align='left'>" + dateString + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Time:&nbsp;</td><td align='left'>" + ddlTime.SelectedItem.ToString() + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>No. of People:&nbsp;</td><td align='left'>" + ddlNOP.SelectedItem.ToString() + "</td></tr>" +
                                    "<tr><td align='left' style='font-weight:bold;'>Comments:&nbsp;</td><td align='left'>" + TextUtils.HtmlEncode(txtcomments.Text) + "</td></tr></table>";

                                // Every failed check adds its own line, so the user sees all
                                // missing fields at once.
                                string validationMsg = "";

                                if (txtFirstName.Text.Length != 0)
                                    validFirstName = true;
                                else
                                    validationMsg = validationMsg + "First Name is required\r\n";

                                if (txtLastName.Text.Length != 0)
                                    validLastName = true;
                                else
                                    validationMsg = validationMsg + "Last Name is required\r\n";

                                if (txtPhone.Text.Length != 0)
                                    validPhone = true;
                                else
                                    validationMsg = validationMsg + "Phone is required\r\n";

                                if (txtEmail.Text.Length != 0)
                                {
                                    Regex emailRegex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                                    Match emailMatch = emailRegex.Match(txtEmail.Text);

                                    // if EmailAddress matching fails
                                    if (!emailMatch.Success) {
                                        validEmail = false;
                                        validationMsg = validationMsg + "Invalid Email Address\r\n";
                                    }
                                    else
                                        validEmail = true;
                                }
                                else
                                    validationMsg = validationMsg + "Email is required\r\n";

                                // All four checks must pass. Then the email is handed to
                                // emailAsyncClass with the venue address, subject, HTML body and
                                // status texts, the record is stored, and the dialog is cancelled.
                                if (validFirstName && validLastName && validPhone && validEmail)
                                {
                                    emailAsyncClass objemail = new emailAsyncClass(this, dbEmail, "Reservation from " + txtFirstName.Text,
                                        emailBody, "Sent!", "Sending..", txtEmail.Text, "Your Reservation", txtFirstName.Text, txtNLName.Text, "", "");

                                    // insertReservation is async void, so the dialog closes
                                    // without waiting for the insert to finish.
                                    insertReservation("Night Life", nightLifeType, cID, txtNLName.Text,
                                        dbEmail, txtFirstName.Text, 
                                        txtEmail.Text, txtPhone.Text, 
                                        dateString, ddlTime.SelectedItem.ToString());

                                    dialog.Cancel();
                                }
                                else
                                {
                                    AlertDialog.Builder alertValidation = new AlertDialog.Builder(this);
                                    alertValidation.SetPositiveButton("OK", (senderAlert, args) =>
                                    {
                                    });
                                    alertValidation.SetMessage(validationMsg + "\r\nUnable to send.");
                                    alertValidation.Show();

                                    // An AlertDialog closes itself when its positive button is
                                    // pressed, so it is shown again here and the user's entries
                                    // stay for correction.
                                    dialog.Show();
                                }
                            });
                            alert.SetNegativeButton("CANCEL", (senderAlert, args) =>
                            {
                            });
                            alert.SetTitle("RESERVE");
                            alert.SetView(customView);
                            // The created dialog goes into the field before it is shown, because
                            // the positive-button callback refers to it.
                            dialog = alert.Create();
                            dialog.Show();
                        }
                    };
                }

                // Dismissed once the synchronous setup ends; the checkMenu request may still be in
                // progress.
                _progDialog.Dismiss();
            }
            else
            {
                // Without a connection, the loading dialog is closed and the internet message is
                // shown.
                _progDialog.Dismiss();
                _checkInternet.showMsgInternet(this);
            }
        }

        protected override void OnResume()
        {
            // base runs first, and then a new resumeService handles the resume step.
            base.OnResume();
            resumeService rs = new resumeService(this);
            rs.onResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            resumeService rs = new resumeService(this);
            rs.onPause();
        }

        protected override void OnStop()
        {
            base.OnStop();
            resumeService rs = new resumeService(this);
            rs.onStop();
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            resumeService rs = new resumeService(this);
            rs.onBack();
        }

        //For sample menu
        private async void checkMenu(TableLayout tl, string restrName)
        {
            // Posts the section, content ID and type to the "nightlifemenuapi" API and copies each
            // returned item into the static list. A failure on one item stops the copy but keeps
            // earlier items, and any failure of the call itself marks the menu as unavailable.
            try
            {
                var parameters = new Dictionary<string, string>();
                parameters.Add("section", "Night Life");
                parameters.Add("contentid", cID);
                // Single quotes in the type are doubled; for example, "Men's Bar" is sent as
                // "Men''s Bar".
                parameters.Add("contype", nightLifeType.Replace("'", "''"));
                var nlifemenuitems = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_NIGHTCLUB_MENU>>("nightlifemenuapi", System.Net.Http.HttpMethod.Post, parameters);
                consampleMenuList = new List<T_MAS_NIGHTCLUB_MENU>();
                // Count and ElementAt work on the IEnumerable result, so each index walks the
                // sequence from its start.
                for (int i = 0; i < nlifemenuitems.Count(); i++)
                {
                    try
                    {
                        T_MAS_NIGHTCLUB_MENU fd = new T_MAS_NIGHTCLUB_MENU();
                        fd.ID = nlifemenuitems.ElementAt(i).ID;
                        fd.contentid = nlifemenuitems.ElementAt(i).contentid;
                        fd.contentType = nlifemenuitems.ElementAt(i).contentType;
                        fd.serviceTitle = nlifemenuitems.ElementAt(i).serviceTitle;
                        fd.serviceName = nlifemenuitems.ElementAt(i).serviceName;
                        fd.servicePrice = nlifemenuitems.ElementAt(i).servicePrice;
                        fd.priority = nlifemenuitems.ElementAt(i).priority;
                        fd.serviceDesc = nlifemenuitems.ElementAt(i).serviceDesc;
                        fd.serviceSecDesc = nlifemenuitems.ElementAt(i).serviceSecDesc;
                        fd.Type = nlifemenuitems.ElementAt(i).Type;
                        fd.serviceTypePriority = nlifemenuitems.ElementAt(i).serviceTypePriority;
                        fd.serviceitempriority = nlifemenuitems.ElementAt(i).serviceitempriority;
                        consampleMenuList.Add(fd);
                    }
                    catch
                    {
                        break;
                    }
                }
                // The menu counts as available only when at least one item was copied.
                if (consampleMenuList.Count > 0)
                {
                    availSampleMenu = true;
                }
                else
                {
                    availSampleMenu = false;
                }
            }
            catch
            {
                // In this case the static list keeps whatever an earlier call left in it.
                availSampleMenu = false;
            }
            //--ends for sample menu

            TableRow trSampleMenu = this.FindViewById<TableRow>(Resource.Id.nightLifeuxurySampleMenu);

            // When the menu is available, press turns the row yellow and release opens
            // menuProdServices with the venue ID, name, type and section. Otherwise the row is
            // removed from the table passed in.
            if (availSampleMenu == true)
            {
                trSampleMenu.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Yellow);
                        return;
                    }
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        trSampleMenu.SetBackgroundColor(Color.Transparent);
                        Intent i = new Intent();
                        // A loading task is started before the menu screen launches.
                        new loadingAsyncClass(this, "Loading..").Execute();
                        i.SetClass(this, typeof(menuProdServices));
                        i.AddFlags(ActivityFlags.NewTask);
                        i.PutExtra("restrID", dbID);
                        i.PutExtra("restrName", restrName);
                        i.PutExtra("eoType", nightLifeType);
                        i.PutExtra("eoSubType", "Night Life");
                        StartActivity(i);
                    }
                };
            }
            else
            {
                tl.RemoveView(trSampleMenu);
            }
        }

        /// <summary>
        /// Builds a reservation record from the form values and inserts it into the mobile service
        /// table. Any exception from the insert shows the internet message instead of being
        /// rethrown.
        /// </summary>
        async private void insertReservation(string pptyType, string ContentHead, string restid, string restName, string restEmail, string cusFirstName, string cusEmail, string cusPhone, string resDate, string resTime)
        {
            GeneralReservation.General_RESERVATION resData = new GeneralReservation.General_RESERVATION { 
            pptyType = pptyType,
            ContentHead = ContentHead, 
            ContentID = restid, 
            ContentName = restName, 
            ContentEmail = restEmail, 
            cusFirstName = cusFirstName, 
            cusEmail = cusEmail, 
            cusPhone = cusPhone, 
            resDate = resDate, 
            resTime = resTime};

            try
            {
                await splashActivity.MobileService.GetTable<GeneralReservation.General_RESERVATION>().InsertAsync(resData);
            }
            catch (Exception)
            {
                new checkInternet().showMsgInternet(this);
            }
        }

        /// <summary>
        /// Loads the banner from the file server using only its file name, sized with the same
        /// screen rule as the logo. With no file name, the image and the separator after it
        /// collapse to zero height. A click opens advtWebBrowser only when a link URL is present.
        /// </summary>
        private void showAdBanner(string bannerPath, string bannerLinkURL)
        {
            String path = Path.GetFileName(bannerPath);
            var imgPath = "/images/AppPubBar/" + path;

            ImageView imgAdvt = FindViewById<ImageView>(Resource.Id.imgAdvt);

            if (imgPath != "/images/AppPubBar/")
            {
                imgAdvt.SetUrlDrawable(splashActivity.fileServerURL + imgPath);

                //Change lmageView Height and Scale type
                var metrics = Resources.DisplayMetrics;
                var widthInPixels = metrics.WidthPixels;
                var heightInPixels = metrics.HeightPixels;
                var displayDensity = Resources.DisplayMetrics.Density;

                if ((displayDensity < 1.5) && (widthInPixels >= 700) && (heightInPixels >= 950)) //tablets - series laptop
                {
                    imgAdvt.LayoutParameters.Height = 400;
                    imgAdvt.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
                else //hadsets (less than 350) and regular(350 to <700)
                {
                    imgAdvt.SetMaxHeight(200);
                    imgAdvt.SetScaleType(ImageView.ScaleType.CenterCrop);
                }
            }
            else if (imgPath == "/images/AppPubBar/")
            {
                // This collapses the views instead of removing them; OnCreate removes the rows
                // only when bannerImage is exactly empty.
                imgAdvt.LayoutParameters.Height = 0;
                FindViewById<View>(Resource.Id.viewAfterAdvt).LayoutParameters.Height = 0;
            }


            // A null or empty link leaves the banner without a click handler.
            if (!string.IsNullOrEmpty(bannerLinkURL))
            {
                imgAdvt.Click += (e, o) =>
                {
                    Intent i = new Intent();
                    i.SetClass(this, typeof(advtWebBrowser));
                    i.AddFlags(ActivityFlags.NewTask);
                    i.PutExtra("url", bannerLinkURL);
                    StartActivity(i);
                };
            }
        }
    }
}
