using Android.Content;
using Android.Preferences;
using aldevo.Sqlite;
using Xunit;

namespace App.Tests;

public class PushTests : AppTest
{
    const string News = "push {\"Title\":\"Promo week\",\"SubTitle\":\"Half price tea\",\"Body\":\"All week\",\"NSCode\":7,\"Type\":\"News\"";

    static ISharedPreferences Prefs() => PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

    [Fact]
    public void PushIsStoredNotifiedAndReadWhenOpened()
    {
        using var p = NewPhone();
        p.Start();
        Assert.Contains("notification: Promo week | Half price tea", p.Do(News + "}"));
        Assert.True(SpinWait.SpinUntil(() => new RepositorySqlTBConn().COuntNotification() == 1, 5000)); // the app stores it without waiting
        var s = p.Do("notification");
        Assert.StartsWith("NotificationViewer \"Promo week\"", s);
        Assert.Contains("NotTittleTxt  TextView  \"Half price tea\"", s);
        Assert.Equal(0, new RepositorySqlTBConn().COuntNotification());
    }

    [Fact]
    public void UpdateStockLogsInAgainAndForceUpdateClearsTheMember()
    {
        using var p = NewPhone();
        p.Start();
        Login(p, "A1001", "alpha123");
        new RepositorySqlTBConn().DeleteAgentProfileItem();
        Assert.Contains("toast: ECoool", p.Do("push {\"Title\":\"Stock\",\"Type\":\"UpdateStock\"}"));
        Assert.Equal("A1001", new RepositorySqlTBConn().GetAgentProfileInfo().MemberCode);
        Assert.StartsWith("UpdateApp_New", p.Do("push {\"Title\":\"Update\",\"Type\":\"ForceUpdate\"}"));
        Assert.Null(new RepositorySqlTBConn().GetAgentProfileInfo());
        Assert.True(Prefs().GetBoolean("ForceUpdate", false));
        Assert.False(Prefs().GetBoolean("MLoggedIn", true));
        Assert.Contains("intent: VIEW http://play.google.com/store/apps/details", p.Do("tap BtnUpdate"));
    }

    [Fact]
    public void AlertUpdateOpensTheStoreAndCloses()
    {
        using var p = NewPhone();
        p.Start();
        Assert.StartsWith("AppUpdate_Alert", p.Do("push {\"Title\":\"New\",\"Type\":\"AlertUpdate\"}"));
        Assert.Contains("intent: VIEW http://play.google.com/store/apps/details", p.Do("tap updateBtn"));
        Assert.DoesNotContain("AppUpdate_Alert", p.Do("tap closeBtn"));
    }

    [Fact]
    public void SuspendLogsOutAndAPushWithoutTitleDoesNothing()
    {
        using var p = NewPhone();
        p.Start();
        Login(p, "A1001", "alpha123");
        Assert.StartsWith("MainActivity", p.Do("push {\"Type\":\"Suspend\",\"NSCode\":3}"));
        Assert.StartsWith("LoginMainUO", p.Do("push {\"Title\":\"Bye\",\"Type\":\"Suspend\"}"));
        Assert.False(Prefs().GetBoolean("MLoggedIn", true));
    }

    [Fact]
    public void NotificationViewerUrlShowsThePageOrTheRetryPanel()
    {
        using var p = NewPhone();
        p.Start();
        p.Do(News + ",\"Url\":\"https://portal.example/news/7\"}");
        var s = p.Do("start NotificationViewerURL NSCode=7 Url=https://portal.example/news/7");
        Assert.StartsWith("NotificationViewerURL \"Promo week\"", s);
        Assert.Contains("Webview  WebView  url=https://portal.example/news/7", s);
        Assert.Equal(0, new RepositorySqlTBConn().COuntNotification());
        p.Do("net off");
        s = p.Do("start NotificationViewerURL");
        Assert.Contains("RetryBtn1  Button", s);
        Assert.DoesNotContain("Webview", s);
    }

    [Fact]
    public void NotificationManagementNeedsEveryFieldThenSendsToAll()
    {
        using var p = NewPhone();
        p.Start();
        p.Do("start UtilityActivity");
        Assert.StartsWith("NotificationMngmnt", p.Do("tap NotiClickRelative"));
        p.Do("type NotiTittleETxt Hello");
        var s = p.Do("tap SendNotiBtn");
        Assert.Contains("NotiTittleView  View  bg=black", s);
        Assert.Contains("NotiSubtittleView  View  bg=red", s);
        p.Do("type NotiSubtittleETxt Sub");
        p.Do("type NotiDescETxt Body");
        Assert.Contains("NotiTypeView  View  bg=red", p.Do("tap SendNotiBtn"));
        p.Do("tap radio_Reminder");
        Assert.Contains("toast: Notification has been sent", p.Do("tap SendNotiBtn"));
        using var http = new HttpClient();
        var api = Environment.GetEnvironmentVariable("API_SERVER");
        var code = System.Text.RegularExpressions.Regex.Match(http.PostAsync(api + "/notify_ws/api/SendNotification/SendTemplateNotificationToAllUserAsync",
            new StringContent("{\"Title\":\"x\"}", System.Text.Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result, "\"NSCode\":(\\d+)").Groups[1].Value;
        Assert.Contains("\"Success\":true", http.GetStringAsync(api + "/member_ws/api/NotificationHistory/DeleteNotification?MemberCode=M2001&NotificationID=" + (int.Parse(code) - 1)).Result);
        p.Do("tap UploadImgLinear");
        p.Do("dialog Take Photo");
        Assert.Contains("UploadImg  ImageView  image=jpeg", p.Do("result ok"));
        p.Do("tap UploadImgLinear");
        p.Do("dialog Choose from Library");
        Assert.Contains("image=content://media/external/images/media/7", p.Do("result ok content://media/external/images/media/7"));
        Assert.StartsWith("UtilityActivity", p.Do("menu up"));
    }

    [Fact]
    public void LatestNotificationMenuAndBackGoToMain()
    {
        using var p = NewPhone();
        p.Start();
        var s = p.Do("start LatestNotification");
        Assert.Contains("tv_submessage  TextView  \"Welcome to Horizon Pay!\"", s);
        Assert.StartsWith("MainActivity", p.Do("menu up"));
        p.Do("start LatestNotification");
        Assert.StartsWith("MainActivity", p.Do("back"));
    }

    [Fact]
    public void SmsShowsItsSenderAndTokenRefreshRuns()
    {
        using var p = NewPhone();
        p.Start();
        Assert.Contains("toast: Number : 0123456789Message: Your code is 4321", p.Do("sms 0123456789 Your code is 4321"));
        var log = new StringWriter();
        var err = Console.Error;
        Console.SetError(log);
        try { p.Do("token"); } finally { Console.SetError(err); }
        Assert.Contains("D/MyFirebaseIIDService: FCM token: fcm-", log.ToString());
    }

    [Fact]
    public void APushThatCannotBeReadIsLogged()
    {
        using var p = NewPhone();
        p.Start();
        var log = new StringWriter();
        var err = Console.Error;
        Console.SetError(log);
        try { p.Do("push {\"Title\":\"Promo\",\"NSCode\":\"seven\",\"Type\":\"News\"}"); } finally { Console.SetError(err); }
        Assert.Contains("E/MyFirebaseMsgService: Push message not handled", log.ToString());
        Assert.Equal(0, new RepositorySqlTBConn().COuntNotification());
    }
}
