/*
 * Declares service-layer data rows with no behaviour of their own: home-screen sub-section
 * entries, geofence areas, reservations, shop and venue listings and accommodation adverts.
 * T_MAS_SUB_SECTIONS and the nested General_RESERVATION carry DataContract and DataMember
 * attributes that fix their serialized names; the other classes carry none, so their member names
 * as spelled are all a serializer has to go on. Members that nothing sets keep their C# defaults:
 * null for strings, 0 for numbers, false for bools.
 */
using System;
using System.Runtime.Serialization;

namespace lorveNix
{
    /// <summary>
    /// The contract name is what a DataContractSerializer matches instead of the class name, so the
    /// class can be renamed while this attribute stays; each DataMember Name likewise fixes the key
    /// independently of the property name.
    /// </summary>
    [DataContract(Name = "commonhomeapi")]
    public class T_MAS_SUB_SECTIONS
    {
        [DataMember(Name = "subsectiontype")]
        public string subsectiontype { get; set; }

        /// <summary>
        /// An int, so a missing or unset value reads as 0 and ranks with rows explicitly given 0.
        /// </summary>
        [DataMember(Name = "mob_priorityno")]
        public int mob_priorityno { get; set; }

        [DataMember(Name = "subseckeyword")]
        public string subseckeyword { get; set; }

        [DataMember(Name = "mobrestimageurl")]
        public string mobrestimageurl { get; set; }

        /// <summary>
        /// isurl and url are separate members; nothing here requires url to hold anything when
        /// isurl is true.
        /// </summary>
        [DataMember(Name = "isurl")]
        public bool isurl { get; set; }

        [DataMember(Name = "url")]
        public string url { get; set; }

        [DataMember(Name = "topbannerid")]
        public string topbannerid { get; set; }
    }

    /// <summary>
    /// No attributes: a serializer that maps by member name will see any rename of these properties
    /// as a different key.
    /// </summary>
    public class T_MAS_GEOFENCE_AREAS
    {
        public string id { get; set; }
        public int areaID { get; set; }
        public string areaName { get; set; }
        /// <summary>
        /// Coordinates and radius are plain doubles with no range check; a row built without them
        /// sits at 0, 0 with radius 0.
        /// </summary>
        public double loclat { get; set; }
        public double loclong { get; set; }
        public double radiusKMS { get; set; }
        public string notifyTitle { get; set; }
        public string notifyDesc { get; set; }
        public string dealsCategory { get; set; }
    }

    /// <summary>
    /// Only a container for the nested type, reached as GeneralReservation.General_RESERVATION; the
    /// outer class has no members.
    /// </summary>
    public class GeneralReservation
    {
        [DataContract(Name = "General_RESERVATION")]
        public class General_RESERVATION
        {
            [DataMember(Name = "id")]
            public string id { get; set; }

            [DataMember(Name = "pptyType")]
            public string pptyType { get; set; }

            [DataMember(Name = "ContentHead")]
            public string ContentHead { get; set; }

            [DataMember(Name = "ContentID")]
            public string ContentID { get; set; }

            [DataMember(Name = "ContentName")]
            public string ContentName { get; set; }

            [DataMember(Name = "ContentEmail")]
            public string ContentEmail { get; set; }

            [DataMember(Name = "cusFirstName")]
            public string cusFirstName { get; set; }

            [DataMember(Name = "cusEmail")]
            public string cusEmail { get; set; }

            [DataMember(Name = "cusPhone")]
            public string cusPhone { get; set; }

            /// <summary>
            /// Date and time arrive as separate strings, with no parsing or format check here.
            /// </summary>
            [DataMember(Name = "resDate")]
            public string resDate { get; set; }

            [DataMember(Name = "resTime")]
            public string resTime { get; set; }
        }
    }

    /// <summary>
    /// Two priority members with different types: priorityno is text and Mob_priorityno an int, so
    /// sorting by priorityno is textual, placing "10" before "9".
    /// </summary>
    public class shop_CommonCategory
    {
        public string ID { get; set; }
        public int compId { get; set; }
        public string ShopTitle { get; set; }
        public string ShopLogo { get; set; }
        public string shopdesc { get; set; }
        public string shopcontact { get; set; }
        public string shopfulldesc { get; set; }
        public string hours { get; set; }
        public string deals { get; set; }
        public string Location { get; set; }
        public string shoparea { get; set; }
        public string contenttelno { get; set; }
        public string contentfaxno { get; set; }
        public string shopemail { get; set; }
        public string shopaltemail { get; set; }
        public string shopGmapframe { get; set; }
        public bool IsClient { get; set; }
        public bool IsVerified { get; set; }
        public string priorityno { get; set; }
        public string sideadImage { get; set; }
        public string adimage { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityno { get; set; }
        public string appRestImageurl { get; set; }
        public double locLat { get; set; }
        public double locLong { get; set; }
        public string shopkeyword { get; set; }
        public string shopdescription { get; set; }
        public string shopweb { get; set; }
        public string postalcode { get; set; }
        public string bannerlinkurl { get; set; }
    }

    /// <summary>
    /// spaFitness has only an int identifier, ContentId, with no string ID beside it.
    /// </summary>
    public class spaFitness
    {
        public int ContentId { get; set; }
        public bool IsVerified { get; set; }
        public bool IsMobClient { get; set; }
        public string ContentName { get; set; }
        public string ContentArea { get; set; }
        public string contentTelNo { get; set; }
        public string websiteaddress { get; set; }
        public string ContentLocation { get; set; }
        public string ContentHours { get; set; }
        public string ContentDeals { get; set; }
        public string ContentDescription { get; set; }
        public string ContentImageurl { get; set; }
        public string ContentEmail { get; set; }
        public double locLat { get; set; }
        public double locLong { get; set; }
    }

    /// <summary>
    /// DateTime members default to DateTime.MinValue when nothing sets them, so an unset date
    /// cannot be told apart from that value.
    /// </summary>
    public class seller_accom_details
    {
        public string id { get; set; }
        public int accomid { get; set; }
        public string category { get; set; }
        public string title { get; set; }
        /// <summary>
        /// price is a decimal, so sums of prices keep exact base-ten cents instead of picking up
        /// binary rounding.
        /// </summary>
        public decimal price { get; set; }
        public string description { get; set; }
        public string email { get; set; }
        public DateTime posted_date { get; set; }
        public string field1 { get; set; }
        public string field2 { get; set; }
        public string flag { get; set; }
        public string type { get; set; }
        public string comments { get; set; }
        public string main_category { get; set; }
        public DateTime fromdate { get; set; }
        public DateTime todate { get; set; }
        public DateTime post_time { get; set; }
        public string more_details { get; set; }
        public string more_img { get; set; }
        public string more_html { get; set; }
        public string priority { get; set; }
        public string status { get; set; }
        public string telNo { get; set; }
        public string mobileNo { get; set; }
        /// <summary>
        /// Boolean is the same type as bool; the two spellings are interchangeable.
        /// </summary>
        public Boolean isCommercial { get; set; }
        public Boolean isSale { get; set; }
        public string location { get; set; }
        public string accom_type { get; set; }
        public string bedroom { get; set; }
        public string sponserName { get; set; }
        public string sponserImageURL { get; set; }
        public string propImage1URL { get; set; }
        public string propImage2URL { get; set; }
        public string propImage3URL { get; set; }
        public DateTime recordChangeDate { get; set; }
    }
}
