namespace aldevo.Models
{
    public class MdlContactHotline
    {
        public string HotlineCall { get; set; }
        public string HotlineWhatsapp { get; set; }
    }
}
