// Stands in for Android's resource system: the app's designer ids (aldevo.Resource) and its embedded Resources/ xml (layouts, menus, values); builds views from layouts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;

namespace Android.Host
{
    public static class Res
    {
        static Type resource;
        static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        static readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        static Dictionary<string, XElement> values;

        internal static void Reset() { resource = null; names.Clear(); ids.Clear(); values = null; }

        static void Load(string kind)
        {
            if (ids.ContainsKey(kind)) return;
            resource ??= Host.App.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            var byName = new Dictionary<string, int>();
            var byValue = new Dictionary<int, string>();
            foreach (var f in resource.GetNestedType(kind)?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo[0])
            {
                if (f.FieldType != typeof(int)) continue;
                var v = (int)(f.IsLiteral ? f.GetRawConstantValue() : f.GetValue(null));
                byName[f.Name] = v;
                byValue.TryAdd(v, f.Name);
            }
            ids[kind] = byName; names[kind] = byValue;
        }

        /// <summary>The designer name of a resource id of a kind (Id, Layout, String, Array, Menu, Drawable...), or null.</summary>
        public static string Name(string kind, int value) { Load(kind); return names[kind].TryGetValue(value, out var n) ? n : null; }

        public static int? Value(string kind, string name) { Load(kind); return ids[kind].TryGetValue(name, out var v) ? v : null; }

        public static string IdName(int id) => id == View.NoId ? null : Name("Id", id);

        /// <summary>The embedded xml Resources/FOLDER/NAME.xml of the app, or null.</summary>
        public static XDocument Xml(string folder, string name)
        {
            var suffix = $".Resources.{folder}.{name}.xml";
            var res = Host.App.GetManifestResourceNames();
            var found = res.FirstOrDefault(r => r.EndsWith(suffix)) ?? res.FirstOrDefault(r => r.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
            if (found == null) return null;
            using var s = Host.App.GetManifestResourceStream(found);
            return XDocument.Load(s);
        }

        static XElement Resource(string kind, string name)
        {
            if (values == null)
            {
                values = new Dictionary<string, XElement>();
                foreach (var r in Host.App.GetManifestResourceNames().Where(r => r.Contains(".Resources.values.")))
                {
                    using var s = Host.App.GetManifestResourceStream(r);
                    foreach (var e in XDocument.Load(s).Root.Elements())
                        values[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e;
                }
            }
            return values.TryGetValue(kind + "/" + name, out var x) ? x : null;
        }

        static string Unescape(string s) => s.Trim().Trim('"').Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");

        public static string GetString(int id)
        {
            var n = Name("String", id);
            return n == null ? null : StringNamed(n);
        }

        static string StringNamed(string name)
        {
            var e = Resource("string", name);
            return e == null ? null : Text(Unescape(e.Value));
        }

        public static string[] StringArray(int id)
        {
            var n = Name("Array", id);
            var e = n == null ? null : Resource("string-array", n) ?? Resource("array", n);
            return e?.Elements("item").Select(i => Text(Unescape(i.Value))).ToArray();
        }

        /// <summary>An attribute value: "@string/x" is looked up, anything else is literal.</summary>
        public static string Text(string raw) => raw != null && raw.StartsWith("@string/") ? StringNamed(raw.Substring(8)) : raw;

        /// <summary>The id of a reference like "@+id/x" or "@menu/x" (kind Id, Menu, Layout...).</summary>
        public static int Ref(string kind, string raw)
        {
            var name = raw.Substring(raw.IndexOf('/') + 1);
            return Value(kind, name) ?? throw new InvalidOperationException($"{raw}: aldevo.Resource.{kind} has no constant '{name}'");
        }

        // --- layouts ---

        public static View Inflate(Context ctx, int layoutId)
        {
            var name = Name("Layout", layoutId) ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + layoutId.ToString("x"));
            var doc = Xml("layout", name) ?? throw new Android.Content.Res.Resources.NotFoundException($"layout {name}: no Resources/layout/{name}.xml");
            return Build(ctx, doc.Root, name);
        }

        static View Build(Context ctx, XElement e, string layout)
        {
            View v;
            if (e.Name.LocalName == "include")
                v = Inflate(ctx, Ref("Layout", (string)e.Attributes().First(a => a.Name.LocalName == "layout")));
            else
            {
                var type = ViewType(e.Name.LocalName) ?? throw new InvalidOperationException($"layout {layout}: no stand-in view type for <{e.Name.LocalName}>");
                var ctor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().FirstOrDefault()?.ParameterType == typeof(Context) && c.GetParameters().Length <= 2)
                    ?? throw new InvalidOperationException($"{type} has no constructor (Context)");
                v = (View)ctor.Invoke(new object[ctor.GetParameters().Length].Select((o, i) => i == 0 ? ctx : null).ToArray());
            }
            foreach (var a in e.Attributes())
                if (!a.IsNamespaceDeclaration && (e.Name.LocalName != "include" || a.Name.LocalName == "id" || a.Name.LocalName == "visibility"))
                    v.SetAttr(a.Name.LocalName, a.Value);
            foreach (var c in e.Elements())
                ((ViewGroup)v).AddView(Build(ctx, c, layout));
            return v;
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        /// <summary>"TextView" is Android.Widget/Views/Webkit; "android.support.v7.widget.RecyclerView" is Android.Support.V7.Widget.RecyclerView; app views by full name.</summary>
        public static Type ViewType(string element)
        {
            if (types.TryGetValue(element, out var t)) return t;
            var stubs = typeof(View).Assembly;
            var candidates = element.Contains('.')
                ? new[] { element, string.Join(".", element.Split('.').Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1))) }
                : new[] { "Android.Widget." + element, "Android.Views." + element, "Android.Webkit." + element };
            t = candidates.Select(n => stubs.GetType(n) ?? Host.App.GetType(n)).FirstOrDefault(x => x != null && typeof(View).IsAssignableFrom(x));
            return types[element] = t;
        }
    }
}
