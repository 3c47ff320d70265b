using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace LorreNo
{

    //Set Second Launch Screen theme after the first screen is launched
    [Activity(Theme = "@style/Splash2", NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SplashScreenActivity2 : Activity
    {
        /// <summary>
        /// Opened when the instance is constructed, so the preferences are ready before OnCreate
        /// runs.
        /// </summary>
        ISharedPreferences RegisterPreferences = Android.App.Application.Context.GetSharedPreferences("UserRegistered", FileCreationMode.Private);
        protected override void OnCreate(Bundle savedInstanceState)
        {

            //Launch the next activity
            base.OnCreate(savedInstanceState);


            SetContentView(Resource.Layout.activity_SplashScreen2);


            // After a further two seconds, routes to Registration or MainActivity. NoHistory keeps
            // back navigation from returning to either splash.
            Task.Run(async () =>
            {
                await Task.Delay(2000);


                //Read the stored registration key
                string OKey = RegisterPreferences.GetString("okky", string.Empty);
                //no key stored: the user still has to register
                if (OKey == string.Empty)
                {
                    // An absent key and a stored empty string are both treated as unregistered.
                    Intent backactivity = new Intent(this, typeof(Registration));
                    StartActivity(backactivity);
                }
                //key stored: the user is registered and goes to the main screen
                if (OKey != string.Empty)
                {
                    Intent backactivity = new Intent(this, typeof(MainActivity));
                    StartActivity(backactivity);
                }

            });

        }
    }
}
