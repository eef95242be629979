/*
 * Encrypts and decrypts byte arrays with AES in two ways. In the password path, PBKDF2 with
 * HMAC-SHA1 derives a 256-bit key from a new random salt, and the data is encrypted in CBC mode.
 * In the keystore path, a key held in the Android Keystore under a fixed alias encrypts in GCM
 * mode. Each encrypt method returns a Java HashMap holding everything its matching decrypt method
 * needs except the secret: "salt", "iv" and "encrypted" for the password path, and "iv" and
 * "encrypted" for the keystore path. The keystore key must exist before the keystore methods run,
 * and keystoreTest creates it.
 */
using System;
using Android.Annotation;
using Android.OS;
using Android.Runtime;
using Android.Security.Keystore;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Security;
using Javax.Crypto;
using Javax.Crypto.Spec;

namespace aldevo.Encryption
{
    public class AESEncryption
    {
        private static byte[] salt = new byte[22];
        private static byte[] vector = System.Text.Encoding.ASCII.GetBytes("16806642kbM7c5!$"); //16-byte
        private static string cleartext = "0000000000";

        /// <summary>
        /// Derives the key from the password plus a new 256-byte random salt, and uses a new random
        /// IV. Encrypting the same data twice with the same password therefore gives a different
        /// salt, IV and ciphertext each time, so the caller must keep the whole returned map to
        /// decrypt.
        /// </summary>
        public static Java.Util.HashMap encrypt(byte[] dataToEncrypt, char[] password)
        {
            // Null or empty data is rejected with ArgumentNullException before any key work
            // starts.
            if (dataToEncrypt == null || dataToEncrypt.Length == 0)
            {
                throw new ArgumentNullException("cipherText");
            }

            if (password == null || password.Length == 0)
            {
                throw new ArgumentNullException("Key");
            }

            Java.Util.HashMap map = new Java.Util.HashMap();

            try
            {
                SecureRandom secureRandom = new SecureRandom();
                byte[] saltBytes = new byte[256];
                secureRandom.NextBytes(saltBytes);

                // Uses 1324 PBKDF2 iterations and a 256-bit key length. decrypt must use the same
                // two values and the stored salt, or it derives a different key and decryption
                // fails.
                PBEKeySpec pbKeySpec = new PBEKeySpec(password, saltBytes, 1324, 256);
                ISecretKey derivedKey = SecretKeyFactory.GetInstance("PBKDF2WithHmacSHA1")
                    .GenerateSecret(pbKeySpec);

                if (derivedKey == null)
                {
                    throw new ArgumentNullException("secretKeyFactory.generateSecret(pbKeySpec)");
                }

                 // The derived 256 bits (32 bytes) are rewrapped as an AES key spec, which gives
                 // AES-256.
                 ISecretKey secretKeySpec = new SecretKeySpec(derivedKey.GetEncoded(), "AES");

                SecureRandom ivRandom = new SecureRandom();//not caching previous seeded instance of SecureRandom
                // A 16-byte IV matches the AES block size that CBC needs. It is put in the map
                // because decrypt cannot work without it.
                byte[] ivBytes = new byte[16];
                ivRandom.NextBytes(ivBytes);
                IvParameterSpec ivSpec = new IvParameterSpec(ivBytes);  

                Cipher aesCipherForEncryption = Cipher.GetInstance("AES/CBC/PKCS7Padding"); // Must specify the mode explicitly as most JCE providers default to ECB mode!!
                aesCipherForEncryption.Init(CipherMode.EncryptMode, secretKeySpec, ivSpec);

                // PKCS7 padding rounds the output up to the next multiple of 16 and always adds at
                // least one byte. For example, 20 bytes of data become 32, and exactly 16 bytes
                // also become 32.
                byte[] encrypted = aesCipherForEncryption.DoFinal(dataToEncrypt);

                System.Console.WriteLine("Encrypted is" + encrypted);

                // "salt" and "iv" are stored before the ciphertext check. A failed check throws,
                // so the caller never receives a partial map.
                map.Put("salt", saltBytes);
                map.Put("iv", ivBytes);
                if (encrypted == null || encrypted.Length == 0)
                {
                    throw new ArgumentNullException("encrypted");
                }

               map.Put("encrypted", encrypted);
            }
            catch (System.Exception e)
            {
                // Any failure is logged under the "MYAPP" tag and rethrown unchanged, including
                // the checks inside the try.
                Log.Error("MYAPP", "encryption exception", e);
                throw;
            }

            return map;
        }

        /// <summary>
        /// Reverses encrypt. It reads the three map entries, re-derives the key from the password
        /// and the stored salt, and decrypts with the stored IV. A wrong password or altered data
        /// normally fails in DoFinal with a padding error; that error is caught and logged, so the
        /// method returns null instead of throwing. Only a null map or an empty password throws to
        /// the caller.
        /// </summary>
        public static byte[] decrypt(Java.Util.HashMap map, char[] password)
        {
            if (map == null)
            {
                throw new ArgumentNullException("map");
            }

            if (password == null || password.Length == 0)
            {
                throw new ArgumentNullException("password");
            }

            byte[] decrypted = null;

            try
            {
                // The casts expect a map built by encrypt. A missing entry becomes null, and the
                // later failure is caught, leaving the result null.
                byte[] saltBytes = (byte[])map.Get("salt");
                byte[] ivBytes = (byte[])map.Get("iv");
                byte[] encrypted = (byte[])map.Get("encrypted");

                // The iteration count and key length must stay identical to those in encrypt.
                PBEKeySpec pbKeySpec = new PBEKeySpec(password, saltBytes, 1324, 256);

                ISecretKey derivedKey = SecretKeyFactory.GetInstance("PBKDF2WithHmacSHA1")
                        .GenerateSecret(pbKeySpec);

                if (derivedKey == null)
                {
                    throw new ArgumentNullException("secretKeyFactory.generateSecret(pbKeySpec)");
                }

                ISecretKey secretKeySpec = new SecretKeySpec(derivedKey.GetEncoded(), "AES");

                Cipher aesCipherForDecryption = Cipher.GetInstance("AES/CBC/PKCS7Padding");

                IvParameterSpec ivSpec = new IvParameterSpec(ivBytes);
                aesCipherForDecryption.Init(CipherMode.DecryptMode, secretKeySpec, ivSpec);

                decrypted = aesCipherForDecryption.DoFinal(encrypted);

                System.Console.WriteLine("decrypted is" + decrypted);
            }

            catch (System.Exception e)
            {
                Log.Error("MYAPP", "decryption exception", e);
            }

            return decrypted;
        }

        /// <summary>
        /// Encrypts with the keystore key under the fixed alias using AES-GCM. The cipher picks its
        /// own IV during Init; that IV is read back and stored beside the ciphertext. The
        /// ciphertext also carries the authentication tag that keystoreDecrypt checks.
        /// </summary>
        public static Java.Util.HashMap keystoreEncrypt(byte[] dataToEncrypt)
        {
            if (dataToEncrypt == null || dataToEncrypt.Length == 0)
            {
                throw new ArgumentNullException("dataToEncrypt");
            }

            Java.Util.HashMap map = new Java.Util.HashMap();

            try
            {
                KeyStore keyStore = KeyStore.GetInstance("AndroidKeyStore");
                 // Load(null) opens the Android Keystore, which takes no stream or password.
                 keyStore.Load(null);
                KeyStore.IEntry entryRetrieved = keyStore.GetEntry("MyKeyAlias", null);

                // A missing alias yields a null entry, which is turned into an exception here
                // before the cast.
                if (entryRetrieved == null) {
                    throw new InvalidCastException("null cannot be cast to non-null type java.security.KeyStore.SecretKeyEntry");
                }

                // The cast expects the alias to hold a secret key entry, as keystoreTest creates.
                ISecretKey secretKeySpec = ((KeyStore.SecretKeyEntry) entryRetrieved).SecretKey;

                Cipher c = Cipher.GetInstance("AES/GCM/NoPadding");
                c.Init(CipherMode.EncryptMode, secretKeySpec);

                if (c == null) {
                    throw new NullReferenceException("cipher");
                }

                // The IV exists only after Init has chosen it. Without the stored IV,
                // keystoreDecrypt cannot rebuild the GCM parameters.
                byte[] ivBytes = c.GetIV();
                byte[] encryptedBytes = c.DoFinal(dataToEncrypt);

                if (ivBytes == null) {
                    throw new NullReferenceException("ivBytes");
                }

                map.Put("iv", ivBytes);
                if (encryptedBytes == null) {
                    throw new NullReferenceException("encryptedBytes");
                }

                map.Put("encrypted", encryptedBytes);
            }

            catch (Throwable e)
            {
                // Java exceptions are printed and rethrown. The .NET exceptions thrown inside the
                // try are not Throwable, so they pass to the caller without this handler.
                e.PrintStackTrace();
                throw;
            }

            return map;
        }

        /// <summary>
        /// Decrypts a map from keystoreEncrypt with the same alias key. GCM checks the tag in
        /// DoFinal, so altered ciphertext or a wrong IV raises a Java exception. That exception is
        /// printed and gives a null return. The .NET exceptions thrown inside the try are not
        /// Throwable and reach the caller.
        /// </summary>
        public static byte[] keystoreDecrypt(Java.Util.HashMap map)
        {
            if (map == null)
            {
                throw new NullReferenceException("map");
            }

            byte[] decrypted = null;

            try
            {
                KeyStore keyStore = KeyStore.GetInstance("AndroidKeyStore");
                keyStore.Load(null);
                KeyStore.IEntry entryRetrieved = keyStore.GetEntry("MyKeyAlias", null);

                if (entryRetrieved == null)
                {
                    throw new InvalidCastException("null cannot be cast to non-null type java.security.KeyStore.SecretKeyEntry");
                }

                ISecretKey secretKeySpec = ((KeyStore.SecretKeyEntry)entryRetrieved).SecretKey;

                byte[] encryptedBytes = (byte[])map.Get("encrypted");
                byte[] ivBytes = (byte[])map.Get("iv");

                Cipher c = Cipher.GetInstance("AES/GCM/NoPadding");

                // The 128-bit tag length and the stored IV must match those used at encryption, or
                // DoFinal fails authentication.
                GCMParameterSpec spec = new GCMParameterSpec(128, ivBytes);
                c.Init(CipherMode.DecryptMode, secretKeySpec, spec);
                decrypted = c.DoFinal(encryptedBytes);

                System.Console.WriteLine("decrypted is" + decrypted);
            }

            catch (Throwable e)
            {
                e.PrintStackTrace();
            }

            return decrypted;
        }

        /// <summary>
        /// Needs API 23 for KeyGenParameterSpec. Creates an AES key in the Android Keystore under
        /// the alias the keystore methods read. The key is limited to GCM with no padding and needs
        /// user authentication. The method then runs a sample string through keystoreEncrypt and
        /// keystoreDecrypt.
        /// </summary>
        [TargetApi(Value = 23)]
        public static void keystoreTest()
        { //needs Android API 23+:
            KeyGenerator keyGenerator = KeyGenerator.GetInstance("AES", "AndroidKeyStore");
            // The block mode and padding set here are the only ones the key accepts, so they must
            // match the "AES/GCM/NoPadding" transformation used by the keystore methods.
            KeyGenParameterSpec keyGenParameterSpec = new KeyGenParameterSpec.Builder("MyKeyAlias", KeyStorePurpose.Encrypt | KeyStorePurpose.Decrypt)
                    .SetBlockModes("GCM")
                    .SetEncryptionPaddings("NoPadding")
                    .SetUserAuthenticationRequired(true)
                    .Build();

            keyGenerator.Init(keyGenParameterSpec);
            // Generating under an existing alias replaces that key, so data encrypted earlier with
            // the old key can no longer be decrypted.
            keyGenerator.GenerateKey();

            string cleartext = "My very sensitive string!";

           

            byte[] dataToEncrypt = System.Text.Encoding.Default.GetBytes(cleartext);
            
            if (dataToEncrypt == null) {
                throw new NullReferenceException("null cannot be cast to non-null type java.security.KeyStore.SecretKeyEntry");
            }

            // The map from keystoreEncrypt goes straight into keystoreDecrypt. A null result means
            // decryption failed.
            byte[] bytesFromMap = AESEncryption.keystoreDecrypt(AESEncryption.keystoreEncrypt(dataToEncrypt));
            
            if (bytesFromMap != null)
            {
                var textToDecrypt = System.Text.Encoding.Default.GetBytes(cleartext);
                System.Console.WriteLine("decrypted is" + textToDecrypt);

                Log.Error("MyApp", "The decrypted string is" + textToDecrypt);
            }
        }
    }
}
