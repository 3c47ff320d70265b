// Stand-in for Android.Content, Android.Content.Res, Android.OS, Android.Preferences and Android.Util: contexts,
// intents, resources and assets, SharedPreferences (kept in files), the UI thread's Handler and Looper, the build,
// external storage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using StandIn;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768, WorldReadable = 1, WorldWriteable = 2 }
    [Flags] public enum ActivityFlags { GrantReadUriPermission = 1, ClearTop = 67108864, NewTask = 268435456 }

    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public virtual Res.Resources Resources => Res.Resources.Instance;
        public Res.AssetManager Assets => Res.AssetManager.Instance;
        public virtual string PackageName => Host.PackageName;
        public virtual Context ApplicationContext => Android.App.Application.Context;
        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] args) => Resources.GetString(resId, args);
        /// <summary>
        /// The mode is ignored here; on Android 7 and later, WorldReadable or WorldWriteable makes
        /// this call throw a SecurityException.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPrefs.Get(name);
        public virtual void StartActivity(Intent intent) => Host.StartActivity(intent);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        /// <summary>
        /// Only the connectivity service exists in this stub, so every other name gives null, where
        /// Android returns the matching system service.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == ConnectivityService ? new Android.Net.ConnectivityManager() : null;
        public Context CreateConfigurationContext(Res.Configuration overrideConfiguration) => new ConfigurationContext(this, overrideConfiguration);

        /// <summary>A context whose resources carry another configuration (its locale).</summary>
        sealed class ConfigurationContext : ContextWrapper
        {
            readonly Res.Resources resources;
            public ConfigurationContext(Context @base, Res.Configuration configuration) { Attach(@base); resources = new Res.Resources(configuration); }
            public override Res.Resources Resources => resources;
        }
    }

    public class ContextWrapper : Context
    {
        public Context BaseContext { get; private set; }
        public override Res.Resources Resources => BaseContext?.Resources ?? base.Resources;
        protected virtual void AttachBaseContext(Context @base) { BaseContext = @base; }
        internal void Attach(Context @base) => AttachBaseContext(@base);
    }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        public Intent() { }
        public Intent(Context context, Type type) { ComponentType = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        public Type ComponentType { get; private set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }

        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, bool value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, Android.OS.IParcelable value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.extras[ExtraIntent] = target;
            chooser.extras[ExtraTitle] = title;
            return chooser;
        }

        /// <summary>A file:// Uri that this intent, or the intent it carries, hands to another app.</summary>
        internal string ExposedFileUri()
        {
            foreach (var v in extras.Values.Prepend(Data))
            {
                if (v is Android.Net.Uri u && u.ToString().StartsWith("file://")) return u.ToString();
                if (v is Intent i && i.ExposedFileUri() is string inner) return inner;
            }
            return null;
        }

        /// <summary>What the device prints for an intent that leaves the app.</summary>
        public string Describe()
        {
            string Show(object v) => v switch
            {
                string[] a => "[" + string.Join(", ", a) + "]",
                Intent i => "{" + i.Describe() + "}",
                _ => v?.ToString()
            };
            var parts = new List<string> { Action ?? "-", Data?.ToString() ?? "-", Type ?? "-" };
            parts.AddRange(extras.Select(e => e.Key + "=" + Show(e.Value)));
            return string.Join(" ", parts);
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        void Apply();
        bool Commit();
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    /// <summary>SharedPreferences kept as Android keeps them: one XML file a name under the app's
    /// shared_prefs folder; an applied edit is visible at once.</summary>
    public sealed class SharedPrefs : ISharedPreferences
    {
        static readonly Dictionary<string, SharedPrefs> open = new Dictionary<string, SharedPrefs>();
        readonly Dictionary<string, string> values = new Dictionary<string, string>();
        readonly string path;

        public static void Reset() { lock (open) open.Clear(); }

        public static SharedPrefs Get(string name)
        {
            lock (open)
            {
                if (!open.TryGetValue(name, out var prefs)) open[name] = prefs = new SharedPrefs(Path.Combine(Host.DataDir, "shared_prefs", name + ".xml"));
                return prefs;
            }
        }

        SharedPrefs(string path)
        {
            this.path = path;
            if (!File.Exists(path)) return;
            foreach (var e in XDocument.Load(path).Root.Elements("string"))
                values[(string)e.Attribute("name")] = e.Value;
        }

        public string GetString(string key, string defValue) { lock (values) return values.TryGetValue(key, out var v) ? v : defValue; }
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Save()
        {
            var root = new XElement("map");
            lock (values)
                foreach (var (key, v) in values)
                    root.Add(new XElement("string", new XAttribute("name", key), v));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(root).Save(path);
        }

        sealed class Editor : ISharedPreferencesEditor
        {
            readonly SharedPrefs prefs;
            readonly List<(string key, string value)> changes = new List<(string, string)>();
            public Editor(SharedPrefs prefs) { this.prefs = prefs; }
            public ISharedPreferencesEditor PutString(string key, string value) { changes.Add((key, value)); return this; }
            public ISharedPreferencesEditor Remove(string key) => PutString(key, null);
            /// <summary>
            /// Apply writes the file at once on the calling thread, unlike Android, which updates
            /// memory at once and writes to disk in the background.
            /// </summary>
            public void Apply() => Commit();
            /// <summary>
            /// This always reports true and lets a failed write throw, while Android's commit
            /// returns false when the write fails.
            /// </summary>
            public bool Commit()
            {
                lock (prefs.values)
                    foreach (var (key, value) in changes)
                        if (value == null) prefs.values.Remove(key); else prefs.values[key] = value;
                changes.Clear();
                prefs.Save();
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources(null);
        Configuration configuration;
        internal Resources(Configuration configuration) { this.configuration = configuration; }

        /// <summary>The configuration set on these resources, else one in the process's default locale.</summary>
        public Configuration Configuration => configuration ?? new Configuration { Locale = Java.Util.Locale.Default };
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        /// <summary>
        /// Only the configuration is kept; the metrics argument is ignored, unlike Android, which
        /// also applies it to DisplayMetrics.
        /// </summary>
        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics) => configuration = config;

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        public string GetString(int id) => AppRes.String(id);

        /// <summary>Formats as Java's String.format does for %s, %d and %1$s.</summary>
        public string GetString(int id, params Java.Lang.Object[] args)
        {
            // Unlike Java's formatter, %f gives the argument's plain ToString rather than six
            // decimals, %% is not turned into %, and a missing argument throws
            // IndexOutOfRangeException rather than MissingFormatArgumentException.
            int next = 0;
            return Regex.Replace(AppRes.String(id), @"%(?:(\d+)\$)?[sdf]", m =>
            {
                int i = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++;
                return args[i]?.ToString();
            });
        }

        public string[] GetStringArray(int id) => AppRes.Array(id);
        public Java.Lang.ICharSequence GetText(int id) => new Java.Lang.String(AppRes.String(id));
    }

    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; }
    }

    /// <summary>The app's assets: the files under its Assets folder, embedded as "assets/NAME".</summary>
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
        public Stream Open(string fileName) => AppRes.Open("assets/" + fileName) ?? throw new FileNotFoundException(fileName);
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        /// <summary>The app's default preferences: the file named after its package.</summary>
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context) => Android.Content.SharedPrefs.Get(context.PackageName + "_preferences");
    }
}

namespace Android.OS
{
    public interface IParcelable { }

    public class FileUriExposedException : Java.Lang.Exception
    {
        public FileUriExposedException(string message) : base(message) { }
    }

    public enum BuildVersionCodes { N = 24, P = 28 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The device's Android version: 9 (Pie).</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public class Bundle : Java.Lang.Object { }

    /// <summary>A thread's message loop: the UI thread's, or one that another thread prepared; a
    /// prepared thread's Loop runs until the app's process ends.</summary>
    public class Looper : Java.Lang.Object
    {
        [ThreadStatic] static Looper prepared;
        readonly UiLoop process;
        Looper(UiLoop process) { this.process = process; }
        public static Looper MainLooper { get; } = new Looper(null);
        public static Looper MyLooper() => Host.Loop.IsCurrent ? MainLooper : prepared;

        /// <summary>
        /// Calling Prepare again on a thread replaces its Looper here, where Android throws because
        /// a thread may have only one.
        /// </summary>
        public static void Prepare() => prepared = new Looper(Host.Loop);
        /// <summary>
        /// This only blocks until the process ends and runs no messages on the calling thread,
        /// where Android dispatches that thread's messages.
        /// </summary>
        public static void Loop() => prepared?.process.WaitStopped();
    }

    public static class Environment
    {
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Host.ExternalStorage);
        public static bool IsExternalStorageEmulated => true;
    }

    public static class StrictMode
    {
        public static void SetVmPolicy(VmPolicy policy) { }

        public sealed class VmPolicy : Java.Lang.Object
        {
            public sealed class Builder : Java.Lang.Object
            {
                public Builder DetectFileUriExposure() => this;
                public VmPolicy Build() => new VmPolicy();
            }
        }
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        /// <summary>
        /// The looper is ignored and work always goes to the UI loop, where Android runs it on the
        /// given looper's thread.
        /// </summary>
        public Handler(Looper looper) { }
        public bool Post(Action action) { Host.Loop.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Host.Loop.Post(action, delayMillis); return true; }
    }
}
