// Stands in for the support library's RecyclerView (Android.Support.V7.Widget): rows are built through the app's adapter whenever its data is set or changes.
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;

        public RecyclerView(Context context) : base(context) { }

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null) this.adapter.Attached = null;
            this.adapter = adapter;
            if (adapter != null) adapter.Attached = this;
            Rebuild();
        }

        public void SetLayoutManager(LayoutManager layout) { }

        internal override bool ListsRows => true;

        /// <summary>Device `item ID N`: taps row N.</summary>
        internal override bool SelectItem(int position)
        {
            if (position < 0 || position >= ChildCount) return false;
            GetChildAt(position).PerformClick();
            return true;
        }

        internal void Rebuild()
        {
            foreach (var c in Children.ToList()) RemoveView(c);
            for (int i = 0; adapter != null && i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.LayoutPosition = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal RecyclerView Attached;

            public abstract int ItemCount { get; }
            public virtual int GetItemViewType(int position) => 0;
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public void NotifyDataSetChanged() => Attached?.Rebuild();
            public void NotifyItemRemoved(int position) => Attached?.Rebuild();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            public View ItemView { get; }
            public int LayoutPosition { get; internal set; }
        }

        public abstract class LayoutManager : Java.Lang.Object { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }
}
