// Stands in for android.widget's AdapterView, Spinner, ArrayAdapter and ListView: a spinner shows its adapter's rows and the selected one; the device's `item ID N` selects row N.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.Widget
{
    public interface ISpinnerAdapter
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal void RaiseItemSelected(View view, int position) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, position));

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;

        public Spinner(Context context) : base(context) { }

        public int SelectedItemPosition { get; private set; } = -1;

        /// <summary>Setting an adapter with rows selects the first one after the layout pass, as Android does.</summary>
        public ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                SelectedItemPosition = -1;
                if (value != null && value.Count > 0) MainThread.Post(() => { if (adapter == value && SelectedItemPosition < 0) Select(0); });
            }
        }

        void Select(int position)
        {
            SelectedItemPosition = position;
            RaiseItemSelected(adapter.GetView(position, null, this), position);
        }

        internal override bool SelectItem(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count) return false;
            Select(position);
            return true;
        }

        string RowText(int position) =>
            adapter.GetView(position, null, this).Tree().OfType<TextView>().FirstOrDefault()?.Text ?? "";

        public override string Describe()
        {
            if (adapter == null) return base.Describe();
            var rows = Enumerable.Range(0, adapter.Count).Select(RowText).ToList();
            var s = (SelectedItemPosition >= 0 ? TextView.Quote(rows[SelectedItemPosition]) + " " : "") + "rows=[" + string.Join("|", rows) + "]";
            return (s + " " + base.Describe()).Trim();
        }
    }

    public class ArrayAdapter : Java.Lang.Object, ISpinnerAdapter
    {
        readonly Context context;
        readonly List<string> items;
        internal int DropDownResource;

        public ArrayAdapter(Context context, int textViewResourceId, IList<string> objects)
        {
            this.context = context;
            items = objects.ToList();
        }

        /// <summary>The rows are the items of the string array resource.</summary>
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter(context, textViewResId, Res.StringArray(textArrayResId)
                ?? throw new Android.Content.Res.Resources.NotFoundException("String array resource ID #0x" + textArrayResId.ToString("x")));

        public void SetDropDownViewResource(int resource) => DropDownResource = resource;

        public int Count => items.Count;

        public View GetView(int position, View convertView, ViewGroup parent) => new TextView(context) { Text = items[position] };
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
    }
}
