namespace aldevo.Models
{
    public class CustomerProfileMdl
    {
        public string cardno { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        public string IC_No { get; set; }
        public string Contact_No { get; set; }
        public string Email { get; set; }
        public string DOB { get; set; }
    }
}
