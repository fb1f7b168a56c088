// Screens the app starts whose code is not part of this source.
// Each holds only the statics its callers set or read: no layout, no OnCreate.
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;

namespace lorveNix
{
    /// <summary>
    /// Only a title: no statics, so nothing is passed to this screen through the class.
    /// </summary>
    [Activity(Label = "About Us")]
    public class about : Activity
    {
    }

    /// <summary>
    /// Filters live in statics, one copy shared by every instance that keeps its last value until a
    /// caller overwrites it; all three are null until then.
    /// </summary>
    [Activity(Label = "All Restaurants")]
    public class allRestaurantsList : Activity
    {
        public static string area;
        public static string alpha;
        public static string cuisine;
    }

    /// <summary>
    /// The same static pattern as the other list screens, with a content type and a heading added
    /// to area and alpha.
    /// </summary>
    [Activity(Label = "Art and Culture")]
    public class artAndCulture : Activity
    {
        public static string area;
        public static string alpha;
        public static string conType;
        public static string Heading;
    }

    /// <summary>
    /// Here the field is lower-case contype, while some screens use conType; C# names are
    /// case-sensitive, so a caller must use each class's own spelling.
    /// </summary>
    [Activity(Label = "Auto Care")]
    public class autocarelist : Activity
    {
        public static string area;
        public static string alpha;
        public static string Heading;
        public static string contype;
    }

    /// <summary>
    /// Shares its title with BanquetsView; nothing static is kept here.
    /// </summary>
    [Activity(Label = "Banqueting")]
    public class BanquetsList : Activity
    {
    }

    /// <summary>
    /// Banqueting menu rows in one static list, null until assigned; a new assignment replaces the
    /// list for every later reader.
    /// </summary>
    [Activity(Label = "Banqueting")]
    public class BanquetsView : Activity
    {
        public static List<t_mas_Banqueting_Caterers_SERVICES_MENU> sampleMenuList;
    }

    /// <summary>
    /// Only the area and alpha filters, both null until set.
    /// </summary>
    [Activity(Label = "Book Your Flight")]
    public class boyoflightList : Activity
    {
        public static string area;
        public static string alpha;
    }

    /// <summary>
    /// Airline menu rows; the static is null until a caller assigns a list.
    /// </summary>
    [Activity(Label = "Airlines")]
    public class boyoflightView : Activity
    {
        public static List<T_MAS_Airlines_MENU> sampleMenuList;
    }

    /// <summary>
    /// isfrom holds a caller-set string; being static, it stays from one start of the screen to the
    /// next.
    /// </summary>
    [Activity(Label = "Business Services")]
    public class BusinessServicesList : Activity
    {
        public static string isfrom;
    }

    /// <summary>
    /// Business service menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Business Services")]
    public class BusinessServicesView : Activity
    {
        public static List<t_mas_business_services_SERVICES_MENU> sampleMenuList;
    }

    /// <summary>
    /// Area, alpha and cuisine, the same three as allRestaurantsList and eoFineDining but separate
    /// statics, so setting one class's filter leaves the others untouched.
    /// </summary>
    [Activity(Label = "Casual Dining")]
    public class casualDiningDesign : Activity
    {
        public static string area;
        public static string alpha;
        public static string cuisine;
    }

    /// <summary>
    /// Casual dining sample menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Casual Dining")]
    public class casualDiningView : Activity
    {
        public static List<t_mas_casual_dining_sample_menu> sampleMenuList;
    }

    /// <summary>
    /// Title only; no shared state.
    /// </summary>
    [Activity(Label = "Central Heating")]
    public class centralHeadingsubdivision : Activity
    {
    }

    /// <summary>
    /// The classifieds screens here keep no statics; classifiedsGeneralSearch passes its search
    /// through intent extras instead of class fields.
    /// </summary>
    [Activity(Label = "Classifieds - Autos")]
    public class classifiedsAutoHome : Activity
    {
    }

    [Activity(Label = "Classifieds")]
    public class classifiedsGeneralView : Activity
    {
    }

    [Activity(Label = "Classifieds - Properties")]
    public class classifiedsPropertiesHome : Activity
    {
    }

    [Activity(Label = "Situation Vacant")]
    public class classifiedsSituationvacant : Activity
    {
    }

    /// <summary>
    /// Only area and alpha, like boyoflightList.
    /// </summary>
    [Activity(Label = "Coffee Shops")]
    public class coffeeShopsDesign : Activity
    {
        public static string area;
        public static string alpha;
    }

    /// <summary>
    /// Coffee shop menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Coffee Shops")]
    public class coffeeShopsView : Activity
    {
        public static List<T_MAS_COFFEE_SHOPS_MENU> sampleMenuList;
    }

    /// <summary>
    /// Title only.
    /// </summary>
    [Activity(Label = "Family Fun")]
    public class commonlist : Activity
    {
    }

    /// <summary>
    /// Four filters: searchEOType sits beside the area, alpha and cuisine set that the other
    /// restaurant lists also have.
    /// </summary>
    [Activity(Label = "Restaurants")]
    public class commonRestaurantsList : Activity
    {
        public static string area;
        public static string alpha;
        public static string cuisine;
        public static string searchEOType;
    }

    /// <summary>
    /// Title only; its view screen below holds the menu rows.
    /// </summary>
    [Activity(Label = "Construction and Maintenance")]
    public class ConstructionMaintenance : Activity
    {
    }

    /// <summary>
    /// The same row type as homeappliView and homeNgardenView, yet each of the three has its own
    /// static, so filling one leaves the other two null.
    /// </summary>
    [Activity(Label = "Construction and Maintenance")]
    public class ConstructionMaintenanceView : Activity
    {
        public static List<t_mas_Home_Improvement_SERVICES_MENU> sampleMenuList;
    }

    /// <summary>
    /// Caller is a plain static string beside the filters, so whatever a caller stores stays until
    /// the next one overwrites it.
    /// </summary>
    [Activity(Label = "Day Nurseries")]
    public class dayNurseries : Activity
    {
        public static string area;
        public static string alpha;
        public static string Caller;
    }

    /// <summary>
    /// Nursery menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Day Nurseries")]
    public class dayNurseriesView : Activity
    {
        public static List<T_MAS_DAY_NURSERIES_SERVICES_MENU> sampleMenuList;
    }

    /// <summary>
    /// Both deals screens are title only.
    /// </summary>
    [Activity(Label = "Daily Deals")]
    public class Dealshome : Activity
    {
    }

    [Activity(Label = "Daily Deals")]
    public class dealsview : Activity
    {
    }

    /// <summary>
    /// The same four statics, spelt the same way, as autocarelist, ElectronicComplist,
    /// fuelstations, newcarview, SportsClubList and TransportList.
    /// </summary>
    [Activity(Label = "Digital Media")]
    public class digitalMediaList : Activity
    {
        public static string area;
        public static string alpha;
        public static string Heading;
        public static string contype;
    }

    /// <summary>
    /// Title only.
    /// </summary>
    [Activity(Label = "Education")]
    public class educationInstitute : Activity
    {
    }

    /// <summary>
    /// Education menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Education")]
    public class educationView : Activity
    {
        public static List<T_MAS_EDUCATION_SERVICES_MENU> sampleMenuList;
    }

    [Activity(Label = "Electronics")]
    public class ElectronicComplist : Activity
    {
        public static string area;
        public static string alpha;
        public static string Heading;
        public static string contype;
    }

    /// <summary>
    /// Adds resType and resTitle to the usual restaurant filters; all five are shared statics.
    /// </summary>
    [Activity(Label = "Eating Out")]
    public class eoCommonList : Activity
    {
        public static string area;
        public static string alpha;
        public static string cuisine;
        public static string resType;
        public static string resTitle;
    }

    /// <summary>
    /// Eating-out menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Eating Out")]
    public class eoCommonView : Activity
    {
        public static List<t_mas_eo_common_menu> sampleMenuList;
    }

    [Activity(Label = "Fine Dining")]
    public class eoFineDining : Activity
    {
        public static string area;
        public static string alpha;
        public static string cuisine;
    }

    /// <summary>
    /// Fast food menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Fast Food")]
    public class fastFoodsView : Activity
    {
        public static List<T_MAS_FAST_FOODS_MENU> sampleMenuList;
    }

    /// <summary>
    /// Banking list filters, with a Caller string as on dayNurseries.
    /// </summary>
    [Activity(Label = "Banking")]
    public class FinanceList : Activity
    {
        public static string area;
        public static string alpha;
        public static string conType;
        public static string Heading;
        public static string Caller;
    }

    /// <summary>
    /// Bank menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Banking")]
    public class FinanceOtherview : Activity
    {
        public static List<T_MAS_BANKS_MENU> sampleMenuList;
    }

    /// <summary>
    /// Fine dining menu rows, kept apart from eoFineDining's filters.
    /// </summary>
    [Activity(Label = "Fine Dining")]
    public class fineDiningView : Activity
    {
        public static List<T_MAS_RESTAURANT_SAMPLE_MENU> sampleMenuList;
    }

    /// <summary>
    /// conType with a capital T, as on artAndCulture, TravelList and HairNbeauty_List.
    /// </summary>
    [Activity(Label = "Financial Services")]
    public class finlegserList : Activity
    {
        public static string area;
        public static string alpha;
        public static string conType;
        public static string Heading;
    }

    /// <summary>
    /// Financial product menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Financial Services")]
    public class finlegserView : Activity
    {
        public static List<T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU> sampleMenuList;
    }

    [Activity(Label = "Fuel Stations")]
    public class fuelstations : Activity
    {
        public static string area;
        public static string alpha;
        public static string Heading;
        public static string contype;
    }

    /// <summary>
    /// Title only.
    /// </summary>
    [Activity(Label = "Services")]
    public class GeneralServices : Activity
    {
    }

    /// <summary>
    /// Title only.
    /// </summary>
    [Activity(Label = "Gifts")]
    public class giftShopView : Activity
    {
    }

    [Activity(Label = "Hair and Beauty")]
    public class HairNbeauty_List : Activity
    {
        public static string area;
        public static string alpha;
        public static string conType;
        public static string Heading;
    }

    /// <summary>
    /// Hair and beauty menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Hair and Beauty")]
    public class HairNbeautyView : Activity
    {
        public static List<T_MAS_HAIR_BEAUTY_MENU> sampleMenuList;
    }

    [Activity(Label = "Home Appliances")]
    public class homeappliHome : Activity
    {
    }

    [Activity(Label = "Home Appliances")]
    public class homeappliView : Activity
    {
        public static List<t_mas_Home_Improvement_SERVICES_MENU> sampleMenuList;
    }

    /// <summary>
    /// isfrom alone, like BusinessServicesList and MedicalServicesList.
    /// </summary>
    [Activity(Label = "Home and Garden")]
    public class homeNgardenList : Activity
    {
        public static string isfrom;
    }

    [Activity(Label = "Home and Garden")]
    public class homeNgardenView : Activity
    {
        public static List<t_mas_Home_Improvement_SERVICES_MENU> sampleMenuList;
    }

    /// <summary>
    /// Insurance menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Insurance Services")]
    public class insurancesView : Activity
    {
        public static List<t_mas_Insurance_services_Menu> sampleMenuList;
    }

    [Activity(Label = "Interior Design")]
    public class InteriorDesignList : Activity
    {
    }

    /// <summary>
    /// Interior design menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Interior Design")]
    public class InteriorDesignview : Activity
    {
        public static List<t_mas_interior_architecture_Menu> sampleMenuList;
    }

    [Activity(Label = "Mall Stores")]
    public class mallStoreCategoryList : Activity
    {
    }

    /// <summary>
    /// Double coordinates default to 0 rather than null, so an unset position reads as latitude 0,
    /// longitude 0; mapName and Addr stay null until set.
    /// </summary>
    [Activity(Label = "Map")]
    public class mapView : Activity
    {
        public static double nlati;
        public static double nlongi;
        public static string mapName;
        public static string Addr;
    }

    [Activity(Label = "Medical Services")]
    public class MedicalServicesList : Activity
    {
        public static string isfrom;
    }

    [Activity(Label = "Medical Services")]
    public class MedicalServicesView : Activity
    {
        public static List<T_MAS_MEDICAL_SERVICES_MENU> sampleMenuList;
    }

    [Activity(Label = "Menu")]
    public class menuProdServices : Activity
    {
    }

    /// <summary>
    /// Mixes the filters with isfrom, four shared strings in all.
    /// </summary>
    [Activity(Label = "Museums")]
    public class Museums : Activity
    {
        public static string area;
        public static string alpha;
        public static string conType;
        public static string isfrom;
    }

    [Activity(Label = "New Cars")]
    public class newcarview : Activity
    {
        public static string area;
        public static string alpha;
        public static string Heading;
        public static string contype;
    }

    [Activity(Label = "Pet Services")]
    public class petservices : Activity
    {
    }

    /// <summary>
    /// Five shared strings: the filters plus a title, a type and isfrom.
    /// </summary>
    [Activity(Label = "Places to Stay")]
    public class placesToStayList : Activity
    {
        public static string area;
        public static string alpha;
        public static string activityTitle;
        public static string ptstype;
        public static string isfrom;
    }

    [Activity(Label = "Real Estate")]
    public class realEstateView : Activity
    {
        public static List<t_mas_realestate_services_menu> sampleMenuList;
    }

    [Activity(Label = "Rent a Car")]
    public class rentacarHome : Activity
    {
        public static string area;
        public static string alpha;
    }

    /// <summary>
    /// Unlike the other view screens, the list is named RentaCarsampleMenuList and holds a _json
    /// row type.
    /// </summary>
    [Activity(Label = "Rent a Car")]
    public class rentacarView : Activity
    {
        public static List<t_mas_RentACar_SERVICES_MENU_json> RentaCarsampleMenuList;
    }

    [Activity(Label = "Royal Opera House")]
    public class royalOperaHouse : Activity
    {
    }

    /// <summary>
    /// _azureList holds shop category rows, null until assigned.
    /// </summary>
    [Activity(Label = "Shopping")]
    public class shopCommonCategoryList : Activity
    {
        public static List<shop_CommonCategory> _azureList;
    }

    [Activity(Label = "Department Stores")]
    public class shopDeptStore : Activity
    {
        public static string area;
        public static string alpha;
    }

    [Activity(Label = "Mall")]
    public class shopMallView : Activity
    {
    }

    [Activity(Label = "Super Markets")]
    public class shopSuperMktList : Activity
    {
    }

    /// <summary>
    /// Labelled Travel Tours like TravelList; holds travel agent menu rows.
    /// </summary>
    [Activity(Label = "Travel Tours")]
    public class sightseeingview : Activity
    {
        public static List<t_mas_Travel_agent_SERVICES_MENU> sampleMenuList;
    }

    [Activity(Label = "Sports")]
    public class SportsClubList : Activity
    {
        public static string area;
        public static string alpha;
        public static string Heading;
        public static string contype;
    }

    [Activity(Label = "Important Numbers")]
    public class TelNos : Activity
    {
    }

    /// <summary>
    /// Theme night menu rows, null until assigned.
    /// </summary>
    [Activity(Label = "Theme Nights")]
    public class themeNightsView : Activity
    {
        public static List<t_mas_theme_nights_menu> sampleMenuList;
    }

    [Activity(Label = "Transport Services")]
    public class TransportList : Activity
    {
        public static string area;
        public static string alpha;
        public static string Heading;
        public static string contype;
    }

    [Activity(Label = "Travel Tours")]
    public class TravelList : Activity
    {
        public static string area;
        public static string alpha;
        public static string conType;
        public static string Heading;
    }

    [Activity(Label = "Useful Arabic Phrases")]
    public class UsefulArabicList : Activity
    {
    }

    // Started by locationService; its work is not part of this source.
    [Service]
    public class geoFencingService : Service
    {
        /// <summary>
        /// Returning null means no client can bind to this service; it runs only when started.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }
    }

    // Network-change receiver; resumeService only declares a field of this type.
    public class ConnectionChangeReceiver
    {
    }
}
