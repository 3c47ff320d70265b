// The stand-in's own runtime: the UI thread's loop, the app's resources, the activity stack and the
// device's output. Android does this work on a phone; here it runs in one process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace StandIn
{
    /// <summary>The UI thread: one message loop; posted and delayed work runs on it in order.</summary>
    public sealed class UiLoop
    {
        readonly object gate = new object();
        readonly List<(long due, long seq, Action action)> queue = new List<(long, long, Action)>();
        readonly Thread thread;
        long seq;
        bool running = true, busy;
        readonly ManualResetEventSlim stopped = new ManualResetEventSlim();

        public UiLoop()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        static long Now => Environment.TickCount64;
        public bool IsCurrent => Thread.CurrentThread == thread;

        public void Post(Action action, long delayMs = 0)
        {
            lock (gate)
            {
                queue.Add((Now + Math.Max(0, delayMs), seq++, action));
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public void Invoke(Action action)
        {
            if (IsCurrent) { Run(action); return; }
            using var done = new ManualResetEventSlim();
            Post(() => { try { Run(action); } finally { done.Set(); } });
            done.Wait();
        }

        /// <summary>Returns once nothing has been due or running for a short settle time.</summary>
        public void WaitIdle(int settleMs = 120)
        {
            long idleSince = -1;
            while (true)
            {
                lock (gate)
                {
                    bool idle = !busy && !queue.Any(m => m.due <= Now);
                    if (!idle) idleSince = -1;
                    else if (idleSince < 0) idleSince = Now;
                    else if (Now - idleSince >= settleMs) return;
                }
                Thread.Sleep(5);
            }
        }

        public void Stop()
        {
            lock (gate) { running = false; queue.Clear(); Monitor.PulseAll(gate); }
            stopped.Set();
        }

        /// <summary>Blocks until the loop stops: the app's process ends.</summary>
        public void WaitStopped() => stopped.Wait();

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            while (true)
            {
                Action action;
                lock (gate)
                {
                    if (!running) return;
                    var ready = queue.Where(m => m.due <= Now).OrderBy(m => m.due).ThenBy(m => m.seq).ToList();
                    if (ready.Count == 0)
                    {
                        long wait = queue.Count == 0 ? 50 : Math.Max(1, queue.Min(m => m.due) - Now);
                        Monitor.Wait(gate, (int)Math.Min(wait, 50));
                        continue;
                    }
                    var next = ready[0];
                    queue.Remove(next);
                    action = next.action;
                    busy = true;
                }
                Run(action);
                lock (gate) busy = false;
            }
        }

        /// <summary>
        /// An exception thrown by posted work is printed and the loop goes on, where on Android an
        /// uncaught exception on the main thread ends the app's process.
        /// </summary>
        static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { Host.Error(e); }
        }

        sealed class UiContext : SynchronizationContext
        {
            readonly UiLoop loop;
            public UiContext(UiLoop loop) { this.loop = loop; }
            public override void Post(SendOrPostCallback d, object state) => loop.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => loop.Invoke(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    /// <summary>The app's resources: ids from its Resource class, layouts, menus and values from its
    /// embedded XML.</summary>
    public static class AppRes
    {
        static readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>>();
        static readonly Dictionary<int, (string kind, string name)> byValue = new Dictionary<int, (string, string)>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        static readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]>();
        static int nextId = 0x7e000000;
        public static Assembly App { get; private set; }

        public static void Load(Assembly app)
        {
            App = app;
            byName.Clear(); byValue.Clear(); strings.Clear(); arrays.Clear();
            var designer = app.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>();
            var resource = app.GetType(designer?.FullName ?? "") ?? throw new InvalidOperationException("no ResourceDesigner attribute");
            foreach (var nested in resource.GetNestedTypes())
            {
                var kind = nested.Name.ToLowerInvariant();
                var map = byName[kind] = new Dictionary<string, int>();
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                {
                    int v = (int)f.GetRawConstantValue();
                    map[f.Name] = v;
                    byValue.TryAdd(v, (kind, f.Name));
                }
            }
            foreach (var name in app.GetManifestResourceNames().Where(n => n.StartsWith("values/") && n.EndsWith(".xml")))
            {
                foreach (var e in XDocument.Load(app.GetManifestResourceStream(name)).Root.Elements())
                {
                    var key = (string)e.Attribute("name");
                    if (e.Name.LocalName == "string") strings[key] = Unescape(e.Value);
                    else if (e.Name.LocalName.EndsWith("array")) arrays[key] = e.Elements("item").Select(i => Unescape(ResolveText(i.Value))).ToArray();
                }
            }
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[^1] == '"') s = s[1..^1];
            return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\@", "@").Replace("\\\\", "\\");
        }

        public static string NameOf(int id) => byValue.TryGetValue(id, out var n) ? n.name : null;
        public static string KindOf(int id) => byValue.TryGetValue(id, out var n) ? n.kind : null;

        public static int Id(string kind, string name, bool create = false)
        {
            if (byName.TryGetValue(kind, out var map) && map.TryGetValue(name, out var v)) return v;
            if (!create) return 0;
            if (!byName.ContainsKey(kind)) byName[kind] = new Dictionary<string, int>();
            byName[kind][name] = ++nextId;
            byValue[nextId] = (kind, name);
            return nextId;
        }

        public static string String(int id)
        {
            var name = NameOf(id);
            if (name != null && strings.TryGetValue(name, out var s)) return s;
            throw new Android.Content.Res.Resources.NotFoundException("String resource ID #0x" + id.ToString("x"));
        }

        public static string[] Array(int id)
        {
            var name = NameOf(id);
            if (name != null && arrays.TryGetValue(name, out var a)) return a;
            throw new Android.Content.Res.Resources.NotFoundException("Array resource ID #0x" + id.ToString("x"));
        }

        /// <summary>A text attribute: "@string/name" is looked up, anything else is the text itself.</summary>
        public static string ResolveText(string value)
        {
            // An unknown @string name is returned as written, where an Android build fails on a
            // reference to a missing resource.
            if (value != null && value.StartsWith("@string/")) return strings.TryGetValue(value.Substring(8), out var s) ? s : value;
            return value;
        }

        public static XElement Xml(string folder, int id)
        {
            var name = NameOf(id) ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            var stream = App.GetManifestResourceStream(folder + "/" + name + ".xml")
                ?? throw new Android.Content.Res.Resources.NotFoundException(folder + "/" + name + ".xml");
            return XDocument.Load(stream).Root;
        }

        public static Stream Open(string path) => App.GetManifestResourceStream(path);
    }

    /// <summary>The running app: its activities, paths and what the device prints.</summary>
    public static class Host
    {
        public static event Action<string> Output;
        public static UiLoop Loop { get; private set; }
        public static string PackageName { get; private set; }
        public static string DataDir => "/data/data/" + PackageName;
        public const string ExternalStorage = "/storage/emulated/0";
        public static readonly List<Android.App.Activity> Activities = new List<Android.App.Activity>();

        public static Android.App.Activity Current => Activities.LastOrDefault(a => !a.IsFinishing);

        public static void Print(string line) => Output?.Invoke(line);

        public static void Error(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            var frame = e.StackTrace?.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Contains("LorreNo"));
            Print("[error] " + e.GetType().FullName + ": " + e.Message + (frame != null ? " " + frame : ""));
        }

        /// <summary>Starts the app as a launcher does: the activity that carries MainLauncher.</summary>
        public static void Boot(Assembly app, bool reset)
        {
            Shutdown();
            AppRes.Load(app);
            var manifest = XDocument.Load(AppRes.Open("AndroidManifest.xml"));
            PackageName = (string)manifest.Root.Attribute("package");
            if (reset && Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
            Directory.CreateDirectory(DataDir);
            Directory.CreateDirectory(ExternalStorage);
            Android.Content.SharedPrefs.Reset();
            Java.Util.Locale.Default = Java.Util.Locale.Device;
            Loop = new UiLoop();
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            Loop.Invoke(() =>
            {
                Android.App.Application.Context = new Android.App.Application();
                StartActivity(new Android.Content.Intent(Android.App.Application.Context, launcher));
            });
            Loop.WaitIdle();
        }

        public static void Shutdown()
        {
            if (Loop == null) return;
            Loop.Invoke(() => { foreach (var a in Activities.ToList()) a.Destroy(); Activities.Clear(); });
            Loop.Stop();
            Loop = null;
        }

        /// <summary>Runs on the UI thread: now if called there, else posted as Android does.</summary>
        public static void OnUi(Action action)
        {
            if (Loop.IsCurrent) action(); else Loop.Post(action);
        }

        public static void StartActivity(Android.Content.Intent intent)
        {
            if (intent.ComponentType == null)
            {
                // Since Android 7 a file:// Uri handed to another app is refused where it is sent.
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.N && intent.ExposedFileUri() is string file)
                    throw new Android.OS.FileUriExposedException(file + " exposed beyond app through ClipData.Item.getUri()");
                Print("[intent] " + intent.Describe());
                return;
            }
            OnUi(() =>
            {
                var previous = Current;
                var activity = (Android.App.Activity)Activator.CreateInstance(intent.ComponentType);
                activity.Intent = intent;
                Activities.Add(activity);
                Print("[activity] " + intent.ComponentType.Name);
                previous?.Pause();
                activity.Launch();
                if (previous != null && previous.Info?.NoHistory == true && !previous.IsFinishing) previous.Finish();
            });
        }
    }
}
