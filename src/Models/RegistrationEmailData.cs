/*
 * Holds a member's email address, first and last name, and member code together.
 */
namespace aldevo.Models
{
   public  class RegistrationEmailData
    {
        public string MemberEmail { get; set; }

        public string MemberFirstName { get; set; }

        public string MemberLastName { get; set; }

        public string MemberCode { get; set; }
    }

  
}
