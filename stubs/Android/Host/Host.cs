// Stands in for the Android system services of one phone: the app's activity stack, its data folder, the device's switches and what the screen shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Android.Host
{
    public static class Host
    {
        public static Assembly App { get; private set; }
        public static string DataDir { get; private set; }
        public static string PackageName => "aldevo";
        public static string DeviceId => "8d4f2a61c93e07b5";
        public static bool NetworkOn = true;
        public static readonly HashSet<string> DeniedPermissions = new HashSet<string>();
        /// <summary>Third-party apps the device has installed (`install PACKAGE`).</summary>
        public static readonly HashSet<string> InstalledApps = new HashSet<string>();
        public static (double Lat, double Lon)? Gps;
        public static string Clipboard;
        /// <summary>The activity stack, top last.</summary>
        public static readonly List<Activity> Activities = new List<Activity>();
        /// <summary>Dialogs showing, top last.</summary>
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        /// <summary>Toasts, notifications, outside intents and errors since the device last printed.</summary>
        public static readonly List<string> Events = new List<string>();
        /// <summary>An outside activity started for a result, answered by the device's `result`.</summary>
        public static (Activity Activity, int RequestCode)? PendingResult;
        /// <summary>Where the camera app, answered `result ok`, writes its photo (the capture intent's output uri).</summary>
        static Android.Net.Uri PendingPhoto;

        /// <summary>Set by the camera scanner while it is open: the device's `scan CODE` hands it the code.</summary>
        public static Action<string> Scan;
        /// <summary>Receivers registered by the app: a filter and what receiving does. The device's `sms` broadcasts to them.</summary>
        public static readonly List<(Func<Intent, bool> Filter, Action<Context, Intent> OnReceive)> Receivers = new List<(Func<Intent, bool>, Action<Context, Intent>)>();

        public static Activity Top => Activities.Count > 0 ? Activities[^1] : null;

        /// <summary>Delivers a broadcast to each matching receiver on the main thread; the number of receivers.</summary>
        public static int SendBroadcast(Intent intent)
        {
            var hits = Receivers.Where(r => r.Filter(intent)).ToList();
            foreach (var r in hits) MainThread.Post(() => r.OnReceive(Top, intent));
            return hits.Count;
        }

        public static void Reset(string dataDir, Assembly app)
        {
            App = app;
            DataDir = Path.GetFullPath(dataDir);
            // SpecialFolder.Personal (the app's files folder, where SQLite lives) is $XDG_DOCUMENTS_DIR on Linux: point it to DataDir/files.
            Directory.CreateDirectory(Path.Combine(DataDir, "files"));
            Directory.CreateDirectory(Path.Combine(DataDir, ".config"));
            File.WriteAllText(Path.Combine(DataDir, ".config", "user-dirs.dirs"), "XDG_DOCUMENTS_DIR=\"$HOME/files\"\n");
            Environment.SetEnvironmentVariable("HOME", DataDir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(DataDir, ".config"));
            NetworkOn = true; Gps = null; Clipboard = null; PendingResult = null; PendingPhoto = null; Scan = null;
            DeniedPermissions.Clear(); InstalledApps.Clear(); Activities.Clear(); Dialogs.Clear(); Events.Clear(); Receivers.Clear();
            Android.Content.SharedPrefs.Open.Clear();
            Android.App.NotificationManager.Reset();
            Android.Content.BroadcastReceiver.RegisterDeclared();
            Res.Reset();
            Java.Security.KeyStore.AndroidKeys.Clear();
            MainThread.Reset();
        }

        public static void Record(string line) { lock (Events) Events.Add(line); }

        public static void ReportError(Exception e)
        {
            while ((e is TargetInvocationException || e is AggregateException) && e.InnerException != null) e = e.InnerException;
            var frames = e.StackTrace?.Split('\n').Select(f => f.Trim()).Where(f => f.StartsWith("at ")).ToList();
            var frame = frames?.FirstOrDefault(f => f.StartsWith("at " + App.GetName().Name) || f.StartsWith("at aldevo")) ?? frames?.FirstOrDefault();
            Record($"exception: {e.GetType().Name}: {e.Message}" + (frame != null ? $" ({frame})" : ""));
        }

        public static IEnumerable<Type> AppTypes => App.GetTypes();

        /// <summary>The app activity named by a class name (short or full).</summary>
        public static Type FindActivity(string name) =>
            AppTypes.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract && (t.FullName == name || t.Name == name))
            ?? AppTypes.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));

        public static Type Launcher =>
            AppTypes.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

        public static bool Granted(string permission) => !DeniedPermissions.Contains(permission);

        // --- activity stack ---

        /// <summary>Starts an activity of the app, or hands the intent to an outside app of the phone.</summary>
        public static void StartActivity(Context from, Intent intent, int requestCode = -1)
        {
            var caller = from as Activity ?? Top;
            var type = intent.ComponentType;
            if (type == null)
            {
                if (!OutsideApps.Handles(intent))
                    throw new ActivityNotFoundException("No Activity found to handle " + OutsideApps.Describe(intent));
                Record("intent: " + OutsideApps.Describe(intent));
                if (requestCode >= 0) PendingResult = (caller, requestCode);
                PendingPhoto = intent.Action == "android.media.action.IMAGE_CAPTURE" ? intent.Extras?.Raw("output") as Android.Net.Uri : null;
                return;
            }
            MainThread.Post(() => Launch(type, intent, caller, requestCode));
        }

        static void Launch(Type type, Intent intent, Activity caller, int requestCode)
        {
            var below = Top;
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
                foreach (var a in Activities.ToList()) Destroy(a);
            else if ((intent.Flags & ActivityFlags.ClearTop) != 0 && Activities.Any(a => a.GetType() == type))
            {
                var i = Activities.FindLastIndex(a => a.GetType() == type);
                foreach (var a in Activities.Skip(i).ToList()) Destroy(a);
            }
            if (below != null && below == Top) below.PerformPause();
            var act = (Activity)Activator.CreateInstance(type);
            act.Intent = intent;
            act.Caller = requestCode >= 0 ? caller : null;
            act.RequestCode = requestCode;
            Activities.Add(act);
            act.PerformCreate();
            act.PerformStart();
            act.PerformResume();
            if (below != null && Activities.Contains(below))
            {
                if (below.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) Destroy(below);
                else below.PerformStop();
            }
        }

        /// <summary>Finishes an activity: the one below comes back and gets its result.</summary>
        public static void Finish(Activity act)
        {
            MainThread.Post(() =>
            {
                if (!Activities.Contains(act)) return;
                bool top = act == Top;
                if (top) act.PerformPause();
                Activities.Remove(act);
                if (act.Caller != null && Activities.Contains(act.Caller))
                    act.Caller.PerformActivityResult(act.RequestCode, act.ResultCode, act.ResultData);
                if (top && Top != null) { Top.PerformRestart(); Top.PerformResume(); }
                Destroy(act);
            });
        }

        static void Destroy(Activity act)
        {
            Activities.Remove(act);
            Dialogs.RemoveAll(d => d.Owner == act);
            act.PerformDestroy();
        }

        /// <summary>The device answers an outside activity started for a result.</summary>
        public static bool DeliverResult(Result result, Intent data)
        {
            if (PendingResult is not (var act, var code)) return false;
            PendingResult = null;
            if (result == Result.Ok && PendingPhoto != null) File.WriteAllBytes(new System.Uri(PendingPhoto.ToString()).LocalPath, OutsideApps.Photo);
            PendingPhoto = null;
            MainThread.Post(() => act.PerformActivityResult(code, result, data));
            return true;
        }
    }
}
