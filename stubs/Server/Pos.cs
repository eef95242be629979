// Stands in for the backend's point-of-sale services: agent stock serials, member/agent/customer look-up, customer sign-up, serial transfer.
using Microsoft.AspNetCore.Builder;

namespace Server;

public static class Pos
{
    public class CustomerPara
    {
        public string FirstName { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string ReferralID { get; set; }
    }

    public class Transfer
    {
        public string SellerCode { get; set; }
        public string BuyerCode { get; set; }
        public string BuyerType { get; set; }
        public List<string> Serials { get; set; }
    }

    public static object SerialData(Store db, string code)
    {
        var stock = db.StockOf(code);
        return new
        {
            Error = string.IsNullOrWhiteSpace(code),
            Existed = stock.Count > 0,
            lst = stock.Select(s => new { s.SerialNo, s.Item_Code, s.ShortDesc, s.SellPrice_1, s.CreatedDate, s.ModifiedDate, s.CurrentAgentCode, ReservedItem = "False" }).ToList()
        };
    }

    static object MemberData(Member m, bool existed) => new
    {
        Error = m == null,
        Existed = existed,
        SendingDateTime = Store.Now(),
        mdl = existed ? new { MemberCode = m.Code, MemberName = m.Name, PhoneNo = m.Phone, m.Email, m.MemberType, m.AgentLevel } : null
    };

    static Customer FindCustomer(Store db, string key) => string.IsNullOrWhiteSpace(key) ? null
        : db.Customers.FirstOrDefault(c => c.IC_No == key || c.Contact_No == key || Store.Same(c.cardno, key));

    public static void Map(WebApplication app, Store db)
    {
        app.Get("ProductSerial/LoadAgentCurrentSerial", r => { lock (db) return SerialData(db, r.Q("AgentCode")); });

        app.Get("Member/CheckExistedMember", r =>
        {
            var m = db.MemberByCodeOrMobile(r.Q("Mobile_MemberCode"));
            return MemberData(m, m != null);
        });

        // Only an agent other than the asking one can receive a transfer.
        app.Get("MemberAgentProfile/CheckExistedAgent2", r =>
        {
            var m = db.MemberByCodeOrMobile(r.Q("Mobile_MemberCode"));
            return MemberData(m, m != null && m.IsAgent && !Store.Same(m.Code, r.Q("AgentCode")));
        });

        app.Get("Customer/CheckCustomer", r =>
        {
            lock (db)
            {
                var c = FindCustomer(db, r.Q("Ic_Mobile"));
                return new { Error = c == null, Existed = c != null, SendingDateTime = Store.Now(), mdl = c };
            }
        });

        app.Post<CustomerPara>("Customer/InsertCustomer", (r, p) =>
        {
            lock (db)
            {
                if (p == null || string.IsNullOrWhiteSpace(p.FirstName) || string.IsNullOrWhiteSpace(p.Mobile))
                    return new { Error = true, Success = false, MobileExistedBefore = false, EmailExistedBefore = false, ICNOExistedBefore = false, SendingDateTime = Store.Now(), mdl = (Customer)null };
                var mobile = db.Customers.Any(c => c.Contact_No == p.Mobile);
                var email = !string.IsNullOrWhiteSpace(p.Email) && db.Customers.Any(c => Store.Same(c.Email, p.Email));
                Customer added = null;
                if (!mobile && !email)
                {
                    added = new Customer
                    {
                        cardno = "CARD" + (db.Customers.Count + 1).ToString("D8"), First_Name = p.FirstName, Last_Name = "",
                        IC_No = "", Contact_No = p.Mobile, Email = p.Email, DOB = "", ReferralID = p.ReferralID
                    };
                    db.Customers.Add(added);
                }
                return new { Error = false, Success = added != null, MobileExistedBefore = mobile, EmailExistedBefore = email, ICNOExistedBefore = false, SendingDateTime = Store.Now(), mdl = added };
            }
        });

        // The scanned-item screens' upload: moves the serials from the seller's stock to the buyer.
        app.Post<Transfer>("ProductSerial/TransferSerials", (r, t) =>
        {
            lock (db)
            {
                var seller = db.Member(t?.SellerCode);
                var buyer = t == null ? null : Store.Same(t.BuyerType, "Customer") ? FindCustomer(db, t.BuyerCode)?.cardno
                    : Store.Same(t.BuyerType, "Member") || Store.Same(t.BuyerType, "Agent") ? db.Member(t.BuyerCode)?.Code : null;
                var serials = t?.Serials ?? new List<string>();
                var stock = seller == null ? new List<Serial>() : db.StockOf(seller.Code);
                var missing = serials.Where(n => !stock.Any(s => Store.Same(s.SerialNo, n))).ToList();
                var err = seller == null ? "Seller not found" : buyer == null ? "Buyer not found"
                    : Store.Same(buyer, seller.Code) ? "Seller and buyer are the same" : serials.Count == 0 ? "No serials sent"
                    : missing.Count > 0 ? "Not in the seller's stock: " + string.Join(", ", missing) : null;
                if (err != null)
                    return new { Error = true, Message = err, ReceiptNumber = "" };
                var receipt = "RC" + DateTime.Now.ToString("yyyyMMdd") + (db.Transfers.Count + 1).ToString("D4");
                foreach (var s in stock.Where(s => serials.Any(n => Store.Same(s.SerialNo, n))))
                {
                    s.CurrentAgentCode = buyer;
                    s.ModifiedDate = Store.Now();
                }
                db.Transfers.Add(new { ReceiptNumber = receipt, Seller = seller.Code, Buyer = buyer, t.BuyerType, Serials = serials });
                return new { Error = false, Message = serials.Count + " item(s) transferred to " + buyer, ReceiptNumber = receipt };
            }
        });
    }
}
