/*
 * Encrypts a string with AES and returns the result as Base64. Both methods follow the same steps
 * and differ only in the password: EncryptThirdparty takes it from Platformkey, and EncryptAldeVo
 * uses its own constant. Decrypting needs the same password, salt, text encoding and key-then-IV
 * derivation order.
 */
using Android.Telephony;
using Java.IO;
using Java.Security;
using Java.Util;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using aldevo.Models;
using aldevo.ViewModel;

namespace aldevo.Util
{
    public class Encrypt
    {
        public static string EncryptThirdparty(string cleartext)
        {
            Platformkey mdlPlatformKey  = new Platformkey();
            string EncryptionKey = mdlPlatformKey.encryptionkey;
            // Encoding.Unicode is UTF-16, at two bytes per character. A 5-character string gives
            // 10 bytes, which the default CBC mode with PKCS7 padding fills out to one 16-byte
            // block, giving 24 Base64 characters.
            byte[] clearBytes = Encoding.Unicode.GetBytes(cleartext);
            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(EncryptionKey, new byte[] {0x53, 0x41, 0x4c, 0x54, 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c, 0x44});
                // Rfc2898DeriveBytes yields one continuous stream: the first 32 bytes become a
                // 256-bit key and the next 16 become the IV, so a given password always gives the
                // same key and IV.
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Closing flushes the final padded block into the MemoryStream; reading
                        // the stream before this would miss that block.
                        cs.Close();
                    }
                    cleartext = Convert.ToBase64String(ms.ToArray());
                }
            }
            return cleartext;
        }

        public static string EncryptAldeVo(string clearText)
        {
            // Follows the same steps as EncryptThirdparty, but uses this constant as the password.
            string EncryptionKey = "ENCRYPTION_KEY_PLACEHOLDER";
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(EncryptionKey, new byte[] {0x53, 0x41, 0x4c, 0x54, 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c, 0x44});
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        cs.Close();
                    }
                    clearText = Convert.ToBase64String(ms.ToArray());
                }
            }
            return clearText;
        }
    }
}
