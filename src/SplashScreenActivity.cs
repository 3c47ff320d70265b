/*
 * Launch screen: shows its layout and plays a short sound once. After a two-second delay on a
 * background task it starts the second splash screen. NoHistory keeps it out of the back stack.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;

namespace LorreNo
{
    //Set Launch screen theme when the application is launched
    [Activity(MainLauncher = true, Theme = "@style/Splash1", NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SplashScreenActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_SplashScreen);


            MediaPlayer mPlayer = MediaPlayer.Create(this, Resource.Raw.loudone);
            mPlayer.Looping = false;
            mPlayer.SetVolume(2, 2);
            mPlayer.Start();

            // Task.Run keeps the two-second wait off the UI thread, so OnCreate returns and the
            // layout is drawn while the delay runs.
            Task.Run(async () =>
            {
                await Task.Delay(2000);

                Intent backactivity = new Intent(this, typeof(SplashScreenActivity2));
                StartActivity(backactivity);

            });

        }

    }
}
