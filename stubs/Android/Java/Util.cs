// Stands in for java.util (Collections.list over an Enumeration, ArrayList) as Xamarin binds them.
using System.Collections;
using System.Collections.Generic;

namespace Java.Util
{
    public interface IEnumeration
    {
        bool HasMoreElements { get; }
        Java.Lang.Object NextElement();
    }

    public class ArrayList : Java.Lang.Object, IEnumerable
    {
        readonly List<Java.Lang.Object> items = new List<Java.Lang.Object>();
        public void Add(Java.Lang.Object o) => items.Add(o);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public static class Collections
    {
        public static ArrayList List(IEnumeration e)
        {
            var list = new ArrayList();
            while (e.HasMoreElements) list.Add(e.NextElement());
            return list;
        }
    }
}
