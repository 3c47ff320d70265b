/*
 * Shows a confirmation dialog for leaving the app, without a title bar and built from the
 * ExitMenuDialog layout. Yes finishes the host activity and then dismisses the dialog; No only
 * dismisses it and leaves the activity running.
 */
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.App;
using Android.Content.PM;
using Java.Interop;
using Android.Graphics;
using Java.Lang;
using Android.Preferences;
using Android.Content.Res;
using Plugin.CurrentActivity;
using Android.Support.V7.App;
using Android.Text;
using DialogFragment = Android.Support.V4.App.DialogFragment;
using View = Android.Views.View;
using Button = Android.Widget.Button;

namespace LorreNo
{
    public class ExitMenugeoType5 : DialogFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup geotainer, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ExitMenuDialog, geotainer, false);

            // Runs before the view is returned, so the dialog window is built without a title bar
            // above the layout.
            Dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);

            Button yesButton = view.FindViewById<Button>(Resource.Id.btyes);
            Button noButton = view.FindViewById<Button>(Resource.Id.btno);

            yesButton.Click += (e, m) =>
            {
                // Activity is the screen this dialog is attached to, so that whole screen closes,
                // not just the dialog.
                Activity.Finish();
                Dismiss();
            };
            noButton.Click += (e, m) =>
            {
                Dismiss();
            };

            return view;
        }
    }
}
