// Stands in for more of android.view.View (tag, background drawable, focus, key listener, started animations), the soft keyboard and drawables.
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        IOnKeyListener keyListener;

        public object Tag { get; set; }
        public bool IsFocused { get; private set; }
        public bool HasOnClickListeners => Click != null;
        public Android.OS.IBinder WindowToken { get; } = new Android.OS.Binder();

        public void SetBackgroundDrawable(Drawable background) => Background = background;
        public bool RequestFocus() => IsFocused = Enabled;
        public void SetOnKeyListener(IOnKeyListener listener) => keyListener = listener;
        /// <summary>Device `key ID del`: a key press goes to the key listener first; true when it took the key.</summary>
        internal bool DispatchKey(Keycode code) => keyListener?.OnKey(this, code, new KeyEvent(KeyEventActions.Down, code)) == true;

        /// <summary>Nothing moves on this screen: the animation is shown to the device as an event.</summary>
        public void StartAnimation(Android.Views.Animations.Animation animation) => Host.Host.Record($"animation: {animation.Name} on {Host.Res.IdName(Id) ?? GetType().Name}");

        public interface IOnKeyListener
        {
            bool OnKey(View v, Keycode keyCode, KeyEvent e);
        }
    }

    public partial class LayoutInflater
    {
        public static LayoutInflater FromContext(Android.Content.Context context) => From(context);
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }
    public enum HideSoftInputFlags { None = 0 }
    public enum ShowFlags { }

    /// <summary>The soft keyboard: the device types into fields directly, so it only keeps whether it is up.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        static bool shown;
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { var was = shown; shown = false; return was; }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags) => shown = !shown;
    }
}

namespace Android.OS
{
    public interface IBinder { }

    public class Binder : Java.Lang.Object, IBinder { }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Android.Graphics.Color color) { Color = color; }
        public Android.Graphics.Color Color { get; }
    }
}
