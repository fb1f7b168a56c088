/*
 * Binds a list of fastFoodsList records to rows built from the customFastFoodsCell layout. GetView
 * reuses the row the list hands back when there is one, fills in name, cuisine and distance text,
 * loads the icon from a URL through the UrlImageViewHelper extension, and stripes rows by
 * position. GetItem and GetItemId both return the position itself, so callers that want the record
 * use GetItemAtPosition.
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
    class customFastFoodsAdapter : BaseAdapter
    {
        Activity context;
        /// <summary>
        /// Only the reference is stored, so Count and every lookup read the caller's list as it
        /// stands when the list is next drawn.
        /// </summary>
        List<fastFoodsList> items;
        public customFastFoodsAdapter(Activity context, List<fastFoodsList> items)  : base()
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
            // A row is inflated only when no recycled view is offered; on either path every field
            // below overwrites what the row showed before.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.customFastFoodsCell, null);
            }

            view.FindViewById<TextView>(Resource.Id.txtRestName).SetText(item.contentName, TextView.BufferType.Normal);
            view.FindViewById<TextView>(Resource.Id.txtCusineText).SetText(item.cuisineName, TextView.BufferType.Normal);

            //Image Listing
            ImageView fastfood = view.FindViewById<ImageView>(Resource.Id.restIcon);
            view.FindViewById<TextView>(Resource.Id.txtKmsText).SetText(item.contentKms, TextView.BufferType.Normal);
            // Pixel caps, which ImageView applies only when its adjustViewBounds setting is true.
            fastfood.SetMaxHeight(60);
            fastfood.SetMaxWidth(60);

            fastfood.SetUrlDrawable(item.restIcon);
            RelativeLayout listBackground = view.FindViewById<RelativeLayout>(Resource.Id.fastfoodLayout);
            // Odd positions are white and even ones, position 0 included, light grey; both
            // branches set a colour, so a reused row never keeps its previous stripe.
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
        public fastFoodsList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
