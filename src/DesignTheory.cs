/*
 * Lets the user pick Rankine or Coulomb as the design theory and then starts the next input screen
 * with a reset set of quantities. Each radio click stores the choice at once in the "Quantities"
 * preferences under "DesignTheory", and the two images forward their taps to the radios. Continue
 * checks that one radio is selected, overwrites a fixed list of quantity entries with their
 * starting values, opens Geo05 and closes this screen. A help dialog and a units menu entry are
 * also available.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Graphics;
using SkiaSharp.Views.Android;
using SkiaSharp;
using Plugin.InAppBilling;
using Android;
using Plugin.CurrentActivity;
using Android.Support.V4.App;
using String = System.String;
using Android.Support.V7.App;

namespace LorreNo
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppCompatThemeYes",ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class DesignTheory : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            ProgressDialog progress;
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.geo_011);

            // The "Quantities" store is shared with other screens: ReportPdfViewer reads
            // "ProjectSavedName" from it, and the continue handler below resets entries in it.
            ISharedPreferences QuantitiesPreferences = GetSharedPreferences("Quantities",FileCreationMode.Private);
            RadioButton radioRankine = FindViewById<RadioButton>(Resource.Id.radioRakine);
            RadioButton radioCoulomb = FindViewById<RadioButton>(Resource.Id.radioCoulomb);
            Button contbtn011 = FindViewById<Button>(Resource.Id.contbtn011);
            Button smartHelp011 = FindViewById<Button>(Resource.Id.smartHelp011);
            Button cancelbtn011 = FindViewById<Button>(Resource.Id.cancelbtn011);
            ImageView RankineImg = FindViewById<ImageView>(Resource.Id.imageRankine);
            ImageView CoulombImg = FindViewById<ImageView>(Resource.Id.imageCoulomb);

            cancelbtn011.Click += delegate
            {
                Finish();
            };
            // PerformClick makes the image act as a tap on the radio, so the radio's own click
            // handler runs and the preference is written.
            RankineImg.Click += delegate { radioRankine.PerformClick(); };
            CoulombImg.Click += delegate { radioCoulomb.PerformClick(); };

            // Apply saves in the background, so the choice is kept even if the user leaves without
            // pressing continue.
            radioRankine.Click += delegate (object sender, EventArgs m)
            {
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                 editor.PutString("DesignTheory", "RankineDesignTheory");
                 editor.Apply();
            };
            radioCoulomb.Click += delegate (object sender, EventArgs m)
            {
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("DesignTheory", "CoulombDesignTheory");
                editor.Apply();
            };

            smartHelp011.Click += delegate
            {
                Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
                DesignSmartHelp dialogFragment = new DesignSmartHelp();
                dialogFragment.Show(transaction, "DesignSmartHelp");
            };

            contbtn011.Click += delegate
            {
                // A selection is required. Without one, the else branch shows a toast and nothing
                // is written.
                if (radioRankine.Checked || radioCoulomb.Checked)
                {

                    // The dialog is shown first. The work is then queued to the thread pool and
                    // posted back with RunOnUiThread, so the preference writes and the activity
                    // start happen on the UI thread after the dialog appears.
                    progress = ProgressDialog.Show(this, "", Resources.GetString(Resource.String.messaging_loading), false);
                    System.Threading.ThreadPool.QueueUserWorkItem(o =>
                    {
                        RunOnUiThread(() =>
                        {

                            // Every value is stored as a string. Counts go back to "0", options to
                            // "No" or "Yes", cantidadTita to "90" and concreteCast to "Precast".
                            // The project name is emptied, and ReportPdfViewer builds the report
                            // file name from it.
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("ProjectSavedName", "");
                            editor.PutString("cantidadPc", "0");
                            editor.PutString("CollisionOption", "No");
                            editor.PutString("cantidadVehH", "0");
                            editor.PutString("cantidadVehV", "0");
                            editor.PutString("EdgeOption", "No");
                            editor.PutString("cantidadCohesion", "0");
                            editor.PutString("InputListoCohesion", "Yes");
                            editor.PutString("concreteCast", "Precast");
                            editor.PutString("cantidadLoadsSurchargeR", "0");
                            editor.PutString("cantidadTita", "90");
                            editor.PutString("InputListoTita", "Yes");
                            editor.PutString("InputListoTita_Norma", "Yes");
                            editor.PutString("cantidadB3", "0");
                            editor.PutString("cantidadB5", "0");
                            editor.PutString("cantidadHk", "0");
                            editor.PutString("cantidadB2R", "0");
                            editor.PutString("InputListoB2R", "Yes");
                            editor.Apply();

                            // The next activity starts before Finish, and Finish keeps this screen
                            // out of the back stack.
                            StartActivity(new Intent(this, typeof(Geo05)));


                            Finish();
                        });
                    });
                }

                else if (!radioRankine.Checked && !radioCoulomb.Checked)
                {
                    Toast alert = Toast.MakeText(this, Resource.String.no_design_selected_text, ToastLength.Long);
                    alert.Show();
                }
            };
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
            // The menu is rebuilt each time the screen comes back to the front.
            this.InvalidateOptionsMenu();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.top_menu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
               // Returning true marks the item as handled. Any other item goes to the base class.
               case Resource.Id.top_units:
                    StartActivity(typeof(UnitsSystemActivity));
                    return true;

               default: return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// A dialog that inflates the shared smart-help layout, fills it with this screen's help
        /// text and closes when its button is pressed.
        /// </summary>
        public class DesignSmartHelp : Android.Support.V4.App.DialogFragment
        {
            public override View OnCreateView(Android.Views.LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                View view = inflater.Inflate(Resource.Layout.fragment_dialog_smart_help, container, false);
                Dialog.SetTitle(Context.GetString(Resource.String.DialogMessageTitle));

                Button btn_yes = view.FindViewById<Button>(Resource.Id.btn_yes);
                TextView textView = view.FindViewById<Android.Widget.TextView>(Resource.Id.message_text);

                textView.Text = Context.GetString(Resource.String.design_theory_smart_help);
                btn_yes.Click += delegate { Dismiss(); };

                return view;
            }
        }
    }
}
