// Stands in for android.content.SharedPreferences: named key/value stores kept in the app's data folder (shared_prefs/NAME.json).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
        void Apply();
    }

    sealed class SharedPrefs : Java.Lang.Object, ISharedPreferences
    {
        internal static readonly Dictionary<string, SharedPrefs> Open = new Dictionary<string, SharedPrefs>();
        readonly string file;
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        internal static SharedPrefs Get(string name)
        {
            lock (Open)
                return Open.TryGetValue(name, out var p) ? p : Open[name] = new SharedPrefs(Path.Combine(Host.Host.DataDir, "shared_prefs", name + ".json"));
        }

        SharedPrefs(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (var kv in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)))
            {
                var v = kv.Value[1];
                map[kv.Key] = kv.Value[0].GetString() switch
                {
                    "bool" => v.GetBoolean(),
                    "int" => v.GetInt32(),
                    _ => v.GetString(),
                };
            }
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var json = map.ToDictionary(kv => kv.Key, kv => new object[] { kv.Value is bool ? "bool" : kv.Value is int ? "int" : "string", kv.Value });
            File.WriteAllText(file, JsonSerializer.Serialize(json));
        }

        T Get<T>(string key, T defValue)
        {
            lock (map)
            {
                if (!map.TryGetValue(key, out var v)) return defValue;
                if (v is T t) return t;
                throw new System.InvalidCastException($"{v.GetType().Name} cannot be cast to {typeof(T).Name} (preference {key})");
            }
        }

        public IDictionary<string, object> All { get { lock (map) return new Dictionary<string, object>(map); } }
        public string GetString(string key, string defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPrefs prefs;
            readonly Dictionary<string, object> puts = new Dictionary<string, object>();
            readonly HashSet<string> removes = new HashSet<string>();

            public Editor(SharedPrefs prefs) { this.prefs = prefs; }

            ISharedPreferencesEditor Put(string key, object value) { lock (puts) puts[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => value == null ? Remove(key) : Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) { lock (puts) removes.Add(key); return this; }

            public bool Commit()
            {
                lock (prefs.map)
                {
                    lock (puts)
                    {
                        foreach (var k in removes) prefs.map.Remove(k);
                        foreach (var kv in puts) prefs.map[kv.Key] = kv.Value;
                        removes.Clear(); puts.Clear();
                    }
                    prefs.Save();
                }
                return true;
            }

            public void Apply() => Commit();
        }
    }
}
