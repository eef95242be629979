using Android.App;

namespace aldevo.Login
{
    [Activity(Label = "Login", Theme = "@style/AppTheme")]
    public class LoginMainUO : LoginMainPage
    {
    }
}
