/*
 * Describes one property listing and draws it as a card from the propertyCardView layout. GetView
 * fills name, location, price and bedroom text and loads the property and sponsor images from
 * URLs. It then branches on a sentinel name: a record named exactly "Load More..." is drawn as a
 * bare, larger caption pushed toward the middle. Every other record shows its details table and
 * separator with fixed padding. Padding is in raw pixels and depends on whether the screen density
 * is at least 3.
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
    /// Display fields are strings shown as given; scrwidhth is the only integer.
    /// </summary>
    public class propertyList
    {
        public string propertyName { get; set; }

        public string propertyLocation { get; set; }

        public string propertyPrice { get; set; }

        public string propertyID { get; set; }

        public string propertyIcon { get; set; }

        public string sponserIcon { get; set; }

        public string propertyBedroom { get; set; }

        public int scrwidhth { get; set; }
    }

    class customPropertyList : BaseAdapter
    {
        Activity context;
        List<propertyList> items;

        public customPropertyList(Activity context, List<propertyList> items)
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

            // Get Display Pixel
            float scale = context.Resources.DisplayMetrics.Density;

            //Device Information
            var metrics = context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;

            // Inflated only when nothing is recycled. Both branches below reset visibility,
            // padding and text size, so a reused card never keeps the sentinel styling or the
            // reverse.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.propertyCardView, null);
            }

            TextView txtPropertyName = view.FindViewById<TextView>(Resource.Id.txtPN);
            TextView txtPropertyLocation = view.FindViewById<TextView>(Resource.Id.txtPL);
            TextView txtPropertyPrice = view.FindViewById<TextView>(Resource.Id.txtIL);
            TextView txtBDInfo = view.FindViewById<TextView>(Resource.Id.textBDInfo);

            ImageView propertyIcon = view.FindViewById<ImageView>(Resource.Id.propertyIcon);
            
            txtPropertyName.SetText(item.propertyName, TextView.BufferType.Normal);
            txtPropertyLocation.SetText(item.propertyLocation, TextView.BufferType.Normal);
            txtPropertyPrice.SetText(item.propertyPrice, TextView.BufferType.Normal);
            txtBDInfo.SetText(item.propertyBedroom, TextView.BufferType.Normal);

            propertyIcon.SetUrlDrawable(item.propertyIcon);

            ImageView sponserImg = view.FindViewById<ImageView>(Resource.Id.sponserImage);
            sponserImg.SetUrlDrawable(item.sponserIcon);

            // Table layout container
            TableLayout views = view.FindViewById<TableLayout>(Resource.Id.invisibleLayout);
            TableRow element = view.FindViewById<TableRow>(Resource.Id.view);


            // Separator Only 
            ImageView separator = view.FindViewById<ImageView>(Resource.Id.separator);
            TableLayout container = view.FindViewById<TableLayout>(Resource.Id.viewIL);


            // Exact, case-sensitive match; any other name, null included, takes the normal branch.
            if (item.propertyName == "Load More...")
            {
                // Invisible rather than Gone, so the hidden table and separator still take up
                // their space in the card.
                views.Visibility = ViewStates.Invisible;
                separator.Visibility = ViewStates.Invisible;

                // Left padding is half the screen width minus a fixed offset: on a 1080 px wide
                // screen at density 3.0 it is 540 - 125 = 415 px, and on a 720 px screen at
                // density 2.0 it is 360 - 50 = 310 px.
                if (scale >= 3f)
                {
                    container.SetPadding(((width / 2) - 125), 0, 0, 0);
                }
                else
                {
                    container.SetPadding(((width / 2) - 50), 0, 0, 0);
                }
                txtPropertyName.SetTextSize(Android.Util.ComplexUnitType.Dip, 22);
            }
            else
            {
                views.Visibility = ViewStates.Visible;
                separator.Visibility = ViewStates.Visible;

                // Fixed pixel padding: 200 on the left and 20 on the right at density 3.0 or more,
                // 100 and 10 below that. The caption returns to 18 dip.
                if (scale >= 3f)
                {
                    container.SetPadding(200, 0, 20, 0);
                }
                else
                {
                    container.SetPadding(100, 0, 10, 0);
                }
                txtPropertyName.SetTextSize(Android.Util.ComplexUnitType.Dip, 18);
            }
            return view;
        }
        public propertyList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
