/*
 * Builds and drives a report screen for a design project whose inputs all live in app-wide
 * SharedPreferences files (Units, Quantities, Prices, Report, SaveLoad). The outer fragment
 * inflates its layout once, shows two status rows (are the four project details filled in, and
 * does a saved PDF exist), and routes taps to settings, sharing, the PDF viewer and a store
 * dialog. The nested ProjectLocalSave dialog asks for a file name, builds a multi-page Syncfusion
 * PDF on a worker thread from the stored values, and hands it to SavePDF. The link between the two
 * classes is the Quantities key ProjectSavedName: the dialog writes it after a save, and OnResume
 * and the Share and Visualize handlers read it to build the path <external
 * storage>/MIDERIX_RW_Projects/<name>.pdf.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using LorreNo.FileStorage;
using Syncfusion.Licensing;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Tables;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace LorreNo.FragmentsGeo {
    /// <summary>
    /// Child views are looked up only inside OnCreateView, and OnResume writes to
    /// imgWarnRepVisualize, imgWarnRepSettings and textProjectVisualEnabled without null checks, so
    /// OnCreateView must have run before OnResume. This holds under the normal fragment lifecycle.
    /// </summary>
    public class Geo05Frg12 : Android.Support.V4.App.Fragment {
        /// <summary>
        /// Stays null until the first OnCreateView. After that the same instance, with all its
        /// child views and click handlers, is returned on every later call.
        /// </summary>
        Android.Views.View _rootView12;
        private AlertDialog _dialog;
        /// <summary>
        /// Nothing in this class assigns it, so it keeps the int default of 0. Both write-storage
        /// permission requests pass it as their request code, and so does the rationale dialog's
        /// Yes button.
        /// </summary>
        private static readonly int REQUEST_LOCATION;
        public readonly Context myContext;
        ProgressDialog progress;
        //Top-Bar
        private Android.Widget.ProgressBar reportCreatePb, reportVisualizePb;

        public Android.Widget.Button buttonShow;
        public int progressBarStatus;

        public Android.Widget.LinearLayout llReportCreate, llReportSend, llReportShare, llReportSettings,
            llReportVisualize, llReportDWG;

        private Android.Widget.ImageView imgWarnRepSettings, imgWarnRepVisualize;
        private Android.Widget.TextView textProjectVisualEnabled;

        public string root;

        /// <summary>
        /// Created in the first OnCreateView and used only by the Share click handler.
        /// </summary>
        public ShareFile sharefile;

        /// <summary>
        /// Hides the visualize spinner through a UI-thread post. If the fragment is already
        /// detached when this runs, Activity is null at that point.
        /// </summary>
        public override void OnDestroy() {
            base.OnDestroy();
            ShowProgressVisualizeReport(false);
        }

        /// <summary>
        /// Runs each time the fragment becomes visible again, for example after ConfigurationsMain
        /// or ReportPdfViewer closes. That makes it the place where changes saved on those screens
        /// reach the two status rows. It first hides the spinner that the Visualize click showed
        /// before it started the viewer.
        /// </summary>
        public override void OnResume() {
            base.OnResume();
            ShowProgressVisualizeReport(false);
            var UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            var ReportPreferences = Android.App.Application.Context.GetSharedPreferences("Report", FileCreationMode.Private);
            var PricesPreferences = Android.App.Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);
            var QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            // An empty saved name gives the path ".../MIDERIX_RW_Projects/.pdf". The existence
            // test below then checks that literal path, so with no project saved the result is
            // normally "disabled".
            var ProjectSavedName = QuantitiesPreferences.GetString("ProjectSavedName", string.Empty);
            String sdCardPathProject = Android.OS.Environment.ExternalStorageDirectory.ToString();
            var myDir_ = new Java.IO.File(sdCardPathProject + "/MIDERIX_RW_Projects/" + ProjectSavedName + ".pdf");
            var txtEditProjectName = PricesPreferences.GetString("cantidadProjectName", string.Empty);
            var txtEditProjectCompany = PricesPreferences.GetString("cantidadProjectCompany", string.Empty);
            var txtEditProjectLocation = PricesPreferences.GetString("cantidadProjectLocation", string.Empty);
            var txtEditProjectEngineer = PricesPreferences.GetString("cantidadProjectEngineer", string.Empty);


            // The two branches are complementary: exactly one of the enabled and disabled
            // text/icon pairs is applied on every resume. Example: after the dialog saves "WallA",
            // WallA.pdf exists and the row switches to ic_ok.
            if (myDir_.Exists()) {
                textProjectVisualEnabled.Text = Resources.GetString(Resource.String.str_Report_VisualizationEnabled);
                imgWarnRepVisualize.SetImageResource(Resource.Drawable.ic_ok);
            }
            else if (!myDir_.Exists()) {
                textProjectVisualEnabled.Text = Resources.GetString(Resource.String.str_Report_VisualizationDisabled);
                imgWarnRepVisualize.SetImageResource(Resource.Drawable.ic_cancel);
            }

            // The icon is ic_cancel if any of the four Prices fields is empty. The next test is
            // the exact negation, so only a complete set gives ic_ok. Example: name, company and
            // location filled but engineer empty still shows ic_cancel.
            if (txtEditProjectName == "" || txtEditProjectCompany == "" || txtEditProjectLocation == "" || txtEditProjectEngineer == "") {
                imgWarnRepSettings.SetImageResource(Resource.Drawable.ic_cancel);
            }
            if (txtEditProjectName != "" && txtEditProjectCompany != "" && txtEditProjectLocation != "" && txtEditProjectEngineer != "") {
                imgWarnRepSettings.SetImageResource(Resource.Drawable.ic_ok);
            }

        }

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            // Runs in OnCreate, so the license is registered before any click in this fragment or
            // its dialog can create a PdfDocument.
            SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");
        }


        /// <summary>
        /// Wraps the change in Activity.RunOnUiThread so a worker thread can call it, as the
        /// permission dialog's Yes button does. The fragment must be attached, because Activity is
        /// dereferenced directly. The two ifs are complementary: true makes the bar Visible, false
        /// makes it Invisible, so it keeps its layout space.
        /// </summary>
        public void ShowProgress(bool showProgress) {
            Activity.RunOnUiThread(() => {
                if (showProgress) {
                    reportCreatePb.Visibility = ViewStates.Visible;
                }

                if (!showProgress) {
                    reportCreatePb.Visibility = ViewStates.Invisible;
                }
            });
        }

        /// <summary>
        /// Same pattern as ShowProgress, applied to the bar next to the Visualize row. The
        /// Visualize click sets it to true; OnResume, OnDestroy and the "no PDF yet" branch set it
        /// to false.
        /// </summary>
        public void ShowProgressVisualizeReport(bool showProgress) {
            Activity.RunOnUiThread(() => {
                if (showProgress) {
                    reportVisualizePb.Visibility = ViewStates.Visible;
                }

                if (!showProgress) {
                    reportVisualizePb.Visibility = ViewStates.Invisible;
                }
            });
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState) {

            // A clone of the current culture is changed, because CultureInfo.CurrentCulture can be
            // read-only. Setting it on Thread.CurrentThread affects only the thread running
            // OnCreateView. With a culture such as de-DE, the decimal separator becomes "." while
            // the rest of the culture stays the same.
            var culture = (CultureInfo)CultureInfo.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;

            ISharedPreferences
                UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            ISharedPreferences ReportPreferences =
                Android.App.Application.Context.GetSharedPreferences("Report", FileCreationMode.Private);

            // The view is inflated once and kept. That way the click handlers below are attached
            // only once, even when the fragment's view is requested again. The Share and
            // Visualize handlers reread the saved project name when they are clicked.
            if (_rootView12 == null) {
                // The third argument, false, inflates with the container's layout parameters but
                // without attaching the view. The fragment manager adds the returned view itself.
                _rootView12 = inflater.Inflate(Resource.Layout.Geo05Frg12, container, false);
                ISharedPreferences
                    QuantitiesPreferences =
                        Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                ISharedPreferences PricesPreferences =
                    Android.App.Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);

                // One ShareFile instance is kept for the life of the fragment and reused by every
                // Share click.
                sharefile = new ShareFile();

                // The casts assume Geo05Frg12.axml contains these ids with these view types. A
                // missing id gives null, and the first use then throws.
                llReportVisualize = (LinearLayout)_rootView12.FindViewById(Resource.Id.llReportVisualize);
                llReportSettings = (LinearLayout)_rootView12.FindViewById(Resource.Id.llReportSettings);
                llReportCreate = (LinearLayout)_rootView12.FindViewById(Resource.Id.llReportCreate);
                llReportShare = (LinearLayout)_rootView12.FindViewById(Resource.Id.llReportShare);
                llReportSend = (LinearLayout)_rootView12.FindViewById(Resource.Id.llReportSend);
                llReportDWG = (LinearLayout)_rootView12.FindViewById(Resource.Id.llReportDWG);

                imgWarnRepSettings = (Android.Widget.ImageView)_rootView12.FindViewById(Resource.Id.imgWarnRepSettings);
                imgWarnRepVisualize = (Android.Widget.ImageView)_rootView12.FindViewById(Resource.Id.imgWarnRepVisualize);
                textProjectVisualEnabled = (TextView)_rootView12.FindViewById(Resource.Id.textProjectVisualEnabled);

                reportCreatePb = (Android.Widget.ProgressBar)_rootView12.FindViewById(Resource.Id.reportCreatePb);
                reportVisualizePb = (Android.Widget.ProgressBar)_rootView12.FindViewById(Resource.Id.reportVisualizePb);


                // These reads only set the initial state of the status rows. Later clicks read
                // ProjectSavedName again instead of trusting this value.
                var ProjectSavedName = QuantitiesPreferences.GetString("ProjectSavedName", string.Empty);
                String sdCardPathProject = Android.OS.Environment.ExternalStorageDirectory.ToString();
                var myDir_ = new Java.IO.File(sdCardPathProject + "/MIDERIX_RW_Projects/" + ProjectSavedName + ".pdf");
                var myDir_Save2 = new Java.IO.File(sdCardPathProject + "/MIDERIX_RW_Projects/" + ProjectSavedName);

                var txtEditProjectName = PricesPreferences.GetString("cantidadProjectName", string.Empty);
                var txtEditProjectCompany = PricesPreferences.GetString("cantidadProjectCompany", string.Empty);
                var txtEditProjectLocation = PricesPreferences.GetString("cantidadProjectLocation", string.Empty);
                var txtEditProjectEngineer = PricesPreferences.GetString("cantidadProjectEngineer", string.Empty);
                var DesignPhilosophy = PricesPreferences.GetString("DesignPhilo", string.Empty);

                // Same logic as in OnResume, run once at inflation so the rows are correct even
                // before the first resume.
                if (myDir_.Exists()) {
                    textProjectVisualEnabled.Text = Resources.GetString(Resource.String.str_Report_VisualizationEnabled);
                    imgWarnRepVisualize.SetImageResource(Resource.Drawable.ic_ok);
                }
                else if (!myDir_.Exists()) {
                    textProjectVisualEnabled.Text = Resources.GetString(Resource.String.str_Report_VisualizationDisabled);
                    imgWarnRepVisualize.SetImageResource(Resource.Drawable.ic_cancel);
                }

                // Same complementary pair as in OnResume: an empty value in any of the four fields
                // gives ic_cancel, and ic_ok requires all four to be filled.
                if (txtEditProjectName == "" || txtEditProjectCompany == "" || txtEditProjectLocation == "" ||
                    txtEditProjectEngineer == "") {
                    imgWarnRepSettings.SetImageResource(Resource.Drawable.ic_cancel);
                }

                if (txtEditProjectName != "" && txtEditProjectCompany != "" && txtEditProjectLocation != "" &&
                    txtEditProjectEngineer != "") {
                    imgWarnRepSettings.SetImageResource(Resource.Drawable.ic_ok);
                }


                // The ReportTab flag is written to Quantities before ConfigurationsMain starts.
                // Apply writes asynchronously, but the in-memory preferences already hold "Yes"
                // when the new activity reads them in the same process.
                llReportSettings.Click += delegate {
                    var editor11 = QuantitiesPreferences.Edit();
                    editor11.PutString("ReportTab", "Yes");
                    editor11.Apply();
                    Intent npage2 = new Intent(Activity, typeof(ConfigurationsMain));
                    StartActivity(npage2);

                };

                // The saved project name is reread at click time.
                llReportShare.Click += async delegate {
                    // This assigns the variable captured from the enclosing method, so the
                    // Visualize handler also sees the updated value after a Share click.
                    ProjectSavedName = QuantitiesPreferences.GetString("ProjectSavedName", string.Empty);
                    if(ProjectSavedName != ""){
                    String projectpathfile = Android.OS.Environment.ExternalStorageDirectory.ToString();
                    // Passes the folder path, which ends in "/", and the bare saved name as two
                    // separate arguments, plus the chooser text.
                    sharefile.ShareLocalFile(projectpathfile + "/MIDERIX_RW_Projects/", ProjectSavedName, "Sharing file...");
                    }
                    else{
                    // Reached when no report has been saved yet, that is, when the dialog has
                    // never stored ProjectSavedName.
                    Toast msg2 = Toast.MakeText(Activity, Resources.GetString(Resource.String.str_Common_ProjectNotDefined), ToastLength.Long);
                    msg2.Show();
                    }
                };

                // Shows only a fixed message; no file work happens on this row.
                llReportDWG.Click += delegate {
                    Toast msg11 = Toast.MakeText(Activity, Resources.GetString(Resource.String.str_DWG_ComingSoon), ToastLength.Long);
                    msg11.Show();
                };

                // Reads the name again and rebuilds the PDF path on every tap, so a report saved
                // after the view was inflated is found without recreating the fragment.
                llReportVisualize.Click += delegate {
                    ProjectSavedName = QuantitiesPreferences.GetString("ProjectSavedName", string.Empty);
                    // myDir_ is the same captured variable the status code used. Overwriting it
                    // here does not change the status rows, which OnResume recomputes on its own.
                    myDir_ = new Java.IO.File(sdCardPathProject + "/MIDERIX_RW_Projects/" + ProjectSavedName + ".pdf");

                    if (ProjectSavedName != "") {
                        if (myDir_.Exists()) {
                            // The spinner is shown before StartActivity and is not hidden here.
                            // OnResume hides it when the user comes back from ReportPdfViewer.
                            ShowProgressVisualizeReport(true);
                            Intent npage3 = new Intent(Activity, typeof(ReportPdfViewer));
                            StartActivity(npage3);
                        }
                        else {
                            // A name is stored but its .pdf is missing, for example because the
                            // file was deleted outside the app. The spinner is then forced back to
                            // Invisible.
                            Toast msg3 = Toast.MakeText(Activity,
                                Resources.GetString(Resource.String.str_Report_NoVisualization),
                                    ToastLength.Long);
                            msg3.Show();
                            ShowProgressVisualizeReport(false);

                        }
                    }
                    else {
                        // No project name has been saved yet, so there is no path to check.
                        Toast msg = Toast.MakeText(Activity,
                            Resources.GetString(Resource.String.str_Common_ProjectNotDefined),
                            ToastLength.Long);
                        msg.Show();
                    }

                };


                // Does not build a report itself. It shows a modal message whose Yes button opens
                // an external web page and whose No button calls CloseDialog. SetCancelable(false)
                // means the back key and outside taps do not close it; only the two buttons do.
                llReportCreate.Click += async delegate {
                    AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
                    builder.SetMessage(Resource.String.str_UnsuccessfulSale)
                        .SetCancelable(false)
                        .SetTitle(Resource.String.str_Title_Important)
                        .SetPositiveButton(Resource.String.str_Yes,
                            (t, v) => {

                                var uri =
                                    Android.Net.Uri.Parse("https://play.google.com/store/apps/developer?id=Sample+Studio");
                                // ActionView with an http(s) Uri lets Android pick a browser or a
                                // store app that handles the link.
                                Intent intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            })
                        .SetNegativeButton(Resource.String.str_No, delegate {
                            CloseDialog();
                        });
                    // The alert is kept only in this local variable, not in _dialog. The framework
                    // dismisses it by itself when either button is pressed.
                    AlertDialog alert = builder.Create();
                    alert.Show();
                };



            }

            return _rootView12;
        }

        /// <summary>
        /// Asks for WRITE_EXTERNAL_STORAGE. ShouldShowRequestPermissionRationale is true only after
        /// the user has refused once without choosing "don't ask again". In that case an
        /// explanation dialog comes first and the system prompt appears only if they tap Yes.
        /// </summary>
        void RequestStorageWritingPermission() {
            if (ActivityCompat.ShouldShowRequestPermissionRationale(Activity, Manifest.Permission.WriteExternalStorage)) {
                AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
                builder.SetMessage(Resource.String.pmessage_storage)
                    .SetCancelable(false)
                    .SetTitle(Resource.String.str_Common_AppName)
                    .SetPositiveButton(Resource.String.str_Yes, delegate {
                        // The request result goes to the host activity's permission callback,
                        // tagged with REQUEST_LOCATION, which is 0 here.
                        ActivityCompat.RequestPermissions(Activity,
                        new String[] {
                            Android.Manifest.Permission.WriteExternalStorage
                        }, REQUEST_LOCATION);
                        CloseDialog();
                        // Hides the create spinner at once. The permission result arrives later in
                        // a separate callback.
                        ShowProgress(false);
                    })
                    .SetNegativeButton(Resource.String.str_No, delegate {
                        CloseDialog();
                    });
                AlertDialog alert = builder.Create();
                alert.Show();
                // This return keeps the direct request below from firing while the rationale
                // dialog is still open.
                return;
            }

            // Direct request when no rationale is needed: a first-time request, or "don't ask
            // again" was chosen, in which case the system returns the denial without showing a
            // prompt.
            ActivityCompat.RequestPermissions(Activity, new String[] {Manifest.Permission.WriteExternalStorage},
                REQUEST_LOCATION);
        }

        /// <summary>
        /// Dismisses whatever dialog is held in the outer _dialog field, and does nothing while the
        /// field is null. The builder alerts in this class are local variables and never go into
        /// it.
        /// </summary>
        void CloseDialog() {
            if (_dialog != null)
                _dialog.Dismiss();
        }

        /// <summary>
        /// Makes a view blink by repeating a fade from invisible to fully opaque.
        /// </summary>
        void OnTwinkle(View v) {
            var anim = new AlphaAnimation(0.0f, 1.0f);
            anim.Duration = 400; //You can manage the time of the blink with this parameter
            // The 20 ms start offset delays the first cycle. Reverse mode makes each repeat run
            // back, from opaque to clear, instead of jumping back to 0. One fade in plus one fade
            // out therefore takes 800 ms.
            anim.StartOffset = 20;
            anim.RepeatMode = RepeatMode.Reverse;
            // Infinite repeats keep the animation running until ClearAnimation is called on the
            // view or it is given another animation.
            anim.RepeatCount = Animation.Infinite;
            v.StartAnimation(anim);
        }


        /// <summary>
        /// A dialog that takes a file name and builds the report PDF from the values in
        /// SharedPreferences. Its ITextWatcher methods are empty, so all checking happens in the OK
        /// handler. The work runs on a thread-pool thread that gets its own Looper so that it can
        /// show toasts and dialogs.
        /// </summary>
        public class ProjectLocalSave : Android.Support.V4.App.DialogFragment, ITextWatcher {
            Button buttonQntProceed;
            private EditText quant;
            TextView textQuantityOculto;
            private Android.Views.View rootView;
            private ProgressDialog progressLocalSave;
            private Context mcontext;
            Toast toastSaveError;
            /// <summary>
            /// These field initializers run when the dialog object is constructed. They read
            /// through Application.Context, so they work before the fragment is attached.
            /// </summary>
            private ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            private ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            private ISharedPreferences PricesPreferences = Android.App.Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);
            private ISharedPreferences TwoDPreferences = Android.App.Application.Context.GetSharedPreferences("2D", FileCreationMode.Private);
            private ISharedPreferences SaveLoadPreferences = Android.App.Application.Context.GetSharedPreferences("SaveLoad", FileCreationMode.Private);
            private ISharedPreferences ReportPreferences = Android.App.Application.Context.GetSharedPreferences("Report", FileCreationMode.Private);
            Geo05Frg12 geo05Frg12;
            /// <summary>
            /// A separate field from the outer fragment's _dialog. Only the No button of the
            /// overwrite question reads it.
            /// </summary>
            private AlertDialog _dialog;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState) {
                // ReportProjectName is a general input layout. The lines below hide its numeric
                // parts and reuse its EditText for the name.
                rootView = inflater.Inflate(Resource.Layout.ReportProjectName, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonConfirm);
                TextView textTitleQnt = rootView.FindViewById<TextView>(Resource.Id.text_quantName);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout b = rootView.FindViewById<LinearLayout>(Resource.Id.linearLayoutObservations);
                textTitleQnt.Text = Resources.GetString(Resource.String.str_Common_TypeProjectName);
                buttonQntProceed.Text = Resources.GetString(Resource.String.str_Common_OKBUTTON);

                RelativeLayout textQntInp = rootView.FindViewById<RelativeLayout>(Resource.Id.textsMaster);
                LinearLayout linearQntView = rootView.FindViewById<LinearLayout>(Resource.Id.linearLayoutNodes);
                quant = rootView.FindViewById<EditText>(Resource.Id.text_quantity);
                quant.SetHint(Resource.String.str_Common_ProjectName1);
                quant.InputType = Android.Text.InputTypes.TextFlagCapWords;
                // SetFilters replaces the whole filter array rather than adding to it.
                quant.SetFilters(new IInputFilter[] {new InputFilterLengthFilter(40)});

                // Because this call replaces the 40-character filter set just above, the limit in
                // effect for typed input is 10 characters. For example, "RetainWall1" stops at
                // "RetainWall".
                quant.SetFilters(new IInputFilter[] {new InputFilterLengthFilter(10)});

                // Hides the two sub-layouts so only the title, the name field and the two buttons
                // stay visible.
                textQntInp.Visibility = (ViewStates.Gone);
                linearQntView.Visibility = (ViewStates.Gone);


                // Registers this dialog as a watcher on both views. The callbacks at the end of
                // the class are empty, so typing has no side effects.
                textQuantityOculto.AddTextChangedListener(this);

                quant.AddTextChangedListener(this);
                // Read once when the view is created. If the user changes these values on another
                // screen while the dialog is open, the PDF still shows these earlier values. The
                // values read inside the worker task below are read at click time instead.
                var stringUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
                var cantidadLoadsPoint = QuantitiesPreferences.GetString("cantidadLoadsPoint", string.Empty);
                var cantidadLoadsFFR = QuantitiesPreferences.GetString("cantidadloadsFFR", string.Empty);
                var cantidadLoadsSurcharge = QuantitiesPreferences.GetString("cantidadLoadsSurcharge", string.Empty);
                var cantidadGammaS = QuantitiesPreferences.GetString("cantidadGammaS", string.Empty);
                var cantidadHts = QuantitiesPreferences.GetString("cantidadHts", string.Empty);
                var cantidadFSo = QuantitiesPreferences.GetString("cantidadFS_Overtuning", string.Empty);
                var cantidadFSb = QuantitiesPreferences.GetString("cantidadFS_Bearing", string.Empty);
                var cantidadFSs = QuantitiesPreferences.GetString("cantidadFS_Slipping", string.Empty);
                var cantidadSigmaS = QuantitiesPreferences.GetString("cantidadSigmaSRW", string.Empty);
                var cantidadPhi = QuantitiesPreferences.GetString("cantidadPhi", string.Empty);
                var cantidadCohesion = QuantitiesPreferences.GetString("cantidadCohesion", string.Empty);
                var cantidadEs = QuantitiesPreferences.GetString("cantidadEs", string.Empty);
                var cantidadPoisson = QuantitiesPreferences.GetString("cantidadPoisson", string.Empty);
                var cantidadDelta = QuantitiesPreferences.GetString("cantidadDelta", string.Empty);
                var cantidadBeta = QuantitiesPreferences.GetString("cantidadBeta", string.Empty);
                var cantidadHt = QuantitiesPreferences.GetString("cantidadHt", string.Empty);
                var cantidadBt = QuantitiesPreferences.GetString("cantidadBt", string.Empty);
                var cantidadB2 = QuantitiesPreferences.GetString("cantidadB2", string.Empty);
                var cantidadB3 = QuantitiesPreferences.GetString("cantidadB3", string.Empty);
                var cantidadB4 = QuantitiesPreferences.GetString("cantidadB4", string.Empty);
                var cantidadB5 = QuantitiesPreferences.GetString("cantidadB5", string.Empty);
                var cantidadB6 = QuantitiesPreferences.GetString("cantidadB6", string.Empty);
                var cantidadHtt = QuantitiesPreferences.GetString("cantidadHtt", string.Empty);
                var cantidadTita = QuantitiesPreferences.GetString("cantidadTita", string.Empty);
                var cantidadB2R = QuantitiesPreferences.GetString("cantidadB2R", string.Empty);
                var cantidadB2L = QuantitiesPreferences.GetString("cantidadB2L", string.Empty);
                var cantidadHk = QuantitiesPreferences.GetString("cantidadHk", string.Empty);
                var cantidadHk1 = QuantitiesPreferences.GetString("cantidadHk1", string.Empty);
                var cantidadHk2 = QuantitiesPreferences.GetString("cantidadHk2", string.Empty);
                var cantidadW1 = QuantitiesPreferences.GetString("cantidadW1", string.Empty);
                var cantidadW2 = QuantitiesPreferences.GetString("cantidadW2", string.Empty);
                var cantidadW3 = QuantitiesPreferences.GetString("cantidadW3", string.Empty);
                var cantidadW4 = QuantitiesPreferences.GetString("cantidadW4", string.Empty);
                var cantidadW5 = QuantitiesPreferences.GetString("cantidadW5", string.Empty);
                var cantidadW6 = QuantitiesPreferences.GetString("cantidadW6", string.Empty);
                var cantidadW7 = QuantitiesPreferences.GetString("cantidadW7", string.Empty);
                var cantidadW8 = QuantitiesPreferences.GetString("cantidadW8", string.Empty);
                var cantidadW9 = QuantitiesPreferences.GetString("cantidadW9", string.Empty);
                var cantidadL1 = QuantitiesPreferences.GetString("cantidadL1", string.Empty);
                var cantidadL2 = QuantitiesPreferences.GetString("cantidadL2", string.Empty);
                var cantidadL3 = QuantitiesPreferences.GetString("cantidadL3", string.Empty);
                var cantidadL4 = QuantitiesPreferences.GetString("cantidadL4", string.Empty);
                var cantidadL5 = QuantitiesPreferences.GetString("cantidadL5", string.Empty);
                var cantidadL6 = QuantitiesPreferences.GetString("cantidadL6", string.Empty);
                var cantidadL7 = QuantitiesPreferences.GetString("cantidadL7", string.Empty);
                var cantidadL8 = QuantitiesPreferences.GetString("cantidadL8", string.Empty);
                var cantidadL9 = QuantitiesPreferences.GetString("cantidadL9", string.Empty);
                var cantidadM1 = QuantitiesPreferences.GetString("cantidadM1", string.Empty);
                var cantidadM2 = QuantitiesPreferences.GetString("cantidadM2", string.Empty);
                var cantidadM3 = QuantitiesPreferences.GetString("cantidadM3", string.Empty);
                var cantidadM4 = QuantitiesPreferences.GetString("cantidadM4", string.Empty);
                var cantidadM5 = QuantitiesPreferences.GetString("cantidadM5", string.Empty);
                var cantidadM6 = QuantitiesPreferences.GetString("cantidadM6", string.Empty);
                var cantidadM7 = QuantitiesPreferences.GetString("cantidadM7", string.Empty);
                var cantidadM8 = QuantitiesPreferences.GetString("cantidadM8", string.Empty);
                var cantidadM9 = QuantitiesPreferences.GetString("cantidadM9", string.Empty);
                var cantidadGammaC = QuantitiesPreferences.GetString("cantidadGammaC", string.Empty);
                var cantidadDesignTheory = QuantitiesPreferences.GetString("DesignTheory", string.Empty);
                // The Coulomb and Rank variables read the same keys cantidadKa, cantidadKp,
                // cantidadPp and cantidadPa. Each pair therefore always holds the same text, and
                // the report shows whatever the last calculation stored under those keys.
                var cantidadKaCoulomb = QuantitiesPreferences.GetString("cantidadKa", string.Empty);
                var cantidadKpCoulomb = QuantitiesPreferences.GetString("cantidadKp", string.Empty);
                var cantidadHa = QuantitiesPreferences.GetString("cantidadHa", string.Empty);
                var cantidadHp = QuantitiesPreferences.GetString("cantidadHp", string.Empty);
                var cantidadKaRank = QuantitiesPreferences.GetString("cantidadKa", string.Empty);
                var cantidadKpRank = QuantitiesPreferences.GetString("cantidadKp", string.Empty);
                var cantidadPp_Coulomb = QuantitiesPreferences.GetString("cantidadPp", string.Empty);
                var cantidadPa_Coulomb = QuantitiesPreferences.GetString("cantidadPa", string.Empty);
                var cantidadPpRank = QuantitiesPreferences.GetString("cantidadPp", string.Empty);
                var cantidadPaRank = QuantitiesPreferences.GetString("cantidadPa", string.Empty);
                var cantidadWT = QuantitiesPreferences.GetString("cantidadWT", string.Empty);
                var cantidadWT_A = QuantitiesPreferences.GetString("cantidadWT_A", string.Empty);
                var cantidadWT_P = QuantitiesPreferences.GetString("cantidadWT_P", string.Empty);

                // These are the same four Prices fields that the outer fragment checks for its
                // settings icon. They fill the first table of page one, and an empty field prints
                // as just the leading space.
                var ProjectName = PricesPreferences.GetString("cantidadProjectName", string.Empty);
                var ProjectCompany = PricesPreferences.GetString("cantidadProjectCompany", string.Empty);
                var ProjectLocation = PricesPreferences.GetString("cantidadProjectLocation", string.Empty);
                var ProjectEngineer = PricesPreferences.GetString("cantidadProjectEngineer", string.Empty);


                // Writes SaveOrLoad = "S_Cancel" before closing, so code that reads SaveLoad can
                // tell a cancel from a save.
                buttonCancel.Click += delegate {
                    var editorSaveLoad = SaveLoadPreferences.Edit();
                    editorSaveLoad.PutString("SaveOrLoad", "S_Cancel");
                    editorSaveLoad.Apply();
                    this.Dismiss();
                };

                // Validates the name on the UI thread, then builds and saves the PDF on a worker.
                // The dialog stays open while the worker runs; the progress dialog covers it.
                buttonQntProceed.Click += async delegate  {
                    // Null and empty text are both rejected and lead to the IncorrectDefinition
                    // toast at the end of this handler.
                    if (quant.Text != null && quant.Text != "") {
                        // Rejects any name that contains one of the listed characters, which
                        // include the path separator "/" and the dot that would clash with the
                        // ".pdf" suffix. Letters, digits, spaces, "-" and "_" pass. Example:
                        // "Wall-A 2" is accepted and "Wall.2" is refused.
                        if (quant.Text.Contains("[") ||
                                quant.Text.Contains("]") ||
                                quant.Text.Contains("{") ||
                                quant.Text.Contains("}") ||
                                quant.Text.Contains("@") ||
                                quant.Text.Contains("$") ||
                                quant.Text.Contains("%") ||
                                quant.Text.Contains("?") ||
                                quant.Text.Contains("/") ||
                                quant.Text.Contains(".") ||
                                quant.Text.Contains(",") ||
                                quant.Text.Contains(";") ||
                                quant.Text.Contains("'") ||
                                quant.Text.Contains("#") ||
                                quant.Text.Contains("&") ||
                                quant.Text.Contains("*") ||
                                quant.Text.Contains("(") ||
                                quant.Text.Contains(")") ||
                                quant.Text.Contains("<") ||
                                quant.Text.Contains(">") ||
                                quant.Text.Contains("|") ||
                                quant.Text.Contains("+") ||
                                quant.Text.Contains("~") ||
                                quant.Text.Contains(":") ||
                                quant.Text.Contains("|") ||
                                quant.Text.Contains("+") ||
                                quant.Text.Contains("٪") ||
                                quant.Text.Contains("•") ||
                                quant.Text.Contains("`") ||
                                quant.Text.Contains("°") ||
                                quant.Text.Contains("^") ||
                                quant.Text.Contains("¡")
                        ) {

                            // Only a toast is shown; the dialog stays open so the user can correct
                            // the name.
                            Toast msg = Toast.MakeText(Activity, Resources.GetString(Resource.String.str_Common_NotSupportedSymbol), ToastLength.Long);
                            msg.Show();

                        }
                        else {
                            // Shown on the UI thread before the worker starts, with an empty title
                            // and the "creating" message. The worker dismisses it at the point
                            // marked after SaveAndView, or in the else branch for other
                            // theory/unit combinations.
                            progressLocalSave = ProgressDialog.Show(this.Context, "",
                                Resources.GetString(Resource.String.str_Report_Creating), false);

                            // Task.Run moves the PDF work to a thread-pool thread so the UI thread
                            // is not blocked. The click handler's own await only finishes when
                            // this lambda returns.
                            await Task.Run(async () => {
                                // Toast.MakeText and AlertDialog.Builder need a Looper on the
                                // thread that creates them. Pool threads are reused, so the test
                                // avoids Prepare, which throws if the thread already has one.
                                if (Looper.MyLooper() == null) {
                                    Looper.Prepare();
                                }
                                // Replaces the process-wide StrictMode VM policy with one built
                                // from a fresh builder, before the file is saved and passed on by
                                // SavePDF.
                                StrictMode.VmPolicy.Builder policyBuilder = new StrictMode.VmPolicy.Builder();
                                StrictMode.SetVmPolicy(policyBuilder.Build());
                                policyBuilder.DetectFileUriExposure();

                                // Read at click time on the worker thread, unlike the snapshot
                                // taken when the view was created. These are mostly values for
                                // page two and the seismic pages.
                                var cantidadFc = QuantitiesPreferences.GetString("cantidadFc", string.Empty);
                                var cantidadEc = QuantitiesPreferences.GetString("cantidadEc", string.Empty);
                                var cantidadFy = QuantitiesPreferences.GetString("cantidadFy", string.Empty);
                                var cantidadConcreteCover = QuantitiesPreferences.GetString("cantidadConcreteCover", string.Empty);
                                var cantidadWallL = QuantitiesPreferences.GetString("cantidadWallL", string.Empty);
                                var cantidadLF = QuantitiesPreferences.GetString("cantidadLF", string.Empty);
                                var cantidadPhiC = QuantitiesPreferences.GetString("cantidadPhiC", string.Empty);
                                var cantidadAgg = QuantitiesPreferences.GetString("cantidadAgg", string.Empty);
                                var cantidadKas_Rankine = QuantitiesPreferences.GetString("cantidadKas_Rankine", string.Empty);
                                var cantidadKps_Rankine = QuantitiesPreferences.GetString("cantidadKps_Rankine", string.Empty);
                                var cantidadPpe_Coulomb = QuantitiesPreferences.GetString("cantidadPpe_Coulomb", string.Empty);
                                var cantidadPae_Coulomb = QuantitiesPreferences.GetString("cantidadPae_Coulomb", string.Empty);
                                var cantidadQa_Coulomb = QuantitiesPreferences.GetString("cantidadQa_Coulomb", string.Empty);
                                var cantidadQp_Coulomb = QuantitiesPreferences.GetString("cantidadQp_Coulomb", string.Empty);
                                var cantidadQae_Coulomb = QuantitiesPreferences.GetString("cantidadQae_Coulomb", string.Empty);
                                var cantidadLN_Coulomb = QuantitiesPreferences.GetString("cantidadLN_Coulomb", string.Empty);
                                var cantidade_Coulomb = QuantitiesPreferences.GetString("cantidade_Coulomb", string.Empty);
                                var cantidadPpe_Rankine = QuantitiesPreferences.GetString("cantidadPpe_Rankine", string.Empty);
                                var cantidadPae_Rankine = QuantitiesPreferences.GetString("cantidadPae_Rankine", string.Empty);
                                var cantidadQa_Rankine = QuantitiesPreferences.GetString("cantidadQa_Rankine", string.Empty);
                                var cantidadQp_Rankine = QuantitiesPreferences.GetString("cantidadQp_Rankine", string.Empty);
                                var cantidadQae_Rankine = QuantitiesPreferences.GetString("cantidadQae_Rankine", string.Empty);
                                var cantidadLN_Rankine = QuantitiesPreferences.GetString("cantidadLN_Rankine", string.Empty);
                                var cantidade_Rankine = QuantitiesPreferences.GetString("cantidade_Rankine", string.Empty);
                                var cantidadWNx = QuantitiesPreferences.GetString("cantidadWNx", string.Empty);
                                var cantidadWN = QuantitiesPreferences.GetString("cantidadWN", string.Empty);
                                var cantidadLoadsIo = QuantitiesPreferences.GetString("cantidadLoadsIo", string.Empty);
                                var cantidadLoadsAo = QuantitiesPreferences.GetString("cantidadLoadsAo", string.Empty);
                                var SeismicZone = QuantitiesPreferences.GetString("SeismicZone", string.Empty);
                                var Wdisp = QuantitiesPreferences.GetString("Wdisp", string.Empty);
                                var cantidadKisi = QuantitiesPreferences.GetString("cantidadKisi", string.Empty);
                                var cantidadPriceCurrency = PricesPreferences.GetString("cantidadPriceCurrency", string.Empty);
                                var cantidadPriceConcrete = PricesPreferences.GetString("cantidadPriceConcrete", string.Empty);
                                var cantidadPriceBackfill = PricesPreferences.GetString("cantidadPriceBackfill", string.Empty);
                                var cantidadPriceSteel = PricesPreferences.GetString("cantidadPriceSteel", string.Empty);

                                // quant.Text is read again on the worker. Normally it is the same
                                // non-empty text that passed the checks above, so the test below
                                // only fails if the field was cleared in between.
                                var ProjectSavedName = quant.Text.ToString();
                                if (ProjectSavedName != "") {
                                    // Every page added here is drawn in points with the origin at
                                    // the top left. Each section uses fixed y positions, so moving
                                    // one block means shifting the ones below it by hand.
                                    var reportDocument = new PdfDocument();
                                    PdfPage firstPage = reportDocument.Pages.Add();
                                    PdfGraphics graphics1 = firstPage.Graphics;
                                    // font1 (20) is for the report title, font2 (16) for blue
                                    // section headers and font3 (14) for formula captions and
                                    // values. font4 is created but not drawn with here.
                                    PdfFont font1 = new PdfStandardFont(PdfFontFamily.Helvetica, 20);
                                    PdfFont font2 = new PdfStandardFont(PdfFontFamily.Helvetica, 16);
                                    PdfFont font3 = new PdfStandardFont(PdfFontFamily.Helvetica, 14);
                                    PdfFont font4 = new PdfStandardFont(PdfFontFamily.Helvetica, 12);

                                    // Embedded resources are looked up in the assembly that
                                    // defines the host activity's type. Their names follow the
                                    // default namespace plus the folder path, so renaming the
                                    // ReportMedia folder or the namespace changes every string
                                    // below.
                                    var assembly = Activity.GetType().GetTypeInfo().Assembly;
                                    Stream streamLogo = assembly.GetManifestResourceStream("LorreNo.ReportMedia.MiderixSplashLogo.png");
                                    PdfBitmap image1 = new PdfBitmap(streamLogo);
                                    // The same logo is drawn at (0,0) on every page. All headers
                                    // therefore start at y 80 or lower to leave room for it.
                                    graphics1.DrawImage(image1, 0, 0);
                                    // Section header y positions on page one are 120, 210, 310 and
                                    // 530. The tables below start 20 points under their headers,
                                    // at 140, 230 and 350.
                                    graphics1.DrawString(Resources.GetString(Resource.String.header1_reportSummary), font1, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0,80));

                                    graphics1.DrawString(Resources.GetString(Resource.String.header2_reportGeneralProjectInformation), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0, 120));
                                    graphics1.DrawString(Resources.GetString(Resource.String.header2_reportGeometryAnalysis), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0, 210));
                                    graphics1.DrawString(Resources.GetString(Resource.String.header2_reportSlippingSoilModels), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0, 310));
                                    graphics1.DrawString(Resources.GetString(Resource.String.header2_reportGeotechnicalDesign), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0, 530));


                                    //Create a PdfGrid.
                                    PdfLightTable nameProjects = new PdfLightTable();
                                    //The number of columns to appear in the grid.
                                    nameProjects.DataSourceType = PdfLightTableDataSourceType.TableDirect;
                                    // A two-column label/value table. Every cell gets a leading
                                    // space as padding from the cell border, including the value
                                    // cells.
                                    nameProjects.Columns.Add(new PdfColumn("Name"));
                                    nameProjects.Columns.Add(new PdfColumn("Description"));
                                    nameProjects.Rows.Add(new object[2]
                                    {
                            " " + Resources.GetString(Resource.String.ProjectNameMain),
                            " " + ProjectName
                                    });

                                    nameProjects.Rows.Add(new object[2]
                                    {
                            " " + Resources.GetString(Resource.String.CompanyNameMain),
                            " " +  ProjectCompany
                                    });
                                    nameProjects.Rows.Add(new object[2]
                                    {
                            " " + Resources.GetString(Resource.String.LocationMain),
                            " " + ProjectLocation
                                    });
                                    nameProjects.Rows.Add(new object[2]
                                    {
                            " " + Resources.GetString(Resource.String.EngineerMain),
                            " " + ProjectEngineer
                                    });
                                    // DateTimeOffset.Now.ToString() follows the worker thread's
                                    // current culture and includes the UTC offset. The "."
                                    // separator set in OnCreateView applies only to the thread
                                    // that ran that method.
                                    nameProjects.Rows.Add(new object[2]
                                    {
                            " " + Resources.GetString(Resource.String.str_Common_Date),
                            " " + System.DateTimeOffset.Now.ToString()
                                    });
                                    // Light tables grow downward from the given point with no
                                    // automatic paging. Five rows must fit above the next header
                                    // at y 210.
                                    nameProjects.Draw(firstPage, new Syncfusion.Drawing.PointF(0,140));

                                    // Pages two to seven and the save are built only for the
                                    // Coulomb theory with SI units. With any other combination
                                    // nothing is saved and the progress dialog is closed.
                                    if (cantidadDesignTheory == "CoulombDesignTheory" && stringUnits == "SI") {
                                        //Create a PdfGrid.
                                        PdfLightTable soilDesign3 = new PdfLightTable();
                                        //The number of columns to appear in the grid.
                                        soilDesign3.DataSourceType = PdfLightTableDataSourceType.TableDirect;
                                        // Four columns hold two label/value pairs per row, so
                                        // seven rows carry thirteen values. The last row is padded
                                        // with empty strings.
                                        soilDesign3.Columns.Add(new PdfColumn("Name"));
                                        soilDesign3.Columns.Add(new PdfColumn("Description"));
                                        soilDesign3.Columns.Add(new PdfColumn("Name1"));
                                        soilDesign3.Columns.Add(new PdfColumn("Description1"));
                                        soilDesign3.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_FFI),
                                " " + cantidadPhi + " " + Resources.GetString(Resource.String.MsgDeg),
                                " " + Resources.GetString(Resource.String.str_Common_Beta),
                                " " + cantidadBeta + " " + Resources.GetString(Resource.String.MsgDeg)
                                        });
                                        soilDesign3.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_Backslope),
                                " " + cantidadHts + " " + Resources.GetString(Resource.String.MsgMCubed),
                                " " + Resources.GetString(Resource.String.str_Common_BackfillWeight),
                                " " + cantidadWT + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        soilDesign3.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_Cohesion),
                                " " + cantidadCohesion + " " + Resources.GetString(Resource.String.MsgPSI),
                                " " + Resources.GetString(Resource.String.str_Common_FoundationSoilWeight),
                                " " + cantidadGammaS + " " + Resources.GetString(Resource.String.MsgFTCubed)
                                        });
                                        soilDesign3.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Report_NetAllowableBearing),
                                " " + cantidadSigmaS + " " + Resources.GetString(Resource.String.MsgMPa),
                                " " + Resources.GetString(Resource.String.str_Common_Modulus),
                                " " + cantidadEs + " " + Resources.GetString(Resource.String.MsgMPa)
                                        });
                                        soilDesign3.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Report_PoissonsRatio),
                                " " + cantidadPoisson + " (" + Resources.GetString(Resource.String.str_Units_NDimen) + ") ",
                                " " + Resources.GetString(Resource.String.str_Common_FS_Overturning),
                                " " +cantidadFSo + " (" + Resources.GetString(Resource.String.str_Units_NDimen) + ") ",
                                        });
                                        soilDesign3.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_FS_Slipping),
                                " " + cantidadFSs + " (" + Resources.GetString(Resource.String.str_Units_NDimen) + ") ",
                                " " + Resources.GetString(Resource.String.str_Common_FS_Bearing),
                                " " + cantidadFSb + " (" + Resources.GetString(Resource.String.str_Units_NDimen) + ") ",
                                        });
                                        // The second pair of this last row is left empty because
                                        // the odd count of values leaves one slot over.
                                        soilDesign3.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_BackfillInterface),
                                " " + cantidadDelta + " " + Resources.GetString(Resource.String.MsgDeg) + " ",
                                "",
                                ""
                                        });
                                        // Drawn at y 230, under the geometry header at 210 and
                                        // above the next header at 310. Seven rows must fit in
                                        // that gap.
                                        soilDesign3.Draw(firstPage, new Syncfusion.Drawing.PointF(0,230));

                                        //Create a PdfGrid.
                                        PdfLightTable soilDesign4 = new PdfLightTable();
                                        //The number of columns to appear in the grid.
                                        soilDesign4.DataSourceType = PdfLightTableDataSourceType.TableDirect;
                                        soilDesign4.Columns.Add(new PdfColumn("Name"));
                                        soilDesign4.Columns.Add(new PdfColumn("Description"));
                                        soilDesign4.Columns.Add(new PdfColumn("Name1"));
                                        soilDesign4.Columns.Add(new PdfColumn("Description1"));
                                        // The geometry dimensions table, laid out in the same
                                        // pair-per-row way: seven rows carry fourteen values.
                                        soilDesign4.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_HSoilLayer1),
                                " " + cantidadHt + " " + Resources.GetString(Resource.String.MsgMCubed),
                                " " + Resources.GetString(Resource.String.str_Common_HKeyDepthSoilLayer1),
                                " " + cantidadBt + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        soilDesign4.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_Tita2),
                                " " + cantidadTita + " " + Resources.GetString(Resource.String.MsgDeg),
                                " " + Resources.GetString(Resource.String.str_Common_HSoilLayer2),
                                " " + cantidadHtt + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        soilDesign4.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_B2Symbol),
                                " " + cantidadB2 + " " + Resources.GetString(Resource.String.MsgMCubed),
                                " " + Resources.GetString(Resource.String.str_Common_B2RStemOffeset),
                                " " + cantidadB2R + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        soilDesign4.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_B2LStemOffeset),
                                " " + cantidadB2L + " " + Resources.GetString(Resource.String.MsgMCubed),
                                " " + Resources.GetString(Resource.String.str_Common_B3Symbol),
                                " " + cantidadB3 + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        soilDesign4.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_B4Symbol),
                                " " + cantidadB4 + " " + Resources.GetString(Resource.String.MsgMCubed),
                                " " + Resources.GetString(Resource.String.str_Common_B5Symbol),
                                " " + cantidadB5 + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        soilDesign4.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_B6Symbol),
                                " " + cantidadB6 + " " + Resources.GetString(Resource.String.MsgMCubed),
                                " " + Resources.GetString(Resource.String.str_Common_Hk1SymbolInput),
                                " " + cantidadHk + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        soilDesign4.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_Hu1FootingSymbols),
                                " " + cantidadHk1 + " " + Resources.GetString(Resource.String.MsgMCubed),
                                " " + Resources.GetString(Resource.String.str_Common_Hu2FootingSymbols),
                                " " + cantidadHk2 + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        // Starts at y 350, so the seven rows end above the
                                        // structural detail image placed at y 450.
                                        soilDesign4.Draw(firstPage, new Syncfusion.Drawing.PointF(0,350));

                                        Stream streamGeo1 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.ic_rw_structuraldetail4.png");
                                        PdfBitmap imageGeo1 = new PdfBitmap(streamGeo1);
                                        // Indented 85 points from the left edge. It sits between
                                        // the table above and the header at y 530.
                                        graphics1.DrawImage(imageGeo1, 85, 450);

                                        //SECOND PAGE
                                        PdfPage secondPage = reportDocument.Pages.Add();
                                        PdfGraphics graphics2 = secondPage.Graphics;

                                        Stream streamSecondPage = assembly.GetManifestResourceStream("LorreNo.ReportMedia.MiderixSplashLogo.png");
                                        PdfBitmap imageSecondPage = new PdfBitmap(streamSecondPage);
                                        graphics2.DrawImage(imageSecondPage, 0, 0);
                                        // Headers at y 80, 190 and 650. Each table below starts 20
                                        // points under its header: 100, 210 and 670.
                                        graphics2.DrawString(Resources.GetString(Resource.String.header2_reportMaterials), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0,80));
                                        graphics2.DrawString(Resources.GetString(Resource.String.header2_reportLoads), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0,190));
                                        graphics2.DrawString(Resources.GetString(Resource.String.header2_reportSeismic), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0,650));

                                        // Five rows of two pairs each. The last row uses single
                                        // spaces rather than empty strings to fill the unused
                                        // pair.
                                        PdfLightTable layersGeo = new PdfLightTable();
                                        layersGeo.DataSourceType = PdfLightTableDataSourceType.TableDirect;
                                        layersGeo.Columns.Add(new PdfColumn("Name"));
                                        layersGeo.Columns.Add(new PdfColumn("Description"));
                                        layersGeo.Columns.Add(new PdfColumn("Name1"));
                                        layersGeo.Columns.Add(new PdfColumn("Description1"));
                                        layersGeo.Rows.Add(new object[4]{
                                " " + Resources.GetString(Resource.String.str_Common_GammaC),
                                " " + cantidadGammaC + " " + Resources.GetString(Resource.String.MsgFTCubed),
                                " " + Resources.GetString(Resource.String.fc),
                                " " + cantidadFc + " " + Resources.GetString(Resource.String.MsgMPa)
                                        });
                                        layersGeo.Rows.Add(new object[4]{
                                " " + Resources.GetString(Resource.String.str_Common_Ec), " " + cantidadEc + " " + Resources.GetString(Resource.String.MsgMPa),
                                " " + Resources.GetString(Resource.String.str_Common_Fy), " " + cantidadFy + " " + Resources.GetString(Resource.String.MsgMPa)
                                        });
                                        layersGeo.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_ConcreteCover),
                                " " + cantidadConcreteCover + " " + Resources.GetString(Resource.String.MsgMM),
                                " " + Resources.GetString(Resource.String.str_Common_InputWallLength ),
                                " " + cantidadWallL + " " + Resources.GetString(Resource.String.MsgMCubed)
                                        });
                                        layersGeo.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_DFootingSymbol),
                                " " + cantidadPhiC + " " + Resources.GetString(Resource.String.MsgDeg),
                                " " + Resources.GetString(Resource.String.str_Common_LFootingSymbol),
                                " " + cantidadLF + " (" + Resources.GetString(Resource.String.str_Units_NDimen) + ") "
                                        });
                                        layersGeo.Rows.Add(new object[4]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_HelimFooting),
                                " " + cantidadAgg + " " + Resources.GetString(Resource.String.MsgMM),
                                " ",
                                " "
                                        });
                                        layersGeo.Draw(secondPage, new Syncfusion.Drawing.PointF(0,100));

                                        //Create a PdfGrid
                                        PdfLightTable loadsDesign23 = new PdfLightTable();
                                        loadsDesign23.DataSourceType = PdfLightTableDataSourceType.TableDirect;
                                        loadsDesign23.Columns.Add(new PdfColumn("Name1"));
                                        loadsDesign23.Columns.Add(new PdfColumn("Description1"));
                                        loadsDesign23.Rows.Add(new object[2]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_InputSurchargeService),
                                " " + cantidadLoadsSurcharge+ " " + Resources.GetString(Resource.String.msgUnitkNbySqrMetre)
                                        });
                                        loadsDesign23.Rows.Add(new object[2]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_InputPointLoadService),
                                " " + cantidadLoadsPoint + " " + Resources.GetString(Resource.String.msgUnitkN)
                                        });
                                        loadsDesign23.Rows.Add(new object[2]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_InputFormFrictionRefill),
                                " " + cantidadLoadsFFR+ " " + Resources.GetString(Resource.String.msgUnitkNbySqrMetre)
                                        });
                                        loadsDesign23.Draw(secondPage, new Syncfusion.Drawing.PointF(0,210));

                                        Stream streamGeo5 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.ic_mediaLoads.png");
                                        PdfBitmap imageGeo5 = new PdfBitmap(streamGeo5);
                                        // Drawn at y 270, under the three-row loads table that
                                        // starts at 210, and far enough above the seismic header
                                        // at 650 to leave room for the image.
                                        graphics2.DrawImage(imageGeo5, 85, 270);

                                        //Seismic
                                        PdfLightTable loadsDesign24 = new PdfLightTable();
                                        //The number of columns to appear in the grid.
                                        loadsDesign24.DataSourceType = PdfLightTableDataSourceType.TableDirect;
                                        // Two columns, four rows. The seismic zone and Wdisp are
                                        // printed as stored, with no unit label.
                                        loadsDesign24.Columns.Add(new PdfColumn("Name"));
                                        loadsDesign24.Columns.Add(new PdfColumn("Description"));
                                        loadsDesign24.Rows.Add(new object[2]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_InputSeismicZone),
                                " " + SeismicZone
                                        });
                                        loadsDesign24.Rows.Add(new object[2]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_InputIo),
                                " " + cantidadLoadsIo + " (" + Resources.GetString(Resource.String.str_Units_NDimen) + ") "
                                        });
                                        loadsDesign24.Rows.Add(new object[2]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_InputAo),
                                " " + cantidadLoadsAo + " (" + Resources.GetString(Resource.String.str_Units_NDimen) + ") "
                                        });
                                        loadsDesign24.Rows.Add(new object[2]
                                        {
                                " " + Resources.GetString(Resource.String.str_Common_InputWdisp),
                                " " + Wdisp
                                        });
                                        // Starts at y 670, close to the bottom of the page, so
                                        // adding rows here can push past the printable area.
                                        loadsDesign24.Draw(secondPage, new Syncfusion.Drawing.PointF(0,670));

                                        //THIRD PAGE
                                        PdfPage thirdPage = reportDocument.Pages.Add();
                                        PdfGraphics graphics3 = thirdPage.Graphics;

                                        Stream stream3 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.MiderixSplashLogo.png");
                                        PdfBitmap image3 = new PdfBitmap(stream3);
                                        graphics3.DrawImage(image3, 0, 0);
                                        graphics3.DrawString(Resources.GetString(Resource.String.header2_reportDesign), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0,80));
                                        graphics3.DrawString(Resources.GetString(Resource.String.str_Report_Geo_Modules), font2, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0,120));

                                        // The client size is read once and each text element is
                                        // given a box starting at its own y with the full page
                                        // width. PdfTextElement wraps long text inside that width.
                                        float thirdWidth = thirdPage.GetClientSize().Width, thirdHeight = thirdPage.GetClientSize().Height;
                                        //overturn
                                        PdfTextElement analysisSummary1_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Geo_Overturn), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        // The y values 140, 170, 185, 200, 215, 245, 275, 305, 340
                                        // and 360 are tuned to the length of each localized
                                        // string. A longer translation can overlap the next item.
                                        analysisSummary1_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 140, thirdWidth, thirdHeight));
                                        //slipping
                                        PdfTextElement analysisSummary2_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Geo_Slipping), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary2_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 170, thirdWidth, thirdHeight));
                                        //bearing
                                        PdfTextElement analysisSummary3_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Geo_Bearing), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary3_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 185, thirdWidth, thirdHeight));
                                        //Pa
                                        PdfTextElement analysisSummary4_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Geo_Pa_Pp), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary4_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 200, thirdWidth, thirdHeight));
                                        //Reinforcement
                                        PdfTextElement analysisSummary5_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Geo_Reinf), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary5_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 215, thirdWidth, thirdHeight));
                                        //BackDrain
                                        PdfTextElement analysisSummary6_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Back_Drain), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary6_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 245, thirdWidth, thirdHeight));
                                        //GeoStab
                                        PdfTextElement analysisSummary7_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Geo_GeoStabTitle), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary7_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 275, thirdWidth, thirdHeight));
                                        //Struct
                                        PdfTextElement analysisSummary8_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Gcol_StructuralDesignTitle), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary8_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 305, thirdWidth, thirdHeight));
                                        //Isolated
                                        PdfTextElement analysisSummary9_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Gcol_IsolatedFrame), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary9_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 340, thirdWidth, thirdHeight));
                                        PdfTextElement analysisSummary10_1 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Geo_Notes), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary10_1.Draw(thirdPage, new Syncfusion.Drawing.RectangleF(0, 360, thirdWidth, thirdHeight));

                                        // Each formula block has three parts: a caption, a formula
                                        // image, and a result image with the stored value drawn at
                                        // x 40 on the same line.
                                        graphics3.DrawString(Resources.GetString(Resource.String.str_Report_Rank), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 390));
                                        Stream streamGeo17 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombHa.png");
                                        PdfBitmap imageGeo17 = new PdfBitmap(streamGeo17);
                                        graphics3.DrawImage(imageGeo17, 0, 410);

                                        Stream streamGeo21 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombHaResult.png");
                                        PdfBitmap imageGeo21 = new PdfBitmap(streamGeo21);
                                        graphics3.DrawImage(imageGeo21, 0, 435);
                                        // x 40 places the value just after the small label in the
                                        // result image at y 435. The unit string comes from
                                        // MsgMCubed.
                                        graphics3.DrawString(cantidadHa + " " + Resources.GetString(Resource.String.MsgMCubed), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF (40,435));

                                        graphics3.DrawString(Resources.GetString(Resource.String.str_Report_Rank1), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 460));
                                        Stream streamGeo18 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombKa.png");
                                        PdfBitmap imageGeo18 = new PdfBitmap(streamGeo18);
                                        graphics3.DrawImage(imageGeo18, 0, 480);

                                        Stream streamGeo22 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombKaResult.png");
                                        PdfBitmap imageGeo22 = new PdfBitmap(streamGeo22);
                                        graphics3.DrawImage(imageGeo22, 0, 560);
                                        // The Ka value is drawn without a unit label.
                                        graphics3.DrawString(cantidadKaCoulomb, font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40,560));

                                        graphics3.DrawString(Resources.GetString(Resource.String.str_Report_Rank2), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 590));
                                        Stream streamGeo19 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombPa.png");
                                        PdfBitmap imageGeo19 = new PdfBitmap(streamGeo19);
                                        graphics3.DrawImage(imageGeo19, 0, 610);
                                        Stream streamGeo23 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombPaResult.png");
                                        PdfBitmap imageGeo23 = new PdfBitmap(streamGeo23);
                                        graphics3.DrawImage(imageGeo23, 0, 730);
                                        // The last block on page three ends near y 730, close to
                                        // the bottom of a standard page.
                                        graphics3.DrawString(cantidadPa_Coulomb + " " + Resources.GetString(Resource.String.U_kN_M), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40,730));

                                        //FOURTH PAGE
                                        PdfPage fourthPage = reportDocument.Pages.Add();
                                        PdfGraphics graphics4 = fourthPage.Graphics;
                                        Stream stream4 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.MiderixSplashLogo.png");
                                        PdfBitmap image4 = new PdfBitmap(stream4);
                                        graphics4.DrawImage(image4, 0, 0);
                                        graphics4.DrawString(Resources.GetString(Resource.String.header2_reportDesign), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0,80));
                                        graphics4.DrawString(Resources.GetString(Resource.String.str_Report_RankHp), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 120));

                                        Stream streamGeo10 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombHp.png");
                                        PdfBitmap imageGeo10 = new PdfBitmap(streamGeo10);
                                        graphics4.DrawImage(imageGeo10, 0, 140);
                                        Stream streamGeo11 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombHpResult.png");
                                        PdfBitmap imageGeo11 = new PdfBitmap(streamGeo11);
                                        graphics4.DrawImage(imageGeo11, 0, 160);
                                        // The same caption / formula / result-with-value pattern
                                        // as page three, here at y 120 to 180.
                                        graphics4.DrawString(cantidadHp + " " + Resources.GetString(Resource.String.MsgMCubed), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40,160));
                                        graphics4.DrawString(Resources.GetString(Resource.String.str_Report_Rank1), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 180));
                                        Stream streamGeo12 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombKp.png");
                                        PdfBitmap imageGeo12 = new PdfBitmap(streamGeo12);
                                        graphics4.DrawImage(imageGeo12, 0, 200);
                                        Stream streamGeo13 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombKpResult.png");
                                        PdfBitmap imageGeo13 = new PdfBitmap(streamGeo13);
                                        graphics4.DrawImage(imageGeo13, 0, 280);
                                        graphics4.DrawString(cantidadKpCoulomb, font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40,280));

                                        graphics4.DrawString(Resources.GetString(Resource.String.str_Report_RankPp), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 310));
                                        Stream streamGeo14 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombPp.png");
                                        PdfBitmap imageGeo14 = new PdfBitmap(streamGeo14);
                                        graphics4.DrawImage(imageGeo14, 0, 330);
                                        Stream streamGeo15 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombPpResult.png");
                                        PdfBitmap imageGeo15 = new PdfBitmap(streamGeo15);
                                        graphics4.DrawImage(imageGeo15, 0, 480);
                                        graphics4.DrawString(cantidadPp_Coulomb + " " + Resources.GetString(Resource.String.U_kN_M), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40,480));

                                        // Only an image, with no value drawn over it, closes the
                                        // page at y 500.
                                        Stream streamGeo16 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombTotal.png");
                                        PdfBitmap imageGeo16 = new PdfBitmap(streamGeo16);
                                        graphics4.DrawImage(imageGeo16, 0, 500);

                                        //NEXT PAGE
                                        PdfPage fifthPage = reportDocument.Pages.Add();
                                        PdfGraphics graphics5 = fifthPage.Graphics;
                                        Stream stream5 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.MiderixSplashLogo.png");
                                        PdfBitmap image5 = new PdfBitmap(stream5);
                                        graphics5.DrawImage(image5, 0, 0);
                                        graphics5.DrawString(Resources.GetString(Resource.String.header2_reportDesign), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0,80));
                                        graphics5.DrawString(Resources.GetString(Resource.String.str_Report_Geo_Global), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0,120));
                                        PdfTextElement analysisSummary1_4 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Global_Sum), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary1_4.Draw(fifthPage, new Syncfusion.Drawing.RectangleF(0, 140, fifthPage.GetClientSize().Width, fifthPage.GetClientSize().Height));

                                        Stream streamGeo38 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_geoAnalysisTotal.png");
                                        PdfBitmap imageGeo38 = new PdfBitmap(streamGeo38);
                                        // Starts at y 190 to leave room for the summary text at
                                        // 140. A longer translated paragraph can overlap the
                                        // image.
                                        graphics5.DrawImage(imageGeo38, 0, 190);

                                        //NEXT PAGE
                                        PdfPage sixthPage = reportDocument.Pages.Add();
                                        PdfGraphics graphics6 = sixthPage.Graphics;
                                        Stream stream6 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.MiderixSplashLogo.png");
                                        PdfBitmap image6 = new PdfBitmap(stream6);
                                        graphics6.DrawImage(image6, 0, 0);
                                        graphics6.DrawString(Resources.GetString(Resource.String.header2_reportDesign), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0,80));
                                        graphics6.DrawString(Resources.GetString(Resource.String.str_Report_Geo_Seismic), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0,120));
                                        PdfTextElement analysisSummary1_2 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Coulomb_Check), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        analysisSummary1_2.Draw(sixthPage, new Syncfusion.Drawing.RectangleF(0, 140, sixthPage.GetClientSize().Width, sixthPage.GetClientSize().Height));

                                        graphics6.DrawString(Resources.GetString(Resource.String.str_Report_Coulomb_Kae), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 200));
                                        Stream streamGeo27 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombKae.png");
                                        PdfBitmap imageGeo27 = new PdfBitmap(streamGeo27);
                                        graphics6.DrawImage(imageGeo27, 0, 220);
                                        Stream streamGeo28 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombKaeResult.png");
                                        PdfBitmap imageGeo28 = new PdfBitmap(streamGeo28);
                                        graphics6.DrawImage(imageGeo28, 0, 290);
                                        // This value comes from the cantidadKas_Rankine key read
                                        // on the worker thread.
                                        graphics6.DrawString(cantidadKas_Rankine, font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40, 290));

                                        graphics6.DrawString(Resources.GetString(Resource.String.str_Report_Coulomb_Pae), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 320));
                                        Stream streamGeo24 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombPae.png");
                                        PdfBitmap imageGeo24 = new PdfBitmap(streamGeo24);
                                        graphics6.DrawImage(imageGeo24, 0, 340);
                                        Stream streamGeo25 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombPaeResult.png");
                                        PdfBitmap imageGeo25 = new PdfBitmap(streamGeo25);
                                        graphics6.DrawImage(imageGeo25, 0, 380);
                                        graphics6.DrawString(cantidadPae_Coulomb + " " + Resources.GetString(Resource.String.U_kN_M), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40, 380));

                                        graphics6.DrawString(Resources.GetString(Resource.String.str_Report_Coulomb_Kpe), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 410));
                                        Stream streamGeo29 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombKpe.png");
                                        PdfBitmap imageGeo29 = new PdfBitmap(streamGeo29);
                                        graphics6.DrawImage(imageGeo29, 0, 430);
                                        Stream streamGeo30 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombKpeResult.png");
                                        PdfBitmap imageGeo30 = new PdfBitmap(streamGeo30);
                                        graphics6.DrawImage(imageGeo30, 0, 500);
                                        // This value comes from the cantidadKps_Rankine key read
                                        // on the worker thread.
                                        graphics6.DrawString(cantidadKps_Rankine, font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40, 500));

                                        graphics6.DrawString(Resources.GetString(Resource.String.str_Report_Coulomb_Ppe), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(0, 530));
                                        Stream streamGeo31 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombPpe.png");
                                        PdfBitmap imageGeo31 = new PdfBitmap(streamGeo31);
                                        graphics6.DrawImage(imageGeo31, 0, 550);
                                        Stream streamGeo32 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_coulombPpeResult.png");
                                        PdfBitmap imageGeo32 = new PdfBitmap(streamGeo32);
                                        graphics6.DrawImage(imageGeo32, 0, 580);
                                        graphics6.DrawString(cantidadPpe_Coulomb + " " + Resources.GetString(Resource.String.U_kN_M), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40, 580));

                                        // A wrapped paragraph at y 610. The Psi images follow at
                                        // 680 and 720, and the Kisi value is drawn at x 40 beside
                                        // the second image.
                                        PdfTextElement Local2 = new PdfTextElement(Resources.GetString(Resource.String.str_Report_Psi), new PdfStandardFont(PdfFontFamily.Helvetica, 12));
                                        Local2.Draw(sixthPage, new Syncfusion.Drawing.RectangleF(0, 610, sixthPage.GetClientSize().Width, sixthPage.GetClientSize().Height));

                                        Stream streampsi1 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_Psi.png");
                                        PdfBitmap imagepsi1 = new PdfBitmap(streampsi1);
                                        graphics6.DrawImage(imagepsi1, 0, 680);

                                        Stream streampsi2 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.img_report_PsiResult.png");
                                        PdfBitmap imagepsi2 = new PdfBitmap(streampsi2);
                                        graphics6.DrawImage(imagepsi2, 0, 720);
                                        graphics6.DrawString(cantidadKisi + " " + Resources.GetString(Resource.String.MsgDeg), font3, PdfBrushes.Black, new Syncfusion.Drawing.PointF(40, 720));

                                        //NEXT PAGE
                                        PdfPage seventhPage = reportDocument.Pages.Add();
                                        PdfGraphics graphics7 = seventhPage.Graphics;
                                        Stream stream7 = assembly.GetManifestResourceStream("LorreNo.ReportMedia.MiderixSplashLogo.png");
                                        PdfBitmap image7 = new PdfBitmap(stream7);
                                        graphics7.DrawImage(image7, 0, 0);
                                        graphics7.DrawString(Resources.GetString(Resource.String.header2_reportDesign), font2, PdfBrushes.Blue, new Syncfusion.Drawing.PointF(0,80));

                                        // The whole document is written to memory first.
                                        // Close(true) then releases the document's resources, and
                                        // the bytes stay in the MemoryStream.
                                        MemoryStream stream = new MemoryStream();
                                        // Save the document into stream.
                                        reportDocument.Save(stream);
                                        // Close the document.
                                        reportDocument.Close(true);
                                        SavePDF save = new SavePDF();
                                        // The file name is the typed name plus ".pdf", the same
                                        // name the outer fragment later rebuilds from
                                        // ProjectSavedName. The worker waits for the call to
                                        // finish before reading the flags below.
                                        await save.SaveAndView(ProjectSavedName + ".pdf", "application/pdf", stream, (AppCompatActivity)Activity);
                                        // ToastFileExists is read only after SaveAndView has
                                        // finished. The branch taken below depends on what that
                                        // call left in the Report preferences.
                                        var ToastValue = ReportPreferences.GetString("ToastFileExists", string.Empty);
                                        var FileName = ReportPreferences.GetString("FileName", string.Empty);
                                        // Dismissed from the worker thread once the first save
                                        // call has returned, before any toast or question appears.
                                        progressLocalSave.Dismiss();
                                        // Three cases follow: "Yes" asks whether to overwrite; ""
                                        // or "No" saves again and stores the name; any other value
                                        // skips both branches and goes straight to the Looper.Loop
                                        // after the outer if.
                                        if (ToastValue == "Yes")
                                        {
                                            // The thread already has a Looper from the start of
                                            // the task, so this test normally skips Prepare.
                                            if (Looper.MyLooper() == null) {
                                                Looper.Prepare();
                                            }
                                            Toast msg1 = Toast.MakeText(Activity,
                                            Resources.GetString(Resource.String.str_Report_FileOverWritten),
                                                    ToastLength.Long);
                                            msg1.Show();
                                            // This question is created on the worker thread. Its
                                            // buttons run there too, because the thread's Looper
                                            // delivers their clicks.
                                            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
                                            builder.SetMessage(Resource.String.str_Report_OpenFileOverWritten)
                                            .SetCancelable(false)
                                            .SetTitle(Resource.String.str_Title_Important)
                                            .SetPositiveButton(Resource.String.str_Yes, async delegate
                                            {
                                                // The ToastFileToDelete flag is set before the
                                                // second SaveAndView call.
                                                var editorReport = ReportPreferences.Edit();
                                                editorReport.PutString("ToastFileToDelete", "Yes");
                                                editorReport.Apply();
                                                // Commit after Apply blocks until the preference
                                                // file is written, so the flag is on disk before the
                                                // next call starts.
                                                editorReport.Commit();
                                                SavePDF saveOverwrite = new SavePDF();
                                                // The same MemoryStream object is passed again,
                                                // together with the same file name and MIME type.
                                                await saveOverwrite.SaveAndView(ProjectSavedName + ".pdf", "application/pdf", stream, (AppCompatActivity)Activity);
                                                // The name is stored only after the overwrite call
                                                // returns. OnResume and the Share and Visualize rows
                                                // then use it.
                                                QuantitiesPreferences.Edit().PutString("ProjectSavedName", ProjectSavedName).Apply();
                                                Toast msg2 = Toast.MakeText(Activity,
                                                Resources.GetString(Resource.String.str_Report_FileSavedDocuments1),
                                                ToastLength.Long);
                                                msg2.Show();
                                            })
                                            .SetNegativeButton(Resource.String.str_No, delegate
                                            {
                                                // Reads the nested class's own _dialog field and
                                                // dismisses it only when it is set. The alert above
                                                // closes by itself when No is pressed.
                                                if (_dialog != null)
                                                    _dialog.Dismiss();
                                            });
                                            AlertDialog alert = builder.Create();
                                            alert.Show();
                                            // Runs this worker thread's message queue, which is
                                            // what delivers the toast and the dialog's button
                                            // clicks created above. The call blocks while the loop
                                            // runs.
                                            Looper.Loop();
                                        }

                                        // An empty value covers the case where the Report
                                        // preferences have never held this key.
                                        if (ToastValue == "" || ToastValue == "No")
                                        {
                                            if (Looper.MyLooper() == null) {
                                                Looper.Prepare();
                                            }
                                            Toast msg4 = Toast.MakeText(Activity,
                                              Resources.GetString(Resource.String.str_Report_FileSavedDocuments),
                                              ToastLength.Long);
                                            msg4.Show();

                                            // Calls SaveAndView a second time with the same name
                                            // and stream, after the "saved" toast has been queued.
                                            SavePDF save2 = new SavePDF();
                                            await save2.SaveAndView(ProjectSavedName + ".pdf", "application/pdf", stream, (AppCompatActivity)Activity);

                                            // The project name is stored here, as on the overwrite path.
                                            // OnResume and the parent screen's buttons use it to
                                            // find the file.
                                            var editor = QuantitiesPreferences.Edit();
                                            editor.PutString("ProjectSavedName", ProjectSavedName);
                                            editor.Apply();

                                            // Dismiss is called from the worker thread and closes
                                            // this name dialog after the name has been stored.
                                            Dismiss();
                                            Dismiss();
                                            // Keeps the worker thread running its message queue so
                                            // the queued toast and dismiss calls are handled.
                                            Looper.Loop();
                                        }
                                    }
                                    else {
                                        progressLocalSave.Dismiss();
                                    }
                                } //final if nombre proyecto != ""
                                // Reached when neither branch above entered its own loop, for
                                // example when ToastValue holds some other text, the theory/unit
                                // check failed, or the reread name was empty.
                                Looper.Loop();
                            }); // Final Async function

                        }
                    }
                    else {
                        // An empty or null name is refused here, before any worker thread or
                        // progress dialog is started.
                        Toast msg = Toast.MakeText(Activity, Resources.GetString(Resource.String.str_Common_IncorrectDefinition), ToastLength.Long);
                        msg.Show();
                    }
                };

                return rootView;
            }

            /// <summary>
            /// The three ITextWatcher callbacks are empty, so edits to quant and textQuantityOculto
            /// trigger nothing until OK is pressed.
            /// </summary>
            public void AfterTextChanged(IEditable s) {
            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after) {
            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count) {
            }

            public void OnClick(View v) {
            }

            public override void OnDestroy() {
                base.OnDestroy();
            }
        }

        /// <summary>
        /// The body is empty: calling it returns at once and does nothing.
        /// </summary>
        public async void SavingTotal() {
        }
    }
}
