/*
 * Lets a user request a password-reset email through Firebase Auth or go back to the login screen.
 * Every click first awaits a connectivity check. For the recovery button it then requires an "@"
 * in the email, shows a progress dialog and sends the reset request. The activity itself receives
 * the completion callback, which reports the outcome in a snackbar and dismisses the dialog stored
 * in the shared progress field.
 */
using System;
using Android.App;
using Android.Gms.Tasks;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Content;
using Firebase.Auth;
using Java.Util.Regex;

namespace LorreNo
{
    [Activity(Label = "ForgotPassword", Theme = "@style/Theme.Geo", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ForgotPassword : AppCompatActivity, View.IOnClickListener, IOnCompleteListener
    {


        /// <summary>
        /// This is the default auth instance, set in OnCreate and used by ResetPassword to send the
        /// reset email.
        /// </summary>
        FirebaseAuth mAuthPassRecovery;

        private TextInputLayout emailText;

        private AppCompatButton btnRecoverPassword;

        private AppCompatButton btnGoToLogin;

        private CoordinatorLayout rootView3;

        private Firebase.FirebaseApp app;

        private ProgressDialog progress;

        private NestedScrollView rootGlobal;


        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ForgetPassword);

            mAuthPassRecovery = FirebaseAuth.Instance;

            emailText = (TextInputLayout)FindViewById(Resource.Id.emailTextLayout);
            btnRecoverPassword = (AppCompatButton)FindViewById(Resource.Id.btnRecoverPassword);
            btnGoToLogin = (AppCompatButton)FindViewById(Resource.Id.btnGoToLogin);
            rootView3 = (CoordinatorLayout)FindViewById(Resource.Id.rootLayoutRecover);
            rootGlobal = (NestedScrollView)FindViewById(Resource.Id.rootLogin);

            btnRecoverPassword.SetOnClickListener(this);
            btnGoToLogin.SetOnClickListener(this);

        }

        /// <summary>
        /// The connectivity check runs before the clicked view is examined, so its no-connection
        /// snackbar can also appear when the user only goes back to login.
        /// </summary>
        public async void OnClick(View v)
        {
            bool isConnectedToInternet;
            isConnectedToInternet = await TestConnectivity();

            string email = emailText.EditText.Text;

            if (v.Id == Resource.Id.btnGoToLogin)
            {
                this.StartActivity(new Intent(this, typeof(Login)));
                this.Finish();
            }

            else if (v.Id == Resource.Id.btnRecoverPassword)
            {
                // An empty field fails Contains as well, so "" shows this message and never
                // reaches the send branch below.
                if (!email.Contains("@"))
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.EmailNotvalid), 0).Show();
                }
                if (email.Contains("@") && email != "")
                {
                    // When the device is offline nothing is sent, and TestConnectivity has already
                    // shown its own message.
                    if (isConnectedToInternet == true)
                    {
                        progress = ProgressDialog.Show(this, "", Resources.GetString(Resource.String.signingUp), false);

                        // The work item posts straight back to the UI thread, so ResetPassword
                        // runs on the main thread after the dialog is on screen.
                        System.Threading.ThreadPool.QueueUserWorkItem(o => RunOnUiThread(() => { ResetPassword(email); }));


                    }
                }

            }

        }

        private void ResetPassword(string email)
        {

            // Passing this activity as the first argument scopes the listener to its lifecycle, so
            // the callback is removed if the activity stops before the request completes.
            mAuthPassRecovery.SendPasswordResetEmail(email).AddOnCompleteListener(this, this);

        }

        public void OnComplete(Task task)
        {
            // The email is read from the field again, so the success message shows whatever the
            // field holds now.
            string email = emailText.EditText.Text;
            if (!task.IsSuccessful)
            {

                var mesage = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.PasswordRestNotSent), Snackbar.LengthShort);
                mesage.Show();
            }
            else
            {
                var mesage = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.PasswordRestSent) + email, Snackbar.LengthShort);
                mesage.Show();
            }

            // progress is set here, because the request is sent only after the dialog has been
            // created.
            progress.Dismiss();

        }

        /// <summary>
        /// Returns false and shows a no-connection snackbar when the plugin reports no network.
        /// Otherwise it returns true once the awaited reachability probe, limited to 5000 ms, has
        /// finished.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> TestConnectivity()
        {
            var isRemoteReachable = await Plugin.Connectivity.CrossConnectivity.Current.IsRemoteReachable("google.com", 80, 5000);

            if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected == false)
            {
                var mesage = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.NotEstableConnection), 0);
                mesage.Show();
                return false;
            }
            return true;
        }



    }
}
