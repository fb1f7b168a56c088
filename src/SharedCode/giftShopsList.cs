/*
 * Shows gift-shop rows in an Android list: giftContentList holds one row's name, areas, icon
 * address and distance, and giftShopsList binds a row to a reused or newly inflated row view by
 * index into the list given to its constructor. GetView fills the title, areas and distance text,
 * has UrlImageViewHelper set the icon from its address and shades the row by whether its position
 * is odd or even.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using UrlImageViewHelper;

namespace lorveNix
{
    public class giftContentList
    {
        public string gsCntName { get; set; }
        public string gsCntID { get; set; }
        public string gsAreas { get; set; }
        public string gsIcon { get; set; }
        public int contentNoKms { get; set; }
        public string contentKms { get; set; }
    }

    class giftShopsList : BaseAdapter
    {
        Activity gsContext;
        List<giftContentList> gsItems;

        public giftShopsList(Activity gsContext, List<giftContentList> gsItems)
        {
            this.gsContext = gsContext;
            this.gsItems = gsItems;
        }
        public override int Count
        {
            get { return gsItems.Count; }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        //Set Inner List Item Design
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            //check if a view was passed in
            giftContentList item = gsItems[position];
            View view = convertView;
            if (view == null) // no view to re-use, create new
                view = gsContext.LayoutInflater.Inflate(Resource.Layout.nightLifebarsListRow, null);

            //Title
            view.FindViewById<TextView>(Resource.Id.nightLifebarsListTitle).SetText(item.gsCntName, TextView.BufferType.Normal);

            //Areas
            view.FindViewById<TextView>(Resource.Id.nightLifebarLocation).SetText(item.gsAreas, TextView.BufferType.Normal);

            //Image
            ImageView alogo = view.FindViewById<ImageView>(Resource.Id.nightLifebarsListImage);
            // Caps the icon at 60 by 60 pixels; the icon is then set on every bind, not only on
            // inflation, so a recycled view drops the previous row's image.
            alogo.SetMaxHeight(60);
            alogo.SetMaxWidth(60);
            alogo.SetUrlDrawable(item.gsIcon);

            // To Display Kms
            view.FindViewById<TextView>(Resource.Id.nightLifebarDistance).SetText(item.contentKms, TextView.BufferType.Normal);

            RelativeLayout gsListStrip = view.FindViewById<RelativeLayout>(Resource.Id.nightLifebarListContent);

            // Both branches set a colour, so a recycled view never keeps the shade of the row it
            // last showed; position 0 gets grey, 1 white, 2 grey again.
            if ((position % 2) != 0)
            {
                gsListStrip.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                gsListStrip.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            return view;
        }
        /// <summary>
        /// Unlike GetItem, which returns the position, this returns the row itself.
        /// </summary>
        public giftContentList GetItemAtPosition(int position)
        {
            return gsItems[position];
        }
    }
}
