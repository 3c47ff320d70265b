/*
 * Shows the current project's PDF report inside a Syncfusion SfPdfViewer. The file path is built
 * from the external storage root, the MIDERIX_RW_Projects folder and the "ProjectSavedName" entry
 * in the "Quantities" preferences, with ".pdf" appended. If the file exists, a read-only stream to
 * it is loaded into the viewer. If it does not, a toast is shown and the viewer stays empty. The
 * options menu is left without items.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Syncfusion.SfPdfViewer.Android;
using System.IO;


namespace LorreNo
{
    [Activity(Label = "@string/designTheory",Theme = "@style/Theme.Geo", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ReportPdfViewer : AppCompatActivity
    {
        private ImageButton pageDownButton, pageUpButton;
        
        private SfPdfViewer pdfViewer;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Stream documentStream = null;
            SetContentView(Resource.Layout.pdf_report);
            pdfViewer = FindViewById<SfPdfViewer>(Resource.Id.pdfViewer);

            // A null result means the file was missing and the user has already been told, so
            // loading is skipped.
            documentStream = ReadPdfStreamFromExternalStorage();
            if (documentStream != null)
            {
                pdfViewer.LoadDocument(documentStream);
            }
        }

        private Stream ReadPdfStreamFromExternalStorage()
        {
            ISharedPreferences ProjectNameSavedPreferences = Application.Context.GetSharedPreferences("Quantities",FileCreationMode.Private);
            // The name defaults to an empty string when no project has been saved under this key.
            string ProjectName = ProjectNameSavedPreferences.GetString("ProjectSavedName", string.Empty);
            string path = Android.OS.Environment.ExternalStorageDirectory.ToString();
            Java.IO.File file = new Java.IO.File(path + "/MIDERIX_RW_Projects/" + ProjectName +".pdf");
            // The stream is opened read-only and passed to the viewer, which reads the document
            // from it.
            if (file.Exists() == true) { return new FileStream(file.AbsolutePath, FileMode.Open, System.IO.FileAccess.Read); }
            else
            {
                Toast msg = Toast.MakeText(this, Resource.String.error_report_ready, ToastLength.Long);             
                msg.Show(); return null;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        public override void OnBackPressed()
        {
            Finish();
        }

        protected override void OnResume()
        {
            base.OnResume();
            this.InvalidateOptionsMenu();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Returning true without inflating a menu leaves the options menu empty.
            return true;
        }

        /// <summary>
        /// A help dialog like the ones on other screens, showing the report-specific help text.
        /// </summary>
        public class ReportPdfSmartHelp : Android.Support.V4.App.DialogFragment
        {
            public override View OnCreateView(Android.Views.LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                View view = inflater.Inflate(Resource.Layout.fragment_dialog_smart_help, container, false);
                Dialog.SetTitle(Context.GetString(Resource.String.DialogMessageTitle));

                Button btn_yes = view.FindViewById<Button>(Resource.Id.btn_yes);
                TextView textView = view.FindViewById<Android.Widget.TextView>(Resource.Id.message_text);

                textView.Text = Context.GetString(Resource.String.report_pdf_smart_help);
                btn_yes.Click += delegate { Dismiss(); };

                return view;
            }
        }
    }
}
