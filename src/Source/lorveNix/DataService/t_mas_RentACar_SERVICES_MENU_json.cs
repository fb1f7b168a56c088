/*
 * Defines a serializable rent-a-car service menu entry whose DataMember names set the serialized
 * keys, so renaming a C# property leaves the wire format unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace lorveNix
{
    /// <summary>
    /// The serialized contract name is set here and differs from the class name.
    /// </summary>
    [DataContract(Name = "samplemenuapiairlinetravelrent")]
    public class t_mas_RentACar_SERVICES_MENU_json
    {
        [DataMember(Name = "id")]
        public string id { get; set; }

        [DataMember(Name = "contentID")]
        public string contentID { get; set; }

        [DataMember(Name = "type")]
        public string type { get; set; }

        [DataMember(Name = "services")]
        public string services { get; set; }

        /// <summary>
        /// Being a non-nullable Int32, a missing priority deserializes as 0.
        /// </summary>
        [DataMember(Name = "servicePriority")]
        public Int32 servicePriority { get; set; }

        [DataMember(Name = "serviceTitle")]
        public string serviceTitle { get; set; }
    }
}
