/*
 * Implements a dialog that takes an amount and a unit, rescales the amount whenever the unit
 * spinner changes, caps it, and on confirmation saves it to shared preferences for the host
 * screen. The spinner's selection handler clicks textQuantityOculto, and its click handler copies
 * the new unit into that view. That text change fires the watcher callbacks, and BeforeTextChanged
 * stores the previous unit under "unitQuantityString" so the handler can pick a conversion factor.
 * The proceed button checks the amount and the unit against the "UnitsSet" preference, writes
 * "InputListoB2L", "cantidadB2L" and "unidadB2L", and dismisses; OnDestroy then copies the saved
 * amount and unit into views of the host activity.
 */
using System;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Text;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, ITextWatcher, View.IOnClickListener
    {
        public partial class QuantityB2L : Android.Support.V4.App.DialogFragment, ITextWatcher, View.IOnClickListener
        {
            /// <summary>
            /// Holds this dialog's outgoing amount and unit and also the scratch key
            /// "unitQuantityString", which passes the previous unit from BeforeTextChanged to
            /// spinner_ItemSelected. Both preference objects are opened through the application
            /// context when the dialog object is built, so they exist before any view does.
            /// </summary>
            private ISharedPreferences QuantitiesPreferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            /// <summary>
            /// Read only by the proceed button, for the "UnitsSet" key that decides which spinner
            /// units it accepts.
            /// </summary>
            private ISharedPreferences UnitsPreferences = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            /// <summary>
            /// Set only around the PerformClick in spinner_ItemSelected, so that AfterTextChanged
            /// skips its capping while the unit is changing and the amount has not yet been
            /// converted.
            /// </summary>
            private bool unitChangeInProgress;

            /// <summary>
            /// The framework re-creates dialog fragments through a public parameterless
            /// constructor, so all setup happens in OnCreateView and not here.
            /// </summary>
            public QuantityB2L()
            {
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // attachToRoot is false because the fragment machinery adds the returned view to
                // the container itself.
                rootView = inflater.Inflate(Resource.Layout.quantityBase2Layer, container, false);

                var close_DialogQuantity = rootView.FindViewById<Button>(Resource.Id.close_DialogQuantity);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                var titlePQuantity = rootView.FindViewById<TextView>(Resource.Id.titlePQuantity);
                // textQuantityOculto is the view that carries both this object's click listener
                // and its text watcher; the amount field quant has no watcher, so setting
                // quant.Text elsewhere never re-enters the watcher callbacks.
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto); ;
                var linearLayoutQntInput = rootView.FindViewById<LinearLayout>(Resource.Id.linearLayoutQntInput);
                titlePQuantity.Text = Resources.GetString(Resource.String.text_title_dataPR2L);
                quant = rootView.FindViewById<EditText>(Resource.Id.quant);
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                // Each unit change runs spinner_ItemSelected, which converts the amount already
                // typed.
                spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                // Unit names come from the unit_base_2L_list array; the branches below compare the
                // selected item's text to individual string resources, so these entries must match
                // those strings exactly.
                var adapter = ArrayAdapter.CreateFromResource(
                        Activity, Resource.Array.unit_base_2L_list, Resource.Layout.spinner_crack);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;
                // Because the watcher is already attached, this assignment runs BeforeTextChanged,
                // which stores whatever text the view held before into "unitQuantityString", and
                // then AfterTextChanged, which caps any amount already present.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();


                // Closes without writing any preference; OnDestroy still runs afterwards and may
                // fill the host views from a value saved earlier.
                close_DialogQuantity.Click += delegate
                {
                    Dismiss();
                };

                buttonQntProceed.Click += delegate
                {
                    // The textSpinnerUnitDepth0 entry counts as no unit chosen, so the dialog
                    // stays open with a toast.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0))
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.text_id_empty_unitInput, ToastLength.Long);
                        toast.Show();
                        return;
                    }


                    // Rejects exactly the four partial entries that are not a number: empty, a
                    // lone point, a lone minus sign, and a minus sign followed by a point.
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.text_id_empty_valueInput, ToastLength.Long);
                        toast.Show();
                        return;
                    }




                    // When both checks above pass, the unit must still agree with the stored unit
                    // system before anything is saved.
                    if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.textSpinnerUnitDepth0) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // If "UnitsSet" was never written, the default is an empty string, none of
                        // the three branches match, and the error toast below is shown.
                        var unitsMeasureB = UnitsPreferences.GetString("UnitsSet", string.Empty);


                        // The textSpinnerUnitDepth1US unit is accepted only when the stored system
                        // is "US". The amount is saved as the raw typed text, not as a parsed
                        // number. Apply updates the in-memory preferences at once, so OnDestroy,
                        // which runs after Dismiss, already reads these values.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && unitsMeasureB == "US")
                        {
                            var cantB2L = quant.Text.ToString();
                            var unidadB2L = spinnerUnitQuantity.SelectedItem.ToString();
                            var editorB2L = QuantitiesPreferences.Edit();
                            editorB2L.PutString("InputListoB2L", "Yes");
                            editorB2L.PutString("cantidadB2L", cantB2L);
                            editorB2L.PutString("unidadB2L", unidadB2L);
                            editorB2L.Apply();
                            Dismiss();
                            return;
                        }

                        // The textSpinnerUnitDepth0Metric unit is accepted when the stored system
                        // is "SI"; the next branch accepts the same unit for "Metric", and both
                        // save it the same way.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && unitsMeasureB == "SI")
                        {
                            var cantB2L = quant.Text.ToString();
                            var unidadB2L = spinnerUnitQuantity.SelectedItem.ToString();
                            var editorB2L = QuantitiesPreferences.Edit();
                            editorB2L.PutString("InputListoB2L", "Yes");
                            editorB2L.PutString("cantidadB2L", cantB2L);
                            editorB2L.PutString("unidadB2L", unidadB2L);
                            editorB2L.Apply();
                            Dismiss();
                            return;
                        }

                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && unitsMeasureB == "Metric")
                        {
                            var cantB2L = quant.Text.ToString();
                            var unidadB2L = spinnerUnitQuantity.SelectedItem.ToString();
                            var editorB2L = QuantitiesPreferences.Edit();
                            editorB2L.PutString("InputListoB2L", "Yes");
                            editorB2L.PutString("cantidadB2L", cantB2L);
                            editorB2L.PutString("unidadB2L", unidadB2L);
                            editorB2L.Apply();
                            Dismiss();
                            return;
                        }

                        // Reached for any other unit and system pair, for example
                        // textSpinnerUnitDepth3 with any system or textSpinnerUnitDepth1US with
                        // "SI"; nothing is saved and the dialog stays open.
                        Toast toastUnit = Toast.MakeText(Activity, Resource.String.text_alertEr_unit, ToastLength.Long);
                        toastUnit.Show();

                    }

                };

                return rootView;
            }


            /// <summary>
            /// Caps the amount at a per-unit maximum. It runs when textQuantityOculto changes and,
            /// directly with a null argument, at the end of spinner_ItemSelected; the argument is
            /// never read. The caps are one limit expressed in each unit through the factors used
            /// below: 2 × 1000 = 2000, 2 × 100 = 200, 2 × 39.36996 ≈ 78.74 and 2 × 3.28083 ≈ 6.56.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                // Skips the cap while a unit change is in progress, so the old amount is not
                // judged against the new unit before it has been converted.
                if (unitChangeInProgress)
                {
                    return;
                }
                string cantB2L0 = quant.Text;
                string unidadB2L0 = spinnerUnitQuantity.SelectedItem.ToString();
                double convertedValueFinBV;
                // TryParse uses the current culture, and text that does not parse is left alone
                // with no toast.
                if (cantB2L0 != "" && cantB2L0 != "," && cantB2L0 != "." && double.TryParse(cantB2L0, out convertedValueFinBV))
                {
                    // Example: an amount of 3.5 in the textSpinnerUnitDepth0Metric unit shows the
                    // toast and becomes "2"; an amount of exactly 2 is kept, because the test is
                    // strictly greater than.
                    if (unidadB2L0 == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && convertedValueFinBV > 2)
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.text_id_unitConversion, ToastLength.Long);
                        toast.Show();
                        quant.Text = "2";
                    }

                    if (unidadB2L0 == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && convertedValueFinBV > 2000)
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.text_id_unitConversion, ToastLength.Long);
                        toast.Show();
                        quant.Text = "2000";
                    }

                    if (unidadB2L0 == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && convertedValueFinBV > 200)
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.text_id_unitConversion, ToastLength.Long);
                        toast.Show();
                        quant.Text = "200";
                    }

                    if (unidadB2L0 == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && convertedValueFinBV > 78.74)
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.text_id_unitConversion, ToastLength.Long);
                        toast.Show();
                        quant.Text = "78.74";
                    }

                    if (unidadB2L0 == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && convertedValueFinBV > 6.56)
                    {
                        Toast toast = Toast.MakeText(Activity, Resource.String.text_id_unitConversion, ToastLength.Long);
                        toast.Show();
                        quant.Text = "6.56";
                    }
                }
            }

            /// <summary>
            /// Runs just before textQuantityOculto changes, so its text still holds the unit that
            /// was selected before. That text is stored under "unitQuantityString" for
            /// spinner_ItemSelected to read right after PerformClick returns. Apply updates the
            /// in-memory values at once, which makes that immediate read see the new value.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                var editorAntB = QuantitiesPreferences.Edit();
                editorAntB.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editorAntB.Apply();
            }

            /// <summary>
            /// Although this is a watcher callback of textQuantityOculto, it rewrites the amount
            /// field quant and moves the caret to its end after each rewrite.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                var editText0 = quant.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);
                // Splitting on the point gives the digits after the first point in parts[1]; the
                // branch below uses them only when the text starts with a point, so parts has at
                // least two entries there.
                string[] parts = editText0.Split('.');

                // Example: ".25" splits into "" and "25" and becomes "0.25". A lone "." is left as
                // it is, and for ".." parts[1] is empty, so this step does nothing.
                if (editText0 != "." && editText0.StartsWith("."))
                {
                    if (parts[1] != "")
                    {
                        quant.Text = quant.Text.Replace("." + parts[1], "0." + parts[1]);
                        quant.SetSelection(quant.Text.Length);
                    }
                }

                // A lone minus sign is replaced with "0.".
                if (editText0 == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }

                // Example: ".." passes the point check above with no change and is rewritten here
                // to "0.".
                if (editText0 == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }


            //////Va en el on click//////
            public void OnClick(View v)
            {
                // Copying the selected unit into textQuantityOculto is what fires the text
                // watcher; spinner_ItemSelected reaches this method through PerformClick.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }


            /// <summary>
            /// Copies any saved amount and unit into views of the host activity when the dialog is
            /// destroyed, whether it closed through the proceed button or the close button.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                // Opens the same "Quantities" file that the proceed button wrote to.
                var prefsB = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                // The views are looked up in the host activity, not in rootView, because they
                // belong to the screen behind the dialog; the casts assume the host layout
                // contains these ids.
                var unitB2L = (TextView)(((Activity)Activity).FindViewById(Resource.Id.textViewQuantityUnit4));
                var quanB2L = (TextView)(((Activity)Activity).FindViewById(Resource.Id.textViewQuantity4));
                var photoB2L = (ImageView)(((Activity)Activity).FindViewById(Resource.Id.imageViewCFrag1));
                string cantB2L = prefsB.GetString("cantidadB2L", string.Empty);
                string unidadB2L = prefsB.GetString("unidadB2L", string.Empty);


                // The preferences persist between dialogs, so an amount saved earlier also fills
                // these views and sets the check image when this dialog was closed without saving.
                if (cantB2L != "")
                {
                    quanB2L.Text = cantB2L;
                    unitB2L.Text = unidadB2L;
                    photoB2L.SetImageResource(Resource.Drawable.round_check_white_48);
                }

            }


            ////////////////////activa el TextWatcher o FormattingView.INoCopySpan cuando escoja una de las unidades///////////
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                // Step order matters here. PerformClick must come first, so that BeforeTextChanged
                // stores the old unit before it is read into previousUnit below.
                Spinner spinner = (Spinner)sender;
                // With the flag set, the watcher callbacks fired by PerformClick store the old
                // unit and tidy the amount text, but AfterTextChanged does not cap the amount yet.
                unitChangeInProgress = true;
                textQuantityOculto.PerformClick();
                // Cleared at once, so any later change to textQuantityOculto caps the amount
                // again.
                unitChangeInProgress = false;
                // previousUnit is the unit shown before this selection, and the spinner now holds the
                // target unit. Each branch below handles one pair and multiplies the value by a
                // fixed factor.
                string previousUnit = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue1CB = 1.0;
                    quant.Text = (convertedValue1CB * convertedValueFin).ToString();
                }

                // Example: 50 in the textSpinnerUnitDepth0First unit becomes 50 × 0.0328083 ≈
                // 1.640415 in the textSpinnerUnitDepth1US unit. Each pair of units is distinct, so
                // at most one of these separate if statements matches on a call.
                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_0328083CB = 0.0328083;
                    quant.Text = (convertedValue0_0328083CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_3937008CB = 0.3937008;
                    quant.Text = (convertedValue0_3937008CB * convertedValueFin).ToString();
                }

                // Example: 150 in textSpinnerUnitDepth0First becomes 1.5 in
                // textSpinnerUnitDepth0Metric; the later cap of 2 for that unit leaves it
                // unchanged.
                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_01CB = 0.01;
                    quant.Text = (convertedValue0_01CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue10CB = 10.0;
                    quant.Text = (convertedValue10CB * convertedValueFin).ToString();
                }

                // This factor, 30.48, is the inverse of the 0.0328083 used for the opposite
                // direction, since 30.48 × 0.0328083 ≈ 1.
                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue30_48CB = 30.48;
                    quant.Text = (convertedValue30_48CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue1CB = 1.0;
                    quant.Text = (convertedValue1CB * convertedValueFin).ToString();
                }

                // Example: 2 in textSpinnerUnitDepth1US becomes 24 in textSpinnerUnitDepth0Ft,
                // which is under that unit's cap of 78.74.
                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue12CB = 12.0;
                    quant.Text = (convertedValue12CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_3048CB = 0.3048;
                    quant.Text = (convertedValue0_3048CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue304_8CB = 304.8;
                    quant.Text = (convertedValue304_8CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue2_54CB = 2.54;
                    quant.Text = (convertedValue2_54CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_08333CB = 0.08333;
                    quant.Text = (convertedValue0_08333CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue1CB = 1.0;
                    quant.Text = (convertedValue1CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_0254CB = 0.0254;
                    quant.Text = (convertedValue0_0254CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue25_4CB = 25.4;
                    quant.Text = (convertedValue25_4CB * convertedValueFin).ToString();
                }

                // Example: 1.2 in textSpinnerUnitDepth0Metric becomes 120 in
                // textSpinnerUnitDepth0First, which is under its cap of 200.
                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue100CB = 100.0;
                    quant.Text = (convertedValue100CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue3_28083CB = 3.28083;
                    quant.Text = (convertedValue3_28083CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue39_36996CB = 39.36996;
                    quant.Text = (convertedValue39_36996CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue1CB = 1.0;
                    quant.Text = (convertedValue1CB * convertedValueFin).ToString();
                }

                // Example: 1.5 in textSpinnerUnitDepth0Metric becomes 1500 in
                // textSpinnerUnitDepth3; a starting value of 3 would become 3000, and the final
                // AfterTextChanged call would cut it to "2000".
                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue1000CB = 1000.0;
                    quant.Text = (convertedValue1000CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0First) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_1CB = 0.1;
                    quant.Text = (convertedValue0_1CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth1US) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_00328083CB = 0.00328083;
                    quant.Text = (convertedValue0_00328083CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Ft) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_03936996CB = 0.03936996;
                    quant.Text = (convertedValue0_03936996CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth0Metric) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue0_001CB = 0.001;
                    quant.Text = (convertedValue0_001CB * convertedValueFin).ToString();
                }

                if (previousUnit == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.textSpinnerUnitDepth3) && (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-."))
                {
                    Double convertedValueFin = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
                    Double convertedValue1CB = 1.0;
                    quant.Text = (convertedValue1CB * convertedValueFin).ToString();
                }

                // Called directly, with the in-progress flag now cleared, so the converted amount
                // is capped for the new unit. The argument is unused, so null is passed.
                AfterTextChanged(null);

            }
        }

        public partial class QuantityHk : Android.Support.V4.App.DialogFragment, ITextWatcher, View.IOnClickListener
        {
            /// <summary>
            /// QuantityHk declares the same dialog base class and interfaces as QuantityB2L, and
            /// each of its instances holds its own proceed button, unit spinner, amount field,
            /// unit-tracking text view and root view.
            /// </summary>
            private Button buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            private TextView textQuantityOculto;
            private View rootView;
        }
    }
}
