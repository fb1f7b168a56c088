using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace lorveNix
{
    /// <summary>
    /// Event Default Class
    /// </summary>
    public class tEvents
    {

        /// <summary>
        /// This is a plain copy of tEvents_json that getList fills property by property. A property
        /// added here stays at its default until getList also copies it.
        /// </summary>
        public string id { get; set; }
        //Event Id
        public int Event_Id { get; set; }
        //Date Added
        public DateTime Date_Added { get; set; }
        //Start date
        public DateTime Start_date { get; set; }
        //End Date
        public DateTime End_Date { get; set; }
        //Event Title Short
        public string Event_Title_short { get; set; }
        //Event Title
        public string Event_Title { get; set; }
        //EventS Details
        public string EventSDetails { get; set; }
        //Events Details
        public string Event_Details { get; set; }
        //Flag
        public string Flag { get; set; }
        //Ad Flag
        public string adflag { get; set; }
        //Comments
        public string Comments { get; set; }
        //Posted Date
        public DateTime PostedDate { get; set; }
        //Event Logo
        public string Event_Logo { get; set; }
        //Contact
        public string Contact { get; set; }
        //Full Description
        public string FullDesc { get; set; }
        //Deals
        public string Deals { get; set; }
        //Hours
        public string hours { get; set; }
        //Location
        public string Location { get; set; }
        //Contact Email
        public string Contact_Email { get; set; }
        //G Map Iframe
        public string GMapIframe { get; set; }
        //Contact Alternative Email
        public string Contact_Alt_Email { get; set; }
        //Menu
        public string Menu { get; set; }
        //Is Verified
        public Boolean IsVerified { get; set; }
        //Is Client
        public Boolean IsClient { get; set; }
        //Content Email
        public string ContentEmail { get; set; }
        //Content TelNo
        public string ContentTelNo { get; set; }
        //Content TelNo2
        public string ContentTelNo2 { get; set; }
        //Content FaxNo
        public string ContentFaxNo { get; set; }

        //Content locLat
        public double locLat { get; set; }
        //Content locLong
        public double locLong { get; set; }
        /// <summary>
        /// Copied from the API like the other fields. The event list itself shows only Event_Id,
        /// Event_Title_short and Event_Title.
        /// </summary>
        public string contentarea { get; set; }
        public string contentweb { get; set; }
    }
    /// <summary>
    /// Json.NET honours DataContract: only members marked DataMember are read, so a new field needs
    /// the attribute as well as the property. The contract name matches the "eventsapi" API that
    /// getList calls.
    /// </summary>
    [DataContract(Name = "eventsapi")]
    public class tEvents_json
    {
        /// <summary>
        /// The JSON keys are taken from these DataMember names, not from the property names. The
        /// DateTime, int, bool and double properties are not nullable, so a key the API leaves out
        /// keeps its type's default value.
        /// </summary>
        [DataMember(Name = "id")]
         public string id { get; set; }

        //Event Id
         [DataMember(Name = "Event_Id")]
         public int Event_Id { get; set; }
        //Date Added
         [DataMember(Name = "Date_Added")]
         public DateTime Date_Added { get; set; }
        //Start date
          [DataMember(Name = "Start_date")]
         public DateTime Start_date { get; set; }
        //End Date
          [DataMember(Name = "End_Date")]
         public DateTime End_Date { get; set; }
        //Event Title Short
          [DataMember(Name = "Event_Title_short")]
         public string Event_Title_short { get; set; }
        //Event Title
          [DataMember(Name = "Event_Title")]
         public string Event_Title { get; set; }
        //EventS Details
          [DataMember(Name = "EventSDetails")]
         public string EventSDetails { get; set; }
        //Events Details
          [DataMember(Name = "Event_Details")]
         public string Event_Details { get; set; }
        //Flag
          [DataMember(Name = "Flag")]
         public string Flag { get; set; }
        //Ad Flag
          [DataMember(Name = "adflag")]
         public string adflag { get; set; }
        //Comments
          [DataMember(Name = "Comments")]
         public string Comments { get; set; }
        //Posted Date
          [DataMember(Name = "PostedDate")]
         public DateTime PostedDate { get; set; }
        //Event Logo
          [DataMember(Name = "Event_Logo")]
         public string Event_Logo { get; set; }
        //Contact
          [DataMember(Name = "Contact")]
         public string Contact { get; set; }
        //Full Description
          [DataMember(Name = "FullDesc")]
         public string FullDesc { get; set; }
        //Deals
          [DataMember(Name = "Deals")]
         public string Deals { get; set; }
        //Hours      
          [DataMember(Name = "hours")]
         public string hours { get; set; }
        //Location
          [DataMember(Name = "Location")]
         public string Location { get; set; }
        //Contact Email
          [DataMember(Name = "Contact_Email")]
         public string Contact_Email { get; set; }
        //G Map Iframe
          [DataMember(Name = "GMapIframe")]
         public string GMapIframe { get; set; }
        //Contact Alternative Email
          [DataMember(Name = "Contact_Alt_Email")]
         public string Contact_Alt_Email { get; set; }
        //Menu
          [DataMember(Name = "Menu")]
         public string Menu { get; set; }
        //Is Verified
          [DataMember(Name = "IsVerified")]
         public Boolean IsVerified { get; set; }
        //Is Client
          [DataMember(Name = "IsClient")]
         public Boolean IsClient { get; set; }
        //Content Email
          [DataMember(Name = "ContentEmail")]
         public string ContentEmail { get; set; }
        //Content TelNo
          [DataMember(Name = "ContentTelNo")]
         public string ContentTelNo { get; set; }
        //Content TelNo2
          [DataMember(Name = "ContentTelNo2")]
         public string ContentTelNo2 { get; set; }
        //Content FaxNo
          [DataMember(Name = "ContentFaxNo")]
         public string ContentFaxNo { get; set; }

        //Content locLat
          [DataMember(Name = "locLat")]
         public double locLat { get; set; }
        //Content locLong
          [DataMember(Name = "locLong")]
         public double locLong { get; set; }
          /// <summary>
          /// These two keys have no counterpart comments but are mapped like the rest and copied
          /// into tEvents by getList.
          /// </summary>
          [DataMember(Name = "contentarea")]
         public string contentarea { get; set; }
          [DataMember(Name = "contentweb")]
        public string contentweb { get; set; }
    }
}
