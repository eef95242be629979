// Stands in for the support library's RecyclerView (Android.Support.V7.Widget): rows are made and bound through the app's adapter on the layout pass after the adapter is set or its data changes.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        LayoutManager layout;
        bool layoutRequested;

        public RecyclerView(Context context) : base(context) { }

        public void SetLayoutManager(LayoutManager layout) { this.layout = layout; RequestLayout(); }
        /// <summary>Rows appear at once: nothing is animated.</summary>
        public void SetItemAnimator(ItemAnimator animator) { }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter?.Views.Remove(this);
            this.adapter = adapter;
            adapter?.Views.Add(this);
            RequestLayout();
        }

        public bool HasFixedSize { get; set; }

        /// <summary>As Android's requestLayout: the rows are laid out once, on the looper after the caller returns.</summary>
        internal void RequestLayout()
        {
            if (layoutRequested) return;
            layoutRequested = true;
            MainThread.Post(() => { layoutRequested = false; Build(); });
        }

        /// <summary>The layout pass: one holder per position, bound in order (nothing is laid out without a layout manager).</summary>
        void Build()
        {
            foreach (var c in Children.ToList()) RemoveView(c);
            if (adapter == null || layout == null) return;
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.LayoutPosition = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        internal override bool ListsRows => true;

        internal override bool SelectItem(int position)
        {
            if (position < 0 || position >= ChildCount) return false;
            GetChildAt(position).PerformClick();
            return true;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Views = new List<RecyclerView>();

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged() { foreach (var v in Views.ToList()) v.RequestLayout(); }
            public void NotifyItemRemoved(int position) => NotifyDataSetChanged();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }

            public View ItemView { get; }
            public int LayoutPosition { get; internal set; } = -1;
            public int Position => LayoutPosition;
        }

        public abstract class LayoutManager : Java.Lang.Object { }

        public abstract class ItemAnimator : Java.Lang.Object { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }
        public int SpanCount { get; }
    }

    public class DefaultItemAnimator : RecyclerView.ItemAnimator { }
}
