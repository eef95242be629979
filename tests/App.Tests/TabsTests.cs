using Android.Host;
using Device;
using Xunit;

namespace App.Tests;

/// <summary>Issue 3: the Main tabs, their page commands and the Profile screen.</summary>
public class TabsTests : AppTest
{
    static Phone Member(string code = "A1001", string pass = "alpha123")
    {
        var p = NewPhone();
        p.Start();
        p.Do("start LoginMainPage");
        p.Do("type usernameEdit " + code);
        p.Do("type passowrdEdit " + pass);
        Assert.Contains("MainActivity", p.Do("tap LoginBtn"));
        return p;
    }

    static Phone Guest()
    {
        var p = NewPhone();
        p.Start();
        p.Do("start MainActivity");
        return p;
    }

    [Fact]
    public void HomeLoadsRefreshesAndGoesOffline()
    {
        using var p = Member();
        Assert.Contains("web_view  WebView  url=https://portal.example/redirect/index.html", p.Do("screen"));
        p.Do("net off");
        var off = p.Do("page https://portal.example/redirect/index.html");
        Assert.Contains("connection  LinearLayout", off);
        Assert.DoesNotContain("web_view", off);
        p.Do("net on");
        var on = p.Do("tap refresh_btn");
        Assert.Contains("web_view  WebView", on);
        Assert.DoesNotContain("connection", on);
    }

    [Fact]
    public void MallCarriesMemberAndOpensProductPage()
    {
        using var p = Member();
        Assert.Contains("index.aspx?id=A1001&password=alpha123&whitelabelid=aldevo", p.Do("menu menu_mall"));
        Assert.Contains("url=https://www.shop-portal.example/meldetia_catalog4_aldevo/s.aspx?id=A1001&password=alpha123&mid=123456&rid=null",
            p.Do("console open browser mid=123456"));
    }

    [Fact]
    public void MarketCarriesEncryptedEmailAndShowsOfflinePanel()
    {
        using var p = Member();
        var url = "url=https://market.example/shop?username=" + aldevo.Util.Encrypt.EncryptAldeVo("aisyah@mail.example");
        Assert.Contains(url, p.Do("menu menu_market"));
        p.Do("net off");
        var off = p.Do("page https://market.example/shop");
        Assert.Contains("conLinear  LinearLayout", off);
        Assert.DoesNotContain("swipeRefreshWebView2", off);
    }

    [Fact]
    public void OneBuyCarriesMemberAndDeviceId()
    {
        using var p = Member();
        Assert.Contains("landing.aspx?userid=A1001&password=alpha123&device=" + Host.DeviceId + "&whitelabelid=aldevo", p.Do("menu menu_1Buy"));
    }

    [Fact]
    public void GuestGetsPublicPagesAndGuestHeader()
    {
        using var p = Guest();
        Assert.Contains("url=https://www.shop-portal.example/meldetia_catalog3_aldevo/apps/index.aspx\n", p.Do("menu menu_mall"));
        Assert.Contains("NotLoginLinear  LinearLayout", p.Do("menu menu_market"));
        Assert.Contains("url=http://catalog-portal.example/meldetia_catalog4_aldevo/s.aspx", p.Do("menu menu_1Buy"));
        var user = p.Do("menu menu_user");
        Assert.Contains("tv_member_code  TextView  \"GUEST\"", user);
        Assert.Contains("LoginMainUO", p.Do("tap button_signin"));
    }

    [Fact]
    public void TabShareShowsDialogThenIntentOrFallback()
    {
        using var p = Member();
        Assert.Contains("toast: Please installed WhatsApp", p.Do("console whatsapp"));
        p.Do("install com.whatsapp");
        Assert.Contains("dialog \"Share\"", p.Do("console whatsapp"));
        Assert.Contains("intent: SEND type=text/plain package=com.whatsapp", p.Do("dialog Share"));
        p.Do("console facebook");
        Assert.Contains("intent: VIEW http://www.facebook.com", p.Do("dialog Share"));
        Assert.Equal("https://portal.example/redirect/index.html_b_sh", Host.Clipboard);
    }

    [Fact]
    public void MessengerAloneOpensFacebookApp()
    {
        using var p = Member();
        p.Do("menu menu_1Buy");
        p.Do("install com.facebook.orca");
        p.Do("console facebook");
        Assert.Contains("intent: VIEW fb://page", p.Do("dialog Share"));
    }

    [Fact]
    public void UserHeaderAndPageCommands()
    {
        using var p = Member();
        var user = p.Do("menu menu_user");
        Assert.Contains("tv_member_name  TextView  \"Aisyah\"", user);
        Assert.Contains("tv_userfragementcompany  TextView  \"Rahman Trading\"", user);
        Assert.Contains("tv_member_type  TextView  \"GOLD\"", user);
        Assert.Contains("iv_profile  ImageView  image=png", user);
        Assert.Contains("intent: DIAL tel:0312345678", p.Do("console call(0312345678)"));
        Assert.Contains("intent: SEND type=message/rfc822 android.intent.extra.EMAIL=a@b.example", p.Do("console email(a@b.example)"));
        p.Do("install com.google.android.apps.maps");
        Assert.Contains("intent: VIEW geo:0,0?q=Shah Alam", p.Do("console map(Shah Alam)"));
        Assert.Contains("dialog \"Share\"", p.Do("console sms(join me)"));
        Assert.Contains("intent: SENDTO smsto: sms_body=join me", p.Do("dialog Share"));
    }

    [Fact]
    public void UserTwitterCopiesShareText()
    {
        using var p = Member();
        p.Do("menu menu_user");
        p.Do("install com.twitter.android");
        p.Do("console twitter(join me)");
        Assert.Equal("join me", Host.Clipboard);
        Assert.Contains("intent: VIEW twitter://post?message=join me", p.Do("dialog Share"));
    }

    [Fact]
    public void UserMemberWithoutLevelShowsMember()
    {
        using var p = Member("M2001", "charlie123");
        var user = p.Do("menu menu_user");
        Assert.Contains("tv_member_type  TextView  \"MEMBER\"", user);
        Assert.Contains("tv_userfragementcompany  TextView  \"Northwind HUB\"", user);
    }

    [Fact]
    public void UserFileInputHandsChosenImageToPage()
    {
        using var p = Member();
        p.Do("menu menu_user");
        Assert.Contains("GET_CONTENT type=image/*", p.Do("tap webviewMain"));
        Assert.Contains("files=content://media/7", p.Do("result ok content://media/7"));
        p.Do("deny android.permission.WRITE_EXTERNAL_STORAGE");
        var asked = p.Do("tap webviewMain");
        Assert.Contains("permission request: android.permission.WRITE_EXTERNAL_STORAGE", asked);
        Assert.DoesNotContain("GET_CONTENT", asked);
    }

    [Fact]
    public void LogoutShowsGuestHeader()
    {
        using var p = Member();
        p.Do("menu menu_user");
        p.Do("tap btnlogout");
        var user = p.Do("menu menu_user");
        Assert.Contains("tv_member_code  TextView  \"GUEST\"", user);
        Assert.Contains("button_signin  Button", user);
    }

    [Fact]
    public void ProfileForMemberDialsAndTakesImage()
    {
        using var p = Member();
        var profile = p.Do("start UserProfile");
        Assert.Contains("tvMemberCode  TextView  \"A1001\"", profile);
        Assert.Contains("intent: DIAL tel:0311", p.Do("console call(0311)"));
        p.Do("tap webviewMain");
        Assert.Contains("files=content://media/2", p.Do("result ok content://media/2"));
    }

    [Fact]
    public void ProfileForGuestShowsSignIn()
    {
        using var p = Guest();
        var profile = p.Do("start UserProfile");
        Assert.Contains("tvMemberCode  TextView  \"GUEST\"", profile);
        Assert.Contains("LoginMainUO", p.Do("tap buttonLogin"));
    }

    [Fact]
    public void OneBuyGoesOverHttpsAndLogsNoPassword()
    {
        using var p = Member();
        var log = new StringWriter();
        Console.SetOut(log);
        Assert.Contains("url=https://www.catalog-portal.example/meldetia_catalog3_aldevo/landing.aspx?userid=A1001&password=alpha123&device=", p.Do("menu menu_1Buy"));
        p.Do("console hello");
        Assert.Contains("WebView URL : https://www.catalog-portal.example/meldetia_catalog3_aldevo/landing.aspx", log.ToString());
        Assert.DoesNotContain("alpha123", log.ToString());
    }

    [Fact]
    public void MallAndOneBuyCarryAPasswordWithSignsIntact()
    {
        using var p = Member();
        Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit().PutString("MemberPass", "pa&ss #1+2").Commit();
        Assert.Contains("index.aspx?id=A1001&password=pa%26ss%20%231%2B2&whitelabelid=aldevo", p.Do("menu menu_mall"));
        Assert.Contains("s.aspx?id=A1001&password=pa%26ss%20%231%2B2&mid=654321&rid=null", p.Do("console open browser mid=654321"));
        Assert.Contains("landing.aspx?userid=A1001&password=pa%26ss%20%231%2B2&device=", p.Do("menu menu_1Buy"));
    }

    [Fact]
    public void MallBrowserMessageWithShortOrNoMid()
    {
        using var p = Member();
        p.Do("menu menu_mall");
        var none = p.Do("console browser ready");
        Assert.DoesNotContain("exception", none);
        Assert.Contains("url=https://www.shop-portal.example/meldetia_catalog3_aldevo/apps/index.aspx?id=A1001", none);
        var shortMid = p.Do("console open browser mid=12");
        Assert.DoesNotContain("exception", shortMid);
        Assert.Contains("s.aspx?id=A1001&password=alpha123&mid=12&rid=null", shortMid);
    }

    [Theory]
    [InlineData("home", "whatsapp")]
    [InlineData("menu_mall", "whatsapp")]
    [InlineData("menu_market", "whatsapp")]
    [InlineData("menu_1Buy", "whatsapp")]
    [InlineData("menu_user", "whatsapp(join me)")]
    public void ShareThatNoAppTakesShowsToast(string tab, string message)
    {
        using var p = Member();
        p.Do("menu " + tab);
        p.Do("install com.whatsapp");
        Assert.Contains("dialog \"Share\"", p.Do("console " + message));
        Host.InstalledApps.Remove("com.whatsapp");
        var s = p.Do("dialog Share");
        Assert.DoesNotContain("exception", s);
        Assert.Contains("toast: Sorry something went wrong | Please try again", s);
    }

    [Fact]
    public void UserTabOfflineShowsHeaderAndConnectionPanel()
    {
        using var p = Member();
        p.Do("net off");
        var user = p.Do("menu menu_user");
        Assert.DoesNotContain("exception", user);
        Assert.Contains("tv_member_code  TextView  \"A1001\"", user);
        Assert.Contains("Connectionlinear  LinearLayout", user);
    }

    [Fact]
    public void UserFileInputCancelTellsThePageAndOpensAgain()
    {
        using var p = Member();
        p.Do("menu menu_user");
        p.Do("tap webviewMain");
        Assert.Contains("files=none", p.Do("result cancel"));
        Assert.Contains("GET_CONTENT type=image/*", p.Do("tap webviewMain"));
        Assert.Contains("files=content://media/9", p.Do("result ok content://media/9"));
        p.Do("deny android.permission.WRITE_EXTERNAL_STORAGE");
        Assert.Contains("files=none", p.Do("tap webviewMain"));
    }

    [Fact]
    public void UserMapWithoutMapsAppShowsToast()
    {
        using var p = Member();
        p.Do("menu menu_user");
        var s = p.Do("console map(Shah Alam)");
        Assert.DoesNotContain("exception", s);
        Assert.Contains("toast: Not Installed", s);
    }
}
