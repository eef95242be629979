// Stands in for android.os.Bundle: a map of named values (intent extras, saved state).
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        internal void Put(string key, object value) => map[key] = value;
        public Java.Lang.Object Get(string key) => map.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? new Java.Lang.Object { Value = v } : null;
        internal object Raw(string key) => map.TryGetValue(key, out var v) ? v : null;
        public bool ContainsKey(string key) => map.ContainsKey(key);
        public ICollection<string> KeySet() => map.Keys;
        public string GetString(string key) => Raw(key) as string;
        public string GetString(string key, string defaultValue) => Raw(key) as string ?? defaultValue;
        public void PutString(string key, string value) => Put(key, value);
    }
}
