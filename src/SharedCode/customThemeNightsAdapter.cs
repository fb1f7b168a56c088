/*
 * Declares two list records, themeNightsList and contentList, whose comparison, hashing and
 * equality use only their numeric distance contentNoKms. It also declares an adapter that draws
 * themeNightsList entries as striped rows of the customthemenights1 layout. Sorting either record
 * type puts the smallest distance first, and two records with the same distance are equal whatever
 * their name or id. The adapter shows name, cuisine and distance text, caps the icon at 60 by 60
 * pixels before loading it from a URL, and alternates white and grey backgrounds.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace lorveNix
{
    public class themeNightsList : IEquatable<themeNightsList>, IComparable<themeNightsList>
    {
        public string contentName { get; set; }

        public string contentID { get; set; }

        public string cuisineName { get; set; }

        public string restComment { get; set; }

        public string restIcon { get; set; }
        /// <summary>
        /// The sort and equality key; contentKms holds the text shown for the same distance.
        /// </summary>
        public int contentNoKms { get; set; }
        public string contentKms { get; set; }

        /// <summary>
        /// Null, or an object that is not a themeNightsList, is unequal; otherwise the typed
        /// overload compares distances only.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            themeNightsList sp = obj as themeNightsList;
            if ((object)sp == null)
            {
                return false;
            }

            return Equals(sp);
        }

        /// <summary>
        /// Compares the two arguments, not the instance, with a culture-sensitive string
        /// comparison; it throws NullReferenceException when name1 is null.
        /// </summary>
        public int SortByNameAscending(string name1, string name2)
        {

            return name1.CompareTo(name2);
        }

        /// <summary>
        /// Ascending by contentNoKms, with null treated as smaller than any entry.
        /// </summary>
        public int CompareTo(themeNightsList comparePart)
        {
            // A null value means that this object is greater.
            if (comparePart == null)
                return 1;

            else
                return this.contentNoKms.CompareTo(comparePart.contentNoKms);
        }


        /// <summary>
        /// The hash is the distance itself, which matches Equals; for example, every entry with
        /// contentNoKms 3 hashes to 3.
        /// </summary>
        public override int GetHashCode()
        {
            return contentNoKms;
        }


        public bool Equals(themeNightsList other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.contentNoKms.Equals(other.contentNoKms));
        }
    }

    class customThemeNightsAdapter : BaseAdapter
    {
        Activity context;
        List<themeNightsList> items;

        public customThemeNightsAdapter(Activity context, List<themeNightsList> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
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

            var item = items[position];
            View view = convertView;

            // Inflated only when no recycled row is offered; all text, the image and the stripe
            // are rewritten either way.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.customthemenights1, null);
            }

            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtRestName);
            TextView txtCType = view.FindViewById<TextView>(Resource.Id.txtCusineText);

            txtTitle.SetText(item.contentName, TextView.BufferType.Normal);
            txtCType.SetText(item.cuisineName, TextView.BufferType.Normal);

            //Image Listing
            ImageView imgURL = view.FindViewById<ImageView>(Resource.Id.restIcon);
            // Pixel caps, which ImageView applies only when its adjustViewBounds setting is true.
            imgURL.SetMaxHeight(60);
            imgURL.SetMaxWidth(60);
            imgURL.SetUrlDrawable(item.restIcon);
            TextView txtKMSValue = view.FindViewById<TextView>(Resource.Id.txtKmsText);
            txtKMSValue.SetText(item.contentKms, TextView.BufferType.Normal);
            RelativeLayout listBackground = view.FindViewById<RelativeLayout>(Resource.Id.themeNightsLayout);
            // Odd positions are white and even ones, position 0 included, light grey; both
            // branches set a colour, so reused rows never keep an old stripe.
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
        /// Returns the record itself, since GetItem yields only the position.
        /// </summary>
        public themeNightsList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }

    /// <summary>
    /// Uses the same distance-keyed equality, hashing and ordering as themeNightsList and adds a
    /// price string.
    /// </summary>
    public class contentList : IEquatable<contentList>, IComparable<contentList>
    {
        public string contentName { get; set; }
        public string contentID { get; set; }
        public string cuisineName { get; set; }
        public string price { get; set; }
        public string restComment { get; set; }
        public string restIcon { get; set; }
        public int contentNoKms { get; set; }
        public string contentKms { get; set; }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            contentList sp = obj as contentList;
            if ((object)sp == null)
            {
                return false;
            }

            return Equals(sp);
        }

        public int SortByNameAscending(string name1, string name2)
        {

            return name1.CompareTo(name2);
        }

        /// <summary>
        /// Null ranks lowest; otherwise the smaller contentNoKms comes first, so 1 sorts before 4.
        /// </summary>
        public int CompareTo(contentList comparePart)
        {
            // A null value means that this object is greater.
            if (comparePart == null)
                return 1;

            else
                return this.contentNoKms.CompareTo(comparePart.contentNoKms);
        }


        public override int GetHashCode()
        {
            return contentNoKms;
        }


        /// <summary>
        /// Equal when contentNoKms matches, even if every other field differs.
        /// </summary>
        public bool Equals(contentList other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.contentNoKms.Equals(other.contentNoKms));
        }
    }
}
