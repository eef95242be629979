using Android.Content;
using Android.Preferences;
using Xunit;

namespace App.Tests;

public class RegistrationTests : AppTest
{
    const string Form = "start Verification UserCodeMember={0} NewAgentNameEdit=Nora passwordET=nora123 NewAgentPhoneEdit={1}";

    static ISharedPreferences Prefs() => PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

    static string Api(string path) => new HttpClient().GetStringAsync(Environment.GetEnvironmentVariable("API_SERVER") + path).Result;

    [Fact]
    public void RightCodeRegistersTheAgentAndLogsIn()
    {
        using var p = NewPhone();
        p.Start();
        p.Do(string.Format(Form, "N3001", "01155556666"));
        p.Do("type codeET 482913");
        Assert.DoesNotContain("Verification", p.Do("tap sendverifybt"));
        Assert.Equal("N3001", Prefs().GetString("MemberID", ""));
        Assert.Equal("nora123", Prefs().GetString("MemberPass", ""));
        Assert.True(Prefs().GetBoolean("MLoggedIn", false));
        Assert.Contains("\"MemberName\":\"Nora\"", Api("/member_ws/api/Member/CheckExistedMember?Mobile_MemberCode=N3001"));
        Assert.Contains("toast: Login failed, Please activate your account", Login(p, "N3001", "nora123"));
    }

    [Fact]
    public void ExpiredUnknownAndEmptyCodesAreRefused()
    {
        using var p = NewPhone();
        p.Start();
        p.Do(string.Format(Form, "N3002", "01177778888"));
        Assert.Contains("error=\"This field should not be empty.\"", p.Do("tap sendverifybt"));
        p.Do("type codeET 771204");
        var s = p.Do("tap sendverifybt");
        Assert.Contains("toast: Verification Code is Expired.", s);
        Assert.StartsWith("Verification", s);
        p.Do("type codeET 123456");
        Assert.Contains("toast: Verification Code is not Existed.", p.Do("tap sendverifybt"));
        Assert.False(Prefs().GetBoolean("MLoggedIn", false));
    }

    [Fact]
    public void VerificationOfflineShowsTheConnectionDialog()
    {
        using var p = NewPhone();
        p.Start();
        p.Do(string.Format(Form, "N3001", "01155556666"));
        p.Do("type codeET 482913");
        p.Do("net off");
        Assert.Contains("dialog \"Connection error\": Please Check your internet connection", p.Do("tap sendverifybt"));
    }

    [Fact]
    public void RedirectPostsTheAgentAndCloses()
    {
        using var p = NewPhone();
        p.Start();
        p.Do("start RedirectActivity NewAgentNameEdit=Rita NewAgentPhoneEdit=0119990000 NewAgentEmail=rita@mail.example");
        Assert.DoesNotContain("RedirectActivity", p.Do("tap button_redirect"));
        Assert.Contains("\"MemberName\":\"Rita\"", Api("/member_ws/api/Member/CheckExistedMember?Mobile_MemberCode=0119990000"));
    }

    [Fact]
    public void UserLocationSavesTheFixOrShowsNull()
    {
        using var p = NewPhone();
        p.Start();
        Assert.Contains("textLastLocation  TextView  \"NULL\"", p.Do("start UserLocation"));
        p.Do("back");
        p.Do("gps 3.139 101.6869");
        Assert.DoesNotContain("UserLocation", p.Do("start UserLocation"));
        Assert.Equal(3.139, double.Parse(Prefs().GetString("LatitudeStr", "")));
        Assert.Equal(101.6869, double.Parse(Prefs().GetString("LongitudeStr", "")));
    }

    [Fact]
    public void UserLocationWithoutACachedFixWaitsForTheFirstUpdate()
    {
        using var p = NewPhone();
        p.Start();
        Assert.Contains("intent: location settings", p.Do("start UserLocation"));
        p.Do("gps 3.139 101.6869");
        Assert.DoesNotContain("UserLocation", p.Do("result ok"));
        Assert.Equal(101.6869, double.Parse(Prefs().GetString("LongitudeStr", "")));
    }
}
