// Stands in for the backend's wallet services: OnePay products, Belnoria packages, the Spinpool sale and the transaction history.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Builder;

namespace Server;

public static class Wallet
{
    public class Sale
    {
        public string AgentCode { get; set; }
        public string Amt { get; set; }
        public string AuthToken { get; set; }
        public string BeneAcctNo { get; set; }
        public string ProdCode { get; set; }
        public string ProdSubCode { get; set; }
        public string PymtType { get; set; }
        public string RefID { get; set; }
        public string TxnID { get; set; }
        public string CatType { get; set; }
        public string BillName { get; set; }
    }

    // The app's GetOnePayProduct{name} routes; each lists the products of the category and subcategory it is asked for.
    static readonly string[] Lists = { "MobilePrepaid", "InternetPrepaid", "IDDSTD", "PrepaidTV", "Entertainment", "Ewallet", "Others", "Electricity", "water", "BPEntertainment" };

    public static void Map(WebApplication app, Store db)
    {
        app.Get("OnepayProduct/GetBillOnly", r => Providers(db.Products.Where(p => p.IsBill && Match(p, "", Sub(db, r)))));
        app.Get("OnepayProduct/GetOtherthanBill", r => Providers(db.Products.Where(p => !p.IsBill && Match(p, r.Q("category"), Sub(db, r)))));
        app.Get("OnePayProduct/GetOnePayByProduct", r => Providers(db.Products.Where(p => Match(p, r.Q("category"), r.Q("subcategory")))));
        app.Get("OnepayProduct/GetOtherthanBillList", r => Rows(db.Products.Where(p => !p.IsBill && OfProduct(p, r))));
        app.Get("OnePayProduct/GetOnePayByProductDesc", r => Rows(db.Products.Where(p => OfProduct(p, r))));
        foreach (var name in Lists)
            app.Get("OnepayProduct/GetOnePayProduct" + name, r => Providers(db.Products.Where(p => Match(p, r.Q("category"), r.Q("subcategory")))));

        app.Get("Belnoria/BelnoriaPackages", r => new
        {
            Error = false, ErrorDescription = "", AccessToken = "",
            lst = db.BelnoriaPackages.Where(b => r.Q("planType") == "" || Store.Same(b.PlanType, r.Q("planType")))
        });
        app.Get("Belnoria/BelnoriaAirTimePackages", r => new { Error = false, lst = db.AirtimePackages });
        app.Get("Spinpool/GetDonorMID", r => new { Error = false, db.DonorMID, lst = new[] { new { db.DonorMID } } });

        app.Get("Spinpool/GetCashpoolBalance", r =>
        {
            var m = db.Member(r.Q("AgentCode"));
            return new { Error = m == null, retBalance = m?.Balance.ToString() ?? "", mdl = m == null ? null : new { AgentCode = m.Code, cpBalance = m.Balance } };
        });

        app.Post<Sale>("Spinpool/DoSaleReserveModel", (r, s) =>
        {
            lock (db)
            {
                var m = db.Member(s?.AgentCode);
                var rm = 0m;
                var err = m == null || string.IsNullOrEmpty(m.AuthKey) ? "Agent is not allowed to purchase"
                    : !Store.Same(s.AuthToken, Token(m, s)) ? "Invalid AuthToken"
                    : db.Transactions.Any(t => t.RefID == s.RefID) ? "Duplicate RefID"
                    : !decimal.TryParse(s.Amt, NumberStyles.Number, CultureInfo.InvariantCulture, out rm) || rm <= 0 ? "Invalid amount"
                    : (long)Math.Round(rm * 100) > m.Balance ? "Insufficient balance" : null;
                if (err != null)
                    return new { resulttx = false, ErrMsg = err, cpBalance = m?.Balance ?? 0, s?.RefID };
                m.Balance -= (long)Math.Round(rm * 100);
                db.Transactions.Add(new Txn
                {
                    AgentCode = m.Code, Amt = rm.ToString("0.00", CultureInfo.InvariantCulture), BeneAcctNo = s.BeneAcctNo,
                    CpBalance = m.Balance.ToString(), ProdCode = s.ProdCode, ProdSubCode = s.ProdSubCode, PymtType = s.PymtType,
                    RefID = s.RefID, Result = "0", TxnDateTime = Store.Now(), TxnID = s.TxnID, CatType = s.CatType, BillName = s.BillName
                });
                return new { resulttx = true, ErrMsg = "", cpBalance = m.Balance, s.RefID };
            }
        });

        app.Post<Dictionary<string, object>>("Spinpool/DoSaleReserveModelResponse", (r, body) =>
        {
            lock (db) db.SaleResponses.Add(body);
            return body;
        });

        app.Get("OnePayProduct/TransactionHistory", r =>
        {
            lock (db)
            {
                var m = db.Member(r.Q("AgentCode"));
                return new { Error = m == null, lst = db.Transactions.Where(t => Store.Same(t.AgentCode, m?.Code)).Reverse().ToList() };
            }
        });
    }

    // SHA-512 of AuthKey + Channel + MID + TID + RefID + BeneAcctNo, lower-case hex, as the payment form computes it.
    static string Token(Member m, Sale s) =>
        Convert.ToHexString(SHA512.HashData(Encoding.UTF8.GetBytes(m.AuthKey + m.Channel + m.MID + m.TID + s.RefID + s.BeneAcctNo))).ToLowerInvariant();

    static bool Match(OnePayProduct p, string category, string subcategory) =>
        (category == "" || Store.Same(p.Category, category) || Store.Same(p.Subcategory, category)) &&
        (subcategory == "" || Store.Same(p.Subcategory, subcategory));

    // A subcategory that no product has (a wallet tile's own label) does not narrow the list.
    static string Sub(Store db, Microsoft.AspNetCore.Http.HttpRequest r) =>
        db.Products.Any(p => Store.Same(p.Subcategory, r.Q("subcategory"))) ? r.Q("subcategory") : "";

    static bool OfProduct(OnePayProduct p, Microsoft.AspNetCore.Http.HttpRequest r) =>
        Store.Same(p.Product, r.Q("product")) && Match(p, r.Q("category"), r.Q("subcategory"));

    static object Providers(IEnumerable<OnePayProduct> ps) => Rows(ps.GroupBy(p => (p.Category, p.Subcategory, p.Product)).Select(g => g.First()));

    static object Rows(IEnumerable<OnePayProduct> ps) => new
    {
        Error = false,
        lst = ps.Select(p => new
        {
            category = p.Category, subcategory = p.Subcategory, product = p.Product, prodcode = p.ProdCode, prodsubcode = p.ProdSubCode,
            proddesc = p.ProdDesc, p.Amt, image = p.Image ?? "", billname = p.Product, cattype = p.Category
        }).ToList()
    };
}
