// Stands in for Android.Security.Keystore (KeyGenParameterSpec and its Builder) of the Android key store.
using System;

namespace Android.Security.Keystore
{
    [Flags]
    public enum KeyStorePurpose { Encrypt = 1, Decrypt = 2, Sign = 4 }

    public class KeyGenParameterSpec
    {
        public string KeystoreAlias { get; private set; }

        public class Builder
        {
            readonly KeyGenParameterSpec spec = new KeyGenParameterSpec();
            public Builder(string keystoreAlias, KeyStorePurpose purposes) { spec.KeystoreAlias = keystoreAlias; }
            public Builder SetBlockModes(params string[] blockModes) => this;
            public Builder SetEncryptionPaddings(params string[] paddings) => this;
            public Builder SetUserAuthenticationRequired(bool required) => this;
            public KeyGenParameterSpec Build() => spec;
        }
    }
}
