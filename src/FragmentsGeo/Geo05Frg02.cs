/*
 * Shows the foundation dimensions of a retaining structure as one screen, reading every value from
 * the "Quantities" shared preferences and every unit label from the "Units" preferences.
 * OnCreateView inflates and caches the layout once, looks up its views, fills them through
 * Fragment02Clculations and then wires each row to open its own dialog fragment, or to show a
 * toast when the values it depends on are still empty. OnResume calls Fragment02Clculations again,
 * so the labels follow whatever is stored at that moment. The only shared state is the preferences
 * store and the cached views, so the lookups must finish before Fragment02Clculations first runs.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, View.IOnClickListener, ITextWatcher
    {
        /// <summary>
        /// Cached root view: it is built only on the first OnCreateView call and returned as-is on
        /// later calls, so views and click handlers are set up exactly once per fragment instance.
        /// </summary>
        View _rootView2;

        //Block 01_Concrete
        TextView textUnitHt, textUnitBt,
                 textUnitB2, textUnitB2R, textUnitB2L, textUnitB3, textUnitB4,
                 textUnitB5, textUnitB6, textUnitHk, textUnitHk1, textUnitHk2, textUnitHtt,
                 textQtyHt, textQtyBt, textQtyB2, textQtyB3, textQtyB5, textQtyB6,
                 textQtyB2R, textQtyB2L, textQtyHk, textQtyShearKeyYes, textQtyHtt, textQtyTita,
                 concreteSiteCast, textGammaCF, textUnitGammaCF;

        /// <summary>
        /// Warning icons beside each value; Fragment02Clculations switches one to the WarningG
        /// drawable once its value has been stored. The image* views show the drawing for each
        /// dimension.
        /// </summary>
        ImageView imgWarnHt, imgWarnBt, imgWarnB2, imgWarnB3, imgWarnB5, imgWarnB6, imgWarnB2R, imgWarnB2L, imgWarnHk, imgWarnHtt, imgWarnTita, imageCast, imgWarnGammaC,
                  imageB2, imageB2L, imageB2R, imageB6, imageHt, imageHtt, imageBt, imageTita;

        /// <summary>
        /// Tappable rows, one per dimension; their Click handlers in OnCreateView open the matching
        /// dialog.
        /// </summary>
        LinearLayout llFoundationHt, llFoundationHtt, llFoundationHk, llFoundationBt, llFoundationB2,
                     llFoundationB3, llFoundationB5, llFoundationB6, llFoundationB2R, llFoundationB2L, llFoundationTita,
                     llCastType, llFootingGammaC, llShearKeyYes, llShearKey;

        /// <summary>
        /// Mirrors whether the shear-key section applies: Fragment02Clculations turns it on when
        /// any of B3, B5 or Hk is not "0".
        /// </summary>
        Switch switchShearKey;
        double dblVariable;

        public override void OnResume()
        {
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            // The base call runs first; Fragment02Clculations then rereads the preferences so each
            // resume refreshes the shown values, unit labels and shear-key state.
            base.OnResume();
            Fragment02Clculations();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The current culture is cloned because the thread's culture object may be read-only,
            // and only the copy's decimal separator is changed. With a culture that writes 2.5 as
            // "2,5", numbers formatted on this thread afterwards come out as "2.5".
            CultureInfo pointCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            pointCulture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = pointCulture;

            // On a repeat call the cached view is returned without new lookups, so handlers are
            // not attached a second time.
            if (_rootView2 == null)
            {
                // attachToRoot is false because the fragment framework adds the returned view to
                // the container itself.
                _rootView2 = inflater.Inflate(Resource.Layout.Geo05Frg02, container, false);

                //Get the units before creating the view
                ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
                // Read once here and captured by the Tita and B2R click handlers, so those
                // handlers keep the theory stored when the view was first built.
                string designTheory = QuantitiesPreferences.GetString("DesignTheory", string.Empty);

                switchShearKey = (Switch)_rootView2.FindViewById(Resource.Id.switchShearKey);
                llFoundationHt = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationHt);
                llFoundationHtt = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationHtt);
                llFoundationHk = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationHk);
                llFoundationBt = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationBt);
                llFoundationB2 = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationB2);
                llFoundationB3 = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationB3);
                llShearKeyYes = (LinearLayout)_rootView2.FindViewById(Resource.Id.llShearKeyYes);
                llShearKey = (LinearLayout)_rootView2.FindViewById(Resource.Id.llShearKey);
                llFoundationB5 = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationB5);
                llFoundationB6 = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationB6);
                llFoundationB2R = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationB2R);
                llFoundationB2L = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationB2L);
                llFoundationTita = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFoundationTita);
                llFootingGammaC = (LinearLayout)_rootView2.FindViewById(Resource.Id.llFootingGammaC);


                // Unit labels; Fragment02Clculations writes foot or meter text into these
                // according to the stored units set.
                textUnitHt = _rootView2.FindViewById<TextView>(Resource.Id.textUnitHt);
                textUnitBt = _rootView2.FindViewById<TextView>(Resource.Id.textUnitBt);
                textUnitB2 = _rootView2.FindViewById<TextView>(Resource.Id.textUnitB2);
                textUnitB2R = _rootView2.FindViewById<TextView>(Resource.Id.textUnitB2R);
                textUnitB2L = _rootView2.FindViewById<TextView>(Resource.Id.textUnitB2L);
                textUnitB3 = _rootView2.FindViewById<TextView>(Resource.Id.textUnitB3);
                textUnitB5 = _rootView2.FindViewById<TextView>(Resource.Id.textUnitB5);
                textUnitB6 = _rootView2.FindViewById<TextView>(Resource.Id.textUnitB6);
                textUnitHk = _rootView2.FindViewById<TextView>(Resource.Id.textUnitHk);
                textUnitHtt = _rootView2.FindViewById<TextView>(Resource.Id.textUnitHtt);
                textGammaCF = (TextView)_rootView2.FindViewById(Resource.Id.textGammaCF);
                textUnitGammaCF = (TextView)_rootView2.FindViewById(Resource.Id.textUnitGammaCF);
                //Images
                imageBt = (ImageView)_rootView2.FindViewById(Resource.Id.imageBt);
                imageHt = (ImageView)_rootView2.FindViewById(Resource.Id.imageHt);
                imageHtt = (ImageView)_rootView2.FindViewById(Resource.Id.imageHtt);
                imageTita = (ImageView)_rootView2.FindViewById(Resource.Id.imageTita);
                imageB2 = (ImageView)_rootView2.FindViewById(Resource.Id.imageB2);
                imageB6 = (ImageView)_rootView2.FindViewById(Resource.Id.imageB6);
                imageB2L = (ImageView)_rootView2.FindViewById(Resource.Id.imageB2L);
                imageB2R = (ImageView)_rootView2.FindViewById(Resource.Id.imageB2R);
                //Images
                imgWarnHt = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnHt);
                imgWarnBt = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnBt);
                imgWarnB2 = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnB2);
                imgWarnB3 = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnB3);
                imgWarnB5 = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnB5);
                imgWarnB6 = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnB6);
                imgWarnB2R = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnB2R);
                imgWarnB2L = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnB2L);
                imgWarnHk = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnHk);
                imgWarnHtt = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnHtt);
                imgWarnTita = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnTita);
                imgWarnGammaC = (ImageView)_rootView2.FindViewById(Resource.Id.imgWarnGammaC);
                //QTY
                textQtyHt = (TextView)_rootView2.FindViewById(Resource.Id.textQtyHt);
                textQtyBt = (TextView)_rootView2.FindViewById(Resource.Id.textQtyBt);
                textQtyB2 = (TextView)_rootView2.FindViewById(Resource.Id.textQtyB2);
                textQtyB3 = (TextView)_rootView2.FindViewById(Resource.Id.textQtyB3);
                textQtyB5 = (TextView)_rootView2.FindViewById(Resource.Id.textQtyB5);
                textQtyB6 = (TextView)_rootView2.FindViewById(Resource.Id.textQtyB6);
                textQtyB2R = (TextView)_rootView2.FindViewById(Resource.Id.textQtyB2R);
                textQtyB2L = (TextView)_rootView2.FindViewById(Resource.Id.textQtyB2L);
                textQtyHk = (TextView)_rootView2.FindViewById(Resource.Id.textQtyHk);
                textQtyHtt = (TextView)_rootView2.FindViewById(Resource.Id.textQtyHtt);
                textQtyTita = (TextView)_rootView2.FindViewById(Resource.Id.textQtyTita);
                textQtyShearKeyYes = (TextView)_rootView2.FindViewById(Resource.Id.textQtyShearKeyYes);
                // Must come after all the lookups above, since it writes to these text views,
                // images, the switch and llShearKey; it does not touch concreteSiteCast, imageCast
                // or llCastType, which are looked up below.
                Fragment02Clculations();

                concreteSiteCast = (TextView)_rootView2.FindViewById(Resource.Id.concreteSiteCastT);
                imageCast = (ImageView)_rootView2.FindViewById(Resource.Id.imageCast);
                llCastType = (LinearLayout)_rootView2.FindViewById(Resource.Id.llCastType);
                llCastType.Click += (e, m) =>
                {
                    // Toggles between precast and in-place. The displayed text is compared with
                    // the localized strings and also with the literal keys, while the preferences
                    // always receive the key "Precast" or "InPlace", so the stored value does not
                    // depend on the display language. If the text matches neither form, the tap
                    // changes nothing.
                    if (concreteSiteCast.Text == Resources.GetString(Resource.String.InPlace) || concreteSiteCast.Text == "Precast")
                    {
                        imageCast.SetImageResource(Resource.Drawable.Cast1);//Precast
                        ISharedPreferencesEditor editorCast = QuantitiesPreferences.Edit();//Get and modify SharePreferences
                        editorCast.PutString("concreteCast", "Precast");
                        // Apply updates the in-memory preferences at once and writes to disk in
                        // the background, so a later GetString already sees the new value.
                        editorCast.Apply();
                        concreteSiteCast.Text = Resources.GetString(Resource.String.Precast);
                    }
                    else if (concreteSiteCast.Text == Resources.GetString(Resource.String.Precast) || concreteSiteCast.Text == "InPlace")
                    {
                        imageCast.SetImageResource(Resource.Drawable.Cast2);//InPlace
                        ISharedPreferencesEditor editorCast = QuantitiesPreferences.Edit();//Get and modify SharePreferences
                        editorCast.PutString("concreteCast", "InPlace");
                        editorCast.Apply();
                        concreteSiteCast.Text = Resources.GetString(Resource.String.InPlace);
                    }
                };

                llFootingGammaC.Click += (e, m) =>
                {
                    // Each tap creates a new dialog instance and shows it under the row's tag;
                    // Show adds the dialog through the transaction and commits it.
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    Geo05Frg02.QuantityGammaC quantityGammaC = new QuantityGammaC();
                    quantityGammaC.Show(transaction, "llFootingGammaC");
                };
                llFoundationHt.Click += (e, m) =>
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    Geo05Frg02.QuantityHt quantityHt = new QuantityHt();
                    quantityHt.Show(transaction, "llFoundationHt");
                };
                llFoundationHtt.Click += (e, m) =>
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    Geo05Frg02.QuantityHtt quantityHtt = new QuantityHtt();
                    quantityHtt.Show(transaction, "llFoundationHtt");
                };
                llFoundationB2.Click += (e, m) =>
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    Geo05Frg02.QuantityB2 quantityB2 = new QuantityB2();
                    quantityB2.Show(transaction, "llFoundationB2");
                };
                llFoundationBt.Click += (e, m) =>
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    Geo05Frg02.QuantityBt quantityBt = new QuantityBt();
                    quantityBt.Show(transaction, "llFoundationBt");
                };

                llShearKeyYes.Click += (e, m) =>
                {
                    // Forwards a tap on the row to the switch: PerformClick toggles the switch and
                    // runs its Click handler, so the toast below appears either way.
                    switchShearKey.PerformClick();
                };
                switchShearKey.Click += (e, m) =>
                {
                    Toast toastSwitch = Toast.MakeText(Activity, Resources.GetString(Resource.String.SwitchSavedValues), ToastLength.Long);
                    toastSwitch.Show();
                };

                //Open the dialog
                llFoundationHk.Click += (e, m) =>
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    Geo05Frg02.QuantityHk quantityHk = new QuantityHk();
                    quantityHk.Show(transaction, "llFoundationHk");
                };
                llFoundationB3.Click += (e, m) =>
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    Geo05Frg02.QuantityB3 quantityB3 = new QuantityB3();
                    quantityB3.Show(transaction, "llFoundationB3");
                };
                llFoundationB5.Click += (e, m) =>
                {
                    // Read at click time, so B5 can be edited only once both Bt and B3 hold
                    // non-empty stored values. Otherwise the BtB3 message is shown and no dialog
                    // opens.
                    string BtData = QuantitiesPreferences.GetString("cantidadBt", string.Empty);
                    string B3Data = QuantitiesPreferences.GetString("cantidadB3", string.Empty);

                    if (BtData != "" && B3Data != "")
                    {
                        Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                        Geo05Frg02.QuantityB5 quantityB5 = new QuantityB5();
                        quantityB5.Show(transaction, "llFoundationB5");
                    }
                    else
                    {
                        Toast toastB2R = Toast.MakeText(Activity, Resource.String.BtB3, ToastLength.Long);
                        toastB2R.Show();
                    }

                };
                llFoundationTita.Click += (e, m) =>
                {

                    // The Tita dialog opens only under the Coulomb theory. Rankine shows the
                    // ToastTita message instead, and any other value, including an empty one,
                    // makes the tap do nothing.
                    if (designTheory != "" && designTheory == "CoulombDesignTheory")
                    {
                        Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                        Geo05Frg02.QuantityTita quantityTita = new QuantityTita();
                        quantityTita.Show(transaction, "llFoundationTita");
                    }
                    if (designTheory != "" && designTheory == "RankineDesignTheory")
                    {
                        Toast toastTita = Toast.MakeText(Activity, Resource.String.ToastTita, ToastLength.Long);
                        toastTita.Show();
                    }
                };

                llFoundationB6.Click += (e, m) =>
                {
                    // B6 needs four stored values: Bt, B2, B2R and B2L. If any is empty, the BtB2
                    // message is shown instead of the dialog.
                    string BtData = QuantitiesPreferences.GetString("cantidadBt", string.Empty);
                    string TwoData = QuantitiesPreferences.GetString("cantidadB2", string.Empty);
                    string TwoRData = QuantitiesPreferences.GetString("cantidadB2R", string.Empty);
                    string TwoLData = QuantitiesPreferences.GetString("cantidadB2L", string.Empty);

                    if (BtData != "" && TwoRData != "" && TwoData != "" && TwoLData != "")
                    {
                        Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                        Geo05Frg02.QuantityB6 quantityB6 = new QuantityB6();
                        quantityB6.Show(transaction, "llFoundationB6");
                    }
                    else
                    {
                        Toast toastB2R = Toast.MakeText(Activity, Resource.String.BtB2, ToastLength.Long);
                        toastB2R.Show();
                    }

                };
                llFoundationB2R.Click += (e, m) =>
                {
                    // Same rule as Tita: only Coulomb opens the B2R dialog, Rankine shows the B2R
                    // message, and any other stored theory ignores the tap.
                    if (designTheory != "" && designTheory == "CoulombDesignTheory")
                    {
                        Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                        Geo05Frg02.QuantityB2R quantityB2R = new QuantityB2R();
                        quantityB2R.Show(transaction, "llFoundationB2R");
                    }
                    if (designTheory != "" && designTheory == "RankineDesignTheory")
                    {
                        Toast toastB2R = Toast.MakeText(Activity, Resource.String.B2R, ToastLength.Long);
                        toastB2R.Show();
                    }

                };
                llFoundationB2L.Click += (e, m) =>
                {
                    Android.Support.V4.App.FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
                    Geo05Frg02.QuantityB2L quantityB2L = new QuantityB2L();
                    quantityB2L.Show(transaction, "llFoundationB2L");
                };

            }
            return _rootView2;
        }
        /// <summary>
        /// Rebuilds the screen from the preferences in three steps: shear-key visibility, unit
        /// labels, then the stored values with their warning icons. Each value is shown exactly as
        /// the string saved in preferences, with no parsing, so the text matches what the dialogs
        /// stored.
        /// </summary>
        private void Fragment02Clculations()
        {
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            string quantityHt = QuantitiesPreferences.GetString("cantidadHt", string.Empty);
            string quantityBt = QuantitiesPreferences.GetString("cantidadBt", string.Empty);
            string quantityB2 = QuantitiesPreferences.GetString("cantidadB2", string.Empty);
            string quantityB3 = QuantitiesPreferences.GetString("cantidadB3", string.Empty);
            string quantityB5 = QuantitiesPreferences.GetString("cantidadB5", string.Empty);
            string quantityB6 = QuantitiesPreferences.GetString("cantidadB6", string.Empty);
            string quantityHtt = QuantitiesPreferences.GetString("cantidadHtt", string.Empty);
            string quantityTita = QuantitiesPreferences.GetString("cantidadTita", string.Empty);
            string quantityB2R = QuantitiesPreferences.GetString("cantidadB2R", string.Empty);
            string quantityB2L = QuantitiesPreferences.GetString("cantidadB2L", string.Empty);
            string quantityHk = QuantitiesPreferences.GetString("cantidadHk", string.Empty);

            // In effect the block runs only when the stored B3 is non-empty; B5 and Hk may still
            // be empty inside it.
            if (quantityB3 != "" && quantityB3 != "" && quantityB3 != "")
            {
                // Hides the shear-key section only when all three stored values are exactly "0".
                if (quantityB3 == "0" && quantityB5 == "0" && quantityHk == "0")
                {
                    llShearKey.Visibility = ViewStates.Gone;
                    switchShearKey.Checked = false;
                }

                // An empty string is not "0", so B3 = "0", B5 = "" and Hk = "0" takes this branch:
                // the section is shown, the switch is turned on and every dimension image is
                // switched to its B1 drawing.
                if (quantityB3 != "0" || quantityB5 != "0" || quantityHk != "0")
                {
                    llShearKey.Visibility = ViewStates.Visible;
                    switchShearKey.Checked = true;

                    imageBt.SetImageResource(Resource.Drawable.B1Bt);//BT
                    imageHt.SetImageResource(Resource.Drawable.B1Ht);//HT
                    imageHtt.SetImageResource(Resource.Drawable.B1Htt);//HTT
                    imageTita.SetImageResource(Resource.Drawable.B1Tita);//TITA
                    imageB2.SetImageResource(Resource.Drawable.B1B2);//B2
                    imageB6.SetImageResource(Resource.Drawable.B1B6);//B6
                    imageB2L.SetImageResource(Resource.Drawable.B1B2L);//B2L
                    imageB2R.SetImageResource(Resource.Drawable.B1B2R);//B2R
                }
            }

            //Units
            string unitsUnitsSetData = UnitsPreferences.GetString("UnitsSet", string.Empty);
            // Only "US", "SI" and "Metric" change the labels. Any other value, including an empty
            // one, leaves the text from the layout or from an earlier run. US gives feet and the
            // PcfUnits weight label; SI and Metric both give meters but differ in the weight
            // label.
            if (unitsUnitsSetData == "US")
            {
                textUnitHt.Text = Resources.GetString(Resource.String.Foot);
                textUnitBt.Text = Resources.GetString(Resource.String.Foot);
                textUnitB2.Text = Resources.GetString(Resource.String.Foot);
                textUnitB2R.Text = Resources.GetString(Resource.String.Foot);
                textUnitB2L.Text = Resources.GetString(Resource.String.Foot);
                textUnitB3.Text = Resources.GetString(Resource.String.Foot);
                textUnitB5.Text = Resources.GetString(Resource.String.Foot);
                textUnitB6.Text = Resources.GetString(Resource.String.Foot);
                textUnitHtt.Text = Resources.GetString(Resource.String.Foot);
                textUnitHk.Text = Resources.GetString(Resource.String.Foot);
                textUnitGammaCF.Text = Resources.GetString(Resource.String.PcfUnits);
            }
            if (unitsUnitsSetData == "SI")
            {
                textUnitHt.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitBt.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB2.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB2R.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB2L.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB3.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB5.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB6.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitHtt.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitHk.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitGammaCF.Text = Resources.GetString(Resource.String.KnMetros2);
            }
            if (unitsUnitsSetData == "Metric")
            {
                textUnitHt.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitBt.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB2.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB2R.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB2L.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB3.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB5.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitB6.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitHtt.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitHk.Text = Resources.GetString(Resource.String.Units_Meter);
                textUnitGammaCF.Text = Resources.GetString(Resource.String.KnMetros);
            }
            // Unit weight of the concrete, shown in textGammaCF rather than in a textQty view.
            string quantityGammaC = QuantitiesPreferences.GetString("cantidadGammaC", string.Empty);

            //Cuando se abre de nuevo la app los valores de Save shared preferences quedan asociados a las view 
            if (quantityHt != "") { textQtyHt.Text = quantityHt; imgWarnHt.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityBt != "") { textQtyBt.Text = quantityBt; imgWarnBt.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityB2 != "") { textQtyB2.Text = quantityB2; imgWarnB2.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityB3 != "") { textQtyB3.Text = quantityB3; imgWarnB3.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityB5 != "") { textQtyB5.Text = quantityB5; imgWarnB5.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityB6 != "") { textQtyB6.Text = quantityB6; imgWarnB6.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityHtt != "") { textQtyHtt.Text = quantityHtt; imgWarnHtt.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityTita != "") { textQtyTita.Text = quantityTita; imgWarnTita.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityB2R != "") { textQtyB2R.Text = quantityB2R; imgWarnB2R.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityB2L != "") { textQtyB2L.Text = quantityB2L; imgWarnB2L.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityHk != "") { textQtyHk.Text = quantityHk; imgWarnHk.SetImageResource(Resource.Drawable.WarningG); }
            if (quantityGammaC != "") { textGammaCF.Text = quantityGammaC; imgWarnGammaC.SetImageResource(Resource.Drawable.WarningG); }
        }


        /// <summary>
        /// Empty body for the View.IOnClickListener interface; the taps in this file are handled by
        /// the lambdas attached in OnCreateView.
        /// </summary>
        public void OnClick(View v)
        {
        }

        /// <summary>
        /// Makes a view blink: alpha goes from 0 to 1 over 400 ms after a 20 ms start offset, then
        /// plays in reverse, repeating without end until the animation is cleared.
        /// </summary>
        private void OnTwinkle(View v)
        {
            Animation anim = new AlphaAnimation(0.0f, 1.0f); ;
            anim.Duration = 400; //You can manage the time of the blink with this parameter
            anim.StartOffset = 20;
            anim.RepeatMode = RepeatMode.Reverse;
            anim.RepeatCount = Animation.Infinite;
            v.StartAnimation(anim);
        }


        /// <summary>
        /// The three ITextWatcher members have empty bodies, so typing triggers nothing here.
        /// </summary>
        public void AfterTextChanged(Android.Text.IEditable s)
        {

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
        }

        public partial class QuantityGammaC : Android.Support.V4.App.DialogFragment, View.IOnClickListener, ITextWatcher
        {
            /// <summary>
            /// Views of the gamma dialog opened from llFootingGammaC: a proceed button, a unit
            /// spinner, the input box, the textQuantityOculto text view and the dialog's root view;
            /// only their declarations appear in this file.
            /// </summary>
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
        }
    }
}
