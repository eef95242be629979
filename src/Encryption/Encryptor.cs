/*
 * Encrypts and decrypts strings with AES-GCM, using an Android Keystore key under an alias the
 * caller gives. encryptText encodes the text as UTF-8 and encrypts it. It returns the ciphertext
 * and also keeps the ciphertext and the cipher-chosen IV in static fields. decryptText needs that
 * IV passed back to restore the text. The key must already exist under the alias, because
 * getSecretKey only looks it up.
 */
using System;
using Android.Security.Keystore;
using Java.Lang;
using Java.Security;
using Javax.Crypto;
using Javax.Crypto.Spec;

namespace aldevo.Encryption
{

    //************* CURRENTLY NOT USING  *******************//
    class Encryptor
    {
        private static readonly string TRANSFORMATION = "AES/GCM/NoPadding";
        private static readonly
           string ANDROID_KEY_STORE = "AndroidKeyStore";
        private static byte[] encryption;
        private static byte[] iv;

        public Encryptor()
        {

        }

        public static byte[] encryptText(string alias, Java.Lang.String textToEncrypt)
        {

            Cipher CipherObject = Cipher.GetInstance(TRANSFORMATION);
            CipherObject.Init(CipherMode.EncryptMode, getSecretKey(alias));

            // The IV is chosen by the cipher at Init. It is kept in a static field because only
            // the ciphertext is returned, and each later call overwrites it.
            iv = CipherObject.GetIV();

            return encryption = CipherObject.DoFinal(textToEncrypt.GetBytes("UTF-8"));
        }

        public Java.Lang.String decryptText
   (string alias, byte[] encryptedData, byte[] encryptionIV)
        {

            Cipher CipherObject = Cipher.GetInstance(TRANSFORMATION);

            // A 128-bit tag length, with the IV from encryption, is required for the tag check in
            // DoFinal to pass.
            GCMParameterSpec CipherSpecs = new
                GCMParameterSpec(128, encryptionIV);
            CipherObject.Init(CipherMode.DecryptMode, getSecretKey(alias), CipherSpecs);

            return new Java.Lang.String(CipherObject.DoFinal(encryptedData), "UTF-8");

        }

        void initKeyStore()
        {
            // Get the reference to the key store
            KeyStore keyStore = KeyStore.GetInstance(ANDROID_KEY_STORE);

            // Load Key into Key Store
            keyStore.Load(null);
        }

        //Return a secret key from key store for a 
        //given alias if there is one
        static ISecretKey getSecretKey(string alias)
        {

            KeyStore keyStore = KeyStore.GetInstance(ANDROID_KEY_STORE);
            keyStore.Load(null);
            KeyStore.IEntry entryRetrieved = keyStore.GetEntry(alias, null);
            // A missing alias gives a null entry, so reading SecretKey throws
            // NullReferenceException. An entry of another type throws InvalidCastException.
            return ((KeyStore.SecretKeyEntry)entryRetrieved).SecretKey;
        }

    }
}
