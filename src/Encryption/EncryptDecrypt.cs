/*
 * Declares a public class whose only member is an empty public constructor.
 */
using System.Security.Cryptography;
namespace aldevo.Encryption
{
    public class EncryptDecrypt
    {
        public EncryptDecrypt()
        {
        }
    }
}
