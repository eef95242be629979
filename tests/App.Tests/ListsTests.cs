using Xunit;

namespace App.Tests;

public class ListsTests : AppTest
{
    /// <summary>Logged in as the member, a tile of the functions hub tapped.</summary>
    static string FromHub(Device.Phone p, string code, string password, string tile)
    {
        p.Start();
        Login(p, code, password);
        p.Do("menu FUNCTION");
        return p.Do("tap " + tile);
    }

    [Fact]
    public void InventoryListsTheAgentsSerials_OrSaysThereAreNone()
    {
        using (var p = NewPhone())
        {
            var s = FromHub(p, "A1001", "alpha123", "cardviewInventory");
            Assert.StartsWith("InventoryActivity \"Inventory\"", s);
            Assert.Matches("#1\n      serialnoTv  TextView  \"SN\\d+\"\n      created_dtTv  TextView  \"2024-\\d\\d-\\d\\d [\\d:]+\"\n"
                + "      modified_dtTv  TextView  \"[\\d -:]+\"\n      currentagentcodeTv  TextView  \"A1001\"", s);
            Assert.DoesNotMatch("currentagentcodeTv  TextView  \"(?!A1001)", s);
        }
        using (var p = NewPhone())
        {
            var s = FromHub(p, "A1002", "bravo123", "cardviewInventory");
            Assert.Contains("toast: No item in your inventory", s);
            Assert.DoesNotContain("serialnoTv", s);
        }
    }

    [Fact]
    public void TransactionHistoryListsTheMembersPayments_OrNone()
    {
        using (var p = NewPhone())
        {
            var s = FromHub(p, "A1001", "alpha123", "btnTransaction");
            Assert.StartsWith("TransactionHistory \"Transaction History\"", s);
            Assert.Contains("      amttxt  TextView  \"85.40\"\n      prodsubcodetxt  TextView  \"TNB\"\n      productTxt  TextView  \"Bill payment\"\n"
                + "      proddesctxt  TextView  \"TNB\"\n      prodcodetxt  TextView  \"2024-05-02 18:20:00\"", s);
            Assert.Contains("      amttxt  TextView  \"10.00\"\n      prodsubcodetxt  TextView  \"Digi\"", s);
        }
        using (var p = NewPhone())
        {
            var s = FromHub(p, "A1002", "bravo123", "btnTransaction");
            Assert.StartsWith("TransactionHistory \"Transaction History\"", s);
            Assert.DoesNotContain("toast:", s);
            Assert.DoesNotContain("amttxt", s);
        }
    }

    [Fact]
    public void TransactionHistory_StalledOrNonJsonServer_FailsWithAMessage()
    {
        using var p = NewPhone();
        p.Start();
        Login(p, "A1001", "alpha123");
        var s = WithHost(p, null, "start TransactionHistory");
        Assert.StartsWith("TransactionHistory \"Transaction History\"", s);
        Assert.Contains("toast: You have not purchase anything from Onepay", s);
        Assert.DoesNotContain("exception:", s);
        s = WithHost(p, Page, "start TransactionHistory");
        Assert.Contains("toast: You have not purchase anything from Onepay", s);
        Assert.DoesNotContain("exception:", s);
    }
}
