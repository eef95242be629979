namespace aldevo.Models
{
    public class MdlActivation : MdlError
    {
        public bool Existed { get; set; }
        public bool ActivatedBefore { get; set; }
        public bool ValidApk { get; set; }
        public bool FirstSectionSuccess { get; set; }
        public bool SecondPartSuccess { get; set; }
        public bool EmailSendSuccess { get; set; }
        public string LastApkUrl { get; set; }
    }
}
