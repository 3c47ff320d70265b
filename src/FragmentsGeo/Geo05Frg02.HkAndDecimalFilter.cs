/*
 * Collects a quantity and a unit in a dialog nested inside Geo05Frg02. When the unit spinner
 * changes, it rewrites the typed value into the new unit, caps it for that unit, and can save the
 * result to the "Quantities" shared preferences for the host screen. A spinner selection clicks a
 * hidden relay TextView, and the relay's text change lets BeforeTextChanged record the previous
 * unit. spinner_ItemSelected then converts the value and calls AfterTextChanged for the cap, while
 * the capDeferred flag holds the cap back during the relay step. The proceed button stores
 * "cantidadHk" and "unidadHk" only for certain unit and unit-system pairs, and OnDestroy copies
 * those stored values into views of the hosting activity; DecimalFilter compiles a signed-decimal
 * regular expression from two digit counts.
 */
using System;
using System.Text;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using LorreNo.FragmentsGeo;
using System.Globalization;
using Java.Lang;
using static Android.Views.View;
using Android.Text;
using Java.Util.Regex;
using View = Android.Views.View;
using Double = System.Double;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, Android.Text.ITextWatcher, IOnClickListener
    {
        public partial class QuantityHk : Android.Support.V4.App.DialogFragment, ITextWatcher, IOnClickListener
        {
            /// <summary>
            /// The "Quantities" file serves as the relay for the previous unit under
            /// "unitQuantityString" and as the output store for the saved quantity, unit and the
            /// "InputListoHk" marker.
            /// </summary>
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            /// <summary>
            /// Only "UnitsSet" is read from this file, on proceed, to decide whether the chosen
            /// unit may be saved.
            /// </summary>
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            /// <summary>
            /// True only while spinner_ItemSelected runs PerformClick on the relay; while it is
            /// set, AfterTextChanged returns at once, so the cap never acts on a value that has not
            /// been converted yet.
            /// </summary>
            private bool capDeferred;

            /// <summary>
            /// Builds the dialog, wires the relay TextView as click and text-change target, fills
            /// the unit spinner from a resource array and attaches the cancel and proceed handlers.
            /// It assigns rootView, quant, spinnerUnitQuantity and textQuantityOculto, which the
            /// other methods of the dialog read, so they depend on this having run first.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.AddQuantity, container, false);
                Button buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantityUnit = rootView.FindViewById<TextView>(Resource.Id.textQuantityUnit);
                // Hidden relay whose text is set only to the spinner's selected item; changing
                // that text is what drives BeforeTextChanged, OnTextChanged and AfterTextChanged.
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout linearQ = rootView.FindViewById<LinearLayout>(Resource.Id.linearQ);

                textQuantityUnit.Text = Resources.GetString(Resource.String.geo_k_8_mssg6);

                quant = rootView.FindViewById<EditText>(Resource.Id.quant);

                textQuantityOculto.SetOnClickListener(this);
                // Attached before the relay text is first set below, so that first assignment
                // already passes through all three watcher callbacks.
                textQuantityOculto.AddTextChangedListener(this);
                

                // Subscribed before the adapter is assigned; each selection then runs the relay,
                // conversion and cap sequence in spinner_ItemSelected.
                spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.unitsArray, Resource.Layout.SpinnerItem);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // Seeds the relay with the first spinner entry; because the watcher is already
                // attached, BeforeTextChanged stores the relay's earlier text and AfterTextChanged
                // runs its cap once with capDeferred still false.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                buttonQntCancel.Click += (object e, EventArgs m) =>
                {
                    // Cancel only dismisses, but OnDestroy still runs and copies whatever
                    // "cantidadHk" holds from an earlier save into the host views.
                    Dismiss();
                };

                // Checks run in order: a placeholder unit entry, then an incomplete number, then
                // whether the unit fits the stored unit system; only that last step can save and
                // dismiss.
                buttonQntProceed.Click += (object e, EventArgs m) =>
                {
                    // The entry equal to generic_add_mssg2 counts as no unit chosen; the
                    // generic_add_mssg3 toast is shown and the dialog stays open.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.generic_add_mssg2))
                    {
                        Toast toast1 = Toast.MakeText(Activity, Resource.String.generic_add_mssg3, ToastLength.Long);
                        toast1.Show();
                    }
                    else
                        if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        // Reached for "", ".", "-" and "-.", the four texts the code treats as
                        // incomplete; any other text goes on to the save branch.
                        Toast toast2 = Toast.MakeText(Activity, Resource.String.generic_add_mssg1, ToastLength.Long);
                        toast2.Show();
                    }
                    else if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.generic_add_mssg2) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {

                        // An empty string comes back when "UnitsSet" was never written, and then
                        // none of the three save branches match, so the generic_add_mssg5 toast is
                        // shown.
                        string preferenceUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);

                        // Saving is allowed for generic_18 only under "US", and for
                        // generic_psf_mssg1 only under "SI" or "Metric"; every other pair falls
                        // through to the toast below.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.generic_18) && preferenceUnits == "US")
                        {
                            string quantity = quant.Text.ToString();
                            string unit = spinnerUnitQuantity.SelectedItem.ToString();
                            var editor = QuantitiesPreferences.Edit();
                            // "InputListoHk" set to "Yes" marks a completed entry in the shared
                            // file; the quantity is stored as the raw field text, not as a parsed
                            // number.
                            editor.PutString("InputListoHk", "Yes");
                            editor.PutString("cantidadHk", quantity);
                            editor.PutString("unidadHk", unit);
                            // Apply updates the in-memory preferences at once and writes to disk
                            // in the background, so the OnDestroy triggered by the next Dismiss
                            // already reads the new values.
                            editor.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.generic_psf_mssg1) && preferenceUnits == "SI")
                        {
                            string quantity = quant.Text.ToString();
                            string unit = spinnerUnitQuantity.SelectedItem.ToString();

                            var editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoHk", "Yes");
                            editor.PutString("cantidadHk", quantity);
                            editor.PutString("unidadHk", unit);
                            editor.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.generic_psf_mssg1) && preferenceUnits == "Metric")
                        {
                            string quantity = quant.Text.ToString();
                            string unit = spinnerUnitQuantity.SelectedItem.ToString();

                            var editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoHk", "Yes");
                            editor.PutString("cantidadHk", quantity);
                            editor.PutString("unidadHk", unit);
                            editor.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // Shown for a complete number whose unit does not match the unit
                            // system, for example generic_kn under any system or generic_18 under
                            // "SI".
                            Toast toast3 = Toast.MakeText(Activity, Resource.String.generic_add_mssg5, ToastLength.Long);
                            toast3.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// Replaces a typed value above the selected unit's maximum with that maximum and shows
            /// the geo_k_8_mssg5 toast. It runs from the relay's watcher and is also called
            /// directly by spinner_ItemSelected with a null argument, which is never read. Each
            /// test uses strict greater-than, so the maximum itself passes unchanged.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                // During a unit switch the cap waits until the converted value is in place.
                if (capDeferred)
                    return;
                // Re-reads the spinner by id into the field before taking its selection.
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);

                // The value comes from quant and not from s, because this watcher is attached to
                // the relay and s holds the relay's unit text.
                string quantInput = quant.Text.ToString();
                string quantUnit = spinnerUnitQuantity.SelectedItem.ToString();

                if (quantUnit == (Resources.GetString(Resource.String.generic_psf_mssg1)) && quantInput != "" && quantInput !="," && quantInput != "." && quantInput != "-.")
                {
                    double metresQuant = (Convert.ToDouble(quantInput));
                    // Example: a typed 2.5 exceeds 2, so the toast appears and the field becomes
                    // "2"; exactly 2 stays.
                    if (metresQuant > 2)
                    {
                        Toast toast4 = Toast.MakeText(Activity, Resource.String.geo_k_8_mssg5, ToastLength.Long);
                        toast4.Show();
                        // Writing quant does not re-enter this method, since the watcher listens
                        // to the relay and not to quant.
                        quant.Text = "2";
                    }
                }

                if (quantUnit == (Resources.GetString(Resource.String.generic_35))
                    && quantInput != "" && quantInput != "." && quantInput != "-.")
                {
                    double millimetresQuant = (Convert.ToDouble(quantInput));
                    // The caps 2000, 200 and 2 keep the ratio that the factors 10, 100 and 1000
                    // between those three units use, so 2 converted by 100 gives 200 and then by
                    // 10 gives 2000, each exactly at the next cap.
                    if (millimetresQuant > 2000)
                    {
                        Toast toast5 = Toast.MakeText(Activity, Resource.String.geo_k_8_mssg5, ToastLength.Long);
                        toast5.Show();
                        quant.Text = "2000";
                    }
                }

                if ((quantUnit == (Resources.GetString(Resource.String.generic_kn)))
                    && quantInput != "" && quantInput != "." && quantInput != "-.")
                {
                    double centimetresQuant = (Convert.ToDouble(quantInput));
                    if (centimetresQuant > 200)
                    {
                        Toast toast6 = Toast.MakeText(Activity, Resource.String.geo_k_8_mssg5, ToastLength.Long);
                        toast6.Show();
                        quant.Text = "200";
                    }
                }

                if ((quantUnit == (Resources.GetString(Resource.String.generic_57)))
                    && quantInput != "" && quantInput != "." && quantInput != "-.")
                {
                    double inchesQuant = (Convert.ToDouble(quantInput));
                    // Example: 200 under generic_kn becomes 200 × 0.3937008 = 78.74016 and is cut
                    // to 78.74, while 2 under generic_psf_mssg1 becomes 2 × 39.36996 = 78.73992
                    // and passes.
                    if (inchesQuant > 78.74)
                    {
                        Toast toast7 = Toast.MakeText(Activity, Resource.String.geo_k_8_mssg5, ToastLength.Long);
                        toast7.Show();
                        quant.Text = "78.74";
                    }
                }

                if ((quantUnit == (Resources.GetString(Resource.String.generic_18)))
                    && quantInput != "" && quantInput != "." && quantInput != "-.")
                {
                    double feetQuant = (Convert.ToDouble(quantInput));
                    // Example: 2 under generic_psf_mssg1 becomes 2 × 3.28083 = 6.56166 under
                    // generic_18, which exceeds 6.56, so the field is reset to "6.56".
                    if (feetQuant > 6.56)
                    {
                        Toast toast8 = Toast.MakeText(Activity, Resource.String.geo_k_8_mssg5, ToastLength.Long);
                        toast8.Show();
                        quant.Text = "6.56";
                    }
                }
            }

            /// <summary>
            /// Fires before the relay's text changes, while it still shows the previous unit; that
            /// unit is stored under "unitQuantityString" for spinner_ItemSelected to read back as
            /// primeraUnidad.
            /// </summary>
            public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
            {
                var editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor.Apply();
            }

            /// <summary>
            /// Triggered by the relay's text change, but it normalizes the quantity field: a
            /// leading dot gains a zero, and "-" or ".." become "0.", with the cursor moved to the
            /// end each time.
            /// </summary>
            public void OnTextChanged(ICharSequence s, int start, int before, int count)
            {
                // Splitting on '.' yields at least two parts whenever the text starts with a dot,
                // so index 1 exists in the check below; String.ToString with a culture returns the
                // same string.
                string numbersToCheck = quant.Text.ToString(CultureInfo.CurrentCulture); string[] numbersSplited = numbersToCheck.Split(new char[] { '.' });
                // Example: ".5" splits into "" and "5", so the field becomes "0.5"; "." alone is
                // excluded, and ".." fails here because its second part is empty.
                if ((numbersToCheck != ".") && (numbersToCheck.StartsWith(".") && numbersSplited[1] != ""))
                {
                    quant.Text = quant.Text.Replace("." + numbersSplited[1].ToString(), "0." + numbersSplited[1].ToString());
                    quant.SetSelection(quant.Text.Length);
                }
                // A lone minus sign becomes "0.", dropping the sign.
                if (numbersToCheck == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (numbersToCheck == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            /// <summary>
            /// Copying the spinner's selection into the relay's text is what fires the three
            /// watcher callbacks above.
            /// </summary>
            public void OnClick(View v)
            {                
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Runs when the dialog goes away by proceed or by cancel, and copies the stored
            /// quantity and unit into the hosting activity.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // Opens the same "Quantities" file by name instead of using the field.
                ISharedPreferences quantitiesValues = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                // The views are looked up in the activity's layout, not in rootView, so the host
                // layout must define txtUnit, txtCantidad and imgUnitsType.
                TextView txtUnit = (TextView)Activity.FindViewById(Resource.Id.txtUnit);
                TextView txtCantidad = (TextView)Activity.FindViewById(Resource.Id.txtCantidad);
                ImageView imgUnitsType = (ImageView)Activity.FindViewById(Resource.Id.imgUnitsType);

                string cantidadValores = quantitiesValues.GetString("cantidadHk", string.Empty);
                string unidadValores = quantitiesValues.GetString("unidadHk", string.Empty);

                // An empty "cantidadHk" means nothing was ever saved, and the host views are left
                // as they are.
                if (cantidadValores != "")
                {
                    txtCantidad.Text = cantidadValores;
                    txtUnit.Text = unidadValores;
                    imgUnitsType.SetImageResource(Resource.Drawable.cn_point_22);
                }
            }

            /// <summary>
            /// Converts the typed value from the previous unit to the newly selected one and then
            /// caps it. The previous unit comes from the preference written by BeforeTextChanged
            /// during PerformClick, so that relay step must finish before the read.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                // The sender is the spinner raising ItemSelected, which is spinnerUnitQuantity
                // since only it subscribes this handler.
                Spinner spinnerCurrentUnit = (Spinner)sender;
                // This call must come before the preference read. PerformClick makes the relay
                // store the old unit under "unitQuantityString", and without it primeraUnidad
                // would hold an older unit. The cap in AfterTextChanged is held back here and
                // runs after the conversion below.
                capDeferred = true;
                textQuantityOculto.PerformClick();
                capDeferred = false;

                // Empty if the relay never stored a unit; then no block below matches and the
                // value is only capped.
                string primeraUnidad = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);

                // Twenty-five blocks, one for each pair of previous and new unit among five
                // resource strings, each multiplying by its own factor. When those strings differ,
                // at most one block matches, since primeraUnidad and the selection stay fixed
                // while the blocks run.
                if (primeraUnidad == Resources.GetString(Resource.String.generic_kn) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_kn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    // Parsed with the invariant culture, so the dot is the decimal separator here.
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 1.0;
                    // Same-unit blocks still round-trip the text through a double formatted in the
                    // current culture, so "007" becomes "7".
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_kn) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_18) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // Example: 150 under generic_kn becomes 150 × 0.0328083 = 4.921245 under
                    // generic_18, below that unit's cap of 6.56.
                    Double conversionFactor = 0.0328083;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_kn) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_57) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 0.3937008;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_kn) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_psf_mssg1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 0.01;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_kn) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_35) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 10.0;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_18) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_kn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // Example: 4.921245 × 30.48 gives 149.9995476, not 150, because 0.0328083 and
                    // 30.48 are not exact reciprocals, so switching back and forth can drift
                    // slightly.
                    Double conversionFactor = 30.48;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_18) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_18) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 1.0;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_18) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_57) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 12.0;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_18) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_psf_mssg1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 0.3048;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_18) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_35) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 304.8;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_57) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_kn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 2.54;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_57) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_18) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // 0.08333 is a rounded factor: 12 under generic_57 becomes 0.99996 here.
                    Double conversionFactor = 0.08333;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_57) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_57) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 1.0;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_57) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_psf_mssg1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 0.0254;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_57) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_35) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 25.4;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_psf_mssg1) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_kn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 100.0;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_psf_mssg1) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_18) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // Example: 1.5 under generic_psf_mssg1 becomes 1.5 × 3.28083 = 4.921245.
                    Double conversionFactor = 3.28083;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_psf_mssg1) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_57) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 39.36996;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_psf_mssg1) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_psf_mssg1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 1.0;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_psf_mssg1) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_35) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 1000.0;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_35) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_kn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 0.1;
                    // Example: 2000 under generic_35 becomes 200, exactly the generic_kn cap.
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_35) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_18) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 0.00328083;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_35) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_57) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 0.03936996;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_35) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_psf_mssg1) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 0.001;
                    // Example: 2000 × 0.001 gives 2, exactly the generic_psf_mssg1 cap.
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                if (primeraUnidad == Resources.GetString(Resource.String.generic_35) &&
                    (spinnerCurrentUnit.SelectedItem).ToString() == Resources.GetString(Resource.String.generic_35) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    Double currentValue = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    Double conversionFactor = 1.0;
                    quant.Text = (conversionFactor * currentValue).ToString();
                }

                // Applies the cap for the selected unit to the converted value.
                AfterTextChanged(null);
            }
        }

        public partial class DecimalFilter : Java.Lang.Object, IInputFilter
        {
            /// <summary>
            /// Compiled once in the constructor and kept for the instance's lifetime.
            /// </summary>
            private Pattern mPattern;

            /// <summary>
            /// Each count is reduced by one before it goes into a {0,n} range. Example: (5, 3)
            /// gives "[-]?[0-9]{0,4}+((\.[0-9]{0,2})?)||(\.)?", which allows an optional minus, up
            /// to four digits, and an optional dot followed by up to two digits.
            /// </summary>
            public DecimalFilter(int digitsBeforeZero, int digitsAfterZero)
            {
                // The "||" splits the pattern into three alternatives: the signed decimal, an
                // empty middle alternative that matches the empty string, and an optional lone
                // dot. The "+" after the first digit range makes it possessive in Java regex, so
                // that run of digits never backtracks.
                mPattern = Pattern.Compile("[-]?[0-9]{0," + (digitsBeforeZero - 1) + "}+((\\.[0-9]{0," + (digitsAfterZero - 1) + "})?)||(\\.)?");
            }
        }
    }
}
