// Stands in for java.util.HashMap as the app uses it: values by string key.
using System.Collections.Generic;

namespace Java.Util
{
    public class HashMap : Java.Lang.Object
    {
        readonly Dictionary<string, Java.Lang.Object> map = new Dictionary<string, Java.Lang.Object>();

        public Java.Lang.Object Put(string key, Java.Lang.Object value)
        {
            map.TryGetValue(key, out var old);
            map[key] = value;
            return old;
        }

        public Java.Lang.Object Get(string key) => map.TryGetValue(key, out var v) ? v : null;
    }
}
