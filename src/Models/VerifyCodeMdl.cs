namespace aldevo.Models
{
    public class VerifyCodeMdl : MdlError
    {
        public string Status { get; set; }
    }
}
