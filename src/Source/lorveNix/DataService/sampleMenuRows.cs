/*
 * Defines the serialized shapes of menu and service listings as plain classes of auto-properties.
 * Each DataMember name fixes the exact key a DataContract serializer reads or writes, and the
 * DataContract name fixes the type's contract name. Three shapes recur: food-menu rows (restaurant
 * id, menu type and its priority, title, item name, text price, item priority), service rows
 * (content id, type, title, priority, service text), and the longer nightlife and spa rows with
 * description fields. None of the classes holds shared state, calls anything, sorts or checks
 * values; every priority integer is carried exactly as given.
 */
using System;
using System.Runtime.Serialization;

namespace lorveNix
{
    /// <summary>
    /// Food-menu row. Only members marked DataMember take part in serialization, so a property
    /// added without the attribute is neither read nor written.
    /// </summary>
    [DataContract(Name = "samplemenuapirestaurant")]
    public class T_MAS_RESTAURANT_SAMPLE_MENU
    {
        /// <summary>
        /// A non-nullable int, so a payload that omits this key leaves it at 0 rather than null; 0
        /// cannot be told apart from a real id of 0.
        /// </summary>
        [DataMember(Name = "restrID")]
        public int restrID { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        /// <summary>
        /// One of three independent ordering values (type, title and item level). Nothing here ties
        /// them together, so a row with menuTypePriority 1, priority 3 and menuItemPriority 2 is
        /// stored as given.
        /// </summary>
        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        /// <summary>
        /// The key is plain "priority", unlike its neighbours. Any caller that maps keys by name
        /// must use this exact spelling.
        /// </summary>
        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }

        /// <summary>
        /// The price is kept as text, so "12.50", "12,50" or an empty string all pass through
        /// unchanged. No numeric parsing, currency handling or rounding takes place here.
        /// </summary>
        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }

    /// <summary>
    /// Has the same eight members and keys as the restaurant row. Only the contract name and the
    /// class name tell the two shapes apart.
    /// </summary>
    [DataContract(Name = "samplemenuapicasualdining")]
    public class t_mas_casual_dining_sample_menu
    {
        [DataMember(Name = "restrID")]
        public int restrID { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }

        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }

    /// <summary>
    /// Same food-menu member set again, under its own contract name. A change to one food-menu
    /// class's keys is not carried over to the others.
    /// </summary>
    [DataContract(Name = "samplemenuapifastfood")]
    public class T_MAS_FAST_FOODS_MENU
    {
        [DataMember(Name = "restrID")]
        public int restrID { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }

        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }

    /// <summary>
    /// Food-menu shape again. Its keys must stay in step with the other food-menu classes if
    /// callers treat them alike.
    /// </summary>
    [DataContract(Name = "samplemenuapicoffeeshop")]
    public class T_MAS_COFFEE_SHOPS_MENU
    {
        [DataMember(Name = "restrID")]
        public int restrID { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }

        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }

    /// <summary>
    /// Food-menu shape again. Like the others, its prices are strings and its three priority ints
    /// default to 0 when absent.
    /// </summary>
    [DataContract(Name = "samplemenuapithemenights")]
    public class t_mas_theme_nights_menu
    {
        [DataMember(Name = "restrID")]
        public int restrID { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }

        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }

    /// <summary>
    /// The last of the six food-menu classes, with the identical eight keys.
    /// </summary>
    [DataContract(Name = "samplemenuapieocommon")]
    public class t_mas_eo_common_menu
    {
        [DataMember(Name = "restrID")]
        public int restrID { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }

        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }
    }

    /// <summary>
    /// Service-row shape: an id, a type, a title, one priority and a text block of services. It has
    /// no price field.
    /// </summary>
    [DataContract(Name = "servicesmenuapirealestate")]
    public class t_mas_realestate_services_menu
    {
        /// <summary>
        /// The content id is a string here, unlike the int restrID of the food-menu rows. Values
        /// such as "0042" therefore keep their leading zeros.
        /// </summary>
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        /// <summary>
        /// Its key is "servicepriority" with a lowercase p, while the other service classes use
        /// "servicePriority". Serializer keys match exactly as written, so the two spellings are
        /// different members.
        /// </summary>
        [DataMember(Name = "servicepriority")]
        public Int32 servicepriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Service-row shape, with the same contract name as the next class.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class T_MAS_Airlines_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Shares the contract name "samplemenuapiairlinetravelrent" and every member key with
    /// T_MAS_Airlines_MENU. The two classes therefore produce the same serialized type name and
    /// keys.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class t_mas_Travel_agent_SERVICES_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Service-row shape using the common "servicePriority" spelling.
    /// </summary>
    [DataContract(Name = "servicesmenuapidaynursery")]
    public class T_MAS_DAY_NURSERIES_SERVICES_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Service-row shape, identical in keys to the banking and insurance rows below.
    /// </summary>
    [DataContract(Name = "servicesmenuapifinancial")]
    public class T_MAS_FINANCIAL_SERVICES_PRODUCT_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Service-row shape. Its services text is a single string, so any list inside it stays in
    /// whatever format the producer wrote.
    /// </summary>
    [DataContract(Name = "servicesmenuapibanks")]
    public class T_MAS_BANKS_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Service-row shape with the common five keys.
    /// </summary>
    [DataContract(Name = "servicesmenuapiinsurance")]
    public class t_mas_Insurance_services_Menu
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Extends the service row with a title-level priority and a price. Its type key is the
    /// capitalized "Type".
    /// </summary>
    [DataContract(Name = "servicesmenuapihairbeauty")]
    public class T_MAS_HAIR_BEAUTY_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        /// <summary>
        /// The key is "Type", not the lowercase "type" used by most service classes. A payload
        /// sending "type" leaves this property null.
        /// </summary>
        [DataMember(Name = "Type")]
        public string Type { get; set; }

        /// <summary>
        /// Orders the service titles, while servicePriority below orders the entries. For example,
        /// title priority 2 with service priority 1 is kept as those two separate numbers.
        /// </summary>
        [DataMember(Name = "serviceTitlepriority")]
        public int serviceTitlepriority { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }

        /// <summary>
        /// The price is text with a capitalized key. As with the menu prices, nothing here
        /// validates or converts it.
        /// </summary>
        [DataMember(Name = "ServicePrice")]
        public string ServicePrice { get; set; }
    }

    /// <summary>
    /// Service-row shape with the common keys.
    /// </summary>
    [DataContract(Name = "servicesmenuapimedical")]
    public class T_MAS_MEDICAL_SERVICES_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Uses capitalized keys "ServiceTitle", "ServicePriority" and "Services", and "contentId" with
    /// a lowercase d. A payload using the common spellings fills none of these properties.
    /// </summary>
    [DataContract(Name = "servicesmenuapihomeimprovement")]
    public class t_mas_Home_Improvement_SERVICES_MENU
    {
        /// <summary>
        /// The key spelling "contentId" differs from the "contentID" of the other service classes,
        /// so the two are not interchangeable.
        /// </summary>
        [DataMember(Name = "contentId")]
        public string contentId { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "ServiceTitle")]
        public string ServiceTitle { get; set; }

        [DataMember(Name = "ServicePriority")]
        public Int32 ServicePriority { get; set; }

        [DataMember(Name = "Services")]
        public string Services { get; set; }
    }

    /// <summary>
    /// Service-row shape with the common keys.
    /// </summary>
    [DataContract(Name = "servicesmenuapibusiness")]
    public class t_mas_business_services_SERVICES_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Service-row shape with the common keys.
    /// </summary>
    [DataContract(Name = "servicesmenuapiinterior")]
    public class t_mas_interior_architecture_Menu
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Service-row shape whose id key is "ContentId", a third spelling alongside "contentID" and
    /// "contentId".
    /// </summary>
    [DataContract(Name = "servicesmenuapibanqueting")]
    public class t_mas_Banqueting_Caterers_SERVICES_MENU
    {
        [DataMember(Name = "ContentId")]
        public string ContentId { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Service-row shape with the common keys.
    /// </summary>
    [DataContract(Name = "servicesmenuapieducation")]
    public class T_MAS_EDUCATION_SERVICES_MENU
    {
        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }
    }

    /// <summary>
    /// Nightlife row that combines item naming, a text price, descriptions and three orderings.
    /// </summary>
    [DataContract(Name = "nightlifemenuapi")]
    public class T_MAS_NIGHTCLUB_MENU
    {
        /// <summary>
        /// A string ID alongside an int contentid. When a payload omits them, the string ID stays
        /// null and contentid becomes 0.
        /// </summary>
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentid")]
        public int contentid { get; set; }

        /// <summary>
        /// "contentType" and the "Type" member further down are separate keys, each filled only
        /// from its own name.
        /// </summary>
        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "serviceName")]
        public string serviceName { get; set; }

        /// <summary>
        /// The price is carried as text, so a value such as "Free" or "10-15" is kept as sent.
        /// </summary>
        [DataMember(Name = "servicePrice")]
        public string servicePrice { get; set; }

        /// <summary>
        /// This is the item-level "priority". serviceTypePriority and serviceitempriority below add
        /// two more independent ints, each 0 when absent.
        /// </summary>
        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "serviceDesc")]
        public string serviceDesc { get; set; }

        /// <summary>
        /// A second description field that sits beside serviceDesc. Neither one is required, so
        /// both may be null.
        /// </summary>
        [DataMember(Name = "serviceSecDesc")]
        public string serviceSecDesc { get; set; }

        [DataMember(Name = "Type")]
        public string Type { get; set; }

        [DataMember(Name = "serviceTypePriority")]
        public int serviceTypePriority { get; set; }

        /// <summary>
        /// The key is all lowercase "serviceitempriority". It must match exactly, unlike the
        /// camel-case serviceTypePriority above it.
        /// </summary>
        [DataMember(Name = "serviceitempriority")]
        public int serviceitempriority { get; set; }
    }

    /// <summary>
    /// Has the same twelve members and keys as the nightlife row, under the contract name
    /// "spamenu".
    /// </summary>
    [DataContract(Name = "spamenu")]
    public class T_MAS_SPA_MENU
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentid")]
        public int contentid { get; set; }

        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }

        [DataMember(Name = "serviceName")]
        public string serviceName { get; set; }

        /// <summary>
        /// The spa price is text like the nightlife price. Nothing here parses, formats or checks
        /// it.
        /// </summary>
        [DataMember(Name = "servicePrice")]
        public string servicePrice { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }

        [DataMember(Name = "serviceDesc")]
        public string serviceDesc { get; set; }

        [DataMember(Name = "serviceSecDesc")]
        public string serviceSecDesc { get; set; }

        [DataMember(Name = "Type")]
        public string Type { get; set; }

        [DataMember(Name = "serviceTypePriority")]
        public int serviceTypePriority { get; set; }

        /// <summary>
        /// The spa row's last ordering int, 0 when the key is absent.
        /// </summary>
        [DataMember(Name = "serviceitempriority")]
        public int serviceitempriority { get; set; }
    }
}
