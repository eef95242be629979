using System.Globalization;
using System.Text.RegularExpressions;
using Device;
using Xunit;

namespace App.Tests;

public class WalletTests : AppTest
{
    /// <summary>A phone logged in as the seeded agent, on the wallet's first screen.</summary>
    static Phone Wallet(string code = "A1001", string pass = "alpha123")
    {
        var p = NewPhone();
        p.Start();
        Login(p, code, pass);
        p.Do("start WalletStepOne");
        return p;
    }

    /// <summary>The balance step one shows, in ringgit.</summary>
    static decimal Balance(string screen) =>
        decimal.Parse(Regex.Match(screen, "wallet_listItemCPBalance  TextView  \"RM ([0-9.]+)\"").Groups[1].Value, CultureInfo.InvariantCulture);

    [Fact]
    public void StepOne_ShowsBalanceAndTiles_TileOpensStepTwo()
    {
        using var p = Wallet("A1002", "bravo123");
        var s = p.Do("screen");
        Assert.Contains("wallet_listItemCPBalance  TextView  \"RM 10.00\"", s);
        Assert.Contains("\"Belnoria Packages - MR\"", s);
        Assert.Contains("\"Mobile Prepaid\"", s);
        s = p.Do("item oRecyclerID 0");
        Assert.Contains("WalletStepTwo \"Mobile Reload\"", s);
    }

    [Fact]
    public void StepTwo_ListsProviders_CardOpensAmounts()
    {
        using var p = Wallet();
        var s = p.Do("item oRecyclerID 0");
        Assert.Contains("digi.png", s);
        Assert.Contains("hotlink.png", s);
        s = p.Do("item SelectBankRecycler 0");
        Assert.Contains("WalletStepTwoPrepaid2", s);
        Assert.Contains("productTxt  TextView  \"Digi\"", s);
        Assert.Contains("\"RM 5.00\"", s);
        Assert.Contains("\"RM 30.00\"", s);
        Assert.DoesNotContain("hotlink.png", s);
        s = p.Do("item rc 2");
        Assert.Contains("tvproduct  TextView  \"Digi\"", s);
        Assert.Contains("txtamount  EditText  \"30.00\"", s);
        p.Do("type etAccount 0123456789");
        Assert.Contains("Payment is successful", p.Do("tap btnSubmit"));
    }

    [Fact]
    public void EwalletTile_ListsItsOwnProducts()
    {
        using var p = Wallet();
        var s = p.Do("item ocRecyclerID 0");
        Assert.Contains("\"Touch n Go\"", s);
        Assert.DoesNotContain("Digi", s);
    }

    [Fact]
    public void SelectedServices_BillsPlansAndDenominations()
    {
        using var p = Wallet();
        var s = p.Do("item mRecylcerID 2");
        Assert.Contains("\"PAY YOUR BILLS\"", s);
        Assert.Contains("\"TNB\"", s);
        Assert.Contains("\"Astro\"", s);
        p.Do("back");
        s = p.Do("item mRecylcerID 0");
        Assert.Contains("\"BELNORIA RELOAD\"", s);
        Assert.Contains("data15.png", s);
        Assert.DoesNotContain("call10.png", s);
        s = p.Do("tap rb_call");
        Assert.Contains("\"RM 50\"", s);
        s = p.Do("item airtimeRecyclerID 2");
        Assert.Contains("topupdeno  EditText  \"RM 10\"", s);
        s = p.Do("tap buttontopup");
        Assert.Contains("tvproduct  TextView  \"Airtime RM10\"", s);
        Assert.Contains("txtamount  EditText  \"10\"", s);
        p.Do("back");
        s = p.Do("tap rb_data");
        s = p.Do("item ocRecyclerID 1");
        Assert.Contains("tvproduct  TextView  \"DATA15\"", s);
        Assert.Contains("txtamount  EditText  \"15.00\"", s);
    }

    [Fact]
    public void TopUp_PaysTheDenomination()
    {
        using var p = Wallet();
        p.Do("item mRecylcerID 0");
        p.Do("tap rb_call");
        p.Do("item airtimeRecyclerID 1");
        p.Do("tap buttontopup");
        p.Do("type etAccount 0123456789");
        p.Do("tap btnSubmit");
        p.Do("dialog OK");
        var s = p.Do("start TransactionHistory");
        Assert.Matches("amttxt  TextView  \"5.00\"\\s+prodsubcodetxt  TextView  \"Airtime RM5\"", s);
    }

    [Fact]
    public void PlanDetail_ShowsThePlanItIsGiven()
    {
        using var p = Wallet();
        var s = p.Do("start BelnoriaDetail planType=Data amount=10GB price=15.00 expireDays=7 keyword=DATA15");
        Assert.Contains("amttv  TextView  \"15.00\"", s);
        Assert.Contains("dataamttv  TextView  \"10GB\"", s);
        Assert.Contains("producttv  TextView  \"Data\"", s);
        s = p.Do("tap purchasebtn");
        Assert.Contains("tvproduct  TextView  \"DATA15\"", s);
        Assert.Contains("txtamount  EditText  \"15.00\"", s);
    }

    [Fact]
    public void Pay_Succeeds_ReturnsToStepOne_AndShowsInHistory()
    {
        using var p = Wallet();
        var before = Balance(p.Do("screen"));
        p.Do("item mRecylcerID 2");
        var s = p.Do("item ocRecyclerID 0");
        Assert.Contains("WalletStepThree", s);
        p.Do("type etAccount 220099887766");
        p.Do("type txtamount 12.34");
        s = p.Do("tap btnSubmit");
        Assert.Contains("Payment is successful", s);
        s = p.Do("dialog OK");
        Assert.Equal(before - 12.34m, Balance(s));
        s = p.Do("start TransactionHistory");
        Assert.Contains("\"12.34\"", s);
    }

    [Fact]
    public void TwoOpenForms_EachPaysItsOwnProductAndAmount()
    {
        using var p = Wallet();
        p.Do("item mRecylcerID 2");
        p.Do("item ocRecyclerID 0");
        p.Do("type etAccount 220099887766");
        p.Do("type txtamount 1.11");
        p.Do("tap btnSubmit");
        p.Do("dialog OK");
        p.Do("item mRecylcerID 2");
        p.Do("item ocRecyclerID 4");
        p.Do("type txtamount 2.22");
        p.Do("back");
        p.Do("menu up");
        p.Do("menu up");
        p.Do("tap btnSubmit");
        p.Do("dialog OK");
        var s = p.Do("start TransactionHistory");
        Assert.Matches("#0\\s+amttxt  TextView  \"1.11\"\\s+prodsubcodetxt  TextView  \"TNB\"", s);
        Assert.DoesNotContain("2.22", s);
    }

    [Fact]
    public void Pay_EmptyAccount_StopsWithTheFormsMessage()
    {
        using var p = Wallet();
        p.Do("item mRecylcerID 2");
        p.Do("item ocRecyclerID 0");
        p.Do("type txtamount 5.00");
        var s = p.Do("tap btnSubmit");
        Assert.Contains("Please enter beneficiary account number", s);
        Assert.DoesNotContain("Payment is", s);
    }

    [Fact]
    public void Pay_AboveBalance_IsNotSuccessful()
    {
        using var p = Wallet("A1002", "bravo123");
        p.Do("item mRecylcerID 2");
        p.Do("item ocRecyclerID 0");
        p.Do("type etAccount 220099887766");
        p.Do("type txtamount 10.01");
        var s = p.Do("tap btnSubmit");
        Assert.Contains("Payment is not successful", s);
    }

    [Fact]
    public void Pay_MemberWithoutMerchantIds_IsNotAllowed()
    {
        using var p = Wallet("M2001", "charlie123");
        p.Do("item mRecylcerID 2");
        p.Do("item ocRecyclerID 0");
        p.Do("type etAccount 220099887766");
        p.Do("type txtamount 1.00");
        var s = p.Do("tap btnSubmit");
        Assert.Contains("You are not allowed to make any purchases", s);
        Assert.DoesNotContain("dialog", s);
    }

    [Fact]
    public void Denomination_WithoutSubcode_OpensTheForm()
    {
        using var p = Wallet();
        p.Do("item oRecyclerID 0");
        var s = p.Do("item SelectBankRecycler 2");
        Assert.Contains("\"RM 5.00\"", s);
        s = p.Do("item rc 1");
        Assert.Contains("tvproduct  TextView  \"Celcom Xpax\"", s);
        Assert.Contains("txtamount  EditText  \"5.00\"", s);
    }

    [Fact]
    public void Denominations_ShowTheAmountOnly()
    {
        using var p = Wallet();
        p.Do("item oRecyclerID 0");
        var s = p.Do("item SelectBankRecycler 0");
        Assert.Contains("amttxt  TextView  \"RM 5.00\"", s);
        Assert.DoesNotContain("proddesctxt", s);
    }

    [Fact]
    public void SelectedServices_FailedListRequest_LeavesTheGridEmpty()
    {
        using var p = Wallet();
        var s = WithHost(p, Reply("503 Service Unavailable", ""), "start WalletStepSelectedServices category=E-Wallet");
        Assert.StartsWith("WalletStepSelectedServices", s);
        Assert.Contains("toast: ", s);
        Assert.DoesNotContain("exception:", s);
        s = WithHost(p, Page, "start WalletStepSelectedServices category=E-Wallet");
        Assert.DoesNotContain("exception:", s);
    }

    [Fact]
    public void SelectedServices_StalledServer_TimesOutAndTheScreenStillWorks()
    {
        using var p = Wallet();
        var s = WithHost(p, null, "item mRecylcerID 0");
        Assert.Contains("\"BELNORIA RELOAD\"", s);
        Assert.Contains("toast: ", s);
        Assert.DoesNotContain("exception:", s);
        s = p.Do("tap rb_call");
        Assert.Contains("\"RM 50\"", s);
        s = p.Do("tap buttontopup");
        Assert.Contains("tvproduct  TextView  \"Airtime RM3\"", s);
        Assert.Contains("txtamount  EditText  \"3\"", s);
    }

    [Theory]
    [InlineData("WalletStepTwo category=E-Wallet")]
    [InlineData("WalletStepTwoBelnoria category=E-Wallet subcategory=E-Wallet")]
    [InlineData("WalletStepTwoPrepaid2 category=E-Wallet subcategory=E-Wallet product=Digi")]
    [InlineData("WalletStepPrepaidTwo category=E-Wallet subcategory=E-Wallet product=Digi")]
    public void ProductLists_StalledOrNonJsonServer_OpenAndFailWithAMessage(string screen)
    {
        using var p = Wallet();
        var s = WithHost(p, null, "start " + screen);
        Assert.StartsWith(screen.Split(' ')[0] + " ", s);
        Assert.Contains("toast: ", s);
        Assert.DoesNotContain("exception:", s);
        s = WithHost(p, Page, "start " + screen);
        Assert.StartsWith(screen.Split(' ')[0] + " ", s);
        Assert.DoesNotContain("exception:", s);
    }

    [Fact]
    public void Pay_SendsAFifteenCharacterReference()
    {
        using var p = Wallet();
        p.Do("item mRecylcerID 2");
        p.Do("item ocRecyclerID 0");
        p.Do("type etAccount 220099887766");
        p.Do("type txtamount 0.10");
        Assert.Contains("Payment is successful", p.Do("tap btnSubmit"));
        var history = new HttpClient().GetStringAsync(Environment.GetEnvironmentVariable("API_SERVER")
            + "/aldevo_ws/api/OnePayProduct/TransactionHistory?AgentCode=A1001").Result;
        Assert.Matches("^ACL-OC-[A-Za-z0-9]{15}$", Regex.Match(history, "\"RefID\":\"([^\"]*)\"").Groups[1].Value);
    }

    [Fact]
    public void Pay_StalledOrNonJsonServer_OneRequestAndNotSuccessful()
    {
        using var p = Wallet();
        p.Do("item mRecylcerID 2");
        p.Do("item ocRecyclerID 0");
        p.Do("type etAccount 220099887766");
        p.Do("type txtamount 1.00");
        var s = WithHost(p, null, "tap btnSubmit", "tap btnSubmit");
        Assert.Contains("? btnSubmit is behind the open dialog", s);
        Assert.Contains("Payment is not successful", s);
        Assert.DoesNotContain("exception:", s);
        p.Do("dialog OK");
        s = WithHost(p, Page, "tap btnSubmit");
        Assert.Contains("Payment is not successful", s);
        Assert.DoesNotContain("exception:", s);
    }

    [Fact]
    public void SelectedServices_BillListOfOneProduct_ShowsIt()
    {
        using var p = Wallet();
        const string one = "{\"Error\":false,\"lst\":[{\"category\":\"Bill payment\",\"subcategory\":\"Water\",\"product\":\"Air Selangor\","
            + "\"prodcode\":\"AIRS\",\"prodsubcode\":\"AIRS01\",\"proddesc\":\"Water bill\",\"Amt\":\"\",\"image\":\"airs.png\"}]}";
        var s = WithHost(p, Reply("200 OK", one),
            "item mRecylcerID 2");
        Assert.Contains("\"PAY YOUR BILLS\"", s);
        Assert.Contains("\"Air Selangor\"", s);
    }

    [Fact]
    public void TopUp_AirtimeListNotStartingAtRM3_ShowsAndForwardsItsFirstAmount()
    {
        using var p = Wallet();
        p.Do("item mRecylcerID 0");
        const string list = "{\"lst\":[{\"topupdeno\":\"5\",\"topupname\":\"Airtime RM5\"},{\"topupdeno\":\"10\",\"topupname\":\"Airtime RM10\"}]}";
        var s = WithHost(p, Reply("200 OK", list),
            "tap rb_call");
        Assert.Contains("topupdeno  EditText  \"RM 5\"", s);
        s = p.Do("tap buttontopup");
        Assert.Contains("tvproduct  TextView  \"Airtime RM5\"", s);
        Assert.Contains("txtamount  EditText  \"5\"", s);
    }
}
