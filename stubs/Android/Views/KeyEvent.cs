// Stands in for android.view.KeyEvent and Keycode: the device's `back` is a Back key press.
namespace Android.Views
{
    public enum Keycode { Back = 4, Del = 67 }
    public enum KeyEventActions { Down = 0, Up = 1 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }
}
