namespace aldevo.Models
{
    public class MdlError
    {
        public bool Error { get; set; }
    }
}
