namespace aldevo.Models
{
    public class MdlMemmberData
    {
        public bool Error { get; set; }
        public bool Existed { get; set; }
        public MdlMember mdl { get; set; }
    }
}
