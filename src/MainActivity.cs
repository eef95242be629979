using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using aldevo.Fragments;

namespace aldevo
{
    [Activity(Label = "AldeVo", Theme = "@style/AppTheme")]
    public class MainActivity : AppCompatActivity, MainActivity.IInteractWithFragment
    {
        public interface IInteractWithFragment
        {
            void OnProfileStorage();
            void OnContactUsCall(string number);
        }

        BottomNavigationView bottomNavigation;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Main);
            bottomNavigation = FindViewById<BottomNavigationView>(Resource.Id.bottom_navigation);
            bottomNavigation.InflateMenu(Resource.Menu.bottom_navigation_main);
            bottomNavigation.NavigationItemSelected += BottomNavigation_NavigationItemSelected;
            LoadFragment(new HomeFrg(this), HomeFrg.TAG);
        }

        private void BottomNavigation_NavigationItemSelected(object sender, BottomNavigationView.NavigationItemSelectedEventArgs e)
        {
            switch (e.Item.ItemId)
            {
                case Resource.Id.home:
                    LoadFragment(new HomeFrg(this), HomeFrg.TAG);
                    break;
                case Resource.Id.menu_mall:
                    LoadFragment(new MallFrg(this), MallFrg.TAG);
                    break;
                case Resource.Id.menu_market:
                    LoadFragment(new MarketFrg(this), MarketFrg.TAG);
                    break;
                case Resource.Id.menu_1Buy:
                    LoadFragment(new OneBuyFrg(this), OneBuyFrg.TAG);
                    break;
                case Resource.Id.menu_user:
                    LoadFragment(new UserFrg(this), UserFrg.TAG);
                    break;
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.action_menu, menu);
            return true;
        }

        /// <summary>The options menu opens the functions hub.</summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.FUNCTION)
                StartActivity(new Intent(this, typeof(functionsActivities.UtilityActivity)));
            return base.OnOptionsItemSelected(item);
        }

        private void LoadFragment(Android.Support.V4.App.Fragment fragment, string tag)
        {
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_container, fragment, tag).Commit();
        }

        public void OnProfileStorage()
        {
            ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.WriteExternalStorage, Manifest.Permission.ReadExternalStorage }, 1);
        }

        /// <summary>
        /// The page asks for a call with "call(NUMBER)"; the dialer opens with that number.
        /// </summary>
        public void OnContactUsCall(string number)
        {
            var uri = Android.Net.Uri.Parse("tel:" + number.Split('(')[1].Replace(")", ""));
            StartActivity(new Intent(Intent.ActionDial, uri));
        }
    }
}
