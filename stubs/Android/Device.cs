// The device's commands, shared by the console launcher (stubs/Device) and the tests: a person's
// taps, typing, picks, menus and Back, carried out on the UI thread.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    /// <summary>A view that shows menu items a person can select (a bottom navigation bar).</summary>
    public interface IMenuHost
    {
        bool SelectItem(int itemId);
    }

    /// <summary>A view whose parts a tap reaches by their tag (a TabHost's tabs).</summary>
    public interface ITagTarget
    {
        bool TapTag(string tag);
    }

    public static class Device
    {
        public static void Start(Assembly app, bool reset) => Host.Boot(app, reset);
        public static void Stop() => Host.Shutdown();

        /// <summary>Runs one command line; false for quit.</summary>
        public static bool Run(string line)
        {
            var parts = line.Trim().Split(' ', 3);
            string command = parts[0], id = parts.Length > 1 ? parts[1] : "", rest = parts.Length > 2 ? parts[2] : "";
            switch (command)
            {
                case "": return true;
                case "quit": return false;
                case "wait":
                    Thread.Sleep(int.Parse(id));
                    break;
                case "tap": Ui(() => Tap(id)); break;
                case "type": Ui(() => Find<View>(id, v => Input(v).Text = rest)); break;
                case "pick": Ui(() => Find<Spinner>(id, s => Pick(s, rest))); break;
                case "menu": Ui(() => Menu(id)); break;
                case "back": Ui(Back); break;
                case "screen": Ui(Screen); break;
                default: Host.Print("[device] unknown command: " + command); break;
            }
            Host.Loop.WaitIdle();
            return true;
        }

        static void Ui(Action action) => Host.Loop.Invoke(action);

        static Android.Support.V4.App.DialogFragment TopDialog =>
            Host.Current?.Dialogs.LastOrDefault() as Android.Support.V4.App.DialogFragment;

        /// <summary>The views a person sees: the top dialog's first, then the screen's.</summary>
        static View[] Visible() => new[] { TopDialog?.View, Host.Current?.ContentView }
            .Where(v => v != null).SelectMany(v => v.Descendants()).Where(v => v.IsShown).ToArray();

        static void Find<T>(string name, Action<T> action) where T : View
        {
            int id = AppRes.Id("id", name);
            var view = Visible().FirstOrDefault(v => v.Id == id && id != 0);
            if (view is T target) action(target);
            else Host.Print("[device] no " + typeof(T).Name + " " + name + " on the screen");
        }

        static TextView Input(View v) => v is Android.Support.Design.Widget.TextInputLayout l ? l.EditText : (TextView)v;

        static void Tap(string name)
        {
            if (Visible().OfType<ITagTarget>().Any(t => t.TapTag(name))) return;
            Find<View>(name, v => { if (v.Enabled) v.PerformClick(); });
        }

        static void Pick(Spinner spinner, string item)
        {
            var adapter = spinner.Adapter;
            int position = Enumerable.Range(0, adapter?.Count ?? 0).FirstOrDefault(i => adapter.GetItem(i).ToString() == item, -1);
            if (position < 0) Host.Print("[device] no item " + item);
            else spinner.SetSelection(position);
        }

        static void Menu(string name)
        {
            int id = AppRes.Id("id", name);
            var activity = Host.Current;
            if (Visible().OfType<IMenuHost>().Any(m => m.SelectItem(id))) return;
            var item = activity?.OptionsMenu.FindItem(id);
            if (item != null) activity.OnOptionsItemSelected(item);
            else Host.Print("[device] no menu item " + name);
        }

        static void Back()
        {
            var dialog = TopDialog;
            if (dialog != null) { if (dialog.Cancelable) dialog.Dismiss(); }
            else Host.Current?.OnBackPressed();
        }

        static void Screen()
        {
            var activity = Host.Current;
            Host.Print("[screen] " + activity?.GetType().Name);
            Print(activity?.ContentView, 1);
            foreach (var d in activity?.Dialogs ?? new System.Collections.Generic.List<Android.Support.V4.App.Fragment>())
            {
                Host.Print("  [dialog] " + d.Tag + ((d as Android.Support.V4.App.DialogFragment)?.Dialog?.Title is string t ? " \"" + t + "\"" : ""));
                Print(d.View, 2);
            }
        }

        static void Print(View view, int depth)
        {
            if (view == null || view.Visibility != ViewStates.Visible) return;
            string name = AppRes.NameOf(view.Id);
            string text = view is TextView tv && tv.Text != "" ? " \"" + tv.Text + "\"" : "";
            string state = (view is CompoundButton cb ? (cb.Checked ? " checked" : " unchecked") : "")
                + (view is Spinner sp ? " [" + sp.SelectedItem + "]" : "")
                + (view is ImageView iv && iv.ImageResource != 0 ? " [" + AppRes.NameOf(iv.ImageResource) + "]" : "")
                + (view.Enabled ? "" : " disabled");
            bool shown = name != null || text != "";
            if (shown) Host.Print(new string(' ', depth * 2) + (name ?? "-") + " " + view.GetType().Name + text + state);
            if (view is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++) Print(g.GetChildAt(i), shown ? depth + 1 : depth);
        }
    }
}
