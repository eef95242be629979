namespace aldevo.Models
{
    public class MdlMember
    {
        public string MemberCode { get; set; }
        public string MemberName { get; set; }
        public string PhoneNo { get; set; }
    }
}
