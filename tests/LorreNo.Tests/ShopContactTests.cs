/*
 * Drives the shop, the contact form and the main screen's start, each from a signed-in launch
 * except where the start itself is checked. Purchases answer unpaid until CrossInAppBilling.Paid
 * is set, a static flag that a test setting it must clear in finally. Contact tests read the
 * single chooser intent line the app prints. Start tests write preferences or files between
 * launching and the wait that brings up the main screen, so that screen reads them.
 */
using System.IO;
using Android.Preferences;
using Microsoft.Data.Sqlite;
using Plugin.InAppBilling;
using StandIn;
using Xunit;

namespace LorreNo.Tests
{
    /// <summary>The shop: purchases through billing, which answers unpaid unless a test sets a purchase.</summary>
    public class ShopTests : DeviceTest
    {
        [Fact]
        public void UnpaidPurchasesFailTheOtherRowsAskToBuyAndCancelOrBackClose()
        {
            LaunchSignedIn();
            Assert.Contains("[activity] ShopActivity", Do("tap mbtnShop"));
            // Assert.Equal on the whole array: the four taps print exactly these toasts in this
            // order, purchasefail for lineAds and lineSave and buyit for the rows ending in 1.
            Assert.Equal(new[] { "[toast] " + Text(Resource.String.purchasefail), "[toast] " + Text(Resource.String.purchasefail),
                "[toast] " + Text(Resource.String.buyit), "[toast] " + Text(Resource.String.buyit) },
                Do("tap lineAds", "tap lineSave", "tap lineAds1", "tap lineSave1"));
            Assert.Contains("[finish] ShopActivity", Do("tap btnInitNo"));
            Assert.Equal("MainActivity", Screen);
            Do("tap mbtnShop");
            // Back closes the shop as btnInitNo did.
            Assert.Contains("[finish] ShopActivity", Do("back"));
            Assert.Equal("MainActivity", Screen);
        }

        [Fact]
        public void APaidPurchaseShowsItsSuccess()
        {
            LaunchSignedIn();
            Do("tap mbtnShop");
            // Set once the shop is open; cleared in finally, since the flag is static and would
            // leave later tests paid.
            CrossInAppBilling.Paid = true;
            try
            {
                var success = "[toast] " + Text(Resource.String.purchasesuccessful);
                Assert.Equal(new[] { success, success }, Do("tap lineAds", "tap lineSave"));
            }
            finally { CrossInAppBilling.Paid = false; }
        }
    }

    /// <summary>The contact form: an e-mail handed to the system chooser.</summary>
    public class ContactTests : DeviceTest
    {
        [Fact]
        public void SendHandsTheMailToTheChooserAndCloses()
        {
            LaunchSignedIn();
            Assert.Contains("[activity] SendEmail", Do("tap sendButton"));
            var lines = Do("type edtSubject Wall question", "type edtMessage How deep is the key?", "tap btnSend");
            // Assert.Single fails on zero or several chooser lines; the extras are then checked as
            // substrings of that one line.
            var intent = Assert.Single(lines, l => l.StartsWith("[intent] android.intent.action.CHOOSER"));
            // The recipient prints as a bracketed list, since the e-mail extra is an array.
            Assert.Contains("android.intent.extra.EMAIL=[support@walldesign.example]", intent);
            Assert.Contains("android.intent.extra.SUBJECT=Wall question", intent);
            Assert.Contains("android.intent.extra.TEXT=How deep is the key?", intent);
            Assert.Contains("[finish] SendEmail", lines);
            Assert.Equal("MainActivity", Screen);
        }

        [Fact]
        public void AMissingSubjectOrMessageSendsNothingAndCancelCloses()
        {
            LaunchSignedIn();
            Do("tap sendButton");
            // Only the toast may be printed: no chooser intent and no finish.
            Assert.Equal(new[] { "[toast] " + Text(Resource.String.EnterMessage) }, Do("type edtSubject Wall question", "tap btnSend"));
            // A type command with no text clears the subject, so now the message is there and the
            // subject missing.
            Assert.Equal(new[] { "[toast] " + Text(Resource.String.EnterSubject) },
                Do("type edtMessage How deep is the key?", "type edtSubject", "tap btnSend"));
            Assert.Equal("SendEmail", Screen);
            Assert.Contains("[finish] SendEmail", Do("tap btnCancel"));
            Assert.Equal("MainActivity", Screen);
        }
    }

    /// <summary>The main screen's start: the saved language and the bundled database.</summary>
    public class MainStartTests : DeviceTest
    {
        [Fact]
        public void TheMainScreenOpensInTheSavedLanguage()
        {
            Launch();
            // Written after Launch and before the wait, so the main screen finds es when it
            // starts.
            PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit()
                .PutString("Locale.Helper.Selected.Language", "es").Apply();
            Prefs("UserRegistered").Edit().PutString("okky", "Registrado").Apply();
            Do("wait 4300");
            Assert.Equal("MainActivity", Screen);
            Assert.Equal("es", Host.Current.Resources.Configuration.Locale.Language);
            Assert.Equal("es", Java.Util.Locale.Default.Language);
        }

        [Fact]
        public void TheBundledDatabaseIsCopiedOnTheFirstStartAndKeptOnTheNext()
        {
            const string db = "/data/data/com.miderix.retainingwall/databases/data.db";   // DatabaseHelper's DB_PATH
            LaunchSignedIn();
            using (var asset = typeof(Resource).Assembly.GetManifestResourceStream("assets/data.db"))
            using (var copy = new MemoryStream())
            {
                asset.CopyTo(copy);
                // Byte-for-byte equal to the asset bundled in the app assembly, so the first start
                // copied it.
                Assert.Equal(copy.ToArray(), File.ReadAllBytes(db));
            }
            // Pooling=False makes disposing close the file, so no connection stays open when the
            // app starts again.
            using (var connection = new SqliteConnection("Data Source=" + db + ";Pooling=False"))
            {
                connection.Open();
                // The marker table exists only in the copy on disk; copying the asset again would
                // lose it.
                new SqliteCommand("CREATE TABLE kept (id INTEGER)", connection).ExecuteNonQuery();
            }
            // reset: false keeps the data directory, as a second start of the same install.
            Device.Start(typeof(Resource).Assembly, reset: false);
            Do("wait 4600");
            Assert.Equal("MainActivity", Screen);
            using (var connection = new SqliteConnection("Data Source=" + db + ";Mode=ReadOnly;Pooling=False"))
            {
                connection.Open();
                // count(*) comes back as a long; 1 means the copy was kept.
                Assert.Equal(1L, new SqliteCommand("SELECT count(*) FROM sqlite_master WHERE name = 'kept'", connection).ExecuteScalar());
            }
        }
    }
}
