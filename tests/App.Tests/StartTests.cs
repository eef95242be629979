using Xunit;

namespace App.Tests;

public class StartTests : AppTest
{
    [Fact]
    public void ActivationRefusesEveryCode()
    {
        using var p = NewPhone();
        Assert.StartsWith("Activation", p.Start());
        Assert.Contains("error=\"Activation Code is required.\"", p.Do("tap Btn_ActivationCode"));
        p.Do("type ActivationEdit 18431287");
        p.Do("net off");
        Assert.Contains("dialog \"Connection error\"", p.Do("tap Btn_ActivationCode"));
        p.Do("dialog OK");
        p.Do("net on");
        var s = p.Do("tap Btn_ActivationCode");
        Assert.Contains("toast: Please check your Activation code and serial number", s);
        Assert.StartsWith("Activation", s);
    }

    [Fact]
    public void LoginReachesMainOnlyWithTheRightPassword()
    {
        using var p = NewPhone();
        p.Start();
        var s = Login(p, "A1001", "wrong");
        Assert.Contains("toast: Login failed, Please Check your Id and Password", s);
        Assert.StartsWith("LoginMainPage", s);
        s = Login(p, "A1001", "alpha123");
        Assert.StartsWith("MainActivity", s);
        Assert.Contains("web_view  WebView  url=https://portal.example/redirect/index.html", s);
    }

    [Fact]
    public void SuspendedMemberIsRefused()
    {
        using var p = NewPhone();
        p.Start();
        var s = Login(p, "A1003", "delta123");
        Assert.Contains("toast: Login failed, Please activate your account", s);
        Assert.StartsWith("LoginMainPage", s);
    }
}
