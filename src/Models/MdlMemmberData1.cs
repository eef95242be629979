/*
 * Member data response: error and existence flags, the sending time as text, and a ViewProfile.
 */
namespace aldevo.Models
{
    public class MdlMemmberData1 
    {
        public bool Error { get; set; }
        public bool Existed { get; set; }
        public string SendingDateTime { get; set; }
        public ViewProfile mdl { get; set; }
    }
}
