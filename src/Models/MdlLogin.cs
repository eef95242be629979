using SQLite;

namespace aldevo.Models
{
    [Table("SMemberProfile")]
    public class MdlLogin
    {
        public string MemberCode { get; set; }
        public string MemberName { get; set; }
        public string PreferedName { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string ImageUrl { get; set; }
        public string AgentLevel { get; set; }
        public string MemberType { get; set; }
        public string CreatedDate { get; set; }
        public string cpBalance { get; set; }
        public string AuthKey { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public string Channel { get; set; }
        public string IC_No { get; set; }
        public string PhoneNo { get; set; }
        public string Gender { get; set; }
        public string DOB { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string LastAgreementVersion { get; set; }
    }
}
