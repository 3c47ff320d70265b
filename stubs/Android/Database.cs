// Stand-in for Android.Database and Android.Database.Sqlite: SQLite databases, opened through Microsoft.Data.Sqlite.
using System.IO;
using Android.Content;
using Microsoft.Data.Sqlite;
using StandIn;

namespace Android.Database
{
    public class SQLException : Java.Lang.Exception
    {
        public SQLException(string message) : base(message) { }
    }
}

namespace Android.Database.Sqlite
{
    public enum DatabaseOpenFlags { OpenReadwrite = 0, OpenReadonly = 1, CreateIfNecessary = 268435456 }

    public class SQLiteException : SQLException
    {
        public SQLiteException(string message) : base(message) { }
    }

    public class SQLiteDatabase : Java.Lang.Object
    {
        public interface ICursorFactory { }

        readonly SqliteConnection connection;
        SQLiteDatabase(SqliteConnection connection) { this.connection = connection; }

        /// <summary>Opens the database file; a missing or unreadable file throws SQLiteException.</summary>
        public static SQLiteDatabase OpenDatabase(string path, ICursorFactory factory, DatabaseOpenFlags flags)
        {
            var mode = flags.HasFlag(DatabaseOpenFlags.OpenReadonly) ? SqliteOpenMode.ReadOnly
                : flags.HasFlag(DatabaseOpenFlags.CreateIfNecessary) ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadWrite;
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Mode = mode, Pooling = false }.ToString());
            try
            {
                connection.Open();
                new SqliteCommand("PRAGMA schema_version", connection).ExecuteScalar();   // reads the file, as Android does
            }
            catch (SqliteException e)
            {
                connection.Dispose();
                throw new SQLiteException(e.Message + " (" + path + ")");
            }
            return new SQLiteDatabase(connection);
        }

        internal int Version
        {
            get => System.Convert.ToInt32(new SqliteCommand("PRAGMA user_version", connection).ExecuteScalar());
            set => new SqliteCommand("PRAGMA user_version = " + value, connection).ExecuteNonQuery();
        }

        internal bool IsOpen => connection.State == System.Data.ConnectionState.Open;
        public void Close() => connection.Dispose();
        public override string ToString() => "SQLiteDatabase: " + connection.DataSource;
    }

    /// <summary>Opens the app's database under its databases folder, made at first use, and runs
    /// OnCreate or OnUpgrade when its version differs from the one asked for.</summary>
    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        readonly string name;
        readonly int version;
        SQLiteDatabase database;

        /// <summary>
        /// The context and cursor factory are ignored here; the file goes under the host's data
        /// folder, while Android uses the context's database path.
        /// </summary>
        protected SQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
        {
            this.name = name;
            this.version = version;
        }

        public SQLiteDatabase ReadableDatabase
        {
            get
            {
                lock (this)
                {
                    if (database?.IsOpen == true) return database;
                    string path = System.IO.Path.Combine(Host.DataDir, "databases", name);
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                    var db = SQLiteDatabase.OpenDatabase(path, null, DatabaseOpenFlags.CreateIfNecessary);
                    int current = db.Version;
                    // A stored version above the one asked for goes to OnUpgrade in this stub,
                    // while Android calls OnDowngrade, which throws by default; this stub also
                    // runs OnCreate or OnUpgrade and the version change outside the transaction
                    // Android wraps them in.
                    if (current != version)
                    {
                        if (current == 0) OnCreate(db); else OnUpgrade(db, current, version);
                        db.Version = version;
                    }
                    return database = db;
                }
            }
        }

        public abstract void OnCreate(SQLiteDatabase db);
        public abstract void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion);

        public virtual void Close()
        {
            lock (this)
            {
                database?.Close();
                database = null;
            }
        }
    }
}
