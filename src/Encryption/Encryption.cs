/*
 * Encrypts and decrypts byte arrays with AES, using 128-bit key and block sizes, PKCS7 padding and
 * the library's default cipher mode. Encrypt and Decrypt set up an Aes instance the same way. They
 * differ only in the transform they pass to PerformCryptography, which pushes the whole input
 * through a CryptoStream into memory. Main encrypts one fixed 16-byte block and prints the result
 * as hex.
 */
using System;
using System.IO;
using System.Security.Cryptography;
namespace aldevo.Encryption
{
    class Encryption
    {
       
            public void Main()
            {
                byte[] key = new byte[16];
                byte[] iv = new byte[16];

                byte[] testData = new byte[]
                    { 0x1e, 0xa0, 0x35, 0x3a, 0x7d, 0x29, 0x47, 0xd8, 0xbb, 0xc6, 0xad, 0x6f, 0xb5, 0x2f, 0xca, 0x84 };

                Encryption enc = new Encryption();
                var encryptedData = enc.Encrypt(testData, key, iv);
                // A 16-byte input is exactly one block, so PKCS7 adds a full padding block. That
                // gives 32 bytes, printed as 64 hex digits once the dashes are removed.
                Console.WriteLine(BitConverter.ToString(encryptedData).Replace("-", ""));
        }


        public byte[] Encrypt(byte[] data, byte[] key, byte[] iv)
        {
            using (Aes aes = Aes.Create())
            {
                // Assigning Key afterwards resets KeySize from the array's length, so the key's
                // length finally decides the AES variant.
                aes.KeySize = 128;
                aes.BlockSize = 128;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                aes.IV = iv;
                using (var encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                {

                    return PerformCryptography(data, encryptor);
                }
            }
        }


        public byte[] Decrypt(byte[] data, byte[] key, byte[] iv)
        {
            using (Aes aes = Aes.Create())
            {
                aes.KeySize = 128;
                aes.BlockSize = 128;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = key;
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                {
                    return PerformCryptography(data, decryptor);
                }
            }
        }

        private byte[] PerformCryptography(byte[] data, ICryptoTransform cryptoTransform)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(ms, cryptoTransform, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the last, padded block into ms, so ms is read only
                    // after it. When decrypting, this is also where bad padding throws
                    // CryptographicException.
                    cryptoStream.FlushFinalBlock();
                    return ms.ToArray();
                }

            }
        }
    }

}
