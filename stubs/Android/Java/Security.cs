// Stands in for java.security.SecureRandom.
namespace Java.Security
{
    public class SecureRandom : Java.Lang.Object
    {
        public void NextBytes(byte[] bytes) => System.Security.Cryptography.RandomNumberGenerator.Fill(bytes);
    }
}
