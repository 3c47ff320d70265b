/*
 * Computes nine partial weights, their lever arms and their moments from geometry and unit-weight
 * values saved in the "Quantities" shared preferences. It shows the results in an Android fragment
 * and writes them back to the same preferences. OnCreateView inflates the layout once, caches the
 * root view and its TextViews in fields, labels the unit columns from the "UnitsSet" preference,
 * wires a tap that shows or hides two sections, and runs the calculation. OnResume then relabels
 * the units and recalculates each time the fragment becomes active. Parsing and formatting follow
 * the thread culture set up by OnCreate and OnCreateView, so the strings this code stores and the
 * inputs it parses use a '.' decimal separator.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace LorreNo.FragmentsGeo
{
    /// <summary>
    /// The view and TextView fields live as long as the fragment instance, so a later OnCreateView
    /// call returns the same inflated tree still holding the values it last showed.
    /// </summary>
    public class Geo05Frg05 : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Null until the first OnCreateView. After that it gates the one-time setup and is
        /// returned unchanged on every later call.
        /// </summary>
        View _rootView5;

        double dblVariable;

        public readonly Context myContext;

        /// <summary>
        /// Caption of the collapsible area. The tap handler switches it between the ShrinkText and
        /// ExpandText strings.
        /// </summary>
        TextView textShrinkExpand;

        /// <summary>
        /// Value labels for the W column. Together with the L and M labels they form nine rows, and
        /// each row's three values come from the same calculation run, with M equal to W times L.
        /// </summary>
        TextView textQuantW1, textQuantW2, textQuantW3,textQuantW4,textQuantW5,textQuantW6;

        /// <summary>
        /// Carries the same weight unit string as the nine W rows. The L and M columns have no
        /// total, so there is no matching unit label for them.
        /// </summary>
        TextView textUnitWTotal;

        /// <summary>
        /// Shows the sum of W1 to W9 with the same '#.####' format as the rows. Unlike the rows, it
        /// gets no "0.00" replacement, so it stays empty when the sum is exactly zero.
        /// </summary>
        TextView textQuantWTotal;

        TextView textQuantW7, textQuantW8, textQuantW9;

        TextView textQuantM1, textQuantM2, textQuantM3, textQuantM4, textQuantM5, textQuantM6, textQuantM7, textQuantM8, textQuantM9;

        TextView textQuantL1, textQuantL2, textQuantL3, textQuantL4, textQuantL5, textQuantL6, textQuantL7, textQuantL8, textQuantL9;

        /// <summary>
        /// Unit labels, one per row and column. They are filled only from the "UnitsSet" preference
        /// and never by the calculation.
        /// </summary>
        TextView textUnitW1, textUnitW2, textUnitW3,textUnitW4,textUnitW5,textUnitW6,textUnitW7,textUnitW8,textUnitW9;

        TextView textUnitL1, textUnitL2, textUnitL3,textUnitL4,textUnitL5,textUnitL6,textUnitL7,textUnitL8,textUnitL9;

        TextView textUnitM1, textUnitM2, textUnitM3,textUnitM4,textUnitM5,textUnitM6,textUnitM7,textUnitM8,textUnitM9;

        /// <summary>
        /// Runs before OnCreateView in the fragment lifecycle, so the culture set here is the one
        /// OnCreateView later clones and edits.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
        }

        /// <summary>
        /// Runs after OnCreateView each time the fragment becomes active, so the label fields are
        /// already bound here. It reapplies the unit strings and recomputes, so preference values
        /// changed elsewhere appear when the fragment returns.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            var prefsQuant = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            var prefsUnits = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);


            // A missing "UnitsSet" key yields the empty string, which matches none of the three
            // branches below. In that case the unit labels keep whatever text they already had.
            string textUnits = prefsUnits.GetString("UnitsSet", string.Empty);
            // "US" selects the imperial strings for all three columns, including the W total
            // label.
            if (textUnits == "US")
            {
                textUnitW1.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitW2.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitW3.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitW4.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitW5.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitW6.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitW7.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitW8.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitW9.Text = Resources.GetString(Resource.String.UnitWImperial);
                textUnitWTotal.Text = Resources.GetString(Resource.String.UnitWImperial);

                textUnitL1.Text = Resources.GetString(Resource.String.UnitLImperial);
                textUnitL2.Text = Resources.GetString(Resource.String.UnitLImperial);
                textUnitL3.Text = Resources.GetString(Resource.String.UnitLImperial);
                textUnitL4.Text = Resources.GetString(Resource.String.UnitLImperial);
                textUnitL5.Text = Resources.GetString(Resource.String.UnitLImperial);
                textUnitL6.Text = Resources.GetString(Resource.String.UnitLImperial);
                textUnitL7.Text = Resources.GetString(Resource.String.UnitLImperial);
                textUnitL8.Text = Resources.GetString(Resource.String.UnitLImperial);
                textUnitL9.Text = Resources.GetString(Resource.String.UnitLImperial);

                textUnitM1.Text = Resources.GetString(Resource.String.UnitMImperial);
                textUnitM2.Text = Resources.GetString(Resource.String.UnitMImperial);
                textUnitM3.Text = Resources.GetString(Resource.String.UnitMImperial);
                textUnitM4.Text = Resources.GetString(Resource.String.UnitMImperial);
                textUnitM5.Text = Resources.GetString(Resource.String.UnitMImperial);
                textUnitM6.Text = Resources.GetString(Resource.String.UnitMImperial);
                textUnitM7.Text = Resources.GetString(Resource.String.UnitMImperial);
                textUnitM8.Text = Resources.GetString(Resource.String.UnitMImperial);
                textUnitM9.Text = Resources.GetString(Resource.String.UnitMImperial);
            }
            // SI and Metric share UnitLSII for the L column. They differ only in the weight and
            // moment strings.
            if (textUnits == "SI")
            {
                textUnitW1.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitW2.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitW3.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitW4.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitW5.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitW6.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitW7.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitW8.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitW9.Text = Resources.GetString(Resource.String.UnitWSI);
                textUnitWTotal.Text = Resources.GetString(Resource.String.UnitWSI);


                textUnitL1.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL2.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL3.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL4.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL5.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL6.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL7.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL8.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL9.Text = Resources.GetString(Resource.String.UnitLSII);

                textUnitM1.Text = Resources.GetString(Resource.String.UnitMSI);
                textUnitM2.Text = Resources.GetString(Resource.String.UnitMSI);
                textUnitM3.Text = Resources.GetString(Resource.String.UnitMSI);
                textUnitM4.Text = Resources.GetString(Resource.String.UnitMSI);
                textUnitM5.Text = Resources.GetString(Resource.String.UnitMSI);
                textUnitM6.Text = Resources.GetString(Resource.String.UnitMSI);
                textUnitM7.Text = Resources.GetString(Resource.String.UnitMSI);
                textUnitM8.Text = Resources.GetString(Resource.String.UnitMSI);
                textUnitM9.Text = Resources.GetString(Resource.String.UnitMSI);
            }
            // Metric uses the Raw strings for the weight and moment columns and the same length
            // string as SI.
            if (textUnits == "Metric")
            {
                textUnitW1.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitW2.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitW3.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitW4.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitW5.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitW6.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitW7.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitW8.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitW9.Text = Resources.GetString(Resource.String.UnitWRaw);
                textUnitWTotal.Text = Resources.GetString(Resource.String.UnitWRaw);


                textUnitL1.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL2.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL3.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL4.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL5.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL6.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL7.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL8.Text = Resources.GetString(Resource.String.UnitLSII);
                textUnitL9.Text = Resources.GetString(Resource.String.UnitLSII);

                textUnitM1.Text = Resources.GetString(Resource.String.UnitMRaw);
                textUnitM2.Text = Resources.GetString(Resource.String.UnitMRaw);
                textUnitM3.Text = Resources.GetString(Resource.String.UnitMRaw);
                textUnitM4.Text = Resources.GetString(Resource.String.UnitMRaw);
                textUnitM5.Text = Resources.GetString(Resource.String.UnitMRaw);
                textUnitM6.Text = Resources.GetString(Resource.String.UnitMRaw);
                textUnitM7.Text = Resources.GetString(Resource.String.UnitMRaw);
                textUnitM8.Text = Resources.GetString(Resource.String.UnitMRaw);
                textUnitM9.Text = Resources.GetString(Resource.String.UnitMRaw);
            }



            // Recalculates after relabelling. When this follows the first OnCreateView, the
            // calculation runs a second time with the same inputs and produces the same text.
            Fragment03Clculations();
        }

        /// <summary>
        /// Builds the view only for a new fragment instance and otherwise returns the cached root.
        /// View lookups, handler wiring and the first calculation therefore happen once per
        /// instance.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            System.Globalization.CultureInfo customCulture;
            // The clone is a separate CultureInfo object, so editing its NumberFormat leaves the
            // es-ES instance set in OnCreate untouched. The edited clone then becomes the thread
            // culture.
            customCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;

            // The guard keeps the click handler from being attached more than once. C# events
            // would otherwise collect one handler per call.
            if (_rootView5 == null)
            {
                var prefsQuant = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                var prefsUnits = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

                // Use this to return your custom view for this Fragment
                _rootView5 = inflater.Inflate(Resource.Layout.fragment_geo05fr05, container, false);

                // linearLayout1 is the tap target. linearLayout2 and linearLayout3 are the two
                // sections it shows and hides together, kept as locals that the lambda captures.
                LinearLayout llShrink = (LinearLayout)_rootView5.FindViewById(Resource.Id.linearLayout1);
                LinearLayout llShrinked2 = (LinearLayout)_rootView5.FindViewById(Resource.Id.linearLayout2);

                LinearLayout llShrinked3 = (LinearLayout)_rootView5.FindViewById(Resource.Id.linearLayout3);


                // Every lookup is cast to TextView. An id absent from fragment_geo05fr05 gives
                // null, which fails only later when its Text is first set.
                textShrinkExpand = (TextView)_rootView5.FindViewById(Resource.Id.textShrink);

                // W rows 1 to 9. The calculation writes each one from the valueW of the same
                // number.
                textQuantW1 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW1);
                textQuantW2 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW2);
                textQuantW3 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW3);
                textQuantW4 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW4);
                textQuantW5 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW5);
                textQuantW6 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW6);
                textQuantW7 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW7);
                textQuantW8 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW8);
                textQuantW9 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantW9);

                // The total's unit and value labels are bound here alongside the rows, because
                // both the unit branches and the calculation write to them.
                textUnitWTotal = (TextView)_rootView5.FindViewById(Resource.Id.textUnitWTotal);
                textQuantWTotal = (TextView)_rootView5.FindViewById(Resource.Id.textQuantWTotal);

                // L labels, in the same row order as W, so each row reads weight, arm and moment.
                textQuantL1 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL1);
                textQuantL2 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL2);
                textQuantL3 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL3);
                textQuantL4 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL4);
                textQuantL5 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL5);
                textQuantL6 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL6);
                textQuantL7 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL7);
                textQuantL8 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL8);
                textQuantL9 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantL9);

                // M labels. Each one shows the product of its row's W and L.
                textQuantM1 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM1);
                textQuantM2 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM2);
                textQuantM3 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM3);
                textQuantM4 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM4);
                textQuantM5 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM5);
                textQuantM6 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM6);
                textQuantM7 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM7);
                textQuantM8 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM8);
                textQuantM9 = (TextView)_rootView5.FindViewById(Resource.Id.textQuantM9);

                // Unit labels are bound before the branches below so that those branches, and
                // OnResume, can set their text.
                textUnitW1 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW1);
                textUnitW2 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW2);
                textUnitW3 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW3);
                textUnitW4 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW4);
                textUnitW5 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW5);
                textUnitW6 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW6);
                textUnitW7 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW7);
                textUnitW8 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW8);
                textUnitW9 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitW9);

                textUnitL1 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL1);
                textUnitL2 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL2);
                textUnitL3 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL3);
                textUnitL4 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL4);
                textUnitL5 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL5);
                textUnitL6 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL6);
                textUnitL7 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL7);
                textUnitL8 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL8);
                textUnitL9 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitL9);

                textUnitM1 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM1);
                textUnitM2 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM2);
                textUnitM3 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM3);
                textUnitM4 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM4);
                textUnitM5 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM5);
                textUnitM6 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM6);
                textUnitM7 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM7);
                textUnitM8 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM8);
                textUnitM9 = (TextView)_rootView5.FindViewById(Resource.Id.textUnitM9);

                // Same unit selection as in OnResume, applied here so the labels already carry
                // units when the view is first returned.
                string textUnits = prefsUnits.GetString("UnitsSet", string.Empty);
                if (textUnits == "US")
                {
                    textUnitW1.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitW2.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitW3.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitW4.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitW5.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitW6.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitW7.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitW8.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitW9.Text = Resources.GetString(Resource.String.UnitWImperial);
                    textUnitWTotal.Text = Resources.GetString(Resource.String.UnitWImperial);

                    textUnitL1.Text = Resources.GetString(Resource.String.UnitLImperial);
                    textUnitL2.Text = Resources.GetString(Resource.String.UnitLImperial);
                    textUnitL3.Text = Resources.GetString(Resource.String.UnitLImperial);
                    textUnitL4.Text = Resources.GetString(Resource.String.UnitLImperial);
                    textUnitL5.Text = Resources.GetString(Resource.String.UnitLImperial);
                    textUnitL6.Text = Resources.GetString(Resource.String.UnitLImperial);
                    textUnitL7.Text = Resources.GetString(Resource.String.UnitLImperial);
                    textUnitL8.Text = Resources.GetString(Resource.String.UnitLImperial);
                    textUnitL9.Text = Resources.GetString(Resource.String.UnitLImperial);

                    textUnitM1.Text = Resources.GetString(Resource.String.UnitMImperial);
                    textUnitM2.Text = Resources.GetString(Resource.String.UnitMImperial);
                    textUnitM3.Text = Resources.GetString(Resource.String.UnitMImperial);
                    textUnitM4.Text = Resources.GetString(Resource.String.UnitMImperial);
                    textUnitM5.Text = Resources.GetString(Resource.String.UnitMImperial);
                    textUnitM6.Text = Resources.GetString(Resource.String.UnitMImperial);
                    textUnitM7.Text = Resources.GetString(Resource.String.UnitMImperial);
                    textUnitM8.Text = Resources.GetString(Resource.String.UnitMImperial);
                    textUnitM9.Text = Resources.GetString(Resource.String.UnitMImperial);

                }
                // Same SI strings as in OnResume, with UnitLSII for lengths.
                if (textUnits == "SI")
                {
                    textUnitW1.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitW2.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitW3.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitW4.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitW5.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitW6.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitW7.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitW8.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitW9.Text = Resources.GetString(Resource.String.UnitWSI);
                    textUnitWTotal.Text = Resources.GetString(Resource.String.UnitWSI);


                    textUnitL1.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL2.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL3.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL4.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL5.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL6.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL7.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL8.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL9.Text = Resources.GetString(Resource.String.UnitLSII);

                    textUnitM1.Text = Resources.GetString(Resource.String.UnitMSI);
                    textUnitM2.Text = Resources.GetString(Resource.String.UnitMSI);
                    textUnitM3.Text = Resources.GetString(Resource.String.UnitMSI);
                    textUnitM4.Text = Resources.GetString(Resource.String.UnitMSI);
                    textUnitM5.Text = Resources.GetString(Resource.String.UnitMSI);
                    textUnitM6.Text = Resources.GetString(Resource.String.UnitMSI);
                    textUnitM7.Text = Resources.GetString(Resource.String.UnitMSI);
                    textUnitM8.Text = Resources.GetString(Resource.String.UnitMSI);
                    textUnitM9.Text = Resources.GetString(Resource.String.UnitMSI);
                }
                // Same Metric strings as in OnResume, with the Raw weight and moment units.
                if (textUnits == "Metric")
                {
                    textUnitW1.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitW2.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitW3.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitW4.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitW5.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitW6.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitW7.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitW8.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitW9.Text = Resources.GetString(Resource.String.UnitWRaw);
                    textUnitWTotal.Text = Resources.GetString(Resource.String.UnitWRaw);


                    textUnitL1.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL2.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL3.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL4.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL5.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL6.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL7.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL8.Text = Resources.GetString(Resource.String.UnitLSII);
                    textUnitL9.Text = Resources.GetString(Resource.String.UnitLSII);

                    textUnitM1.Text = Resources.GetString(Resource.String.UnitMRaw);
                    textUnitM2.Text = Resources.GetString(Resource.String.UnitMRaw);
                    textUnitM3.Text = Resources.GetString(Resource.String.UnitMRaw);
                    textUnitM4.Text = Resources.GetString(Resource.String.UnitMRaw);
                    textUnitM5.Text = Resources.GetString(Resource.String.UnitMRaw);
                    textUnitM6.Text = Resources.GetString(Resource.String.UnitMRaw);
                    textUnitM7.Text = Resources.GetString(Resource.String.UnitMRaw);
                    textUnitM8.Text = Resources.GetString(Resource.String.UnitMRaw);
                    textUnitM9.Text = Resources.GetString(Resource.String.UnitMRaw);
                }



                // Only llShrinked2 is checked to decide the action, and llShrinked3 is always set
                // to the same state, so the two sections move as a pair.
                llShrink.Click += (object sender, EventArgs e) =>
               {
                   // Gone to Visible: both sections appear and the caption switches to ShrinkText.
                   if (llShrinked2.Visibility == ViewStates.Gone)
                   {
                       llShrinked2.Visibility = ViewStates.Visible;
                       llShrinked3.Visibility = ViewStates.Visible;

                       textShrinkExpand.Text = Resources.GetString(Resource.String.ShrinkText);
                   }
                   else
                   {
                       // A section in the Invisible state matches neither branch, so a tap then
                       // changes nothing.
                       if (llShrinked2.Visibility == ViewStates.Visible)
                       {
                           llShrinked2.Visibility = ViewStates.Gone;
                           llShrinked3.Visibility = ViewStates.Gone;

                           // Hiding both sections switches the caption to ExpandText, the reverse
                           // of the branch above.
                           textShrinkExpand.Text = Resources.GetString(Resource.String.ExpandText);
                       }
                   }

               };



            

                // First calculation for a new view. It fills the labels and stores results only if
                // every input is present.
                Fragment03Clculations();
            }

            // Returned on every call, whether it was just inflated or cached from an earlier call.
            return _rootView5;
        }
        /// <summary>
        /// Reads fifteen inputs, computes weights W1 to W9, arms L1 to L9 and moments M1 to M9,
        /// stores all of them as strings in "Quantities", and writes four-decimal text to the
        /// labels. It uses the label fields, so it must run only after the first OnCreateView has
        /// bound them.
        /// </summary>
        void Fragment03Clculations()
        {
            var prefsQuant = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            var prefsUnits = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // GetString returns the empty string for a missing key, and the guard below treats
            // that as a value not yet entered.
            string getLoads = prefsQuant.GetString("cantidadLoadsPoint", string.Empty);
            string getFFR = prefsQuant.GetString("cantidadloadsFFR", string.Empty);
            string getGammaC = prefsQuant.GetString("cantidadGammaC", string.Empty);
            string getGammaS = prefsQuant.GetString("cantidadGammaS", string.Empty);
            string getHt = prefsQuant.GetString("cantidadHt", string.Empty);
            string getHtt = prefsQuant.GetString("cantidadHtt", string.Empty);
            string getHts = prefsQuant.GetString("cantidadHts", string.Empty);
            string getBt = prefsQuant.GetString("cantidadBt", string.Empty);
            string getB2 = prefsQuant.GetString("cantidadB2", string.Empty);
            string getB5 = prefsQuant.GetString("cantidadB5", string.Empty);
            string getB6 = prefsQuant.GetString("cantidadB6", string.Empty);
            string getB2R = prefsQuant.GetString("cantidadB2R", string.Empty);
            string getB2L = prefsQuant.GetString("cantidadB2L", string.Empty);
            string getBeta = prefsQuant.GetString("cantidadBeta", string.Empty);
            string getLoadsSurcharge = prefsQuant.GetString("cantidadLoadsSurcharge", string.Empty);
         

            // All fifteen keys must be non-empty for anything to happen. If any one is empty,
            // nothing is stored and every label keeps its earlier text.
            if (getBeta != string.Empty && getGammaC != string.Empty && getGammaS != string.Empty && getHt != string.Empty && getHtt != string.Empty && getHts != string.Empty &&
                getBt != string.Empty && getB2 != string.Empty && getB2R != string.Empty && getB2L != string.Empty && getLoads != string.Empty && getB5 != string.Empty && getB6 != string.Empty
                && getLoadsSurcharge != string.Empty && getFFR !="")
            {
                // Parsing uses the current thread culture. A string that does not parse as a
                // number throws FormatException, which nothing in this method catches.
                double dblGammaS = System.Convert.ToDouble(getGammaS);
                double dblGammaC = System.Convert.ToDouble(getGammaC);
                double dblHt = System.Convert.ToDouble(getHt);
                double dblHtt = System.Convert.ToDouble(getHtt);
                double dblHts = System.Convert.ToDouble(getHts);
                double dblBt = System.Convert.ToDouble(getBt);
                double dblB2 = System.Convert.ToDouble(getB2);
                double dblB5 = System.Convert.ToDouble(getB5);
                double dblB6 = System.Convert.ToDouble(getB6);
                double dblB2R = System.Convert.ToDouble(getB2R);
                double dblB2L = System.Convert.ToDouble(getB2L);
                double dblBeta = System.Convert.ToDouble(getBeta);
                double dblLoads = System.Convert.ToDouble(getLoads);
                double dblFFR = System.Convert.ToDouble(getFFR);
                double dblLoadSurcharge = System.Convert.ToDouble(getLoadsSurcharge);

              

                // R = Bt − B6 − B2 − B2R − B2L is the part of Bt left after the other strips, and
                // W1 is R × Hts × GammaS. Example: Bt=3, B6=0.5, B2=0.4, B2R=0.3, B2L=0.3, Hts=2,
                // GammaS=18 gives R=1.5 and W1=1.5×2×18=54. If the strips exceed Bt, R and W1 go
                // negative.
                double valueW1 = (dblBt - dblB6 - dblB2 - dblB2R - dblB2L) * dblHts * dblGammaS;
                // A triangle with base B2L×Hts/Ht and height Hts. With the example values and
                // Ht=2.5, the base is 0.24 and W2=0.24×2×18/2=4.32. Ht=0 makes this infinite or
                // NaN instead of throwing an exception.
                double valueW2 = dblB2L * dblHts / dblHt * dblHts * dblGammaS / 2;
                // W3, W5 and W6 are halved products of width and Ht (triangles), while W4 and W7
                // are full rectangles. W3 to W5 use GammaC; W6 and W7 use GammaS.
                double valueW3 = dblB2L * dblHt * dblGammaC / 2;
                double valueW4 = dblB2 * dblHt * dblGammaC;
                double valueW5 = dblB2R * dblHt * dblGammaC / 2;
                double valueW6 = dblB2R * dblHt * dblGammaS / 2;
                double valueW7 = dblB6 * dblHt * dblGammaS;
                // Beta is taken in degrees, and dividing by 57.2958, the number of degrees per
                // radian, converts it for Math.Tan. The triangle has base B6+B2R and height
                // tan(Beta)×(B6+B2R). With B6+B2R=0.8, Beta=45 and GammaS=18, tan is about 1, so
                // W8≈0.8×0.8×18/2=5.76.
                double valueW8 = (dblB6 + dblB2R) * (System.Math.Tan(dblBeta / 57.2958) * (dblB6 + dblB2R)) * dblGammaS / 2;
                // W9 spans the full width Bt with height Htt and uses GammaC.
                double valueW9 = dblBt * dblHtt * dblGammaC;
                // A plain sum of the nine parts, so any negative part lowers the total.
                double valueWTotal = valueW1 + valueW2 + valueW3 + valueW4 + valueW5 + valueW6 + valueW7 + valueW8 + valueW9;

                // All arms are measured from the edge where strip R starts, with the strips in the
                // order R, B2L, B2, B2R, B6, whose widths add up to Bt. L1=R/2 is the middle of
                // the first rectangle: 0.75 in the example.
                double valueL1 = (dblBt - dblB6 - dblB2 - dblB2R - dblB2L) / 2;
                // Places the W2 triangle's centroid a third of its base 0.24 past R: 1.5+0.08=1.58
                // in the example. It divides by Ht like W2 does.
                double valueL2 = dblBt - dblB6 - dblB2 - dblB2R - dblB2L + dblB2L * dblHts / dblHt / 3;
                // Two thirds across B2L past R: 1.5+0.2=1.7 in the example.
                double valueL3 = dblBt - dblB6 - dblB2 - dblB2R - dblB2L + 2 * dblB2L / 3;
                // Each later arm adds the full widths of the strips before it. L4=1.5+0.3+0.2=2.0
                // is the middle of B2.
                double valueL4 = dblBt - dblB6 - dblB2 - dblB2R - dblB2L + dblB2L + dblB2 / 2;
                // L5 and L6 sit one third and two thirds across B2R, at 2.3 and 2.4 in the
                // example.
                double valueL5 = dblBt - dblB6 - dblB2 - dblB2R - dblB2L + dblB2L + dblB2 + dblB2R / 3;
                double valueL6 = dblBt - dblB6 - dblB2 - dblB2R - dblB2L + dblB2L + dblB2 + 2 * dblB2R / 3;
                // Simplifies to Bt − B6/2, the middle of the last strip: 3 − 0.25 = 2.75.
                double valueL7 = dblBt - dblB6 - dblB2 - dblB2R - dblB2L + dblB2L + dblB2 + dblB2R + dblB6 / 2;
                // L8 takes two thirds of the width B6 + B2R that W8 uses, from the start of the B2R strip.
                double valueL8 = dblBt - dblB6 - dblB2 - dblB2R - dblB2L + dblB2L + dblB2 + 2 * (dblB6 + dblB2R) / 3;
                // W9 covers all of Bt, so its arm is the midpoint: 1.5 in the example.
                double valueL9 = dblBt / 2;

                // Each moment is W times L for the same row. M1=54×0.75=40.5 in the example.
                double valueM1 = valueW1 * valueL1;
                double valueM2 = valueW2 * valueL2;
                double valueM3 = valueW3 * valueL3;
                double valueM4 = valueW4 * valueL4;
                double valueM5 = valueW5 * valueL5;

                // M8 pairs the Beta-dependent W8 with L8. In the example that is
                // 5.76×2.7333≈15.744.
                double valueM6 = valueW6 * valueL6;
                double valueM7 = valueW7 * valueL7;
                double valueM8 = valueW8 * valueL8;
                double valueM9 = valueW9 * valueL9;

                // One editor collects all 28 keys so they reach the preferences in a single batch.
                var prefEdit = prefsQuant.Edit();

                // Rows are stored with plain ToString at full precision in the current culture, so
                // a reader using the same culture can parse them back exactly.
                prefEdit.PutString("cantidadW1", valueW1.ToString());
                prefEdit.PutString("cantidadW2", valueW2.ToString());
                prefEdit.PutString("cantidadW3", valueW3.ToString());
                prefEdit.PutString("cantidadW4", valueW4.ToString());
                prefEdit.PutString("cantidadW5", valueW5.ToString());
                prefEdit.PutString("cantidadW6", valueW6.ToString());
                prefEdit.PutString("cantidadW7", valueW7.ToString());
                prefEdit.PutString("cantidadW8", valueW8.ToString());
                prefEdit.PutString("cantidadW9", valueW9.ToString());
                // Only the total is stored already rounded with '#.####'. It has at most four
                // decimals and is an empty string when the sum is exactly zero.
                prefEdit.PutString("cantidadWTotal", valueWTotal.ToString("#.####"));

                // Arms are stored unrounded, like the weights.
                prefEdit.PutString("cantidadL1", valueL1.ToString());
                prefEdit.PutString("cantidadL2", valueL2.ToString());
                prefEdit.PutString("cantidadL3", valueL3.ToString());
                prefEdit.PutString("cantidadL4", valueL4.ToString());
                prefEdit.PutString("cantidadL5", valueL5.ToString());
                prefEdit.PutString("cantidadL6", valueL6.ToString());
                prefEdit.PutString("cantidadL7", valueL7.ToString());
                prefEdit.PutString("cantidadL8", valueL8.ToString());
                prefEdit.PutString("cantidadL9", valueL9.ToString());

                // Moments are stored unrounded and are computed from the unrounded W and L values,
                // not from the four-decimal text shown.
                prefEdit.PutString("cantidadM1", valueM1.ToString());
                prefEdit.PutString("cantidadM2", valueM2.ToString());
                prefEdit.PutString("cantidadM3", valueM3.ToString());
                prefEdit.PutString("cantidadM4", valueM4.ToString());
                prefEdit.PutString("cantidadM5", valueM5.ToString());
                prefEdit.PutString("cantidadM6", valueM6.ToString());
                prefEdit.PutString("cantidadM7", valueM7.ToString());
                prefEdit.PutString("cantidadM8", valueM8.ToString());
                prefEdit.PutString("cantidadM9", valueM9.ToString());

                // Apply updates the in-memory preferences at once and writes to disk in the
                // background, so a GetString that follows already sees the new values.
                prefEdit.Apply();


                // '#.####' rounds to at most four decimals and drops trailing zeros and the
                // leading zero. For example, 0.75 shows as ".75", 54 as "54" and 2.73333 as
                // "2.7333". An exact 0 formats as an empty string, which the checks below replace.
                textQuantW1.Text = valueW1.ToString("#.####");
                textQuantW2.Text = valueW2.ToString("#.####");
                textQuantW3.Text = valueW3.ToString("#.####");
                textQuantW4.Text = valueW4.ToString("#.####");
                textQuantW5.Text = valueW5.ToString("#.####");
                textQuantW6.Text = valueW6.ToString("#.####");
                textQuantW7.Text = valueW7.ToString("#.####");
                textQuantW8.Text = valueW8.ToString("#.####");
                textQuantW9.Text = valueW9.ToString("#.####");
                textQuantWTotal.Text = valueWTotal.ToString("#.####");

                // The L labels use the same format, so an arm below 1 also loses its leading zero.
                textQuantL1.Text = valueL1.ToString("#.####");
                textQuantL2.Text = valueL2.ToString("#.####");
                textQuantL3.Text = valueL3.ToString("#.####");
                textQuantL4.Text = valueL4.ToString("#.####");
                textQuantL5.Text = valueL5.ToString("#.####");
                textQuantL6.Text = valueL6.ToString("#.####");
                textQuantL7.Text = valueL7.ToString("#.####");
                textQuantL8.Text = valueL8.ToString("#.####");
                textQuantL9.Text = valueL9.ToString("#.####");

                // The M labels use the same format and show the rounded product, not the product
                // of the two rounded labels.
                textQuantM1.Text = valueM1.ToString("#.####");
                textQuantM2.Text = valueM2.ToString("#.####");
                textQuantM3.Text = valueM3.ToString("#.####");
                textQuantM4.Text = valueM4.ToString("#.####");
                textQuantM5.Text = valueM5.ToString("#.####");
                textQuantM6.Text = valueM6.ToString("#.####");
                textQuantM7.Text = valueM7.ToString("#.####");
                textQuantM8.Text = valueM8.ToString("#.####");
                textQuantM9.Text = valueM9.ToString("#.####");

                // Replaces the empty text of an exact zero with "0.00". double.ToString never
                // returns null or an empty string, so only the test against "0" decides. A nonzero
                // value that rounds away at four places is not matched, and its label stays empty.
                if (valueW1.ToString() != null && valueW1.ToString() != "" && valueW1.ToString() == "0")
                {
                    textQuantW1.Text = "0.00";
                }
                if (valueW2.ToString() != null && valueW2.ToString() != "" && valueW2.ToString() == "0")
                {
                    textQuantW2.Text = "0.00";
                }
                if (valueW3.ToString() != null && valueW3.ToString() != "" && valueW3.ToString() == "0")
                {
                    textQuantW3.Text = "0.00";
                }
                if (valueW4.ToString() != null && valueW4.ToString() != "" && valueW4.ToString() == "0")
                {
                    textQuantW4.Text = "0.00";
                }
                if (valueW5.ToString() != null && valueW5.ToString() != "" && valueW5.ToString() == "0")
                {
                    textQuantW5.Text = "0.00";
                }
                if (valueW6.ToString() != null && valueW6.ToString() != "" && valueW6.ToString() == "0")
                {
                    textQuantW6.Text = "0.00";
                }
                if (valueW7.ToString() != null && valueW7.ToString() != "" && valueW7.ToString() == "0")
                {
                    textQuantW7.Text = "0.00";
                }
                if (valueW8.ToString() != null && valueW8.ToString() != "" && valueW8.ToString() == "0")
                {
                    textQuantW8.Text = "0.00";
                }
                if (valueW9.ToString() != null && valueW9.ToString() != "" && valueW9.ToString() == "0")
                {
                    textQuantW9.Text = "0.00";
                }
               
                // Same exact-zero replacement for the L column, row by row.
                if (valueL1.ToString() != null && valueL1.ToString() != "" && valueL1.ToString() == "0")
                {
                    textQuantL1.Text = "0.00";
                }
                if (valueL2.ToString() != null && valueL2.ToString() != "" && valueL2.ToString() == "0")
                {
                    textQuantL2.Text = "0.00";
                }
                if (valueL3.ToString() != null && valueL3.ToString() != "" && valueL3.ToString() == "0")
                {
                    textQuantL3.Text = "0.00";
                }
                if (valueL4.ToString() != null && valueL4.ToString() != "" && valueL4.ToString() == "0")
                {
                    textQuantL4.Text = "0.00";
                }
                if (valueL5.ToString() != null && valueL5.ToString() != "" && valueL5.ToString() == "0")
                {
                    textQuantL5.Text = "0.00";
                }
                if (valueL6.ToString() != null && valueL6.ToString() != "" && valueL6.ToString() == "0")
                {
                    textQuantL6.Text = "0.00";
                }
                if (valueL7.ToString() != null && valueL7.ToString() != "" && valueL7.ToString() == "0")
                {
                    textQuantL7.Text = "0.00";
                }
                if (valueL8.ToString() != null && valueL8.ToString() != "" && valueL8.ToString() == "0")
                {
                    textQuantL8.Text = "0.00";
                }
                if (valueL9.ToString() != null && valueL9.ToString() != "" && valueL9.ToString() == "0")
                {
                    textQuantL9.Text = "0.00";
                }
                // Same exact-zero replacement for the M column, each row decided by its own "0"
                // test.
                if (valueM1.ToString() != null && valueM1.ToString() != "" && valueM1.ToString() == "0")
                {
                    textQuantM1.Text = "0.00";
                }
                if (valueM2.ToString() != null && valueM1.ToString() != "" && valueM2.ToString() == "0")
                {
                    textQuantM2.Text = "0.00";
                }
                if (valueM3.ToString() != null && valueM1.ToString() != "" && valueM3.ToString() == "0")
                {
                    textQuantM3.Text = "0.00";
                }
                if (valueM4.ToString() != null && valueM1.ToString() != "" && valueM4.ToString() == "0")
                {
                    textQuantM4.Text = "0.00";
                }
                if (valueM5.ToString() != null && valueM1.ToString() != "" && valueM5.ToString() == "0")
                {
                    textQuantM5.Text = "0.00";
                }
                if (valueM6.ToString() != null && valueM1.ToString() != "" && valueM6.ToString() == "0")
                {
                    textQuantM6.Text = "0.00";
                }
                if (valueM7.ToString() != null && valueM1.ToString() != "" && valueM7.ToString() == "0")
                {
                    textQuantM7.Text = "0.00";
                }
                if (valueM8.ToString() != null && valueM1.ToString() != "" && valueM8.ToString() == "0")
                {
                    textQuantM8.Text = "0.00";
                }
                if (valueM9.ToString() != null && valueM1.ToString() != "" && valueM9.ToString() == "0")
                {
                    textQuantM9.Text = "0.00";
                }
              
            }
        }

        /// <summary>
        /// Makes a view blink by starting an alpha animation on it that fades it in and out
        /// repeatedly.
        /// </summary>
        void OnTwinkle(View v) {
            // Alpha runs from fully transparent to fully opaque.
            Animation anim = new AlphaAnimation(0.0f, 1.0f);
            // Each pass lasts 400 ms, after a 20 ms start offset.
            anim.Duration = 400;
            anim.StartOffset = 20;
            // Reverse makes every other repeat run from 1 back to 0, so the view fades out and in
            // instead of jumping back to transparent.
            anim.RepeatMode = RepeatMode.Reverse;
            // Animation.Infinite repeats the fade until the animation is cleared or replaced on
            // the view.
            anim.RepeatCount = Animation.Infinite;
            v.StartAnimation(anim);
        }
    }
}
