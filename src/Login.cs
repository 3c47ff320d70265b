/*
 * Signs users in with email and password through Firebase Auth and opens the registration or
 * password-recovery screens. OnCreate sets up the auth instance and routes button clicks to
 * OnClick. A login click awaits a connectivity check, validates the fields, shows a progress
 * dialog and starts sign-in, whose completion arrives in OnComplete on this activity. On success
 * it opens the main screen, saves the email and a marker to the "UserRegistered" preferences and
 * finishes. On failure it shows an error, and in both cases it dismisses the dialog.
 */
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

namespace LorreNo
{
    [Activity(Label = "Login", Theme = "@style/Theme.Geo", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Login : AppCompatActivity, View.IOnClickListener, IOnCompleteListener
    {

        private TextInputLayout emailText;
        private TextInputLayout passwordText;

        private AppCompatButton btnLogin;

        private AppCompatButton btnToRegister;

        private AppCompatTextView textViewLinkRegister;

        private AppCompatTextView textViewForgotPassword;

        private CoordinatorLayout rootView2;

        private NestedScrollView rootGlobal;

        Registration registrationInstance;

        FirebaseAuth auth;

        private ProgressDialog progress;



        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Login);

            InitFirebaseAuth();

            emailText = (TextInputLayout)FindViewById(Resource.Id.emailTextLayout);
            passwordText = (TextInputLayout)FindViewById(Resource.Id.passwordTextLayout);
            rootView2 = (CoordinatorLayout)FindViewById(Resource.Id.rootLayoutLogin);
            rootGlobal = (Android.Support.V4.Widget.NestedScrollView)FindViewById(Resource.Id.rootLogin);

            btnLogin = (AppCompatButton)FindViewById(Resource.Id.btnLogin);
            btnToRegister = (AppCompatButton)FindViewById(Resource.Id.btnToRegister);
            textViewLinkRegister = (AppCompatTextView)FindViewById(Resource.Id.textViewLinkRegister);
            textViewForgotPassword = (AppCompatTextView)FindViewById(Resource.Id.textViewForgotPassword);

            btnToRegister.SetOnClickListener(this);
            btnLogin.SetOnClickListener(this);
            textViewForgotPassword.SetOnClickListener(this);


        }


        /// <summary>
        /// InitializeApp(this) is tried first with the app's bundled configuration. The explicit
        /// options are used only when that call yields null, and whichever app results backs the
        /// auth instance used by LoginUser.
        /// </summary>
        public void InitFirebaseAuth()
        {

            Firebase.FirebaseApp app_1 = Firebase.FirebaseApp.InitializeApp(this);

            var options = new Firebase.FirebaseOptions.Builder()
                .SetProjectId("YOUR_PROJECT_ID")
                .SetApplicationId("YOUR_APPLICATION_ID")
                .SetApiKey("YOUR_API_KEY")
                .SetDatabaseUrl("https://YOUR_PROJECT_ID.firebaseio.com")
                .SetStorageBucket("YOUR_PROJECT_ID.appspot.com")
                .Build();

            if (app_1 == null)
                app_1 = Firebase.FirebaseApp.InitializeApp(this, options);

            auth = FirebaseAuth.GetInstance(app_1);

        }

        /// <summary>
        /// Each navigation branch starts its target and then finishes this activity, so pressing
        /// back doesn't return to the login screen.
        /// </summary>
        public async void OnClick(View v)
        {



            if (v.Id == Resource.Id.textViewForgotPassword)
            {
                this.StartActivity(new Intent(this, typeof(ForgotPassword)));

                this.Finish();
            }
            else if (v.Id == Resource.Id.btnToRegister)
            {
                this.StartActivity(new Intent(this, typeof(Registration)));

                this.Finish();
            }
            else if (v.Id == Resource.Id.btnLogin)
            {


                bool isConnectedToInternet;
                // Only the login button awaits the connectivity check, and its result gates only
                // the final branch.
                isConnectedToInternet = await TestConnectivity();

                string email = emailText.EditText.Text;

                string password = passwordText.EditText.Text;

                // The checks run in order and only the first match shows its message. An email
                // without "@" fails first. Then a password shorter than 6 characters, such as
                // "abc12" with 5, shows the password message.
                if (!email.Contains("@"))
                {
                  Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.EmailNotvalid), 0).Show();
                }

                else if (password.Length < 6)
                {
                  Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.passwordValidation), 0).Show();
                }

                else if (email == "" || password == "")
                {
                   Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.emailAndPasswordValidation), 0).Show();
                }

                else  if (isConnectedToInternet == true && email != "" && password != "")
                 {

                    progress = ProgressDialog.Show(this, "", Resources.GetString(Resource.String.signingUp), false);


                    // The work item posts back to the UI thread, so sign-in starts on the main
                    // thread after the dialog appears.
                    System.Threading.ThreadPool.QueueUserWorkItem(o => RunOnUiThread(() => { LoginUser(email, password); } ));

                    
                 }

            }
            





        }



        private void LoginUser(string email, string password)
        {


            // With no activity argument the listener isn't scoped to a lifecycle, so OnComplete
            // still runs, on the main thread, if the activity has stopped.
            auth.SignInWithEmailAndPassword(email, password).AddOnCompleteListener(this);

        }

         public void OnComplete(Task task)

        {


            if (task.IsSuccessful)
            {
                // The main screen starts before the preferences are written. Finish comes last, so
                // the fields still hold the submitted text when SaveToSharedpreferences reads
                // them.
                this.StartActivity(new Intent(this, typeof(MainActivity)));

                SaveToSharedpreferences();

                var mesage = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.signingUpCompleted), Snackbar.LengthShort);

                Toast toast = Toast.MakeText(this, Resources.GetString(Resource.String.signingUpCompleted), ToastLength.Long);
                toast.Show();

                this.Finish();

            }
            else
            {
                var mesage = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.userError), Snackbar.LengthShort);

                Toast toast = Toast.MakeText(this, Resources.GetString(Resource.String.userError), ToastLength.Long);
                toast.Show();
                mesage.Show();

            }

            // The dialog is dismissed on both outcomes. progress is always set here, because
            // sign-in starts only after the dialog is shown.
            progress.Dismiss();

        }

        /// <summary>
        /// Stores the login email and a fixed marker under "okky", and removes any "password"
        /// entry. Apply writes these changes asynchronously.
        /// </summary>
        private void SaveToSharedpreferences()
        {

            var ok = "Registrado";

            string emailLogin = emailText.EditText.Text;

            string passwordLogin = passwordText.EditText.Text;

            ISharedPreferences pref = Application.Context.GetSharedPreferences("UserRegistered", FileCreationMode.Private);

            ISharedPreferencesEditor prefEditor = pref.Edit();

            prefEditor.PutString("email", emailLogin);

            prefEditor.Remove("password");

            prefEditor.PutString("okky", ok);

            prefEditor.Apply();

        }

        /// <summary>
        /// Returns false and shows a no-connection snackbar when the plugin reports no network.
        /// Otherwise it returns true after the awaited reachability probe, limited to 5000 ms.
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
