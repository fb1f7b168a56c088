/*
 * Describes one row of the cfgenerallistapi custom API response as a data contract, so the mobile
 * services client can deserialize the returned JSON array into these objects using the name given
 * in each DataMember. classifiedsGeneralList.getList receives an IEnumerable of this type and
 * copies every property by hand into a seller_accom_details item, so a member added here reaches
 * the list screen only once it is also copied there.
 */
using System;
using Microsoft.WindowsAzure.MobileServices;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using System.Runtime.Serialization;
using System.Net.Http;

namespace lorveNix
{
    //mobileservices
    [DataContract(Name = "cfgenerallistapi")]
    public class seller_accom_details_jsonGeneral
    {
        /// <summary>
        /// id is a string and separate from the integer accomid. The list screen passes accomid,
        /// not id, on to the detail view.
        /// </summary>
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "accomid")]
        public int accomid { get; set; }

        [DataMember(Name = "category")]
        public string category { get; set; }

        [DataMember(Name = "title")]
        public string title { get; set; }

        /// <summary>
        /// Held as a decimal. The list screen formats it as a whole-number currency string, which
        /// drops the cents.
        /// </summary>
        [DataMember(Name = "price")]
        public decimal price { get; set; }

        [DataMember(Name = "description")]
        public string description { get; set; }

        [DataMember(Name = "email")]
        public string email { get; set; }

        /// <summary>
        /// posted_date and the other DateTime members are value types, so unlike the string members
        /// they are never null on this object.
        /// </summary>
        [DataMember(Name = "posted_date")]
        public DateTime posted_date { get; set; }

        [DataMember(Name = "field1")]
        public string field1 { get; set; }

        [DataMember(Name = "field2")]
        public string field2 { get; set; }

        [DataMember(Name = "flag")]
        public string flag { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "comments")]
        public string comments { get; set; }

        [DataMember(Name = "main_category")]
        public string main_category { get; set; }

        [DataMember(Name = "fromdate")]
        public DateTime fromdate { get; set; }

        [DataMember(Name = "todate")]
        public DateTime todate { get; set; }

        [DataMember(Name = "post_time")]
        public DateTime post_time { get; set; }

        [DataMember(Name = "more_details")]
        public string more_details { get; set; }

        /// <summary>
        /// A path that the list screen appends to splashActivity.fileServerURL. Only an exact empty
        /// string leads to no image being shown.
        /// </summary>
        [DataMember(Name = "more_img")]
        public string more_img { get; set; }

        [DataMember(Name = "more_html")]
        public string more_html { get; set; }

        [DataMember(Name = "priority")]
        public string priority { get; set; }

        [DataMember(Name = "status")]
        public string status { get; set; }

        [DataMember(Name = "telNo")]
        public string telNo { get; set; }

        [DataMember(Name = "mobileNo")]
        public string mobileNo { get; set; }

        [DataMember(Name = "isCommercial")]
        public Boolean isCommercial { get; set; }

        [DataMember(Name = "isSale")]
        public Boolean isSale { get; set; }

        /// <summary>
        /// location and title are the two text fields the list screen shows in each row.
        /// </summary>
        [DataMember(Name = "location")]
        public string location { get; set; }

        [DataMember(Name = "accom_type")]
        public string accom_type { get; set; }

        [DataMember(Name = "bedroom")]
        public string bedroom { get; set; }

        [DataMember(Name = "sponserName")]
        public string sponserName { get; set; }

        [DataMember(Name = "sponserImageURL")]
        public string sponserImageURL { get; set; }

        [DataMember(Name = "propImage1URL")]
        public string propImage1URL { get; set; }

        [DataMember(Name = "propImage2URL")]
        public string propImage2URL { get; set; }

        [DataMember(Name = "propImage3URL")]
        public string propImage3URL { get; set; }

        [DataMember(Name = "recordChangeDate")]
        public DateTime recordChangeDate { get; set; }
    }
}
