// Stands in for the backend's database: the seed.json model, loaded fresh for each server start and changed in memory.
using System.Text.Json;

namespace Server;

public class Member
{
    public string Code { get; set; }
    public string Password { get; set; }
    public string Name { get; set; }
    public string PreferedName { get; set; }
    public string CompanyName { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public string IC { get; set; }
    public string Gender { get; set; }
    public string DOB { get; set; }
    public string Country { get; set; }
    public string State { get; set; }
    public string City { get; set; }
    public string Address1 { get; set; }
    public string Address2 { get; set; }
    public string Address3 { get; set; }
    public string MemberType { get; set; }
    public string AgentLevel { get; set; }
    public string Status { get; set; }
    public string CreatedDate { get; set; }
    public string ImageUrl { get; set; }
    public string AuthKey { get; set; }
    public string Channel { get; set; }
    public string MID { get; set; }
    public string TID { get; set; }
    public long Balance { get; set; }
    public string AgreementVersion { get; set; }
    public BankAccount Bank { get; set; }
    public bool IsAgent => MemberType == "Agent";
    public bool Active => Status != "SUSPENDED";
}

public class BankAccount
{
    public string BankName { get; set; }
    public string AccountName { get; set; }
    public string AccountNo { get; set; }
}

public class Serial
{
    public string SerialNo { get; set; }
    public string Item_Code { get; set; }
    public string ShortDesc { get; set; }
    public decimal SellPrice_1 { get; set; }
    public string CreatedDate { get; set; }
    public string ModifiedDate { get; set; }
    public string CurrentAgentCode { get; set; }
}

public class Customer
{
    public string cardno { get; set; }
    public string First_Name { get; set; }
    public string Last_Name { get; set; }
    public string IC_No { get; set; }
    public string Contact_No { get; set; }
    public string Email { get; set; }
    public string DOB { get; set; }
    public string ReferralID { get; set; }
}

public class OnePayProduct
{
    public string Category { get; set; }
    public string Subcategory { get; set; }
    public string Product { get; set; }
    public string ProdCode { get; set; }
    public string ProdSubCode { get; set; }
    public string ProdDesc { get; set; }
    public string Amt { get; set; }
    public string Image { get; set; }
    public bool IsBill => Category.Equals("Bill payment", StringComparison.OrdinalIgnoreCase);
}

public class BelnoriaPackage
{
    public int Id { get; set; }
    public string Keyword { get; set; }
    public string PlanRenewal { get; set; }
    public string PlanType { get; set; }
    public string Amount { get; set; }
    public string Price { get; set; }
    public string DataMode { get; set; }
    public string ExpireDays { get; set; }
    public string Description { get; set; }
    public string Image { get; set; } = "";
}

public class AirtimePackage
{
    public string TopupDeno { get; set; }
    public string TopupName { get; set; }
}

public class Txn
{
    public string AgentCode { get; set; }
    public string Amt { get; set; }
    public string BeneAcctNo { get; set; }
    public string CpBalance { get; set; }
    public string ProdCode { get; set; }
    public string ProdSubCode { get; set; }
    public string PymtType { get; set; }
    public string RefID { get; set; }
    public string Result { get; set; }
    public string TxnDateTime { get; set; }
    public string TxnID { get; set; }
    public string CatType { get; set; }
    public string BillName { get; set; }
}

public class RegCode
{
    public string Code { get; set; }
    public string UserCode { get; set; }
    public string Mobile { get; set; }
    public string Expiry { get; set; }
}

public class Notice
{
    public int NSCode { get; set; }
    public string MemberCode { get; set; }
    public string Title { get; set; }
    public string SubTitle { get; set; }
    public string Body { get; set; }
    public string Type { get; set; }
    public string PictureUrl { get; set; }
    public string CreatedDate { get; set; }
}

public class Store
{
    public string MinApkVersion { get; set; }
    public string DonorMID { get; set; }
    public string AgreementVersion { get; set; }
    public List<Member> Members { get; set; } = new();
    public List<Serial> Serials { get; set; } = new();
    public List<Customer> Customers { get; set; } = new();
    public List<OnePayProduct> Products { get; set; } = new();
    public List<BelnoriaPackage> BelnoriaPackages { get; set; } = new();
    public List<AirtimePackage> AirtimePackages { get; set; } = new();
    public List<Txn> Transactions { get; set; } = new();
    public List<RegCode> RegistrationCodes { get; set; } = new();
    public List<Notice> Notifications { get; set; } = new();
    public List<object> SaleResponses { get; } = new();
    public List<object> Transfers { get; } = new();
    public Dictionary<string, string> VerifiedPasswords { get; } = new(StringComparer.OrdinalIgnoreCase);

    public static Store Load(string path) =>
        JsonSerializer.Deserialize<Store>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });

    public Member Member(string code) =>
        string.IsNullOrWhiteSpace(code) ? null : Members.FirstOrDefault(m => Same(m.Code, code.Trim()));

    public Member MemberByCodeOrMobile(string key) =>
        string.IsNullOrWhiteSpace(key) ? null : Members.FirstOrDefault(m => Same(m.Code, key.Trim()) || m.Phone == key.Trim());

    public List<Serial> StockOf(string code) => Serials.Where(s => Same(s.CurrentAgentCode, code)).ToList();

    public static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    public static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
}
