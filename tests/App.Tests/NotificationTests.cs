using aldevo.Sqlite;
using Device;
using Xunit;

namespace App.Tests;

public class NotificationTests : AppTest
{
    const string Promo = "push {\"Title\":\"Promo week\",\"Body\":\"All week\",\"NSCode\":7,\"Type\":\"News\"}";

    /// <summary>The app stores a push without waiting: wait until STORED unread ones are in its database.</summary>
    static void Push(Phone p, string push, int stored)
    {
        p.Do(push);
        Assert.True(SpinWait.SpinUntil(() => new RepositorySqlTBConn().COuntNotification() == stored, 5000));
    }

    [Fact]
    public void TheBellListsTheStoredNotificationsUnderTheWelcomeRow()
    {
        using var p = NewPhone();
        p.Start();
        Login(p, "A1001", "alpha123");
        Assert.Contains("NoNotificationFound  LinearLayout", p.Do("tap notify_icon"));
        p.Do("back");
        Push(p, Promo, 1);
        Push(p, "push {\"Title\":\"Stock arrived\",\"Body\":\"Ten units\",\"NSCode\":8,\"Type\":\"Alert\"}", 2);
        var s = p.Do("menu menu_mall") + p.Do("tap notify_icon");
        Assert.Contains("notTitle  TextView  \"Promo week\" bold", s);
        Assert.Contains("animation_view  ImageView  image=Not_bell\n      notTitle  TextView  \"Stock arrived\" bold", s);
        Assert.DoesNotContain("NoNotificationFound", s);
        Assert.StartsWith("LatestNotification", p.Do("item LatestRecyclerID 0"));
    }

    [Fact]
    public void ARowOpensItsViewerAndShowsAsReadAfterwards()
    {
        using var p = NewPhone();
        p.Start();
        Login(p, "A1001", "alpha123");
        Push(p, Promo, 1);
        p.Do("tap notify_icon");
        Assert.StartsWith("NotificationViewer \"Promo week\"", p.Do("item RecyclerID 0"));
        Assert.Contains("notTitle  TextView  \"Promo week\"\n", p.Do("back"));
    }
}
