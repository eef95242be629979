namespace aldevo.Models
{
    public class VerificationMemberMdl2
    {
        public string Code { get; set; }
        public string Type { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string Password { get; set; }
        public string DOB { get; set; }
        public string Country { get; set; }
        public string ReferralCode { get; set; }
    }
}
