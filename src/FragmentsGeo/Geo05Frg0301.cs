/*
 * Shows one page of load inputs and keeps every value in the "Quantities" shared preferences,
 * which are the only channel between this fragment, its dialogs and the rest of the app. The
 * fragment inflates its layout once, fills its labels from preferences through
 * Fragment03Clculations on creation and on every resume, and wires rows that open one of four
 * nested dialog fragments. Each dialog checks a typed number and unit against the "Units"
 * preference, writes them to preferences and, when destroyed, copies them back into the page's
 * views by looking them up through the activity. Two switches compute extra values on the spot:
 * one derives horizontal and vertical values from an active pressure coefficient, the other a
 * single value from the stored Ht and Htt.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Content;

namespace LorreNo.FragmentsGeo
{
	/// <summary>
	/// Hosts the load page. Inputs and results live in preferences, and the switch handlers reread
	/// them on each click, so the fragment itself holds little more than cached view references.
	/// </summary>
	public class Geo05Frg0301 : Android.Support.V4.App.Fragment
	{
	    /// <summary>
	    /// Caches the inflated layout. OnCreateView only inflates, looks up views and attaches
	    /// handlers while this is null, so a later call returns the same tree and the handlers are
	    /// never attached twice.
	    /// </summary>
	    View _rootView3;
        //------------------------------------
        TextView textUnitLoadsSurcharge;
        /// <summary>
        /// Quantity and unit labels. Fragment03Clculations fills them from preferences and the
        /// switch handlers set textQtyEdge and CollisionYes to the yes/no strings. The dialogs'
        /// OnDestroy methods rewrite several of the same views by resource id through the activity
        /// rather than through these fields.
        /// </summary>
        TextView textQtyEdge, textQtyLoadsSurchargeR, textUnitLoadsSurchargeR, textUnitLoadsPoint, CollisionYes;
        TextView textUnitLoadsFFR, textQtyLoadsSurcharge, textQtyLoadsFFR, textQtyLoadsPoint;
        /// <summary>
        /// Warning icons. Each one gets the warn drawable once its matching quantity preference
        /// holds a non-empty value, either in Fragment03Clculations or in the matching dialog's
        /// OnDestroy.
        /// </summary>
        ImageView imgWarnLoadsP, imgWarnLoadsSurcharge, imgWarnLoadsFFR, imgWarnLoadsSurchargeR;
        /// <summary>
        /// The two switches hold the on/off state for the computed edge and collision values. The
        /// work is done by their Click handlers, not by a checked-change listener, so setting
        /// Checked from code does not run them.
        /// </summary>
        Switch switchCollision, switchEdge;
        /// <summary>
        /// Rows the user taps. Four of them open dialogs, and llEdge and llCollision forward taps
        /// to their switches. Fragment03Clculations hides some of them depending on
        /// DesignCarOrHouse.
        /// </summary>
        LinearLayout llLoadsSurcharge, llLoadsPoint, llLoadsFFR, llEdge, llCollision,llLoadsSurchargeR;
        double dblVariable;
        public readonly Context myContext;
        //------------------------------
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        /// <summary>
        /// Reruns Fragment03Clculations after base.OnResume so that labels, icons and switch states
        /// catch up with values a dialog or another page wrote to preferences while this fragment
        /// was paused. It relies on the view fields being set, and OnCreateView runs before
        /// OnResume in the fragment lifecycle.
        /// </summary>
        public override void OnResume()
        {
            ISharedPreferences UnitsPreferences = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            base.OnResume();
            Fragment03Clculations();
        }
        /// <summary>
        /// Builds the view tree on the first call only and returns the cached tree on every call.
        /// Before anything else it sets the thread culture, which the handlers below depend on for
        /// parsing and formatting numbers.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            CultureInfo customCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = customCulture;
            if (_rootView3 == null)
            {
                // attachToRoot is false because the fragment manager attaches the returned view
                // itself.
                _rootView3 = inflater.Inflate(Resource.Layout.fragmentMaterialGeo5_03, container, false);
                // designTheory is read once here and captured by the switchEdge handler. That
                // handler keeps using the value present when the tree was first built, even if the
                // preference changes later. Every other preference the handler needs is reread on
                // each click.
                ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                ISharedPreferences UnitsPreferences = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
                string designTheory = QuantitiesPreferences.GetString("DesignTheory", string.Empty);
                llLoadsSurcharge = (LinearLayout)_rootView3.FindViewById(Resource.Id.llLoadsSurcharge);
                llLoadsPoint = (LinearLayout)_rootView3.FindViewById(Resource.Id.llLoadsPoint);
                llLoadsFFR = (LinearLayout)_rootView3.FindViewById(Resource.Id.llLoadsFFR);
                llEdge = (LinearLayout)_rootView3.FindViewById(Resource.Id.llEdge);
                llCollision = (LinearLayout)_rootView3.FindViewById(Resource.Id.llCollision);
                llLoadsSurchargeR = (LinearLayout)_rootView3.FindViewById(Resource.Id.llLoadsSurchargeR);
                switchCollision = (Switch)_rootView3.FindViewById(Resource.Id.switchCollision);
                switchEdge = (Switch)_rootView3.FindViewById(Resource.Id.switchEdge);
                textUnitLoadsSurcharge = (TextView)_rootView3.FindViewById(Resource.Id.textUnitLoadsSurcharge);
                textUnitLoadsSurchargeR = (TextView)_rootView3.FindViewById(Resource.Id.textUnitLoadsSurchargeR);
                textUnitLoadsPoint = (TextView)_rootView3.FindViewById(Resource.Id.textUnitLoadsPoint);
                textUnitLoadsFFR = (TextView)_rootView3.FindViewById(Resource.Id.textUnitLoadsFFR);
                textQtyLoadsSurcharge = (TextView)_rootView3.FindViewById(Resource.Id.textQtyLoadsSurcharge);
                textQtyLoadsSurchargeR = (TextView)_rootView3.FindViewById(Resource.Id.textQtyLoadsSurchargeR);
                textQtyLoadsFFR = (TextView)_rootView3.FindViewById(Resource.Id.textQtyLoadsFFR);
                textQtyLoadsPoint = (TextView)_rootView3.FindViewById(Resource.Id.textQtyLoadsPoint);
                textQtyEdge = (TextView)_rootView3.FindViewById(Resource.Id.textQtyEdge);
                CollisionYes = (TextView)_rootView3.FindViewById(Resource.Id.CollisionYes);
                imgWarnLoadsP = (ImageView)_rootView3.FindViewById(Resource.Id.imgWarnLoadsP);
                imgWarnLoadsSurcharge = (ImageView)_rootView3.FindViewById(Resource.Id.imgWarnLoadsSurcharge);
                imgWarnLoadsFFR = (ImageView)_rootView3.FindViewById(Resource.Id.imgWarnLoadsFFR);
                imgWarnLoadsSurchargeR = (ImageView)_rootView3.FindViewById(Resource.Id.imgWarnLoadsSurchargeR);
                // Must run after every view field above has been assigned, because it hides rows
                // and writes text into them.
                Fragment03Clculations();
                // Each dialog row creates a fresh dialog and shows it through a new transaction
                // under a tag. The dialog writes its own preferences and refreshes this page's
                // labels itself in OnDestroy, so nothing here waits for a result.
                llLoadsSurcharge.Click += delegate
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    QuantityLoadsSurcharge unitSelector = new QuantityLoadsSurcharge();
                    unitSelector.Show(transaction, "llLoadsSurcharge");
                };
                llLoadsSurchargeR.Click += delegate
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    QuantityLoadsSurchargeR unitSelector = new QuantityLoadsSurchargeR();
                    unitSelector.Show(transaction, "llLoadsSurchargeR");
                };
                // PerformClick on the switch toggles it and then raises its Click event, so row
                // taps and switch taps run the same handler below.
                llEdge.Click += delegate
                {
                    switchEdge.PerformClick();
                };
                // Click is raised after the toggle, so Checked already holds the new state.
                // Turning the switch on checks the inputs, computes a pressure coefficient for the
                // stored design theory, picks a factor dblFoc by units, surcharge and height, and
                // stores cantidadVehH and cantidadVehV. Turning it off, or a rejected turn-on,
                // falls through to the reset block at the end of the handler.
                switchEdge.Click += delegate
                {
                    // All inputs are reread from preferences on each click, so the result reflects
                    // values saved from other pages up to this tap. A missing key comes back as an
                    // empty string because string.Empty is passed as the default.
                    string PrUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
                    string PrHt = QuantitiesPreferences.GetString("cantidadHt", string.Empty);
                    string PrHtt = QuantitiesPreferences.GetString("cantidadHtt", string.Empty);
                    string PrB6 = QuantitiesPreferences.GetString("cantidadB6", string.Empty);
                    string PrB2 = QuantitiesPreferences.GetString("cantidadB2R", string.Empty);
                    string PrLSR = QuantitiesPreferences.GetString("cantidadLoadsSurchargeR", string.Empty);
                    string PrTita = QuantitiesPreferences.GetString("cantidadTita", string.Empty);
                    string PrBeta = QuantitiesPreferences.GetString("cantidadBeta", string.Empty);
                    string PrPhi = QuantitiesPreferences.GetString("cantidadPhi", string.Empty);
                    string PrDelta = QuantitiesPreferences.GetString("cantidadDelta", string.Empty);
                    string PrGammaS = QuantitiesPreferences.GetString("cantidadGammaS", string.Empty);
                    if (switchEdge.Checked)
                    {
                        // Ht, Htt, B6, B2R, LoadsSurchargeR, Beta, Phi and GammaS must all be
                        // non-empty. If any one is empty, the else branch shows a toast and turns
                        // the switch back off.
                        if (PrHt != null && PrHt != "" && PrHtt != null && PrHtt != "" && PrB6 != null && PrB6 != "" && PrB2 != null && PrB2 != "" && PrLSR != null && PrLSR != "" && PrBeta != null && PrBeta != "" && PrPhi != null && PrPhi != "" && PrGammaS != null && PrGammaS != "")
                        {
                            // Only the exact strings CoulombDesignTheory and RankineDesignTheory
                            // lead to a result. With any other design theory the switch stays on,
                            // but no EdgeOption, cantidadVehH or cantidadVehV value is written and
                            // textQtyEdge keeps its text.
                            if (designTheory != "" && designTheory == "CoulombDesignTheory")
                            {
                                var dblHt = Convert.ToDouble(PrHt);
                                var dblHtt = Convert.ToDouble(PrHtt);
                                var dblB6 = Convert.ToDouble(PrB6);
                                var dblB2 = Convert.ToDouble(PrB2);
                                // dblLSR is the R surcharge that QuantityLoadsSurchargeR saved.
                                // Below, a value of exactly 0 selects the height bands and a
                                // positive value selects the surcharge factor.
                                var dblLSR = Convert.ToDouble(PrLSR);
                                var dblBeta = Convert.ToDouble(PrBeta);
                                var dblPhi = Convert.ToDouble(PrPhi);
                                var dblTita = Convert.ToDouble(PrTita);
                                var dblDelta = Convert.ToDouble(PrDelta);
                                // Coulomb active pressure coefficient. Angles are stored in
                                // degrees, and dividing by 57.2958 turns them into radians. Worked
                                // example: with Tita 90, Phi 30, Beta 0 and Delta 0, the numerator
                                // is sin²(120°) = 0.75. The denominator is 1 · 1 · (1 +
                                // √(0.5·0.5 / 1))² = 2.25, which gives 1/3, as Rankine does.
                                double PtActiveCoulomb = (Java.Lang.Math.Pow(Java.Lang.Math.Sin((dblTita + dblPhi) / 57.2958), 2) / ((Java.Lang.Math.Pow(Java.Lang.Math.Sin(dblTita / 57.2958), 2)) * Java.Lang.Math.Sin((dblTita - dblDelta) / 57.2958) * (Java.Lang.Math.Pow(1 + Java.Lang.Math.Pow((Java.Lang.Math.Sin((dblPhi + dblDelta) / 57.2958) * Java.Lang.Math.Sin((dblPhi - dblBeta) / 57.2958)) / (Java.Lang.Math.Sin((dblTita - dblDelta) / 57.2958) * Java.Lang.Math.Sin((dblTita + dblBeta) / 57.2958)), 0.5), 2))));
                                // GammaS multiplies both the horizontal and the vertical result in
                                // every branch below.
                                double dblGammaS = Convert.ToDouble(PrGammaS);
                                // Metric and SI share the same height bands and factors, and US
                                // uses its own. Any other UnitsSet value writes nothing.
                                if (PrUnits == "Metric" || PrUnits == "SI")
                                {
                                    // With no surcharge (LoadsSurchargeR exactly 0), dblFoc
                                    // depends on Ht in three bands. An Ht of 0 or below falls in
                                    // none of them, so nothing is stored and textQtyEdge is
                                    // unchanged. A negative LoadsSurchargeR matches neither this
                                    // test nor the positive test further down.
                                    if (dblLSR == 0)
                                    {
                                        // The band for Ht above 0 and below 3 uses dblFoc 1.5.
                                        // Each branch sets EdgeOption first, then writes the two
                                        // results through separate Edit and Apply calls. Apply
                                        // updates the in-memory preferences at once, so later
                                        // reads in the same session see the new values.
                                        if (dblHt > 0 && dblHt < 3)
                                        {
                                            double dblFoc = 1.5;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            // The horizontal value is coefficient × dblFoc ×
                                            // GammaS × (Ht + Htt). With the coefficient 1/3 from
                                            // the example above, GammaS 18, Ht 2 and Htt 0.5: 1/3
                                            // × 1.5 × 18 × 2.5 = 22.5, stored as "22.5".
                                            double cantidadH = PtActiveCoulomb * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            // The "0.####" format keeps at most four decimals and
                                            // drops trailing zeros. A result of exactly 0 is
                                            // stored as "0".
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            // The vertical value is dblFoc × GammaS × (B6 − B2R −
                                            // LoadsSurchargeR) and does not use the pressure
                                            // coefficient. With GammaS 18, B6 3, B2R 1 and
                                            // surcharge 0: 1.5 × 18 × 2 = 54, stored as "54". A
                                            // B2R larger than B6 gives a negative value, which is
                                            // stored as it is.
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                        // An Ht of exactly 3 lands here, because the first band
                                        // needs Ht below 3. The same example with Ht 3 and Htt 0.5
                                        // gives 1/3 × 1.05 × 18 × 3.5 = 22.05.
                                        if ((dblHt >= 3) && (dblHt < 6))
                                        {
                                            double dblFoc = 1.05;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveCoulomb * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                        // From Ht 6 upward dblFoc is 0.6, the same factor the
                                        // surcharge branch uses. The bands are separate if
                                        // statements, but their ranges do not overlap, so at most
                                        // one of them runs.
                                        if (dblHt >= 6)
                                        {
                                            double dblFoc = 0.6;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveCoulomb * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                    }
                                    // Any positive LoadsSurchargeR skips the height bands and uses
                                    // dblFoc 0.6 whatever Ht is. The surcharge also lowers the
                                    // vertical result through its term. With GammaS 18, B6 3, B2R
                                    // 1 and surcharge 0.5: 0.6 × 18 × 1.5 = 16.2.
                                    if (dblLSR > 0)
                                    {
                                        double dblFoc = 0.6;
                                        ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                        editorQuantityPrefs.Apply();
                                        textQtyEdge.Text = GetString(Resource.String.msgYes);
                                        double cantidadH = PtActiveCoulomb * dblFoc * dblGammaS * (dblHt + dblHtt);
                                        editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                        editorQuantityPrefs.Apply();
                                        double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                        editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                        editorQuantityPrefs.Apply();
                                    }
                                }
                                // The US bands use the boundaries 10 and 20 instead of 3 and 6,
                                // with factors 5, 3.5 and 2. The layout matches the Metric/SI
                                // block: a surcharge of 0 selects by Ht, and any positive
                                // surcharge uses the last factor.
                                if (PrUnits == "US")
                                {
                                    if (dblLSR == 0)
                                    {
                                        // Example with coefficient 1/3, GammaS 120, Ht 8 and Htt
                                        // 1: the horizontal value is 1/3 × 5 × 120 × 9 = 1800.
                                        if (dblHt > 0 && dblHt < 10)
                                        {
                                            double dblFoc = 5;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveCoulomb * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                        // An Ht of exactly 10 falls here. The same inputs with Ht
                                        // 12 and Htt 1 give 1/3 × 3.5 × 120 × 13 = 1820.
                                        if ((dblHt >= 10) && (dblHt < 20))
                                        {
                                            double dblFoc = 3.5;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveCoulomb * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                        // An Ht of 20 or more uses dblFoc 2, the same factor as
                                        // the surcharge branch below. As in the metric block, an
                                        // Ht of 0 or less stores nothing here.
                                        if (dblHt >= 20)
                                        {
                                            double dblFoc = 2;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveCoulomb * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                    }
                                    // A positive surcharge uses dblFoc 2 for any Ht, including the
                                    // zero or negative heights that the zero-surcharge bands skip.
                                    if (dblLSR > 0)
                                    {
                                        double dblFoc = 2;
                                        ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                        editorQuantityPrefs.Apply();
                                        textQtyEdge.Text = GetString(Resource.String.msgYes);
                                        double cantidadH = PtActiveCoulomb * dblFoc * dblGammaS * (dblHt + dblHtt);
                                        editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                        editorQuantityPrefs.Apply();
                                        double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                        editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                        editorQuantityPrefs.Apply();
                                    }
                                }
                            }
                            // This repeats the Coulomb block with only the coefficient changed.
                            // The Rankine formula uses neither Tita nor Delta, so neither is
                            // converted here.
                            if (designTheory != "" && designTheory == "RankineDesignTheory")
                            {
                                var dblHt = Convert.ToDouble(PrHt);
                                var dblHtt = Convert.ToDouble(PrHtt);
                                var dblB6 = Convert.ToDouble(PrB6);
                                var dblB2 = Convert.ToDouble(PrB2);
                                var dblLSR = Convert.ToDouble(PrLSR);
                                var dblBeta = Convert.ToDouble(PrBeta);
                                var dblPhi = Convert.ToDouble(PrPhi);
                                // The Rankine coefficient is cosβ × (cosβ − √(cos²β − cos²φ)) /
                                // (cosβ + √(cos²β − cos²φ)), with degrees turned into radians by
                                // the same divisor as above. With Beta 0 and Phi 30: cos²β = 1 and
                                // cos²φ = 0.75, so the root is 0.5 and the coefficient is (1 −
                                // 0.5) / (1 + 0.5) = 1/3. When Beta exceeds Phi, the value under
                                // the root is negative. Java's Math.pow with exponent 0.5 then
                                // returns NaN, which carries into cantidadVehH.
                                var PtActiveRankine = Java.Lang.Math.Cos((dblBeta) / (57.2958)) * ((Java.Lang.Math.Cos((dblBeta) / (57.2958)) -

                                        (Java.Lang.Math.Pow(Java.Lang.Math.Pow(Java.Lang.Math.Cos((dblBeta) / (57.2958)), 2)
                                        - Java.Lang.Math.Pow(Java.Lang.Math.Cos((dblPhi) / (57.2958)), 2), 0.5)))
                                        / (Java.Lang.Math.Cos((dblBeta) / (57.2958)) + (Java.Lang.Math.Pow(Java.Lang.Math.Pow(Java.Lang.Math.Cos((dblBeta) / (57.2958)), 2)

                                        - Java.Lang.Math.Pow(Java.Lang.Math.Cos((dblPhi) / (57.2958)), 2), 0.5))));
                                double dblGammaS = Convert.ToDouble(PrGammaS);
                                // Same dispatch as the Coulomb block: Metric and SI share the
                                // bands 0–3, 3–6 and 6 upward with dblFoc 1.5, 1.05 and 0.6.
                                if (PrUnits == "Metric" || PrUnits == "SI")
                                {
                                    if (dblLSR == 0)
                                    {
                                        // With the Rankine coefficient 1/3 (Beta 0, Phi 30),
                                        // GammaS 18, Ht 2 and Htt 0.5, the horizontal value is 1/3
                                        // × 1.5 × 18 × 2.5 = 22.5. This equals the Coulomb example
                                        // because both coefficients are 1/3 for these angles.
                                        if (dblHt > 0 && dblHt < 3)
                                        {
                                            double dblFoc = 1.5;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveRankine * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                        // Middle band: Ht from 3 up to, but not including, 6.
                                        if ((dblHt >= 3) && (dblHt < 6))
                                        {
                                            double dblFoc = 1.05;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveRankine * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                        // Upper band: Ht of 6 and above.
                                        if (dblHt >= 6)
                                        {
                                            double dblFoc = 0.6;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveRankine * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                    }
                                    // Positive surcharge: dblFoc 0.6 regardless of Ht.
                                    if (dblLSR > 0)
                                    {
                                        double dblFoc = 0.6;
                                        ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                        editorQuantityPrefs.Apply();
                                        textQtyEdge.Text = GetString(Resource.String.msgYes);
                                        double cantidadH = PtActiveRankine * dblFoc * dblGammaS * (dblHt + dblHtt);
                                        editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                        editorQuantityPrefs.Apply();
                                        double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                        editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                        editorQuantityPrefs.Apply();
                                    }
                                }
                                // US bands are 0–10, 10–20 and 20 upward with dblFoc 5, 3.5 and 2.
                                // A positive surcharge uses 2.
                                if (PrUnits == "US")
                                {
                                    if (dblLSR == 0)
                                    {
                                        if (dblHt > 0 && dblHt < 10)
                                        {
                                            double dblFoc = 5;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            // Example with coefficient 1/3, GammaS 110, Ht 6 and
                                            // Htt 0: 1/3 × 5 × 110 × 6 = 1100.
                                            double cantidadH = PtActiveRankine * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                        if ((dblHt >= 10) && (dblHt < 20))
                                        {
                                            double dblFoc = 3.5;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveRankine * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            // Vertical example with GammaS 110, B6 10, B2R 2 and
                                            // surcharge 0: 3.5 × 110 × 8 = 3080.
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                        if (dblHt >= 20)
                                        {
                                            double dblFoc = 2;
                                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                            editorQuantityPrefs.Apply();
                                            textQtyEdge.Text = GetString(Resource.String.msgYes);
                                            double cantidadH = PtActiveRankine * dblFoc * dblGammaS * (dblHt + dblHtt);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                            double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                            editorQuantityPrefs = QuantitiesPreferences.Edit();
                                            editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                            editorQuantityPrefs.Apply();
                                        }
                                    }
                                    if (dblLSR > 0)
                                    {
                                        double dblFoc = 2;
                                        ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("EdgeOption", "Yes");
                                        editorQuantityPrefs.Apply();
                                        textQtyEdge.Text = GetString(Resource.String.msgYes);
                                        // In this branch Ht and Htt still scale the horizontal
                                        // value, but they no longer choose the factor.
                                        double cantidadH = PtActiveRankine * dblFoc * dblGammaS * (dblHt + dblHtt);
                                        editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("cantidadVehH", cantidadH.ToString("0.####"));
                                        editorQuantityPrefs.Apply();
                                        // With GammaS 110, B6 10, B2R 2 and surcharge 0.5: 2 × 110
                                        // × 7.5 = 1650.
                                        double cantidadV = dblFoc * dblGammaS * (dblB6 - dblB2 - dblLSR);
                                        editorQuantityPrefs = QuantitiesPreferences.Edit();
                                        editorQuantityPrefs.PutString("cantidadVehV", cantidadV.ToString("0.####"));
                                        editorQuantityPrefs.Apply();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // On a rejected turn-on, the toast asks for the missing data and the
                            // switch is unchecked. Setting Checked from code does not raise Click,
                            // so the handler does not run again. The reset block that follows sees
                            // Checked as false and clears the stored values.
                            Toast toast = Toast.MakeText(Activity, GetString(Resource.String.msgFillAllDataCoulomb), ToastLength.Long);
                            toast.Show();
                            switchEdge.Checked = false;
                        }

                    }
                    // This runs both after a manual switch-off and after the rejection above. It
                    // resets the option flag and zeroes cantidadVehH/cantidadVehV.
                    if (!switchEdge.Checked)
                    {
                        ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                        editorQuantityPrefs.PutString("EdgeOption", "No");
                        editorQuantityPrefs.PutString("cantidadVehH", "0");
                        editorQuantityPrefs.PutString("cantidadVehV", "0");
                        editorQuantityPrefs.Apply();
                        textQtyEdge.Text = GetString(Resource.String.msgNo);
                    }
                };
                // Forwards row taps to the collision switch, as the edge row does.
                llCollision.Click += delegate
                {
                    switchCollision.PerformClick();
                };
                // Follows the edge handler's pattern. Click arrives after the toggle. Turning on
                // computes cantidadPc from Ht and Htt, and a rejected or manual turn-off falls
                // through to the reset block.
                switchCollision.Click += delegate
                {
                    // Only the two heights are needed here. None of the other inputs used by the
                    // edge computation are read.
                    string PrHt = QuantitiesPreferences.GetString("cantidadHt", string.Empty); ;
                    string PrHtt = QuantitiesPreferences.GetString("cantidadHtt", string.Empty);
                    string PrUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
                    if (switchCollision.Checked)
                    {
                        if (PrHt != null && PrHt != "" && PrHtt != null && PrHtt != "")
                        {
                            var dblHt = Convert.ToDouble(PrHt);
                            var dblHtt = Convert.ToDouble(PrHtt);
                            // CollisionOption becomes Yes and the label changes before the unit
                            // test. With a UnitsSet other than Metric, SI or US, the switch
                            // therefore shows yes while cantidadPc keeps whatever was stored
                            // before.
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("CollisionOption", "Yes");
                            editorQuantityPrefs.Apply();
                            CollisionYes.Text = GetString(Resource.String.msgYes);
                            // Unlike the edge block, Metric and SI are handled separately here,
                            // with different numerators. Both add the same 0.54 and 0.82 to the
                            // heights.
                            if (PrUnits == "Metric")
                            {
                                // Metric example: Ht 3 and Htt 0.64 give a denominator of 0.54 + 3
                                // + 0.64 + 0.82 = 5, so cantidadPc = 24493.99 / 5 = 4898.798.
                                double cantidadPc = (24493.99) / (0.54 + dblHt + dblHtt + 0.82);
                                editorQuantityPrefs = QuantitiesPreferences.Edit();
                                // The "#.####" format keeps up to four decimals. Unlike "0.####",
                                // it drops a leading zero, so 0.5 is stored as ".5". The culture
                                // set in OnCreateView keeps the separator a dot, so the example
                                // above is stored as "4898.798".
                                editorQuantityPrefs.PutString("cantidadPc", cantidadPc.ToString("#.####"));
                                editorQuantityPrefs.Apply();
                            }
                            if (PrUnits == "SI")
                            {
                                // SI example with the same heights: 240 / 5 = 48, stored as "48".
                                double cantidadPc = (240) / (0.54 + dblHt + dblHtt + 0.82);
                                editorQuantityPrefs = QuantitiesPreferences.Edit();
                                editorQuantityPrefs.PutString("cantidadPc", cantidadPc.ToString("#.####"));
                                editorQuantityPrefs.Apply();
                            }
                            if (PrUnits == "US")
                            {
                                // US example: Ht 10 and Htt 0.49 give 1.75 + 10 + 0.49 + 2.76 =
                                // 15, so cantidadPc = 54 / 15 = 3.6.
                                double cantidadPc = (54) / (1.75 + dblHt + dblHtt + 2.76);
                                editorQuantityPrefs = QuantitiesPreferences.Edit();
                                editorQuantityPrefs.PutString("cantidadPc", cantidadPc.ToString("#.####"));
                                editorQuantityPrefs.Apply();
                            }
                        }
                        else
                        {
                            Toast toast = Toast.MakeText(Activity, GetString(Resource.String.msgFillAllDataCollision), ToastLength.Long);
                            toast.Show();
                            // The switch is unchecked from code, which raises no Click. The block
                            // below then clears CollisionOption and cantidadPc in the same pass.
                            switchCollision.Checked = false;
                        }

                    }
                    if (!switchCollision.Checked)
                    {
                        // As the edge switch does, turning collision off also zeroes the stored
                        // force, here as the literal string "0".
                        ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                        editorQuantityPrefs.PutString("CollisionOption", "No");
                        editorQuantityPrefs.PutString("cantidadPc", "0");
                        editorQuantityPrefs.Apply();
                        CollisionYes.Text = GetString(Resource.String.msgNo);
                    }
                };
                // Opens the point-load dialog. It is the only one of the four dialogs whose
                // spinner handler converts the typed number when the unit changes.
                llLoadsPoint.Click += delegate
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    QuantityLoadsPoint unitSelector = new QuantityLoadsPoint();
                    unitSelector.Show(transaction, "llLoadsPoint");
                };
                // Opens the FFR dialog. It shares the quantityloadsSupported unit list with the
                // first surcharge dialog but stores under its own keys.
                llLoadsFFR.Click += delegate
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    QuantityloadsFFR unitSelector = new QuantityloadsFFR();
                    unitSelector.Show(transaction, "llLoadsFFR");
                };
            }
            // On later calls this returns the cached tree without rerunning the lookups or the
            // handler wiring.
            return _rootView3;
        }

        // 02 Metodos
        //----------------------------
        void Fragment03Clculations()
        {
            //---------------------------
            ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            // Brings the page in line with preferences. It applies the Car or House choice, sets
            // unit labels for the current UnitsSet, copies stored quantities into their labels and
            // restores the switch states. It both reads and writes Quantities and runs from
            // OnCreateView and from OnResume. Every write stores fixed values, so running it again
            // changes nothing further.
            ISharedPreferences UnitsPreferences = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            string PrUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
            // DesignCarOrHouse decides which rows apply. Any value other than House or Car leaves
            // all rows visible and writes nothing in the two blocks below.
            string designCarOrHouse = QuantitiesPreferences.GetString("DesignCarOrHouse", string.Empty);
            //---------------------------
            if (designCarOrHouse == "House")
            {
                // House hides the edge and collision rows, sets their stored results to "0" and
                // their options to No. Values computed earlier in Car mode therefore do not stay
                // in preferences.
                llEdge.Visibility = ViewStates.Gone;
                llCollision.Visibility = ViewStates.Gone;
                ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                editorQuantityPrefs.PutString("cantidadVehH", "0");
                editorQuantityPrefs.PutString("cantidadVehV", "0");
                editorQuantityPrefs.PutString("EdgeOption", "No");
                editorQuantityPrefs.PutString("CollisionOption", "No");
                editorQuantityPrefs.PutString("cantidadPc", "0");
                editorQuantityPrefs.Apply();
            }
            if (designCarOrHouse == "Car")
            {
                // Car hides both surcharge rows, sets InputListoLoadS to Yes and stores "0" as
                // both the quantity and the unit of the first surcharge. The R surcharge keys keep
                // their values. Because "0" is non-empty, the block further down still shows it
                // and sets the warn icon on the hidden row.
                llLoadsSurcharge.Visibility = ViewStates.Gone;
                llLoadsSurchargeR.Visibility = ViewStates.Gone;
                ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                editorQuantityPrefs.PutString("InputListoLoadS", "Yes");
                editorQuantityPrefs.PutString("cantidadLoadsSurcharge", "0");
                editorQuantityPrefs.PutString("unidadLoadsSurcharge", "0");
                editorQuantityPrefs.Apply();
            }
            // Unit labels follow UnitsSet. With an empty or unknown value they keep the text from
            // the layout. They are overwritten on each run, which also replaces any unit string a
            // dialog wrote into them in its OnDestroy.
            if (PrUnits == "US")
            {
                textUnitLoadsSurcharge.Text = GetString(Resource.String.msgUnitPoundsBySqrFt);
                textUnitLoadsSurchargeR.Text = GetString(Resource.String.msgUnitPoundsBySqrFtR);
                textUnitLoadsPoint.Text = GetString(Resource.String.msgUnitPounds);
                textUnitLoadsFFR.Text = GetString(Resource.String.msgUnitPoundsBySqrFt);
            }
            if (PrUnits == "SI")
            {
                textUnitLoadsSurcharge.Text = GetString(Resource.String.msgUnitkNbySqrMetre);
                textUnitLoadsSurchargeR.Text = GetString(Resource.String.msgUnitkNbySqrMetreR);
                textUnitLoadsPoint.Text = GetString(Resource.String.msgUnitkN);
                textUnitLoadsFFR.Text = GetString(Resource.String.msgUnitkNbySqrMetre);
            }
            if (PrUnits == "Metric")
            {
                textUnitLoadsSurcharge.Text = GetString(Resource.String.msgUnitTonneBySqrMetre);
                // In Metric the R surcharge label uses the same msgUnitkNbySqrMetreR string as SI.
                // That is also the only unit the R dialog accepts for Metric.
                textUnitLoadsSurchargeR.Text = GetString(Resource.String.msgUnitkNbySqrMetreR);
                textUnitLoadsPoint.Text = GetString(Resource.String.msgUnitTonne);
                textUnitLoadsFFR.Text = GetString(Resource.String.msgUnitTonneBySqrMetre);
            }
            // Stored quantities are the raw text typed in the dialogs and are shown unchanged.
            string PrLSquantity = QuantitiesPreferences.GetString("cantidadLoadsSurcharge", string.Empty);
            string PrLSRquantity = QuantitiesPreferences.GetString("cantidadLoadsSurchargeR", string.Empty);
            string PrLPquantity = QuantitiesPreferences.GetString("cantidadLoadsPoint", string.Empty);
            string PrFFRquantity = QuantitiesPreferences.GetString("cantidadloadsFFR", string.Empty);
            string collisionOption = QuantitiesPreferences.GetString("CollisionOption", string.Empty);
            string edgeOption = QuantitiesPreferences.GetString("EdgeOption", string.Empty);

            //---------------------------
            if (PrLSquantity != "")
            {
                // A non-empty quantity is shown and its warn icon set. An empty one leaves the
                // label and icon as they are.
                textQtyLoadsSurcharge.Text = PrLSquantity;
                imgWarnLoadsSurcharge.SetImageResource(Resource.Drawable.warn);
            }
            if (PrLSRquantity != "")
            {
                textQtyLoadsSurchargeR.Text = PrLSRquantity;
                imgWarnLoadsSurchargeR.SetImageResource(Resource.Drawable.warn);
            }
            if (PrLPquantity != "")
            {
                textQtyLoadsPoint.Text = PrLPquantity;
                imgWarnLoadsP.SetImageResource(Resource.Drawable.warn);
            }
            if (PrFFRquantity != "")
            {
                textQtyLoadsFFR.Text = PrFFRquantity;
                imgWarnLoadsFFR.SetImageResource(Resource.Drawable.warn);
            }
            //---------------------------
            if (collisionOption == "Yes")
            {
                // Restoring Checked from code does not raise the Click handlers, so reopening the
                // page does not recompute or rewrite cantidadPc or the edge values.
                switchCollision.Checked = true;
                CollisionYes.Text = GetString(Resource.String.msgYes);
            }
            if (collisionOption == "No")
            {
                // A No value only updates the text and leaves the switch in its current state. Any
                // other value, including the empty default for a key never written, changes
                // neither.
                CollisionYes.Text = GetString(Resource.String.msgNo);
            }
            if (edgeOption == "Yes")
            {
                switchEdge.Checked = true;
                textQtyEdge.Text = GetString(Resource.String.msgYes);
            }
            if (edgeOption == "No")
            {
                textQtyEdge.Text = GetString(Resource.String.msgNo);
            }
        }

        /// <summary>
        /// Starts a fade on the given view. Alpha goes from 0 to 1 over 400 ms after a 20 ms
        /// offset, then reverses. The infinite repeat count keeps it pulsing until the animation is
        /// cleared.
        /// </summary>
        void OnTwinkle(View v)
        {
            Android.Views.Animations.Animation twinkle = new Android.Views.Animations.AlphaAnimation(0, 1);
            twinkle.Duration = 400;
            twinkle.StartOffset = 20;
            twinkle.RepeatMode = Android.Views.Animations.RepeatMode.Reverse;
            twinkle.RepeatCount = Android.Views.Animations.Animation.Infinite;
            v.StartAnimation(twinkle);
        }
        // 03 CLASES
        //---------------------------
        public class QuantityLoadsSurcharge : Android.Support.V4.App.DialogFragment, ITextWatcher, IJavaObject, IDisposable, View.IOnClickListener
        {
            /// <summary>
            /// Dialog for the first surcharge load. The preference handles come from the
            /// application context when the object is constructed, so they exist before
            /// OnCreateView. Proceed stores the typed text and the chosen unit under the
            /// LoadsSurcharge keys, and OnDestroy copies them back to the page's views.
            /// </summary>
            private Android.Content.ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            private Android.Content.ISharedPreferences UnitsPreferences = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            private Button buttonQntCancel, buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            /// <summary>
            /// quant holds the typed number. Proceed reads it as text, and OnTextChanged rewrites a
            /// few incomplete forms of it.
            /// </summary>
            private EditText quant;
            private TextView textQuantityOculto;
            View rootView;
            /// <summary>
            /// Uses the generic quantity layout shared by all four dialogs. Only the prompt text,
            /// the unit array and the preference keys differ between them.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.fragmentQuantityUnitsGeneric, container, false);
                buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textDialogoUnits = rootView.FindViewById<TextView>(Resource.Id.textDialogoUnits);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout primerLayout = rootView.FindViewById<LinearLayout>(Resource.Id.primerLayout);
                textDialogoUnits.Text = GetString(Resource.String.msgUnitsSupportedLoads);
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityuUnits);
                // textQuantityOculto mirrors the selected unit. Clicking it copies the spinner's
                // current item into it. Its text watcher is this class, and BeforeTextChanged
                // records the previous text, which is how the point-load dialog learns the old
                // unit.
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                // The spinner lists the entries of quantityloadsSupported. Proceed refuses the
                // msgSelectOption entry if it is the one selected.
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.quantityloadsSupported, Resource.Layout.support_simple_spinner_dropdown_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // This is set after the watcher is attached, so BeforeTextChanged already fires
                // here and stores the label's earlier text under unitQuantityString.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                buttonQntCancel.Click += delegate
                {
                    Dismiss();
                };
                // The checks run in order: first the msgSelectOption unit (Toast063), then a blank
                // or incomplete number "", ".", "-" or "-." (Toast032). The third test is the
                // exact opposite of the first two, so it is reached only when both have passed.
                buttonQntProceed.Click += delegate
                {
                    if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgSelectOption))
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.Toast063, ToastLength.Long);
                        toast.Show();
                    }
                    else if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.Toast032, ToastLength.Long);
                        toast.Show();
                    }
                    else if (spinnerUnitQuantity.SelectedItem.ToString() != GetString(Resource.String.msgSelectOption) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // The chosen unit must match UnitsSet: msgUnitPoundsBySqrFt for US,
                        // msgUnitkNbySqrMetre for SI, msgUnitTonneBySqrMetre for Metric. No
                        // conversion happens.
                        string PrUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitPoundsBySqrFt) && PrUnits == "US")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadS", "Yes");
                            // The quantity is stored as the exact text typed, so "12.50" stays
                            // "12.50", and the unit as the spinner's display string. Dismiss
                            // removes the dialog, which leads to OnDestroy pushing both values to
                            // the page.
                            editorQuantityPrefs.PutString("cantidadLoadsSurcharge", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsSurcharge", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitkNbySqrMetre) && PrUnits == "SI")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadS", "Yes");
                            editorQuantityPrefs.PutString("cantidadLoadsSurcharge", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsSurcharge", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitTonneBySqrMetre) && PrUnits == "Metric")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadS", "Yes");
                            editorQuantityPrefs.PutString("cantidadLoadsSurcharge", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsSurcharge", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // A mismatch shows Toast013 and keeps the dialog open. This branch is
                            // also reached when UnitsSet is empty or unknown, because every
                            // accepted branch needs one of the three values.
                            Toast toast = Toast.MakeText(Activity, Resource.String.Toast013, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };

                return rootView;
            }

            /// <summary>
            /// Nothing happens after a change. The watcher work is done in the two methods below.
            /// </summary>
            public void AfterTextChanged(IEditable s) { }
            /// <summary>
            /// Runs just before textQuantityOculto changes, so the text saved under
            /// unitQuantityString is the unit shown before the change. Apply updates the in-memory
            /// preferences at once, so a read right after the change already sees it.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                editorQuantityPrefs.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editorQuantityPrefs.Apply();
            }
            /// <summary>
            /// Runs after textQuantityOculto changes, but it works on the EditText quant. It
            /// rewrites a few incomplete entries into a parseable form and moves the cursor to the
            /// end.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

                string valorIngresado = quant.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);
                string[] valorParseado = valorIngresado.Split('.');
                // A leading dot gets a zero in front: ".5" splits into "" and "5", and ".5" is
                // replaced by "0.5". The test on valorParseado[1] leaves ".." alone here, since
                // its second part is empty, and the branch below handles it.
                if (valorIngresado != "." && valorIngresado.StartsWith(".") && valorParseado[1] != "")
                {

                    quant.Text = quant.Text.Replace("." + valorParseado[1], "0." + valorParseado[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                // A lone minus sign becomes "0.".
                if (valorIngresado == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                // ".." becomes "0.", the same text the minus sign gets.
                if (valorIngresado == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            /// <summary>
            /// Copies the selected unit into textQuantityOculto, which fires the watcher methods
            /// above.
            /// </summary>
            public void OnClick(View v)
            {
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }


            /// <summary>
            /// After the base call, this updates the page's surcharge row. The views are found by
            /// id through the activity, not through the host fragment's fields. It runs after
            /// Cancel as well as after Proceed, and whenever a quantity is stored it shows that
            /// stored value.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView unitDistributed = (TextView)((Activity)Activity).FindViewById(Resource.Id.textUnitLoadsSurcharge);
                TextView quantityLoadsSurcharge = (TextView)((Activity)Activity).FindViewById(Resource.Id.textQtyLoadsSurcharge);
                ImageView warnLoadsSurcharge = (ImageView)((Activity)Activity).FindViewById(Resource.Id.imgWarnLoadsSurcharge);
                //---------------------------
                string PrLoadsSurcharge = QuantitiesPreferences.GetString("cantidadLoadsSurcharge", string.Empty);
                string PrUnitLoadsSurcharge = QuantitiesPreferences.GetString("unidadLoadsSurcharge", string.Empty);
                if (PrLoadsSurcharge != "")
                {
                    quantityLoadsSurcharge.Text = PrLoadsSurcharge;
                    unitDistributed.Text = PrUnitLoadsSurcharge;
                    warnLoadsSurcharge.SetImageResource(Resource.Drawable.warn);
                }
            }
            /// <summary>
            /// Only casts the sender. Unlike the point-load dialog, this dialog does not convert
            /// the typed number when the unit changes.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
            }
        }

        //---------------------------
        public class QuantityLoadsSurchargeR : Android.Support.V4.App.DialogFragment, ITextWatcher, IJavaObject, IDisposable, View.IOnClickListener
        {
            /// <summary>
            /// Dialog for the R surcharge. It mirrors the first surcharge dialog but lists
            /// quantityloadsSupportedR and writes InputListoLoadSR, cantidadLoadsSurchargeR and
            /// unidadLoadsSurchargeR. The edge handler reads cantidadLoadsSurchargeR as its
            /// surcharge.
            /// </summary>
            private Android.Content.ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            private Android.Content.ISharedPreferences UnitsPreferences = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            private Button buttonQntCancel, buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            private TextView textQuantityOculto;
            View rootView;
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.fragmentQuantityUnitsGeneric, container, false);
                buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textDialogoUnits = rootView.FindViewById<TextView>(Resource.Id.textDialogoUnits);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout primerLayout = rootView.FindViewById<LinearLayout>(Resource.Id.primerLayout);
                textDialogoUnits.Text = GetString(Resource.String.msgUnitsSupportedLoads);
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityuUnits);
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.quantityloadsSupportedR, Resource.Layout.support_simple_spinner_dropdown_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                buttonQntCancel.Click += delegate
                {
                    Dismiss();
                };
                buttonQntProceed.Click += delegate
                {
                    if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgSelectOption))
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.Toast063, ToastLength.Long);
                        toast.Show();
                    }
                    else if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.Toast032, ToastLength.Long);
                        toast.Show();
                    }
                    else if (spinnerUnitQuantity.SelectedItem.ToString() != GetString(Resource.String.msgSelectOption) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string PrUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        // US accepts msgUnitPoundsBySqrFtR. Metric accepts msgUnitkNbySqrMetreR,
                        // the same unit as SI, which matches the label Fragment03Clculations shows
                        // for this row in Metric.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitPoundsBySqrFtR) && PrUnits == "US")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadSR", "Yes");
                            // This text becomes PrLSR in the edge handler. There, "0" selects the
                            // height bands and a positive value selects the surcharge factor.
                            editorQuantityPrefs.PutString("cantidadLoadsSurchargeR", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsSurchargeR", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitkNbySqrMetreR) && PrUnits == "SI")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadSR", "Yes");
                            editorQuantityPrefs.PutString("cantidadLoadsSurchargeR", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsSurchargeR", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitkNbySqrMetreR) && PrUnits == "Metric")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadSR", "Yes");
                            editorQuantityPrefs.PutString("cantidadLoadsSurchargeR", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsSurchargeR", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // Toast013 covers a unit that does not match UnitsSet, including an
                            // empty UnitsSet.
                            Toast toast = Toast.MakeText(Activity, Resource.String.Toast013, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };

                return rootView;
            }

            public void AfterTextChanged(IEditable s) { }
            /// <summary>
            /// Saves the unit shown before the change, as in the first dialog. Nothing in this
            /// class reads it back.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                editorQuantityPrefs.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editorQuantityPrefs.Apply();
            }
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

                string valorIngresado = quant.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);
                string[] valorParseado = valorIngresado.Split('.');
                // Same tidying as in the first dialog: ".25" becomes "0.25".
                if (valorIngresado != "." && valorIngresado.StartsWith(".") && valorParseado[1] != "")
                {

                    quant.Text = quant.Text.Replace("." + valorParseado[1], "0." + valorParseado[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (valorIngresado == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (valorIngresado == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            public void OnClick(View v)
            {
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }


            /// <summary>
            /// Writes to the R row's views: textUnitLoadsSurchargeR, textQtyLoadsSurchargeR and
            /// imgWarnLoadsSurchargeR.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView unitDistributed = (TextView)((Activity)Activity).FindViewById(Resource.Id.textUnitLoadsSurchargeR);
                TextView quantityLoadsSurcharge = (TextView)((Activity)Activity).FindViewById(Resource.Id.textQtyLoadsSurchargeR);
                ImageView warnLoadsSurcharge = (ImageView)((Activity)Activity).FindViewById(Resource.Id.imgWarnLoadsSurchargeR);
                //---------------------------
                string PrLoadsSurcharge = QuantitiesPreferences.GetString("cantidadLoadsSurchargeR", string.Empty);
                string PrUnitLoadsSurcharge = QuantitiesPreferences.GetString("unidadLoadsSurchargeR", string.Empty);
                if (PrLoadsSurcharge != "")
                {
                    quantityLoadsSurcharge.Text = PrLoadsSurcharge;
                    unitDistributed.Text = PrUnitLoadsSurcharge;
                    warnLoadsSurcharge.SetImageResource(Resource.Drawable.warn);
                }
            }
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
            }
        }
        //---------------------------
        public class QuantityLoadsPoint : Android.Support.V4.App.DialogFragment, ITextWatcher, IJavaObject, IDisposable, View.IOnClickListener
        {
            /// <summary>
            /// Dialog for the point load. Its Proceed accepts msgUnitPounds, msgUnitkN or
            /// msgUnitTonne. Its spinner handler converts the number in quant when the unit
            /// changes, using the previous unit that the text watcher recorded.
            /// </summary>
            private Android.Content.ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            private Android.Content.ISharedPreferences UnitsPreferences = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            private Button buttonQntCancel, buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            private TextView textQuantityOculto;
            View rootView;
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.fragmentQuantityUnitsGeneric, container, false);
                buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textDialogoUnits = rootView.FindViewById<TextView>(Resource.Id.textDialogoUnits);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout primerLayout = rootView.FindViewById<LinearLayout>(Resource.Id.primerLayout);
                // The prompt msgUnitsLoads and the unit list quantityloads differ from those of
                // the distributed-load dialogs.
                textDialogoUnits.Text = GetString(Resource.String.msgUnitsLoads);
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityuUnits);
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.quantityloads, Resource.Layout.support_simple_spinner_dropdown_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                buttonQntCancel.Click += delegate
                {
                    Dismiss();
                };
                buttonQntProceed.Click += delegate
                {
                    if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgSelectOption))
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.Toast063, ToastLength.Long);
                        toast.Show();
                    }
                    else if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.Toast032, ToastLength.Long);
                        toast.Show();
                    }
                    else if (spinnerUnitQuantity.SelectedItem.ToString() != GetString(Resource.String.msgSelectOption) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string PrUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        // Accepted pairs are msgUnitPounds with US, msgUnitkN with SI and
                        // msgUnitTonne with Metric. The values are stored in cantidadLoadsPoint
                        // and unidadLoadsPoint.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitPounds) && PrUnits == "US")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadP", "Yes");
                            editorQuantityPrefs.PutString("cantidadLoadsPoint", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsPoint", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitkN) && PrUnits == "SI")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadP", "Yes");
                            editorQuantityPrefs.PutString("cantidadLoadsPoint", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsPoint", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitTonne) && PrUnits == "Metric")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadP", "Yes");
                            editorQuantityPrefs.PutString("cantidadLoadsPoint", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadLoadsPoint", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // A mismatch here shows Toast016, not the Toast013 used by the other
                            // three dialogs.
                            Toast toast = Toast.MakeText(Activity, Resource.String.Toast016, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };

                return rootView;
            }

            public void AfterTextChanged(IEditable s) { }
            /// <summary>
            /// In this dialog the saved value is read back by spinner_ItemSelected as the old unit.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                editorQuantityPrefs.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editorQuantityPrefs.Apply();
            }
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

                // Same tidying as in the surcharge dialogs, applied to quant.
                string valorIngresado = quant.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);
                string[] valorParseado = valorIngresado.Split('.');
                if (valorIngresado != "." && valorIngresado.StartsWith(".") && valorParseado[1] != "")
                {

                    quant.Text = quant.Text.Replace("." + valorParseado[1], "0." + valorParseado[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (valorIngresado == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (valorIngresado == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            public void OnClick(View v)
            {
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }


            /// <summary>
            /// Updates the point-load row of the page: textUnitLoadsPoint, textQtyLoadsPoint and
            /// imgWarnLoadsP.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView unitDistributed = (TextView)((Activity)Activity).FindViewById(Resource.Id.textUnitLoadsPoint);
                TextView quantityLoadsSurcharge = (TextView)((Activity)Activity).FindViewById(Resource.Id.textQtyLoadsPoint);
                ImageView warnLoadsSurcharge = (ImageView)((Activity)Activity).FindViewById(Resource.Id.imgWarnLoadsP);
                //---------------------------
                string PrLoadsSurcharge = QuantitiesPreferences.GetString("cantidadLoadsPoint", string.Empty);
                string PrUnitLoadsSurcharge = QuantitiesPreferences.GetString("unidadLoadsPoint", string.Empty);
                if (PrLoadsSurcharge != "")
                {
                    quantityLoadsSurcharge.Text = PrLoadsSurcharge;
                    unitDistributed.Text = PrUnitLoadsSurcharge;
                    warnLoadsSurcharge.SetImageResource(Resource.Drawable.warn);
                }
            }

            /// <summary>
            /// Converts the typed number when the unit changes. PerformClick on textQuantityOculto
            /// runs OnClick, which sets the label to the new unit. Before the label changes,
            /// BeforeTextChanged saves the old unit under unitQuantityString, and the next read
            /// fetches that old unit. The order PerformClick, then GetString, is therefore
            /// required.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
                textQuantityOculto.PerformClick();
                // Apply has already put the old unit into the in-memory preferences, so this read
                // returns it without waiting for disk.
                string unitAnt = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);
                // Each branch needs a known old unit, a known new unit and a complete number.
                // Unknown pairs, or an empty or partial entry, leave quant unchanged. Same-unit
                // pairs multiply by 1.0, which still rewrites the text in the thread's number
                // format, so "2.50" becomes "2.5".
                if (unitAnt == GetString(Resource.String.msgUnitTonne) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitTonne) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double factor = 1.0;
                    quant.Text = (factor * number).ToString();
                }
                else if (unitAnt == GetString(Resource.String.msgUnitTonne) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitkN) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    // msgUnitTonne to msgUnitkN: the number is multiplied by 0.0098067, so 1000
                    // becomes about 9.8067.
                    Double factor = 0.0098067;
                    quant.Text = (factor * number).ToString();

                }
                else if (unitAnt == GetString(Resource.String.msgUnitTonne) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitPounds) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    // msgUnitTonne to msgUnitPounds: 2 × 2.204623 ≈ 4.409246.
                    Double factor = 2.204623;
                    quant.Text = (factor * number).ToString();
                }
                else if (unitAnt == GetString(Resource.String.msgUnitkN) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitTonne) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    // msgUnitkN to msgUnitTonne: 0.5 × 101.9716 ≈ 50.9858.
                    Double factor = 101.9716;
                    quant.Text = (factor * number).ToString();
                }
                else if (unitAnt == GetString(Resource.String.msgUnitkN) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitkN) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double factor = 1.0;
                    quant.Text = (factor * number).ToString();
                }
                else if (unitAnt == GetString(Resource.String.msgUnitkN) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitPounds) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    // msgUnitkN to msgUnitPounds: 2 × 224.8089 ≈ 449.6178.
                    Double factor = 224.8089;
                    quant.Text = (factor * number).ToString();

                }
                else if (unitAnt == GetString(Resource.String.msgUnitPounds) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitTonne) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    // msgUnitPounds to msgUnitTonne: 10 × 0.453592 ≈ 4.53592.
                    Double factor = .453592;
                    quant.Text = (factor * number).ToString();

                }
                else if (unitAnt == GetString(Resource.String.msgUnitPounds) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitkN) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    // msgUnitPounds to msgUnitkN: 1000 × 0.00444822 ≈ 4.44822.
                    Double factor = 0.00444822;
                    quant.Text = (factor * number).ToString();
                }
                else if (unitAnt == GetString(Resource.String.msgUnitPounds) && spinner.SelectedItem.ToString() == GetString(Resource.String.msgUnitPounds) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double number = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double factor = 1.0;
                    quant.Text = (factor * number).ToString();
                }
            }
        }

        //---------------------------
        public class QuantityloadsFFR : Android.Support.V4.App.DialogFragment, ITextWatcher, IJavaObject, IDisposable, View.IOnClickListener
        {
            /// <summary>
            /// Dialog for the FFR load. It uses the same unit list and accepted units as the first
            /// surcharge dialog but prompts with msgUnitsSupportedFFR. It writes InputListoLoadFFR,
            /// cantidadloadsFFR and unidadloadsFFR with a lowercase "loads", and
            /// Fragment03Clculations reads cantidadloadsFFR with the same spelling.
            /// </summary>
            private Android.Content.ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            private Android.Content.ISharedPreferences UnitsPreferences = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            private Button buttonQntCancel, buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            private TextView textQuantityOculto;
            View rootView;
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.fragmentQuantityUnitsGeneric, container, false);
                buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textDialogoUnits = rootView.FindViewById<TextView>(Resource.Id.textDialogoUnits);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout primerLayout = rootView.FindViewById<LinearLayout>(Resource.Id.primerLayout);
                textDialogoUnits.Text = GetString(Resource.String.msgUnitsSupportedFFR);
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityuUnits);
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                // This is the same quantityloadsSupported array as the surcharge dialog, so
                // Proceed compares against the same unit strings.
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.quantityloadsSupported, Resource.Layout.support_simple_spinner_dropdown_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                buttonQntCancel.Click += delegate
                {
                    Dismiss();
                };
                buttonQntProceed.Click += delegate
                {
                    if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgSelectOption))
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.Toast063, ToastLength.Long);
                        toast.Show();
                    }
                    else if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.Toast032, ToastLength.Long);
                        toast.Show();
                    }
                    else if (spinnerUnitQuantity.SelectedItem.ToString() != GetString(Resource.String.msgSelectOption) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        string PrUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        // Accepted pairs match the first surcharge dialog: msgUnitPoundsBySqrFt
                        // with US, msgUnitkNbySqrMetre with SI and msgUnitTonneBySqrMetre with
                        // Metric.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitPoundsBySqrFt) && PrUnits == "US")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadFFR", "Yes");
                            editorQuantityPrefs.PutString("cantidadloadsFFR", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadloadsFFR", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitkNbySqrMetre) && PrUnits == "SI")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadFFR", "Yes");
                            editorQuantityPrefs.PutString("cantidadloadsFFR", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadloadsFFR", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.msgUnitTonneBySqrMetre) && PrUnits == "Metric")
                        {
                            string Qsurcharge = quant.Text.ToString();
                            string Usurcharge = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                            editorQuantityPrefs.PutString("InputListoLoadFFR", "Yes");
                            editorQuantityPrefs.PutString("cantidadloadsFFR", Qsurcharge);
                            editorQuantityPrefs.PutString("unidadloadsFFR", Usurcharge);
                            editorQuantityPrefs.Apply();
                            Dismiss();
                        }
                        else
                        {
                            Toast toast = Toast.MakeText(Activity, Resource.String.Toast013, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };

                return rootView;
            }

            public void AfterTextChanged(IEditable s) { }
            /// <summary>
            /// Saves the unit shown before each change of textQuantityOculto. This dialog's spinner
            /// handler does not read it.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                ISharedPreferencesEditor editorQuantityPrefs = QuantitiesPreferences.Edit();
                editorQuantityPrefs.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editorQuantityPrefs.Apply();
            }
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

                string valorIngresado = quant.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);
                string[] valorParseado = valorIngresado.Split('.');
                // Tidies quant as the other dialogs do: ".75" becomes "0.75", and "-" and ".."
                // become "0.".
                if (valorIngresado != "." && valorIngresado.StartsWith(".") && valorParseado[1] != "")
                {

                    quant.Text = quant.Text.Replace("." + valorParseado[1], "0." + valorParseado[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (valorIngresado == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (valorIngresado == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            public void OnClick(View v)
            {
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }


            /// <summary>
            /// When the dialog goes away, by Proceed or Cancel, this pushes the stored FFR values
            /// to the page's textUnitLoadsFFR, textQtyLoadsFFR and imgWarnLoadsFFR.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                TextView unitDistributed = (TextView)((Activity)Activity).FindViewById(Resource.Id.textUnitLoadsFFR);
                TextView quantityLoadsSurcharge = (TextView)((Activity)Activity).FindViewById(Resource.Id.textQtyLoadsFFR);
                ImageView warnLoadsSurcharge = (ImageView)((Activity)Activity).FindViewById(Resource.Id.imgWarnLoadsFFR);
                //---------------------------
                string PrLoadsSurcharge = QuantitiesPreferences.GetString("cantidadloadsFFR", string.Empty);
                string PrUnitLoadsSurcharge = QuantitiesPreferences.GetString("unidadloadsFFR", string.Empty);
                if (PrLoadsSurcharge != "")
                {
                    quantityLoadsSurcharge.Text = PrLoadsSurcharge;
                    unitDistributed.Text = PrUnitLoadsSurcharge;
                    warnLoadsSurcharge.SetImageResource(Resource.Drawable.warn);
                }
            }
            /// <summary>
            /// No conversion happens on a unit change in this dialog. The handler only casts the
            /// sender.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
            }
        }
    }
}
