/*
 * Describes one shop entry and draws it as a striped list row from the customShoppingview layout.
 * allShoppingList bases equality, hashing and ordering on contentNoKms alone, so a List of them
 * sorts by that number, and two entries with the same number count as equal whatever their names.
 * The adapter writes the deals text, the name and the distance text, stretches the icon loaded
 * from a URL to fill its view, and alternates white and grey backgrounds.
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
    public class allShoppingList : IEquatable<allShoppingList>, IComparable<allShoppingList>
    {
        public string contentName { get; set; }

        public string contentID { get; set; }

        public string restIcon { get; set; }


        public string tempID { get; set; }

        public string dealsText { get; set; }
        /// <summary>
        /// The numeric distance is the key for sorting and equality; contentKms is the text shown
        /// in the row.
        /// </summary>
        public int contentNoKms { get; set; }
        public string contentKms { get; set; }

        /// <summary>
        /// Null, or an object of another type, is unequal; a matching object is passed to the typed
        /// Equals, which compares contentNoKms only.
        /// </summary>
        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            allShoppingList sp = obj as allShoppingList;
            if ((object)sp == null)
            {
                return false;
            }

            return Equals(sp);
        }

        /// <summary>
        /// Ignores the instance and returns a culture-sensitive comparison of the two names; it
        /// throws NullReferenceException when name1 is null.
        /// </summary>
        public int SortByNameAscending(string name1, string name2)
        {

            return name1.CompareTo(name2);
        }

        /// <summary>
        /// Orders by contentNoKms ascending: an entry with 2 sorts before one with 5, and any entry
        /// sorts after null.
        /// </summary>
        public int CompareTo(allShoppingList comparePart)
        {
            // A null value means that this object is greater.
            if (comparePart == null)
                return 1;

            else
                return this.contentNoKms.CompareTo(comparePart.contentNoKms);
        }


        /// <summary>
        /// The hash is contentNoKms itself, so entries that are equal under Equals always share a
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return contentNoKms;
        }


        public bool Equals(allShoppingList other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.contentNoKms.Equals(other.contentNoKms));
        }
    }

    class customShoppingAdapter : BaseAdapter
    {
        Activity context;
        List<allShoppingList> items;
        public customShoppingAdapter(Activity context, List<allShoppingList> items)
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

            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.customShoppingview, null);
            }

            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtshopping);
            TextView offerTxt = view.FindViewById<TextView>(Resource.Id.txts);

            float scale = context.Resources.DisplayMetrics.Density;

            LinearLayout offerlayout = view.FindViewById<LinearLayout>(Resource.Id.dealslayout);

            // dealsText is read through Length, so it must not be null. The else branch writes an
            // empty string, so a recycled row drops its previous deal.
            if (item.dealsText.Length > 0)
            {
                offerTxt.SetText(item.dealsText, TextView.BufferType.Normal);
                offerTxt.SetTextColor(Color.Rgb(0, 0, 0));
            }
            else
            {
                offerTxt.SetText("", TextView.BufferType.Normal);
                offerTxt.SetTextColor(Color.Rgb(0, 0, 0));
            }

            txtTitle.SetText(item.contentName, TextView.BufferType.Normal);

            //Image Listing
            ImageView imgURL = view.FindViewById<ImageView>(Resource.Id.restIcon);
            // FitXy stretches the image to the view's bounds on both axes without keeping its
            // aspect ratio.
            imgURL.SetScaleType(ImageView.ScaleType.FitXy);
            imgURL.SetUrlDrawable(item.restIcon);

            TextView txtKMSValue = view.FindViewById<TextView>(Resource.Id.txtKms);

            txtKMSValue.SetText(item.contentKms, TextView.BufferType.Normal);

            RelativeLayout listBackground = view.FindViewById<RelativeLayout>(Resource.Id.containerLayout);
            // Odd positions are white and even ones light grey; this is set on every call, so a
            // reused row takes the stripe of its new position.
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
        /// Returns the record itself, since GetItem yields only the position; a position outside
        /// the list throws ArgumentOutOfRangeException.
        /// </summary>
        public allShoppingList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
    
}
