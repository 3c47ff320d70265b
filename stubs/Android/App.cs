// Stand-in for Android.App: the application, activities and their life cycle, dialogs, progress
// dialogs and the activity attribute.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;
using StandIn;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }
    }

    public class ContextThemeWrapper : ContextWrapper { }

    public class Activity : ContextThemeWrapper
    {
        View content;
        IMenu optionsMenu;
        public readonly List<Android.Support.V4.App.Fragment> Dialogs = new List<Android.Support.V4.App.Fragment>();

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        internal bool Resumed { get; private set; }
        internal ActivityAttribute Info => GetType().GetCustomAttribute<ActivityAttribute>();
        public View ContentView => content;
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);

        /// <summary>
        /// OnCreate always gets a null bundle in this stub, so saved state is never restored,
        /// unlike Android, which passes the saved Bundle when an activity is recreated.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void InvalidateOptionsMenu() { optionsMenu = null; }

        public void SetContentView(int layoutResID) => content = new LayoutInflater(this).Inflate(layoutResID, null);
        public void SetContentView(View view) => content = view;
        public View FindViewById(int id) => content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public void RunOnUiThread(Action action) => Host.OnUi(action);

        /// <summary>The options menu, made by OnCreateOptionsMenu when it is first asked for.</summary>
        public IMenu OptionsMenu
        {
            get
            {
                if (optionsMenu == null)
                {
                    var menu = new Menu(this);
                    optionsMenu = OnCreateOptionsMenu(menu) ? menu : new Menu(this);
                }
                return optionsMenu;
            }
        }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Host.OnUi(() =>
            {
                bool wasTop = Resumed;
                Destroy();
                Host.Activities.Remove(this);
                Host.Print("[finish] " + GetType().Name);
                if (wasTop && Host.Current is Activity back && !back.Resumed) back.Restart();
            });
        }

        internal void Launch()
        {
            Attach(Application.Context);
            OnCreate(null);
            if (IsFinishing) return;
            OnStart();
            Resume();
        }

        /// <summary>
        /// Restart goes straight to OnStart in this stub, whereas Android first calls OnRestart.
        /// </summary>
        internal void Restart() { OnStart(); Resume(); }

        void Resume()
        {
            Resumed = true;
            OnResume();
            OnFragmentsResumed();
        }

        internal virtual void OnFragmentsResumed() { }
        internal virtual void OnFragmentsPaused() { }

        /// <summary>
        /// This stub runs OnPause and OnStop back to back, while Android may leave a paused
        /// activity visible and stop it only later.
        /// </summary>
        internal void Pause()
        {
            if (!Resumed) return;
            Resumed = false;
            OnFragmentsPaused();
            OnPause();
            OnStop();
        }

        internal void Destroy()
        {
            if (IsDestroyed) return;
            Pause();
            IsDestroyed = true;
            OnDestroy();
        }
    }

    public class Dialog : Java.Lang.Object
    {
        public string Title { get; private set; }
        public void SetTitle(string title) { Title = title; }
        public void SetTitle(int titleId) { Title = AppRes.String(titleId); }
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public bool RequestWindowFeature(int featureId) => true;
        public virtual void Dismiss() { }
    }

    public class ProgressDialog : Dialog
    {
        /// <summary>
        /// Only the message is printed in this stub, and the title and indeterminate flag are
        /// ignored, whereas Android shows a dialog on screen.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            Host.Print("[progress] " + message);
            return new ProgressDialog();
        }

        public override void Dismiss() => Host.Print("[dismiss] ProgressDialog");
    }
}
