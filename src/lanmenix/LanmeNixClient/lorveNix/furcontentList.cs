/*
 * Defines two menu-entry shapes, one plain and one whose properties carry serialized JSON key
 * names, plus a list row type and an Android adapter that displays those rows. The row type
 * equates, hashes and orders itself by its integer distance field alone. The adapter keeps the
 * Activity and the list it was given, and GetView reads rows by position to fill text and image
 * views with alternating background colours. GetItem returns only the position, so
 * GetItemAtPosition gives callers the typed row.
 */
using System;
using System.Collections.Generic;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.IO.Compression;
using System.Dynamic;
using System.Runtime.Serialization;
using UrlImageViewHelper;

namespace lorveNix
{
    public class T_MAS_FURNITURES_MENU {
        public string ID { get; set; }
        public int contentid { get; set; }
        public string contentType { get; set; }
        public string serviceTitle { get; set; }
        public string serviceName { get; set; }
        public string servicePrice { get; set; }
        public int priority { get; set; }
        public string serviceDesc { get; set; }
        public string serviceSecDesc { get; set; }
        public string serviceType { get; set; }
        public int serviceTypePriority { get; set; }
        public int serviceitempriority { get; set; }
    }

    /// <summary>
    /// Each DataMember name sets the serialized key for its property, so the JSON keys keep these
    /// exact spellings even if the C# property names change.
    /// </summary>
    [DataContract(Name = "generalservicesapi")]
    public class T_MAS_FURNITURES_MENU_JSON
    {
        [DataMember(Name = "ID")]
        public string ID { get; set; }
        [DataMember(Name= "restrID")]
        public int restrID { get; set; }

         [DataMember(Name = "contype")]
        public string contype { get; set; }

        [DataMember(Name = "menuTitle")]
        public string menuTitle { get; set; }

        [DataMember(Name = "menuName")]
        public string menuName { get; set; }


        [DataMember(Name = "menuPrice")]
        public string menuPrice { get; set; }

        [DataMember(Name = "priority")]
        public int priority { get; set; }
        [DataMember(Name = "menuDesc")]
        public string menuDesc { get; set; }

        [DataMember(Name = "menuSecDesc")]
        public string menuSecDesc { get; set; }

        [DataMember(Name = "menuType")]
        public string menuType { get; set; }

        [DataMember(Name = "menuTypePriority")]
        public int menuTypePriority { get; set; }

        [DataMember(Name = "menuItemPriority")]
        public int menuItemPriority { get; set; }

    }


    /// <summary>
    /// Equality, hashing and ordering all use only contentNoKms, so two rows with different names
    /// but the same distance count as equal, and sorting a list of rows orders them by distance,
    /// e.g. 12, 3, 7 becomes 3, 7, 12.
    /// </summary>
    public class furcontentList :IEquatable<furcontentList>,IComparable<furcontentList>{

        public string contentName { get; set; }
        public string contentID { get; set; }
        public string contentrowID { get; set; }
        public string restComment { get; set; }
        public string restIcon { get; set; }
        public string cuisineName { get; set; }
        public string restbanner { get; set; }
        public int contentNoKms { get; set; }
        public string contentKms { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            furcontentList objAsPart = obj as furcontentList;
            if (objAsPart == null)
            {
                return false;
            }
            // objAsPart is typed as furcontentList, so this calls the typed overload below rather
            // than this method again.
            return this.Equals(objAsPart);
        }

        /// <summary>
        /// Uses the string's culture-sensitive CompareTo; a null name1 throws, while a null name2
        /// sorts first.
        /// </summary>
        public int SortByNameAscending(string name1, string name2)
        {

            return name1.CompareTo(name2);
        }

        // Default comparer for Part type. 
        public int CompareTo(furcontentList comparePart)
        {
            // A null value means that this object is greater. 
            if (comparePart == null)
            {
                return 1;
            }
            else
            {
                // Ascending by distance: a row at 2 sorts before a row at 5 because 2.CompareTo(5)
                // is negative.
                return this.contentNoKms.CompareTo(comparePart.contentNoKms);
            }
        }
        
        public override int GetHashCode()
        {
            // Returning the distance keeps the hash consistent with Equals, since equal rows
            // always have equal contentNoKms.
            return this.contentNoKms;
        }

        public bool Equals(furcontentList other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.contentNoKms.Equals(other.contentNoKms));
        }
    }

     public class Furniture_default : BaseAdapter
     {
         private Activity context;
         private List<furcontentList> items;

         public Furniture_default(Activity context, List<furcontentList> items)
             : base()
         {
             this.context = context;
             this.items = items;
         }

         public override int Count
         {
             get { return this.items.Count; }
         }

         public override Java.Lang.Object GetItem(int position)
         {
             return position;
         }

         public override long GetItemId(int position)
         {
             return position;
         }
         public override View GetView(int position, View convertView, ViewGroup parent)
         {
             furcontentList lr = items[position];
             // Reuses the recycled row view when one is passed in; because views are reused, every
             // field below must be set on each call.
             var view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.result_hotel_layout, null);
             view.FindViewById<TextView>(Resource.Id.restname).SetText(lr.contentName, TextView.BufferType.Normal);
             view.FindViewById<TextView>(Resource.Id.cuisine).SetText(lr.cuisineName, TextView.BufferType.Normal);

             ImageView result_image = view.FindViewById<ImageView>(Resource.Id.restIcon);

             result_image.SetMaxHeight(60);
             result_image.SetMaxWidth(60);


             // Loads the icon from the URL in restIcon through the UrlImageViewHelper extension.
             result_image.SetUrlDrawable(lr.restIcon);

             view.FindViewById<TextView>(Resource.Id.res_kms).SetText(lr.contentKms, TextView.BufferType.Normal);

             RelativeLayout listBackground = view.FindViewById<RelativeLayout>(Resource.Id.listBackground);

             // Both branches set a colour so a recycled view never keeps its old background;
             // position 0 is grey, 1 is white, 2 grey again.
             if (position % 2 != 0)
             {
                 listBackground.SetBackgroundColor(Color.ParseColor("#ffffff"));
             }
             else
             {
                 listBackground.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
             }
             return view;
         }
         /// <summary>
         /// Indexes the same list as GetView, so positions outside 0 to Count minus 1 throw.
         /// </summary>
         public furcontentList GetItemAtPosition(int position)
         {
             return items[position];
         }



     }
}
