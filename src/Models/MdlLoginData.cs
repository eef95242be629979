namespace aldevo.Models
{
    /// <summary>
    /// Login answer: the member's profile in mdl and the stock serials in SerialData.
    /// </summary>
    public class MdlLoginData : MdlError
    {
        public bool ValidApk { get; set; }
        public bool Existed { get; set; }
        public bool AgentActive { get; set; }
        public MdlLogin mdl { get; set; }
        public MdlSerialProductData SerialData { get; set; }
    }
}
