/*
 * Describes one number plate and draws it as a list row from the customNumberPlatelist layout.
 * GetView fills the plate's number, its Arabic and English letters and an image loaded from a URL.
 * It then gives the root and the right part a gold rounded gradient and the left part a flat dark
 * one, all built by gradientBG. Padding here is left to the layout, and the row has no title or
 * count.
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
    /// Plain string record; the adapter below displays npNumber, npEnAlpha, npArAplha and
    /// npOmanImage.
    /// </summary>
    public class numberPlateViewList
    {
        public string contentName { get; set; }

        public string contentSubName { get; set; }

        public string contentID { get; set; }

        public string npNumber { get; set; }

        public string npEnAlpha { get; set; }

        public string npArAplha { get; set; }

        public string npOmanImage { get; set; }

    }
    class customNumberPlateList : BaseAdapter
    {
        Activity context;
        List<numberPlateViewList> items;

        public customNumberPlateList(Activity context, List<numberPlateViewList> items)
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
            // Density scales the corner radius below.
            float scale = context.Resources.DisplayMetrics.Density;

            // Inflated only when the list offers no recycled row; every displayed value is
            // rewritten either way.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.customNumberPlatelist, null);
            }


            // Load Number Plate Data
            LinearLayout npList = view.FindViewById<LinearLayout>(Resource.Id.nplateListContainer);
            TextView txtvwNPNumberList = view.FindViewById<TextView>(Resource.Id.npNumberList);
            TextView txtvwNPArabicList = view.FindViewById<TextView>(Resource.Id.npArabicList);
            TextView txtvwNPEnglishList = view.FindViewById<TextView>(Resource.Id.npEnglishList);
            ImageView imgvwNPOmanList = view.FindViewById<ImageView>(Resource.Id.imgNPOmanList);

            txtvwNPNumberList.SetText(item.npNumber, TextView.BufferType.Normal);
            txtvwNPArabicList.SetText(item.npArAplha, TextView.BufferType.Normal);
            txtvwNPEnglishList.SetText(item.npEnAlpha, TextView.BufferType.Normal);

            imgvwNPOmanList.SetUrlDrawable(item.npOmanImage);

            // Root Container
            LinearLayout rootcontainer = view.FindViewById<LinearLayout>(Resource.Id.customListView);
            LinearLayout npRight = view.FindViewById<LinearLayout>(Resource.Id.nplateRight);
            LinearLayout npLeft = view.FindViewById<LinearLayout>(Resource.Id.nplateLeft);
            gradientBG gBG = new gradientBG();

            // At density 2.0 the radius is 5 * 2 * 0.5 = 5 px; at 3.0 it is 7.5 px.
            float cornerRadius = 5 * scale * 0.5f;

            npRight.SetBackgroundDrawable(gBG.getGradienBGCurved("#dba422", "#d39903", gBG.ToPBottom, cornerRadius));
            rootcontainer.SetBackgroundDrawable(gBG.getGradienBGCurved("#dba422", "#d39903", gBG.ToPBottom, cornerRadius));
            // The same colour is passed for both gradient ends, so the left part is a solid fill
            // that still has the rounded corners.
            npLeft.SetBackgroundDrawable(gBG.getGradienBGCurved("#342e2d", "#342e2d", gBG.ToPBottom, cornerRadius));
           
            return view;
        }
        /// <summary>
        /// Returns the record itself, since GetItem yields only the position; a position outside
        /// the list throws ArgumentOutOfRangeException.
        /// </summary>
        public numberPlateViewList GetItemAtPosition(int position)
        {
            return items[position];
        }
    }
}
