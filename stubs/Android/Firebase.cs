// Stand-in for Firebase (app, sign-in, database) and Android.Gms.Tasks. Sign-in is not a service here:
// accounts are kept in a file of their own, outside the app's data, so an account registered in one
// run logs in in the next.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using StandIn;

namespace Android.Gms.Tasks
{
    public interface IOnCompleteListener { void OnComplete(Task task); }
    public interface IOnSuccessListener { void OnSuccess(Java.Lang.Object result); }
    public interface IOnFailureListener { void OnFailure(Java.Lang.Exception e); }

    /// <summary>A finished task: its listeners are called on the UI thread.</summary>
    public class Task : Java.Lang.Object
    {
        /// <summary>
        /// The task is finished the moment it is made, unlike a Google Play services task, which
        /// may still be running when listeners are added; so IsComplete is always true here.
        /// </summary>
        internal Task(Exception error) { Exception = error; }
        public bool IsComplete => true;
        public bool IsSuccessful => Exception == null;
        public Exception Exception { get; }

        public Task AddOnCompleteListener(IOnCompleteListener listener)
        {
            Host.Loop.Post(() => listener.OnComplete(this));
            return this;
        }

        /// <summary>
        /// The activity is ignored: the listener stays and runs even after the activity stops,
        /// where Google Play services removes an activity-scoped listener when that activity stops.
        /// </summary>
        public Task AddOnCompleteListener(Activity activity, IOnCompleteListener listener) => AddOnCompleteListener(listener);
    }
}

namespace Firebase
{
    public class FirebaseOptions : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// The options take none of their setters' values, so the options built carry no
            /// project, key, URL or bucket.
            /// </summary>
            public Builder SetProjectId(string id) => this;
            public Builder SetApplicationId(string id) => this;
            public Builder SetApiKey(string key) => this;
            public Builder SetDatabaseUrl(string url) => this;
            public Builder SetStorageBucket(string bucket) => this;
            public FirebaseOptions Build() => new FirebaseOptions();
        }
    }

    public class FirebaseApp : Java.Lang.Object
    {
        static FirebaseApp defaultApp;

        /// <summary>The default app once it is initialized with options; null before, as on a build
        /// without a services file.</summary>
        public static FirebaseApp InitializeApp(Context context) => defaultApp;
        public static FirebaseApp InitializeApp(Context context, FirebaseOptions options) => defaultApp ??= new FirebaseApp();
    }
}

namespace Firebase.Auth
{
    using Task = Android.Gms.Tasks.Task;

    public class FirebaseAuth : Java.Lang.Object
    {
        /// <summary>The accounts file: e-mail, a tab, the password, one account a line.</summary>
        public static string AccountsFile = "/data/misc/firebase-auth/accounts.tsv";

        public static FirebaseAuth Instance { get; } = new FirebaseAuth();
        /// <summary>
        /// The app argument is ignored: every app gets the one shared instance.
        /// </summary>
        public static FirebaseAuth GetInstance(FirebaseApp app) => Instance;

        static Dictionary<string, string> Accounts() => File.Exists(AccountsFile)
            ? File.ReadAllLines(AccountsFile).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        static Task Fail(string message) => new Task(new FirebaseAuthException(message));

        public Task CreateUserWithEmailAndPassword(string email, string password)
        {
            if (!email.Contains('@')) return Fail("The email address is badly formatted.");
            if (password.Length < 6) return Fail("The given password is invalid.");
            if (Accounts().ContainsKey(email)) return Fail("The email address is already in use by another account.");
            Directory.CreateDirectory(Path.GetDirectoryName(AccountsFile));
            File.AppendAllText(AccountsFile, email + "\t" + password + "\n");
            return new Task(null);
        }

        public Task SignInWithEmailAndPassword(string email, string password)
        {
            if (!Accounts().TryGetValue(email, out var stored)) return Fail("There is no user record corresponding to this identifier.");
            return stored == password ? new Task(null) : Fail("The password is invalid.");
        }

        public Task SendPasswordResetEmail(string email)
            => Accounts().ContainsKey(email) ? new Task(null) : Fail("There is no user record corresponding to this identifier.");
    }

    /// <summary>
    /// It carries only a message, with no error code as the Firebase exception has.
    /// </summary>
    public class FirebaseAuthException : Exception
    {
        public FirebaseAuthException(string message) : base(message) { }
    }
}

namespace Firebase.Database
{
    public class FirebaseDatabase : Java.Lang.Object
    {
        /// <summary>
        /// A new instance on each call, where Firebase gives the same instance for the same app.
        /// </summary>
        public static FirebaseDatabase GetInstance(FirebaseApp app) => new FirebaseDatabase();
    }
}
