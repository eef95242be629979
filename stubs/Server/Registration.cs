// Stands in for the backend's agent registration: verification codes and the new agent record.
using System.Globalization;
using Microsoft.AspNetCore.Builder;

namespace Server;

public static class Registration
{
    public class Verify
    {
        public string Code { get; set; }
        public string UserCode { get; set; }
        public string Mobile { get; set; }
        public string Password { get; set; }
    }

    public class Agent
    {
        public string AgentCode { get; set; }
        public string AgentName { get; set; }
        public string AgentLevel { get; set; }
        public string PhoneNo { get; set; }
        public string AEmail { get; set; }
        public string Status { get; set; }
        public string ICno { get; set; }
        public string CompanyName { get; set; }
    }

    public static void Map(WebApplication app, Store db)
    {
        // A code counts for the user code or mobile it was issued to.
        app.Post<Verify>("Registeration/VerifyCode", (r, v) =>
        {
            lock (db)
            {
                var c = v == null ? null : db.RegistrationCodes.FirstOrDefault(c => c.Code == v.Code?.Trim()
                    && ((c.UserCode != null && Store.Same(c.UserCode, v.UserCode)) || (c.Mobile != null && c.Mobile == v.Mobile)));
                var status = c == null ? "NotExist"
                    : DateTime.ParseExact(c.Expiry, "yyyy-MM-dd", CultureInfo.InvariantCulture).AddDays(1) <= DateTime.Now ? "Exist-Expired" : "Exist-Success";
                if (status == "Exist-Success" && !string.IsNullOrEmpty(v.UserCode))
                    db.VerifiedPasswords[v.UserCode] = v.Password;
                return new { Error = false, Status = status };
            }
        });

        app.Post<Agent>("Registeration/RegisterAgent", (r, a) =>
        {
            lock (db)
            {
                if (a == null || string.IsNullOrWhiteSpace(a.AgentName))
                    return new { Error = true, Success = false, Status = "Invalid", AgentCode = "" };
                if (db.Member(a.AgentCode) != null)
                    return new { Error = true, Success = false, Status = "Existed", AgentCode = a.AgentCode };
                var n = 1001;
                while (db.Member("A" + n) != null) n++;
                var code = string.IsNullOrWhiteSpace(a.AgentCode) ? "A" + n : a.AgentCode.Trim();
                db.Members.Add(new Member
                {
                    Code = code, Password = db.VerifiedPasswords.GetValueOrDefault(code), Name = a.AgentName, PreferedName = a.AgentName,
                    CompanyName = a.CompanyName ?? "", Email = a.AEmail, Phone = a.PhoneNo, IC = a.ICno ?? "", MemberType = "Agent",
                    AgentLevel = a.AgentLevel, Status = a.Status, CreatedDate = Store.Now(), ImageUrl = "http://images.example/images/avatar/" + code + ".png"
                });
                return new { Error = false, Success = true, a.Status, AgentCode = code };
            }
        });
    }
}
