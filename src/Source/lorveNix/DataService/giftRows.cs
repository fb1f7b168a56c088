/*
 * Declares the rows for gift-related listings in two forms: a plain class with no attributes and a
 * _SS twin whose DataContract and DataMember attributes fix the contract name and every member's
 * serialized key. Each plain class and its twin carry the same members, with the same names and
 * types, in the same order, but share no base type or interface, so the compiler does not catch a
 * member added to one and not the other. Florists, toys, perfumes, phones, pets, confectionery and
 * the common gift row all share one member layout; the jewellery pair has its own. None of the
 * classes has behaviour.
 */
using System;
using System.Runtime.Serialization;

namespace lorveNix
{
    /// <summary>
    /// Plain florists row: with no attributes, a serializer that maps by member name takes its keys
    /// straight from these property spellings, so a rename here changes the key.
    /// </summary>
    public class T_MAS_FLORISTS
    {
        /// <summary>
        /// Two identifiers of different types: ID is a string and contentID an int, and nothing
        /// here keeps them in agreement.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Being an int, contentID reads 0 on a row that was never given one, which a caller cannot
        /// tell apart from a real 0.
        /// </summary>
        public int contentID { get; set; }
        /// <summary>
        /// contentType is free text; this type does not restrict it to any set of values, so any
        /// grouping by type depends on the exact strings a source supplies.
        /// </summary>
        public string contentType { get; set; }
        public string contentName { get; set; }
        public string contentDescription { get; set; }
        /// <summary>
        /// Three image address strings live side by side, contentImageURL, contentLogoImageURL and
        /// appcontentImageURL; this type picks none over another and has no fallback between them.
        /// </summary>
        public string contentImageURL { get; set; }
        public string contentLogoImageURL { get; set; }
        /// <summary>
        /// contentHours is display text; nothing here turns it into times of day, and
        /// appcontentHours further down is a separate string that may differ from it.
        /// </summary>
        public string contentHours { get; set; }
        public string contentDeals { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        /// <summary>
        /// contentTelNo and contentTelNo2 are independent free-text strings; no phone format is
        /// checked.
        /// </summary>
        public string contentTelNo { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        public string contentVenue { get; set; }
        public string contentLocation { get; set; }
        public string contentArea { get; set; }
        /// <summary>
        /// Held as an unparsed string; whatever it contains is passed along untouched by this type.
        /// </summary>
        public string contentGMapIframe { get; set; }
        /// <summary>
        /// priorityNo is text while Mob_priorityNo is an int; sorting on priorityNo compares
        /// characters, so "10" lands before "9", whereas Mob_priorityNo sorts 9 before 10.
        /// </summary>
        public string priorityNo { get; set; }
        /// <summary>
        /// bools default to false, so a row whose source omits IsVerified or IsClient reads as
        /// unverified and not a client.
        /// </summary>
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        /// <summary>
        /// sideimage, bannerimage and bannerlinkURL are independent strings left null when unset,
        /// so a reader should check each before use.
        /// </summary>
        public string sideimage { get; set; }
        public string bannerimage { get; set; }
        public string bannerlinkURL { get; set; }
        public string contentWeb { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        public string appcontentImageURL { get; set; }
        public string appcontentHours { get; set; }
        /// <summary>
        /// locLat and locLong default to 0.0, so a row with no coordinates sits at latitude 0,
        /// longitude 0 rather than being marked missing.
        /// </summary>
        public double locLat { get; set; }
        public double locLong { get; set; }
    }

    /// <summary>
    /// Serializers match the contract name flowerssapi, not the class name, so renaming the class
    /// leaves the wire format alone, while changing this string changes it.
    /// </summary>
    [DataContract(Name = "flowerssapi")]
    public class T_MAS_FLORISTS_SS
    {
        /// <summary>
        /// Each DataMember Name fixes the key exactly, case included: a key "id" would not fill ID.
        /// Renaming the property is safe as long as Name stays.
        /// </summary>
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        /// <summary>
        /// A key that is absent leaves contentID at 0, since DataMember defaults to not required
        /// and a missing member is not an error.
        /// </summary>
        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        [DataMember(Name = "contentName")]
        public string contentName { get; set; }

        [DataMember(Name = "contentDescription")]
        public string contentDescription { get; set; }

        [DataMember(Name = "contentImageURL")]
        public string contentImageURL { get; set; }

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get; set; }

        [DataMember(Name = "contentHours")]
        public string contentHours { get; set; }

        [DataMember(Name = "contentDeals")]
        public string contentDeals { get; set; }

        [DataMember(Name = "contentEmail")]
        public string contentEmail { get; set; }

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get; set; }

        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get; set; }

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get; set; }

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }

        [DataMember(Name = "contentVenue")]
        public string contentVenue { get; set; }

        [DataMember(Name = "contentLocation")]
        public string contentLocation { get; set; }

        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }

        /// <summary>
        /// Only members carrying DataMember travel in a DataContract type, so a property added here
        /// without the attribute is silently skipped on both read and write.
        /// </summary>
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get; set; }

        [DataMember(Name = "priorityNo")]
        public string priorityNo { get; set; }

        /// <summary>
        /// A JSON true or false fills IsVerified; when the key is absent it stays false, the same
        /// value a source sending false gives.
        /// </summary>
        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "sideimage")]
        public string sideimage { get; set; }

        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }

        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL { get; set; }

        [DataMember(Name = "contentWeb")]
        public string contentWeb { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        /// <summary>
        /// Sorting ascending on Mob_priorityNo with values 3, absent and 1 gives the absent one
        /// (read as 0) first, then 1, then 3.
        /// </summary>
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL { get; set; }

        [DataMember(Name = "appcontentHours")]
        public string appcontentHours { get; set; }

        /// <summary>
        /// Latitude and longitude arrive as separate doubles; a payload giving one and not the
        /// other leaves the missing one at 0.
        /// </summary>
        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
    }

    /// <summary>
    /// Same member layout as T_MAS_FLORISTS, name for name and type for type, yet a separate type,
    /// so a value of one cannot be assigned to the other without copying each member.
    /// </summary>
    public class T_MAS_TOYS
    {
        public string ID { get; set; }
        public int contentID { get; set; }
        public string contentType { get; set; }
        public string contentName { get; set; }
        public string contentDescription { get; set; }
        /// <summary>
        /// contentImageURL is a plain string; no check is made that it is a well-formed address.
        /// </summary>
        public string contentImageURL { get; set; }
        public string contentLogoImageURL { get; set; }
        public string contentHours { get; set; }
        public string contentDeals { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        public string contentTelNo { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        public string contentVenue { get; set; }
        public string contentLocation { get; set; }
        public string contentArea { get; set; }
        public string contentGMapIframe { get; set; }
        /// <summary>
        /// Since priorityNo is a string, int.Parse would throw on a value that is not a number,
        /// whereas int.TryParse reports false instead.
        /// </summary>
        public string priorityNo { get; set; }
        public bool IsVerified { get; set; }
        /// <summary>
        /// IsClient is a plain flag with no link to priority; a client row and a non-client row
        /// with equal Mob_priorityNo tie on it.
        /// </summary>
        public bool IsClient { get; set; }
        public string sideimage { get; set; }
        public string bannerimage { get; set; }
        public string bannerlinkURL { get; set; }
        public string contentWeb { get; set; }
        public bool IsMobClient { get; set; }
        /// <summary>
        /// Mob_priorityNo keeps the numeric priority; two rows both left at 0 tie on it.
        /// </summary>
        public int Mob_priorityNo { get; set; }
        public string appcontentImageURL { get; set; }
        public string appcontentHours { get; set; }
        public double locLat { get; set; }
        public double locLong { get; set; }
    }

    /// <summary>
    /// Contract name toysapi; with no Order set on any DataMember, the data contract serializers
    /// write members in alphabetical order of these names, not in declaration order.
    /// </summary>
    [DataContract(Name = "toysapi")]
    public class T_MAS_TOYS_SS
    {
        /// <summary>
        /// ID is a string key even though contentID below is numeric; both are read independently.
        /// </summary>
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        [DataMember(Name = "contentName")]
        public string contentName { get; set; }

        [DataMember(Name = "contentDescription")]
        public string contentDescription { get; set; }

        [DataMember(Name = "contentImageURL")]
        public string contentImageURL { get; set; }

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get; set; }

        [DataMember(Name = "contentHours")]
        public string contentHours { get; set; }

        [DataMember(Name = "contentDeals")]
        public string contentDeals { get; set; }

        [DataMember(Name = "contentEmail")]
        public string contentEmail { get; set; }

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get; set; }

        /// <summary>
        /// contentTelNo is kept as the payload wrote it, spaces and signs included; no
        /// normalisation happens here.
        /// </summary>
        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get; set; }

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get; set; }

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }

        [DataMember(Name = "contentVenue")]
        public string contentVenue { get; set; }

        [DataMember(Name = "contentLocation")]
        public string contentLocation { get; set; }

        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }

        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get; set; }

        [DataMember(Name = "priorityNo")]
        public string priorityNo { get; set; }

        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "sideimage")]
        public string sideimage { get; set; }

        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }

        /// <summary>
        /// bannerlinkURL, with lower-case l and upper-case URL, is the exact key expected; a
        /// payload spelling it bannerLinkURL would not fill it.
        /// </summary>
        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL { get; set; }

        [DataMember(Name = "contentWeb")]
        public string contentWeb { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        /// <summary>
        /// appcontentImageURL is a separate key from contentImageURL; each is filled only from its
        /// own key.
        /// </summary>
        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL { get; set; }

        [DataMember(Name = "appcontentHours")]
        public string appcontentHours { get; set; }

        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
    }

    /// <summary>
    /// Plain perfumes row in the shared layout; any member change here needs matching in
    /// T_MAS_PERFUMES_SS so both forms still describe the same data.
    /// </summary>
    public class T_MAS_PERFUMES
    {
        public string ID { get; set; }
        public int contentID { get; set; }
        public string contentType { get; set; }
        public string contentName { get; set; }
        public string contentDescription { get; set; }
        public string contentImageURL { get; set; }
        public string contentLogoImageURL { get; set; }
        public string contentHours { get; set; }
        public string contentDeals { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        public string contentTelNo { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        /// <summary>
        /// contentVenue, contentLocation and contentArea are three free-text place strings with no
        /// structure imposed here.
        /// </summary>
        public string contentVenue { get; set; }
        public string contentLocation { get; set; }
        public string contentArea { get; set; }
        public string contentGMapIframe { get; set; }
        /// <summary>
        /// With priorityNo values "2", "10" and "1", an ordinal string sort yields "1", "10", "2";
        /// parse to int first for numeric order.
        /// </summary>
        public string priorityNo { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string sideimage { get; set; }
        public string bannerimage { get; set; }
        public string bannerlinkURL { get; set; }
        public string contentWeb { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        public string appcontentImageURL { get; set; }
        public string appcontentHours { get; set; }
        /// <summary>
        /// A double keeps about 15 to 17 significant decimal digits, so a coordinate such as 0.1 is
        /// stored as the nearest binary value, not exactly.
        /// </summary>
        public double locLat { get; set; }
        public double locLong { get; set; }
    }

    /// <summary>
    /// Contract name perfumesapi; its member keys match those of the other shared-layout twins, and
    /// only the contract name differs.
    /// </summary>
    [DataContract(Name = "perfumesapi")]
    public class T_MAS_PERFUMES_SS
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        [DataMember(Name = "contentName")]
        public string contentName { get; set; }

        [DataMember(Name = "contentDescription")]
        public string contentDescription { get; set; }

        [DataMember(Name = "contentImageURL")]
        public string contentImageURL { get; set; }

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get; set; }

        [DataMember(Name = "contentHours")]
        public string contentHours { get; set; }

        [DataMember(Name = "contentDeals")]
        public string contentDeals { get; set; }

        [DataMember(Name = "contentEmail")]
        public string contentEmail { get; set; }

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get; set; }

        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get; set; }

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get; set; }

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }

        [DataMember(Name = "contentVenue")]
        public string contentVenue { get; set; }

        [DataMember(Name = "contentLocation")]
        public string contentLocation { get; set; }

        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }

        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get; set; }

        [DataMember(Name = "priorityNo")]
        public string priorityNo { get; set; }

        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "sideimage")]
        public string sideimage { get; set; }

        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }

        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL { get; set; }

        [DataMember(Name = "contentWeb")]
        public string contentWeb { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL { get; set; }

        [DataMember(Name = "appcontentHours")]
        public string appcontentHours { get; set; }

        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
    }

    /// <summary>
    /// Phones row in the shared layout; every member is a public get-set property, so any caller
    /// can change any field of a row after it is built.
    /// </summary>
    public class T_MAS_PHONES
    {
        /// <summary>
        /// ID and contentID are independent: "07" and "7" differ as ID strings, while 7 is one
        /// value as a contentID.
        /// </summary>
        public string ID { get; set; }
        public int contentID { get; set; }
        public string contentType { get; set; }
        public string contentName { get; set; }
        public string contentDescription { get; set; }
        public string contentImageURL { get; set; }
        public string contentLogoImageURL { get; set; }
        public string contentHours { get; set; }
        public string contentDeals { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        /// <summary>
        /// contentTelNo is one of three number strings with contentTelNo2 and contentFaxNo; all are
        /// plain text, none required.
        /// </summary>
        public string contentTelNo { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        public string contentVenue { get; set; }
        public string contentLocation { get; set; }
        public string contentArea { get; set; }
        public string contentGMapIframe { get; set; }
        public string priorityNo { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string sideimage { get; set; }
        public string bannerimage { get; set; }
        public string bannerlinkURL { get; set; }
        public string contentWeb { get; set; }
        /// <summary>
        /// IsMobClient sits apart from IsClient; the two flags are set independently and nothing
        /// here makes one imply the other.
        /// </summary>
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        public string appcontentImageURL { get; set; }
        public string appcontentHours { get; set; }
        /// <summary>
        /// No distance is computed here; locLat and locLong are stored coordinates only, and any
        /// distance must be worked out by the caller from them.
        /// </summary>
        public double locLat { get; set; }
        public double locLong { get; set; }
    }

    /// <summary>
    /// Contract name phonesapi; deserializing a payload into this twin fills only members whose
    /// keys match the Name strings below, and any extra keys in the payload are ignored.
    /// </summary>
    [DataContract(Name = "phonesapi")]
    public class T_MAS_PHONES_SS
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        /// <summary>
        /// contentName is null when the payload omits it; a DataMember string is not replaced by
        /// any default text.
        /// </summary>
        [DataMember(Name = "contentName")]
        public string contentName { get; set; }

        [DataMember(Name = "contentDescription")]
        public string contentDescription { get; set; }

        [DataMember(Name = "contentImageURL")]
        public string contentImageURL { get; set; }

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get; set; }

        [DataMember(Name = "contentHours")]
        public string contentHours { get; set; }

        [DataMember(Name = "contentDeals")]
        public string contentDeals { get; set; }

        [DataMember(Name = "contentEmail")]
        public string contentEmail { get; set; }

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get; set; }

        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get; set; }

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get; set; }

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }

        [DataMember(Name = "contentVenue")]
        public string contentVenue { get; set; }

        [DataMember(Name = "contentLocation")]
        public string contentLocation { get; set; }

        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }

        /// <summary>
        /// contentGMapIframe arrives as one string key and is kept whole.
        /// </summary>
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get; set; }

        [DataMember(Name = "priorityNo")]
        public string priorityNo { get; set; }

        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "sideimage")]
        public string sideimage { get; set; }

        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }

        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL { get; set; }

        [DataMember(Name = "contentWeb")]
        public string contentWeb { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        /// <summary>
        /// Keys are matched case-sensitively, so Mob_PriorityNo in a payload would not fill this
        /// member.
        /// </summary>
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL { get; set; }

        [DataMember(Name = "appcontentHours")]
        public string appcontentHours { get; set; }

        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
    }

    /// <summary>
    /// Pets row, shaped exactly like the other shared-layout rows despite its mixed-case class
    /// name.
    /// </summary>
    public class T_MAS_Gifts_pet
    {
        public string ID { get; set; }
        public int contentID { get; set; }
        public string contentType { get; set; }
        public string contentName { get; set; }
        public string contentDescription { get; set; }
        public string contentImageURL { get; set; }
        public string contentLogoImageURL { get; set; }
        public string contentHours { get; set; }
        public string contentDeals { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        public string contentTelNo { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        public string contentVenue { get; set; }
        public string contentLocation { get; set; }
        public string contentArea { get; set; }
        public string contentGMapIframe { get; set; }
        public string priorityNo { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string sideimage { get; set; }
        public string bannerimage { get; set; }
        public string bannerlinkURL { get; set; }
        public string contentWeb { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        public string appcontentImageURL { get; set; }
        public string appcontentHours { get; set; }
        public double locLat { get; set; }
        public double locLong { get; set; }
    }

    /// <summary>
    /// Contract name petsapi stands in for the class name T_MAS_Gifts_pet_SS wherever the data
    /// contract serializers name this type.
    /// </summary>
    [DataContract(Name = "petsapi")]
    public class T_MAS_Gifts_pet_SS
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        /// <summary>
        /// contentType is free text; no set of allowed values is enforced by this type.
        /// </summary>
        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        [DataMember(Name = "contentName")]
        public string contentName { get; set; }

        [DataMember(Name = "contentDescription")]
        public string contentDescription { get; set; }

        [DataMember(Name = "contentImageURL")]
        public string contentImageURL { get; set; }

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get; set; }

        [DataMember(Name = "contentHours")]
        public string contentHours { get; set; }

        [DataMember(Name = "contentDeals")]
        public string contentDeals { get; set; }

        [DataMember(Name = "contentEmail")]
        public string contentEmail { get; set; }

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get; set; }

        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get; set; }

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get; set; }

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }

        [DataMember(Name = "contentVenue")]
        public string contentVenue { get; set; }

        [DataMember(Name = "contentLocation")]
        public string contentLocation { get; set; }

        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }

        /// <summary>
        /// The key contentGMapIframe is matched exactly; a payload spelling it contentGmapIframe
        /// would leave it null.
        /// </summary>
        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get; set; }

        [DataMember(Name = "priorityNo")]
        public string priorityNo { get; set; }

        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "sideimage")]
        public string sideimage { get; set; }

        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }

        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL { get; set; }

        [DataMember(Name = "contentWeb")]
        public string contentWeb { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        /// <summary>
        /// An absent Mob_priorityNo deserializes as 0, not as an error, because the member is not
        /// marked IsRequired.
        /// </summary>
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL { get; set; }

        [DataMember(Name = "appcontentHours")]
        public string appcontentHours { get; set; }

        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
    }

    /// <summary>
    /// Confectionery row in the shared layout, with no attributes and no behaviour.
    /// </summary>
    public class T_MAS_CONFECTIONERY
    {
        public string ID { get; set; }
        public int contentID { get; set; }
        public string contentType { get; set; }
        public string contentName { get; set; }
        public string contentDescription { get; set; }
        public string contentImageURL { get; set; }
        public string contentLogoImageURL { get; set; }
        public string contentHours { get; set; }
        public string contentDeals { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        public string contentTelNo { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        public string contentVenue { get; set; }
        public string contentLocation { get; set; }
        public string contentArea { get; set; }
        public string contentGMapIframe { get; set; }
        public string priorityNo { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string sideimage { get; set; }
        public string bannerimage { get; set; }
        public string bannerlinkURL { get; set; }
        public string contentWeb { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        public string appcontentImageURL { get; set; }
        public string appcontentHours { get; set; }
        public double locLat { get; set; }
        public double locLong { get; set; }
    }

    /// <summary>
    /// The contract name confectionaryapi is spelled differently from the class name; serializers
    /// go by the contract name string, so that exact spelling is what must be kept.
    /// </summary>
    [DataContract(Name = "confectionaryapi")]
    public class T_MAS_CONFECTIONERY_SS
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        [DataMember(Name = "contentName")]
        public string contentName { get; set; }

        [DataMember(Name = "contentDescription")]
        public string contentDescription { get; set; }

        [DataMember(Name = "contentImageURL")]
        public string contentImageURL { get; set; }

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get; set; }

        [DataMember(Name = "contentHours")]
        public string contentHours { get; set; }

        /// <summary>
        /// contentDeals travels as one string; any structure within it is not interpreted by this
        /// type.
        /// </summary>
        [DataMember(Name = "contentDeals")]
        public string contentDeals { get; set; }

        [DataMember(Name = "contentEmail")]
        public string contentEmail { get; set; }

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get; set; }

        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get; set; }

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get; set; }

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }

        [DataMember(Name = "contentVenue")]
        public string contentVenue { get; set; }

        [DataMember(Name = "contentLocation")]
        public string contentLocation { get; set; }

        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }

        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get; set; }

        [DataMember(Name = "priorityNo")]
        public string priorityNo { get; set; }

        /// <summary>
        /// IsVerified keeps false when absent; nothing here distinguishes an absent flag from an
        /// explicit false.
        /// </summary>
        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "sideimage")]
        public string sideimage { get; set; }

        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }

        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL { get; set; }

        [DataMember(Name = "contentWeb")]
        public string contentWeb { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL { get; set; }

        [DataMember(Name = "appcontentHours")]
        public string appcontentHours { get; set; }

        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        /// <summary>
        /// The last DataMember of the shared layout; any member appended after it needs its own
        /// DataMember attribute to be read or written.
        /// </summary>
        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
    }

    /// <summary>
    /// Same members and types as each category row above, so a row from any of those categories can
    /// be copied into this one member for member with no conversion.
    /// </summary>
    public class T_MAS_GIFTS_COMMON
    {
        public string ID { get; set; }
        public int contentID { get; set; }
        public string contentType { get; set; }
        public string contentName { get; set; }
        public string contentDescription { get; set; }
        public string contentImageURL { get; set; }
        public string contentLogoImageURL { get; set; }
        public string contentHours { get; set; }
        public string contentDeals { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        public string contentTelNo { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        public string contentVenue { get; set; }
        public string contentLocation { get; set; }
        public string contentArea { get; set; }
        public string contentGMapIframe { get; set; }
        public string priorityNo { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string sideimage { get; set; }
        public string bannerimage { get; set; }
        public string bannerlinkURL { get; set; }
        public string contentWeb { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        public string appcontentImageURL { get; set; }
        public string appcontentHours { get; set; }
        public double locLat { get; set; }
        public double locLong { get; set; }
    }

    /// <summary>
    /// Contract name commongiftsapi; member keys are identical to the category twins, so the same
    /// payload fields fill this class as fill T_MAS_FLORISTS_SS.
    /// </summary>
    [DataContract(Name = "commongiftsapi")]
    public class T_MAS_GIFTS_COMMON_SS
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "contentID")]
        public int contentID { get; set; }

        [DataMember(Name = "contentType")]
        public string contentType { get; set; }

        [DataMember(Name = "contentName")]
        public string contentName { get; set; }

        [DataMember(Name = "contentDescription")]
        public string contentDescription { get; set; }

        [DataMember(Name = "contentImageURL")]
        public string contentImageURL { get; set; }

        [DataMember(Name = "contentLogoImageURL")]
        public string contentLogoImageURL { get; set; }

        [DataMember(Name = "contentHours")]
        public string contentHours { get; set; }

        [DataMember(Name = "contentDeals")]
        public string contentDeals { get; set; }

        [DataMember(Name = "contentEmail")]
        public string contentEmail { get; set; }

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get; set; }

        [DataMember(Name = "contentTelNo")]
        public string contentTelNo { get; set; }

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get; set; }

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }

        [DataMember(Name = "contentVenue")]
        public string contentVenue { get; set; }

        [DataMember(Name = "contentLocation")]
        public string contentLocation { get; set; }

        [DataMember(Name = "contentArea")]
        public string contentArea { get; set; }

        [DataMember(Name = "contentGMapIframe")]
        public string contentGMapIframe { get; set; }

        [DataMember(Name = "priorityNo")]
        public string priorityNo { get; set; }

        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "sideimage")]
        public string sideimage { get; set; }

        [DataMember(Name = "bannerimage")]
        public string bannerimage { get; set; }

        [DataMember(Name = "bannerlinkURL")]
        public string bannerlinkURL { get; set; }

        [DataMember(Name = "contentWeb")]
        public string contentWeb { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMember(Name = "appcontentImageURL")]
        public string appcontentImageURL { get; set; }

        [DataMember(Name = "appcontentHours")]
        public string appcontentHours { get; set; }

        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        /// <summary>
        /// locLong closes the shared-layout twins; the jewellery twin below continues with keyword
        /// and description members after its coordinates.
        /// </summary>
        [DataMember(Name = "locLong")]
        public double locLong { get; set; }
    }

    /// <summary>
    /// Jewellery row with a layout of its own: it has no contentID, contentName or
    /// contentDescription, has compID and shopJewellery-prefixed title, description and logo
    /// members instead, and adds groupId, products, shopKeyword and shopDescription.
    /// </summary>
    public class shop_Jewellry
    {
        public string ID { get; set; }
        /// <summary>
        /// compID is an int and ID a string; the two are independent.
        /// </summary>
        public int compID { get; set; }
        public string shopJewelleryLogo { get; set; }
        public string shopJewelleryTitle { get; set; }
        public string shopJewelleryDesc { get; set; }
        /// <summary>
        /// This row has contentTelNo2 and shopJewelleyTel but no contentTelNo, so code written
        /// against the shared layout cannot read a contentTelNo here.
        /// </summary>
        public string shopJewelleyTel { get; set; }
        public string Location { get; set; }
        public string hours { get; set; }
        public string deals { get; set; }
        public string shoparea { get; set; }
        public bool IsVerified { get; set; }
        public bool IsClient { get; set; }
        public string contentEmail { get; set; }
        public string contentAltEmail { get; set; }
        /// <summary>
        /// contentweb is lower-case w here, unlike contentWeb in the shared layout, so code or
        /// payloads written for that layout will not match it.
        /// </summary>
        public string contentweb { get; set; }
        public string contentTelNo2 { get; set; }
        public string contentFaxNo { get; set; }
        public string adimage { get; set; }
        public string sideadimage { get; set; }
        public string shopGMapIframe { get; set; }
        /// <summary>
        /// groupId is an int with no counterpart in the other rows; it reads 0 when unset.
        /// </summary>
        public int groupId { get; set; }
        public string bannerLinkURL { get; set; }
        /// <summary>
        /// priorityNo is text here too; Mob_priorityNo is the numeric one.
        /// </summary>
        public string priorityNo { get; set; }
        public bool IsMobClient { get; set; }
        public int Mob_priorityNo { get; set; }
        /// <summary>
        /// appshopJewelleryLogo and shopJewelleryLogo are two separate strings; nothing here
        /// chooses between them.
        /// </summary>
        public string appshopJewelleryLogo { get; set; }
        public string apphours { get; set; }
        public string products { get; set; }
        /// <summary>
        /// Coordinates default to 0.0 as in the shared layout; a row left without them reads as
        /// latitude 0, longitude 0.
        /// </summary>
        public double locLat { get; set; }
        public double locLong { get; set; }
        public string shopKeyword { get; set; }
        public string shopDescription { get; set; }
    }

    /// <summary>
    /// Contract name jewelleryapi, with member keys that follow this class's own spellings, not the
    /// shared layout's.
    /// </summary>
    [DataContract(Name = "jewelleryapi")]
    public class shop_Jewellry_SS
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }

        [DataMember(Name = "compID")]
        public int compID { get; set; }

        [DataMember(Name = "shopJewelleryLogo")]
        public string shopJewelleryLogo { get; set; }

        [DataMember(Name = "shopJewelleryTitle")]
        public string shopJewelleryTitle { get; set; }

        [DataMember(Name = "shopJewelleryDesc")]
        public string shopJewelleryDesc { get; set; }

        /// <summary>
        /// The key must be spelled shopJewelleyTel exactly as given in Name for the value to be
        /// read.
        /// </summary>
        [DataMember(Name = "shopJewelleyTel")]
        public string shopJewelleyTel { get; set; }

        [DataMember(Name = "Location")]
        public string Location { get; set; }

        [DataMember(Name = "hours")]
        public string hours { get; set; }

        [DataMember(Name = "deals")]
        public string deals { get; set; }

        [DataMember(Name = "shoparea")]
        public string shoparea { get; set; }

        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "IsClient")]
        public bool IsClient { get; set; }

        [DataMember(Name = "contentEmail")]
        public string contentEmail { get; set; }

        [DataMember(Name = "contentAltEmail")]
        public string contentAltEmail { get; set; }

        /// <summary>
        /// Key contentweb, lower-case after content: a payload carrying contentWeb, as the
        /// shared-layout twins expect, leaves this member null.
        /// </summary>
        [DataMember(Name = "contentweb")]
        public string contentweb { get; set; }

        [DataMember(Name = "contentTelNo2")]
        public string contentTelNo2 { get; set; }

        [DataMember(Name = "contentFaxNo")]
        public string contentFaxNo { get; set; }

        [DataMember(Name = "adimage")]
        public string adimage { get; set; }

        /// <summary>
        /// The key is sideadimage; a payload carrying the shared layout's sideimage key leaves this
        /// member null.
        /// </summary>
        [DataMember(Name = "sideadimage")]
        public string sideadimage { get; set; }

        [DataMember(Name = "shopGMapIframe")]
        public string shopGMapIframe { get; set; }

        [DataMember(Name = "groupId")]
        public int groupId { get; set; }

        /// <summary>
        /// bannerLinkURL with a capital L, unlike bannerlinkURL in the shared-layout twins;
        /// matching is case-sensitive, so each payload must use its own twin's spelling.
        /// </summary>
        [DataMember(Name = "bannerLinkURL")]
        public string bannerLinkURL { get; set; }

        [DataMember(Name = "priorityNo")]
        public string priorityNo { get; set; }

        [DataMember(Name = "IsMobClient")]
        public bool IsMobClient { get; set; }

        /// <summary>
        /// Mob_priorityNo is the int priority key, present in the shared layout under the same
        /// spelling, so this member matches across both layouts.
        /// </summary>
        [DataMember(Name = "Mob_priorityNo")]
        public int Mob_priorityNo { get; set; }

        [DataMember(Name = "appshopJewelleryLogo")]
        public string appshopJewelleryLogo { get; set; }

        [DataMember(Name = "apphours")]
        public string apphours { get; set; }

        /// <summary>
        /// products is a single string; this type imposes no structure on it.
        /// </summary>
        [DataMember(Name = "products")]
        public string products { get; set; }

        [DataMember(Name = "locLat")]
        public double locLat { get; set; }

        [DataMember(Name = "locLong")]
        public double locLong { get; set; }

        /// <summary>
        /// shopKeyword and shopDescription follow the coordinates; a payload leaving them out
        /// leaves both null.
        /// </summary>
        [DataMember(Name = "shopKeyword")]
        public string shopKeyword { get; set; }

        /// <summary>
        /// As with the others, the Name string, not the property name, is the key that must appear
        /// in the data.
        /// </summary>
        [DataMember(Name = "shopDescription")]
        public string shopDescription { get; set; }
    }
}
