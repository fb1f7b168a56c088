/*
 * fills the sample menu list of one detail screen per call: load picks a row type and a target
 * list from the place type, and menu<T> turns that row type into an API name, posts the place id
 * and sub type to it and waits for the rows. The call blocks until the server answers, so the list
 * is set, or set to an empty list on failure, before load returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;

namespace lorveNix
{
    //hands eoSampleMenu the menu of the place it shows: the rows of the sample menu API of its eoType (the API its row
    //type is named after), put where the place's detail screen keeps them (those screens are not in this code)
    public static class eoSampleMenuLists
    {
        /// <summary>
        /// eoType must match a case exactly, spaces and capitals included ("ThemeNights", "book
        /// your flight", "Day Nusery"); any other value matches no case and leaves every list as it
        /// was.
        /// </summary>
        public static void load(string eoType, string restrID, string eoSubType)
        {
            switch (eoType)
            {
                case "finedining": fineDiningView.sampleMenuList = menu<T_MAS_RESTAURANT_SAMPLE_MENU>(restrID, eoSubType); break;
                case "casualdining": casualDiningView.sampleMenuList = menu<t_mas_casual_dining_sample_menu>(restrID, eoSubType); break;
                case "fastfood": fastFoodsView.sampleMenuList = menu<T_MAS_FAST_FOODS_MENU>(restrID, eoSubType); break;
                case "coffeeshop": coffeeShopsView.sampleMenuList = menu<T_MAS_COFFEE_SHOPS_MENU>(restrID, eoSubType); break;
                case "ThemeNights": themeNightsView.sampleMenuList = menu<t_mas_theme_nights_menu>(restrID, eoSubType); break;
                case "eocommon": eoCommonView.sampleMenuList = menu<t_mas_eo_common_menu>(restrID, eoSubType); break;
                case "RealEstate": realEstateView.sampleMenuList = menu<t_mas_realestate_services_menu>(restrID, eoSubType); break;
                case "book your flight": boyoflightView.sampleMenuList = menu<T_MAS_Airlines_MENU>(restrID, eoSubType); break;
                // this screen keeps its list in RentaCarsampleMenuList, not in sampleMenuList.
                case "rent a car": rentacarView.RentaCarsampleMenuList = menu<t_mas_RentACar_SERVICES_MENU_json>(restrID, eoSubType); break;
                case "Travel": sightseeingview.sampleMenuList = menu<t_mas_Travel_agent_SERVICES_MENU>(restrID, eoSubType); break;
                case "Day Nusery": dayNurseriesView.sampleMenuList = menu<T_MAS_DAY_NURSERIES_SERVICES_MENU>(restrID, eoSubType); break;
                case "FinLegServices": finlegserView.sampleMenuList = menu<T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU>(restrID, eoSubType); break;
                case "Finance": FinanceOtherview.sampleMenuList = menu<T_MAS_BANKS_MENU>(restrID, eoSubType); break;
                case "Insurance Services": insurancesView.sampleMenuList = menu<t_mas_Insurance_services_Menu>(restrID, eoSubType); break;
                case "hair and beauty": HairNbeautyView.sampleMenuList = menu<T_MAS_HAIR_BEAUTY_MENU>(restrID, eoSubType); break;
                case "medicalservices": MedicalServicesView.sampleMenuList = menu<T_MAS_MEDICAL_SERVICES_MENU>(restrID, eoSubType); break;
                // construction, homegarden and homeappliance share one row type, so they call the
                // same API and differ only in the screen that gets the rows.
                case "construction": ConstructionMaintenanceView.sampleMenuList = menu<t_mas_Home_Improvement_SERVICES_MENU>(restrID, eoSubType); break;
                case "homegarden": homeNgardenView.sampleMenuList = menu<t_mas_Home_Improvement_SERVICES_MENU>(restrID, eoSubType); break;
                case "homeappliance": homeappliView.sampleMenuList = menu<t_mas_Home_Improvement_SERVICES_MENU>(restrID, eoSubType); break;
                case "businessservices": BusinessServicesView.sampleMenuList = menu<t_mas_business_services_SERVICES_MENU>(restrID, eoSubType); break;
                case "interiordesign": InteriorDesignview.sampleMenuList = menu<t_mas_interior_architecture_Menu>(restrID, eoSubType); break;
                case "banquets": BanquetsView.sampleMenuList = menu<t_mas_Banqueting_Caterers_SERVICES_MENU>(restrID, eoSubType); break;
                case "education": educationView.sampleMenuList = menu<T_MAS_EDUCATION_SERVICES_MENU>(restrID, eoSubType); break;
            }
        }

        //the menu rows of that place (restaurant rows name it restrID, service rows contentID) and that sub type
        private static List<T> menu<T>(string restrID, string eoSubType)
        {
            // the API name is the Name of the row type's DataContract, so every row type used in
            // load must carry that attribute; this lookup runs before the try, so a failure here
            // does not become an empty menu.
            string api = typeof(T).GetCustomAttribute<DataContractAttribute>().Name;
            // the one id goes under two keys and eoSubType goes as contype, and all three are sent
            // on every call whichever API reads them.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "restrID", restrID },
                { "contentID", restrID },
                { "contype", eoSubType }
            };
            try
            {
                // .Result waits on the calling thread; a failed call surfaces as an
                // AggregateException, which the catch below takes like any other exception.
                return splashActivity.MobileService.InvokeApiAsync<IEnumerable<T>>(api, HttpMethod.Post, parameters).Result.ToList();
            }
            catch (System.Exception)
            {
                //no menu when the server can't give it
                return new List<T>();
            }
        }
    }
}
