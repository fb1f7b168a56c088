/*
 * Binds classifiedsList rows to the nightLifebarsListRow layout: title, subtitle, an icon from
 * contentIcon and a distance field left empty. Views are recycled, so each call sets every field
 * and the background again. Rows alternate two colours by position. contentID and tempVar1 are not
 * shown; callers read them through GetItemAtPosition.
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
    public class classifiedsList
    {
        public string contentIcon { get; set; }
        public string contentName { get; set; }
        public string contentID { get; set; }
        public string tempVar1 { get; set; }
        public string subContentName { get; set; }
    }

    class customClassifiedsAdapter : BaseAdapter
    {
        Activity context;
        List<classifiedsList> items;

        public customClassifiedsAdapter(Activity context, List<classifiedsList> items)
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
        /// Gives back the position, not the row; GetItemAtPosition returns the data.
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
            classifiedsList item = items[position];
            View view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.nightLifebarsListRow, null);
            }

            //Title
            view.FindViewById<TextView>(Resource.Id.nightLifebarsListTitle).SetText(item.contentName, TextView.BufferType.Normal);

            //Sub title
            view.FindViewById<TextView>(Resource.Id.nightLifebarLocation).SetText(item.subContentName, TextView.BufferType.Normal);

            //Image
            ImageView alogo = view.FindViewById<ImageView>(Resource.Id.nightLifebarsListImage);
            // Caps the icon at 60 by 60 before the image is loaded into it.
            alogo.SetMaxHeight(60);
            alogo.SetMaxWidth(60);
            alogo.SetUrlDrawable(item.contentIcon);

            //No distance for classifieds
            view.FindViewById<TextView>(Resource.Id.nightLifebarDistance).SetText("", TextView.BufferType.Normal);

            RelativeLayout listStrip = view.FindViewById<RelativeLayout>(Resource.Id.nightLifebarListContent);

            // Odd positions are white and even ones grey, so the first row, at 0, is grey; both
            // branches set a colour so a recycled row never keeps the wrong one.
            if ((position % 2) != 0)
            {
                listStrip.SetBackgroundColor(Color.ParseColor("#ffffff"));
            }
            else
            {
                listStrip.SetBackgroundColor(Color.ParseColor("#D6D6D6"));
            }
            return view;
        }
        public classifiedsList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
