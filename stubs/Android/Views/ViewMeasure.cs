// Stands in for android.view.View's measuring: the size a view takes from its measure specs.
namespace Android.Views
{
    public partial class View
    {
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(widthMeasureSpec & 0x3FFFFFFF, heightMeasureSpec & 0x3FFFFFFF);

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }
    }
}
