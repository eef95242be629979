using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Util;

namespace aldevo.Adapters
{
    /// <summary>
    /// Grid image adapter; the id array is empty, so Count is 0 and GetView is never called for any
    /// row.
    /// </summary>
    public class ImageAdapter : BaseAdapter
    {
        Context context;
        int[] thumbIds = { };

        public ImageAdapter(Context c)
        {
            context = c;
        }

        public override int Count
        {
            get { return thumbIds.Length; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            ImageView imageView;
            if (convertView == null)
            {  // if it's not recycled, initialize some attributes
                imageView = new ImageView(context);
                // The 85 by 85 size and the 8 padding are raw pixel values, not dp, so the size on
                // screen depends on the display density.
                imageView.LayoutParameters = new AbsListView.LayoutParams(85, 85);
                imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
                imageView.SetPadding(8, 8, 8, 8);
            }
            else
            {
                // A recycled view already has its size and padding, so only the image is set
                // again.
                imageView = (ImageView)convertView;
            }
            imageView.SetImageResource(thumbIds[position]);
            return imageView;
        }
    }
}
