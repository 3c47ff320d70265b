/*
 * Walks the start flow through splash screens, registration, login and password reset, checking
 * which screens open and what messages and preferences are left behind. The UserRegistered
 * preferences decide where a launch lands: with okky set to Registrado it reaches MainActivity,
 * otherwise Registration. Login and reset tests first create an account with FirebaseAuth directly
 * under a fresh address from NewEmail, so each test works with an address of its own.
 */
using Firebase.Auth;
using Xunit;

namespace LorreNo.Tests
{
    /// <summary>Launch, registration, login and password reset.</summary>
    public class StartTests : DeviceTest
    {
        [Fact]
        public void LaunchOpensRegistrationOnANewInstallAndTheMainScreenOnceRegistered()
        {
            Launch();
            Assert.Equal("SplashScreenActivity", Screen);
            // Each 2300 wait moves one screen on: SplashScreenActivity, then
            // SplashScreenActivity2, then Registration.
            Assert.Contains("[activity] SplashScreenActivity2", Do("wait 2300"));
            Assert.Contains("[activity] Registration", Do("wait 2300"));

            // Relaunch keeps this preference, so the next start goes to MainActivity.
            Prefs("UserRegistered").Edit().PutString("okky", "Registrado").Apply();
            Relaunch();
            Do("wait 4600");
            Assert.Equal("MainActivity", Screen);
        }

        /// <summary>
        /// Unlike Launch, reset: false keeps what was written before it.
        /// </summary>
        void Relaunch() => StandIn.Device.Start(typeof(Resource).Assembly, reset: false);

        void OpenRegistration()
        {
            Launch();
            // 4600 is the two splash waits together.
            Do("wait 4600");
            Assert.Equal("Registration", Screen);
        }

        [Fact]
        public void RegisteringSavesTheUserAndOpensTheMainScreen()
        {
            OpenRegistration();
            string email = NewEmail();
            // text_SureRegister ticks the terms, which enables btn_signup; the password goes in
            // register_profession_txt, and the wait lets the sign-up finish.
            var lines = Do("tap text_SureRegister", "type register_email_txt " + email, "type register_profession_txt secret1",
                "type confirm_password_txt secret1", "tap btn_signup", "wait 1300");
            // The welcome text shows both as a toast and as a snackbar.
            Assert.Contains("[toast] " + Text(Resource.String.welcome_text), lines);
            Assert.Contains("[snackbar] " + Text(Resource.String.welcome_text), lines);
            Assert.Contains("[activity] MainActivity", lines);
            // Registering stores the address and sets okky.
            Assert.Equal(email, Prefs("UserRegistered").GetString("email", null));
            Assert.Null(Prefs("UserRegistered").GetString("password", null));      // the password is not kept
            Assert.Equal("Registrado", Prefs("UserRegistered").GetString("okky", null));
        }

        [Fact]
        public void RegistrationMistakesShowTheirSnackbarAndMakeNoAccount()
        {
            OpenRegistration();
            Assert.DoesNotContain("[activity] MainActivity", Do("tap btn_signup"));   // disabled until the terms are ticked
            Do("tap text_SureRegister");
            // The address has no @.
            Assert.Contains("[snackbar] " + Text(Resource.String.no_valid_email),
                Do("type register_email_txt nobody.example.com", "type register_profession_txt secret1", "type confirm_password_txt secret1", "tap btn_signup"));
            // A three-letter password.
            Assert.Contains("[snackbar] " + Text(Resource.String.password_less_six),
                Do("type register_email_txt " + NewEmail(), "type register_profession_txt abc", "type confirm_password_txt abc", "tap btn_signup"));
            // The two passwords differ.
            Assert.Contains("[snackbar] " + Text(Resource.String.password_confirm_not_match),
                Do("type register_profession_txt secret1", "type confirm_password_txt secret2", "tap btn_signup", "wait 1300"));
            Assert.Equal("Registration", Screen);
            // okky stays unset, so no mistake registered the install.
            Assert.Equal("", Prefs("UserRegistered").GetString("okky", ""));
        }

        [Fact]
        public void RegistrationLinksOpenTheTermsTheDisclaimerAndLogin()
        {
            OpenRegistration();
            // Each link opens a dialog closed by btn_yes, and clicktoLogin opens the Login screen.
            Assert.Contains("[dialog] Agreement", Do("tap text_Agreements"));
            Assert.Contains("[dismiss] Agreement", Do("tap btn_yes"));
            Assert.Contains("[dialog] Disclaimer", Do("tap textDisclaimer"));
            Assert.Contains("[dismiss] Disclaimer", Do("tap btn_yes"));
            Assert.Contains("[activity] Login", Do("tap clicktoLogin"));
        }

        void OpenLogin()
        {
            OpenRegistration();
            Do("tap clicktoLogin");
            Assert.Equal("Login", Screen);
        }

        [Fact]
        public void LoginWithTheRegisteredAccountOpensTheMainScreen()
        {
            string email = NewEmail();
            // The account is made before launch so that login has one to match; secret1 is typed
            // below.
            FirebaseAuth.Instance.CreateUserWithEmailAndPassword(email, "secret1");
            OpenLogin();
            var lines = Do("type emailTextLayout " + email, "type passwordTextLayout secret1", "tap btnLogin");
            Assert.Contains("[activity] MainActivity", lines);
            Assert.Contains("[toast] " + Text(Resource.String.signingUpCompleted), lines);
            Assert.Equal(email, Prefs("UserRegistered").GetString("email", null));
            Assert.Null(Prefs("UserRegistered").GetString("password", null));
            Assert.Equal("Registrado", Prefs("UserRegistered").GetString("okky", null));
        }

        [Fact]
        public void LoginWithAWrongPasswordStaysAndTheLinksLeave()
        {
            string email = NewEmail();
            FirebaseAuth.Instance.CreateUserWithEmailAndPassword(email, "secret1");
            OpenLogin();
            // The address exists but the password differs, so the error shows as toast and
            // snackbar and Login stays open.
            var lines = Do("type emailTextLayout " + email, "type passwordTextLayout wrong12", "tap btnLogin");
            Assert.Contains("[toast] " + Text(Resource.String.userError), lines);
            Assert.Contains("[snackbar] " + Text(Resource.String.userError), lines);
            Assert.Equal("Login", Screen);
            // ForgotPassword leads back to Login, and Login on to Registration.
            Assert.Contains("[activity] ForgotPassword", Do("tap textViewForgotPassword"));
            Assert.Contains("[activity] Login", Do("tap btnGoToLogin"));
            Assert.Contains("[activity] Registration", Do("tap btnToRegister"));
        }

        [Fact]
        public void PasswordResetSendsToARegisteredEmailOnly()
        {
            string email = NewEmail();
            FirebaseAuth.Instance.CreateUserWithEmailAndPassword(email, "secret1");
            OpenLogin();
            Do("tap textViewForgotPassword");
            // The sent message ends with the address it went to.
            Assert.Contains("[snackbar] " + Text(Resource.String.PasswordRestSent) + email, Do("type emailTextLayout " + email, "tap btnRecoverPassword"));
            // A fresh address has no account, so nothing is sent.
            Assert.Contains("[snackbar] " + Text(Resource.String.PasswordRestNotSent), Do("type emailTextLayout " + NewEmail(), "tap btnRecoverPassword"));
            // An address without @ is refused as not valid.
            Assert.Contains("[snackbar] " + Text(Resource.String.EmailNotvalid), Do("type emailTextLayout nobody", "tap btnRecoverPassword"));
        }
    }
}
