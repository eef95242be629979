// Stands in for android.view's menus (IMenu, IMenuItem, MenuInflater), read from the app's Resources/menu xml.
using System.Collections.Generic;
using System.Linq;

namespace Android.Views
{
    public interface IMenuItem
    {
        int ItemId { get; }
        bool IsChecked { get; }
    }

    public interface IMenu
    {
        void Clear();
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        public bool IsChecked { get; set; }
        public string Title;

        /// <summary>The items of Resources/menu/NAME.xml for a designer menu id.</summary>
        internal static List<MenuItem> Inflate(int menuRes)
        {
            var name = Host.Res.Name("Menu", menuRes) ?? throw new Android.Content.Res.Resources.NotFoundException("Menu resource ID #0x" + menuRes.ToString("x"));
            var doc = Host.Res.Xml("menu", name) ?? throw new Android.Content.Res.Resources.NotFoundException($"menu {name}: no Resources/menu/{name}.xml");
            return doc.Root.Elements().Where(e => e.Name.LocalName == "item").Select(e => new MenuItem
            {
                ItemId = Host.Res.Ref("Id", (string)e.Attributes().First(a => a.Name.LocalName == "id")),
                Title = Host.Res.Text((string)e.Attributes().FirstOrDefault(a => a.Name.LocalName == "title")),
            }).ToList();
        }
    }

    sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public void Clear() => Items.Clear();
    }

    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu) => ((Menu)menu).Items.AddRange(MenuItem.Inflate(menuRes));
    }

    public enum Keycode { Back = 4, Del = 67 }

    public enum KeyEventActions { Down = 0 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }
}
