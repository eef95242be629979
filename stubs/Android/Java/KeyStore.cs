// Stands in for java.security.KeyStore with the "AndroidKeyStore" provider: keys the app generated, by alias.
using System.Collections.Generic;
using Javax.Crypto;

namespace Java.Security
{
    public class KeyStore : Java.Lang.Object
    {
        internal static readonly Dictionary<string, ISecretKey> AndroidKeys = new Dictionary<string, ISecretKey>();

        public interface IEntry { }

        public class SecretKeyEntry : Java.Lang.Object, IEntry
        {
            internal SecretKeyEntry(ISecretKey secretKey) { SecretKey = secretKey; }
            public ISecretKey SecretKey { get; }
        }

        public static KeyStore GetInstance(string type) => new KeyStore();

        public void Load(object param) { }

        public IEntry GetEntry(string alias, object protParam) =>
            AndroidKeys.TryGetValue(alias, out var key) ? new SecretKeyEntry(key) : null;
    }
}
