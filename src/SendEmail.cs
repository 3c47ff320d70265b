/*
 * Shows a contact form with subject and message fields and, once both are filled in, hands their
 * text to an email app through a send intent and closes. Cancel only finishes the activity. Send
 * checks each field first and builds the intent only when neither is empty.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Support.V7.App;

namespace LorreNo
{
    [Activity(Label = "@string/contactUs", Icon = "@drawable/ic_geotechnical", Theme = "@style/Theme.Geo", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SendEmail : AppCompatActivity
    {

        protected override void OnCreate(Bundle bundle)
        {
            // Create your application here
            base.OnCreate(bundle);

            // The layout has to be set before the FindViewById lookups below, which return null
            // for views that are not in the current content.
            SetContentView(Resource.Layout.Contact);
            ImageButton btnSend = FindViewById<ImageButton>(Resource.Id.btnSend);
            ImageButton btnCancel = FindViewById<ImageButton>(Resource.Id.btnCancel);


            EditText edtSubject = FindViewById<EditText>(Resource.Id.edtSubject);
            EditText edtMessage = FindViewById<EditText>(Resource.Id.edtMessage);


            btnCancel.Click += (o, e) =>
           {

               this.Finish();

           };


            //Send email and validate 
            btnSend.Click += (s, e) =>
            {
                // Each empty field gets its own toast. With both blank, the user sees the message
                // prompt and then the subject prompt, and nothing is sent.
                if (edtMessage.Text == "")
                {
                    var toast = Toast.MakeText(this, Resource.String.EnterMessage, ToastLength.Long);
                    toast.Show();


                }
                if ((edtSubject.Text == "") )
                {
                    var toast = Toast.MakeText(this, Resource.String.EnterSubject, ToastLength.Long);
                    toast.Show();


                }

                // Both fields must be non-empty to send. With one filled and the other blank, the
                // matching toast above is the only result.
                if (edtMessage.Text != "" && edtSubject.Text != "" )
                {
                    Intent email1 = new Intent(Intent.ActionSend);
                    email1.SetFlags(ActivityFlags.NewTask);
                    // This type is replaced by the later SetType call, so the intent goes out as
                    // message/rfc822.
                    email1.SetType("plain/text");
                    email1.PutExtra(Intent.ExtraEmail, new string[] {"support@walldesign.example" });

                    email1.PutExtra(Intent.ExtraSubject, edtSubject.Text.ToString());
                    email1.PutExtra(Intent.ExtraText, edtMessage.Text.ToString());
                    email1.SetType("message/rfc822");

                    // The chooser lets the user pick an app. Finishing right after removes the
                    // form from the back stack as soon as the chooser is started.
                    StartActivity(Intent.CreateChooser(email1, Resources.GetString(Resource.String.chooseEmailClient)));
                    this.Finish();

                }

            };

        }
    }
}
