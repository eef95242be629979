// Stands in for Xamarin's Android.Widget.BaseAdapter<T>: a BaseAdapter whose rows have typed items.
namespace Android.Widget
{
    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
    }
}
