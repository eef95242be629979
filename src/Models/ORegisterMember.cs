/*
 * Adds a single msisdnExist flag to whatever MdlError carries.
 */
namespace aldevo.Models
{
  public class ORegisterMember : MdlError
    {
        public bool msisdnExist { get; set; }

    }
}
