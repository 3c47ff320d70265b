// Stand-in for Android.Views: views and view groups, the layout inflater that reads the app's layout
// XML, and menus read from its menu XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using StandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum WindowFeatures { NoTitle = 1 }

    public interface IAttributeSet { }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        public interface IOnClickListener { void OnClick(View v); }

        IOnClickListener clickListener;
        ClickDispatcher dispatcher;

        public View(Context context) { Context = context; }
        public Context Context { get; }
        public virtual int Id { get; set; } = NoId;
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Selected { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup Parent { get; internal set; }
        public View RootView => Parent?.RootView ?? this;
        public Android.Content.Res.Resources Resources => Context.Resources;

        /// <summary>True where this view and each parent are visible: what a person can see.</summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown);

        public event EventHandler Click
        {
            add { if (clickListener != dispatcher || dispatcher == null) clickListener = dispatcher ??= new ClickDispatcher(); dispatcher.Handlers += value; }
            remove { if (dispatcher != null) dispatcher.Handlers -= value; }
        }

        public void SetOnClickListener(IOnClickListener listener) => clickListener = listener;

        public virtual bool PerformClick()
        {
            if (clickListener == null) return false;
            clickListener.OnClick(this);
            return true;
        }

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public IEnumerable<View> Descendants() => new[] { this }.Concat(this is ViewGroup g ? g.Children.SelectMany(c => c.Descendants()) : Enumerable.Empty<View>());

        /// <summary>
        /// Always returns true here, unlike Android, which returns false when the action cannot be
        /// queued.
        /// </summary>
        public bool Post(Action action) { Host.Loop.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Host.Loop.Post(action, delayMillis); return true; }
        /// <summary>
        /// Does nothing in this stub; Android runs the animation on the view.
        /// </summary>
        public void StartAnimation(Animations.Animation animation) { }
        public void ClearAnimation() { }
        /// <summary>
        /// Empty here; Android schedules the view to be redrawn.
        /// </summary>
        public virtual void Invalidate() { }

        sealed class ClickDispatcher : IOnClickListener
        {
            public EventHandler Handlers;
            public void OnClick(View v) => Handlers?.Invoke(v, EventArgs.Empty);
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => Children[index];
        public virtual void AddView(View child) { Children.Add(child); child.Parent = this; }
        public void RemoveView(View child) { Children.Remove(child); child.Parent = null; }
        public void RemoveAllViews() { foreach (var c in Children) c.Parent = null; Children.Clear(); }

        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var child in Children)
                if (child.FindViewById(id) is View found) return found;
            return null;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static Dictionary<string, Type> viewTypes;
        readonly Context context;
        public LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(AppRes.Xml("layout", resource));
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        static Type TypeOf(string name)
        {
            if (viewTypes == null)
            {
                viewTypes = new Dictionary<string, Type>();
                foreach (var t in new[] { typeof(View).Assembly, AppRes.App }.SelectMany(a => a.GetTypes()))
                    if (typeof(View).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition)
                    {
                        viewTypes.TryAdd(t.Name, t);
                        viewTypes[t.FullName] = t;
                    }
            }
            return viewTypes.TryGetValue(name, out var type) || viewTypes.TryGetValue(name.Split('.').Last(), out type)
                ? type : throw new InflateException("Binary XML file: Error inflating class " + name);
        }

        View Create(XElement e)
        {
            // Built with the context alone. Android passes the XML attributes to the constructor,
            // so a view here sees only what Apply receives.
            var view = (View)Activator.CreateInstance(TypeOf(e.Name.LocalName), context);
            foreach (var a in e.Attributes())
            {
                string v = a.Value;
                switch (a.Name.LocalName)
                {
                    case "id":
                        var parts = v.Split('/');
                        view.Id = parts[0].StartsWith("@android") ? Android.Resource.Id.ByName(parts[1]) : AppRes.Id("id", parts[1], create: true);
                        break;
                    case "visibility": view.Visibility = Enum.Parse<ViewStates>(v, true); break;
                    case "enabled": view.Enabled = bool.Parse(v); break;
                    case "tag": view.Tag = v; break;
                    default: (view as IXmlAttributes)?.Apply(a.Name.LocalName, v); break;
                }
            }
            if (view is ViewGroup group)
                foreach (var child in e.Elements()) group.AddView(Create(child));
            (view as IXmlAttributes)?.Inflated();
            return view;
        }
    }

    /// <summary>A view that reads more of its layout attributes than the common ones.</summary>
    public interface IXmlAttributes
    {
        void Apply(string name, string value);
        void Inflated() { }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        string TitleFormatted { get; }
        bool IsChecked { get; }
        IMenuItem SetChecked(bool check);
    }

    public interface IMenu
    {
        IMenuItem FindItem(int id);
        int Size();
        IMenuItem GetItem(int index);
    }

    public class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public Menu(Context context) { }
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; internal set; }
        public string TitleFormatted { get; internal set; }
        public bool IsChecked { get; private set; }
        public IMenuItem SetChecked(bool check) { IsChecked = check; return this; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context) { }

        public void Inflate(int menuRes, IMenu menu) => Fill((Menu)menu, AppRes.Xml("menu", menuRes));

        internal static void Fill(Menu menu, XElement root)
        {
            // Items nested in a submenu are added flat to this menu. Android puts them in a
            // SubMenu of their parent item, and it also reads group, icon and checkable
            // attributes, which this stub ignores.
            foreach (var item in root.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var attrs = item.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
                menu.Items.Add(new MenuItem
                {
                    ItemId = AppRes.Id("id", attrs["id"].Split('/').Last(), create: true),
                    TitleFormatted = AppRes.ResolveText(attrs.GetValueOrDefault("title"))
                });
            }
        }
    }
}

namespace Android.Views.Animations
{
    public enum RepeatMode { Restart = 1, Reverse = 2 }

    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public long StartOffset { get; set; }
        public RepeatMode RepeatMode { get; set; }
        public int RepeatCount { get; set; }
        public const int Infinite = -1;
    }

    public class AlphaAnimation : Animation
    {
        /// <summary>
        /// Both alpha values are ignored in this stub.
        /// </summary>
        public AlphaAnimation(float fromAlpha, float toAlpha) { }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    /// <summary>The platform's own resource ids that the app names.</summary>
    public partial class Resource
    {
        public partial class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public partial class Id
        {
            public const int Text1 = 16908308;
            public const int Home = 16908332;
            public const int Title = 16908310;
            public const int Tabs = 16908307;
            public const int TabContent = 16908305;
            internal static int ByName(string name) => name switch
            {
                "text1" => Text1, "home" => Home, "title" => Title, "tabs" => Tabs, "tabcontent" => TabContent,
                _ => AppRes.Id("id", "android:" + name, create: true)
            };
        }
    }
}
