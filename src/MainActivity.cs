/*
 * Home screen whose three buttons each start another activity. Before showing anything, it applies
 * the app's language settings to its base context and asks the database helper to create its
 * database.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;

namespace LorreNo
{
    /// <summary>
    /// The main screen of the signed-in app, opened by the second splash, Registration and Login.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/Theme.Geo", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        protected override void AttachBaseContext(Context @base)
        {
            // AttachBaseContext runs before OnCreate, so the wrapped context is already in place
            // when the layout and strings are loaded.
            base.AttachBaseContext(LanguageSettings.OnAttach(@base));
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            // This runs on every OnCreate, including when the activity is recreated, before any
            // button can be pressed.
            new DatabaseHelper(this).CreateDataBase();

            Button btnGeo05 = FindViewById<Button>(Resource.Id.btnGeo05);
            btnGeo05.Click += delegate
            {
                StartActivity(typeof(DesignTheory));
            };

            Button mbtnShop = FindViewById<Button>(Resource.Id.mbtnShop);
            mbtnShop.Click += delegate
            {
                StartActivity(typeof(ShopActivity));
            };

            Button sendButton = FindViewById<Button>(Resource.Id.sendButton);
            sendButton.Click += delegate
            {
                StartActivity(typeof(SendEmail));
            };
        }
    }
}
