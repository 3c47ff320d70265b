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

        protected static string Screen => Host.Current?.GetType().Name;

        protected static string NewEmail() => "user" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";

        public void Dispose()
        {
            Device.Stop();
            Host.Output -= Record;
        }
    }
}
