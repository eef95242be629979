/*
 * Declares an internal class whose only member is an empty constructor.
 */
using System.Security.Cryptography;

namespace aldevo.Encryption
{
    class AESHelper
    {
        public AESHelper()
        {
        }
    }
}
