using Android.App;
using Android.OS;

namespace aldevo
{
    /// <summary>
    /// Started after a push is stored: it brings the app back to the front and closes.
    /// </summary>
    [Activity(Label = "ResumeActivity", NoHistory = true)]
    public class ResumeActivity : Android.Support.V7.App.AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Finish();
        }
    }
}
