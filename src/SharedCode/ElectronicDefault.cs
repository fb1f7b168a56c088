/*
 * A list adapter that draws each ElectcontentList row from the customHomeListCell layout: a title,
 * an icon loaded from the row's restIcon address and a fixed arrow. Rows are recycled through
 * convertView, so every call sets each of these again. Its other fields are not shown; a caller
 * reads them through GetItemAtPosition.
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

namespace lorveNix
{
    public class ElectcontentList
    {
        public string contentName { get; set; }

        public string contentID { get; set; }

        public string subsecType { get; set; }

        public string cuisineName { get; set; }

        public string restComment { get; set; }

        public string restIcon { get; set; }

        public bool isurl { get; set; }

        public string url { get; set; }
    }

    class ElectronicDefault : BaseAdapter
    {
        Activity context;
        List<ElectcontentList> items;

        public ElectronicDefault(Activity context, List<ElectcontentList> items)
            : base()
        {
            this.context = context;
            this.items = items;
        }

        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// Gives back the position itself, converted to a Java object, not the row;
        /// GetItemAtPosition returns the data.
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
            var item = items[position];
            View view = convertView;

            // Inflates only when there is no view to reuse; a reused view still holds the previous
            // row's content until the lines below overwrite it.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.customHomeListCell, null);
            }

            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.homeListText);
            txtTitle.SetText(item.contentName, TextView.BufferType.Normal);

            //Image Listing
            ImageView imgURL = view.FindViewById<ImageView>(Resource.Id.homeIcon);
            // SetUrlDrawable, from UrlImageViewHelper, loads the image from the row's address into
            // the view.
            imgURL.SetUrlDrawable(item.restIcon);

            ImageView arrow = view.FindViewById<ImageView>(Resource.Id.arrow);
            arrow.SetImageResource(Resource.Drawable.ico_arrow_list);

            return view;
        }
        public ElectcontentList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
