// Stand-in for the Android support libraries: fragments and dialog fragments with their manager and
// transactions, AppCompat activities and widgets, the design library's views and Snackbar, and FileProvider.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using StandIn;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }
        public string Tag { get; internal set; }
        public bool IsAdded => Activity != null;
        public Bundle Arguments { get; set; }
        public Android.Content.Res.Resources Resources => Activity.Resources;
        public FragmentManager FragmentManager => Activity?.SupportFragmentManager;
        public string GetString(int resId) => Resources.GetString(resId);
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }

        internal virtual void Create(FragmentActivity activity, ViewGroup container)
        {
            Activity = activity;
            OnAttach(activity);
            OnCreate(null);
            View = OnCreateView(new LayoutInflater(activity), container, null);
            if (View != null) { container?.AddView(View); OnViewCreated(View, null); }
            OnActivityCreated(null);
            OnStart();
            if (activity.IsResumed) OnResume();
        }

        internal void Remove()
        {
            if (Activity == null) return;
            if (Activity.IsResumed) OnPause();
            OnStop();
            OnDestroyView();
            View?.Parent?.RemoveView(View);
            OnDestroy();
            OnDetach();
            Activity = null;
        }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;

        public void Show(FragmentTransaction transaction, string tag) => transaction.Add(this, tag).Commit();
        public void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();
        /// <summary>
        /// The style and theme are ignored here, while the support library's SetStyle applies them
        /// to the dialog it later creates.
        /// </summary>
        public virtual void SetStyle(int style, int theme) { }

        internal override void Create(FragmentActivity activity, ViewGroup container)
        {
            Dialog = new Dialog();
            activity.Dialogs.Add(this);
            Host.Print("[dialog] " + Tag);
            base.Create(activity, null);
        }

        /// <summary>Closes the dialog; called from another thread, it is posted to the UI thread.</summary>
        public virtual void Dismiss()
        {
            if (!Host.Loop.IsCurrent) { Host.Loop.Post(Dismiss); return; }
            var activity = Activity;
            if (activity == null || !activity.Dialogs.Contains(this)) return;
            activity.Dialogs.Remove(this);
            Remove();
            Host.Print("[dismiss] " + Tag);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Activity;
        internal readonly List<Fragment> Fragments = new List<Fragment>();
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentByTag(string tag) => Fragments.Concat(Activity.Dialogs).FirstOrDefault(f => f.Tag == tag);
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(Fragment fragment, string tag)
        {
            ops.Add(() => { fragment.Tag = tag; Attach(fragment, null); });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            ops.Add(() => Attach(fragment, manager.Activity.FindViewById<ViewGroup>(containerViewId)));
            return this;
        }

        /// <summary>Removes the fragments shown in the container, then adds this one there.</summary>
        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            ops.Add(() =>
            {
                var container = manager.Activity.FindViewById<ViewGroup>(containerViewId);
                foreach (var old in manager.Fragments.Where(f => f.View != null && f.View.Parent == container).ToList())
                {
                    manager.Fragments.Remove(old);
                    old.Remove();
                }
                Attach(fragment, container);
            });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            ops.Add(() => { if (fragment is DialogFragment d) d.Dismiss(); else { manager.Fragments.Remove(fragment); fragment.Remove(); } });
            return this;
        }

        /// <summary>
        /// Nothing is recorded here, so a back press never undoes the transaction, unlike the
        /// support library, which puts it on the back stack.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) => this;

        void Attach(Fragment fragment, ViewGroup container)
        {
            if (fragment is not DialogFragment) manager.Fragments.Add(fragment);
            fragment.Create(manager.Activity, container);
        }

        /// <summary>
        /// Runs the queued operations at once on the calling thread and returns 0, unlike the
        /// support library, whose Commit schedules them on the main thread and returns a negative
        /// number unless AddToBackStack was called.
        /// </summary>
        public int Commit()
        {
            foreach (var op in ops) op();
            ops.Clear();
            return 0;
        }

        public int CommitAllowingStateLoss() => Commit();
    }

    public static class ActivityCompat
    {
        /// <summary>
        /// Always false here, while the support library can answer true once the user has denied
        /// the permission before.
        /// </summary>
        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission) => false;

        /// <summary>The device's storage needs no grant: a request asks nothing.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) { }
    }

    public class FragmentActivity : Activity
    {
        FragmentManager manager;
        public FragmentManager SupportFragmentManager => manager ??= new FragmentManager(this);
        internal bool IsResumed => Resumed;

        internal override void OnFragmentsResumed()
        {
            foreach (var f in SupportFragmentManager.Fragments.Concat(Dialogs).ToList()) f.OnResume();
        }

        internal override void OnFragmentsPaused()
        {
            foreach (var f in SupportFragmentManager.Fragments.Concat(Dialogs).ToList()) f.OnPause();
        }
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>Gives a content:// Uri for a file under an external-path root that the manifest's
    /// provider of that authority names in its paths XML.</summary>
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            System.Xml.Linq.XNamespace android = "http://schemas.android.com/apk/res/android";
            var provider = System.Xml.Linq.XDocument.Load(AppRes.Open("AndroidManifest.xml")).Descendants("provider")
                .FirstOrDefault(p => (string)p.Attribute(android + "authorities") == authority)
                ?? throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            string paths = (string)provider.Elements("meta-data").First(m => (string)m.Attribute(android + "name") == "android.support.FILE_PROVIDER_PATHS").Attribute(android + "resource");
            string path = file.AbsolutePath;
            // Only external-path roots are searched here; the support library's FileProvider also
            // resolves files-path, cache-path and the other root kinds of the paths XML.
            foreach (var root in AppRes.Xml("xml", AppRes.Id("xml", paths.Substring("@xml/".Length))).Elements("external-path"))
            {
                string dir = System.IO.Path.GetFullPath(System.IO.Path.Combine(Host.ExternalStorage, (string)root.Attribute("path") ?? "")).TrimEnd('/') + "/";
                if (path.StartsWith(dir))
                    return Android.Net.Uri.Parse("content://" + authority + "/" + System.Uri.EscapeDataString((string)root.Attribute("name"))
                        + "/" + string.Join("/", path.Substring(dir.Length).Split('/').Select(System.Uri.EscapeDataString)));
            }
            throw new ArgumentException("Failed to find configured root that contains " + path);
        }
    }
}

namespace Android.Support.V4.Widget
{
    public class NestedScrollView : FrameLayout { public NestedScrollView(Context context) : base(context) { } }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity { }

    /// <summary>A message with its buttons, shown over the activity as a dialog tagged "AlertDialog";
    /// its buttons are android:button1 (positive) and android:button2 (negative). A button calls its
    /// handler, then closes the dialog.</summary>
    public class AlertDialog : Dialog
    {
        readonly Context context;
        string message;
        bool cancelable = true;
        readonly Dictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
        Window window;
        AlertDialog(Context context) { this.context = context; }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder SetMessage(int messageId) { dialog.message = AppRes.String(messageId); return this; }
            public Builder SetTitle(int titleId) { dialog.SetTitle(titleId); return this; }
            public Builder SetCancelable(bool cancelable) { dialog.cancelable = cancelable; return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-1, textId, handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(-2, textId, handler);
            Builder Button(int which, int textId, EventHandler<DialogClickEventArgs> handler) { dialog.buttons[which] = (AppRes.String(textId), handler); return this; }
            /// <summary>
            /// Gives back the builder's single dialog, so repeated calls return the same object,
            /// whereas the support library builds a new AlertDialog on each call.
            /// </summary>
            public AlertDialog Create() => dialog;
        }

        public void Show() => Host.OnUi(() =>
        {
            window = new Window(this) { Cancelable = cancelable };
            window.Show(((Android.Support.V4.App.FragmentActivity)context).SupportFragmentManager, "AlertDialog");
        });

        public override void Dismiss() => Host.OnUi(() => window?.Dismiss());

        sealed class Window : Android.Support.V4.App.DialogFragment
        {
            readonly AlertDialog alert;
            public Window(AlertDialog alert) { this.alert = alert; }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                if (alert.Title != null) Dialog.SetTitle(alert.Title);
                var root = new LinearLayout(Context);
                root.AddView(new TextView(Context) { Id = Android.Resource.Id.ByName("message"), Text = alert.message });
                foreach (var (which, (text, handler)) in alert.buttons.OrderByDescending(b => b.Key))
                {
                    var button = new Button(Context) { Id = Android.Resource.Id.ByName(which == -1 ? "button1" : "button2"), Text = text };
                    button.Click += delegate { handler?.Invoke(alert, new DialogClickEventArgs(which)); Dismiss(); };
                    root.AddView(button);
                }
                return root;
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class AppCompatButton : Button { public AppCompatButton(Context context) : base(context) { } }
    public class AppCompatTextView : TextView { public AppCompatTextView(Context context) : base(context) { } }
    public class AppCompatCheckBox : CheckBox { public AppCompatCheckBox(Context context) : base(context) { } }
}

namespace Android.Support.Design.Widget
{
    public class CoordinatorLayout : ViewGroup { public CoordinatorLayout(Context context) : base(context) { } }

    /// <summary>A text field's frame: its EditText is the child it holds.</summary>
    public class TextInputLayout : LinearLayout
    {
        public TextInputLayout(Context context) : base(context) { }
        public EditText EditText => Children.OfType<EditText>().FirstOrDefault();
    }

    /// <summary>A bar of menu items, read from its app:menu; selecting one calls the listener, and
    /// the item is checked where the listener answers true.</summary>
    public class BottomNavigationView : FrameLayout, IXmlAttributes, StandIn.IMenuHost
    {
        readonly Menu menu;
        IOnNavigationItemSelectedListener listener;
        public BottomNavigationView(Context context) : base(context) { menu = new Menu(context); }

        public interface IOnNavigationItemSelectedListener { bool OnNavigationItemSelected(IMenuItem item); }

        public IMenu Menu => menu;
        public void SetOnNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener) => this.listener = listener;

        public void Apply(string name, string value)
        {
            if (name == "menu") new MenuInflater(Context).Inflate(AppRes.Id("menu", value.Split('/').Last()), menu);
        }

        public bool SelectItem(int itemId)
        {
            var item = menu.FindItem(itemId);
            if (item == null) return false;
            if (listener?.OnNavigationItemSelected(item) == true) item.SetChecked(true);
            return true;
        }
    }

    public class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2, LengthShort = -1, LengthLong = 0;
        readonly string text;
        Snackbar(string text) { this.text = text; }
        /// <summary>
        /// Both overloads ignore the view and the duration, and Show only prints the text, while
        /// the design library's Snackbar shows a bar in a parent found from the view for that
        /// duration.
        /// </summary>
        public static Snackbar Make(View view, string text, int duration) => new Snackbar(text);
        public static Snackbar Make(View view, int resId, int duration) => new Snackbar(AppRes.String(resId));
        public void Show() => Host.Print("[snackbar] " + text);
    }
}
