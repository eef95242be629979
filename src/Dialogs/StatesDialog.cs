using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using aldevo.Adapters;

namespace aldevo.Dialogs
{
    /// <summary>
    /// Dialog for Quick improvement Instant access in actions
    /// </summary>
    public class StatesDialog : DialogFragment
    {


    }
}
