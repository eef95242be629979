/*
 * Password change request with user code, old and new password, and a response extending MdlError
 * with validity and success flags.
 */
namespace aldevo.Models
{
    public class ChangePasswordPara
    {

        public string UserCode { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }

    }
    public class ChangePassword : MdlError
    {
        public bool ExistValid { get; set; }
        public bool Success { get; set; }

    }
}
