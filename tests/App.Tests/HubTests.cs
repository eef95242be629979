using Device;
using Xunit;

namespace App.Tests;

public class HubTests : AppTest
{
    /// <summary>Logged in, the functions hub opened from Main's options menu.</summary>
    static Phone Hub(string code = "A1001", string password = "alpha123", string dir = null)
    {
        var p = dir == null ? NewPhone() : new Phone(dir);
        p.Start();
        Login(p, code, password);
        Assert.StartsWith("UtilityActivity \"Functions\"", p.Do("menu FUNCTION"));
        return p;
    }

    [Theory]
    [InlineData("cardViewIncome", "achievementActivity \"Income\"", "https://portal.example/portal/income.aspx?id=A1001", "back")]
    [InlineData("cardViewBonus", "BounceActivity \"Bonuses\"", "http://portal-app.example/portal/bonus.aspx?id=A1001", "menu up")]
    [InlineData("carViewStockHistory", "StockistHistory \"Stock History\"", "https://portal-cloud.example/app/history.aspx?id=A1001", "menu up")]
    [InlineData("carViewTransaction", "Transaction \"Transaction History\"", "https://portal.example/app/phistory.aspx?id=A1001", "back")]
    [InlineData("TermsCardView", "TermsAndConditions \"Terms and conditions\"", "https://portal.example/app/agreement.aspx", "menu up")]
    [InlineData("cardViewSalesKit", "SalesKit \"Sales material\"", "https://portal.example/app/salesmaterial.aspx", "menu up")]
    [InlineData("cardViewCatalog", "CatalogActivity \"Our Catalog\"", "https://catalog-portal.example/portal/landing.aspx", "back")]
    [InlineData("cardViewRegister", "AgentReg \"AgentReg\"", "https://portal.example/portal/signup.aspx", "back")]
    public void PortalTileShowsTheMembersPageAndGoesBack(string tile, string screen, string url, string leave)
    {
        using var p = Hub();
        var s = p.Do("tap " + tile);
        Assert.StartsWith(screen, s);
        Assert.Contains("url=" + url + "\n", s);
        Assert.StartsWith("UtilityActivity", p.Do(leave));
    }

    [Fact]
    public void OfflinePagesShowTheirErrorViews()
    {
        using var p = Hub();
        p.Do("net off");
        var s = p.Do("tap cardViewCatalog");
        Assert.Contains("toast: Error 001", s);
        Assert.DoesNotContain("webviewMain", s);
        p.Do("back");
        s = p.Do("tap cardViewRegister");
        Assert.Contains("ConnectionLinear  LinearLayout", s);
        Assert.DoesNotContain("webView  WebView", s);
        p.Do("net on");
        s = p.Do("tap tryAgainBtn1");
        Assert.DoesNotContain("ConnectionLinear", s);
        Assert.Contains("webView  WebView  url=https://portal.example/portal/signup.aspx", s);
    }

    [Fact]
    public void CommissionLinkIsDownloadedAndShown_SignUpCompletionOpensMain()
    {
        using var p = Hub();
        Assert.Contains("Commission.aspx?id=A1001", p.Do("tap cardViewCommission"));
        var s = p.Do("page https://agent-portal.example/files/may.pdf");
        Assert.Contains("download: https://agent-portal.example/files/may.pdf -> Download/may.pdf", s);
        Assert.Contains("webviewMain  WebView  url=https://agent-portal.example/files/may.pdf", s);
        p.Do("menu up");
        p.Do("tap cardViewRegister");
        s = p.Do("page https://portal.example/portal/RegisterComplete.aspx");
        Assert.Contains("toast: You have successfully registered!", s);
        Assert.StartsWith("MainActivity", s);
    }

    [Fact]
    public void CatalogBackWalksThePageHistoryFirst()
    {
        using var p = Hub();
        p.Do("tap cardViewCatalog");
        p.Do("page https://catalog-portal.example/portal/item.aspx?id=7");
        var s = p.Do("back");
        Assert.StartsWith("CatalogActivity", s);
        Assert.Contains("url=https://catalog-portal.example/portal/landing.aspx", s);
        Assert.StartsWith("UtilityActivity", p.Do("back"));
    }

    [Fact]
    public void RankListsFourthToFifteenth_SpinnerAndDatePicker()
    {
        using var p = Hub();
        var s = p.Do("tap cardViewRank");
        Assert.Contains("countrytext  TextView  \"4th\"", s);
        Assert.Contains("#11\n      countrytext  TextView  \"15th\"", s);
        Assert.Contains("spinner1  Spinner  \"Mercury\" rows=[Mercury|Venus|Earth|Mars|Jupiter|Saturn|Uranus|Neptune]", s);
        Assert.Contains("spinner1  Spinner  \"Mars\"", p.Do("item spinner1 3"));
        p.Do("tap SearchViewFromTV");
        var day = DateTime.Today.AddDays(30);
        s = p.Do("date " + day.ToString("yyyy-MM-dd"));
        Assert.Contains("SearchViewFromTV  TextView  \"" + day.ToLongDateString() + "\"", s);
    }

    [Fact]
    public void AgreementNeedsTheCheckThenSignsTheVersion()
    {
        var dir = Directory.CreateTempSubdirectory("phone").FullName;
        using var p = Hub(dir: dir);
        p.Do("tap cardViewAgreement");
        var s = p.Do("tap AgreeBtn");
        Assert.Contains("toast: Please Check to Confirm", s);
        Assert.Contains("AgreedCheck  CheckBox  unchecked", s);
        p.Do("tap AgreedCheck");
        s = p.Do("tap AgreeBtn");
        Assert.DoesNotContain("AgreeBtn", s);
        Assert.Contains("\"MemberAgreed\":[\"bool\",true]", string.Concat(Directory.GetFiles(Path.Combine(dir, "shared_prefs")).Select(File.ReadAllText)));
        var login = new HttpClient().GetStringAsync(Environment.GetEnvironmentVariable("API_SERVER")
            + "/agent_ws/api/Login/test?MemberCode=A1001&Password=alpha123&ApkVersion=9").Result;
        Assert.Contains("\"CurrentAgreementVersion\":\"2\"", login);
    }

    [Fact]
    public void BankDetailsShowTheAccountOrSayThereIsNone()
    {
        using (var p = Hub())
        {
            var s = p.Do("tap bankDeitailsbtn");
            Assert.Contains("bankNameTxtv  TextView  \"Maybank\"", s);
            Assert.Contains("holderNameTxtv  TextView  \"Aisyah Rahman\"", s);
            Assert.Contains("AccountNumberTxtv  TextView  \"114012345678\"", s);
            Assert.DoesNotContain("DoneBtn", p.Do("tap DoneBtn"));
        }
        using (var p = Hub("A1002", "bravo123"))
        {
            var s = p.Do("tap bankDeitailsbtn");
            Assert.Contains("toast: There is no bank account details, Call Hq for more information.", s);
            Assert.Contains("bankNameTxtv  TextView  \"\"", s);
        }
    }

    [Fact]
    public void VersionDownloadOpensTheUpdatePageInTheBrowser()
    {
        using var p = Hub();
        p.Do("tap VersionClickRelative");
        Assert.Contains("intent: VIEW https://portal.example/comingsoon/updateversion.aspx", p.Do("tap DownloadLinear"));
    }

    [Fact]
    public void ScannerSettingIsKept()
    {
        using var p = Hub();
        Assert.Contains("radio_zxing  RadioButton  checked", p.Do("tap radio_zxing"));
        p.Do("back");
        var s = p.Do("menu FUNCTION");
        Assert.Contains("radio_zxing  RadioButton  checked", s);
        Assert.Contains("radio_google  RadioButton  unchecked", s);
        s = p.Do("tap radio_google");
        Assert.Contains("radio_zxing  RadioButton  unchecked", s);
    }

    [Fact]
    public void SalesKitAndCommissionLinksToPagesAreShownNotDownloaded()
    {
        using var p = Hub();
        p.Do("tap cardViewSalesKit");
        var s = p.Do("page https://portal.example/app/brochure.aspx");
        Assert.Contains("web  WebView  url=https://portal.example/app/brochure.aspx", s);
        Assert.DoesNotContain("download:", s);
        Assert.Contains("download: https://portal.example/files/kit.pdf -> Download/kit.pdf", p.Do("page https://portal.example/files/kit.pdf"));
        p.Do("menu up");
        p.Do("tap cardViewCommission");
        s = p.Do("page https://agent-portal.example/portal/detail.aspx");
        Assert.Contains("webviewMain  WebView  url=https://agent-portal.example/portal/detail.aspx", s);
        Assert.DoesNotContain("download:", s);
    }

    [Fact]
    public void NotificationPhotoGoesToPictures_SendFailureIsToldNotCrashed()
    {
        using var p = Hub();
        p.Do("tap NotiClickRelative");
        p.Do("tap UploadImgLinear");
        Assert.Matches("intent: android.media.action.IMAGE_CAPTURE output=file://\\S*/sdcard/Pictures/karma_", p.Do("dialog Take Photo"));
        Assert.Contains("UploadImg  ImageView  image=jpeg", p.Do("result ok"));
        p.Do("type NotiTittleETxt Hello");
        p.Do("type NotiSubtittleETxt Sub");
        p.Do("type NotiDescETxt Body");
        p.Do("tap radio_News");
        p.Do("net off");
        var s = p.Do("tap SendNotiBtn");
        Assert.DoesNotContain("exception:", s);
        Assert.Contains("toast: Sorry something went wrong | Please try again", s);
        p.Do("net on");
        s = WithHost(p, Reply("500 Internal Server Error", "Server Error"), "tap SendNotiBtn");
        Assert.DoesNotContain("toast: Notification has been sent", s);
        Assert.Contains("toast: Sorry something went wrong | Please try again", s);
        Assert.Contains("toast: Notification has been sent", p.Do("tap SendNotiBtn"));
    }

    [Fact]
    public void RankDatePickerStartsToday()
    {
        using var p = Hub();
        p.Do("tap cardViewRank");
        p.Do("tap SearchViewFromTV");
        Assert.Contains("SearchViewFromTV  TextView  \"" + DateTime.Today.ToLongDateString() + "\"", p.Do("date 2020-01-01"));
    }

    [Fact]
    public void RedirectFailureKeepsTheScreenWithAToast()
    {
        using var p = NewPhone();
        p.Start();
        p.Do("start RedirectActivity NewAgentNameEdit=Rita NewAgentPhoneEdit=0119990000 NewAgentEmail=rita@mail.example");
        p.Do("net off");
        var s = p.Do("tap button_redirect");
        Assert.DoesNotContain("exception:", s);
        Assert.Contains("toast: Sorry something went wrong | Please try again", s);
        p.Do("net on");
        s = WithHost(p, Reply("502 Bad Gateway", "<html>Bad Gateway</html>"), "tap button_redirect");
        Assert.DoesNotContain("exception:", s);
        Assert.StartsWith("RedirectActivity", s);
        Assert.DoesNotContain("RedirectActivity", p.Do("tap button_redirect"));
    }

    [Fact]
    public void AgreementThatTheServerDidNotRecordKeepsTheDialog()
    {
        var dir = Directory.CreateTempSubdirectory("phone").FullName;
        using var p = Hub(dir: dir);
        p.Do("tap cardViewAgreement");
        p.Do("tap AgreedCheck");
        p.Do("net off");
        var s = p.Do("tap AgreeBtn");
        Assert.Contains("toast: Connection Timeout LG03", s);
        Assert.Contains("AgreeBtn", s);
        Assert.Contains("webview  WebView", s);
        Assert.DoesNotContain("MemberAgreed", string.Concat(Directory.GetFiles(Path.Combine(dir, "shared_prefs")).Select(File.ReadAllText)));
        p.Do("net on");
        Assert.DoesNotContain("AgreeBtn", p.Do("tap AgreeBtn"));
        Assert.Contains("\"MemberAgreed\":[\"bool\",true]", string.Concat(Directory.GetFiles(Path.Combine(dir, "shared_prefs")).Select(File.ReadAllText)));
    }

    [Fact]
    public void BankDetailsAndAgreementTellAnAnswerThatIsNotJson()
    {
        using var p = Hub();
        var s = WithHost(p, Page, "tap bankDeitailsbtn");
        Assert.DoesNotContain("exception:", s);
        Assert.Contains("toast: Error...!!!", s);
        Assert.Contains("bankNameTxtv  TextView  \"\"", s);
        p.Do("tap DoneBtn");
        p.Do("tap cardViewAgreement");
        p.Do("tap AgreedCheck");
        s = WithHost(p, Page, "tap AgreeBtn");
        Assert.DoesNotContain("exception:", s);
        Assert.Contains("toast: failed, Please try again", s);
        Assert.Contains("AgreeBtn", s);
    }

    [Fact]
    public void TermsTransactionAndSalesKitPagesRunTheirOwnClientOffline()
    {
        using var p = Hub();
        p.Do("net off");
        foreach (var tile in new[] { "TermsCardView", "carViewTransaction", "cardViewSalesKit" })
        {
            var s = p.Do("tap " + tile);
            Assert.Contains("toast: Error 001", s);
            Assert.DoesNotContain("web  WebView", s);
            p.Do("menu up");
        }
    }

    [Fact]
    public void ProfileMapWithoutTheMapsAppIsToldNotCrashed()
    {
        using var p = NewPhone();
        p.Start();
        Login(p, "A1001", "alpha123");
        p.Do("start UserProfile");
        var s = p.Do("console map(Main St)");
        Assert.DoesNotContain("exception:", s);
        Assert.Contains("toast: Sorry something went wrong | Please try again", s);
        p.Do("install com.google.android.apps.maps");
        Assert.Contains("intent: VIEW geo:0,0?q=Main St package=com.google.android.apps.maps", p.Do("console map(Main St)"));
    }
}
