using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using StandIn;
using Xunit;

// The stand-in holds one app at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorreNo.Tests
{
    /// <summary>Drives the app on the device stand-in as a person would, and keeps what it prints.</summary>
    public abstract class DeviceTest : IDisposable
    {
        protected readonly List<string> Lines = new List<string>();

        protected DeviceTest() { Host.Output += Record; }

        void Record(string line) { lock (Lines) Lines.Add(line); }

        /// <summary>Starts the app as a new install.</summary>
        protected void Launch() => Device.Start(typeof(Resource).Assembly, reset: true);

        /// <summary>Starts a new install whose user is registered, and waits for the main screen.</summary>
        protected void LaunchSignedIn()
        {
            Launch();
            Prefs("UserRegistered").Edit().PutString("okky", "Registrado").Apply();
            Do("wait 4300");
            Assert.Equal("MainActivity", Host.Current?.GetType().Name);
        }

        /// <summary>Runs device commands and returns what they printed.</summary>
        protected List<string> Do(params string[] commands)
        {
            int start;
            lock (Lines) start = Lines.Count;
            foreach (var c in commands) Device.Run(c);
            lock (Lines) return Lines.Skip(start).ToList();
        }

        protected static ISharedPreferences Prefs(string name) => SharedPrefs.Get(name);

        /// <summary>The text of a string resource, as the app shows it.</summary>
        protected static string Text(int id) => AppRes.String(id);

        /// <summary>The text shown by a visible view of the top dialog or of the screen; null where
        /// no such view is shown.</summary>
        protected static string TextOf(string id)
        {
            string text = null;
            Host.Loop.Invoke(() =>
            {
                var views = new[] { Host.Current.Dialogs.LastOrDefault()?.View, Host.Current.ContentView };
                text = views.Select(v => v?.FindViewById(AppRes.Id("id", id))).OfType<Android.Widget.TextView>().FirstOrDefault(v => v.IsShown)?.Text;
            });
            return text;
        }

        /// <summary>From the main screen, starts a design with that theory ("Rankine" or
        /// "Coulomb") and unit system ("US", "SI" or "Metric"), as a person does.</summary>
        protected void StartDesign(string theory, string units)
        {
            Do("tap btnGeo05", theory == "Rankine" ? "tap radioRakine" : "tap radioCoulomb", "tap contbtn011",
               "menu geo05_unitsSystem", "tap " + units, "tap cancelden");
            Assert.Equal("Geo05", Screen);
        }

        protected static string Screen => Host.Current?.GetType().Name;

        protected static string NewEmail() => "user" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";

        public void Dispose()
        {
            Device.Stop();
            Host.Output -= Record;
        }
    }
}
