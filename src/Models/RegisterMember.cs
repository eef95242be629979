/*
 * Extends MdlError with a success flag, flags for existing email, IC and mobile, send-result
 * flags, a user code and an MdlLogin.
 */
namespace aldevo.Models
{
    public class RegisterMember : MdlError
    {
        public bool Success { get; set; }

        public bool EmailExist { get; set; }

        public bool ICExist { get; set; }

        public bool MobileExist { get; set; }

        public bool SendEmailSuccess { get; set; }

        public bool SendMobileSuccess { get; set; }

        public string UserCode { get; set; }
        
        public MdlLogin mdl { get; set; }
    }
    
}
