/*
 * Shows one shop's detail screen and wires its actions: call, website, an emailed enquiry form,
 * directions on a map, sharing, and a services menu row. OnCreate reads the shop id from the
 * intent and the category from shopCommonList.stype. It takes the matching shop from the cached
 * shopCommonList._azureList and fills the layout from that one record. Each optional table row is
 * removed when its data is missing. checkMenu runs asynchronously alongside OnCreate, asks the
 * mobile service for menu items, and either wires or removes the menu row. The remaining lifecycle
 * overrides forward to resumeService.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Microsoft.WindowsAzure.MobileServices;
using System.Linq;
using Android.Text;
using Android.Net;
using Android.Graphics;
using UrlImageViewHelper;
using System.Text.RegularExpressions;
using Android.Util;
using System.Net.Http;
using System.IO;
using Android.Views;

namespace lorveNix
{
    /// <summary>
    /// Detail activity for one shop, opened with a "contentID" extra that must match a compId in
    /// shopCommonList._azureList.
    /// </summary>
    [Activity(Label = "Shopping")]
    public class shopCommonView : Activity
    {

        /// <summary>
        /// Busy spinner shown while OnCreate builds the screen; it is dismissed on both the online
        /// and offline paths.
        /// </summary>
        ProgressDialog _progDialog;
        /// <summary>
        /// Shops from the cached list whose compId matches cID and which are verified mobile
        /// clients; only the first entry is shown.
        /// </summary>
        public List<shop_CommonCategory> shopList;
        /// <summary>
        /// The enquiry dialog currently open; it is kept in a field so the SUBMIT handler can close
        /// it or show it again.
        /// </summary>
        public AlertDialog dialog;
        /// <summary>
        /// Shop id from the "contentID" intent extra; it is compared with compId as a string and
        /// sent as "contentid" to the menu API.
        /// </summary>
        System.String cID;
        /// <summary>
        /// Category taken from shopCommonList.stype, forced to "" when null or empty so later
        /// Replace and PutExtra calls have a string.
        /// </summary>
        System.String conType;
        /// <summary>
        /// Set by checkMenu to true when at least one menu item was read; it decides whether the
        /// menu row stays.
        /// </summary>
        bool availSampleMenu;
        /// <summary>
        /// Menu items from the latest checkMenu call; it is static, so it outlives this activity
        /// instance and is replaced on each load.
        /// </summary>
        public static List<t_mas_shopping_common_SERVICES_MENU> consampleMenuList;

        /// <summary>
        /// Builds the whole screen in one pass: layout, data binding, row removal and every touch
        /// or click handler. Work only happens when checkInternet reports a connection; otherwise
        /// the spinner closes and an offline message is shown.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Create your application here
            CurrentPlatform.Init();

            new actionBarHandler(this);


            SetContentView(Resource.Layout.shopCommonDetailsLayout);
            // May be null if the extra is absent; the filter below then finds no shop.
            cID = Intent.GetStringExtra("contentID");
            conType = shopCommonList.stype;

            if (string.IsNullOrEmpty(conType))
            {
                conType = "";
            }

            // Indeterminate (the last argument is true) and closed at the end of either branch
            // below.
            _progDialog = ProgressDialog.Show(this, activitySpinner._loadingTitle, activitySpinner._loadingText, true);


            new resumeService(this).onCreate();

            checkInternet ci = new checkInternet();
            // All view binding sits inside this branch, so an offline device gets only the message
            // and an empty layout.
            if (ci.isInetPerfect(this, "connectivity"))
            {
                var txtRestName = FindViewById<TextView>(Resource.Id.txtRestName);
                var txtAddress = FindViewById<TextView>(Resource.Id.txtAddress);
                var txtHOO = FindViewById<TextView>(Resource.Id.txtHOO);
                var txtdisc = FindViewById<TextView>(Resource.Id.txtdisc);
                var txtPhoneNo = FindViewById<TextView>(Resource.Id.txtPhone);
                var txtEmailId = FindViewById<TextView>(Resource.Id.txtEmail);
                var txtArea = FindViewById<TextView>(Resource.Id.txtArea);
                var txtWebSite = FindViewById<TextView>(Resource.Id.txtWebSite);

                // Filters the cached list in memory with no network call; compId is turned into a
                // string to compare with the intent extra.
                shopList = shopCommonList._azureList.Where(x => x.compId.ToString() == cID && x.IsVerified == true && x.IsMobClient == true).ToList();


                shop_CommonCategory tmr = new shop_CommonCategory();
                // The first matching record supplies every value on this screen and is captured by
                // the handlers below.
                tmr = shopList[0];


                adBannerHandler adBH = new adBannerHandler();

                txtRestName.Text = adBH.stripADTxt(tmr.ShopTitle);
                txtAddress.Text = adBH.stripTags(tmr.Location);
                // Adds the shop name after the phone row's existing label text; large low-density
                // screens overwrite this with the phone number further down.
                txtPhoneNo.Text = txtPhoneNo.Text + " " + txtRestName.Text;
                txtPhoneNo.SetTextColor(Constants.telNoBackColor);
                txtEmailId.SetTextColor(Constants.telNoBackColor);
                txtArea.Text = adBH.stripTags(tmr.shoparea);
                txtWebSite.Text = tmr.shopweb;
                string str = "";
                // Hours go through castconvert and then stripTags before they are shown.
                str = adBH.castconvert(tmr.hours);
                str = adBH.stripTags(str);
                txtHOO.Text = str;
                txtdisc.Text = adBH.stripTags(tmr.shopdesc);

                // Keeps only the file name of the stored logo path; a null or empty ShopLogo
                // yields nothing, so strlogoname stays equal to the bare folder prefix.
                var logoFile = System.IO.Path.GetFileName(tmr.ShopLogo);

                string strlogoname = "/images/AppShopImages/" + logoFile;


                var imgLogo = FindViewById<ImageView>(Resource.Id.imgLogo);

                // A real file name loads from the file server's shop image folder; the bare prefix
                // falls back to the default app logo.
                if (strlogoname != "/images/AppShopImages/")
                {
                    imgLogo.SetUrlDrawable(splashActivity.fileServerURL + strlogoname);
                }
                else if (strlogoname == "/images/AppShopImages/")
                {
                    imgLogo.SetUrlDrawable(splashActivity.fileServerURL + "/images/pamuscat_logoApp.png");
                }

                //// Screen Density and pixel values
                DisplayMetrics displaymetrics = this.Resources.DisplayMetrics;
                int widthInPixels = displaymetrics.WidthPixels;
                int height = displaymetrics.HeightPixels;

                float displayDensity = this.Resources.DisplayMetrics.Density;
                // Large screens at low density get a fixed 400 px logo and show the actual phone
                // number. Example: density 1.0 at 800x1280 passes; density 2.0 at 1080x1920 takes
                // the else branch.
                if (displayDensity < (float)1.5 && widthInPixels >= 700 && height >= 950)
                {
                    imgLogo.LayoutParameters.Height = 400; // set the Height to 400
                    imgLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                    txtPhoneNo.Text = adBH.stripTags(tmr.contenttelno);
                }
                else
                {

                    // Other screens cap the logo at 200 px and keep the name-based phone text set
                    // above.
                    imgLogo.SetMaxHeight(200);
                    imgLogo.SetScaleType(ImageView.ScaleType.CenterCrop);
                }

                var trPhone = FindViewById<TableRow>(Resource.Id.trPhone);
                trPhone.SetBackgroundColor(Constants.callBackColor);

                // Touch rather than Click gives visual feedback: Down turns the row green, Up
                // restores the colour and opens a tel: URI for contenttelno with ActionView.
                trPhone.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trPhone.SetBackgroundColor(Android.Graphics.Color.Green);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {

                        trPhone.SetBackgroundColor(Constants.callBackColor);
                        Android.Net.Uri number = Android.Net.Uri.Parse("tel:" + tmr.contenttelno);
                        Intent dialColleagueIntent = new Intent(Intent.ActionView, number);
                        StartActivity(dialColleagueIntent);

                    }
                };

                var trAddress = FindViewById<TableRow>(Resource.Id.trAddress);
                var trHOO = FindViewById<TableRow>(Resource.Id.trHOO);
                var trdisc = FindViewById<TableRow>(Resource.Id.trdisc);
                var trLocation = FindViewById<TableRow>(Resource.Id.trLocation);
                var tblMainContent = FindViewById<TableLayout>(Resource.Id.tblMainContent);


                // Started without awaiting; the menu row is resolved after the network reply,
                // possibly after the spinner has already closed.
                checkMenu(tblMainContent, txtRestName.Text);

                var trwebsite = FindViewById<TableRow>(Resource.Id.trwebsite);

                // No website means the row is removed from the table; otherwise the visible text
                // is cleared and the URL stays in tmr.shopweb for the handler.
                if (txtWebSite.Text == "" || txtWebSite.Text == null)
                {
                    tblMainContent.RemoveView(trwebsite);
                }
                else
                {
                    txtWebSite.Text = "";

                    // Releasing the row opens advtWebBrowser with the shop URL in the "url" extra;
                    // NewTask is added to the intent.
                    trwebsite.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Green);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {

                            trwebsite.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            Intent searchIntent = new Intent();
                            searchIntent.SetClass(this, typeof(advtWebBrowser));
                            searchIntent.AddFlags(ActivityFlags.NewTask);
                            searchIntent.PutExtra("url", tmr.shopweb);
                            this.StartActivity(searchIntent);
                        }
                    };
                }

                TableRow trOnlineEnquiry = FindViewById<TableRow>(Resource.Id.trOnlineEnquiry);
                string email = tmr.shopemail;
                // The enquiry row is kept only when the shop has an email address, because that
                // address receives the form.
                if (email == "")
                {
                    tblMainContent.RemoveView(trOnlineEnquiry);
                }
                else
                {
                    // Releasing the row inflates OnlineEnquiryForm1 and builds a fresh dialog on
                    // every release, so the form always starts empty.
                    trOnlineEnquiry.Touch += (sender, e) =>
                    {
                        if (e.Event.Action == MotionEventActions.Down)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Yellow);
                        }
                        else if (e.Event.Action == MotionEventActions.Up)
                        {
                            trOnlineEnquiry.SetBackgroundColor(Android.Graphics.Color.Transparent);
                            AlertDialog.Builder builder = new AlertDialog.Builder(this);
                            View layout = new View(this);
                            layout = this.LayoutInflater.Inflate(Resource.Layout.OnlineEnquiryForm1, null);

                            var contentPanel = layout.FindViewById<LinearLayout>(Resource.Id.contentPanel);
                            // The panel width is set to 80% of the screen using integer
                            // arithmetic, e.g. 1080 px gives 1080/100 = 10, times 80 = 800 px.
                            contentPanel.LayoutParameters.Width = (int)(widthInPixels / 100 * 80 + 0.5f);

                            EditText txtFirstName = layout.FindViewById<EditText>(Resource.Id.txtFirstName);
                            EditText txtPhone = layout.FindViewById<EditText>(Resource.Id.txtPhone);
                            EditText txtEmail = layout.FindViewById<EditText>(Resource.Id.txtEmail);
                            DatePicker dtBookingDate = layout.FindViewById<DatePicker>(Resource.Id.dtpDeliveryDt);
                            Spinner ddlday = layout.FindViewById<Spinner>(Resource.Id.spdeliveryday);
                            EditText txtcomments = layout.FindViewById<EditText>(Resource.Id.txtcomments);
                            Spinner ddlTime = layout.FindViewById<Spinner>(Resource.Id.spdeliveryTime);
                            // Half-hour slots from 08:00 AM to 09:00 PM fill the time spinner; the
                            // chosen string goes into the email body exactly as listed.
                            string[] hours = new string[]{
                                             "08:00 AM", "08:30 AM", "09:00 AM","09:30 AM", 
                                             "10:00 AM","10:30 AM", "11:00 AM", "11:30 AM", 
                                             "12:00 PM","12:30 PM", "01:00 PM", "01:30PM", "02:00 PM",
                                             "02:30 PM", "03:00 PM","03:30 PM", "04:00 PM", "04:30 PM", 
                                             "05:00 PM","05:30 PM", "06:00 PM", "06:30 PM", "07:00 PM", 
                                             "07:30 PM", "08:00 PM","08:30 PM", "09:00 PM"
                                         };
                            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, hours);
                            ddlTime.Adapter = adapter;
                            ddlTime.Prompt = "Time";

                            string[] days = new string[]{"Sunday", "Monday", "Tuesday","Wednesday", 
                                             "Thursday","Friday", "Saturday"
                                         };
                            ArrayAdapter<string> adapterday = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, days);
                            ddlday.Adapter = adapterday;
                            ddlday.Prompt = "Day";

                            // Validation flags captured by the SUBMIT lambda; they are reset at
                            // the start of each press so an earlier pass cannot carry over.
                            bool validFirstName = false;
                            bool validPhone = false;
                            bool validEmail = false;


                            // SUBMIT builds an HTML table, checks the required fields, then either
                            // hands the enquiry to emailAsyncClass or reports the errors.
                            builder.SetPositiveButton("SUBMIT", (o, args) =>
                            {
                                validFirstName = validPhone = validEmail = false;

                                // User-typed fields go through HtmlEncode before entering the
                                // HTML; spinner values come from the fixed arrays above and are
                                // inserted as they are.
                                string strBody = "<table cellpadding='0' cellspacing='5' border='0'>" +
                                                   "<tr>" +
                                                   "<td colspan='2' align='left'></td>" +
                                                   "</tr>" +
                                                     "<tr>" +
                                                     "<td colspan='2' align='left'>More Shopping Enquiry through lanmenix.com.</td>" +
                                                     "</tr>" +
                                                   "<tr>" +
                                                   "<td align='left' style='font-weight:bold;'>Name:&nbsp;</td>" +
                                                   "<td align='left'>" + TextUtils.HtmlEncode(txtFirstName.Text) + "</td>" +
                                                   "</tr>" +
                                                   "<tr>" +
                                                   "<td align='left' style='font-weight:bold;'>Email:&nbsp;</td>" +
                                                   "<td align='left'>" + TextUtils.HtmlEncode(txtEmail.Text) + "</td>" +
                                                   "</tr>" +
                                                   "<tr>" +
                                                   "<td align='left' style='font-weight:bold;'>Phone:&nbsp;</td>" +
                                                   "<td align='left'>" + TextUtils.HtmlEncode(txtPhone.Text) + "</td>" +
                                                   "</tr>" +
                                                   "<tr>" +
                                                   "<td align='left' style='font-weight:bold;'>Time:&nbsp;</td>" +
                                                   "<td align='left'>" + ddlTime.SelectedItem.ToString() + "</td>" +
                                                   "</tr>" +
                                                   "<tr>" +
                                                   "<td align='left' style='font-weight:bold;'>Day:&nbsp;</td>" +
                                                   "<td align='left'>" + ddlday.SelectedItem.ToString() + "</td>" +
                                                   "</tr>" +
                                                   "<tr>" +
                                                   "<td align='left' style='font-weight:bold;'>Comments:&nbsp;</td>" +
                                                   "<td align='left'>" + TextUtils.HtmlEncode(txtcomments.Text) + "</td>" +
                                                   "</tr>" +
                                               "</table>";

                                // Gathers one line per failed check so a single alert can list
                                // every problem at once.
                                string strErrMsg = "";

                                if (txtFirstName.Text.Length != 0)
                                {
                                    validFirstName = true;
                                }
                                else
                                {
                                    strErrMsg = strErrMsg + "Name is required\r\n";
                                }

                                if (txtPhone.Text.Length != 0)
                                {
                                    validPhone = true;
                                }
                                else
                                {
                                    strErrMsg = strErrMsg + "Phone is required\r\n";
                                }

                                if (txtEmail.Text.Length != 0)
                                {

                                    Regex emailRegex = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");

                                    Match emailMatch1 = emailRegex.Match(txtEmail.Text);

                                    if (!emailMatch1.Success)
                                    {
                                        validEmail = false;
                                        strErrMsg = strErrMsg + "Invalid Email Address\r\n";
                                    }
                                    else
                                    {
                                        validEmail = true;
                                    }
                                }
                                else
                                {
                                    strErrMsg = strErrMsg + "Email is required\r\n";
                                }

                                // All three fields must pass; the comments, day and time are never
                                // required.
                                if (validFirstName && validPhone && validEmail)
                                {
                                    // Recipient is the shop email; the subject and sender name
                                    // come from the typed name, and the reply address is the typed
                                    // email.
                                    new emailAsyncClass(this, email, "Enquiry from " + txtFirstName.Text, strBody, "Sent!", "Sending..", txtEmail.Text,
                                                "Your Enquiry", txtFirstName.Text, txtRestName.Text, "", "");

                                    // Closes the form after the enquiry has been handed to
                                    // emailAsyncClass.
                                    dialog.Cancel();

                                }
                                else
                                {
                                    new AlertDialog.Builder(this).SetPositiveButton("OK", (ok, cab) => { })
                                       .SetMessage(strErrMsg + "\r\nUnable to send.").Show();
                                    // AlertDialog buttons close their dialog on press, so the form
                                    // is shown again with the user's input still in it, behind the
                                    // error alert.
                                    dialog.Show();
                                }
                            }
                            );

                            builder.SetNegativeButton("CANCEL", (o, args) => { });
                            builder.SetTitle("ONLINE ENQUIRY");
                            builder.SetView(layout);
                            // Stored in the field so the SUBMIT lambda above can reach it when it
                            // runs later.
                            dialog = builder.Create();
                            dialog.Show();



                        }
                    };
                }

                var tbl = FindViewById<TableLayout>(Resource.Id.TableLayout2);



                // Typed as View because only the background, width and Click members are used.
                View btnDirection = FindViewById<Button>(Resource.Id.btnDirection);
                Button btnShare = FindViewById<Button>(Resource.Id.btnShare);

                //Field layout parameters
                int btnWidth = (widthInPixels / 2 - 15);

                gradientBG gb = new gradientBG();
                // Both buttons get the same curved grey gradient so they look alike.
                btnDirection.SetBackgroundDrawable(gb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10f));
                btnShare.SetBackgroundDrawable(gb.getGradienBGCurved("#e5e5e5", "#d4d4d4", gb.ToPBottom, 10f));
                btnShare.LayoutParameters.Width = btnWidth;
                btnDirection.LayoutParameters.Width = btnWidth;


                //Call distance method
                calculateDistance cd = new calculateDistance(tmr.locLat, tmr.locLong);

                //Condition if gps not on ot restaurant location is null
                if (cd.intDistance() == calculateDistance.unknownDistance)
                {
                    tblMainContent.RemoveView(trLocation);
                }
                else
                {
                    var txtdistance = this.FindViewById<TextView>(Resource.Id.txtDistance);
                    txtdistance.SetText(cd.strDistance(), TextView.BufferType.Normal);
                }

                // Directions check availMap first; otherwise the alert is shown and no map opens.
                btnDirection.Click += (e, o) =>
                {
                    if (!cd.availMap())
                    {
                        new AlertDialog.Builder(this).SetPositiveButton("OK", (ok, cab) => { })
                          .SetMessage("Sorry! Map currently not available.").Show();
                        return;
                    }
                    string restrName = FindViewById<TextView>(Resource.Id.txtRestName).Text;
                    // mapView reads its target from static fields, so these must be set before
                    // StartActivity or the map shows the previous shop.
                    mapView.nlati = tmr.locLat;
                    mapView.nlongi = tmr.locLong;
                    mapView.mapName = restrName;
                    StartActivity(typeof(mapView));
                };



                //Share Option
                FindViewById<Button>(Resource.Id.btnShare).Click += (e, o) =>
                {

                    //Dialog popups start here
                    AlertDialog.Builder builder1 = new AlertDialog.Builder(this);

                    //Creating linear layout(manually)
                    View dialogView = new View(this);
                    //Linking the linear layout with external xml view file(share layout)
                    dialogView = this.LayoutInflater.Inflate(Resource.Layout.shareLayoutList, null);
                    //Label for contentpanel in parent list linear layout
                    LinearLayout contentPanel1 = dialogView.FindViewById<LinearLayout>(Resource.Id.callFormLayout);
                    Button callMno = dialogView.FindViewById<Button>(Resource.Id.cMobno);
                    Button callNear = dialogView.FindViewById<Button>(Resource.Id.cNearest);
                    Button callEmail = dialogView.FindViewById<Button>(Resource.Id.mEmail);
                    Button callMsg = dialogView.FindViewById<Button>(Resource.Id.mMesg);

                    // The logo view on this screen is passed so the email share can include the
                    // shop image.
                    ImageView imgCheckout = FindViewById<ImageView>(Resource.Id.imgLogo);
                    String nameCheckout = tmr.ShopTitle;

                    shareController sc = new shareController();

                    // These two options only show a "Coming Soon" message.
                    callMno.Click += (s, args) => { ci.showMsg(this, "Coming Soon"); };
                    callNear.Click += (s, args) => { ci.showMsg(this, "Coming Soon"); };
                    callEmail.Click += (s, args) =>
                    {
                        sc.shareinEmail(this, nameCheckout, imgCheckout);
                    };
                    callMsg.Click += (s, args) =>
                    {
                        sc.shareinWhatssApp(this, nameCheckout);
                    };

                    builder1.SetView(dialogView);
                    builder1.Show();

                };




                // Closes the spinner once every synchronous binding is done; checkMenu may still
                // be waiting for its reply.
                _progDialog.Dismiss();
            }
            else
            {
                _progDialog.Dismiss();
                ci.showMsgInternet(this);
            }
        }

        /// <summary>
        /// Fetches this shop's service menu and decides whether the menu row remains. It is async
        /// void, so OnCreate does not wait for it and an exception after the try block is not seen
        /// by the caller.
        /// </summary>
        private async void checkMenu(TableLayout tl, string restrName)
        {

            // The following code invokes the custom API to fetch all the service menu type options available
            var parameters = new Dictionary<string, string>();
            // The API receives the section, the shop id and the category, with single quotes
            // doubled, e.g. "kid's" becomes "kid''s".
            parameters.Add("section", "shopcommon");
            parameters.Add("contentid", cID);
            parameters.Add("contype", conType.Replace("'", "''"));

            IEnumerable<T_MAS_FURNITURES_MENU_JSON> menus;
            try
            {
                // Any failure of the call, such as network or deserialization, is turned into an
                // empty list, which leads to the menu row being removed.
                menus = await splashActivity.MobileService.InvokeApiAsync<IEnumerable<T_MAS_FURNITURES_MENU_JSON>>
                    ("generalservicesapi", HttpMethod.Post, parameters);
            }
            catch (Exception)
            {
                menus = new List<T_MAS_FURNITURES_MENU_JSON>();
            }

            //Check atleast one menu available

            consampleMenuList = new List<t_mas_shopping_common_SERVICES_MENU>();
            // Copies each JSON record into the local menu type field by field; ElementAt re-walks
            // the sequence on each call.
            for (int j = 0; j < menus.Count(); j++)
            {
                try
                {
                    t_mas_shopping_common_SERVICES_MENU ts = new t_mas_shopping_common_SERVICES_MENU();
                    ts.ID = menus.ElementAt(j).ID;
                    ts.contentid = menus.ElementAt(j).restrID;
                    ts.contentType = menus.ElementAt(j).contype;
                    ts.serviceTitle = menus.ElementAt(j).menuTitle;
                    ts.serviceName = menus.ElementAt(j).menuName;
                    ts.servicePrice = menus.ElementAt(j).menuPrice;
                    ts.priority = menus.ElementAt(j).priority;
                    ts.serviceDesc = menus.ElementAt(j).menuDesc;
                    ts.serviceSecDesc = menus.ElementAt(j).menuSecDesc;
                    ts.serviceType = menus.ElementAt(j).menuType;
                    ts.serviceTypePriority = menus.ElementAt(j).menuTypePriority;
                    ts.serviceitempriority = menus.ElementAt(j).menuItemPriority;

                    consampleMenuList.Add(ts);

                }
                catch
                {
                    // The first record that fails to copy stops the loop; items copied before it
                    // are kept.
                    break;
                }
            }

            // The flag simply records whether any item was copied.
            if (consampleMenuList.Count > 0)
            {
                availSampleMenu = true;
            }
            else
            {
                availSampleMenu = false;
            }


            //Menu button and screen actions
            TableRow trSampleMenu = FindViewById<TableRow>(Resource.Id.trSampleMenu);
            if (availSampleMenu == true)
            {
                // Releasing the row starts a loading indicator, then opens GeneralServices with
                // the shop id, name and "shopcommon" section and category as extras.
                trSampleMenu.Touch += (sender, e) =>
                {
                    if (e.Event.Action == MotionEventActions.Down)
                    {
                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else if (e.Event.Action == MotionEventActions.Up)
                    {

                        trSampleMenu.SetBackgroundColor(Android.Graphics.Color.Transparent);

                        Intent myIntent = new Intent();
                        new loadingAsyncClass(this, "Loading..").Execute();
                        myIntent.SetClass(this, typeof(GeneralServices));
                        myIntent.AddFlags(ActivityFlags.NewTask);
                        myIntent.PutExtra("restrID", cID);
                        myIntent.PutExtra("restrName", restrName);
                        myIntent.PutExtra("eoType", "shopcommon");
                        myIntent.PutExtra("eoSubType", conType);
                        this.StartActivity(myIntent);
                    }
                };
            }
            else
            {
                // Removes the menu row when nothing was loaded, so the user never opens an empty
                // menu.
                tl.RemoveView(trSampleMenu);
            }




        }

        /// <summary>
        /// Goes back, notifies resumeService, and resets the shared list paging counters and the
        /// static area and alpha filters so the shop list starts over.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            new resumeService(this).onBack();
            Intent myIntent1 = new Intent();
            listCount.startCount = 0;
            listCount.endCount = 0;
            myIntent1.SetClass(this, typeof(shopCommonList));
            myIntent1.AddFlags(ActivityFlags.NewTask);
            shopCommonList.area = "";
            shopCommonList.alpha = "";
        }
        /// <summary>
        /// After the base call, this and the next two callbacks each hand the lifecycle event to a
        /// new resumeService instance.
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

    /// <summary>
    /// One menu entry, filled in checkMenu from T_MAS_FURNITURES_MENU_JSON; the menu fields map to
    /// service fields with the same meaning.
    /// </summary>
    public class t_mas_shopping_common_SERVICES_MENU
    {
        public string ID { get; set; }
        /// <summary>
        /// Copied from the JSON record's restrID.
        /// </summary>
        public int contentid { get; set; }
        public string contentType { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        public string servicePrice { get; set; }
        /// <summary>
        /// priority, serviceTypePriority and serviceitempriority are copied unchanged from the JSON
        /// record's priority, menuTypePriority and menuItemPriority.
        /// </summary>
        public int priority { get; set; }
        public string serviceDesc { get; set; }
        public string serviceSecDesc { get; set; }
        public string serviceType { get; set; }
        public int serviceTypePriority { get; set; }
        public int serviceitempriority { get; set; }
    }

}
