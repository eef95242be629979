// Stands in for android.view.View and ViewGroup: a view tree with ids, visibility, enabled state, clicks and the state the device prints.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public const int NoId = -1;

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; } = NoId;
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool SoundEffectsEnabled { get; set; } = true;
        public ScrollbarStyles ScrollBarStyle { get; set; }
        public bool ScrollbarFadingEnabled { get; set; } = true;
        public LayerType LayerType { get; private set; }
        int scrollX, scrollY;
        /// <summary>A scroll that moves the view tells the scroll listeners of its tree observer.</summary>
        public int ScrollX { get => scrollX; set { if (scrollX != value) { scrollX = value; Scrolled(); } } }
        public int ScrollY { get => scrollY; set { if (scrollY != value) { scrollY = value; Scrolled(); } } }
        void Scrolled() { foreach (var l in ViewTreeObserver.ScrollListeners.ToList()) l.OnScrollChanged(); }
        public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver();

        public event EventHandler Click;

        public Java.Lang.Object LayoutParameters { get; set; }
        public int[] Padding { get; private set; } = new int[4];
        public void SetPadding(int left, int top, int right, int bottom) => Padding = new[] { left, top, right, bottom };

        public void SetBackgroundResource(int resid) => BackgroundName = Host.Res.Name("Drawable", resid);
        internal string BackgroundName;

        /// <summary>A tap: clickable views raise Click (a disabled one does nothing).</summary>
        public virtual bool PerformClick()
        {
            if (!Enabled || Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        public void PlaySoundEffect(SoundEffects soundConstant) { }

        public Android.Graphics.Drawables.Drawable Background { get; set; }
        public void SetBackgroundColor(Android.Graphics.Color color) => Background = new Android.Graphics.Drawables.ColorDrawable(color);

        public void SetLayerType(LayerType layerType, Android.Graphics.Paint paint) => LayerType = layerType;

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public View FindViewById(int id) => id == NoId ? null : Tree().FirstOrDefault(v => v.Id == id);

        /// <summary>This view and all views under it, in layout order.</summary>
        public IEnumerable<View> Tree()
        {
            yield return this;
            if (this is ViewGroup g)
                foreach (var c in g.Children.ToList())
                    foreach (var v in c.Tree()) yield return v;
        }

        /// <summary>Shown: it and every parent are Visible.</summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown);

        /// <summary>The state the device prints after the view's id and type.</summary>
        public virtual string Describe() => ((Enabled ? "" : "disabled") + (Background is Android.Graphics.Drawables.ColorDrawable { Color: var c } ? " bg=" + c : "")).Trim();

        /// <summary>Lists (ListView, GridView, Spinner, RecyclerView) show their children as rows #0, #1...</summary>
        internal virtual bool ListsRows => false;

        /// <summary>Device `item ID N`: a list picks row N; false when it has none (or is no list).</summary>
        internal virtual bool SelectItem(int position) => false;

        /// <summary>Takes one attribute of a layout element (android:id, android:visibility...).</summary>
        internal virtual void SetAttr(string name, string value)
        {
            switch (name)
            {
                case "id": Id = Host.Res.Ref("Id", value); break;
                case "visibility": Visibility = Enum.Parse<ViewStates>(value, true); break;
                case "enabled": Enabled = value == "true"; break;
            }
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => Children[index];

        public void AddView(View child)
        {
            child.Parent?.RemoveView(child);
            Children.Add(child);
            child.Parent = this;
        }

        public void RemoveView(View child)
        {
            if (Children.Remove(child)) child.Parent = null;
        }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        internal readonly List<IOnScrollChangedListener> ScrollListeners = new List<IOnScrollChangedListener>();

        public void AddOnScrollChangedListener(IOnScrollChangedListener listener) => ScrollListeners.Add(listener);

        public interface IOnScrollChangedListener
        {
            void OnScrollChanged();
        }
    }

    public enum ViewStates { Visible = 0, Gone = 8 }
    public enum ScrollbarStyles { InsideOverlay = 0, OutsideOverlay = 0x2000000, OutsideInset = 0x3000000 }
    public enum LayerType { Software = 1, Hardware = 2 }
    public enum SoundEffects { Click = 0 }

    public class WindowManagerBadTokenException : Java.Lang.Exception
    {
        public WindowManagerBadTokenException(string message) : base(message) { }
    }
}
