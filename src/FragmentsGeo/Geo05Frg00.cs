/*
 * Shows a form of stored input quantities and lets the user edit each one in a small dialog,
 * keeping every value as a string in the "Quantities" shared preferences. Geo05Frg00 fills its
 * rows from those preferences. It picks unit labels from the "UnitsSet" entry of the "Units"
 * preferences and shows or hides rows by "DesignTheory" and "HtsOption". Most rows open one of the
 * nested DialogFragments. Each dialog checks the typed text, writes the value (and for some a unit
 * or a range flag) on OK, and in OnDestroy copies the stored value back into the host's views by
 * id, whether it closed by OK or Cancel. Spinner dialogs keep the previous unit in a hidden
 * TextView and the "unitQuantityString" entry, which lets the length dialogs rescale the typed
 * number through LengthFactor.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace LorreNo.FragmentsGeo
{
    /// <summary>
    /// Host fragment for the quantity form. Its view fields are looked up once in OnCreateView and
    /// then reused by Fragment00Clculations, so that method must not run before the layout has been
    /// inflated and bound. OnResume calls it again to show values written while the screen was
    /// away. The ITextWatcher and View.IOnClickListener methods of this class have empty bodies;
    /// all editing logic lives in the nested dialogs.
    /// </summary>
    public class Geo05Frg00 : Android.Support.V4.App.Fragment,
                                     ITextWatcher,
                                     View.IOnClickListener
    {
        // GLOBALS:
        public View _rootView0;

        /// <summary>
        /// Only forwards to the base class; all setup happens in OnCreateView, where the views
        /// exist.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Unit labels (textUnit...) and value fields of the form. OnCreateView assigns them and
        /// Fragment00Clculations writes them. The nested dialogs do not touch these fields: they
        /// reach the same views again by id through Activity.FindViewById, so the ids here and in
        /// the dialogs must stay in step.
        /// </summary>
        TextView textUnitHts,
                 textUnitCohesion,
                 textUnitGammaSRW,
                 textUnitCohesionF,
                 textUnitGammaSRWF,
                 textUnitSigmaSRW,
                 //
                 textQtyHts,
                 textQtyWT,
                 textQtyPhiRW,
                 textQtyPhiRWF,
                 textBeta,
                 textDelta,
                 textQtyCohesion,
                 textQtyUW,
                 textDeltaF,
                 textQtyCohesionF,
                 textQtyUWF,
                 textQtySigmaSRW,
                 textQtyME,
                 textQtyMEF,
                 textQtySF_Overtuning,
                 textQtySF_Slipping,
                 textQtySF_Bearing,
                 textQtyHtsYes;
        /// <summary>
        /// Toggle for the "HtsOption" entry. Its Click handler writes the preference;
        /// Fragment00Clculations sets Checked from the stored value, and setting Checked in code
        /// does not raise Click, so restoring the state writes nothing back.
        /// </summary>
        Switch switchHts;
        /// <summary>
        /// Indicator images beside the values. Once a value is present they are switched to the
        /// twinkle drawable, and nothing in this file sets any other image on them, so an indicator
        /// stays switched for the life of the view.
        /// </summary>
        ImageView imgWarnHts,
                  imgWarnWT,
                  imgWarnBeta,
                  imgWarnFriction,
                  imgWarnDelta,
                  imgWarnCohesion,
                  imgWarnFrictionF,
                  imgWarnDeltaF,
                  imgWarnCohesionF,
                  imgWarnUW,
                  imgWarnUWF,
                  imgWarnSigmaS,
                  imgWarnME,
                  imgWarnMEF,
                  imgWarnSF_Bearing,
                  imgWarnSF_Slipping,
                  imgWarnSF_Overtuning,
                  imgWarnPoisson,
                  imgWarnPoissonF;
        /// <summary>
        /// Rows whose visibility changes after creation, which is why they are fields and not
        /// locals of OnCreateView: llDelta follows the design theory in Fragment00Clculations, and
        /// llHts follows the height option in both Fragment00Clculations and the switch handler.
        /// </summary>
        LinearLayout llDelta,
                     llDeltaF,
                     llHts;

        /// <summary>
        /// Makes a view blink by animating its alpha from fully transparent to fully opaque. The
        /// animation is started on the view passed in and keeps running until it is cleared or
        /// replaced on that view.
        /// </summary>
        void OnTwinkle(View v)
        {
            // DO ANIMATIONS (TWINKLE ONE IMAGE ONLY)
            Android.Views.Animations.Animation twinkle = new Android.Views.Animations.AlphaAnimation(0.0f, 1.0f);
            // One pass from transparent to opaque takes 400 ms, after a 20 ms start offset.
            twinkle.Duration = 400; // FAST TWINKLE #1
            twinkle.StartOffset = 20;
            // Reverse mode plays every second pass backwards, so the view fades in and then fades
            // out instead of jumping back to transparent at the end of each pass.
            twinkle.RepeatMode = Android.Views.Animations.RepeatMode.Reverse;
            // A count of -1 is Animation.INFINITE, so the blink never stops on its own.
            twinkle.RepeatCount = -1;
            v.StartAnimation(twinkle);
        }

        /// <summary>
        /// Refreshes the form each time the fragment returns to the foreground, so values saved
        /// while another screen was shown appear. On first display this runs after OnCreateView,
        /// which has already filled the form once, so the fill happens twice with the same data.
        /// </summary>
        public override void OnResume()
        {
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            base.OnResume();
            this.Fragment00Clculations();
        }

        /// <summary>
        /// Builds the form in a fixed order: set the thread culture, inflate the layout, bind views
        /// to fields, fill them from preferences, then attach the row handlers. The fill must
        /// follow every FindViewById below, because Fragment00Clculations writes straight into
        /// those fields and a field still null at that point would throw.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The culture is cloned because the one returned by CurrentCulture can be read-only;
            // only the copy's NumberFormat can be changed safely.
            CultureInfo customCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            // The setting belongs to the current thread. The dialogs' text callbacks run on the
            // same UI thread, so they pick it up, but only after this method has run at least
            // once.
            Thread.CurrentThread.CurrentCulture = customCulture;

            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            _rootView0 = inflater.Inflate(Resource.Layout.geo05frg00, container, false);
            // Rows that only need a Click handler stay local to this method; the rows that
            // Fragment00Clculations or the switch change later are kept in fields below.
            LinearLayout llUnitWeight = (LinearLayout)_rootView0.FindViewById(Resource.Id.llUnitWeight),
                         llUnitWeightF = (LinearLayout)_rootView0.FindViewById(Resource.Id.llUnitWeightF),
                         llFS_Slipping = (LinearLayout)_rootView0.FindViewById(Resource.Id.llSF_Slipping),
                         llFS_Bearing = (LinearLayout)_rootView0.FindViewById(Resource.Id.llSF_Bearing),
                         llFS_Overtuning = (LinearLayout)_rootView0.FindViewById(Resource.Id.llSF_Overtuning),
                         llPhi = (LinearLayout)_rootView0.FindViewById(Resource.Id.llPhi),
                         llCohesion = (LinearLayout)_rootView0.FindViewById(Resource.Id.llCohesion),
                         llSigmaS = (LinearLayout)_rootView0.FindViewById(Resource.Id.llSigmaS),
                         llCohesionF = (LinearLayout)_rootView0.FindViewById(Resource.Id.llCohesionF),
                         llPhiF = (LinearLayout)_rootView0.FindViewById(Resource.Id.llPhiF);
            // Kept as a field because both the switch handler and Fragment00Clculations change its
            // visibility.
            llHts = (LinearLayout)_rootView0.FindViewById(Resource.Id.llHts);
            llDelta = (LinearLayout)_rootView0.FindViewById(Resource.Id.llDelta);
            llDeltaF = (LinearLayout)_rootView0.FindViewById(Resource.Id.llDeltaF);
            LinearLayout llBeta = (LinearLayout)_rootView0.FindViewById(Resource.Id.llBeta),
                         llWT = (LinearLayout)_rootView0.FindViewById(Resource.Id.llWT),
                         llHtsOption = (LinearLayout)_rootView0.FindViewById(Resource.Id.llHtsOption);
            // The switch is bound before the first fill, which sets its Checked state from
            // "HtsOption".
            switchHts = (Switch)_rootView0.FindViewById(Resource.Id.switchHts);

            // ADD HEASDER TEXTVIEWS
            textUnitHts = (TextView)_rootView0.FindViewById(Resource.Id.tvUnitHts);
            // The unit label lookups. Fragment00Clculations overwrites these texts when "UnitsSet"
            // is one of the three known systems; otherwise they keep the text from the layout.
            textUnitCohesion = (TextView)_rootView0.FindViewById(Resource.Id.tvUnitCohesion);
            textUnitCohesionF = (TextView)_rootView0.FindViewById(Resource.Id.tvUnitCohesionF);
            textUnitGammaSRW = (TextView)_rootView0.FindViewById(Resource.Id.tvUnitWeight);
            textUnitGammaSRWF = (TextView)_rootView0.FindViewById(Resource.Id.tvUnitWeightF);
            textUnitSigmaSRW = (TextView)_rootView0.FindViewById(Resource.Id.tvUnitSigmaSRW);

            // ADD DATA TEXTVIEWS
            textQtyHts = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityHts);
            // The value lookups. Each id must exist in geo05frg00; a missing id gives null here
            // and a throw later when the fill writes to it.
            textQtyWT = (TextView)_rootView0.FindViewById(Resource.Id.tvQtyWT);
            textQtyPhiRW = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityPhi);
            textQtyPhiRWF = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityPhiF);
            textBeta = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityBeta);
            textDelta = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityDelta);
            textDeltaF = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityDeltaF);
            textQtyCohesion = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityCohesion);
            textQtyCohesionF = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityCohesionF);
            textQtyUW = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityUnitWeight);
            textQtyUWF = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityUnitWeightF);
            textQtySigmaSRW = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantitySigmaS);
            textQtySF_Overtuning = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantitySF_Overtuning);
            textQtySF_Slipping = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantitySF_Slipping);
            textQtySF_Bearing = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantitySF_Bearing);
            textQtyHtsYes = (TextView)_rootView0.FindViewById(Resource.Id.tvQuantityHtsYes);

            // ADD IMAGES
            imgWarnHts = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityHts);
            // Indicator lookups. Every indicator field that Fragment00Clculations writes to is
            // assigned in this block.
            imgWarnWT = (ImageView)_rootView0.FindViewById(Resource.Id.imgQtyWT);
            imgWarnFriction = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityPhi);
            imgWarnFrictionF = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityPhiF);
            imgWarnBeta = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityBeta);
            imgWarnDelta = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityDelta);
            imgWarnDeltaF = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityDeltaF);
            imgWarnCohesion = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityCohesion);
            imgWarnCohesionF = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityCohesionF);
            imgWarnUW = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityUnitWeight);
            imgWarnUWF = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantityUnitWeightF);
            imgWarnSigmaS = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantitySigmaS);
            imgWarnSF_Overtuning = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantitySF_Overtuning);
            imgWarnSF_Slipping = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantitySF_Slipping);
            imgWarnSF_Bearing = (ImageView)_rootView0.FindViewById(Resource.Id.imgQuantitySF_Bearing);

            // First fill of the form, run only after all lookups above. It sets switchHts.Checked
            // before the Click handler below is attached, and in any case setting Checked in code
            // does not run that handler.
            this.Fragment00Clculations();

            // ITEMS CLICK
            llCohesion.Click += delegate
            {
                // Each row opens a fresh dialog instance through the host activity's
                // SupportFragmentManager. The dialogs' OnDestroy later find this form's views
                // through Activity.FindViewById, which works while this fragment's view is part of
                // the activity's view hierarchy.
                FragmentTransaction fragTransaction00 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityCohesion newFragment = new QuantityCohesion();
                // Show adds the dialog and commits the transaction itself; the tag only names the
                // fragment inside the manager.
                newFragment.Show(fragTransaction00, "llCohesion");
            };
            llCohesionF.Click += delegate
            {
                FragmentTransaction fragTransaction01 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityCohesionF newFragment = new QuantityCohesionF();
                newFragment.Show(fragTransaction01, "llCohesionF");
            };
            llSigmaS.Click += delegate
            {
                FragmentTransaction fragTransaction05 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantitySigmaS newFragment = new QuantitySigmaS();
                newFragment.Show(fragTransaction05, "llSigmaS");
            };
            llPhi.Click += delegate
            {
                FragmentTransaction fragTransaction10 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityPhiRW newFragment = new QuantityPhiRW();
                newFragment.Show(fragTransaction10, "llPhi");
            };
            llPhiF.Click += delegate
            {
                FragmentTransaction fragTransaction11 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityPhiRWF newFragment = new QuantityPhiRWF();
                newFragment.Show(fragTransaction11, "llPhiF");
            };
            // Tapping the whole option row acts like tapping the switch.
            llHtsOption.Click += delegate
            {
                // PerformClick toggles the Switch and then runs its Click handler, so the row and
                // the switch go through the same code and write the same preferences.
                switchHts.PerformClick();
            };
            llHts.Click += delegate
            {
                FragmentTransaction fragTransaction17 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityHts newFragment = new QuantityHts();
                newFragment.Show(fragTransaction17, "llHts");
            };

            // input0 holds the height to restore when switching back to Yes. It is read again
            // from the saved value each time the option is switched off.
            string input0 = QuantitiesPreferences.GetString("cantidadHts", string.Empty);
            // Checked already holds the new state when Click runs, so the first branch handles
            // switching on and the second switching off. Example: with "cantidadHts" = "3",
            // switching off remembers "3" in input0 and stores "0"; switching back on stores and
            // shows "3" again.
            switchHts.Click += delegate
            {
                if (switchHts.Checked == true)
                {
                    var editor = QuantitiesPreferences.Edit();
                    editor.PutString("HtsOption", "Yes");
                    // Set to "Yes" in both branches, so toggling marks the height input as
                    // complete whichever way it goes.
                    editor.PutString("InputListoHts", "Yes"); // GLOBAL TEST
                    editor.PutString("cantidadHts", input0);
                    textQtyHts.Text = input0;
                    // The stored height and the text field are both set to the remembered value,
                    // so screen and preferences agree before the row becomes visible.
                    editor.Apply();
                    textQtyHtsYes.Text = Resources.GetString(Resource.String.geo01_Frg10_Qty_Hts_values_yes);
                    // Showing llHts lets the user open the height dialog again.
                    llHts.Visibility = Android.Views.ViewStates.Visible;
                }
                if (switchHts.Checked == false)
                {
                    var editor = QuantitiesPreferences.Edit();
                    editor.PutString("HtsOption", "No");
                    editor.PutString("InputListoHts", "Yes"); // GLOBAL TEST
                    // Read before the "0" below takes effect: the editor's puts are only applied
                    // by Apply, so this still returns the last saved height. If the value was "0"
                    // already, "0" is what gets restored later.
                    input0 = QuantitiesPreferences.GetString("cantidadHts", string.Empty);
                    // While the option is off, "cantidadHts" holds "0" and the row that would show
                    // it is hidden below.
                    editor.PutString("cantidadHts", "0");
                    editor.Apply();
                    textQtyHtsYes.Text = Resources.GetString(Resource.String.geo01_Frg10_Qty_Hts_values_no);
                    // Gone removes the row from the layout, so it also takes no space.
                    llHts.Visibility = Android.Views.ViewStates.Gone;
                }
            };

            // The remaining rows follow the same pattern: a new dialog per tap, shown with a tag
            // naming the row.
            llWT.Click += delegate
            {
                FragmentTransaction fragTransaction18 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityWT newFragment = new QuantityWT();
                newFragment.Show(fragTransaction18, "llWT");
            };
            llDelta.Click += delegate
            {
                FragmentTransaction fragTransaction12 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityDelta newFragment = new QuantityDelta();
                newFragment.Show(fragTransaction12, "llDelta");
            };
            llDeltaF.Click += delegate
            {
                FragmentTransaction fragTransaction13 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityDeltaF newFragment = new QuantityDeltaF();
                newFragment.Show(fragTransaction13, "llDeltaF");
            };
            llBeta.Click += delegate
            {
                FragmentTransaction fragTransaction15 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityBeta newFragment = new QuantityBeta();
                newFragment.Show(fragTransaction15, "llBeta");
            };
            llUnitWeight.Click += delegate
            {
                FragmentTransaction fragTransaction03 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityUnitWeight newFragment = new QuantityUnitWeight();
                newFragment.Show(fragTransaction03, "llUnitWeight");
            };
            llUnitWeightF.Click += delegate
            {
                FragmentTransaction fragTransaction04 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantityUnitWeightF newFragment = new QuantityUnitWeightF();
                newFragment.Show(fragTransaction04, "llUnitWeightF");
            };
            // The three safety factor dialogs are all shown with the tag "llSF"; nothing in this
            // file looks fragments up by tag.
            llFS_Overtuning.Click += delegate
            {
                FragmentTransaction fragTransaction06 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantitySF_Overtuning newFragment = new QuantitySF_Overtuning();
                newFragment.Show(fragTransaction06, "llSF");
            };
            llFS_Slipping.Click += delegate
            {
                FragmentTransaction fragTransaction07 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantitySF_Slipping newFragment = new QuantitySF_Slipping();
                newFragment.Show(fragTransaction07, "llSF");
            };
            llFS_Bearing.Click += delegate
            {
                FragmentTransaction fragTransaction08 = base.Activity.SupportFragmentManager.BeginTransaction();
                QuantitySF_Bearing newFragment = new QuantitySF_Bearing();
                newFragment.Show(fragTransaction08, "llSF");
            };

            // The handlers keep references to the views and fields, so they stay active as long as
            // this view exists.
            return _rootView0;
        }

        /// <summary>
        /// Copies stored preferences into the form. All entries are read first, then the design
        /// theory picks which rows are filled; with a "DesignTheory" other than the two names
        /// below, only the unit labels change. Views for empty entries keep whatever text they
        /// already had, so clearing a preference does not blank its field.
        /// </summary>
        private void Fragment00Clculations()
        {
            // REQUIRED RESOURCES:
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // DEFINE THE DEFAULT UNIT SYSTEM:
            string unitSystemDefault = UnitsPreferences.GetString("UnitsSet", string.Empty);
            // The three system branches are exact string matches; a "UnitsSet" matching none
            // leaves the labels as the layout defined them.
            if (unitSystemDefault == "US")
            {
                // CAPTURE THE "FORMATION"
                textUnitHts.Text = Resources.GetString(Resource.String.UnitAbbreviation02);
                // In each system, cohesion and its F counterpart share one label resource, as do
                // the two unit weights.
                textUnitCohesion.Text = Resources.GetString(Resource.String.UnitAbbreviation3001);
                textUnitCohesionF.Text = Resources.GetString(Resource.String.UnitAbbreviation3001);
                textUnitGammaSRW.Text = Resources.GetString(Resource.String.UnitAbbreviation3005);
                textUnitGammaSRWF.Text = Resources.GetString(Resource.String.UnitAbbreviation3005);
                // Under US the SigmaS label has a resource of its own; under SI and Metric it uses
                // the same resource as cohesion.
                textUnitSigmaSRW.Text = Resources.GetString(Resource.String.UnitAbbreviation3007);
            }
            if (unitSystemDefault == "SI")
            {
                // CAPTURE THE "FORMATION"
                textUnitHts.Text = Resources.GetString(Resource.String.UnitAbbreviation6);
                textUnitCohesion.Text = Resources.GetString(Resource.String.UnitAbbreviation2001);
                textUnitCohesionF.Text = Resources.GetString(Resource.String.UnitAbbreviation2001);
                textUnitGammaSRW.Text = Resources.GetString(Resource.String.UnitAbbreviation2008);
                textUnitGammaSRWF.Text = Resources.GetString(Resource.String.UnitAbbreviation2008);
                textUnitSigmaSRW.Text = Resources.GetString(Resource.String.UnitAbbreviation2001);
            }
            if (unitSystemDefault == "Metric")
            {
                // CAPTURE THE "FORMATION"
                textUnitHts.Text = Resources.GetString(Resource.String.UnitAbbreviation6);
                textUnitCohesion.Text = Resources.GetString(Resource.String.UnitAbbreviation1001);
                textUnitCohesionF.Text = Resources.GetString(Resource.String.UnitAbbreviation1001);
                textUnitGammaSRW.Text = Resources.GetString(Resource.String.UnitAbbreviation1002);
                textUnitGammaSRWF.Text = Resources.GetString(Resource.String.UnitAbbreviation1002);
                textUnitSigmaSRW.Text = Resources.GetString(Resource.String.UnitAbbreviation1001);
            }

            // ALL REQUIRED THE INPUTS RELATED TO PARALLEL TESTING:
            string xDesignTheory = QuantitiesPreferences.GetString("DesignTheory", string.Empty);
            // Every value is read and shown as a string; nothing in this method parses or converts
            // it, so each field shows exactly what a dialog or the switch stored.
            string input00 = QuantitiesPreferences.GetString("cantidadHts", string.Empty);
            string input01 = QuantitiesPreferences.GetString("HtsOption", string.Empty);
            string input02 = QuantitiesPreferences.GetString("cantidadCohesion", string.Empty);
            string input03 = QuantitiesPreferences.GetString("cantidadCohesionF", string.Empty);
            string input04 = QuantitiesPreferences.GetString("cantidadGammaS", string.Empty);
            string input05 = QuantitiesPreferences.GetString("cantidadGammaSF", string.Empty);
            string input06 = QuantitiesPreferences.GetString("cantidadSigmaSRW", string.Empty);
            string input07 = QuantitiesPreferences.GetString("cantidadWT", string.Empty);
            string input08 = QuantitiesPreferences.GetString("cantidadBeta", string.Empty);
            string input09 = QuantitiesPreferences.GetString("cantidadPhi", string.Empty);
            string input10 = QuantitiesPreferences.GetString("cantidadPhiF", string.Empty);
            string input11 = QuantitiesPreferences.GetString("cantidadDelta", string.Empty);
            string input12 = QuantitiesPreferences.GetString("cantidadDeltaF", string.Empty);
            string input13 = QuantitiesPreferences.GetString("cantidadFS_Overtuning", string.Empty);
            string input14 = QuantitiesPreferences.GetString("cantidadFS_Bearing", string.Empty);
            // Sixteen values are read for both theories, but the Rankine branch does not use the
            // two delta entries.
            string input15 = QuantitiesPreferences.GetString("cantidadFS_Slipping", string.Empty);

            // FOR COULOMB:
            if (xDesignTheory == "CoulombDesignTheory")
            {
                // The wall friction row is shown under Coulomb and hidden under Rankine; these are
                // the only two places that change its visibility.
                llDelta.Visibility = Android.Views.ViewStates.Visible;
                // Only "Yes" and "No" are acted on; any other stored option leaves the switch and
                // the height row as they were.
                if (input01 == "Yes")
                {
                    // Setting Checked in code does not run the switch's Click handler, so
                    // restoring the state writes no preferences.
                    switchHts.Checked = true;
                    textQtyHtsYes.Text = Resources.GetString(Resource.String.geo01_Frg10_Qty_Hts_values_yes);
                    llHts.Visibility = Android.Views.ViewStates.Visible;
                    textQtyHts.Text = input00;
                    imgWarnHts.SetImageResource(Resource.Drawable.twinkle);
                }
                // With the option off the height row is hidden, and its text, if set below, only
                // becomes visible once the switch is turned on.
                if (input01 == "No")
                {
                    switchHts.Checked = false;
                    textQtyHtsYes.Text = Resources.GetString(Resource.String.geo01_Frg10_Qty_Hts_values_no);
                    llHts.Visibility = Android.Views.ViewStates.Gone;
                }
                // Under Coulomb a non-empty height is copied even when the option is "No"; while
                // the option is off the stored value is "0", which then sits in the hidden row.
                if (input00 != "")
                {
                    textQtyHts.Text = input00;
                    imgWarnHts.SetImageResource(Resource.Drawable.twinkle);
                }
                // The same pattern repeats for every entry: a non-empty string is copied into its
                // field and the indicator switches to the twinkle drawable.
                if (input02 != "")
                {
                    textQtyCohesion.Text = input02;
                    imgWarnCohesion.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input03 != "")
                {
                    textQtyCohesionF.Text = input03;
                    imgWarnCohesionF.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input04 != "")
                {
                    textQtyUW.Text = input04;
                    imgWarnUW.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input05 != "")
                {
                    textQtyUWF.Text = input05;
                    imgWarnUWF.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input06 != "")
                {
                    textQtySigmaSRW.Text = input06;
                    imgWarnSigmaS.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input07 != "")
                {
                    textQtyWT.Text = input07;
                    imgWarnWT.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input08 != "")
                {
                    textBeta.Text = input08;
                    imgWarnBeta.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input09 != "")
                {
                    textQtyPhiRW.Text = input09;
                    imgWarnFriction.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input10 != "")
                {
                    textQtyPhiRWF.Text = input10;
                    imgWarnFrictionF.SetImageResource(Resource.Drawable.twinkle);
                }
                // The two delta values are copied only in the Coulomb branch; delta may also have
                // been written there by the phi dialogs, which derive it from phi under Coulomb.
                if (input11 != "")
                {
                    textDelta.Text = input11;
                    imgWarnDelta.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input12 != "")
                {
                    textDeltaF.Text = input12;
                    imgWarnDeltaF.SetImageResource(Resource.Drawable.twinkle);
                }
                // The three safety factors are copied in both branches.
                if (input13 != "")
                {
                    textQtySF_Overtuning.Text = input13;
                    imgWarnSF_Overtuning.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input14 != "")
                {
                    textQtySF_Bearing.Text = input14;
                    imgWarnSF_Bearing.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input15 != "")
                {
                    textQtySF_Slipping.Text = input15;
                    imgWarnSF_Slipping.SetImageResource(Resource.Drawable.twinkle);
                }
            }

            // RANKINE:
            if (xDesignTheory == "RankineDesignTheory")
            {
                // Under Rankine the wall friction row is hidden and neither delta value is copied
                // in this branch.
                llDelta.Visibility = Android.Views.ViewStates.Gone;
                // Same handling of the height option as in the Coulomb branch.
                if (input01 == "Yes")
                {
                    switchHts.Checked = true;
                    textQtyHtsYes.Text = Resources.GetString(Resource.String.geo01_Frg10_Qty_Hts_values_yes);
                    llHts.Visibility = Android.Views.ViewStates.Visible;
                    // Under Rankine the height text is written only here, when the option is
                    // "Yes"; there is no separate copy for a non-empty height as in the Coulomb
                    // branch.
                    textQtyHts.Text = input00;
                    imgWarnHts.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input01 == "No")
                {
                    switchHts.Checked = false;
                    textQtyHtsYes.Text = Resources.GetString(Resource.String.geo01_Frg10_Qty_Hts_values_no);
                    llHts.Visibility = Android.Views.ViewStates.Gone;
                }
                // The remaining entries are copied exactly as in the Coulomb branch, without the
                // two delta values.
                if (input02 != "")
                {
                    textQtyCohesion.Text = input02;
                    imgWarnCohesion.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input03 != "")
                {
                    textQtyCohesionF.Text = input03;
                    imgWarnCohesionF.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input04 != "")
                {
                    textQtyUW.Text = input04;
                    imgWarnUW.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input05 != "")
                {
                    textQtyUWF.Text = input05;
                    imgWarnUWF.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input06 != "")
                {
                    textQtySigmaSRW.Text = input06;
                    imgWarnSigmaS.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input07 != "")
                {
                    textQtyWT.Text = input07;
                    imgWarnWT.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input08 != "")
                {
                    textBeta.Text = input08;
                    imgWarnBeta.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input09 != "")
                {
                    textQtyPhiRW.Text = input09;
                    imgWarnFriction.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input10 != "")
                {
                    textQtyPhiRWF.Text = input10;
                    imgWarnFrictionF.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input13 != "")
                {
                    textQtySF_Overtuning.Text = input13;
                    imgWarnSF_Overtuning.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input14 != "")
                {
                    textQtySF_Bearing.Text = input14;
                    imgWarnSF_Bearing.SetImageResource(Resource.Drawable.twinkle);
                }
                if (input15 != "")
                {
                    textQtySF_Slipping.Text = input15;
                    imgWarnSF_Slipping.SetImageResource(Resource.Drawable.twinkle);
                }
            }
        }


        // CLICKS
        public void OnClick(View v)
        {
        }

        /// <summary>
        /// The host's text-watcher callbacks have empty bodies; all text handling of this screen
        /// lives in the nested dialogs.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
        }

        // FACTOR TO CONVERT A LENGTH FROM ONE UNIT TO ANOTHER (NaN WHEN A UNIT IS NOT A LENGTH)
        static double LengthFactor(Android.Content.Res.Resources res, string unitFrom, string unitTo)
        {
            // The position in this array is the row and column index into factors, so the order of
            // these five resources must match the order of the table. If two resources resolved to
            // the same text, IndexOf would always return the first of them.
            string[] units =
            {
                res.GetString(Resource.String.UnitAbbreviationCm),
                res.GetString(Resource.String.UnitAbbreviation02),
                res.GetString(Resource.String.UnitAbbreviationIn),
                res.GetString(Resource.String.UnitAbbreviation6),
                res.GetString(Resource.String.UnitAbbreviationMm)
            };
            // factors[from, to] turns a value in the from unit into the to unit by multiplication,
            // and the diagonal is 1. Example: from UnitAbbreviationCm (index 0) to
            // UnitAbbreviationMm (index 4) reads 10, so 2.5 becomes 25; the reverse, row 4 column
            // 0, reads 0.1.
            double[,] factors =
            {
                { 1, 0.0328083, 0.3937008, 0.01, 10 },
                { 30.48, 1, 12, 0.3048, 304.8 },
                { 2.54, 0.08333, 1, 0.0254, 25.4 },
                { 100, 3.28083, 39.36996, 1, 1000 },
                { 0.1, 0.00328083, 0.03936996, 0.001, 1 }
            };
            // IndexOf returns -1 for any text not in the list, which covers units from other
            // spinners and an unset "unitQuantityString".
            int from = Array.IndexOf(units, unitFrom);
            int to = Array.IndexOf(units, unitTo);
            // Callers test for NaN and then leave the typed value as it is.
            if (from < 0 || to < 0)
                return double.NaN;
            // Only the stored table value is returned; rounding of the product is left to the
            // caller's formatting.
            return factors[from, to];
        }

        // CLASSES
        public class QuantityHts : DialogFragment,
                                       ITextWatcher,
                                       View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            /// <summary>
            /// Dialog for the height value. Its views are fields because the watcher and click
            /// callbacks, which this class implements for two views at once, need them after
            /// OnCreateView returns. Both preference handles come from the application context when
            /// the instance is created, so they do not depend on the dialog being attached.
            /// </summary>
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            /// <summary>
            /// Unit choice for the height; its selection both drives the conversion in
            /// spinner_ItemSelected and decides whether OK may save.
            /// </summary>
            Spinner spinnerUnitQuantity;
            EditText quant;
            /// <summary>
            /// Hidden mirror of the spinner's unit. Its text changes give BeforeTextChanged a
            /// chance to record the previous unit before the new one replaces it.
            /// </summary>
            TextView textQuantityOculto;
            View rootView;

            /// <summary>
            /// Builds the dialog, wires both views to this instance's callbacks, fills the spinner
            /// and sets up Cancel and OK. Nothing is saved until OK passes every check.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                // Every dialog in this file inflates the same layout geo00frg18_Quant and differs
                // only in prompt, spinner contents, visibility and the keys it writes.
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                tvEnterValue.Text = Resources.GetString(Resource.String.placard001);
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                // One watcher serves both the hidden unit text and the number field, so each
                // callback below also runs when the hidden unit text changes, not only when the
                // user types.
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                // ADD ITEM CLICK TO SPINNER
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                // CREATE AN ADAPTER FOR THE UNTIS SPINNER:
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.unitQuantity, Resource.Layout.spinner_item);
                // The drop-down rows use the platform's simple layout, while the closed spinner
                // uses spinner_item.
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                // Setting the adapter selects its first entry, which SelectedItem returns below.
                spinnerUnitQuantity.Adapter = adapter;
                // Seeds the hidden text with the starting unit, so the first unit change has a
                // previous unit to record.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                // Cancel only dismisses. OnDestroy still runs and refreshes the host from the
                // stored values, which Cancel leaves unchanged.
                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // CREATE A LOOP TO CHECK THAT THE QUANTIY IS COMPLETE:
                buttonQntProceed.Click += delegate
                {
                    // The item whose text equals the spinner009 resource cannot be saved; return
                    // keeps the dialog open.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.spinner009))
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationQuantityFlag, ToastLength.Long);
                        toast.Show();
                        return;
                    }
                    // Incomplete numbers are rejected: empty text, a lone point, a lone minus or
                    // "-.". Any other text is saved exactly as typed.
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                        return;
                    }
                    // Reached only when both tests above passed, since each of them returns.
                    if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.spinner009) &&
                        quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // The chosen unit has to belong to the system in "UnitsSet":
                        // UnitAbbreviation02 for US, UnitAbbreviation6 for SI or Metric. Any other
                        // pairing, including an unset system, shows NotificationNotMatchUnits and
                        // keeps the dialog open, so the user switches the spinner (which converts
                        // the number) before saving.
                        string unitSystemDefault = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation02) && unitSystemDefault == "US")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            // The unit text is stored next to the value; OnDestroy shows it in the
                            // host's unit label.
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            // Marks the height as entered; the switch handler in the host writes
                            // the same flag.
                            editor0.PutString("InputListoHts", "Yes");
                            editor0.PutString("cantidadHts", input0);
                            editor0.PutString("unidadHts", input1);
                            editor0.Apply();
                            // Dismiss leads to OnDestroy, which copies the saved value into the
                            // host form.
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation6) && unitSystemDefault == "SI")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoHts", "Yes");
                            editor0.PutString("cantidadHts", input0);
                            editor0.PutString("unidadHts", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation6) && unitSystemDefault == "Metric")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoHts", "Yes");
                            editor0.PutString("cantidadHts", input0);
                            editor0.PutString("unidadHts", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // The dialog stays open with the typed value, so the user can change
                            // the unit and press OK again.
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationNotMatchUnits, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// Runs after every edit of the number and of the hidden unit text. For a height below
            /// 0.1 in UnitAbbreviation6 or UnitAbbreviation02 it shows a toast and sets
            /// "InputListoHts_Norma_m" to "No", otherwise "Yes". Example: "0.05" gives "No", "0.1"
            /// gives "Yes". With any other unit the flag is left as it was.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                // Reads quant.Text rather than s, so the check sees any rewrite OnTextChanged has
                // already made, also when the change came from the hidden unit text.
                string input0 = quant.Text.ToString();
                if (input0 != "" && input0 != "." && input0 != "-." && input0 != ".." && input0 != "," && input0 != "-" && input0 != ",,")
                {
                    // Parsed with the thread culture, whose decimal separator the host set to '.'.
                    double input1 = Convert.ToDouble(input0);
                    // The unit checked here is the one chosen in the spinner.
                    string unitHts = spinnerUnitQuantity.SelectedItem.ToString();
                    if (unitHts == Resources.GetString(Resource.String.UnitAbbreviation6))
                    {
                        // The limit is the same 0.1 for both units; a converted value is compared
                        // again after each conversion, because setting quant.Text runs this
                        // callback.
                        if (input1 < 0.1)
                        {
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationHtsLimitValue, ToastLength.Long);
                            toast.Show();
                            var editor1 = QuantitiesPreferences.Edit();
                            // The flag is written on every qualifying edit, so it follows the
                            // latest number, whether or not it is later saved with OK.
                            editor1.PutString("InputListoHts_Norma_m", "No");
                            editor1.Apply();
                        }
                        else
                        {
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoHts_Norma_m", "Yes");
                            editor1.Apply();
                        }
                    }
                    if (unitHts == Resources.GetString(Resource.String.UnitAbbreviation02))
                    {
                        if (input1 < 0.1)
                        {
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationHtsLimitValue, ToastLength.Long);
                            toast.Show();
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoHts_Norma_m", "No");
                            editor1.Apply();
                        }
                        else
                        {
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoHts_Norma_m", "Yes");
                            editor1.Apply();
                        }
                    }
                }
            }

            /// <summary>
            /// Saves the hidden unit text into "unitQuantityString" before any change. When the
            /// hidden text is about to take a new selection, this stores the previous unit, which
            /// spinner_ItemSelected then reads; edits to the number store the current unit, which
            /// is the same value.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                // The key is shared by all dialogs in this file, since they all write to the same
                // preferences.
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Normalises the number while typing. A leading point gets a zero, so ".5" becomes
            /// "0.5", and a lone "-" or ".." becomes "0.". Setting Text runs the watchers again,
            /// but the new text matches none of the cases, so the rewrite happens only once.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                // For ".." the split gives only empty parts, so the leading-point rule does not
                // apply and the ".." rule below handles it.
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    // Moves the cursor to the end, since replacing the whole text would otherwise
                    // leave it at the start.
                    quant.SetSelection(quant.Text.Length);
                }
                // A minus is turned into "0." at once, so negative numbers cannot be typed into
                // this field.
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
                // Copies the current spinner item into the hidden text. It runs from
                // spinner_ItemSelected through PerformClick, and the change first raises
                // BeforeTextChanged while the old unit is still in place.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Runs however the dialog closes. It copies the stored height and its unit into the
            /// host's views by id, then checks the typed text once more against the 0.1 limit.
            /// Activity is still set here, because detaching follows OnDestroy.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                // The host's views are found through the activity, not through fields of the host
                // fragment.
                TextView textQtyHts = (TextView)Activity.FindViewById(Resource.Id.tvQuantityHts),
                         textUnitHts = (TextView)Activity.FindViewById(Resource.Id.tvUnitHts);
                ImageView imgWarnQtyHts = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityHts);
                string input00 = QuantitiesPreferences.GetString("cantidadHts", string.Empty),
                       input01 = QuantitiesPreferences.GetString("unidadHts", string.Empty);
                // With no stored height the host's views are left as they are.
                if (input00 != "")
                {
                    textQtyHts.Text = input00;
                    // The stored unit replaces the system label chosen by Fragment00Clculations
                    // until that method runs again.
                    textUnitHts.Text = input01;
                    imgWarnQtyHts.SetImageResource(Resource.Drawable.twinkle);
                }
                // The typed text is checked here even after Cancel, so the flag can reflect a
                // number that was never saved.
                string input02 = quant.Text.ToString();
                if (input02 != "" && input02 != "." && input02 != "-." && input02 != ".." && input02 != "," && input02 != "-" && input02 != ",,")
                {
                    double input1 = Convert.ToDouble(input02);
                    // This check uses the stored unit rather than the spinner, and only
                    // UnitAbbreviation6 is tested here.
                    if (input01 == Resources.GetString(Resource.String.UnitAbbreviation6))
                    {
                        if (input1 < 0.1)
                        {
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationHtsLimitValue, ToastLength.Long);
                            toast.Show();
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoHts_Norma_m", "No");
                            editor1.Apply();
                        }
                        else
                        {
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoHts_Norma_m", "Yes");
                            editor1.Apply();
                        }
                    }
                }
            }

            /// <summary>
            /// Runs when the unit selection changes. The order matters: PerformClick first updates
            /// the hidden text, whose BeforeTextChanged stores the old unit; only then can the old
            /// unit be read back to build the conversion factor from old to new.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                var spinner = (Spinner)sender;

                // Raises OnClick synchronously, so the old unit is already stored when the next
                // line reads it.
                textQuantityOculto.PerformClick();

                // CONVERT THE VALUE FROM THE PREVIOUS UNIT TO THE SELECTED ONE
                string unitBefore = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);
                // Both reads use the same preferences object that BeforeTextChanged applied to, so
                // the unit stored a moment ago is seen. If old and new unit are equal, the
                // diagonal factor 1 leaves the number as it is.
                double factor = LengthFactor(Resources, unitBefore, spinner.SelectedItem.ToString());
                // NaN means one of the units is not in LengthFactor's list, and incomplete text
                // cannot be converted; in both cases the number stays as typed.
                if (!double.IsNaN(factor) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    // Parsed with the invariant culture, whose decimal separator is '.', like the
                    // text rules in OnTextChanged.
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // The product is printed with the thread culture; for example "2.5" with
                    // factor 10 becomes "25". Setting Text runs the watchers, so the limit check
                    // in AfterTextChanged sees the converted value.
                    quant.Text = (factor * value).ToString();
                }
            }
        }
        /// <summary>
        /// Dialog for the value stored under "cantidadWT". It follows the same flow as QuantityHts,
        /// with its own keys "cantidadWT", "unidadWT", "InputListoWT" and "InputListoWT_Norma_m";
        /// the 0.1 limit and its toast are the same.
        /// </summary>
        public class QuantityWT : DialogFragment,
                                          ITextWatcher,
                                          View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                // Same shared layout as the other dialogs, with prompt placard004.
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                tvEnterValue.Text = Resources.GetString(Resource.String.placard004);
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                // As in the height dialog, one watcher instance serves both the hidden unit text
                // and the number.
                quant.AddTextChangedListener(this);

                // ADD ITEM CLICK TO SPINNER
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                // CREATE AN ADAPTER FOR THE UNTIS SPINNER:
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.unitQuantity, Resource.Layout.spinner_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // Seeds the hidden text with the first unit, so the first change has a previous
                // unit to record.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                // Cancel keeps the stored value; OnDestroy still refreshes the host from it.
                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // CREATE A LOOP TO CHECK THAT THE QUANTIY IS COMPLETE:
                buttonQntProceed.Click += delegate
                {
                    // The spinner009 entry cannot be saved; the return keeps the dialog open.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.spinner009))
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationQuantityFlag, ToastLength.Long);
                        toast.Show();
                        return;
                    }
                    // Rejects empty text and the incomplete forms ".", "-" and "-.".
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                        return;
                    }
                    if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.spinner009) &&
                        quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string unitSystemDefault = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        // Same system check as the height dialog: UnitAbbreviation02 with US,
                        // UnitAbbreviation6 with SI or Metric; anything else shows
                        // NotificationNotMatchUnits.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation02) && unitSystemDefault == "US")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            // Marks the value as entered, stores it as typed and stores the chosen
                            // unit for the host's label.
                            editor0.PutString("InputListoWT", "Yes");
                            editor0.PutString("cantidadWT", input0);
                            editor0.PutString("unidadWT", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation6) && unitSystemDefault == "SI")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoWT", "Yes");
                            editor0.PutString("cantidadWT", input0);
                            editor0.PutString("unidadWT", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation6) && unitSystemDefault == "Metric")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoWT", "Yes");
                            editor0.PutString("cantidadWT", input0);
                            editor0.PutString("unidadWT", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // The dialog stays open so the unit can be changed and OK pressed
                            // again.
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationNotMatchUnits, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// Same 0.1 check as the height dialog, but written to "InputListoWT_Norma_m". Example:
            /// "0.09" in UnitAbbreviation6 gives "No" and a toast; "2" gives "Yes".
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                string input0 = quant.Text.ToString();
                if (input0 != "" && input0 != "." && input0 != "-." && input0 != ".." && input0 != "," && input0 != "-" && input0 != ",,")
                {
                    // Parsed with the thread culture set by the host, so '.' is the decimal
                    // separator.
                    double input1 = Convert.ToDouble(input0);
                    string unitHts = spinnerUnitQuantity.SelectedItem.ToString();
                    if (unitHts == Resources.GetString(Resource.String.UnitAbbreviation6))
                    {
                        if (input1 < 0.1)
                        {
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationHtsLimitValue, ToastLength.Long);
                            toast.Show();
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoWT_Norma_m", "No");
                            editor1.Apply();
                        }
                        else
                        {
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoWT_Norma_m", "Yes");
                            editor1.Apply();
                        }
                    }
                    if (unitHts == Resources.GetString(Resource.String.UnitAbbreviation02))
                    {
                        if (input1 < 0.1)
                        {
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationHtsLimitValue, ToastLength.Long);
                            toast.Show();
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoWT_Norma_m", "No");
                            editor1.Apply();
                        }
                        else
                        {
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoWT_Norma_m", "Yes");
                            editor1.Apply();
                        }
                    }
                }
            }

            /// <summary>
            /// Records the hidden unit text before a change, which is how spinner_ItemSelected
            /// learns the previous unit.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Same typing rules: ".5" becomes "0.5", and "-" or ".." becomes "0."; each rewrite
            /// runs the watchers once more and then stops.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
                // Runs through PerformClick from spinner_ItemSelected; BeforeTextChanged stores
                // the old unit before this assignment takes effect.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Refreshes the host's WT value and unit label from preferences on every close, then
            /// re-checks the typed number against the limit for UnitAbbreviation6.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                // tvWTUnit is found through the activity although the host fragment keeps no field
                // for it.
                TextView textQtyWT = (TextView)Activity.FindViewById(Resource.Id.tvQtyWT),
                         textWTUnit = (TextView)Activity.FindViewById(Resource.Id.tvWTUnit);
                ImageView imgWarnQtyWT = (ImageView)Activity.FindViewById(Resource.Id.imgQtyWT);
                string input00 = QuantitiesPreferences.GetString("cantidadWT", string.Empty),
                       input01 = QuantitiesPreferences.GetString("unidadWT", string.Empty);
                // Nothing changes in the host when no WT value has been stored.
                if (input00 != "")
                {
                    textQtyWT.Text = input00;
                    textWTUnit.Text = input01;
                    imgWarnQtyWT.SetImageResource(Resource.Drawable.twinkle);
                }
                // Checked even after Cancel, so the flag can follow an unsaved number.
                string input02 = quant.Text.ToString();
                if (input02 != "" && input02 != "." && input02 != "-." && input02 != ".." && input02 != "," && input02 != "-" && input02 != ",,")
                {
                    double input1 = Convert.ToDouble(input02);
                    // Only the stored unit UnitAbbreviation6 is tested here, not the spinner's
                    // current choice.
                    if (input01 == Resources.GetString(Resource.String.UnitAbbreviation6))
                    {
                        if (input1 < 0.1)
                        {
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationHtsLimitValue, ToastLength.Long);
                            toast.Show();
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoWT_Norma_m", "No");
                            editor1.Apply();
                        }
                        else
                        {
                            var editor1 = QuantitiesPreferences.Edit();
                            editor1.PutString("InputListoWT_Norma_m", "Yes");
                            editor1.Apply();
                        }
                    }
                }
            }

            /// <summary>
            /// Same two-step order as the height dialog: sync the hidden text first, then read the
            /// previous unit and convert.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                var spinner = (Spinner)sender;

                // PerformClick runs OnClick at once, so the old unit is stored before it is read
                // below.
                textQuantityOculto.PerformClick();

                // CONVERT THE VALUE FROM THE PREVIOUS UNIT TO THE SELECTED ONE
                string unitBefore = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);
                // Example: from UnitAbbreviationMm to UnitAbbreviationCm the factor is 0.1, so
                // "25" becomes "2.5".
                double factor = LengthFactor(Resources, unitBefore, spinner.SelectedItem.ToString());
                if (!double.IsNaN(factor) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // Setting the text re-runs the watchers, so the limit flag is updated for the
                    // converted value.
                    quant.Text = (factor * value).ToString();
                }
            }
        }
        /// <summary>
        /// Dialog for the angle stored under "cantidadPhi". It has no unit: the spinner is made
        /// invisible and given no adapter. The range result is held in phiNorma and written only on
        /// OK, so a value typed and then cancelled leaves "InputListoPhi_Norma" unchanged. Under
        /// Coulomb, a save also derives and stores delta in OnDestroy.
        /// </summary>
        public class QuantityPhiRW : DialogFragment,
                                             ITextWatcher,
                                             View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
            /// <summary>
            /// Set only by OK. OnDestroy runs for both OK and Cancel, and uses this to derive delta
            /// only after a save.
            /// </summary>
            bool savedWithOk;
            /// <summary>
            /// Result of the last range check, "Yes" or "No"; it stays null until a number has been
            /// parsed.
            /// </summary>
            string phiNorma;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                // Same shared layout as the unit dialogs; only the prompt differs and the spinner
                // is hidden.
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                tvEnterValue.Text = Resources.GetString(Resource.String.placard003);
                // Invisible hides the spinner but keeps its space in the layout; with no adapter
                // it has no selection.
                spinnerUnitQuantity.Visibility = Android.Views.ViewStates.Invisible; // INVISIBLE
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                // The hidden text never changes in this class, so the watcher effectively reacts
                // to the number only.
                quant.AddTextChangedListener(this);

                // Cancel leaves savedWithOk false, so OnDestroy only refreshes the phi field and
                // derives nothing.
                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                buttonQntProceed.Click += delegate
                {
                    // Unlike the unit dialogs there is no return; the second test is the exact
                    // opposite of the first, so only one branch runs.
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string input0 = quant.Text.ToString();
                        var editor0 = QuantitiesPreferences.Edit();
                        editor0.PutString("cantidadPhi", input0);
                        editor0.PutString("InputListoPhi", "Yes");
                        // The range flag from the last edit is saved together with the value.
                        editor0.PutString("InputListoPhi_Norma", phiNorma);
                        editor0.Apply();
                        // Set before Dismiss, because Dismiss leads to OnDestroy, which reads this
                        // flag.
                        savedWithOk = true;
                        Dismiss();
                    }
                };
                return rootView;
            }

            public void AfterTextChanged(IEditable s)
            {
                // Reads quant.Text rather than s, so it sees any rewrite made by OnTextChanged,
                // such as "-" turned into "0.".
                string input0 = quant.Text.ToString();
                // Only these forms are skipped before parsing; the other incomplete forms are
                // rewritten by OnTextChanged before this runs.
                if (input0 != "" && input0 != "," && input0 != "." && input0 != "-.")
                {
                    // Parsed with the thread culture set by the host. Examples: 50 passes and
                    // gives "Yes", 50.5 or -1 give "No".
                    double input1 = Convert.ToDouble(input0);
                    // Friction angles outside 0 to 50 degrees show a warning, and OK stores "No"
                    // in "InputListoPhi_Norma". The value can still be saved with the button.
                    if (input1 > 50 || input1 < 0)
                    {
                        var toast1 = Toast.MakeText(Activity, Resource.String.NotificationPhi, ToastLength.Long);
                        toast1.Show();
                        phiNorma = "No";
                    }
                    else
                    {
                        phiNorma = "Yes";
                    }
                }
            }

            /// <summary>
            /// Writes the hidden text to "unitQuantityString" on each edit, as the unit dialogs do;
            /// here that text is whatever the layout holds.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Same typing rules as the unit dialogs: a leading zero is added to ".5", and "-" or
            /// ".." becomes "0.".
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
            }

            /// <summary>
            /// Refreshes the host's phi field on every close and, after an OK save under Coulomb,
            /// derives wall friction from phi and writes it to both the host and the preferences.
            /// </summary>
            public override void OnDestroy()
            {
                // Activity is still set after the base call, because detaching follows OnDestroy.
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                // Also refreshes the main delta field, because a phi saved with OK under Coulomb
                // derives delta from it.
                TextView textQtyPhi = (TextView)Activity.FindViewById(Resource.Id.tvQuantityPhi),
                         textQuantityDelta = (TextView)Activity.FindViewById(Resource.Id.tvQuantityDelta);
                ImageView imgWarnQtyPhi = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityPhi),
                          imgWarnQuantityDelta = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityDelta);
                // The design theory is read at close time, so changing it later does not update a
                // delta derived earlier.
                string xDesignTheory = QuantitiesPreferences.GetString("DesignTheory", string.Empty);
                string input00 = QuantitiesPreferences.GetString("cantidadPhi", string.Empty);
                // Nothing is written to the host when no phi is stored.
                if (input00 != "")
                {
                    textQtyPhi.Text = input00;
                    imgWarnQtyPhi.SetImageResource(Resource.Drawable.twinkle);
                }
                // All conditions must hold: saved with OK, Coulomb design, and a stored value
                // other than the incomplete forms rejected by OK.
                if (savedWithOk && xDesignTheory == "CoulombDesignTheory" && input00 != "" && input00 != "." && input00 != "-" && input00 != "-.")
                {
                    try
                    {
                        double input02 = Convert.ToDouble(input00);
                        // Under Coulomb, wall friction is preset to two thirds of the friction
                        // angle. For example, phi = 30 gives delta = 20. Both the screen field and
                        // "cantidadDelta" are overwritten, so any delta entered earlier is
                        // replaced whenever a phi is saved with OK; Cancel leaves it.
                        double input0 = (2 * input02) / 3;
                        imgWarnQuantityDelta.SetImageResource(Resource.Drawable.twinkle);
                        // Printed with the thread culture and not rounded, so phi = 25 gives a
                        // long decimal starting 16.666.
                        textQuantityDelta.Text = input0.ToString();
                        var editor4 = QuantitiesPreferences.Edit();
                        editor4.PutString("cantidadDelta", input0.ToString());
                        // Writes the same "InputListoDelta" flag that QuantityDelta's OK writes.
                        editor4.PutString("InputListoDelta", "Yes");
                        editor4.Apply();
                    }
                    catch
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.GLOBAL_PHI_ERROR, ToastLength.Long);
                        toast.Show();
                    }
                }
            }
        }
        /// <summary>
        /// F counterpart of QuantityPhiRW: the same flow with "cantidadPhiF", "InputListoPhiF" and
        /// "InputListoPhiF_Norma". Under Coulomb an OK save also derives "cantidadDeltaF" and
        /// writes it to the host's F delta field.
        /// </summary>
        public class QuantityPhiRWF : DialogFragment,
                                              ITextWatcher,
                                              View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
            /// <summary>
            /// Set only by OK, so OnDestroy derives the F delta only after a save.
            /// </summary>
            bool savedWithOk;
            /// <summary>
            /// Range result for the F angle; written only when OK saves.
            /// </summary>
            string phiFNorma;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                tvEnterValue.Text = Resources.GetString(Resource.String.placard003);
                // The spinner is hidden and has no adapter, so this dialog stores no unit.
                spinnerUnitQuantity.Visibility = Android.Views.ViewStates.Invisible; // INVISIBLE
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // Only one of the two branches can run; the second test is the opposite of the
                // first.
                buttonQntProceed.Click += delegate
                {
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string input0 = quant.Text.ToString();
                        var editor0 = QuantitiesPreferences.Edit();
                        editor0.PutString("cantidadPhiF", input0);
                        editor0.PutString("InputListoPhiF", "Yes");
                        // Saved together with the value, so a range warning seen while typing is
                        // kept with the stored angle.
                        editor0.PutString("InputListoPhiF_Norma", phiFNorma);
                        editor0.Apply();
                        // Must be set before Dismiss, since OnDestroy reads it.
                        savedWithOk = true;
                        Dismiss();
                    }
                };
                return rootView;
            }

            public void AfterTextChanged(IEditable s)
            {
                string input0 = quant.Text.ToString();
                if (input0 != "" && input0 != "," && input0 != "." && input0 != "-.")
                {
                    double input1 = Convert.ToDouble(input0);
                    // Base friction angles outside 0 to 50 degrees make OK store "No" in
                    // "InputListoPhiF_Norma". Saving is still allowed.
                    if (input1 > 50 || input1 < 0)
                    {
                        var toast1 = Toast.MakeText(Activity, Resource.String.NotificationPhi, ToastLength.Long);
                        toast1.Show();
                        // Example: 55 gives "No" and a toast, 36 gives "Yes".
                        phiFNorma = "No";
                    }
                    else
                    {
                        phiFNorma = "Yes";
                    }
                }
            }

            /// <summary>
            /// Records the hidden text under the shared key on every edit, as every dialog here
            /// does.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
            }

            /// <summary>
            /// Refreshes the F phi field from preferences on every close; after an OK save under
            /// Coulomb it also derives the F delta.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQtyPhi = (TextView)Activity.FindViewById(Resource.Id.tvQuantityPhiF),
                         textQuantityDelta = (TextView)Activity.FindViewById(Resource.Id.tvQuantityDeltaF);
                ImageView imgWarnQtyPhi = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityPhiF),
                          imgWarnQuantityDelta = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityDeltaF);
                // Read at close time; the derivation is skipped under Rankine.
                string xDesignTheory = QuantitiesPreferences.GetString("DesignTheory", string.Empty);
                string input00 = QuantitiesPreferences.GetString("cantidadPhiF", string.Empty);
                if (input00 != "")
                {
                    textQtyPhi.Text = input00;
                    imgWarnQtyPhi.SetImageResource(Resource.Drawable.twinkle);
                }
                // The same four conditions as in the phi dialog, applied to the F entries.
                if (savedWithOk && xDesignTheory == "CoulombDesignTheory" && input00 != "" && input00 != "." && input00 != "-" && input00 != "-.")
                {
                    try
                    {
                        double input02 = Convert.ToDouble(input00);
                        // Base friction delta is preset to two thirds of the base friction angle.
                        // For example, phi = 36 gives delta = 24, and a phi saved with OK replaces
                        // any earlier "cantidadDeltaF"; Cancel leaves it.
                        double input0 = (2 * input02) / 3;
                        imgWarnQuantityDelta.SetImageResource(Resource.Drawable.twinkle);
                        // Printed without rounding using the thread culture, whose decimal
                        // separator the host set to '.'.
                        textQuantityDelta.Text = input0.ToString();
                        var editor4 = QuantitiesPreferences.Edit();
                        // Overwrites any earlier F delta and marks it as entered with
                        // "InputListoDeltaF".
                        editor4.PutString("cantidadDeltaF", input0.ToString());
                        editor4.PutString("InputListoDeltaF", "Yes");
                        editor4.Apply();
                    }
                    catch
                    {
                        // Reached when the stored text cannot be parsed; the F delta stays
                        // unchanged.
                        var toast = Toast.MakeText(Activity, Resource.String.GLOBAL_PHI_ERROR, ToastLength.Long);
                        toast.Show();
                    }
                }
            }
        }
        /// <summary>
        /// Dialog for "cantidadBeta", without unit. Like the phi dialog it holds the range result
        /// in betaNorma and writes it only on OK, but it derives nothing, so OnDestroy only
        /// refreshes the host's beta field.
        /// </summary>
        public class QuantityBeta : DialogFragment,
                                            ITextWatcher,
                                            View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
            /// <summary>
            /// Range result of the last parsed edit, null until a number has been parsed; saved
            /// with the value on OK.
            /// </summary>
            string betaNorma;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                tvEnterValue.Text = Resources.GetString(Resource.String.placard002);
                // Hidden and without adapter, so no unit is stored for beta.
                spinnerUnitQuantity.Visibility = Android.Views.ViewStates.Invisible; // INVISIBLE
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // OK saves only text that passes the incomplete-form test; the first branch only
                // shows a toast.
                buttonQntProceed.Click += delegate
                {
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string input0 = quant.Text.ToString();
                        var editor0 = QuantitiesPreferences.Edit();
                        editor0.PutString("cantidadBeta", input0);
                        editor0.PutString("InputListoBeta", "Yes");
                        // The range flag is stored only here, so a typed value that is then
                        // cancelled leaves the stored flag as it was.
                        editor0.PutString("InputListoBeta_Norma", betaNorma);
                        editor0.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            /// <summary>
            /// Reads quant.Text, so a "-" already rewritten to "0." by OnTextChanged parses as 0.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                string input0 = quant.Text.ToString();
                if (input0 != "" && input0 != "," && input0 != "." && input0 != "-.")
                {
                    // Example: 20 passes, 60 gives "No" and the NotificationBeta toast.
                    double input1 = Convert.ToDouble(input0);
                    // Slope angles outside 0 to 50 degrees make OK store "No" in
                    // "InputListoBeta_Norma".
                    if (input1 > 50 || input1 < 0)
                    {
                        var toast1 = Toast.MakeText(Activity, Resource.String.NotificationBeta, ToastLength.Long);
                        toast1.Show();
                        betaNorma = "No";
                    }
                    else
                    {
                        betaNorma = "Yes";
                    }
                }
            }

            /// <summary>
            /// Stores the hidden text under the shared key; this class never changes that text.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Applies the leading-zero rule and turns "-" or ".." into "0."; the rewrite re-runs
            /// the watchers once.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
            }

            /// <summary>
            /// Runs for OK and Cancel alike and copies the stored beta into the host field.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQtyQuantityBeta = (TextView)Activity.FindViewById(Resource.Id.tvQuantityBeta);
                ImageView imgWarnQtyBeta = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityBeta);
                string input00 = QuantitiesPreferences.GetString("cantidadBeta", string.Empty);
                // With no stored beta the host field keeps its text.
                if (input00 != "")
                {
                    imgWarnQtyBeta.SetImageResource(Resource.Drawable.twinkle);
                    textQtyQuantityBeta.Text = input00;
                }
            }
        }
        /// <summary>
        /// Dialog for "cantidadDelta", without unit. Its range flag is written to preferences on
        /// every parseable edit rather than on OK, so a cancelled entry can still change
        /// "InputListoDelta_Norma". A phi saved with OK under Coulomb later overwrites the value
        /// stored here.
        /// </summary>
        public class QuantityDelta : DialogFragment,
                                             ITextWatcher,
                                             View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                tvEnterValue.Text = Resources.GetString(Resource.String.placard084);
                // Hidden spinner: delta has no unit choice.
                spinnerUnitQuantity.Visibility = Android.Views.ViewStates.Invisible; // INVISIBLE
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // Only text that passes the incomplete-form test is saved; otherwise a toast shows
                // and the dialog stays open.
                buttonQntProceed.Click += delegate
                {
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string input0 = quant.Text.ToString();
                        var editor0 = QuantitiesPreferences.Edit();
                        // Stored as typed, replacing any value that QuantityPhiRW derived from
                        // phi.
                        editor0.PutString("cantidadDelta", input0);
                        editor0.PutString("InputListoDelta", "Yes");
                        editor0.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            /// <summary>
            /// Reads quant.Text, which already holds any rewrite made by OnTextChanged.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                string input0 = quant.Text.ToString();
                if (input0 != "" && input0 != "," && input0 != "." && input0 != "-.")
                {
                    double input1 = Convert.ToDouble(input0);
                    // Range 0 to 50 inclusive: 50 gives "Yes", 50.1 and -1 give "No". The warning
                    // reuses the NotificationBeta text.
                    if (input1 > 50 || input1 < 0)
                    {
                        var toast1 = Toast.MakeText(Activity, Resource.String.NotificationBeta, ToastLength.Long);
                        toast1.Show();
                        // Written straight to preferences on every edit, unlike the phi and beta
                        // dialogs, which wait for OK.
                        var editor1 = QuantitiesPreferences.Edit();
                        editor1.PutString("InputListoDelta_Norma", "No");
                        editor1.Apply();
                    }
                    else
                    {
                        var editor1 = QuantitiesPreferences.Edit();
                        editor1.PutString("InputListoDelta_Norma", "Yes");
                        editor1.Apply();
                    }
                }
            }

            /// <summary>
            /// Stores the hidden text under the shared key on every edit.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Same rewrites as the other angle dialogs: ".5" to "0.5", and "-" or ".." to "0.".
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
            }

            /// <summary>
            /// Copies the stored delta into the host field on every close, including a close by
            /// Cancel.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQuantityDelta = (TextView)Activity.FindViewById(Resource.Id.tvQuantityDelta);
                ImageView imgWarnQuantityDelta = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityDelta);
                string input00 = QuantitiesPreferences.GetString("cantidadDelta", string.Empty);
                // No stored delta leaves the host field unchanged.
                if (input00 != "")
                {
                    imgWarnQuantityDelta.SetImageResource(Resource.Drawable.twinkle);
                    textQuantityDelta.Text = input00;
                }
            }
        }
        /// <summary>
        /// F counterpart of QuantityDelta, writing "cantidadDeltaF", "InputListoDeltaF" and, on
        /// each parseable edit, "InputListoDeltaF_Norma". An OK-saved F phi under Coulomb later
        /// overwrites the value stored here.
        /// </summary>
        public class QuantityDeltaF : DialogFragment,
                                              ITextWatcher,
                                              View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                // Shares the prompt resource with QuantityDelta; the spinner is hidden below.
                tvEnterValue.Text = Resources.GetString(Resource.String.placard084);
                spinnerUnitQuantity.Visibility = Android.Views.ViewStates.Invisible; // INVISIBLE
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // Saves only text that passes the incomplete-form test.
                buttonQntProceed.Click += delegate
                {
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string input0 = quant.Text.ToString();
                        var editor0 = QuantitiesPreferences.Edit();
                        // Stored as typed, replacing any F delta derived from the F phi.
                        editor0.PutString("cantidadDeltaF", input0);
                        editor0.PutString("InputListoDeltaF", "Yes");
                        editor0.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            /// <summary>
            /// Reads quant.Text, so it sees rewrites made by OnTextChanged.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                string input0 = quant.Text.ToString();
                if (input0 != "" && input0 != "," && input0 != "." && input0 != "-.")
                {
                    double input1 = Convert.ToDouble(input0);
                    // Same 0 to 50 range as QuantityDelta; for example 24 gives "Yes" and 51 gives
                    // "No".
                    if (input1 > 50 || input1 < 0)
                    {
                        var toast1 = Toast.MakeText(Activity, Resource.String.NotificationBeta, ToastLength.Long);
                        toast1.Show();
                        // Written on every qualifying edit, so a cancelled value still leaves its
                        // flag behind.
                        var editor1 = QuantitiesPreferences.Edit();
                        editor1.PutString("InputListoDeltaF_Norma", "No");
                        editor1.Apply();
                    }
                    else
                    {
                        var editor1 = QuantitiesPreferences.Edit();
                        editor1.PutString("InputListoDeltaF_Norma", "Yes");
                        editor1.Apply();
                    }
                }
            }

            /// <summary>
            /// Stores the hidden text under the shared key.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Adds a leading zero to ".5" and turns "-" or ".." into "0.".
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
            }

            /// <summary>
            /// Copies the stored F delta into the host field on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                ImageView imgWarnQuantityDelta = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityDeltaF);
                TextView tvQuantityDeltaF = (TextView)Activity.FindViewById(Resource.Id.tvQuantityDeltaF);
                string input00 = QuantitiesPreferences.GetString("cantidadDeltaF", string.Empty);
                // No stored F delta leaves the host field unchanged.
                if (input00 != "")
                {
                    imgWarnQuantityDelta.SetImageResource(Resource.Drawable.twinkle);
                    tvQuantityDeltaF.Text = input00;
                }
            }
        }
        /// <summary>
        /// Input filter that accepts an edit only if the text it would produce matches a pattern
        /// with a limited count of digits before and after a point. It extends Java.Lang.Object so
        /// Android can hold it as an IInputFilter.
        /// </summary>
        public class DecimalFilterPositive : Java.Lang.Object, IInputFilter
        {
            // Added a Constructor
            public DecimalFilterPositive(int digitsBeforeZero, int digitsAfterZero)
            {
                // The quantifier limits are the arguments minus one, and "{0,n}+" is possessive in
                // Java. With (3, 2) the pattern is [0-9]{0,2}+((\.[0-9]{0,1})?)||(\.)?, so "12.5"
                // and "." match while "123" and "12.55" do not. The "||" adds an empty
                // alternative, so deleting all text is allowed.
                mPattern =
                    Java.Util.Regex.Pattern.Compile(
                        @"[0-9]{0," + (digitsBeforeZero - 1) + "}+((\\.[0-9]{0," + (digitsAfterZero - 1) + "})?)||" +
                        "(\\.)?");
            }

            /// <summary>
            /// Called by Android for each edit with the inserted slice of source and the replaced
            /// range of dest.
            /// </summary>
            public Java.Lang.ICharSequence FilterFormatted(Java.Lang.ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
            {
                // The matcher runs on the text as it would be after the edit. Returning an empty
                // string rejects the typed characters, while returning null keeps them unchanged.
                string destText = dest.ToString();
                // Builds the would-be text from the kept start of dest, the inserted slice of
                // source and the kept end. Example: dest "12" with "5" inserted at 2..2 gives
                // "125".
                string result = destText.Substring(0, dstart) + source.ToString().Substring(start, end - start) + destText.Substring(dend);
                Java.Util.Regex.Matcher matcher = mPattern.Matcher(new Java.Lang.String(result));
                // Matches() needs the whole string to fit the pattern, not only a part of it.
                if (!matcher.Matches())
                    return new Java.Lang.String(string.Empty);
                return null;
            }

            /// <summary>
            /// Compiled once in the constructor and reused for every edit.
            /// </summary>
            readonly Java.Util.Regex.Pattern mPattern;
        }
        /// <summary>
        /// Dialog for "cantidadCohesion" with a unit spinner filled from unitCohesion. Selecting a
        /// unit only keeps the hidden text in step; the number is not converted, so it must already
        /// be typed in the unit that OK accepts for the active system.
        /// </summary>
        public class QuantityCohesion : DialogFragment,
                                        ITextWatcher,
                                        View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                // Same shared layout, prompt placard005, with the spinner left visible.
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                tvEnterValue.Text = Resources.GetString(Resource.String.placard005);
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                // The same watcher instance handles both the hidden unit text and the number.
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                // ADD ITEM CLICK TO SPINNER
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                // CREATE AN ADAPTER FOR THE UNTIS SPINNER:
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.unitCohesion, Resource.Layout.spinner_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // Seeds the hidden text with the first entry of unitCohesion.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // CREATE A LOOP TO CHECK THAT THE QUANTIY IS COMPLETE:
                buttonQntProceed.Click += delegate
                {
                    // No return follows these toasts: both can show together, and the combined
                    // test below then skips saving.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.spinner009))
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    // Saving needs a real unit and a complete number at the same time.
                    if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.spinner009) &&
                        quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // Accepted pairs: UnitAbbreviation3001 with US, UnitAbbreviation2001 with
                        // SI, UnitAbbreviation1001 with Metric, the same resources
                        // Fragment00Clculations uses for the cohesion label.
                        string unitSystemDefault = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation3001) && unitSystemDefault == "US")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            // Marks cohesion as entered and stores value and unit; OnDestroy then
                            // copies both into the host.
                            editor0.PutString("InputListoCohesion", "Yes");
                            editor0.PutString("cantidadCohesion", input0);
                            editor0.PutString("unidadCohesion", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation2001) && unitSystemDefault == "SI")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoCohesion", "Yes");
                            editor0.PutString("cantidadCohesion", input0);
                            editor0.PutString("unidadCohesion", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation1001) && unitSystemDefault == "Metric")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoCohesion", "Yes");
                            editor0.PutString("cantidadCohesion", input0);
                            editor0.PutString("unidadCohesion", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // Any other unit for the active system keeps the dialog open with
                            // NotificationNotMatchUnitsCohesion.
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationNotMatchUnitsCohesion, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// Cohesion has no range check; only the tests on OK apply.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Stores the hidden unit text under "unitQuantityString", the key every dialog here
            /// shares, so each dialog's edits replace what another stored.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Rewrites ".5" to "0.5" and "-" or ".." to "0.", so negative cohesion cannot be
            /// typed.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
                // Copies the selection into the hidden text; reached through PerformClick from
                // spinner_ItemSelected.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Copies the stored cohesion and its unit into the host on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQtyCohesion = (TextView)Activity.FindViewById(Resource.Id.tvQuantityCohesion),
                         textUnitCohesion = (TextView)Activity.FindViewById(Resource.Id.tvUnitCohesion);
                ImageView imgWarnQtyCohesion = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityCohesion);
                string input00 = QuantitiesPreferences.GetString("cantidadCohesion", string.Empty),
                       input01 = QuantitiesPreferences.GetString("unidadCohesion", string.Empty);
                // No stored cohesion leaves the host's value and label unchanged.
                if (input00 != "")
                {
                    textQtyCohesion.Text = input00;
                    // The stored unit replaces the system label until Fragment00Clculations runs
                    // again.
                    textUnitCohesion.Text = input01;
                    imgWarnQtyCohesion.SetImageResource(Resource.Drawable.twinkle);
                }
            }

            /// <summary>
            /// Only syncs the hidden text with the new selection; the typed number is not
            /// converted.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                var spinner = (Spinner)sender;

                // Raises OnClick, which runs BeforeTextChanged with the old unit and then sets the
                // new one.
                textQuantityOculto.PerformClick();
            }
        }
        /// <summary>
        /// F counterpart of QuantityCohesion, storing "cantidadCohesionF" and "unidadCohesionF"
        /// under the same unit rules; changing the unit converts nothing.
        /// </summary>
        public class QuantityCohesionF : DialogFragment,
                                        ITextWatcher,
                                        View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                // Shares the prompt resource with QuantityCohesion.
                tvEnterValue.Text = Resources.GetString(Resource.String.placard005);
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                // ADD ITEM CLICK TO SPINNER
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                // CREATE AN ADAPTER FOR THE UNTIS SPINNER:
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.unitCohesion, Resource.Layout.spinner_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // Seeds the hidden text with the first entry of unitCohesion.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // CREATE A LOOP TO CHECK THAT THE QUANTIY IS COMPLETE:
                buttonQntProceed.Click += delegate
                {
                    // Both toasts can show together; the combined test below then skips saving.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.spinner009))
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.spinner009) &&
                        quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // Same accepted pairs as QuantityCohesion: 3001 with US, 2001 with SI,
                        // 1001 with Metric.
                        string unitSystemDefault = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation3001) && unitSystemDefault == "US")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            // Marks the F cohesion as entered and stores value and unit for
                            // OnDestroy.
                            editor0.PutString("InputListoCohesionF", "Yes");
                            editor0.PutString("cantidadCohesionF", input0);
                            editor0.PutString("unidadCohesionF", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation2001) && unitSystemDefault == "SI")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoCohesionF", "Yes");
                            editor0.PutString("cantidadCohesionF", input0);
                            editor0.PutString("unidadCohesionF", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation1001) && unitSystemDefault == "Metric")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoCohesionF", "Yes");
                            editor0.PutString("cantidadCohesionF", input0);
                            editor0.PutString("unidadCohesionF", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else
                        {
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationNotMatchUnitsCohesion, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// No range check for the F cohesion.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Stores the hidden unit text under the shared key.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Same typing rules as the other dialogs.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
                // Hidden text follows the spinner; BeforeTextChanged sees the old unit first.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Copies the stored F cohesion and unit into the host's F views on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQtyCohesion = (TextView)Activity.FindViewById(Resource.Id.tvQuantityCohesionF),
                         textUnitCohesion = (TextView)Activity.FindViewById(Resource.Id.tvUnitCohesionF);
                ImageView imgWarnQtyCohesion = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityCohesionF);
                string input00 = QuantitiesPreferences.GetString("cantidadCohesionF", string.Empty),
                       input01 = QuantitiesPreferences.GetString("unidadCohesionF", string.Empty);
                if (input00 != "")
                {
                    textQtyCohesion.Text = input00;
                    // The stored unit text replaces the system label set by Fragment00Clculations.
                    textUnitCohesion.Text = input01;
                    imgWarnQtyCohesion.SetImageResource(Resource.Drawable.twinkle);
                }
            }

            /// <summary>
            /// Only syncs the hidden text; no conversion.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                var spinner = (Spinner)sender;

                textQuantityOculto.PerformClick();
            }
        }
        /// <summary>
        /// Dialog for "cantidadGammaS" with units from UnitWeightQuantity. Its selection handler
        /// does nothing beyond the cast, so the hidden text keeps the first entry set in
        /// OnCreateView; the OK check reads the spinner directly and is not affected.
        /// </summary>
        public class QuantityUnitWeight : DialogFragment,
                                          ITextWatcher,
                                          View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                // Same shared layout with prompt placard007.
                tvEnterValue.Text = Resources.GetString(Resource.String.placard007);
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                // ADD ITEM CLICK TO SPINNER
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                // CREATE AN ADAPTER FOR THE UNTIS SPINNER:
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.UnitWeightQuantity, Resource.Layout.spinner_item);
                // The unit weight list has its own array resource, separate from the length and
                // cohesion lists.
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // Seeds the hidden text; in this class it is not updated on later selections.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // CREATE A LOOP TO CHECK THAT THE QUANTIY IS COMPLETE:
                buttonQntProceed.Click += delegate
                {
                    // Both toasts can show together; the combined test below then skips saving.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.spinner009))
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.spinner009) &&
                        quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // The active unit system decides which single unit OK accepts.
                        string unitSystemDefault = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        // Accepted pairs: UnitAbbreviation3005 with US, UnitAbbreviation2008 with
                        // SI, UnitAbbreviation1002 with Metric, the same resources used for the
                        // host's unit weight label.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation3005) && unitSystemDefault == "US")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            // Marks the unit weight as entered and stores value and unit for
                            // OnDestroy.
                            editor0.PutString("InputListoGammaS", "Yes");
                            editor0.PutString("cantidadGammaS", input0);
                            editor0.PutString("unidadGammaS", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation2008) && unitSystemDefault == "SI")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoGammaS", "Yes");
                            editor0.PutString("cantidadGammaS", input0);
                            editor0.PutString("unidadGammaS", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation1002) && unitSystemDefault == "Metric")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoGammaS", "Yes");
                            editor0.PutString("cantidadGammaS", input0);
                            editor0.PutString("unidadGammaS", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // Any other unit keeps the dialog open with
                            // NotificationNotMatchUnitsUnitWeight.
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationNotMatchUnitsUnitWeight, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// No range check for unit weight.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Stores the hidden text under the shared key on every edit.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Adds a leading zero to ".5" and turns "-" or ".." into "0.".
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
                // Only reached through a click on the hidden view, since the selection handler
                // here does not call PerformClick.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Copies the stored unit weight and unit into the host on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQtyUnitWeight = (TextView)Activity.FindViewById(Resource.Id.tvQuantityUnitWeight),
                         textUnitUnitWeight = (TextView)Activity.FindViewById(Resource.Id.tvUnitWeight);
                ImageView imgWarnQtyUnitWeight = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityUnitWeight);
                string input00 = QuantitiesPreferences.GetString("cantidadGammaS", string.Empty),
                       input01 = QuantitiesPreferences.GetString("unidadGammaS", string.Empty);
                if (input00 != "")
                {
                    textQtyUnitWeight.Text = input00;
                    // The stored unit replaces the system label until the next refresh of the
                    // form.
                    textUnitUnitWeight.Text = input01;
                    imgWarnQtyUnitWeight.SetImageResource(Resource.Drawable.twinkle);
                }
            }

            /// <summary>
            /// Casts the sender and does nothing else, so changing the unit neither converts the
            /// number nor updates the hidden text.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                var spinner = (Spinner)sender;
            }
        }
        /// <summary>
        /// F counterpart of QuantityUnitWeight, storing "cantidadGammaSF", "unidadGammaSF" and
        /// "InputListoGammaSF" under the same unit rules.
        /// </summary>
        public class QuantityUnitWeightF : DialogFragment,
                                          ITextWatcher,
                                          View.IOnClickListener
        {
            // GLOBALS:
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            /// <summary>
            /// Holds the "UnitsSet" entry that decides which unit OK accepts.
            /// </summary>
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            /// <summary>
            /// Fields shared by the callbacks; the view fields are set in OnCreateView before any
            /// callback can run.
            /// </summary>
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                // Shares the prompt resource with QuantityUnitWeight.
                tvEnterValue.Text = Resources.GetString(Resource.String.placard007);
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                // ADD ITEM CLICK TO SPINNER
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                // CREATE AN ADAPTER FOR THE UNTIS SPINNER:
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.UnitWeightQuantity, Resource.Layout.spinner_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // Seeds the hidden text; later selections do not change it here.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // CREATE A LOOP TO CHECK THAT THE QUANTIY IS COMPLETE:
                buttonQntProceed.Click += delegate
                {
                    // Both toasts can show; saving then depends on the combined test below.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.spinner009))
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.spinner009) &&
                        quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // Same accepted pairs as QuantityUnitWeight: 3005 with US, 2008 with SI,
                        // 1002 with Metric.
                        string unitSystemDefault = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation3005) && unitSystemDefault == "US")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            // Marks the F unit weight as entered and stores value and unit for
                            // OnDestroy.
                            editor0.PutString("InputListoGammaSF", "Yes");
                            editor0.PutString("cantidadGammaSF", input0);
                            editor0.PutString("unidadGammaSF", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation2008) && unitSystemDefault == "SI")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoGammaSF", "Yes");
                            editor0.PutString("cantidadGammaSF", input0);
                            editor0.PutString("unidadGammaSF", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation1002) && unitSystemDefault == "Metric")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoGammaSF", "Yes");
                            editor0.PutString("cantidadGammaSF", input0);
                            editor0.PutString("unidadGammaSF", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // The dialog stays open when the unit does not fit the active system.
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationNotMatchUnitsUnitWeight, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// No range check for the F unit weight.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Stores the hidden text under the shared key.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Same typing rules as the other dialogs.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
                // Reached only through a click on the hidden view.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Copies the stored F unit weight and unit into the host's F views on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQtyUnitWeight = (TextView)Activity.FindViewById(Resource.Id.tvQuantityUnitWeightF),
                         textUnitUnitWeight = (TextView)Activity.FindViewById(Resource.Id.tvUnitWeightF);
                ImageView imgWarnQtyUnitWeight = (ImageView)Activity.FindViewById(Resource.Id.imgQuantityUnitWeightF);
                string input00 = QuantitiesPreferences.GetString("cantidadGammaSF", string.Empty),
                       input01 = QuantitiesPreferences.GetString("unidadGammaSF", string.Empty);
                if (input00 != "")
                {
                    textQtyUnitWeight.Text = input00;
                    // The stored unit replaces the label chosen by Fragment00Clculations.
                    textUnitUnitWeight.Text = input01;
                    imgWarnQtyUnitWeight.SetImageResource(Resource.Drawable.twinkle);
                }
            }

            /// <summary>
            /// Casts the sender only; the unit change has no further effect.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                var spinner = (Spinner)sender;
            }
        }
        /// <summary>
        /// Dialog for "cantidadSigmaSRW". Its spinner uses the unitCohesion list, and OK accepts
        /// UnitAbbreviation3004, UnitAbbreviationSigmaSSI or UnitAbbreviationSigmaSMetric for US,
        /// SI and Metric. The unit is stored under "unitSigmaSRW", which OnDestroy reads back for
        /// the host label.
        /// </summary>
        public class QuantitySigmaS : DialogFragment,
                                      ITextWatcher,
                                      View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                // Prompt from QuantWallSurxCharge; the spinner stays visible.
                tvEnterValue.Text = Resources.GetString(Resource.String.QuantWallSurxCharge);
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                // ADD ITEM CLICK TO SPINNER
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

                // CREATE AN ADAPTER FOR THE UNTIS SPINNER:
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.unitCohesion, Resource.Layout.spinner_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // Seeds the hidden text with the first unit; later selections do not update it in
                // this class.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // CREATE A LOOP TO CHECK THAT THE QUANTIY IS COMPLETE:
                buttonQntProceed.Click += delegate
                {
                    // Both toasts can show together; the combined test below then skips saving.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.spinner009))
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.spinner009) &&
                        quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // The active unit system selects the one unit that OK accepts.
                        string unitSystemDefault = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        // The accepted resources here differ from the ones Fragment00Clculations
                        // uses for the SigmaS label, so after a save the label shows the stored
                        // unit text instead.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviation3004) && unitSystemDefault == "US")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoSigmaS", "Yes");
                            editor0.PutString("cantidadSigmaSRW", input0);
                            // Uses the key "unitSigmaSRW", which OnDestroy below reads.
                            editor0.PutString("unitSigmaSRW", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviationSigmaSSI) && unitSystemDefault == "SI")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoSigmaS", "Yes");
                            editor0.PutString("cantidadSigmaSRW", input0);
                            editor0.PutString("unitSigmaSRW", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.UnitAbbreviationSigmaSMetric) && unitSystemDefault == "Metric")
                        {
                            // SAVE THE DATA:
                            string input0 = quant.Text.ToString();
                            string input1 = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor0 = QuantitiesPreferences.Edit();
                            editor0.PutString("InputListoSigmaS", "Yes");
                            editor0.PutString("cantidadSigmaSRW", input0);
                            editor0.PutString("unitSigmaSRW", input1);
                            editor0.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // A mismatched unit shows the cohesion mismatch message and keeps the
                            // dialog open.
                            var toast = Toast.MakeText(Activity, Resource.String.NotificationNotMatchUnitsCohesion, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// No range check for this value.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Stores the hidden text under the shared key.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Same typing rules: leading zero for ".5", and "0." for "-" or "..".
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (input0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
                // Reached only through a click on the hidden view.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Copies the stored value and unit into the host on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQtySigmaSRW = (TextView)Activity.FindViewById(Resource.Id.tvQuantitySigmaS),
                         textUnitSigmaSRW = (TextView)Activity.FindViewById(Resource.Id.tvUnitSigmaSRW);
                ImageView imgWarnQtySigmaSRW = (ImageView)Activity.FindViewById(Resource.Id.imgQuantitySigmaS);
                string input00 = QuantitiesPreferences.GetString("cantidadSigmaSRW", string.Empty),
                       input01 = QuantitiesPreferences.GetString("unitSigmaSRW", string.Empty);
                if (input00 != "")
                {
                    textQtySigmaSRW.Text = input00;
                    // The stored unit replaces the system label until the next refresh of the
                    // form.
                    textUnitSigmaSRW.Text = input01;
                    imgWarnQtySigmaSRW.SetImageResource(Resource.Drawable.twinkle);
                }
            }

            /// <summary>
            /// Casts the sender only; changing the unit converts nothing.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                var spinner = (Spinner)sender;
            }
        }
        /// <summary>
        /// Dialog for a plain number stored under "cantidadFS_Overtuning", with no unit and no
        /// range check. OnTextChanged here only adds a leading zero, so "-" and ".." stay as typed,
        /// and the OK test also rejects "..".
        /// </summary>
        public class QuantitySF_Overtuning : DialogFragment,
                                       ITextWatcher,
                                       View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                // The three safety factor dialogs share the prompt title_case_010.
                tvEnterValue.Text = Resources.GetString(Resource.String.title_case_010);
                // Hidden spinner: no unit is stored for this value.
                spinnerUnitQuantity.Visibility = Android.Views.ViewStates.Invisible; // INVISIBLE
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // Only one of the two branches below can run, since the second test is the
                // opposite of the first.
                buttonQntProceed.Click += delegate
                {
                    // ".." is listed here because this dialog's OnTextChanged does not rewrite it
                    // to "0.".
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-." || quant.Text == "..")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-." && quant.Text != "..")
                    {
                        string input0 = quant.Text.ToString();
                        var editor0 = QuantitiesPreferences.Edit();
                        // Marks the value as entered and stores it as typed.
                        editor0.PutString("InputListoFS_Overtuning", "Yes");
                        editor0.PutString("cantidadFS_Overtuning", input0);
                        editor0.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            /// <summary>
            /// No range check for this value.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Stores the hidden text under the shared key.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Only the leading-point rule applies: ".5" becomes "0.5", and the rewrite re-runs the
            /// watchers once.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                // For ".." the split gives only empty parts, so the text is left as it is and OK
                // rejects it.
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
            }

            /// <summary>
            /// Copies the stored value into the host field on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView tvQuantitySF_Overturning = (TextView)Activity.FindViewById(Resource.Id.tvQuantitySF_Overtuning);
                ImageView imgWarnQtySF_Overturning = (ImageView)Activity.FindViewById(Resource.Id.imgQuantitySF_Overtuning);
                string input00 = QuantitiesPreferences.GetString("cantidadFS_Overtuning", string.Empty);
                // No stored value leaves the host field unchanged.
                if (input00 != "")
                {
                    tvQuantitySF_Overturning.Text = input00;
                    imgWarnQtySF_Overturning.SetImageResource(Resource.Drawable.twinkle);
                }
            }
        }
        /// <summary>
        /// Dialog for "cantidadFS_Slipping", with the same flow as the overturning dialog: no unit,
        /// no range check, and "-" or ".." left for OK to reject.
        /// </summary>
        public class QuantitySF_Slipping : DialogFragment,
                                       ITextWatcher,
                                       View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                // Same prompt as the other safety factor dialogs.
                tvEnterValue.Text = Resources.GetString(Resource.String.title_case_010);
                spinnerUnitQuantity.Visibility = Android.Views.ViewStates.Invisible; // INVISIBLE
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // The two tests are opposites, so only one branch runs.
                buttonQntProceed.Click += delegate
                {
                    // Rejects ".." as well, since OnTextChanged here does not rewrite it.
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-." || quant.Text == "..")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-." && quant.Text != "..")
                    {
                        string input0 = quant.Text.ToString();
                        var editor0 = QuantitiesPreferences.Edit();
                        // Marks the value as entered and stores it as typed.
                        editor0.PutString("InputListoFS_Slipping", "Yes");
                        editor0.PutString("cantidadFS_Slipping", input0);
                        editor0.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            /// <summary>
            /// No range check for this value.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Stores the hidden text under the shared key.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Adds a leading zero to a number typed as ".5"; other text stays as typed.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
            }

            /// <summary>
            /// Copies the stored value into the host field on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQty = (TextView)Activity.FindViewById(Resource.Id.tvQuantitySF_Slipping);
                ImageView imgWarnQty = (ImageView)Activity.FindViewById(Resource.Id.imgQuantitySF_Slipping);
                // An empty entry leaves the host field unchanged.
                string input00 = QuantitiesPreferences.GetString("cantidadFS_Slipping", string.Empty);
                if (input00 != "")
                {
                    textQty.Text = input00;
                    imgWarnQty.SetImageResource(Resource.Drawable.twinkle);
                }
            }
        }
        /// <summary>
        /// Dialog for "cantidadFS_Bearing", with the same flow as the other two safety factor
        /// dialogs.
        /// </summary>
        public class QuantitySF_Bearing : DialogFragment,
                                       ITextWatcher,
                                       View.IOnClickListener
        {
            // SHARED PREFERENCES
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

            // GLOBALS:
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.geo00frg18_Quant, container, false);
                Button buttonCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonOk);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tvEnterValue = rootView.FindViewById<TextView>(Resource.Id.tvEnterValue);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout llDecimales = rootView.FindViewById<LinearLayout>(Resource.Id.llDecimales);
                // Same prompt as the other safety factor dialogs.
                tvEnterValue.Text = Resources.GetString(Resource.String.title_case_010);
                spinnerUnitQuantity.Visibility = Android.Views.ViewStates.Invisible; // INVISIBLE
                quant = rootView.FindViewById<EditText>(Resource.Id.upField);

                // CLICKS & TAGS
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                buttonCancel.Click += delegate
                {
                    Dismiss();
                };

                // The two tests are opposites, so only one branch runs.
                buttonQntProceed.Click += delegate
                {
                    // Rejects ".." as well, because OnTextChanged here does not rewrite it.
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-." || quant.Text == "..")
                    {
                        var toast = Toast.MakeText(Activity, Resource.String.NotificationNoQuantityFlag, ToastLength.Long);
                        toast.Show();
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-." && quant.Text != "..")
                    {
                        string input0 = quant.Text.ToString();
                        var editor0 = QuantitiesPreferences.Edit();
                        // Marks the value as entered and stores it as typed.
                        editor0.PutString("InputListoFS_Bearing", "Yes");
                        editor0.PutString("cantidadFS_Bearing", input0);
                        editor0.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            /// <summary>
            /// No range check for this value.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Stores the hidden text under the shared key.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editor3 = QuantitiesPreferences.Edit();
                editor3.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor3.Apply();
            }

            /// <summary>
            /// Adds a leading zero to ".5"; a minus or ".." is left for the OK test.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string input0 = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] split = input0.Split('.');
                if (input0 != "." && input0.StartsWith(".") && split[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + split[1], "0." + split[1]);
                    quant.SetSelection(quant.Text.Length);
                }
            }

            // CLICKEAMOS EN EL SPINNER:
            public void OnClick(View v)
            {
            }

            /// <summary>
            /// Copies the stored value into the host field on every close.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // GLOBALS:
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView textQty = (TextView)Activity.FindViewById(Resource.Id.tvQuantitySF_Bearing);
                ImageView imgWarnQty = (ImageView)Activity.FindViewById(Resource.Id.imgQuantitySF_Bearing);
                // An empty entry leaves the host field unchanged.
                string input00 = QuantitiesPreferences.GetString("cantidadFS_Bearing", string.Empty);
                if (input00 != "")
                {
                    textQty.Text = input00;
                    imgWarnQty.SetImageResource(Resource.Drawable.twinkle);
                }
            }
        }
    }
}
