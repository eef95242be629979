using Android.Content;
using Android.Util;
using Android.Widget;

namespace aldevo.Adapters
{
    public class SquareImageView: ImageView
    {
        public SquareImageView(Context context, IAttributeSet atrs) : base(context, atrs)
        {
        }

        public SquareImageView(Context context, IAttributeSet atrs, int defStyle) : base(context, atrs, defStyle)
        {
        }

        /// <summary>
        /// The height is set to the width the base ImageView measured, so the view is square.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            SetMeasuredDimension(MeasuredWidth, MeasuredWidth);
        }
    }
}
