using System.Net;
using System.Net.Sockets;
using Device;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace App.Tests;

/// <summary>Point of sale. Sales move the seeded stock, so each test has a server of its own with a fresh seed.</summary>
public class PosTests : AppTest, IDisposable
{
    readonly string shared = Environment.GetEnvironmentVariable("API_SERVER");
    readonly WebApplication server;
    readonly string url;

    public PosTests()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = Server.ReplacementServer.Start(url);
        Environment.SetEnvironmentVariable("API_SERVER", url);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("API_SERVER", shared);
        server.StopAsync().Wait();
    }

    static Phone Pos(string code = "A1001", string password = "alpha123")
    {
        var p = NewPhone();
        p.Start();
        Login(p, code, password);
        p.Do("start PosTabHost");
        return p;
    }

    string ServerStock(string agent) => new HttpClient().GetStringAsync(url + "/Api/ProductSerial/LoadAgentCurrentSerial?AgentCode=" + agent).Result;

    static string Add(Phone p, string serial)
    {
        p.Do("type AddItemETxt " + serial);
        return p.Do("tap AddItemBtn");
    }

    [Fact]
    public void SyncDownloadsTheAgentsStockAndOpensThePosTabs()
    {
        using var p = NewPhone();
        p.Start();
        Login(p, "A1002", "bravo123");
        p.Do("start UtilityActivity");
        p.Do("tap cardviewPos");
        Assert.Contains("toast: Error B2: No Items for this agent", p.Do("tap ViewItemsBtn"));
        p.Do("back");
        Login(p, "A1001", "alpha123");
        p.Do("start UtilityActivity");
        p.Do("tap cardviewPos");
        var s = p.Do("tap ViewItemsBtn");
        Assert.StartsWith("PosTabHost", s);
        Assert.Contains("tabhost  TabHost  *Member | Agent | Customer", s);
    }

    [Fact]
    public void MemberLookUpShowsTheMemberAndRefusesTheAgentsOwnCode()
    {
        using var p = Pos();
        var s = p.Do("tap NextBtn");
        Assert.Contains("animation: shake on ScanAreaRelative", s);
        Assert.Contains("scanErrorTxtV  TextView", s);
        p.Do("type CheckAgentTxt A1001");
        Assert.Contains("toast: Something went wrong, Can't scan for this agent", p.Do("tap CheckAgentBtn"));
        p.Do("type CheckAgentTxt X999");
        Assert.Contains("toast: Member Not Found", p.Do("tap CheckAgentBtn"));
        p.Do("type CheckAgentTxt 01123456783");
        s = p.Do("tap CheckAgentBtn");
        Assert.Contains("AgentNameTxtV  TextView  \"Chong Wei Ling\"", s);
        Assert.Contains("AgentIDETxt  TextView  \"M2001\"", s);
        Assert.Contains("AgentHPTxtV  TextView  \"01123456783\"", s);
    }

    [Fact]
    public void AgentLookUpOnTheSecondTab()
    {
        using var p = Pos();
        p.Do("item tabhost 1");
        p.Do("type CheckAgentTxt X999");
        Assert.Contains("toast: Agent Not Found", p.Do("tap CheckAgentBtn"));
        p.Do("type CheckAgentTxt A1002");
        var s = p.Do("key CheckAgentTxt search");
        Assert.Contains("AgentNameTxtV  TextView  \"Benjamin Tan\"", s);
        Assert.Contains("AgentIDETxt  TextView  \"A1002\"", s);
    }

    [Fact]
    public void CustomerCheckLocksTheFormAndRegisteringANewOneKeepsItsName()
    {
        using var p = Pos();
        p.Do("item tabhost 2");
        p.Do("type CheckACustomerTxt 920304-10-1234");
        var s = p.Do("tap CheckBtn");
        Assert.Contains("CustomerNameETxt  EditText  \"FARAH\" disabled", s);
        Assert.Contains("ContactNoTxt  EditText  \"01198765432\" disabled", s);
        s = p.Do("tap RegisterCustomerTxtV");
        Assert.Contains("CustomerNameETxt  EditText  \"\"", s);
        Assert.Contains("RegisterCustomerTxtV  TextView  \"Register new customer\" disabled", s);
        p.Do("type CustomerNameETxt ana");
        p.Do("type ContactNoTxt 0112345");
        Assert.Contains("error=\"Please enter a correct phone number\"", p.Do("tap NextBtn"));
        p.Do("type ContactNoTxt 01198765432");
        p.Do("type emailEtext ana@mail.example");
        Assert.Contains("error=\"Phone number already existed\"", p.Do("tap NextBtn"));
        p.Do("tap CustomerDOBTxtV");
        Assert.Contains("CustomerDOBTxtV  TextView  \"07/03/1990\"", p.Do("date 1990-03-07"));
        p.Do("type ContactNoTxt 01155550000");
        s = p.Do("tap NextBtn");
        Assert.StartsWith("CustomerScanItem", s);
        Assert.Contains("AgentNameTxtV  TextView  \"ANA \"", s);
        Assert.Contains("AgentIDETxt  TextView  \"CARD00000002\"", s);
    }

    [Fact]
    public void SellToAMemberUploadsTheTickedSerials()
    {
        using var p = Pos();
        p.Do("type CheckAgentTxt M2001");
        p.Do("tap CheckAgentBtn");
        Assert.StartsWith("AgentScanItem", p.Do("tap NextBtn"));
        Add(p, "SN1000001");
        Assert.Contains("toast: Item SN1000001 already scanned", Add(p, "SN1000001"));
        p.Do("tap ScanBtn");
        p.Do("scan SN1000003");
        p.Do("tap ScanBtn");
        var s = p.Do("scan SN2000001");
        Assert.Contains("toast: Item SN2000001 is not in your stock", s);
        Assert.Contains("ItesCountTxtV  TextView  \"2\"", s);
        Assert.Contains("PriceTottalTxtV  TextView  \"43.50\"", s);
        p.Do("tap SelectAllCheckB");
        s = p.Do("tap UploadBtn");
        Assert.Contains("UploadStatuesTxtV  TextView  \"Success\"", s);
        Assert.Contains("AgentnameTxtv  TextView  \"Chong Wei Ling\"", s);
        Assert.Contains("TotalScanTxtV  TextView  \"2\"", s);
        Assert.Matches("receiptnoTxtV  TextView  \"RC\\d+\"", s);
        p.Do("tap DoneBtn");
        Assert.Contains("toast: Item SN1000001 is not in your stock", Add(p, "SN1000001"));
        Add(p, "SN1000002");
        p.Do("tap SelectAllCheckB");
        Assert.Contains("UploadStatuesTxtV  TextView  \"Success\"", p.Do("tap UploadBtn"));
        Assert.DoesNotContain("SN1000001", ServerStock("A1001"));
        Assert.Contains("SN1000002", ServerStock("M2001"));
        Assert.Contains("SN1000003", ServerStock("M2001"));
    }

    [Fact]
    public void TransferToAnAgentReachesItsNextSync()
    {
        using var p = Pos();
        p.Do("item tabhost 1");
        p.Do("type CheckAgentTxt A1002");
        p.Do("tap CheckAgentBtn");
        Assert.StartsWith("StockistScanItem", p.Do("tap NextBtn"));
        Add(p, "SN1000002");
        Add(p, "SN1000004");
        p.Do("tap SelectAllCheckB");
        var s = p.Do("tap UploadBtn");
        Assert.Contains("ResultStatues  TextView  \"Success\"", s);
        Assert.Contains("ResultAgent_buyername  TextView  \"Benjamin Tan\"", s);
        Assert.Contains("ResultAgent_totalscanned  TextView  \"2\"", s);
        p.Do("tap donebtn");
        Login(p, "A1002", "bravo123");
        p.Do("start UtilityActivity");
        p.Do("tap cardviewPos");
        Assert.StartsWith("PosTabHost", p.Do("tap ViewItemsBtn"));
        Assert.Contains("SN1000004", ServerStock("A1002"));
    }

    [Fact]
    public void AnUntickedSerialStaysListedAndIsTransferredNext()
    {
        using var p = Pos();
        p.Do("item tabhost 1");
        p.Do("type CheckAgentTxt A1002");
        p.Do("tap CheckAgentBtn");
        p.Do("tap NextBtn");
        Add(p, "SN1000002");
        Add(p, "SN1000004");
        Add(p, "SN1000005");
        p.Do("tap SelectAllCheckB");
        p.Do("tap CheckBItem");
        Assert.Contains("ResultAgent_totalscanned  TextView  \"2\"", p.Do("tap UploadBtn"));
        p.Do("tap donebtn");
        var s = Add(p, "SN1000002");
        Assert.Contains("toast: Item SN1000002 already scanned", s);
        Assert.Contains("ItesCountTxtV  TextView  \"1\"", s);
        p.Do("tap SelectAllCheckB");
        Assert.Contains("ResultAgent_totalscanned  TextView  \"1\"", p.Do("tap UploadBtn"));
        Assert.Contains("SN1000002", ServerStock("A1002"));
    }

    [Fact]
    public void SellToACustomerShowsTheCustomerAndCard()
    {
        using var p = Pos();
        p.Do("item tabhost 2");
        p.Do("type CheckACustomerTxt 01198765432");
        p.Do("tap CheckBtn");
        Assert.StartsWith("CustomerScanItem", p.Do("tap NextBtn"));
        Add(p, "SN1000005");
        p.Do("tap SelectAllCheckB");
        var s = p.Do("tap UploadBtn");
        Assert.Contains("ResultStatues  TextView  \"Success\"", s);
        Assert.Contains("ResultAgent_buyername  TextView  \"Farah Aziz\"", s);
        Assert.Contains("ResultAgent_buyerID  TextView  \"CARD00000001\"", s);
        Assert.Contains("ResultAgent_totalscanned  TextView  \"1\"", s);
        Assert.Contains("SN1000005", ServerStock("CARD00000001"));
    }

    [Fact]
    public void PendingItemsAreViewedOrDeleted()
    {
        using var p = Pos();
        p.Do("type CheckAgentTxt M2001");
        p.Do("tap CheckAgentBtn");
        p.Do("tap NextBtn");
        Add(p, "SN1000004");
        Assert.Contains("PendingItemsTxtV  TextView  \"Pending items: 1\"", p.Do("back"));
        p.Do("tap PendingItemsTxtV");
        var s = p.Do("tap ViewItemsBtn");
        Assert.StartsWith("AgentScanItem", s);
        Assert.Contains("SerialTxt  TextView  \"SN1000004\"", s);
        p.Do("back");
        p.Do("tap PendingItemsTxtV");
        Assert.Contains("toast: All Items has been deleted", p.Do("tap DeleteAllBtn"));
        p.Do("tap PendingItemsTxtV");
        Assert.Contains("toast: No items found to delete", p.Do("tap DeleteAllBtn"));
    }

    [Fact]
    public void ScanItemConfirmShowsTheSummaryThatCloses()
    {
        using var p = NewPhone();
        p.Start();
        p.Do("start ScanItem");
        var s = p.Do("tap btn_confirm");
        Assert.Contains("ResultBtnClose  Button", s);
        Assert.DoesNotContain("ResultBtnClose", p.Do("tap ResultBtnClose"));
    }

    [Fact]
    public void TheGoogleScannerSettingLooksUpTheScannedMember()
    {
        using var p = NewPhone();
        p.Start();
        Login(p, "A1001", "alpha123");
        p.Do("start UtilityActivity");
        p.Do("tap radio_google");
        p.Do("start PosTabHost");
        Assert.StartsWith("QRScanActivity", p.Do("tap scanImgBtn"));
        var s = p.Do("scan M2001");
        Assert.StartsWith("PosTabHost", s);
        Assert.Contains("AgentNameTxtV  TextView  \"Chong Wei Ling\"", s);
    }

    [Fact]
    public void AFailedUploadKeepsTheItemsAndSaysFailed()
    {
        using var p = Pos();
        p.Do("type CheckAgentTxt M2001");
        p.Do("tap CheckAgentBtn");
        p.Do("tap NextBtn");
        Add(p, "SN1000001");
        p.Do("tap SelectAllCheckB");
        p.Do("net off");
        var s = p.Do("tap UploadBtn");
        Assert.Contains("UploadStatuesTxtV  TextView  \"FAILD\"", s);
        Assert.Contains("ItesCountTxtV  TextView  \"1\"", s);
        p.Do("net on");
        Assert.Contains("SN1000001", ServerStock("A1001"));
    }

    static Android.Content.ISharedPreferences Prefs() => Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

    static Phone ZxingPos()
    {
        var p = NewPhone();
        p.Start();
        Login(p, "A1001", "alpha123");
        p.Do("start UtilityActivity");
        p.Do("tap radio_zxing");
        p.Do("start PosTabHost");
        return p;
    }

    [Fact]
    public void AScanAfterATypedCheckIsTheBuyerSavedAndTheSellersOwnCodeIsRefused()
    {
        using var p = ZxingPos();
        p.Do("type CheckAgentTxt A1002");
        p.Do("tap CheckAgentBtn");
        p.Do("tap scanImgBtn");
        var s = p.Do("scan A1001");
        Assert.Contains("toast: Something went wrong, Can't scan for this agent", s);
        Assert.Contains("AgentIDETxt  TextView  \"A1002\"", s);
        p.Do("tap scanImgBtn");
        Assert.Contains("AgentIDETxt  TextView  \"M2001\"", p.Do("scan M2001"));
        Assert.StartsWith("AgentScanItem", p.Do("tap NextBtn"));
        Assert.Equal("M2001", Prefs().GetString("AgentBuyerCode_AgentFrg", ""));
        p.Do("back");
        p.Do("item tabhost 1");
        p.Do("type CheckAgentTxt A1002");
        p.Do("tap CheckAgentBtn");
        p.Do("tap scanImgBtn");
        Assert.Contains("toast: Something went wrong, Can't scan for this agent", p.Do("scan A1001"));
        p.Do("tap scanImgBtn");
        Assert.Contains("AgentIDETxt  TextView  \"A1003\"", p.Do("scan A1003"));
        Assert.StartsWith("StockistScanItem", p.Do("tap NextBtn"));
        Assert.Equal("A1003", Prefs().GetString("AgentBuyerCode_AgentFrg1", ""));
    }

    [Fact]
    public void ARegisteredCustomerReplacesTheLookedUpOneAndOlderBirthDatesAreTaken()
    {
        using var p = Pos();
        p.Do("item tabhost 2");
        p.Do("type CheckACustomerTxt 920304-10-1234");
        p.Do("tap CheckBtn");
        p.Do("tap RegisterCustomerTxtV");
        p.Do("tap CustomerDOBTxtV");
        Assert.Contains("CustomerDOBTxtV  TextView  \"01/05/1965\"", p.Do("date 1965-05-01"));
        p.Do("type CustomerNameETxt ana");
        p.Do("type ContactNoTxt 01155550000");
        p.Do("type emailEtext ana@mail.example");
        Assert.StartsWith("CustomerScanItem", p.Do("tap NextBtn"));
        Assert.Equal("01155550000", Prefs().GetString("AgentBuyerCode_AgentFrg", ""));
        Assert.Equal("ANA ", Prefs().GetString("CustomerFirstLastName_CustomerFrg", ""));
    }

    [Fact]
    public void AnErrorPageInsteadOfJsonIsReportedAsAFailure()
    {
        using var p = Pos();
        p.Do("type CheckAgentTxt M2001");
        Assert.Contains("toast: Connection Timeout C1", WithHost(p, Page, "tap CheckAgentBtn"));
        p.Do("item tabhost 1");
        p.Do("type CheckAgentTxt A1002");
        Assert.Contains("toast: Unexpected character", WithHost(p, Page, "tap CheckAgentBtn"));
        p.Do("item tabhost 2");
        p.Do("type CheckACustomerTxt 01198765432");
        Assert.Contains("toast: Connection Timeout C1", WithHost(p, Page, "tap CheckBtn"));
        p.Do("type CustomerNameETxt ana");
        p.Do("type ContactNoTxt 01155550000");
        p.Do("type emailEtext ana@mail.example");
        Assert.Contains("toast: Error CR 002: Please try again", WithHost(p, Page, "tap NextBtn"));
        p.Do("start UtilityActivity");
        p.Do("tap cardviewPos");
        Assert.Contains("toast: Connection Timeout V4", WithHost(p, Page, "tap ViewItemsBtn"));
    }

    [Fact]
    public void PendingDialogsCountAndWarnOnlyForTheirOwnList()
    {
        using var p = Pos();
        p.Do("item tabhost 2");
        p.Do("type CheckACustomerTxt 01198765432");
        p.Do("tap CheckBtn");
        p.Do("tap NextBtn");
        Add(p, "SN1000005");
        Assert.Contains("PendingItemsTxtV  TextView  \"Pending items: 1\"", p.Do("back"));
        Assert.DoesNotContain("toast: No items found to delete", p.Do("tap PendingItemsTxtV"));
        p.Do("tap btnCloseDialog");
        p.Do("item tabhost 1");
        p.Do("type CheckAgentTxt A1002");
        p.Do("tap CheckAgentBtn");
        p.Do("tap NextBtn");
        Add(p, "SN1000002");
        p.Do("back");
        // The counters as scanned lists on the Member and Agent tabs leave them.
        aldevo.LoginMainPage.AgentsSellerBuyer.PendingAgentItems = 1;
        aldevo.LoginMainPage.AgentsSellerBuyer.PendingStockistItems = 1;
        p.Do("tap PendingItemsTxtV");
        Assert.Contains("toast: All Items has been deleted", p.Do("tap DeleteAllBtn"));
        Assert.Equal(1, aldevo.LoginMainPage.AgentsSellerBuyer.PendingAgentItems);
        Assert.Equal(0, aldevo.LoginMainPage.AgentsSellerBuyer.PendingStockistItems);
        aldevo.LoginMainPage.AgentsSellerBuyer.PendingAgentItems = 0;
    }

    /// <summary>Repository methods that no screen calls yet, on the phone's own database file.</summary>
    [Fact]
    public void RepositoryClearsCountsAndUpdatesWhatItIsAskedTo()
    {
        using var p = NewPhone();
        var r = new aldevo.Sqlite.RepositorySqlTBConn();
        Assert.False(r.CheckExistItem());
        r.InsertAllSerailNumbers(new List<aldevo.Models.MdlSerialProduct>
        {
            new() { SerialNo = "SN1", CreatedDate = new DateTime(2026, 3, 5, 10, 20, 30) },
            new() { SerialNo = "SN2", CreatedDate = new DateTime(2026, 1, 2) },
        });
        Assert.True(r.CheckExistItem());
        Assert.Equal("2026-03-05 10:20:30", r.GetLAstitemDate());
        r.AgentAddItemTemp(new aldevo.Models.MdlSerialProductTEMP { SerialNo = "SN1" }).Wait();
        r.AgentAddItemTemp1(new aldevo.Models.MdlSerialProductStockistTEMP { SerialNo = "SN2" }).Wait();
        Assert.True(r.DeleteAllData());
        Assert.Empty(r.GetAllAgentTempItems().Result);
        Assert.True(r.DeleteAllData1());
        Assert.Empty(r.GetAllAgentTempItems1().Result);
        var notes = new List<aldevo.Models.NotificationHistory> { new() { NSCode = 7, Title = "a" }, new() { NSCode = 8, Title = "b" } };
        r.NotificationItemTemp(notes).Wait();
        Assert.Equal(2, r.COuntNotification());
        Assert.True(r.UpdateNotificatyion("7"));
        Assert.Equal(1, r.COuntNotification());
        r.DeleteFromNotification(notes.GetRange(1, 1)).Wait();
        Assert.Equal(7, Assert.Single(r.GetNotification().Result).NSCode);
        Assert.True(r.DelNotificatyion(notes[0]));
        Assert.True(SpinWait.SpinUntil(() => r.GetNotification().Result.Count == 0, 5000));
    }
}
