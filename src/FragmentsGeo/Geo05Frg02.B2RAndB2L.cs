/*
 * Lets the user enter one quantity for B2R in a dialog, as a number plus a unit from a spinner; on
 * Proceed it stores both in the "Quantities" preferences and closes, and OnDestroy then copies
 * them into views of the host activity. A hidden TextView mirrors the selected unit. When the
 * spinner changes, spinner_ItemSelected clicks that view, OnClick rewrites its text, and
 * BeforeTextChanged saves the previous unit, so the handler can read the old unit back and rescale
 * the number by a fixed factor. The unitChangeInProgress flag stops AfterTextChanged from capping
 * during that hop, and the handler calls it once the number has been converted. QuantityB2L only
 * declares its view fields.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using System.Globalization;
using Android.Text;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, ITextWatcher, View.IOnClickListener
    {

        public partial class QuantityB2R : Android.Support.V4.App.DialogFragment, ITextWatcher, View.IOnClickListener
        {
            /// <summary>
            /// Named preference store shared by this dialog's methods: it holds the last unit shown
            /// in the hidden view under "unitQuantityString" and, after Proceed, the B2R results.
            /// OnDestroy reopens the same store by name.
            /// </summary>
            Android.Content.ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", Android.Content.FileCreationMode.Private);
            /// <summary>
            /// Read-only here: its "UnitsSet" entry ("US", "SI" or "Metric" in the checks below)
            /// decides which spinner unit Proceed accepts.
            /// </summary>
            Android.Content.ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", Android.Content.FileCreationMode.Private);
            /// <summary>
            /// True only while spinner_ItemSelected clicks the hidden unit view, so
            /// AfterTextChanged skips capping until the number has been converted to the new unit.
            /// </summary>
            private bool unitChangeInProgress;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // The rest of the dialog's methods read the view fields found from this root, so
                // they are valid only after this method has run.
                rootView = inflater.Inflate(Resource.Layout.geo05frg02popup, container, false);

                var buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner> (Resource.Id.spinner_unitsquantity);
                var textQuantityTitle = rootView.FindViewById<TextView>(Resource.Id.textQuantityTitle);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                var botoneraAdmobSpace = rootView.FindViewById<LinearLayout>(Resource.Id.botoneraAdmobSpace);
                textQuantityTitle.Text = Resources.GetString(Resource.String.qntForce);
                quant = rootView.FindViewById<EditText>(Resource.Id.qntBox);
                textQuantityOculto.SetOnClickListener(this);
                // The text watcher is attached to the hidden unit view, so BeforeTextChanged,
                // OnTextChanged and AfterTextChanged all run when OnClick rewrites that view's
                // text.
                textQuantityOculto.AddTextChangedListener(this);
                // The handler is subscribed before the adapter is set, so whenever the spinner
                // reports a selection, the watcher fields above already exist.
                spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                var adapterFuelPump = Android.Widget.ArrayAdapter.CreateFromResource(Activity, Resource.Array.forceUnits, Resource.Layout.spinner_item);
                adapterFuelPump.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapterFuelPump;

                // Seeds the hidden view with the starting unit. Because the watcher is already
                // attached, this also runs BeforeTextChanged, which records the earlier text as
                // the previous unit.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                // Cancel only dismisses, but OnDestroy still runs. Any cantidadB2R saved by an
                // earlier Proceed is written to the activity views again.
                buttonQntCancel.Click += delegate { Dismiss(); };
                buttonQntProceed.Click += delegate
                {
                    // The checks run in order: an unpicked unit, then an empty or incomplete
                    // number ("", ".", "-", "-."), then whether the unit fits the stored unit
                    // system. Each failure shows a toast and leaves the dialog open.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.selectunit))
                    {
                        Toast errormessage = Toast.MakeText(Activity, Resource.String.selectunitmessage, ToastLength.Long);
                        errormessage.Show();
                    }
                    else if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Toast errormessage = Toast.MakeText(Activity, Resource.String.entercantidad, ToastLength.Long);
                        errormessage.Show();
                    }
                    else if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.selectunit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // Missing "UnitsSet" gives an empty string, which matches none of the
                        // branches below, so every unit then falls to the wrong-unit toast.
                        string ActualUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        // Only ft is accepted under "US", and only m under "SI" or "Metric"; cm,
                        // in and the other units always reach the final else. For example, 1.8
                        // with m under "SI" is saved, while 1.8 with ft under "SI" is rejected.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && ActualUnits == "US")
                        {
                            string qntB2R = quant.Text.ToString();
                            string unitB2R = spinnerUnitQuantity.SelectedItem.ToString();
                            Android.Content.ISharedPreferencesEditor editorQnt = QuantitiesPreferences.Edit();
                            // The "Yes" flag marks that a B2R input is ready. The number is stored
                            // as the raw text of the box, not as a parsed value.
                            editorQnt.PutString("InputListoB2R", "Yes");
                            editorQnt.PutString("cantidadB2R", qntB2R);
                            editorQnt.PutString("unidadB2R", unitB2R);
                            // Apply writes to disk later but updates the in-memory store at once,
                            // so OnDestroy, which runs after Dismiss, already reads these values.
                            editorQnt.Apply();

                            Dismiss();

                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && ActualUnits == "SI")
                        {
                            string qntB2R = quant.Text.ToString();
                            string unitB2R = spinnerUnitQuantity.SelectedItem.ToString();
                            Android.Content.ISharedPreferencesEditor editorQnt = QuantitiesPreferences.Edit();
                            editorQnt.PutString("InputListoB2R", "Yes");
                            editorQnt.PutString("cantidadB2R", qntB2R);
                            editorQnt.PutString("unidadB2R", unitB2R);
                            editorQnt.Apply();

                            Dismiss();

                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && ActualUnits == "Metric")
                        {
                            string qntB2R = quant.Text.ToString();
                            string unitB2R = spinnerUnitQuantity.SelectedItem.ToString();
                            Android.Content.ISharedPreferencesEditor editorQnt = QuantitiesPreferences.Edit();
                            editorQnt.PutString("InputListoB2R", "Yes");
                            editorQnt.PutString("cantidadB2R", qntB2R);
                            editorQnt.PutString("unidadB2R", unitB2R);
                            editorQnt.Apply();

                            Dismiss();

                        }
                        else
                        {
                            // Reached when the unit is valid but does not belong to the stored
                            // unit system, or when the system is none of the three checked.
                            Toast errormessage = Toast.MakeText(Activity, Resource.String.wrongunitquantity, ToastLength.Long);
                            errormessage.Show();
                        }
                    }

                };
                return rootView;
            }



            /// <summary>
            /// Watches the hidden unit view, not the number box; on a unit change spinner_ItemSelected
            /// calls it once the number is converted. It caps the number against the selected unit's maximum.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                if (unitChangeInProgress)
                {
                    return;
                }
                // Always reads the number box, even though the event comes from the hidden unit
                // view; the IEditable argument is ignored, which is why spinner_ItemSelected can
                // pass null.
                string qnt = quant.Text.ToString();
                string unit = spinnerUnitQuantity.SelectedItem.ToString();
                if (qnt != "" && qnt != "," && qnt != "." && qnt != "-" && qnt != "-.")
                {

                    // Parsed with the current culture, unlike spinner_ItemSelected, which parses
                    // with the invariant culture.
                    double dqnt = Convert.ToDouble(qnt);

                    // The caps are 2 m, 200 cm, 200 lb, 78.74 in and 6.56 ft. Over the cap, the
                    // box is reset to the cap and a toast is shown.
                    if (unit == Resources.GetString(Resource.String.m) && dqnt > 2.0000)
                    {
                        Toast errormessage = Toast.MakeText(Activity, Resource.String.toolessquantity, ToastLength.Long);
                        errormessage.Show();
                        quant.Text = "2";
                    }
                    if (unit == Resources.GetString(Resource.String.cm) && dqnt > 200.0000)
                    {
                        Toast errormessage = Toast.MakeText(Activity, Resource.String.toolessquantity, ToastLength.Long);
                        errormessage.Show();
                        quant.Text = "200";
                    }
                    if (unit == Resources.GetString(Resource.String.lb) && dqnt > 200.0000)
                    {
                        Toast errormessage = Toast.MakeText(Activity, Resource.String.toolessquantity, ToastLength.Long);
                        errormessage.Show();
                        quant.Text = "200";
                    }
                    if (unit == Resources.GetString(Resource.String.in1) && dqnt > 78.74)
                    {
                        Toast errormessage = Toast.MakeText(Activity, Resource.String.toolessquantity, ToastLength.Long);
                        errormessage.Show();
                        quant.Text = "78.74";
                    }
                    if (unit == Resources.GetString(Resource.String.ft) && dqnt > 6.56)
                    {
                        Toast errormessage = Toast.MakeText(Activity, Resource.String.toolessquantity, ToastLength.Long);
                        errormessage.Show();
                        quant.Text = "6.56";
                    }
                }
            }

            /// <summary>
            /// Runs before the hidden view's text is replaced, so the stored value is the unit that
            /// was shown before the change. spinner_ItemSelected reads it back as the original
            /// unit.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                Android.Content.ISharedPreferencesEditor editorQnt = QuantitiesPreferences.Edit();
                editorQnt.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editorQnt.Apply();
            }


            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                //==========================================
                //Code Entered to Avoid starting with '.'
                string Text = quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] words = Text.Split('.');
                // A leading dot followed by digits gets a zero in front. Example: ".5" splits into
                // "" and "5", so ".5" is replaced by "0.5". A lone "." is left alone because it
                // has no part after the dot.
                if (Text != "." && Text.StartsWith(".") && words[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + words[1], "0." + words[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                //Code Entered to Avoid entering two dots
                if (Text == "-")
                {
                    // A bare minus sign is replaced by "0.", so the box cannot hold only "-".
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                // A double dot collapses to "0." as well.
                if (Text == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                //==========================================
            }
            public void OnClick(View v)
            {
                // Copies the selected unit into the hidden view. spinner_ItemSelected triggers
                // this with PerformClick, which in turn fires the three text-watcher callbacks.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            public override void OnDestroy()
            {
                base.OnDestroy();
                // Opens the same "Quantities" store as QuantitiesPreferences. The Activity and its
                // views must still be reachable here, because the result is written straight into
                // the host's layout.
                Android.Content.ISharedPreferences prefs = Android.App.Application.Context.GetSharedPreferences("Quantities", Android.Content.FileCreationMode.Private);
                var textunidad = (TextView)((Activity)Activity).FindViewById(Resource.Id.comprobantedatosunidad1largo);
                var textcantidad = (TextView)((Activity)Activity).FindViewById(Resource.Id.comprobantedatoscantidad1largo);
                var imagerueda2 = (ImageView)((Activity)Activity).FindViewById(Resource.Id.imgrueda21largo);
                string cantidadB2R = prefs.GetString("cantidadB2R", string.Empty);
                string unidadB2R = prefs.GetString("unidadB2R", string.Empty);
                // An empty cantidadB2R means nothing was ever saved, so the host views stay
                // unchanged. Otherwise the number and unit are shown and the image is set to the
                // blue circle.
                if (cantidadB2R != "")
                {
                    textcantidad.Text = cantidadB2R;
                    textunidad.Text = unidadB2R;
                    imagerueda2.SetImageResource(Resource.Drawable.blue_circle);
                }
            }


            //=================================================
            void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
                //Actualização de textoculto para essa segunda recaída.
                unitChangeInProgress = true;
                textQuantityOculto.PerformClick();
                unitChangeInProgress = false;
                // The previous unit, stored by BeforeTextChanged during the click above. Each if
                // below pairs that unit with the newly selected one and multiplies the box by a
                // fixed factor; pairs not listed leave the number unchanged.
                string UnidadeOriginal = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);

                if (UnidadeOriginal == Resources.GetString(Resource.String.lb) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.lb) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    // Same-unit rows still re-parse and re-format the number, so "2.50" comes back
                    // as "2.5".
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 1.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.lb) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.0328083;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.lb) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.in1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.3937008;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.lb) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.01;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.lb) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 10.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.lb) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 30.48;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 1.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Feet to inches: 5 ft × 12 = 60.
                if (UnidadeOriginal == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.in1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 12.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Feet to metres: 5 ft × 0.3048 = 1.524.
                if (UnidadeOriginal == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.3048;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Feet to centimetres: 2 ft × 30.48 = 60.96.
                if (UnidadeOriginal == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 30.48;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.in1) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.lb) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 2.54;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Inches to feet uses a rounded factor: 12 in × 0.08333 = 0.99996, not exactly 1.
                if (UnidadeOriginal == Resources.GetString(Resource.String.in1) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.08333;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.in1) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.in1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 1.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Inches to metres: 10 in × 0.0254 = 0.254.
                if (UnidadeOriginal == Resources.GetString(Resource.String.in1) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.0254;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Example: 2 in × 2.54 = 5.08 cm.
                if (UnidadeOriginal == Resources.GetString(Resource.String.in1) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 2.54;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.lb) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 100.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Metres to feet: 2 m × 3.28083 = 6.56166, which is above the 6.56 ft cap, so the
                // AfterTextChanged call at the end resets the box to "6.56".
                if (UnidadeOriginal == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 3.28083;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Metres to inches: 1 m × 39.36996 = 39.36996.
                if (UnidadeOriginal == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.in1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 39.36996;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 1.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Metres to centimetres: 1.5 m × 100 = 150.
                if (UnidadeOriginal == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 100.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.lb) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.1;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Centimetres to feet: 100 cm × 0.0328083 = 3.28083.
                if (UnidadeOriginal == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.0328083;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Centimetres to inches: 100 cm × 0.3937008 = 39.37008.
                if (UnidadeOriginal == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.in1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.3937008;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                // Example: 150 cm × 0.01 = 1.5.
                if (UnidadeOriginal == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 0.01;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }
                if (UnidadeOriginal == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var QuantValue1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var QuantValue2 = 1.0;
                    quant.Text = (QuantValue2 * QuantValue1).ToString();
                }

                // Runs the cap check now that the flag is cleared and the number is in the new
                // unit; the null argument is never used there.
                AfterTextChanged(null);
            }
        }
        public partial class QuantityB2L : Android.Support.V4.App.DialogFragment, ITextWatcher, View.IOnClickListener
        {
            /// <summary>
            /// View references for the B2L dialog: the proceed button, unit spinner, number box,
            /// hidden unit text and inflated root.
            /// </summary>
            private Button buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            private TextView textQuantityOculto;
            private View rootView;
        }

    }
}
