/*
 * Handles account sign-up through Firebase email/password authentication. OnCreate binds the views
 * and sets up Firebase, and one OnClick method serves three views: the login link, the sign-up
 * button and the confirmation checkbox. Pressing sign-up first checks connectivity and validates
 * the input in a fixed order. Only then does SignUpUser call Firebase, with this activity
 * registered as the completion listener. OnComplete then either stores the user's email in
 * preferences and moves to MainActivity after a short delay, or reports the failure and turns the
 * button back on. The progress field is shared by these steps and by OnDestroy.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Tasks;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Firebase;
using Firebase.Auth;
using Firebase.Database;


namespace LorreNo
{
    [Activity(Label = "Registration", Theme = "@style/Theme.Geo", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Registration : AppCompatActivity, View.IOnClickListener, IOnCompleteListener
    {

        // References and Fields
        // Password and user
        private TextInputLayout emailText, phoneText, passwordText, passwordConfirmText, fullNameText, professionText, countryText;

        // Layouts
        private CoordinatorLayout rootView;
        /// <summary>
        /// The Snackbars in this class attach to this scroll container.
        /// </summary>
        private NestedScrollView rootGlobal;
        
        // Buttons
        private AppCompatButton btnSignup;

        // TextViews
        private AppCompatTextView clickToLoginText, TermsOfService, textDevDisclaimer;
        /// <summary>
        /// This checkbox decides whether the sign-up button is enabled. OnClick copies its state to
        /// the button after every click.
        /// </summary>
        private AppCompatCheckBox textSureRegister;

        // Firebase
        private FirebaseAuth auth;
        /// <summary>
        /// The Firebase app created in InitializeFirebase. Both auth and databaseUser are taken
        /// from this same instance.
        /// </summary>
        private FirebaseApp app;

        // Utilities
        ProgressDialog progress;

        // Databases
        FirebaseDatabase databaseUser;

        // References and Fields - End

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // On create function
            base.OnCreate(savedInstanceState);

            // Start layout
            SetContentView(Resource.Layout.registration_layout4);

            // Initialize firebase
            InitializeFirebase();

            // References and Layouts
            // EditTexts et al
            emailText = (TextInputLayout)FindViewById(Resource.Id.register_email_txt);
            // passwordText is bound to the view with id register_profession_txt. OnClick and
            // SaveToSharedpreferences read the password from whatever that view contains.
            passwordText = (TextInputLayout)FindViewById(Resource.Id.register_profession_txt);
            // This field is compared for exact equality with the password when the user signs up.
            passwordConfirmText = (TextInputLayout)FindViewById(Resource.Id.confirm_password_txt);

            // Layouts
            rootGlobal = (NestedScrollView)FindViewById(Resource.Id.container1);
            // The agreement, checkbox and disclaimer views below are looked up inside this layout,
            // not through the activity.
            rootView = (CoordinatorLayout)FindViewById(Resource.Id.container2);

            // Buttons
            btnSignup = (AppCompatButton)FindViewById(Resource.Id.btn_signup);

            //TextViews
            clickToLoginText = (AppCompatTextView)FindViewById(Resource.Id.clicktoLogin);
            TermsOfService = rootView.FindViewById<AppCompatTextView>(Resource.Id.text_Agreements);
            textSureRegister = rootView.FindViewById<AppCompatCheckBox>(Resource.Id.text_SureRegister);
            textDevDisclaimer = rootView.FindViewById<AppCompatTextView>(Resource.Id.textDisclaimer);

            // References and Layouts - End

            // Events for on click
            clickToLoginText.SetOnClickListener(this);
            // All three views send their clicks to OnClick, which tells them apart by v.Id.
            textSureRegister.SetOnClickListener(this);
            btnSignup.SetOnClickListener(this);

            // Test event
            TermsOfService.Click += delegate {
                Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
                Agreement dialogFragment = new Agreement();
                dialogFragment.Show(transaction, "Agreement");
            };

            textDevDisclaimer.Click += delegate {
                Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
                Disclaimer dialogFragment = new Disclaimer();
                dialogFragment.Show(transaction, "Disclaimer");
            };

        }

        /// <summary>
        /// A dialog that is still showing when the activity is destroyed would leak its window, so
        /// it is closed here.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (progress != null)
            {
                progress.Dismiss();
            }
        }

        /// <summary>
        /// Function for firebase initialization
        /// </summary>
        public void InitializeFirebase()
        {
            // Initializing firebase
            var options = new FirebaseOptions.Builder()
                .SetProjectId("your-project-id")
                .SetApplicationId("your-application-id")
                .SetApiKey("your-api-key")           
                .SetDatabaseUrl("https://your-project-id.firebaseio.com")
                .SetStorageBucket("your-project-id.appspot.com")
                .Build();

            // The first call builds the app from the project's resources. The explicit options are
            // used only when that call returns null.
            app = FirebaseApp.InitializeApp(this);

            if (app == null)
            {
                app = FirebaseApp.InitializeApp(this, options);
            }
            // Sign-up, and therefore OnComplete, depend on this auth object, so InitializeFirebase
            // must run before any click is handled.
            auth = FirebaseAuth.GetInstance(app);

            // Initializing database
            databaseUser = FirebaseDatabase.GetInstance(app);
        }

        /// <summary>
        /// On click event
        /// </summary>
        /// <param name="v"></param>
        public async void OnClick(View v)
        {

            // Actual values of edittexts inside textinputlayouts
            string email = emailText.EditText.Text;
            // The text is read on every click, even for the login link and the checkbox, where it
            // is not used.
            String password = passwordText.EditText.Text;
            String passwordConfirm = passwordConfirmText.EditText.Text;
            
            // Register process
            // If user clicks "Login" text button
            if (v.Id == Resource.Id.clicktoLogin)
            { 
                // The login link shows a progress dialog, opens Login and finishes this activity.
                // The OnDestroy check closes the dialog that is left showing.
                progress = ProgressDialog.Show(this, "", Resources.GetString(Resource.String.messaging_loading), false);
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    RunOnUiThread(() =>
                    {
                        //Intent log with values extras
                        StartActivity(new Android.Content.Intent(this, typeof(Login)));
                        Finish();
                    });
                });
            }

            // Functionality after being registered
            if (v.Id == Resource.Id.btn_signup)
            {
                // The connectivity check runs before validation on every sign-up press. When
                // offline, TestConnectivity shows its own Snackbar even if a validation message
                // follows.
                bool isConnected = await TestConnectivity();

                // emailText doesn't have the format xxxxx@xxxx.com
                if (!email.Contains("@"))
                {
                    // Validation stops at the first failing rule, in this order: "@" in the email,
                    // password length of at least six, matching confirmation, blank fields,
                    // connectivity. For example, "a@b" with the password "abc" stops at the length
                    // rule.
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.no_valid_email), Snackbar.LengthLong).Show();
                }
                // Password less the six characters
                else if (password.Length < 6)
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.password_less_six), Snackbar.LengthLong).Show();
                }
                // password isn't equal to passwordConfirm
                else if (password != passwordConfirm)
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.password_confirm_not_match), Snackbar.LengthLong).Show();
                }

                // Blank fields
                else if (email == "" || password == "" || passwordConfirm == "")
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.blank_fields), Snackbar.LengthLong).Show();
                }

                // Worng input - Frontend checking
                else if (email != "" && password != "" && passwordConfirm != "" && isConnected == false)
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.no_internet_text), Snackbar.LengthLong).Show();
                }

                else if (email != "" && password != "" && passwordConfirm != "")
                {
                    // The button is disabled so the same request cannot be sent again. OnComplete
                    // turns it back on if registration fails.
                    if (isConnected == true)
                    {
                        // Signing-up on firebase
                        SignUpUser(email, password);
                        btnSignup.Enabled = false;
                    }
                }
            }

            // Functionality on radio buttons checking
            // If checkbox is checked
            if (textSureRegister.Checked)
            {
                // This part runs after any clicked view has been handled. When the checkbox is
                // checked, the button's state is set from it again here, even right after the
                // sign-up branch above.
                btnSignup.Enabled = true;
            }

            // If checkbox is unchecked
            if (!textSureRegister.Checked)
            {
                btnSignup.Enabled = false;
            }
        }

        /// <summary>
        /// Function that host method CreateUserWithEmailAndPassword
        /// </summary>
        /// <param name="email"></param>
        /// <param name="password"></param>
        private void SignUpUser(string email, string password)
        {
            // Progress progress dialog
            progress = ProgressDialog.Show(this, "", Resources.GetString(Resource.String.messaging_loading), false);
            // The Firebase call is queued to the thread pool and posted back to the UI thread, so
            // it starts after the progress dialog is on screen.
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                RunOnUiThread(() =>
                {
                    // Register using firebase authenticator
                    auth.CreateUserWithEmailAndPassword(email, password).AddOnCompleteListener(this, this);
                });
            });
        }

        /// <summary>
        /// Handles the result of the user registration
        /// </summary>
        public void OnComplete(Android.Gms.Tasks.Task task)
        {
            // If register is successful
            if (task.IsSuccessful)
            {
                //View inflate and add it as views for the Snackbar      
                Snackbar okay = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.welcome_text), Snackbar.LengthShort);
                // Success is reported twice, once as a toast and once as a Snackbar, using the
                // same text.
                Toast alert = Toast.MakeText(this,Resources.GetString(Resource.String.welcome_text), Android.Widget.ToastLength.Long);
                alert.Show();

                // Store the user with shared preferences
                SaveToSharedpreferences();

                // Snackbar
                okay.Show();

                // Saving information
                UserInformation();

                // asynctask e progress progress - For user creation (Milliseconds)
                System.Threading.Tasks.Task.Run(async () =>
                {
                    // On some proccess
                    await System.Threading.Tasks.Task.Delay(1000);

                    // Saving information
                    UserInformation();

                    // Start MainActivity
                    StartActivity(new Android.Content.Intent(this, typeof(MainActivity)));

                    //End registrer. Is important
                    Finish();
                });
            }

            // If register is wrong
            else
            {
                // Snackbar
                Snackbar wrong = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.no_register_text), Snackbar.LengthShort);
                // On failure the button is enabled again so the user can correct the input and
                // retry.
                Toast alert = Toast.MakeText(this, Resources.GetString(Resource.String.no_register_text), Android.Widget.ToastLength.Long);
                alert.Show();
                wrong.Show();

                // Buttons
                btnSignup.Enabled = true;
                progress.Dismiss();

            }

            // Closing progress dialog
            progress.Dismiss();
        }

        /// <summary>
        /// Save data to SharedPreferences - Android
        /// </summary>
        private void SaveToSharedpreferences()
        {
            // Credentials from user
            string email = emailText.EditText.Text,
                   password = passwordText.EditText.Text,
                  register = "Registrado"; // :P

            // Saving into SharedPreferences
            ISharedPreferences registerSharedPreferences = Android.App.Application.Context.GetSharedPreferences("UserRegistered",FileCreationMode.Private);

            // Preference editor
            ISharedPreferencesEditor preferenceEditor = registerSharedPreferences.Edit();

            // Put values in editor
            preferenceEditor.PutString("email", email);
            // Only the email and a registration marker under "okky" are kept in "UserRegistered".
            // Any earlier "password" entry is removed.
            preferenceEditor.Remove("password");
            preferenceEditor.PutString("okky", register);

            // Apply changes
            preferenceEditor.Apply();
        }

        public async void UserInformation()
        {
        }

        /// <summary>
        /// Function for verify if there are internet connection
        /// </summary>
        /// <returns></returns>
        private async Task<bool> TestConnectivity()
        {
            // This checks whether a remote host can be reached, with a 5000 ms timeout.
            bool isRemoteUrlReachable = await Plugin.Connectivity.CrossConnectivity.Current.IsRemoteReachable("google.com", 80, 5000);

            // The returned value comes from IsConnected. When it is false, the no-internet
            // Snackbar is shown here before returning.
            if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                return true;
            }
            else
            {
                Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.no_internet_text), Snackbar.LengthLong).Show();
                return false;
            }

        }

        /// <summary>
        /// A dialog that shows the terms layout with a translated title and closes when its button
        /// is pressed.
        /// </summary>
        public class Agreement : Android.Support.V4.App.DialogFragment
        {
            public override View OnCreateView(Android.Views.LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                View view = inflater.Inflate(Resource.Layout.fragment_dialog_agreements, container, false);
                Dialog.SetTitle(Context.Resources.GetString(Resource.String.terms_title));

                Android.Widget.Button btn_yes = view.FindViewById<Android.Widget.Button>(Resource.Id.btn_yes);
                btn_yes.Click += delegate
                {
                    Dismiss();
                };

                return view;
            }
        }

        /// <summary>
        /// This works the same way as Agreement, but uses the disclaimer layout and title.
        /// </summary>
        public class Disclaimer : Android.Support.V4.App.DialogFragment
        {
            public override View OnCreateView(Android.Views.LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                View view = inflater.Inflate(Resource.Layout.fragment_dialog_disclaimer, container, false);
                Dialog.SetTitle(Context.Resources.GetString(Resource.String.disclaimer_Title));

                Android.Widget.Button btn_yes = view.FindViewById<Android.Widget.Button>(Resource.Id.btn_yes);
                btn_yes.Click += delegate
                {
                    Dismiss();
                };

                return view;
            }
        }
    }
}
