// Stands in for the backend's activation check (Service_ws Agent/Activation) and member login (agent_ws Login/test).
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Server;

public static class Login
{
    public static void Map(WebApplication app, Store db)
    {
        // A licence-type check: no code is ever accepted.
        app.Post<object>("Agent/Activation", (r, _) => new
        {
            Error = false, Existed = false, ActivatedBefore = false, ValidApk = false,
            FirstSectionSuccess = false, SecondPartSuccess = false, EmailSendSuccess = false, LastApkUrl = ""
        });

        app.Get("Login/test", r =>
        {
            lock (db)
            {
                var m = db.Member(r.Q("MemberCode"));
                var existed = m != null && m.Password == r.Q("Password");
                return new
                {
                    Error = false,
                    ValidApk = ValidApk(r.Q("ApkVersion"), db.MinApkVersion),
                    Existed = existed,
                    AgentActive = existed && m.Active,
                    mdl = existed ? Profile(m, r, db.AgreementVersion) : null,
                    SerialData = existed ? Pos.SerialData(db, m.Code) : null
                };
            }
        });
    }

    static bool ValidApk(string sent, string min) => Ver(sent) is { } v && v >= Ver(min);

    static Version Ver(string s)
    {
        var m = System.Text.RegularExpressions.Regex.Match(s, @"\d+(\.\d+){0,3}");
        return m.Success ? Version.Parse(m.Value.Contains('.') ? m.Value : m.Value + ".0") : null;
    }

    // The avatar is served here: its url names this server, as the app reached it.
    static string Here(HttpRequest r, string url) => url == "" ? "" : $"{r.Scheme}://{r.Host}{new Uri(url).PathAndQuery}";

    public static object Profile(Member m, HttpRequest r, string lastAgreement) => new
    {
        MemberCode = m.Code, MemberID = m.Code, MemberName = m.Name, m.PreferedName, m.CompanyName, m.Email, ImageUrl = Here(r, m.ImageUrl),
        m.AgentLevel, m.CreatedDate, m.MemberType, AgentSellerCode = m.IsAgent ? m.Code : "", cpBalance = m.Balance,
        m.AuthKey, m.MID, m.TID, m.Channel, IC_No = m.IC, PhoneNo = m.Phone, m.Gender, m.DOB, m.Country, m.State, m.City,
        m.Address1, m.Address2, m.Address3, m.Status, CurrentAgreementVersion = m.AgreementVersion,
        LastAgreementVersion = lastAgreement
    };
}
