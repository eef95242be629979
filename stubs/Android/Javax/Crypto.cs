// Stands in for javax.crypto (Cipher, SecretKeyFactory, KeyGenerator) and javax.crypto.spec, doing the work through .NET.
using System;
using System.Security.Cryptography;
using System.Text;
using Android.Security.Keystore;
using Javax.Crypto.Spec;

namespace Javax.Crypto
{
    public interface ISecretKey
    {
        byte[] GetEncoded();
    }

    public enum CipherMode { EncryptMode = 1, DecryptMode = 2 }

    public class SecretKeyFactory
    {
        readonly string algorithm;
        SecretKeyFactory(string algorithm) { this.algorithm = algorithm; }

        public static SecretKeyFactory GetInstance(string algorithm)
        {
            if (!algorithm.StartsWith("PBKDF2WithHmac")) throw new Java.Lang.Exception("NoSuchAlgorithmException: " + algorithm);
            return new SecretKeyFactory(algorithm);
        }

        public ISecretKey GenerateSecret(PBEKeySpec spec)
        {
            var hash = new HashAlgorithmName(algorithm.Substring("PBKDF2WithHmac".Length));
            var key = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(spec.Password), spec.Salt, spec.IterationCount, hash, spec.KeyLength / 8);
            return new SecretKeySpec(key, algorithm);
        }
    }

    public class KeyGenerator
    {
        KeyGenParameterSpec spec;

        public static KeyGenerator GetInstance(string algorithm, string provider) => new KeyGenerator();

        public void Init(KeyGenParameterSpec spec) { this.spec = spec; }

        public ISecretKey GenerateKey()
        {
            var key = new SecretKeySpec(RandomNumberGenerator.GetBytes(32), "AES");
            Java.Security.KeyStore.AndroidKeys[spec.KeystoreAlias] = key;
            return key;
        }
    }

    public class Cipher
    {
        readonly bool gcm;
        CipherMode mode;
        byte[] key, iv;
        int tagBytes = 16;

        Cipher(bool gcm) { this.gcm = gcm; }

        public static Cipher GetInstance(string transformation)
        {
            if (transformation == "AES/GCM/NoPadding") return new Cipher(true);
            if (transformation == "AES/CBC/PKCS7Padding" || transformation == "AES/CBC/PKCS5Padding") return new Cipher(false);
            throw new Java.Lang.Exception("NoSuchAlgorithmException: " + transformation);
        }

        public void Init(CipherMode mode, ISecretKey key)
        {
            if (mode == CipherMode.DecryptMode) throw new Java.Lang.Exception("InvalidKeyException: parameters missing");
            Set(mode, key, RandomNumberGenerator.GetBytes(gcm ? 12 : 16));
        }

        public void Init(CipherMode mode, ISecretKey key, IvParameterSpec spec) => Set(mode, key, spec.GetIV());

        public void Init(CipherMode mode, ISecretKey key, GCMParameterSpec spec)
        {
            tagBytes = spec.TLen / 8;
            Set(mode, key, spec.GetIV());
        }

        void Set(CipherMode mode, ISecretKey key, byte[] iv)
        {
            this.mode = mode;
            this.key = key.GetEncoded();
            this.iv = iv;
        }

        public byte[] GetIV() => iv;

        public byte[] DoFinal(byte[] input)
        {
            if (key == null) throw new Java.Lang.Exception("IllegalStateException: Cipher not initialized");
            if (gcm)
            {
                using var g = new AesGcm(key, tagBytes);
                if (mode == CipherMode.EncryptMode)
                {
                    var output = new byte[input.Length + tagBytes];
                    g.Encrypt(iv, input, output.AsSpan(0, input.Length), output.AsSpan(input.Length));
                    return output;
                }
                var plain = new byte[input.Length - tagBytes];
                g.Decrypt(iv, input.AsSpan(0, plain.Length), input.AsSpan(plain.Length), plain);
                return plain;
            }
            using var aes = Aes.Create();
            aes.Key = key;
            return mode == CipherMode.EncryptMode ? aes.EncryptCbc(input, iv) : aes.DecryptCbc(input, iv);
        }
    }
}

namespace Javax.Crypto.Spec
{
    public class SecretKeySpec : ISecretKey
    {
        readonly byte[] key;
        public SecretKeySpec(byte[] key, string algorithm) { this.key = key; }
        public byte[] GetEncoded() => key;
    }

    public class PBEKeySpec
    {
        public char[] Password { get; }
        public byte[] Salt { get; }
        public int IterationCount { get; }
        public int KeyLength { get; }
        public PBEKeySpec(char[] password, byte[] salt, int iterationCount, int keyLength)
        {
            Password = password; Salt = salt; IterationCount = iterationCount; KeyLength = keyLength;
        }
    }

    public class IvParameterSpec
    {
        readonly byte[] iv;
        public IvParameterSpec(byte[] iv) { this.iv = iv; }
        public byte[] GetIV() => iv;
    }

    public class GCMParameterSpec
    {
        readonly byte[] iv;
        public int TLen { get; }
        public GCMParameterSpec(int tLen, byte[] iv) { TLen = tLen; this.iv = iv; }
        public byte[] GetIV() => iv;
    }
}
