/*
 * Fills the classified-ads list. Each cfGeneralList becomes a propertyCardView card showing title,
 * location, price and a picture fetched from its URL. GetItemAtPosition hands the tapped row's
 * data back to the list screen.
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
    public class cfGeneralList
    {
        public string generalTitle { get; set; }

        public string generalLocation { get; set; }

        public string generalPrice { get; set; }

        public string generalImage { get; set; }

        public string generalID { get; set; }
    }

    class customClassifiedsGeneralList : BaseAdapter
    {
        Activity context;
        List<cfGeneralList> items;

        public customClassifiedsGeneralList(Activity context, List<cfGeneralList> items)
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
            // Gives back the position, not the row, so the cfGeneralList has to come from
            // GetItemAtPosition.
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

            // A recycled card offered by the list is reused. Only when none is offered is the
            // layout inflated afresh, without attaching it to a parent.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.propertyCardView, null);
            }

            TextView txtTitle = view.FindViewById<TextView>(Resource.Id.txtPN);
            TextView txtLocation = view.FindViewById<TextView>(Resource.Id.txtPL);
            TextView txtPrice = view.FindViewById<TextView>(Resource.Id.txtIL);
            TextView txtBDInfo = view.FindViewById<TextView>(Resource.Id.textBDInfo);

            ImageView generalIcon = view.FindViewById<ImageView>(Resource.Id.propertyIcon);

            txtTitle.SetText(item.generalTitle, TextView.BufferType.Normal);
            txtLocation.SetText(item.generalLocation, TextView.BufferType.Normal);
            txtPrice.SetText(item.generalPrice, TextView.BufferType.Normal);
            // txtBDInfo is blanked on every call because cfGeneralList has no value for it and a
            // reused card could still hold older text.
            txtBDInfo.SetText("", TextView.BufferType.Normal);

            // Every field is set on each call, and a row without an image clears the picture, so a
            // recycled card never keeps the previous row's image.
            if (!string.IsNullOrEmpty(item.generalImage))
            {
                generalIcon.SetUrlDrawable(item.generalImage);
            }
            else
            {
                generalIcon.SetImageURI(null);
            }

            return view;
        }
        public cfGeneralList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
