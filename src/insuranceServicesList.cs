/*
 * Fills rows of an Android list from a list of insurance entries. GetView puts each entry's title,
 * area and one more text field into a row, loads its icon from a URL and shades rows alternately.
 * Because GetItem returns only the position, callers get the entry itself through
 * GetItemAtPosition.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using UrlImageViewHelper;

namespace lorveNix
{
    class insuranceServicesList: BaseAdapter
    {
        Activity insContext;
        List<insuranceContentList> insItems;

        public insuranceServicesList(Activity insContext, List<insuranceContentList> insItems) : base()
        {
            this.insContext = insContext;
            this.insItems = insItems;
        }
        public override int Count
        {
            get { return insItems.Count; }
        }
        /// <summary>
        /// Returns the position boxed as a Java object, not the entry.
        /// </summary>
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
            var item = insItems[position];
            View view = convertView;
            // Reuses the recycled row when one is passed in and inflates a new one only when
            // convertView is null. Every field is set below, so a reused row keeps no old text.
            if (view == null)
                view = insContext.LayoutInflater.Inflate(Resource.Layout.insuranceServiceLayout, null);
            view.FindViewById<TextView>(Resource.Id.insTitle).SetText(item.insCntName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.insArea).SetText(item.insAreas, TextView.BufferType.Normal);
            var image = view.FindViewById<ImageView>(Resource.Id.InsimageView1);
            image.SetMaxHeight(60);
            image.SetMaxWidth(60);
            // Loads the icon from the entry's URL through UrlImageViewHelper.
            image.SetUrlDrawable(item.insIcon);
            view.FindViewById<TextView>(Resource.Id.insdesClick).SetText(item.contentKms, TextView.BufferType.Normal);
            var rl = view.FindViewById<RelativeLayout>(Resource.Id.insRelLayout);
            // Odd positions are white and even ones grey, so position 0 is grey and 1 is white.
            // Both branches set a colour, so a recycled row never keeps its old shade.
            if (position % 2 != 0)
            {
                rl.SetBackgroundColor(Color.White);
            }
            else {
                rl.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            return view;
        }
        public insuranceContentList GetItemAtPosition(int position)
        {
            return insItems[position];
        }
    }
}
