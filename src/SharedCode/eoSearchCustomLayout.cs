/*
 * Feeds a list of names to an Android list view: eoSearchList is one row holding a name, and the
 * adapter reports the row count, reuses or inflates Android's built-in one-line item layout and
 * writes the row's name into its text view. Rows are read by index from the list given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace lorveNix
{
    public class eoSearchList
    {
        public string contentName { get; set; }
    }

    class eoSearchCustomLayout : BaseAdapter
    {
        Activity context;
        List<eoSearchList> items;

        public eoSearchCustomLayout(Activity context, List<eoSearchList> items)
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
        /// Returns the position itself, boxed as a Java object, not the row; GetItemAtPosition
        /// gives the row.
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

            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItem1, null);
            }

            view.FindViewById<TextView>(Android.Resource.Id.Text1).SetText(item.contentName, TextView.BufferType.Normal);

            return view;
        }
        public eoSearchList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
