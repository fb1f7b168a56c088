/*
 * Describes one pre-owned vehicle and draws it as a striped card from the preowndecardlayout
 * layout. GetView fills in make and model and loads the vehicle and sponsor images from URLs. It
 * treats the exact string "NA" in AutoYear or AutoPrice as a missing value, collapsing and
 * blanking the year label or the price view, and shows any other value. Every branch sets both
 * visibility and text, so a reused card never carries a hidden or shown state over from its
 * previous record.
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
    /// <summary>
    /// All fields are strings; AutoYear and AutoPrice use the literal "NA" to mean no value.
    /// </summary>
    public class preautoCarList
    {
        public string AutoMake { get; set; }

        public string AutoModelType { get; set; }

        public string AutoPrice { get; set; }

        public string AutoYear { get; set; }

        public string AutoID { get; set; }

        public string AutoImage { get; set; }
        public string SponserImage { get; set; }
    }

    class custompreownedAutoCFList : BaseAdapter
    {
        Activity context;
        List<preautoCarList> items;

        public custompreownedAutoCFList(Activity context, List<preautoCarList> items)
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

            //Device Information
            float scale = context.Resources.DisplayMetrics.Density;

            // Inflated only when nothing is recycled; the branches below rewrite visibility and
            // text either way.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.preowndecardlayout, null);
            }

            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtMain);
            TextView txtItem = view.FindViewById<TextView>(Resource.Id.txtAutoName);
            TextView txtModel = view.FindViewById<TextView>(Resource.Id.txtModelName);
            TextView txtPrice = view.FindViewById<TextView>(Resource.Id.AutoPrice);
            TextView txtYear = view.FindViewById<TextView>(Resource.Id.txtYear);
            ImageView autoImage = view.FindViewById<ImageView>(Resource.Id.autoImage);
            ImageView sponserImage = view.FindViewById<ImageView>(Resource.Id.sponserImage);


            // Only the "Year:" label is collapsed; txtYear keeps its visibility and is just
            // emptied. The match is exact and case-sensitive, so "na" is displayed as given.
            if (item.AutoYear == "NA")
            {
                txtTitle.Visibility = ViewStates.Gone;
                txtTitle.SetText("", TextView.BufferType.Normal);
                txtYear.SetText("", TextView.BufferType.Normal);
            }
            else
            {
                txtTitle.Visibility = ViewStates.Visible;
                txtTitle.SetText("Year:", TextView.BufferType.Normal);
                txtYear.SetText(item.AutoYear, TextView.BufferType.Normal);
            }
            
            // Gone removes the price view from the layout, unlike Invisible, so it takes up no
            // space.
            if (item.AutoPrice == "NA")
            {
                txtPrice.Visibility = ViewStates.Gone;
                txtPrice.SetText("", TextView.BufferType.Normal);
            }
            else
            {
                txtPrice.Visibility = ViewStates.Visible;
                txtPrice.SetText(item.AutoPrice, TextView.BufferType.Normal);
            }
            
            txtItem.SetText(item.AutoMake, TextView.BufferType.Normal);
            txtModel.SetText(item.AutoModelType, TextView.BufferType.Normal);
            autoImage.SetUrlDrawable(item.AutoImage);
            sponserImage.SetUrlDrawable(item.SponserImage);

            //Image Listing
            
            RelativeLayout listBackground = view.FindViewById<RelativeLayout>(Resource.Id.container);
            // Odd positions are white and even ones light grey; this is set on every call, so a
            // reused card takes the stripe of its new position.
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
        public preautoCarList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
