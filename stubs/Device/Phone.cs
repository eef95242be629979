// Stands in for the phone and its user: starts the app's launcher activity, takes one device command a line and prints the screen as text.
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Support.Design.Widget;

namespace Device
{
    public class Phone : IDisposable
    {
        readonly string home = Environment.GetEnvironmentVariable("HOME"), config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly TextWriter stdout = Console.Out;

        /// <summary>A phone whose app keeps its data (preferences, SQLite) under dataDir; all host state starts afresh.
        /// The app's console output is its log (stderr), apart from what the device prints.</summary>
        public Phone(string dataDir)
        {
            Host.Reset(dataDir, Assembly.Load("App"));
            Console.SetOut(Console.Error);
        }

        public void Dispose()
        {
            Host.Reset(Host.DataDir, Host.App);
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            Console.SetOut(stdout);
        }

        /// <summary>Starts the launcher activity, runs to idle and returns the screen.</summary>
        public string Start()
        {
            var launcher = Host.Launcher ?? throw new InvalidOperationException("the app has no [Activity(MainLauncher = true)]");
            MainThread.Run(() => Host.StartActivity(null, new Intent(null, launcher)));
            MainThread.RunUntilIdle();
            return Screen();
        }

        /// <summary>One device command; runs the looper until idle and returns what the device printed.</summary>
        public string Do(string command)
        {
            var parts = command.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return "";
            var (verb, rest) = (parts[0].ToLowerInvariant(), parts.Length > 1 ? parts[1].Trim() : "");
            if (verb == "quit") return "";
            string error = null;
            MainThread.Run(() =>
            {
                try { Command(verb, rest); }
                catch (DeviceError e) { error = "? " + e.Message; }
            });
            if (error != null) return error + "\n";
            MainThread.RunUntilIdle();
            return Screen();
        }

        sealed class DeviceError : Exception { public DeviceError(string m) : base(m) { } }

        static string[] Args(string rest, int n) => rest.Split(' ', n, StringSplitOptions.RemoveEmptyEntries);

        void Command(string verb, string rest)
        {
            switch (verb)
            {
                case "screen": break;
                case "tap":
                    var v = Find(rest);
                    if (v is WebView web) { if (!web.ChooseFile()) throw new DeviceError("the page's file input does nothing"); }
                    else v.PerformClick();
                    break;
                case "type":
                    var a = Args(rest, 2);
                    if (Find(a[0]) is not TextView tv) throw new DeviceError(a[0] + " takes no text");
                    tv.Error = null; // typing resets a TextView's error, as on Android
                    tv.Text = a.Length > 1 ? a[1] : "";
                    break;
                case "key":
                    a = Args(rest, 2);
                    if (Find(a[0]) is not TextView kt) throw new DeviceError(a[0] + " takes no keys");
                    var key = a.Length > 1 ? a[1] : "";
                    if (key == "del") { if (!kt.DispatchKey(Keycode.Del) && kt.Text.Length > 0) kt.Text = kt.Text[..^1]; }
                    else if (Enum.TryParse<Android.Views.InputMethods.ImeAction>(key, true, out var ime)) kt.OnEditorAction(ime);
                    else throw new DeviceError("key " + key + ": del, search, done, go, send or next");
                    break;
                case "item":
                    a = Args(rest, 2);
                    if (!Find(a[0]).SelectItem(int.Parse(a[1]))) throw new DeviceError(a[0] + " has no row " + a[1]);
                    break;
                case "menu":
                    var act = Host.Top ?? throw new DeviceError("no activity");
                    if (rest == "up")
                    {
                        if (!act.HasUp) throw new DeviceError("no Up on screen");
                        act.OnOptionsItemSelected(new MenuItem { ItemId = Android.Resource.Id.Home });
                        break;
                    }
                    var id = Res.Value("Id", rest) ?? throw new DeviceError("no Resource.Id." + rest);
                    var nav = Shown().OfType<BottomNavigationView>().FirstOrDefault(n => n.HasItem(id));
                    if (nav != null) { nav.Select(id); break; }
                    var menu = act.OptionsMenu;
                    act.OnPrepareOptionsMenu(menu);
                    act.OnOptionsItemSelected(menu.Items.FirstOrDefault(i => i.ItemId == id) ?? throw new DeviceError("no menu item " + rest + " on screen"));
                    break;
                case "dialog":
                    var button = Host.Dialogs.AsEnumerable().Reverse().SelectMany(d => d.Buttons)
                        .FirstOrDefault(b => string.Equals(b.Text?.Trim(), rest, StringComparison.OrdinalIgnoreCase));
                    if (button.Click == null) throw new DeviceError("no dialog button " + rest);
                    button.Click();
                    break;
                case "back":
                    var top = Host.Dialogs.LastOrDefault();
                    if (top != null) { if (top.Cancelable) top.Dismiss(); }
                    else if (Host.Top == null) throw new DeviceError("no activity");
                    else if (!Host.Top.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back))) Host.Top.OnBackPressed();
                    break;
                case "date":
                    var date = DateTime.ParseExact(rest, "yyyy-MM-dd", null);
                    if (!Host.Dialogs.AsEnumerable().Reverse().Any(d => d.SetDate(date))) throw new DeviceError("no date picker open");
                    break;
                case "result":
                    a = Args(rest, 2);
                    var data = a.Length > 1 ? new Intent().SetData(Android.Net.Uri.Parse(a[1])) : null;
                    if (!Host.DeliverResult(a[0] == "ok" ? Result.Ok : Result.Canceled, data)) throw new DeviceError("no activity waits for a result");
                    break;
                case "console": Page().Console(rest); break;
                case "page": Page().Navigate(rest); break;
                case "scan": (Host.Scan ?? throw new DeviceError("no scanner open"))(rest); break;
                case "sms":
                    a = Args(rest, 2);
                    var sms = new Intent("android.provider.Telephony.SMS_RECEIVED").PutExtra("format", "3gpp");
                    sms.Extras.Put("pdus", new Java.Lang.Object[] { Encoding.UTF8.GetBytes(a[0] + "\n" + (a.Length > 1 ? a[1] : "")) });
                    if (Host.SendBroadcast(sms) == 0) throw new DeviceError("no SMS receiver registered");
                    break;
                case "notification":
                    if (!NotificationManager.Open()) throw new DeviceError("no notification to open");
                    break;
                case "push": CallService("FirebaseMessagingService", "OnMessageReceived", rest); break;
                case "token": CallService("FirebaseInstanceIdService", "OnTokenRefresh", null); break;
                case "gps":
                    a = Args(rest, 2);
                    Host.Gps = (double.Parse(a[0], System.Globalization.CultureInfo.InvariantCulture), double.Parse(a[1], System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "net": Host.NetworkOn = rest == "on"; break;
                case "install": Host.InstalledApps.Add(rest); break;
                case "deny": Host.DeniedPermissions.Add(rest); break;
                case "start":
                    a = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    var type = Host.FindActivity(a[0]) ?? throw new DeviceError("the app has no activity " + a[0]);
                    var intent = new Intent(null, type);
                    foreach (var kv in a.Skip(1).Select(x => x.Split('=', 2)))
                        intent.PutExtra(kv[0], kv.Length > 1 ? kv[1] : "");
                    Host.StartActivity(null, intent);
                    break;
                default: throw new DeviceError("unknown command " + verb);
            }
        }

        /// <summary>Runs an app service's method the way the system would: `push` hands the JSON to the service's message type (its constructor takes the JSON string).</summary>
        static void CallService(string baseName, string method, string json)
        {
            var type = Host.AppTypes.FirstOrDefault(t => !t.IsAbstract && Bases(t).Any(b => b.Name == baseName))
                ?? throw new DeviceError("the app has no " + baseName);
            var m = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            var args = m.GetParameters().Select(p => Activator.CreateInstance(p.ParameterType, json)).ToArray();
            m.Invoke(Activator.CreateInstance(type), args);
        }

        static IEnumerable<Type> Bases(Type t) { for (var b = t.BaseType; b != null; b = b.BaseType) yield return b; }

        /// <summary>Views the user can touch: an open dialog is modal, so only its own views; else the top activity's.</summary>
        static IEnumerable<View> Shown()
        {
            var dialog = Host.Dialogs.LastOrDefault();
            var root = dialog != null ? dialog.ContentView : Host.Top?.Content;
            return (root?.Tree() ?? Enumerable.Empty<View>()).Where(v => v.IsShown);
        }

        static View Find(string idName)
        {
            var id = Res.Value("Id", idName) ?? throw new DeviceError("no Resource.Id." + idName);
            return Shown().FirstOrDefault(v => v.Id == id)
                ?? throw new DeviceError(idName + (Host.Dialogs.Count > 0 ? " is behind the open dialog" : " is not on screen"));
        }

        static WebView Page() => (Host.Top?.Content?.Tree() ?? Enumerable.Empty<View>()).OfType<WebView>().FirstOrDefault(v => v.IsShown)
            ?? throw new DeviceError("no web page on screen");

        // --- the screen ---

        public string Screen()
        {
            var sb = new StringBuilder();
            var top = Host.Top;
            if (top == null) sb.AppendLine("(no activity: the app is closed)");
            else
            {
                sb.AppendLine($"{top.GetType().Name} \"{top.Title}\"");
                if (top.Content != null) Views(sb, top.Content, 1);
            }
            foreach (var d in Host.Dialogs)
            {
                sb.Append("dialog");
                if (d.TitleText != null) sb.Append($" \"{d.TitleText}\"");
                if (d.Message != null) sb.Append(": " + d.Message);
                foreach (var b in d.Buttons) sb.Append($" [{b.Text?.Trim()}]");
                sb.AppendLine();
                if (d.ContentView != null) Views(sb, d.ContentView, 1);
            }
            lock (Host.Events)
            {
                foreach (var e in Host.Events) sb.AppendLine(e);
                Host.Events.Clear();
            }
            return sb.ToString();
        }

        static void Views(StringBuilder sb, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var name = Res.IdName(v.Id);
            if (name != null) sb.Append(' ', depth * 2).AppendLine($"{name}  {v.GetType().Name}  {v.Describe()}".TrimEnd());
            if (v is not ViewGroup g) return;
            for (int i = 0; i < g.ChildCount; i++)
            {
                if (v.ListsRows) sb.Append(' ', depth * 2 + 2).AppendLine("#" + i);
                Views(sb, g.GetChildAt(i), v.ListsRows ? depth + 2 : depth);
            }
        }
    }
}
