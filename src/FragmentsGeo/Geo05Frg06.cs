/*
 * Computes the active and passive lateral earth pressures on a retaining wall by either the
 * Coulomb or the Rankine theory, and shows each result next to its unit label. OnCreateView
 * inflates the layout once, caches every widget in fields, forces a "." decimal separator on the
 * thread, wires two expand/collapse toggles and then runs DesignTheoryVerification. OnResume runs
 * DesignTheoryVerification again, so the screen follows whatever inputs are stored when the
 * fragment comes back. The inputs come from the "Quantities" and "Units" shared preference files.
 * The results are written back into "Quantities" under fixed keys, so that file carries data both
 * into and out of this screen. Every widget the calculation touches must be found before the first
 * calculation runs.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using LorreNo.FragmentsGeo;

namespace LorreNo.FragmentsGeo
{
    /// <summary>
    /// Fragment that keeps its inflated root in a field, so widget lookups and click wiring happen
    /// only on the first OnCreateView; later calls hand back the same view tree.
    /// </summary>
    public class Geo05Frg06: Android.Support.V4.App.Fragment
    {
        //INPUT DATA
        private Android.Views.View _rootView6;//_rootView
        /// <summary>
        /// Shows the name of the chosen theory, "Coulomb Theory" or "Rankine Theory"; it is set
        /// only when the stored theory matches one of the two.
        /// </summary>
        private TextView textDesignTheory;
        /// <summary>
        /// Active-side results (coefficient, height, resultant) for Coulomb; the Rankine branch
        /// writes to the same widgets through its own fields.
        /// </summary>
        private TextView textKaCoulomb, textHaCoulomb, textPaCoulomb;
        /// <summary>
        /// Passive (toe) results; they show "(N/A)" or "N/A" for the coefficient and resultant when
        /// the toe option is "No".
        /// </summary>
        private TextView textKpCoulomb, textHpCoulomb, textPpCoulomb;
        /// <summary>
        /// Rankine display fields; they stay null until the Rankine branch looks them up, using the
        /// same resource ids as the Coulomb fields.
        /// </summary>
        private TextView textKaRankine, textHaRankine;
        /// <summary>
        /// Vertical and horizontal surcharge components, formatted to four optional decimals.
        /// </summary>
        private TextView textQtyPSurchargeV, textQtyPSurchargeH;
        /// <summary>
        /// Horizontal and vertical components of the active-side water load, shown as "0.00" when
        /// the water level is not below the active height.
        /// </summary>
        private TextView textQtyP_water_aH, textQtyP_water_aV;
        /// <summary>
        /// Active and passive water loads on the wall and toe.
        /// </summary>
        private TextView textQtyP_water_a, textQtyP_water_p;
        /// <summary>
        /// Rankine active resultant and passive coefficient, height and resultant, bound to the
        /// same widgets as their Coulomb counterparts.
        /// </summary>
        private TextView textPaRankine, textKpRankine, textHpRankine, textPpRankine;
        /// <summary>
        /// Total weight label pair; the quantity is copied verbatim from the stored string, without
        /// parsing.
        /// </summary>
        private TextView textUnitWTotal, textQtyWTotal;
        /// <summary>
        /// Unit labels for the active Coulomb results; their text depends only on the "UnitsSet"
        /// preference.
        /// </summary>
        private TextView textUnitKaCoulomb, textUnitHaCoulomb, textUnitPaCoulomb;
        private TextView textUnitKpCoulomb, textUnitHpCoulomb, textUnitPpCoulomb;
        private TextView textQtyPaH, textQtyPaV;
        private TextView textUnitPaV, textUnitPaH;
        /// <summary>
        /// Header captions of the two collapsible sections; each click swaps them between the
        /// expand and collapse strings.
        /// </summary>
        private TextView textCoulomb1, textCoulomb2;
        /// <summary>
        /// textRankineCheck carries the pass or fail message of the Rankine geometry check in one
        /// of two text colours.
        /// </summary>
        private TextView textInternalForcesExpandCoulomb, textRankineCheck;
        private TextView textUnitP_water_a, textUnitP_water_aV, textUnitP_water_aH, textUnitP_water_p;
        /// <summary>
        /// Point-load label pair; the quantity is shown as stored, not computed here.
        /// </summary>
        private TextView textUnitPc, textQtyPc;
        /// <summary>
        /// Vehicle load components, also copied from their stored strings.
        /// </summary>
        private TextView textQtyPVehicleV, textQtyPVehicleH;
        private TextView textUnitPVehicleV, textUnitPVehicleH;
        private TextView textUnitPSurchargeV, textUnitPSurchargeH;
        private LinearLayout llCoulomb;
        /// <summary>
        /// Each "1" layout is a clickable header and each "2" layout is the body it shows or hides.
        /// </summary>
        private LinearLayout llCoulombActive1, llCoulombActive2, llCoulombPasive1, llCoulombPasive2;
        private LinearLayout llInternalForces1Coulomb;
        private LinearLayout llInternalForces3Coulomb;
        /// <summary>
        /// Section holding the Rankine check message; hidden for Coulomb, shown for Rankine.
        /// </summary>
        private LinearLayout llRankineCheck;
        public readonly Context myContext;

        /// <summary>
        /// Only defers to the base class; all view setup waits for OnCreateView, where the layout
        /// exists.
        /// </summary>
        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Re-runs the calculation on every resume, so results follow inputs edited elsewhere while
        /// this fragment was paused. On first display it runs after OnCreateView, so the
        /// calculation executes twice.
        /// </summary>
        public override void OnResume()
        {
            ISharedPreferences ShrPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences ShrPreferences2 = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // The base call comes first; the cached views already exist because OnCreateView
            // always runs before the first resume.
            base.OnResume();

            // Needs the widget fields to be non-null, which holds once OnCreateView has built the
            // cached view.
            DesignTheoryVerification();
        }

        /// <summary>
        /// Builds the view tree on the first call only and returns the cached root on every call.
        /// </summary>
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            // The current culture is cloned because the thread's culture object may be read-only;
            // setting the clone back makes the change stick for this thread.
            CultureInfo customCulture = (CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;

            ISharedPreferences ShrPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences ShrPreferences2 = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            string unitsSystem = ShrPreferences2.GetString("UnitsSet", string.Empty);

            // The layout is inflated and wired once; without this guard each OnCreateView would
            // add the click handlers again to new widgets and lose the cached references.
            if (_rootView6 == null)
            {
                // attachToRoot is false because the fragment's host adds the returned view to the
                // container itself.
                _rootView6 = inflater.Inflate(Resource.Layout.Geo05Frg06_Compo01_DesignTheory, container, false);

                // Header and section lookups; they must all run before DesignTheoryVerification,
                // which toggles the Rankine-check section.
                llCoulomb = _rootView6.FindViewById<LinearLayout>(Resource.Id.Geo05Frg06_Label06);

                llCoulombActive1 = _rootView6.FindViewById<LinearLayout>(Resource.Id.Geo05Frg06_btnActiveCoulomb);
                llCoulombActive2 = _rootView6.FindViewById<LinearLayout>(Resource.Id.Geo05Frg06_Compo02_CoulombActive);
                llCoulombPasive1 = _rootView6.FindViewById<LinearLayout>(Resource.Id.Geo05Frg06_btnPasiveCoulomb);
                llCoulombPasive2 = _rootView6.FindViewById<LinearLayout>(Resource.Id.Geo05Frg06_Compo02_CoulombPasive);
                llRankineCheck = _rootView6.FindViewById<LinearLayout>(Resource.Id.Geo05Frg06_Label07);

                textCoulomb1 = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textCoulomb1);
                textCoulomb2 = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textCoulomb2);
                
                // DESIGN THEORY

                textDesignTheory = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_Label05);
                
                //K & P UNITS
                textUnitP_water_a = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_texthHydroU_A);
                // Unit and quantity widgets for the water, vehicle, point-load and surcharge
                // values; the unit texts depend only on "UnitsSet".
                textUnitP_water_aV = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_texthHydroUVH);
                textUnitP_water_aH = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_texthHydroUHH);
                textUnitP_water_p = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_texthHydroU_P);
                textQtyP_water_a = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textHydroU_A);
                textQtyP_water_aV = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textHydroUV);
                textQtyP_water_aH = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textHydroUH);
                textQtyP_water_p = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textHydroU_P);
                textQtyPVehicleV = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textQvehicleV);
                textQtyPVehicleH = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textQvehicleH);
                textQtyPc = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textPc);
                textUnitPc = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitPc);
                textQtyPSurchargeV = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textQsurchargeV);
                textQtyPSurchargeH = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textQsurchargeH);
                textUnitPVehicleV = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitQvehicleV);
                textUnitPVehicleH = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitQvehicleH);
                textUnitPSurchargeV = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitQsurchargeV);
                textUnitPSurchargeH = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitQsurchargeH);

                // Total-weight widgets; the quantity is copied verbatim from preferences.
                textUnitWTotal = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitWTotal);
                textQtyWTotal = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textWTotal);

                //WALLS VALUES COULOMB
                textKaCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textKaCoulomb);
                // Coulomb active results; the Rankine branch later looks up these same ids again.
                textHaCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textHaCoulomb);
                textPaCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textPaCoulomb);
                textQtyPaH = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textQAdmH);
                textQtyPaV = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textPaV);

                //TOE VALUES COULOMB
                //1. Passive

                textKpCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textKpCoulomb);
                // Passive results, filled only when the toe option is "Yes"; otherwise the
                // coefficient and resultant read as not applicable.
                textHpCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textHpCoulomb);
                textPpCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textPpCoulomb);

                // WALLS UNITS COULOMB
                textUnitKaCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitKaCoulomb);
                // Unit labels for the active results: coefficient, length and force-per-length
                // units.
                textUnitHaCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitHaCoulomb);
                textUnitPaCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitPaCoulomb);

                //2. Passive

                // TOE UNITS COULOMB
                textUnitKpCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitKpCoulomb);
                // Unit labels for the passive results, using the same three unit strings as the
                // active side.
                textUnitHpCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitHpCoulomb);
                textUnitPpCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitPpCoulomb);

               // WALLS UNITS
                textUnitPaH = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitQAdmH);
                textUnitPaV = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textUnitPaV);

                // The last widget DesignTheoryVerification writes to is found here, so the
                // calculation can run safely on the next line.
                textRankineCheck = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textRankineCheck);
                // Runs the calculation as soon as every widget it uses is bound; moving this call
                // above any of those lookups would cause a null reference.
                DesignTheoryVerification();

                // INTERNAL FORCES

                llInternalForces1Coulomb = _rootView6.FindViewById<LinearLayout>(Resource.Id.Geo05Frg06_btnInternalForcesCoulomb);
                textInternalForcesExpandCoulomb = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textCoulombActiveExpandInternalForces);

                // onClick EVENTS

                llCoulombActive1.Click += (e, m) =>
                {
                    // The early return matters: without it the second test would see the freshly
                    // set Visible state and collapse the body again in the same click.
                    if (llCoulombActive2.Visibility == ViewStates.Gone)
                    {
                        llCoulombActive2.Visibility = ViewStates.Visible;
                        textCoulomb1.Text = Resources.GetString(Resource.String.CollapseTitle);
                        return;
                    }
                    // A body left Invisible matches neither test, so a click then changes nothing.
                    if (llCoulombActive2.Visibility == ViewStates.Visible)
                    {
                        llCoulombActive2.Visibility = ViewStates.Gone;
                        textCoulomb1.Text = Resources.GetString(Resource.String.ExpandTitle);
                    }
                    return;
                };

                // Same toggle for the passive section, driving its own body and caption.
                llCoulombPasive1.Click += (e, m) =>
                {
                    // As above, the return stops the Visible test from undoing the expansion in
                    // the same click.
                    if (llCoulombPasive2.Visibility == ViewStates.Gone)
                    {
                        llCoulombPasive2.Visibility = ViewStates.Visible;
                        textCoulomb2.Text = Resources.GetString(Resource.String.CollapseTitle);
                        return;
                    }
                    if (llCoulombPasive2.Visibility == ViewStates.Visible)
                    {
                        llCoulombPasive2.Visibility = ViewStates.Gone;
                        textCoulomb2.Text = Resources.GetString(Resource.String.ExpandTitle);
                    }
                    return;
                };
            }

            // On later calls this returns the same view instance, with its widgets and handlers
            // already in place.
            return _rootView6;
        }

        /// <summary>
        /// Reads the unit system and the stored inputs, sets the unit labels, and, for the stored
        /// theory, computes earth, surcharge and water loads. It then writes the results back into
        /// "Quantities" and shows them. If "DesignTheory" is neither known value, or any required
        /// input is empty, nothing is computed and earlier results stay on screen and in storage.
        /// </summary>
        public void DesignTheoryVerification()
        {
            ISharedPreferences ShrPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences ShrPreferences2 = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // Missing "UnitsSet" yields an empty string, which matches none of the three unit
            // blocks, so the labels keep their layout text.
            string unitsSystem = ShrPreferences2.GetString("UnitsSet", string.Empty);

            // UNITS SI-US
            if (unitsSystem == "US")
            {
                // US UNITS

                //K
                textUnitKaCoulomb.Text = this.Resources.GetString(Resource.String.U_K
	                );
                // US lengths in feet and forces per length in pounds per foot; coefficients share
                // the same dimensionless unit string in every system.
                textUnitHaCoulomb.Text = this.Resources.GetString(Resource.String.U_ft);
                textUnitPaCoulomb.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                //P
                textUnitKpCoulomb.Text = this.Resources.GetString(Resource.String.U_K);
                textUnitHpCoulomb.Text = this.Resources.GetString(Resource.String.U_ft);
                textUnitPpCoulomb.Text = this.Resources.GetString(Resource.String.U_pound_feet);

                textUnitPpCoulomb.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitP_water_a.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitP_water_aV.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitP_water_aH.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitP_water_p.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitPVehicleH.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitPVehicleV.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitPSurchargeH.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitPSurchargeV.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitPc.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitPaH.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitPaV.Text = this.Resources.GetString(Resource.String.U_pound_feet);
                textUnitWTotal.Text = this.Resources.GetString(Resource.String.U_pound_feet);
            }

            // UNITS SI

            if (unitsSystem == "SI")
            {
                // SI UNITS

                //K
                textUnitKaCoulomb.Text = this.Resources.GetString(Resource.String.U_K);
                // SI length unit for the active height.
                textUnitHaCoulomb.Text = this.Resources.GetString(Resource.String.U_M);
                textUnitPaCoulomb.Text = this.Resources.GetString(Resource.String.U_kN_M);
                //P
                textUnitKpCoulomb.Text = this.Resources.GetString(Resource.String.U_K);
                textUnitHpCoulomb.Text = this.Resources.GetString(Resource.String.U_M);
                textUnitPpCoulomb.Text = this.Resources.GetString(Resource.String.U_kN_M);

                textUnitP_water_a.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitP_water_aV.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitP_water_aH.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitP_water_p.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitPVehicleH.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitPVehicleV.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitPSurchargeH.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitPSurchargeV.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitPc.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitPaH.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitPaV.Text = this.Resources.GetString(Resource.String.U_kN_M);
                textUnitWTotal.Text = this.Resources.GetString(Resource.String.U_kN_M);
            }

            // Metric labels: metres and tonnes per metre; the water unit weight chosen later
            // matches this (1 in Metric).
            if (unitsSystem == "Metric")
            {
                // METRIC UNITS

                //K
                textUnitKaCoulomb.Text = this.Resources.GetString(Resource.String.U_K);
                // Metric length unit for the active height.
                textUnitHaCoulomb.Text = this.Resources.GetString(Resource.String.U_M);
                textUnitPaCoulomb.Text = this.Resources.GetString(Resource.String.U_t_M);
                //P
                textUnitKpCoulomb.Text = this.Resources.GetString(Resource.String.U_K);
                textUnitHpCoulomb.Text = this.Resources.GetString(Resource.String.U_M);
                textUnitPpCoulomb.Text = this.Resources.GetString(Resource.String.U_t_M);


                textUnitP_water_a.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitP_water_aV.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitP_water_aH.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitP_water_p.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitPVehicleH.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitPVehicleV.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitPSurchargeH.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitPSurchargeV.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitPc.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitPaH.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitPaV.Text = this.Resources.GetString(Resource.String.U_t_M);
                textUnitWTotal.Text = this.Resources.GetString(Resource.String.U_t_M);
            }

            // DESING THEORY

            string DesignTheory = ShrPreferences.GetString("DesignTheory", string.Empty);

            //COULOMB DESIGN THEORY

            if (DesignTheory != "" && DesignTheory == "CoulombDesignTheory")
            {
                // Coulomb branch: the Rankine check section is hidden because its test applies
                // only to Rankine.
                textDesignTheory.Text = "Coulomb Theory";
                llRankineCheck.Visibility = ViewStates.Gone;

                // One editor collects the results; the water-load code may swap in a fresh editor,
                // and the final batch of results is put into whichever editor is current.
                ISharedPreferencesEditor shrPreferencesEditor = ShrPreferences.Edit();

                // INPUT DATA
                // Toe and wall
                string HtsOption = ShrPreferences.GetString("HtsOption", string.Empty);
                string cantidadTita = ShrPreferences.GetString("cantidadTita", string.Empty);
                string cantidadBeta = ShrPreferences.GetString("cantidadBeta", string.Empty);
                string cantidadPhi = ShrPreferences.GetString("cantidadPhi", string.Empty);
                string cantidadDelta = ShrPreferences.GetString("cantidadDelta", string.Empty);
                string cantidadHt = ShrPreferences.GetString("cantidadHt", string.Empty);
                // Toe
                string cantidadHtt = ShrPreferences.GetString("cantidadHtt", string.Empty);
                // Toe and backfill inputs; the angles read here are all in degrees, converted to
                // radians later by dividing by 57.2958.
                string cantidadHts = ShrPreferences.GetString("cantidadHts", string.Empty);
                string cantidadGammaS = ShrPreferences.GetString("cantidadGammaS", string.Empty);
                string cantidadCohesion = ShrPreferences.GetString("cantidadCohesion", string.Empty);
                //Widths
                string cantidadLoadsSurcharge = ShrPreferences.GetString("cantidadLoadsSurcharge", string.Empty);
                string cantidadBt = ShrPreferences.GetString("cantidadBt", string.Empty);
                string cantidadB2 = ShrPreferences.GetString("cantidadB2", string.Empty);
                string cantidadB6 = ShrPreferences.GetString("cantidadB6", string.Empty);
                string cantidadB2R = ShrPreferences.GetString("cantidadB2R", string.Empty);
                string cantidadB2L = ShrPreferences.GetString("cantidadB2L", string.Empty);
                string cantidadLoadsPoint = ShrPreferences.GetString("cantidadLoadsPoint", string.Empty);
                string cantidadGammaC = ShrPreferences.GetString("cantidadGammaC", string.Empty);
                string cantidadloadsFFR = ShrPreferences.GetString("cantidadloadsFFR", string.Empty);
                string cantidadWT = ShrPreferences.GetString("cantidadWT", string.Empty);
                // WTotal is read but not part of the guard below; an empty value simply shows as
                // an empty field.
                string cantidadWTotal = ShrPreferences.GetString("cantidadWTotal", string.Empty);
                string cantidadLoadsSurchargeR = ShrPreferences.GetString("cantidadLoadsSurchargeR", string.Empty);
                string cantidadVehH = ShrPreferences.GetString("cantidadVehH", string.Empty);
                string cantidadVehV = ShrPreferences.GetString("cantidadVehV", string.Empty);
                string cantidadPc = ShrPreferences.GetString("cantidadPc", string.Empty);

                // CALCULATION PROCESS

                if (cantidadHt != string.Empty && cantidadTita != string.Empty && cantidadBeta != string.Empty && cantidadPhi != string.Empty && cantidadDelta != string.Empty && cantidadHtt != string.Empty && cantidadHts != string.Empty && cantidadPc != string.Empty && cantidadBt != string.Empty && cantidadB2 != string.Empty && cantidadVehH != string.Empty && cantidadVehV != string.Empty && cantidadB6 != string.Empty && cantidadB2R != string.Empty && cantidadB2L != string.Empty && cantidadLoadsPoint != string.Empty && cantidadLoadsSurcharge != string.Empty && cantidadGammaS != string.Empty && cantidadGammaC != string.Empty && cantidadCohesion != string.Empty && cantidadloadsFFR != "" && cantidadWT != "" && cantidadLoadsSurchargeR != "")
                {
                    double doubleCantidadBeta = Convert.ToDouble(cantidadBeta);
                    double doubleCantidadPhi = Convert.ToDouble(cantidadPhi);
                    double doubleCantidaTita = Convert.ToDouble(cantidadTita);
                    double doubleCantidadDelta = Convert.ToDouble(cantidadDelta);
                    double doubleCantidadHt = Convert.ToDouble(cantidadHt);
                    double doubleCantidadHtt = Convert.ToDouble(cantidadHtt);
                    double doubleCantidadHts = Convert.ToDouble(cantidadHts);
                    double doubleCantidadGammaS = Convert.ToDouble(cantidadGammaS);
                    double doubleCantidadGammaC = Convert.ToDouble(cantidadGammaC);
                    double doubleCantidadCohesion = Convert.ToDouble(cantidadCohesion);
                    double doubleCantidadBt = Convert.ToDouble(cantidadBt);
                    double doubleCantidadB2 = Convert.ToDouble(cantidadB2);
                    double doubleCantidadB6 = Convert.ToDouble(cantidadB6);
                    double doubleCantidadB2R = Convert.ToDouble(cantidadB2R);
                    double doubleCantidadB2L = Convert.ToDouble(cantidadB2L);
                    double doubleCantidadLoadsPoint = Convert.ToDouble(cantidadLoadsPoint);
                    double doubleCantidadloadsFFR = Convert.ToDouble(cantidadloadsFFR);
                    double doubleCantidadLoadsSurcharge = Convert.ToDouble(cantidadLoadsSurcharge);
                    double doubleCantidadWT = Convert.ToDouble(cantidadWT);
                    double doubleCantidadLoadsSurchargeR = Convert.ToDouble(cantidadLoadsSurchargeR);

                    // Lateral earth pressure coefficient - Ka

                    // ACTIVE COULOMB
                    double TitaSinSum = Math.Sin((doubleCantidaTita + doubleCantidadPhi)/ 57.2958);
                    double TitaSinSumQ = Math.Pow(TitaSinSum, 2);

                    double TitaSin = Math.Sin((doubleCantidaTita) / 57.2958);
                    double TitaSinQ = Math.Pow(TitaSin, 2);

                    // sin(θ−δ) is used twice: in the denominator and inside the square-root ratio.
                    double TitaSinSubtract = Math.Sin((doubleCantidaTita - doubleCantidadDelta) / 57.2958);

                    double SinPhiTita = Math.Sin((doubleCantidadPhi + doubleCantidadDelta) / 57.2958);

                    double SinPhiBeta = Math.Sin((doubleCantidadPhi - doubleCantidadBeta) / 57.2958);

                    double SinTitaBeta = Math.Sin((doubleCantidaTita + doubleCantidadBeta) / 57.2958);

                    // Coulomb active coefficient sin²(θ+φ) /
                    // (sin²θ·sin(θ−δ)·(1+√(sin(φ+δ)sin(φ−β)/(sin(θ−δ)sin(θ+β))))²). Example θ=90,
                    // φ=30, δ=β=0: 0.75/(1·1·(1+0.5)²) = 0.3333. If φ<β the root argument is
                    // negative, so Ka and everything built on it become NaN.
                    double cantidadKa = TitaSinSumQ /(TitaSinQ* TitaSinSubtract*
                                 Math.Pow(1 + Math.Pow((SinPhiTita * 
                                       SinPhiBeta) / (TitaSinSubtract*  SinTitaBeta), 0.5), 2));

                    // 2. 1 Total Soil Height
                    double cantidadHa = doubleCantidadHt + doubleCantidadHtt;

                    // Passive height is Htt plus Hts; for example Htt=1 and Hts=0.5 give Hp=1.5.
                    double cantidadHp = doubleCantidadHtt + doubleCantidadHts;

                    // 2. 5 Total soil horizontal pressure

                    double cantidadP_surchargeH = doubleCantidadLoadsSurcharge* cantidadKa* cantidadHa * Math.Cos((90 - doubleCantidaTita + doubleCantidadDelta)
                                                                                         / 57.2958);

                    // Vertical surcharge acts over the width B6−B2R−LoadsSurchargeR. With θ=90 and
                    // δ=0 its sine factor is sin 0 = 0, so it vanishes whatever the width.
                    double cantidadP_surchargeV = doubleCantidadLoadsSurcharge * (doubleCantidadB6 - doubleCantidadB2R - doubleCantidadLoadsSurchargeR) * Math.Sin((90 - doubleCantidaTita + doubleCantidadDelta)
                                                                        / 57.2958);

                    // 2. 7 Total soil horizontal pressure
                    double cantidadPa = 0.5 * cantidadKa * doubleCantidadGammaS * 
                                (Math.Pow(cantidadHa, 2))
                                - 2 * doubleCantidadCohesion * cantidadHa * 
                                Math.Pow(cantidadKa, 0.5)
                                + Math.Pow(doubleCantidadCohesion, 2) * 2 / doubleCantidadGammaS;
                    // 2. 8 Total soil horizontal pressure - X
                    double cantidadPaH = cantidadPa * Math.Cos((90 - doubleCantidaTita + doubleCantidadDelta) / 57.2958);

                    // 2. 9 Total soil horizontal pressure - Z

                    double cantidadPaV = cantidadPa * Math.Sin((90 - doubleCantidaTita + doubleCantidadDelta) / 57.2958);

                    
                    if (HtsOption == "Yes")
                    {
                        // Passive COULOMB

                        double cantidadKp= Math.Pow(Math.Sin((doubleCantidaTita - doubleCantidadPhi) / 57.2958), 2) / (Math.Pow(Math.Sin(doubleCantidaTita / 57.2958), 2) *
                        Math.Sin((doubleCantidaTita + doubleCantidadDelta) / 57.2958)
                        * Math.Pow(1 - Math.Pow((Math.Sin((doubleCantidadPhi + doubleCantidadDelta) / 57.2958) *
                        Math.Sin((doubleCantidadPhi + doubleCantidadBeta) / 57.2958)) /
                        (Math.Sin((doubleCantidaTita + doubleCantidadDelta) / 57.2958) * Math.Sin((doubleCantidaTita + doubleCantidadBeta) / 57.2958))
                        , 0.5), 2));

                        // Passive resultant 0.5·Kp·γ·Hp² + 2c·Hp·√Kp, with cohesion adding rather
                        // than subtracting. Example Kp=3, γ=18, Hp=1, c=0: 27.
                        double cantidadPp= 0.5 * cantidadKp * doubleCantidadGammaS * Math.Pow(cantidadHp, 2)
                        + 2 * doubleCantidadCohesion * cantidadHp * Math.Pow(cantidadKp, 0.5);

                        shrPreferencesEditor.PutString("cantidadKp", cantidadKp.ToString());
                        shrPreferencesEditor.PutString("cantidadPp", cantidadPp.ToString());
                        // Apply commits asynchronously; this editor is reused for the final batch
                        // further down.
                        shrPreferencesEditor.Apply();

                        // "#.####" drops leading and trailing zeros: 3 prints "3", 0.5 prints
                        // ".5", and exactly 0 prints an empty string.
                        textKpCoulomb.Text = cantidadKp.ToString("#.####");
                        textHpCoulomb.Text = cantidadHp.ToString("#.####");
                        textPpCoulomb.Text = cantidadPp.ToString("#.####");
                    }

                    // Zeros are stored so later readers of these keys see no passive resistance
                    // rather than a value left from an earlier "Yes".
                    if (HtsOption == "No")
                    {
                        shrPreferencesEditor.PutString("cantidadKp", "0");
                        shrPreferencesEditor.PutString("cantidadPp", "0");
                        shrPreferencesEditor.Apply();
                        textKpCoulomb.Text = "(N/A)";
                        // The passive height is still shown, since it comes only from the
                        // geometry.
                        textHpCoulomb.Text = cantidadHp.ToString("#.####");
                        textPpCoulomb.Text = "(N/A)";
                    }

                    // WALLS CALCULATION 

                    // 3. 2 Wall Hydrostatic pressure in the soil zone

                    if (doubleCantidadWT < cantidadHa)
                    {
                        // Each unit block differs only in the water unit weight; a unit system
                        // that matches none of the three leaves the water fields and keys
                        // unchanged.
                        if(unitsSystem== "US")
                        {
                            // Water unit weight in the soil's unit for the chosen unit system:
                            // 62.4 pcf in US, 9.81 kN/m3 in SI and 1 t/m3 in Metric.
                            double doubleCantidadGammaW = 62.4;
                            // diff_1 is the wet depth; in US units, for example, Ha=10 and WT=6
                            // give diff_1=4 ft.
                            double diff_1 = cantidadHa - doubleCantidadWT;
                            // Ha−Ht+Hts equals Htt+Hts, which is the passive height Hp.
                            double p_gw_height_diff = cantidadHa - doubleCantidadHt + doubleCantidadHts;
                            // Triangular hydrostatic resultant γw·d²/2. With d=4 ft: 4·62.4·2 =
                            // 499.2.
                            double cantidadWT_A = diff_1 * doubleCantidadGammaW * (diff_1 / 2);
                            // Split by the same angle 90−θ+δ as the earth resultant, so both loads
                            // share one direction.
                            double cantidadWT_A_H = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                    * Math.Cos((90 - doubleCantidaTita + doubleCantidadDelta) / 57.2958);
                            double cantidadWT_A_V = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                    * Math.Sin((90 - doubleCantidaTita + doubleCantidadDelta) / 57.2958);
                            // The passive-side water load uses the toe's height Hp (Ha - Ht + Hts here)
                            // but keeps the active wet depth for its second factor.
                            double cantidadWT_P = p_gw_height_diff * doubleCantidadGammaW * (diff_1 / 2);
                            textQtyP_water_p.Text = cantidadWT_P.ToString("#.##");
                            textQtyP_water_a.Text = cantidadWT_A.ToString("#.##");
                            textQtyP_water_aH.Text = cantidadWT_A_H.ToString("#.##");
                            textQtyP_water_aV.Text = cantidadWT_A_V.ToString("#.##");

                            // A fresh editor replaces the earlier one; the final batch of results
                            // is then put into this editor and committed by its Apply.
                            shrPreferencesEditor = ShrPreferences.Edit();
                            shrPreferencesEditor.PutString("cantidadWT_A", cantidadWT_A.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_A_H", cantidadWT_A_H.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_A_V", cantidadWT_A_V.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_P", cantidadWT_P.ToString());
                            shrPreferencesEditor.Apply();
                        }

                        // SI block: γw=9.81. Example Ha=5, WT=3, Hp=1: active load 2·9.81·1 =
                        // 19.62 and passive load 1·9.81·1 = 9.81.
                        if (unitsSystem == "SI")
                        {
                            // Water unit weight for SI.
                            double doubleCantidadGammaW = 9.81;
                            double diff_1 = cantidadHa - doubleCantidadWT;
                            double p_gw_height_diff = cantidadHa - doubleCantidadHt + doubleCantidadHts;
                            double cantidadWT_A = diff_1 * doubleCantidadGammaW * (diff_1 / 2);
                            double cantidadWT_A_H = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                    * Math.Cos((90 - doubleCantidaTita + doubleCantidadDelta) / 57.2958);
                            double cantidadWT_A_V = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                    * Math.Sin((90 - doubleCantidaTita + doubleCantidadDelta) / 57.2958);
                            // Passive water load Hp·γw·d/2, using the active wet depth d in its
                            // second factor.
                            double cantidadWT_P = p_gw_height_diff * doubleCantidadGammaW * (diff_1 / 2);

                            textQtyP_water_p.Text = cantidadWT_P.ToString("#.##");
                            textQtyP_water_a.Text = cantidadWT_A.ToString("#.##");
                            textQtyP_water_aH.Text = cantidadWT_A_H.ToString("#.##");
                            textQtyP_water_aV.Text = cantidadWT_A_V.ToString("#.##");

                            shrPreferencesEditor = ShrPreferences.Edit();
                            shrPreferencesEditor.PutString("cantidadWT_A", cantidadWT_A.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_A_H", cantidadWT_A_H.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_A_V", cantidadWT_A_V.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_P", cantidadWT_P.ToString());
                            shrPreferencesEditor.Apply();
                        }

                        // Metric block: γw=1, so the loads are the bare geometry; for example d=2
                        // gives an active load of 2.
                        if (unitsSystem == "Metric")
                        {
                            // Water unit weight for Metric.
                            double doubleCantidadGammaW = 1;
                            double diff_1 = cantidadHa - doubleCantidadWT;
                            double p_gw_height_diff = cantidadHa - doubleCantidadHt + doubleCantidadHts;
                            double cantidadWT_A = diff_1 * doubleCantidadGammaW * (diff_1 / 2);
                            double cantidadWT_A_H = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                    * Math.Cos((90 - doubleCantidaTita + doubleCantidadDelta) / 57.2958);
                            double cantidadWT_A_V = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                    * Math.Sin((90 - doubleCantidaTita + doubleCantidadDelta) / 57.2958);
                            double cantidadWT_P = p_gw_height_diff * doubleCantidadGammaW * (diff_1 / 2);

                            textQtyP_water_p.Text = cantidadWT_P.ToString("#.##");
                            textQtyP_water_a.Text = cantidadWT_A.ToString("#.##");
                            textQtyP_water_aH.Text = cantidadWT_A_H.ToString("#.##");
                            textQtyP_water_aV.Text = cantidadWT_A_V.ToString("#.##");

                            shrPreferencesEditor = ShrPreferences.Edit();
                            shrPreferencesEditor.PutString("cantidadWT_A", cantidadWT_A.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_A_H", cantidadWT_A_H.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_A_V", cantidadWT_A_V.ToString());
                            shrPreferencesEditor.PutString("cantidadWT_P", cantidadWT_P.ToString());
                            shrPreferencesEditor.Apply();
                        }
                    }

                    else
                        {
                        // Water at or above the active height: zeros are stored and shown, so wet
                        // values from an earlier run do not persist.
                        if (doubleCantidadWT >= cantidadHa)
                        {
                            // New editor for the zeros; the results stored below go into it as
                            // well.
                            shrPreferencesEditor = ShrPreferences.Edit();
                            shrPreferencesEditor.PutString("cantidadWT_A", "0");
                            shrPreferencesEditor.PutString("cantidadWT_A_H", "0");
                            shrPreferencesEditor.PutString("cantidadWT_A_V", "0");
                            shrPreferencesEditor.PutString("cantidadWT_P", "0");
                            shrPreferencesEditor.Apply();
                            textQtyP_water_a.Text = "0.00";
                            textQtyP_water_aH.Text = "0.00";
                            textQtyP_water_aV.Text = "0.00";
                            textQtyP_water_p.Text = "0.00";
                        }
                    }

                    // Results shared through "Quantities"; all eight keys are committed together
                    // by this Apply.
                    shrPreferencesEditor.PutString("cantidadHa", cantidadHa.ToString());
                    shrPreferencesEditor.PutString("cantidadHp", cantidadHp.ToString());
                    shrPreferencesEditor.PutString("cantidadKa", cantidadKa.ToString());
                    shrPreferencesEditor.PutString("cantidadPa", cantidadPa.ToString());
                    shrPreferencesEditor.PutString("cantidadPaH", cantidadPaH.ToString());
                    shrPreferencesEditor.PutString("cantidadPaV", cantidadPaV.ToString());
                    shrPreferencesEditor.PutString("cantidadP_surchargeH", cantidadP_surchargeH.ToString());
                    shrPreferencesEditor.PutString("cantidadP_surchargeV", cantidadP_surchargeV.ToString());
                    shrPreferencesEditor.Apply();

                    // Active results use "#.##", so 0.3333 shows as ".33" and 75 shows as "75".
                    textKaCoulomb.Text = cantidadKa.ToString("#.##");
                    textHaCoulomb.Text = cantidadHa.ToString("#.##");
                    textPaCoulomb.Text = cantidadPa.ToString("#.##");
                    // These four values are shown exactly as stored, with no parsing or
                    // formatting.
                    textQtyWTotal.Text = cantidadWTotal;
                    textQtyPc.Text = cantidadPc;
                    textQtyPVehicleV.Text = cantidadVehV;
                    textQtyPVehicleH.Text = cantidadVehH;
                    // Surcharge and component values use "#.####" and so print nothing for an
                    // exact zero; the checks below fill that gap.
                    textQtyPSurchargeV.Text = cantidadP_surchargeV.ToString("#.####");
                    textQtyPSurchargeH.Text = cantidadP_surchargeH.ToString("#.####");
                    textQtyPaH.Text = cantidadPaH.ToString("#.####");
                    textQtyPaV.Text = cantidadPaV.ToString("#.####");

                    // double.ToString() of exactly zero is "0", so only an exact zero is replaced
                    // with "0.00"; any other value keeps its "#.####" text.
                    if (cantidadP_surchargeV.ToString() != null && cantidadP_surchargeV.ToString() != "" && cantidadP_surchargeV.ToString() == "0")
                    {
                        textQtyPSurchargeV.Text = "0.00";
                    }
                    // Same zero replacement for the horizontal surcharge.
                    if (cantidadP_surchargeH.ToString() != null && cantidadP_surchargeH.ToString() != "" && cantidadP_surchargeH.ToString() == "0")
                    {
                        textQtyPSurchargeH.Text = "0.00";
                    }
                    // Same zero replacement for the horizontal earth component.
                    if (cantidadPaH.ToString() != null && cantidadPaH.ToString() != "" && cantidadPaH.ToString() == "0")
                    {
                        textQtyPaH.Text = "0.00";
                    }
                    // Same zero replacement for the vertical earth component; with θ=90 and δ=0 it
                    // is exactly zero.
                    if (cantidadPaV.ToString() != null && cantidadPaV.ToString() != "" && cantidadPaV.ToString() == "0")
                    {
                        textQtyPaV.Text = "0.00";
                    }
                }
            }

            //RANKINE DESIGN THEORY

            if (DesignTheory != "" && DesignTheory == "RankineDesignTheory")
            {
                // Rankine branch: the check section is shown because this branch always writes a
                // verdict when its inputs are valid.
                textDesignTheory.Text = "Rankine Theory";
                llRankineCheck.Visibility = ViewStates.Visible;

                // Editor for the Rankine results; the water blocks may replace it, and the check
                // verdict and final batch go into the current one.
                ISharedPreferencesEditor shrPreferencesEditor = ShrPreferences.Edit();

                // The same ids as the Coulomb widgets, so both theories display in one set of
                // views.
                textKaRankine = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textKaCoulomb);
                textHaRankine = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textHaCoulomb);
                textPaRankine = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textPaCoulomb);

                //TOE VALUES COULOMB
                textKpRankine = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textKpCoulomb);
                textHpRankine = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textHpCoulomb);
                textPpRankine = _rootView6.FindViewById<TextView>(Resource.Id.Geo05Frg06_textPpCoulomb);

                // INPUT DATA
                // Toe and wall
                string HtsOption = ShrPreferences.GetString("HtsOption", string.Empty);
                string cantidadTita = ShrPreferences.GetString("cantidadTita", string.Empty);
                string cantidadBeta = ShrPreferences.GetString("cantidadBeta", string.Empty);
                string cantidadPhi = ShrPreferences.GetString("cantidadPhi", string.Empty);
                string cantidadHt = ShrPreferences.GetString("cantidadHt", string.Empty);
                // Toe
                string cantidadHtt = ShrPreferences.GetString("cantidadHtt", string.Empty);
                string cantidadHts = ShrPreferences.GetString("cantidadHts", string.Empty);
                string cantidadGammaS = ShrPreferences.GetString("cantidadGammaS", string.Empty);
                string cantidadCohesion = ShrPreferences.GetString("cantidadCohesion", string.Empty);
                //Widths
                string cantidadLoadsSurcharge = ShrPreferences.GetString("cantidadLoadsSurcharge", string.Empty);
                string cantidadBt = ShrPreferences.GetString("cantidadBt", string.Empty);
                string cantidadB2 = ShrPreferences.GetString("cantidadB2", string.Empty);
                string cantidadB6 = ShrPreferences.GetString("cantidadB6", string.Empty);
                string cantidadB2R = ShrPreferences.GetString("cantidadB2R", string.Empty);
                string cantidadB2L = ShrPreferences.GetString("cantidadB2L", string.Empty);
                string cantidadLoadsPoint = ShrPreferences.GetString("cantidadLoadsPoint", string.Empty);
                string cantidadGammaC = ShrPreferences.GetString("cantidadGammaC", string.Empty);
                string cantidadloadsFFR = ShrPreferences.GetString("cantidadloadsFFR", string.Empty);
                string cantidadWT = ShrPreferences.GetString("cantidadWT", string.Empty);
                string cantidadWTotal = ShrPreferences.GetString("cantidadWTotal", string.Empty);
                string cantidadLoadsSurchargeR = ShrPreferences.GetString("cantidadLoadsSurchargeR", string.Empty);
                string cantidadVehH = ShrPreferences.GetString("cantidadVehH", string.Empty);
                string cantidadVehV = ShrPreferences.GetString("cantidadVehV", string.Empty);
                string cantidadPc = ShrPreferences.GetString("cantidadPc", string.Empty);

                // CALCULATION PROCESS

                if (cantidadHt != string.Empty && cantidadTita != string.Empty && cantidadBeta != string.Empty
                    && cantidadPhi != string.Empty && cantidadHtt != string.Empty && cantidadHts != string.Empty
                    && cantidadBt != string.Empty && cantidadB2 != string.Empty && cantidadB6 != string.Empty
                    && cantidadB2R != string.Empty && cantidadB2L != string.Empty && cantidadLoadsPoint != string.Empty
                    && cantidadLoadsSurcharge != string.Empty && cantidadGammaS != string.Empty && cantidadGammaC != string.Empty
                    && cantidadCohesion != string.Empty && cantidadloadsFFR != "" && cantidadWT != "" && cantidadLoadsSurchargeR != "")
                {
                    // β and φ are parsed first so the validity test below can run before the
                    // remaining conversions.
                    double doubleCantidadBeta = Convert.ToDouble(cantidadBeta);
                    double doubleCantidadPhi = Convert.ToDouble(cantidadPhi);
                    // Rankine needs Phi >= Beta. Otherwise cos²β - cos²φ is negative, its square
                    // root is NaN, and the asin in the validity check goes out of range. In that
                    // case a warning toast is shown and the saved Ka is cleared, so the stability
                    // tab computes nothing.
                    if (doubleCantidadPhi >= doubleCantidadBeta)
                    {
                        double doubleCantidaTita = Convert.ToDouble(cantidadTita);
                        double doubleCantidadHt = Convert.ToDouble(cantidadHt);
                        double doubleCantidadHtt = Convert.ToDouble(cantidadHtt);
                        double doubleCantidadHts = Convert.ToDouble(cantidadHts);
                        double doubleCantidadGammaS = Convert.ToDouble(cantidadGammaS);
                        double doubleCantidadGammaC = Convert.ToDouble(cantidadGammaC);
                        double doubleCantidadCohesion = Convert.ToDouble(cantidadCohesion);
                        double doubleCantidadBt = Convert.ToDouble(cantidadBt);
                        double doubleCantidadB2 = Convert.ToDouble(cantidadB2);
                        double doubleCantidadB6 = Convert.ToDouble(cantidadB6);
                        double doubleCantidadB2R = Convert.ToDouble(cantidadB2R);
                        double doubleCantidadB2L = Convert.ToDouble(cantidadB2L);
                        double doubleCantidadLoadsPoint = Convert.ToDouble(cantidadLoadsPoint);
                        double doubleCantidadloadsFFR = Convert.ToDouble(cantidadloadsFFR);
                        double doubleCantidadLoadsSurcharge = Convert.ToDouble(cantidadLoadsSurcharge);
                        double doubleCantidadWT = Convert.ToDouble(cantidadWT);
                        double doubleCantidadLoadsSurchargeR = Convert.ToDouble(cantidadLoadsSurchargeR);
                        // Lateral earth pressure coefficient - Ka

                        double doubleCantidadKa = Math.Cos(doubleCantidadBeta / 57.2958) * ((Math.Cos(doubleCantidadBeta / 57.2958) 
                                                  - Math.Pow(Math.Pow(Math.Cos(doubleCantidadBeta / 57.2958), 2) - Math.Pow(Math.Cos(doubleCantidadPhi / 57.2958), 2), 0.5)) 
                                                  /(Math.Cos(doubleCantidadBeta / 57.2958) + Math.Pow(Math.Pow(Math.Cos(doubleCantidadBeta / 57.2958), 2) - Math.Pow(Math.Cos(doubleCantidadPhi/ 57.2958), 2), 0.5)));

                        // 2. 1 Total Soil Height
                        double cantidadHa = doubleCantidadHt + doubleCantidadHtt+ Math.Tan(doubleCantidadBeta / 57.2958) * doubleCantidadB6;

                        // Passive height ignores the slope: Hts+Htt.
                        double cantidadHp = doubleCantidadHts + doubleCantidadHtt;

                        // 2. 7 Total soil horizontal pressure
                        double cantidadPa = 0.5 * doubleCantidadKa
                                            * doubleCantidadGammaS 
                                            * Math.Pow(cantidadHa, 2) 
                                            - 2 * doubleCantidadCohesion * Math.Pow(doubleCantidadKa, 0.5) *
                                            cantidadHa
                                            + 2 * Math.Pow(doubleCantidadCohesion, 2) / doubleCantidadGammaS;
                        // 2. 8 Total soil horizontal pressure - X
                        double cantidadPaH = cantidadPa*Math.Cos(doubleCantidadBeta/57.2958);

                        // 2. 9 Total soil horizontal pressure - Z

                        double cantidadPaV = cantidadPa * Math.Sin(doubleCantidadBeta /57.2958);

                        // As in the Coulomb branch, "Yes" computes passive values, "No" stores
                        // zeros, and any other value changes nothing.
                        if (HtsOption == "Yes")
                        {
                            // Passive RANKINE

                            double cantidadKp = Math.Cos(doubleCantidadBeta / 57.2958) * ((Math.Cos(doubleCantidadBeta / 57.2958) 
                                               + Math.Pow(Math.Pow(Math.Cos(doubleCantidadBeta / 57.2958), 2) - Math.Pow(Math.Cos(doubleCantidadPhi / 57.2958), 2), 0.5)) 
                                               / (Math.Cos(doubleCantidadBeta / 57.2958) - Math.Pow(Math.Pow(Math.Cos(doubleCantidadBeta/57.2958), 2) - Math.Pow(Math.Cos(doubleCantidadPhi /57.2958), 2), 0.5)));
                            // Example Kp=3, γ=18, Hp=1.5, c=0: 0.5·3·18·2.25 = 60.75.
                            double cantidadPp = 0.5 * cantidadKp
                                                * doubleCantidadGammaS * Math.Pow(cantidadHp, 2) + 2
                                                * doubleCantidadCohesion * Math.Pow(cantidadKp, 0.5) *
                                                cantidadHp;

                            shrPreferencesEditor.PutString("cantidadKp", cantidadKp.ToString());
                            shrPreferencesEditor.PutString("cantidadPp", cantidadPp.ToString());
                            shrPreferencesEditor.Apply();

                            textKpRankine.Text = cantidadKp.ToString("#.####");
                            textHpRankine.Text = cantidadHp.ToString("#.####");
                            textPpRankine.Text = cantidadPp.ToString("#.####");
                        }

                        // Zeros are stored for the passive keys so their readers see no passive
                        // resistance; the height stays on display.
                        if (HtsOption == "No")
                        {
                            shrPreferencesEditor.PutString("cantidadKp", "0");
                            shrPreferencesEditor.PutString("cantidadPp", "0");
                            shrPreferencesEditor.Apply();
                            textKpRankine.Text = "N/A";
                            textHpRankine.Text = cantidadHp.ToString("#.####");
                            textPpRankine.Text = "N/A";
                        }

                        // WALLS CALCULATION 

                        double cantidadP_surchargeH = doubleCantidadLoadsSurcharge * doubleCantidadKa
                                              * cantidadHa * Math.Cos(doubleCantidadBeta / 57.2958);

                        // Vertical surcharge over width B6−B2R−LoadsSurchargeR, scaled by sinβ, so
                        // it is zero for level backfill.
                        double cantidadP_surchargeV = doubleCantidadLoadsSurcharge
                                               * (doubleCantidadB6 - doubleCantidadB2R - doubleCantidadLoadsSurchargeR)
                                               * Math.Sin(doubleCantidadBeta / 57.2958);

                        // 3. 2 Wall Hydrostatic pressure in the soil zone

                        if (doubleCantidadWT < cantidadHa)
                        {
                            if (unitsSystem == "US")
                            {
                                double doubleCantidadGammaW = 62.4;
                                double diff_1 = cantidadHa - doubleCantidadWT;
                                // The passive factor is Hp itself; here the Coulomb expression
                                // Ha−Ht+Hts would not equal Hp, because Ha includes the slope
                                // rise.
                                double p_gw_height_diff = cantidadHp;
                                double cantidadWT_A = diff_1 * doubleCantidadGammaW * (diff_1 / 2);
                                // The water components follow β, like the earth load in this
                                // branch.
                                double cantidadWT_A_H = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                        * Math.Cos(doubleCantidadBeta / 57.2958);
                                double cantidadWT_A_V = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                        * Math.Sin(doubleCantidadBeta / 57.2958);
                                double cantidadWT_P = p_gw_height_diff * doubleCantidadGammaW * (diff_1 / 2);
                                textQtyP_water_p.Text = cantidadWT_P.ToString("#.##");
                                textQtyP_water_a.Text = cantidadWT_A.ToString("#.##");
                                textQtyP_water_aH.Text = cantidadWT_A_H.ToString("#.##");
                                textQtyP_water_aV.Text = cantidadWT_A_V.ToString("#.##");

                                // Replaces the editor; the check verdict and final results are
                                // committed through this one.
                                shrPreferencesEditor = ShrPreferences.Edit();
                                shrPreferencesEditor.PutString("cantidadWT_A", cantidadWT_A.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_A_H", cantidadWT_A_H.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_A_V", cantidadWT_A_V.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_P", cantidadWT_P.ToString());
                                shrPreferencesEditor.Apply();
                            }

                            if (unitsSystem == "SI")
                            {
                                // SI unit weight; the computation matches the US and Metric blocks
                                // apart from this value.
                                double doubleCantidadGammaW = 9.81;
                                double diff_1 = cantidadHa - doubleCantidadWT;
                                double p_gw_height_diff = cantidadHp;
                                double cantidadWT_A = diff_1 * doubleCantidadGammaW * (diff_1 / 2);
                                double cantidadWT_A_H = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                        * Math.Cos(doubleCantidadBeta / 57.2958);
                                double cantidadWT_A_V = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                        * Math.Sin(doubleCantidadBeta / 57.2958);
                                double cantidadWT_P = p_gw_height_diff * doubleCantidadGammaW * (diff_1 / 2);

                                textQtyP_water_p.Text = cantidadWT_P.ToString("#.##");
                                textQtyP_water_a.Text = cantidadWT_A.ToString("#.##");
                                textQtyP_water_aH.Text = cantidadWT_A_H.ToString("#.##");
                                textQtyP_water_aV.Text = cantidadWT_A_V.ToString("#.##");

                                shrPreferencesEditor = ShrPreferences.Edit();
                                shrPreferencesEditor.PutString("cantidadWT_A", cantidadWT_A.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_A_H", cantidadWT_A_H.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_A_V", cantidadWT_A_V.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_P", cantidadWT_P.ToString());
                                shrPreferencesEditor.Apply();
                            }

                            if (unitsSystem == "Metric")
                            {
                                // Metric unit weight of 1, matching the tonne-based labels.
                                double doubleCantidadGammaW = 1;
                                double diff_1 = cantidadHa - doubleCantidadWT;
                                double p_gw_height_diff = cantidadHp;
                                double cantidadWT_A = diff_1 * doubleCantidadGammaW * (diff_1 / 2);
                                double cantidadWT_A_H = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                        * Math.Cos(doubleCantidadBeta / 57.2958);
                                double cantidadWT_A_V = (diff_1 * doubleCantidadGammaW * (diff_1 / 2))
                                                        * Math.Sin(doubleCantidadBeta / 57.2958);
                                double cantidadWT_P = p_gw_height_diff * doubleCantidadGammaW * (diff_1 / 2);

                                textQtyP_water_p.Text = cantidadWT_P.ToString("#.##");
                                textQtyP_water_a.Text = cantidadWT_A.ToString("#.##");
                                textQtyP_water_aH.Text = cantidadWT_A_H.ToString("#.##");
                                textQtyP_water_aV.Text = cantidadWT_A_V.ToString("#.##");

                                shrPreferencesEditor = ShrPreferences.Edit();
                                shrPreferencesEditor.PutString("cantidadWT_A", cantidadWT_A.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_A_H", cantidadWT_A_H.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_A_V", cantidadWT_A_V.ToString());
                                shrPreferencesEditor.PutString("cantidadWT_P", cantidadWT_P.ToString());
                                shrPreferencesEditor.Apply();
                            }
                        }

                        else
                        {
                            // Water at or above Ha: zeros are stored and shown so no earlier wet
                            // value survives.
                            if (doubleCantidadWT >= cantidadHa)
                            {
                                shrPreferencesEditor = ShrPreferences.Edit();
                                shrPreferencesEditor.PutString("cantidadWT_A", "0");
                                shrPreferencesEditor.PutString("cantidadWT_A_H", "0");
                                shrPreferencesEditor.PutString("cantidadWT_A_V", "0");
                                shrPreferencesEditor.PutString("cantidadWT_P", "0");
                                shrPreferencesEditor.Apply();
                                textQtyP_water_a.Text = "0.00";
                                textQtyP_water_aH.Text = "0.00";
                                textQtyP_water_aV.Text = "0.00";
                                textQtyP_water_p.Text = "0.00";
                            }
                        }

                        //Check Rankine Stability Condition

                        if (Math.Atan(doubleCantidadB6 / (doubleCantidadHt + doubleCantidadHtt))*57.2958 >= 45
                                                                                            + 0.5 * doubleCantidadBeta
                                                                                            - 0.5 * doubleCantidadPhi
                                                                                            - 28.6479 * (Math.Asin(Math.Sin(doubleCantidadBeta/57.2958) / Math.Sin(doubleCantidadPhi/57.2958))))
                            {
                                // A pass sets the first colour, the pass message, and
                                // "RankineCheck" to "Yes"; the value is committed with the final
                                // batch below.
                                textRankineCheck.SetTextColor(Android.Graphics.Color.ParseColor("#669900"));
                            textRankineCheck.Text = Resources.GetString(Resource.String.Geo05Frg06_Message04);
                            shrPreferencesEditor.PutString("RankineCheck", "Yes");
                            }
                            // The complementary test writes "No". If any operand is NaN, for
                            // example β=φ=0 giving asin(0/0), neither test holds and
                            // "RankineCheck" keeps its earlier stored value.
                            if (Math.Atan(doubleCantidadB6 / (doubleCantidadHt + doubleCantidadHtt))*57.2958 < 45
                                                                                             + 0.5 * doubleCantidadBeta
                                                                                             - 0.5 * doubleCantidadPhi
                                                                                             - 28.6479 * (Math.Asin(Math.Sin(doubleCantidadBeta/57.2958) / Math.Sin(doubleCantidadPhi/57.2958))))
                            {
                                textRankineCheck.SetTextColor(Android.Graphics.Color.ParseColor("#CC0000"));
                            textRankineCheck.Text = Resources.GetString(Resource.String.Geo05Frg06_Message03);
                            shrPreferencesEditor.PutString("RankineCheck", "No");
                            }

                        // Stored with the same keys as the Coulomb branch, so readers of
                        // "Quantities" get one result set whichever theory produced it.
                        shrPreferencesEditor.PutString("cantidadHa", cantidadHa.ToString());
                        shrPreferencesEditor.PutString("cantidadHp", cantidadHp.ToString());
                        shrPreferencesEditor.PutString("cantidadKa", doubleCantidadKa.ToString());
                        shrPreferencesEditor.PutString("cantidadPa", cantidadPa.ToString());
                        shrPreferencesEditor.PutString("cantidadPaH", cantidadPaH.ToString());
                        shrPreferencesEditor.PutString("cantidadPaV", cantidadPaV.ToString());
                        shrPreferencesEditor.PutString("cantidadP_surchargeH", cantidadP_surchargeH.ToString());
                        shrPreferencesEditor.PutString("cantidadP_surchargeV", cantidadP_surchargeV.ToString());
                        shrPreferencesEditor.Apply();

                        // Two-decimal display: Ka=0.3333 shows ".33".
                        textKaRankine.Text = doubleCantidadKa.ToString("#.##");
                        textHaRankine.Text = cantidadHa.ToString("#.##");
                        textPaRankine.Text = cantidadPa.ToString("#.##");

                        // Raw strings shown as stored; with this guard any of them may be empty.
                        textQtyWTotal.Text = cantidadWTotal;
                        textQtyPc.Text = cantidadPc;
                        textQtyPVehicleV.Text = cantidadVehV;
                        textQtyPVehicleH.Text = cantidadVehH;
                        textQtyPSurchargeV.Text = cantidadP_surchargeV.ToString("#.####");
                        textQtyPSurchargeH.Text = cantidadP_surchargeH.ToString("#.####");
                        textQtyPaH.Text = cantidadPaH.ToString("#.####");
                        textQtyPaV.Text = cantidadPaV.ToString("#.####");

                        // Replaces the empty "#.####" text of an exact zero with "0.00"; with β=0
                        // the vertical surcharge is exactly zero.
                        if (cantidadP_surchargeV.ToString() != null && cantidadP_surchargeV.ToString() != "" && cantidadP_surchargeV.ToString() == "0")
                        {
                            textQtyPSurchargeV.Text = "0.00";
                        }
                        // Same zero handling for the horizontal surcharge.
                        if (cantidadP_surchargeH.ToString() != null && cantidadP_surchargeH.ToString() != "" && cantidadP_surchargeH.ToString() == "0")
                        {
                            textQtyPSurchargeH.Text = "0.00";
                        }
                        // Same zero handling for the horizontal earth component.
                        if (cantidadPaH.ToString() != null && cantidadPaH.ToString() != "" && cantidadPaH.ToString() == "0")
                        {
                            textQtyPaH.Text = "0.00";
                        }
                        // Same zero handling for the vertical earth component, which is exactly
                        // zero for level backfill.
                        if (cantidadPaV.ToString() != null && cantidadPaV.ToString() != "" && cantidadPaV.ToString() == "0")
                        {
                            textQtyPaV.Text = "0.00";
                        }
                    }
                    else if (doubleCantidadPhi < doubleCantidadBeta)
                    {
                        // Only Ka is cleared; the other result keys keep whatever earlier runs
                        // stored, and nothing on screen is reset.
                        shrPreferencesEditor.PutString("cantidadKa", string.Empty);
                        shrPreferencesEditor.Apply();
                        // The toast is built from the fragment's hosting activity.
                        Toast regularToast = Toast.MakeText(Activity, Resource.String.Wall_DesignTheory_Warning01, ToastLength.Long);
                        regularToast.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Makes a view blink by fading its opacity in and out.
        /// </summary>
        void OnTwinkle(View v)
        {
            // Alpha goes from fully transparent to fully opaque.
            Android.Views.Animations.Animation anim = new Android.Views.Animations.AlphaAnimation(
            0.0f, 1.0f);
            // Each fade lasts 400 ms and starts after a 20 ms delay.
            anim.Duration = 400;
            anim.StartOffset = 20;
            // Reverse mode with an infinite repeat count makes the view fade in, then out, and so
            // on until its animation is cleared or replaced.
            anim.RepeatMode = Android.Views.Animations.RepeatMode.Reverse;
            anim.RepeatCount = Android.Views.Animations.Animation.Infinite; //repeating indefinitely
            v.StartAnimation(anim);
        }
    }
}
