/*
 * Describes one number-plate entry and draws a grid cell for it from the customNumberPlatelist1
 * layout. The adapter writes a title and a count in a header row, fills a drawn plate with the
 * number, the Arabic and English letters and an image loaded from a URL, then gives the plate's
 * parts rounded gradient backgrounds built by gradientBG. Corner radius and padding are scaled by
 * the screen density, and the number's horizontal padding is picked from how many characters it
 * has.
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
    /// Plain data record for one grid cell; every field is a string, contentCount included, and is
    /// shown as given.
    /// </summary>
    public class numberPlateList
    {
        public string contentName { get; set; }

        public string contentID { get; set; }

        public string contentImageURL { get; set; }

        public string contentCount { get; set; }

        public string npNumber { get; set; }

        public string npEnAlpha { get; set; }

        public string npArAplha { get; set; }

        public string npOmanImage { get; set; }

    }


    class customNumberPlateGridItem : BaseAdapter
    {
        Activity context;
        List<numberPlateList> items;

        public customNumberPlateGridItem(Activity context, List<numberPlateList> items)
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

            // Device Information
            var metrics = context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels;
            int height = metrics.HeightPixels;
            float scale = context.Resources.DisplayMetrics.Density;
            // Inflated only when the grid offers no recycled cell; every value and background
            // below is set again either way.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.customNumberPlatelist1, null);
            }

            
            TextView txtCarNameItem = view.FindViewById<TextView>(Resource.Id.CarNameItem);
            txtCarNameItem.SetText(item.contentName, TextView.BufferType.Normal);

            TextView txtCarNameItemCount = view.FindViewById<TextView>(Resource.Id.CarNameItemCount);
            txtCarNameItemCount.SetText(item.contentCount, TextView.BufferType.Normal);

            TableLayout tableHeader = view.FindViewById<TableLayout>(Resource.Id.TableLayout1);

            TableRow itemHeader = view.FindViewById<TableRow>(Resource.Id.itemHeaderRow);
            TableRow itemCount = view.FindViewById<TableRow>(Resource.Id.itemCountRow);

            gradientBG gBG = new gradientBG();
            // The header row gets a two-colour gradient from gradientBG using its LeftRight
            // direction value; a new gradientBG is created on each call.
            itemHeader.SetBackgroundDrawable(gBG.getGradienBG("#E3E3E3", "#FFFFFF", gBG.LeftRight));

            // Text Colors
            txtCarNameItem.SetTextColor(Color.ParseColor("#276eb1"));
            txtCarNameItemCount.SetTextColor(Color.ParseColor("#FC0303"));

            // Load Number Plate Data
            TextView txtvwNPNumber = view.FindViewById<TextView>(Resource.Id.npNumber);
            TextView txtvwNPArabic = view.FindViewById<TextView>(Resource.Id.npArabic);
            TextView txtvwNPEnglish = view.FindViewById<TextView>(Resource.Id.npEnglish);
            ImageView imgvwNPOman = view.FindViewById<ImageView>(Resource.Id.imgNPOman);

            txtvwNPNumber.SetText(item.npNumber, TextView.BufferType.Normal);
            txtvwNPArabic.SetText(item.npArAplha, TextView.BufferType.Normal);
            txtvwNPEnglish.SetText(item.npEnAlpha, TextView.BufferType.Normal);

            imgvwNPOman.SetUrlDrawable(item.npOmanImage);

            // Root Container
            LinearLayout rootcontainer = view.FindViewById<LinearLayout>(Resource.Id.customView);

            LinearLayout npRight = view.FindViewById<LinearLayout>(Resource.Id.npRightContainer);
            LinearLayout npLeft = view.FindViewById<LinearLayout>(Resource.Id.npLeftContainer);

            // Half of 5 density-scaled pixels: at density 2.0 the radius is 5 * 2 * 0.5 = 5 px, at
            // density 3.0 it is 7.5 px.
            float cornerRadius = 5 * scale * 0.5f;

            // The right part and the root share one gold gradient; the left part passes the same
            // colour for both ends, which gives a flat dark fill with the same rounded corners.
            npRight.SetBackgroundDrawable(gBG.getGradienBGCurved("#dba422", "#d39903", gBG.ToPBottom, cornerRadius));
            rootcontainer.SetBackgroundDrawable(gBG.getGradienBGCurved("#dba422", "#d39903", gBG.ToPBottom, cornerRadius));
            npLeft.SetBackgroundDrawable(gBG.getGradienBGCurved("#342e2d", "#342e2d", gBG.ToPBottom, cornerRadius));


            // Base padding units in pixels, truncated by the int cast: at density 2.0 textviewX is
            // 10 and textviewY is 5; at density 1.5, 10 * 1.5 * 0.5 = 7.5 becomes 7.
            int textviewX = (int)(10 * scale * 0.5f);
            int textviewY = (int)(5 * scale * 0.5f);


            // Length is read from the TextView after SetText, so it counts the characters shown.
            // At density 2.0 one character gets 50 px on each side, two get 40, three 30, four 20
            // on the left and 10 on the right, and five 10 each. Any other length skips
            // SetPadding, so the view keeps whatever padding it already had, including that left
            // by a recycled cell.
            if (txtvwNPNumber.Text.Length == 1)
            {
                txtvwNPNumber.SetPadding(textviewX * 5, textviewY, textviewX * 5, textviewY);
            }
            else if (txtvwNPNumber.Text.Length == 2)
            {
                txtvwNPNumber.SetPadding(textviewX * 4, textviewY, textviewX * 4, textviewY);
            }
            else if (txtvwNPNumber.Text.Length == 3)
            {
                txtvwNPNumber.SetPadding(textviewX * 3, textviewY, textviewX * 3, textviewY);
            }
            else if (txtvwNPNumber.Text.Length == 4)
            {
                txtvwNPNumber.SetPadding(textviewX * 2, textviewY, textviewX, textviewY);
            }
            else if (txtvwNPNumber.Text.Length == 5)
            {
                txtvwNPNumber.SetPadding(textviewX, textviewY, textviewX, textviewY);
            }

            return view;
        }
        /// <summary>
        /// Returns the record itself, since GetItem yields only the position; a position outside
        /// the list throws ArgumentOutOfRangeException.
        /// </summary>
        public numberPlateList GetItemAtPosition(int position)
        {
            return items[position];
        }
        
    }
}
