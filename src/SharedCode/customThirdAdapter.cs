/*
 * Fills a list of contentList rows with the customthemenights1 layout: name, cuisine, distance
 * text and an icon fetched from its URL. The background alternates white and grey by position, and
 * GetItemAtPosition gives the screen the row behind a tap.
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

namespace lorveNix
{
    class customThirdAdapter : BaseAdapter
    {
        Activity context;
        List<contentList> items;

        public customThirdAdapter(Activity context, List<contentList> items)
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
            // Returns the position, not the row; the row itself comes from GetItemAtPosition.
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
                // Inflated only when the list has no recycled row to reuse.
                view = context.LayoutInflater.Inflate(Resource.Layout.customthemenights1, null);
            }

            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtRestName);
            TextView txtCType = view.FindViewById<TextView>(Resource.Id.txtCusineText);

            txtTitle.SetText(item.contentName, TextView.BufferType.Normal);
            txtCType.SetText(item.cuisineName, TextView.BufferType.Normal);

            //Image Listing
            ImageView imgURL = view.FindViewById<ImageView>(Resource.Id.restIcon);
            // The icon's 60 maximum height and width are set before it is pointed at restIcon.
            imgURL.SetMaxHeight(60);
            imgURL.SetMaxWidth(60);
            imgURL.SetUrlDrawable(item.restIcon);
            TextView txtKMSValue = view.FindViewById<TextView>(Resource.Id.txtKmsText);
            txtKMSValue.SetText(item.contentKms, TextView.BufferType.Normal);
            RelativeLayout listBackground = view.FindViewById<RelativeLayout>(Resource.Id.themeNightsLayout);
            // Odd positions are white and even ones grey (0 grey, 1 white, 2 grey). The colour is
            // set on every call, so a recycled row takes the colour of its new position.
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
        public contentList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
