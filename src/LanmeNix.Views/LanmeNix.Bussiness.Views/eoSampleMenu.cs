/*
 * Shows a read-only menu or service list for one listing, chosen by the eoType string in the
 * launching Intent. OnCreate reads the Intent extras and calls eoSampleMenuLists.load. It then
 * copies rows from one category view's static list into a uniform list of allMenu records. That
 * list is grouped into unique types and unique type/title pairs, sorted by their priority fields,
 * and drawn as nested views: a bold header per type, a red heading per title, and a two-column
 * table of name and price rows under each heading. The lifecycle overrides pass each event to a
 * new resumeService after the base call, and two helpers strip HTML fragments from text before
 * display.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Android.Webkit;
using Android.Graphics;

namespace lorveNix
{
    /// <summary>
    /// Locks the screen to portrait. The Label is only the declared caption, because OnCreate sets
    /// Title to the restaurant name at runtime.
    /// </summary>
    [Activity(Label = "Sample Menu", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class eoSampleMenu : Activity
    {
        /// <summary>
        /// Extras are read once in OnCreate and kept for the activity's life.
        /// </summary>
        string restrID;
        /// <summary>
        /// eoType picks the branch that fills allMenuList, and clearTextWCurrency reads it again
        /// later when it formats prices.
        /// </summary>
        string eoType;
        string eoSubType;
        string restrName;
        /// <summary>
        /// Flat rows copied from whichever category list matched eoType. It stays null until a
        /// branch runs, and it is reassigned to a priority-sorted copy before rendering.
        /// </summary>
        List<allMenu> allMenuList;
        protected override void OnCreate(Bundle bundle)
        {
            // The base call must come before SetContentView and any view lookups.
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.eoSampleMenu);
            // A fresh resumeService is created for each lifecycle callback rather than kept in a
            // field. Its onCreate runs after the layout has been set.
            var ob = new resumeService(this);
            ob.onCreate();
            // GetStringExtra returns null for a missing extra, and a null eoType matches none of
            // the branches below.
            restrID = Intent.GetStringExtra("restrID");
            eoType = Intent.GetStringExtra("eoType");
            restrName = Intent.GetStringExtra("restrName");
            eoSubType = Intent.GetStringExtra("eoSubType");
            // This call comes before any branch reads a category view's static sampleMenuList, so
            // keep it ahead of the copying code when reordering.
            eoSampleMenuLists.load(eoType, restrID, eoSubType);
            this.Title = restrName;
            // The handler is constructed for its effect on this activity and is not stored.
            new actionBarHandler(this);
            // The id is found in the layout set above. Every branch writes this view's text, so it
            // must exist in that layout.
            TextView title = FindViewById<TextView>(Resource.Id.text_title);
            // Branch keys are exact, case-sensitive matches, some with spaces ("book your flight",
            // "rent a car"). If eoType matches none of them, allMenuList is still null when the
            // grouping query below reads it, and Enumerable throws ArgumentNullException.
            if (eoType == "finedining")
            {
                title.Text = "Sample Menu";
                // The dining branches (this one and the next five) copy every field, so the type,
                // title and item priorities all affect ordering.
                allMenuList = new List<allMenu>();
                foreach (T_MAS_RESTAURANT_SAMPLE_MENU li in fineDiningView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    // restrid is stored as text whatever type the source id has.
                    allMenuObj.restrid = Convert.ToString(li.restrID);
                    allMenuObj.menuType = li.menuType;
                    allMenuObj.menutypepriority = li.menuTypePriority;
                    allMenuObj.menutitle = li.menuTitle;
                    allMenuObj.priority = li.priority;
                    allMenuObj.menuname = li.menuName;
                    allMenuObj.menuprice = li.menuPrice;
                    allMenuObj.menuItemPriority = li.menuItemPriority;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "casualdining")
            {

                title.Text = "Sample Menu";
                allMenuList = new List<allMenu>();
                foreach (t_mas_casual_dining_sample_menu li in casualDiningView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(li.restrID);
                    allMenuObj.menuType = li.menuType;
                    allMenuObj.menutypepriority = li.menuTypePriority;
                    allMenuObj.menutitle = li.menuTitle;
                    allMenuObj.priority = li.priority;
                    allMenuObj.menuname = li.menuName;
                    allMenuObj.menuprice = li.menuPrice;
                    allMenuObj.menuItemPriority = li.menuItemPriority;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "fastfood")
            {

                title.Text = "Sample Menu";
                allMenuList = new List<allMenu>();
                foreach (T_MAS_FAST_FOODS_MENU li in fastFoodsView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(li.restrID);
                    allMenuObj.menuType = li.menuType;
                    allMenuObj.menutypepriority = li.menuTypePriority;
                    allMenuObj.menutitle = li.menuTitle;
                    allMenuObj.priority = li.priority;
                    allMenuObj.menuname = li.menuName;
                    allMenuObj.menuprice = li.menuPrice;
                    allMenuObj.menuItemPriority = li.menuItemPriority;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "coffeeshop")
            {
                // Prices from this branch and the fastfood branch get the local currency prefix in
                // clearTextWCurrency. No other type does.
                title.Text = "Sample Menu";
                allMenuList = new List<allMenu>();
                foreach (T_MAS_COFFEE_SHOPS_MENU li in coffeeShopsView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(li.restrID);
                    allMenuObj.menuType = li.menuType;
                    allMenuObj.menutypepriority = li.menuTypePriority;
                    allMenuObj.menutitle = li.menuTitle;
                    allMenuObj.priority = li.priority;
                    allMenuObj.menuname = li.menuName;
                    allMenuObj.menuprice = li.menuPrice;
                    allMenuObj.menuItemPriority = li.menuItemPriority;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "ThemeNights")
            {
                title.Text = "Sample Menu";
                allMenuList = new List<allMenu>();

                foreach (t_mas_theme_nights_menu li in themeNightsView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(li.restrID);
                    allMenuObj.menuType = li.menuType;
                    allMenuObj.menutypepriority = li.menuTypePriority;
                    allMenuObj.menutitle = li.menuTitle;
                    allMenuObj.priority = li.priority;
                    allMenuObj.menuname = li.menuName;
                    allMenuObj.menuprice = li.menuPrice;
                    allMenuObj.menuItemPriority = li.menuItemPriority;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "eocommon")
            {
                title.Text = "Sample Menu";
                allMenuList = new List<allMenu>();
                foreach (t_mas_eo_common_menu li in eoCommonView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(li.restrID);
                    allMenuObj.menuType = li.menuType;
                    allMenuObj.menutypepriority = li.menuTypePriority;
                    allMenuObj.menutitle = li.menuTitle;
                    allMenuObj.priority = li.priority;
                    allMenuObj.menuname = li.menuName;
                    allMenuObj.menuprice = li.menuPrice;
                    allMenuObj.menuItemPriority = li.menuItemPriority;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "RealEstate")
            {
                // Service branches differ from dining ones: restrid takes contentID, the price is
                // blank, and menutypepriority and menuItemPriority are fixed at 0. Because OrderBy
                // is stable, types then keep their first-appearance order and items keep their
                // source order.
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                foreach (t_mas_realestate_services_menu gt in realEstateView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    // Convert.ToUInt16 throws OverflowException for values below 0 or above 65535,
                    // before the result widens into the int property.
                    allMenuObj.priority =Convert.ToUInt16(gt.servicepriority);
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
                        else if (eoType == "book your flight")
            {
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                foreach (T_MAS_Airlines_MENU gt in boyoflightView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = gt.servicePriority;
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
             else if(eoType == "rent a car")
            {
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                // This branch reads RentaCarsampleMenuList, not a field named sampleMenuList like
                // the others.
                foreach (t_mas_RentACar_SERVICES_MENU_json gt in rentacarView.RentaCarsampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = gt.servicePriority;
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }

                        else if (eoType == "Travel")
            {
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                foreach (t_mas_Travel_agent_SERVICES_MENU gt in sightseeingview.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = gt.servicePriority;
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
                      else if (eoType == "Day Nusery")
            {
                // The key must match the caller's extra character for character, spelling
                // included.
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                foreach (T_MAS_DAY_NURSERIES_SERVICES_MENU gt in dayNurseriesView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = gt.servicePriority;
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
         else if (eoType == "FinLegServices")
            {
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                foreach (T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU gt in finlegserView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = gt.servicePriority;
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "Finance")
            {
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                foreach (T_MAS_BANKS_MENU gt in FinanceOtherview.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = gt.servicePriority;
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "Insurance Services")
            {
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                foreach (t_mas_Insurance_services_Menu gt in insurancesView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = gt.servicePriority;
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "hair and beauty")
            {
                // This is the only service branch that keeps a price and a type priority.
                // serviceTitlepriority feeds menutypepriority, so type headers here follow that
                // value, and ServicePrice fills the price column.
                title.Text = "Services";

                allMenuList = new List<allMenu>();
                foreach (T_MAS_HAIR_BEAUTY_MENU gt in HairNbeautyView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.Type;
                    allMenuObj.menutypepriority = gt.serviceTitlepriority;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = gt.servicePriority;
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = gt.ServicePrice;
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "medicalservices")
            {
                // This branch and the ones after it label the header "Service Menu".
                // Convert.ToInt32 throws if the priority cannot be converted or does not fit an
                // int.
                title.Text = "Service Menu";

                allMenuList = new List<allMenu>();
                foreach (T_MAS_MEDICAL_SERVICES_MENU gt in MedicalServicesView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = Convert.ToInt32(gt.servicePriority);
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice ="";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }

            else if (eoType == "construction")
            {
                title.Text = "Service Menu";

                allMenuList = new List<allMenu>();
                // construction, homegarden and homeappliance share one row type, which has
                // differently cased members (contentId, ServiceTitle, Services), but each reads a
                // different view's list.
                foreach (t_mas_Home_Improvement_SERVICES_MENU gt in ConstructionMaintenanceView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentId);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.ServiceTitle;
                    allMenuObj.priority =Convert.ToInt32(gt.ServicePriority);
                    allMenuObj.menuname = gt.Services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }

            else if (eoType == "homegarden")
            {
                title.Text = "Service Menu";

                allMenuList = new List<allMenu>();
                foreach (t_mas_Home_Improvement_SERVICES_MENU gt in homeNgardenView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentId);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.ServiceTitle;
                    allMenuObj.priority = Convert.ToInt32(gt.ServicePriority);
                    allMenuObj.menuname = gt.Services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }

            else if (eoType == "homeappliance")
            {
                title.Text = "Service Menu";

                allMenuList = new List<allMenu>();
                foreach (t_mas_Home_Improvement_SERVICES_MENU gt in homeappliView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentId);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.ServiceTitle;
                    allMenuObj.priority = Convert.ToInt32(gt.ServicePriority);
                    allMenuObj.menuname = gt.Services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
            
            else if (eoType == "businessservices")
            {
                title.Text = "Service Menu";

                allMenuList = new List<allMenu>();
                foreach (t_mas_business_services_SERVICES_MENU gt in BusinessServicesView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = Convert.ToInt32(gt.servicePriority);
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "interiordesign")
            {
                title.Text = "Service Menu";

                allMenuList = new List<allMenu>();
                foreach (t_mas_interior_architecture_Menu gt in InteriorDesignview.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = Convert.ToInt32(gt.servicePriority);
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "banquets")
            {
                title.Text = "Service Menu";

                allMenuList = new List<allMenu>();
                foreach (t_mas_Banqueting_Caterers_SERVICES_MENU gt in BanquetsView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    // This row type names its id ContentId. The copy is otherwise the same as in
                    // the other service branches.
                    allMenuObj.restrid = Convert.ToString(gt.ContentId);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = Convert.ToInt32(gt.servicePriority);
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }
            else if (eoType == "education")
            {
                title.Text = "Service Menu";

                allMenuList = new List<allMenu>();
                foreach (T_MAS_EDUCATION_SERVICES_MENU gt in educationView.sampleMenuList)
                {
                    allMenu allMenuObj = new allMenu();
                    allMenuObj.restrid = Convert.ToString(gt.contentID);
                    allMenuObj.menuType = gt.type;
                    allMenuObj.menutypepriority = 0;
                    allMenuObj.menutitle = gt.serviceTitle;
                    allMenuObj.priority = Convert.ToInt32(gt.servicePriority);
                    allMenuObj.menuname = gt.services;
                    allMenuObj.menuprice = "";
                    allMenuObj.menuItemPriority = 0;
                    allMenuList.Add(allMenuObj);
                }
            }


            // Keeps the first row of each menuType in source order. GroupBy accepts a null key, so
            // rows without a type form one group. The query is bound to the list object that
            // exists now, so the reassignment below does not change what it reads.
            var menuTypeUnique = from x in allMenuList group x by x.menuType into y select y.First();
            // Keeps one row per distinct (menuType, menutitle) pair, so the same title under two
            // types yields two headings. Example: rows (Food, Starters), (Food, Starters),
            // (Drinks, Starters) give two entries.
            var menutitleUnique = from x in allMenuList group x by new { x.menuType, x.menutitle } into y select y.First();
            // Types are ordered by the menutypepriority of their first row only. Ties keep the
            // order in which they first appeared.
            var sortedItemAllmenuTypeList = menuTypeUnique.OrderBy(x => x.menutypepriority);
            // Titles are ordered by priority across all types at once, and the type loop filters
            // them, so within one type they follow this global order. The query is deferred, so
            // the grouping and sorting run again on every pass of the outer loop.
            var sortedItemAllmenuTitleList = menutitleUnique.OrderBy(x => x.priority);
            // The field now points at a copy sorted by menuItemPriority, which orders the rows
            // inside each table. The two grouping queries still read the unsorted original, so
            // their representative rows come from source order.
            allMenuList = allMenuList.OrderBy(x => x.menuItemPriority).ToList();
            // Every generated view is appended to this container, so the order of AddView calls is
            // the order on screen.
            LinearLayout lv = FindViewById<LinearLayout>(Resource.Id.lvSections);
            var BG = new gradientBG();
            // The container gets a background drawable from gradientBG with white given as both
            // colors.
            lv.SetBackgroundDrawable(BG.getGradienBGCurved("#FFFFFF", "#FFFFFF", BG.ToPBottom, 10));
            //Defining device width
            var metrics = this.Resources.DisplayMetrics;
            // Width in whole pixels. The percentage widths below are computed from this value.
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float density = Resources.DisplayMetrics.Density;

            // Count() runs the whole grouping query once only to test whether any type group
            // exists.
            if (sortedItemAllmenuTypeList.Count() > 0)
            {
                foreach (var item in sortedItemAllmenuTypeList)
                {

                    // One centered header per type, colored from Constants. The second SetTypeface
                    // call replaces the first, so the header ends up serif bold.
                    TextView newType = new TextView(this);
                    newType.SetTextColor(Constants.samenutypetitletextColor);
                    newType.SetBackgroundColor(Constants.samenutypetitleBackColor);
                    newType.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    // clearText calls Replace on its argument, so a null menuType throws
                    // NullReferenceException here.
                    newType.Text = clearText(item.menuType);
                    newType.Gravity = GravityFlags.CenterHorizontal;
                    newType.SetPadding(0, 10, 0, 10);
                    newType.SetTextSize(Android.Util.ComplexUnitType.Dip, 18);
                    newType.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                    lv.AddView(newType);
                    foreach (var titleitem in sortedItemAllmenuTitleList)
                    {
                        // Plain string equality links a title to its type, and two null types
                        // compare equal.
                        if (titleitem.menuType == item.menuType)
                        {
                            // Only the last SetTextColor (red) and the last SetTypeface (serif
                            // bold) take effect on the heading.
                            TextView newTitle = new TextView(this);
                            newTitle.SetTextColor(Color.Black);
                            newTitle.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                            newTitle.SetPadding(10, 10, 0, 10);
                            newTitle.Text = clearText(titleitem.menutitle);
                            newTitle.SetTextColor(Color.ParseColor("#000000"));
                            newTitle.SetTextColor(Color.Red);
                            // Integer division happens before the multiply, so widths round down
                            // to whole hundredths of the screen. At 1080 px, 1080/100 = 10, which
                            // gives 800, 700 and 300 px instead of 864, 756 and 324.
                            newTitle.SetWidth((width / 100) * 80);
                            newTitle.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
                            newTitle.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                            lv.AddView(newTitle);
                            // Each title gets its own TableLayout, added right after its heading
                            // so its rows appear directly beneath it.
                            TableLayout tableMenu = new TableLayout(this);
                            // Scans the whole sorted list for every heading, so the work grows
                            // with headings times items. Matching on both title and type keeps
                            // same-named titles under different types apart.
                            foreach (var item1 in allMenuList)
                            {
                                if (item1.menutitle == titleitem.menutitle && item1.menuType == item.menuType)
                                {
                                    // Each matching row becomes one TableRow holding a name cell
                                    // at 70% width and a price cell at 30%.
                                    TableRow tr = new TableRow(this);
                                    TextView eName = new TextView(this);
                                    eName.SetTextColor(Color.Black);
                                    eName.SetPadding(10, 5, 0, 5);
                                    eName.Text = clearText(item1.menuname);
                                    eName.SetWidth((width / 100) * 70);
                                    eName.SetTextSize(Android.Util.ComplexUnitType.Dip, 14);
                                    eName.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                                    TextView ePrice = new TextView(this);
                                    ePrice.SetTextColor(Color.Black);
                                    ePrice.SetPadding(10, 5, 0, 5);
                                    // The price goes through clearTextWCurrency, so whether a
                                    // currency prefix appears depends on eoType, not on the row.
                                    ePrice.Text = clearTextWCurrency(item1.menuprice);
                                    ePrice.SetWidth((width / 100) * 30);
                                    ePrice.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                                    ePrice.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                                    tr.AddView(eName);
                                    tr.AddView(ePrice);
                                    tableMenu.AddView(tr);
                                }
                            }
                            lv.AddView(tableMenu);
                        }
                    }

                }
            }
            else
            {
                // This path lists headings with no type headers. Items match on title alone, so
                // equal titles from different types would share each table.
                foreach (var titleitem in sortedItemAllmenuTitleList)
                {
                    TextView newTitle = new TextView(this);
                    newTitle.SetTextColor(Color.Black);
                    newTitle.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    newTitle.SetPadding(10, 10, 0, 10);
                    newTitle.Text = clearText(titleitem.menutitle);
                    newTitle.SetTextColor(Color.ParseColor("#000000"));
                    newTitle.SetTextColor(Color.Red);
                    newTitle.SetWidth((width / 100) * 80);
                    newTitle.SetTextSize(Android.Util.ComplexUnitType.Dip, 16);
                    newTitle.SetTypeface(Typeface.Serif, TypefaceStyle.Bold);
                    lv.AddView(newTitle);
                    TableLayout tableMenu = new TableLayout(this);
                    foreach (var item1 in allMenuList)
                    {
                        if (item1.menutitle == titleitem.menutitle)
                        {
                            TableRow tr = new TableRow(this);
                            TextView eName = new TextView(this);
                            eName.SetTextColor(Color.Black);
                            eName.SetPadding(10, 5, 0, 5);
                            eName.Text = clearText(item1.menuname);
                            eName.SetWidth((width / 100) * 70);
                            eName.SetTextSize(Android.Util.ComplexUnitType.Dip, 14);
                            eName.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                            TextView ePrice = new TextView(this);
                            ePrice.SetTextColor(Color.Black);
                            ePrice.SetPadding(10, 5, 0, 5);
                            ePrice.Text = clearTextWCurrency(item1.menuprice);
                            ePrice.SetWidth((width / 100) * 30);
                            ePrice.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                            ePrice.SetTypeface(Typeface.Serif, TypefaceStyle.Normal);
                            tr.AddView(eName);
                            tr.AddView(ePrice);
                            tableMenu.AddView(tr);
                        }
                    }
                    lv.AddView(tableMenu);
                }
            }
        }

        /// <summary>
        /// Each lifecycle override calls the base method first, then passes the event to a newly
        /// created resumeService bound to this activity. No service object is reused between calls.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            var ob = new resumeService(this);
            ob.onPause();
        }
        /// <summary>
        /// Same pattern as OnPause: the base call runs first, then onStop on a new resumeService.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            var ob = new resumeService(this);
            ob.onStop();
        }
        /// <summary>
        /// Same pattern: the base call runs first, then onResume on a new resumeService.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            var ob = new resumeService(this);
            ob.onResume();
        }
        public override void OnBackPressed()
        {
            // The default back handling finishes the activity, so onBack runs after finishing has
            // begun.
            base.OnBackPressed();
            var ob = new resumeService(this);
            ob.onBack();
        }


        /// <summary>
        /// Turns "&lt;br/&gt;" into CRLF line breaks and deletes "&amp;nbsp;" outright, leaving no
        /// space in its place, then strips the remaining tags through adBannerHandler. Example:
        /// "Tea&lt;br/&gt;&amp;nbsp;Cake" becomes "Tea\r\nCake" before stripping. A null input
        /// throws NullReferenceException at the first Replace.
        /// </summary>
        private string clearText(string inText)
        {
            var adBannerHandler = new adBannerHandler();
            var outText = inText.Replace("<br/>", "\r\n");
            outText = outText.Replace("&nbsp;", "");
            outText = adBannerHandler.stripTags(outText);

            return outText;
        }

        /// <summary>
        /// Cleans text the same way as clearText. For coffeeshop and fastfood it also puts
        /// splashActivity.localCurrency and a space before the stripped text. Example: "2.50" in a
        /// fastfood listing becomes localCurrency + " 2.50". Every other type shows the stripped
        /// text alone.
        /// </summary>
        private string clearTextWCurrency(string inText)
        {
            var adBannerHandler = new adBannerHandler();
            var outText = inText.Replace("<br/>", "\r\n");
            outText = outText.Replace("&nbsp;", "");
            // Reads the eoType field, so the result depends on the activity's current listing type
            // as well as on the argument.
            if (eoType == "coffeeshop" || eoType == "fastfood")
            {
                outText = splashActivity.localCurrency + " " + adBannerHandler.stripTags(outText);
            }
            else
            {
                outText = adBannerHandler.stripTags(outText);
            }
            return outText;
        }

    }

    /// <summary>
    /// The common row shape that every category list is copied into, so one rendering loop handles
    /// all of them. In dining rows restrid holds the restaurant id, and in service rows it holds
    /// contentID.
    /// </summary>
    public class allMenu
    {
        public string restrid { get; set; }
        public string menuType { get; set; }
        /// <summary>
        /// Orders type headers, and only the first row of each type is consulted.
        /// </summary>
        public int menutypepriority { get; set; }
        public string menutitle { get; set; }
        /// <summary>
        /// Orders the title headings across the whole list.
        /// </summary>
        public int priority { get; set; }
        public string menuname { get; set; }
        /// <summary>
        /// Kept as text. Service branches other than hair and beauty set it to an empty string.
        /// </summary>
        public string menuprice { get; set; }
        /// <summary>
        /// Orders rows within a table. It is 0 for every service row, so their source order is
        /// kept.
        /// </summary>
        public int menuItemPriority { get; set; }

    }
}
