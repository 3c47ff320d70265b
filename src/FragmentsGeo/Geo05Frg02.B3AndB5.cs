/*
 * A length-entry dialog, with a quantity field, a unit spinner and Cancel and Proceed buttons.
 * When the unit changes, the typed number is converted into the new unit. QuantityB3's
 * spinner_ItemSelected first clicks the hidden label textQuantityOculto. A click listener like
 * QuantityB5's OnClick then stores the label's old unit under "unitQuantityString" and moves the
 * label to the new unit. The handler reads that stored unit as the source of the conversion.
 * QuantityB5's text watchers keep quant parseable and cap it by values stored under other keys.
 * Proceed saves "cantidadB5" and "unidadB5", and OnDestroy copies them into the host activity's
 * views.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using static Android.Views.View;
using Fragment = Android.Support.V4.App.Fragment;
using Plugin.CurrentActivity;
using Android.Support.Design.Widget;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Fragment, ITextWatcher, IOnClickListener
    {

        public partial class QuantityB3 : Android.Support.V4.App.DialogFragment, ITextWatcher, IOnClickListener
        {
            /// <summary>
            /// Opened from the application context rather than the fragment's activity, so the
            /// field can be set up when the object is constructed, before the dialog is attached.
            /// It holds unitQuantityString and the cantidad and unidad keys read and written below.
            /// </summary>
            ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            /// <summary>
            /// Its only use here is the "UnitsSet" lookup when Proceed is pressed.
            /// </summary>
            ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            /// <summary>
            /// Converts the number in quant from the previous unit to the newly selected one. Each
            /// block pairs one source unit with one target unit and multiplies by a single factor.
            /// The pair stays fixed for the whole call, so one conversion runs per selection. A
            /// pair that is not listed, such as an empty source or the placeholder item, leaves the
            /// text alone.
            /// </summary>
            private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
                // The click must come before the read below. The label's click listener saves the
                // outgoing unit before moving the label, and Apply updates the in-memory
                // preferences at once, so the GetString that follows sees the source unit.
                textQuantityOculto.PerformClick();
                // This is the unit in effect before this selection. The unit just picked comes
                // from spinner.SelectedItem.
                string QuantityUnitType = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);

                // The four excluded texts are partial entries that would not parse as a number.
                // For them no block runs and the text stays as typed.
                if (QuantityUnitType == Resources.GetString(Resource.String.centimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.centimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumU1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumU2 = 1.0;
                    // Same-unit blocks multiply by 1.0 but still rewrite the text through a parse
                    // and ToString, so the text can come back in a normalized form, for example
                    // without trailing zeros.
                    quant.Text = (NumU2 * NumU1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.centimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.feet) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumF1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumF2 = 0.0328083;
                    quant.Text = (NumF2 * NumF1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.centimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumI1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumI2 = 0.3937008;
                    quant.Text = (NumI2 * NumI1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.centimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.meter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumC1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumC2 = 0.01;
                    quant.Text = (NumC2 * NumC1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.centimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.millimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumM1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumM2 = 10.0;
                    quant.Text = (NumM2 * NumM1).ToString();
                }
                // Worked case: with feet stored and centimeter now selected, a text of "2" becomes
                // 30.48 × 2 = 60.96.
                if (QuantityUnitType == Resources.GetString(Resource.String.feet) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.centimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumMt1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumMt2 = 30.48;
                    quant.Text = (NumMt2 * NumMt1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.feet) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.feet) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumFt1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumFt2 = 1.0;
                    quant.Text = (NumFt2 * NumFt1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.feet) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumFi1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumFi2 = 12.0;
                    quant.Text = (NumFi2 * NumFi1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.feet) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.meter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumFc1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumFc2 = 0.3048;
                    quant.Text = (NumFc2 * NumFc1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.feet) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.millimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumFm1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumFm2 = 304.8;
                    quant.Text = (NumFm2 * NumFm1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.centimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumIm1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumIm2 = 2.54;
                    quant.Text = (NumIm2 * NumIm1).ToString();
                }
                // The factor 0.08333 is a rounded twelfth, so "12" inches becomes 0.99996 feet
                // rather than 1.
                if (QuantityUnitType == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.feet) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumIf1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumIf2 = 0.08333;
                    quant.Text = (NumIf2 * NumIf1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumI1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumI2 = 1.0;
                    quant.Text = (NumI2 * NumI1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.meter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumIc1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumIc2 = 0.0254;
                    quant.Text = (NumIc2 * NumIc1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.millimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumIm1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumIm2 = 25.4;
                    quant.Text = (NumIm2 * NumIm1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.meter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.centimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumCm1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumCm2 = 100.0;
                    quant.Text = (NumCm2 * NumCm1).ToString();
                }
                // Meter to feet: "2" becomes 3.28083 × 2 = 6.56166.
                if (QuantityUnitType == Resources.GetString(Resource.String.meter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.feet) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumCf1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumCf2 = 3.28083;
                    quant.Text = (NumCf2 * NumCf1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.meter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumCi1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumCi2 = 39.36996;
                    quant.Text = (NumCi2 * NumCi1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.meter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.meter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumC1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumC2 = 1.0;
                    quant.Text = (NumC2 * NumC1).ToString();
                }
                // Meter to millimeter: "1.5" becomes 1000 × 1.5 = 1500.
                if (QuantityUnitType == Resources.GetString(Resource.String.meter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.millimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumCm1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumCm2 = 1000.0;
                    quant.Text = (NumCm2 * NumCm1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.millimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.centimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumMm1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumMm2 = 0.1;
                    quant.Text = (NumMm2 * NumMm1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.millimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.feet) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumMf1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumMf2 = 0.00328083;
                    quant.Text = (NumMf2 * NumMf1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.millimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumMi1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumMi2 = 0.03936996;
                    quant.Text = (NumMi2 * NumMi1).ToString();
                }
                if (QuantityUnitType == Resources.GetString(Resource.String.millimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.meter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumMc1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumMc2 = 0.001;
                    quant.Text = (NumMc2 * NumMc1).ToString();
                }
                // This is the last pair. Like the other same-unit pairs, it only rewrites the text
                // in its parsed form.
                if (QuantityUnitType == Resources.GetString(Resource.String.millimeter) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.millimeter) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double NumM1 = System.Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double NumM2 = 1.0;
                    quant.Text = (NumM2 * NumM1).ToString();
                }
            }
        }

        public partial class QuantityB5 : Android.Support.V4.App.DialogFragment, ITextWatcher, IOnClickListener
        {

            /// <summary>
            /// All these views are looked up once in OnCreateView and kept, so the watchers,
            /// OnClick and the button delegates can reach them after it returns.
            /// </summary>
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            /// <summary>
            /// This hidden label mirrors the unit that quant's value is currently expressed in. Its
            /// text is what gets stored as unitQuantityString.
            /// </summary>
            TextView textQuantityOculto;
            View rootView;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // The view is inflated with attachToRoot false, because a dialog fragment returns
                // its view and the framework attaches it.
                rootView = inflater.Inflate(Resource.Layout.quantities, container, false);
                Button buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView title = rootView.FindViewById<TextView>(Resource.Id.textViewCustomQuantities);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout linearLayoutCustomQuantities = rootView.FindViewById<LinearLayout>(Resource.Id.linearLayoutCustomQuantities);
                title.Text = Resources.GetString(Resource.String.qnt_input_dim);
                quant = rootView.FindViewById<EditText>(Resource.Id.quant);
                // The dialog listens to its own hidden label for both clicks and text changes. The
                // click path serves unit changes, and the watcher path makes BeforeTextChanged
                // store the label's text.
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);

                // quant shares the same watcher, so the three text callbacks run for edits of
                // either view.
                quant.AddTextChangedListener(this);
                // Each selection change runs spinner_ItemSelected, which converts quant's current
                // text into the new unit.
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                // The spinner's items come from the units string array. The Proceed checks compare
                // them with the feet, meter and unit_quant_spinner strings, so those array entries
                // must match those strings exactly.
                var adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.units, Resource.Layout.spinner_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapter;

                // Once an adapter is set, the selected item is the array's first entry. Copying it
                // here seeds the label, so the first unit change has a source unit. The watcher is
                // already attached, so this assignment also runs the three text callbacks.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                // Cancel closes without writing preferences. OnDestroy still runs and shows
                // whatever cantidadB5 was saved earlier.
                buttonQntCancel.Click += delegate
                {
                    this.Dismiss();
                };

                // The checks run in order: a unit must be chosen, then quant must hold a number,
                // then the unit must match the stored unit system. Each failure shows a toast and
                // leaves the dialog open with its input unchanged.
                buttonQntProceed.Click += delegate
                {
                    // Selecting the placeholder item counts as no unit chosen.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.unit_quant_spinner))
                    {
                        Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.unit_quant_err, ToastLength.Long);
                        toast.Show();
                    }
                    else
                    {
                        // The same four partial entries that spinner_ItemSelected refuses to
                        // convert count here as no quantity.
                        if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                        {
                            Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.unit_quant_err2, ToastLength.Long);
                            toast.Show();
                        }
                        else
                        {
                            if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.unit_quant_spinner) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                            {
                                // UnitsSet is compared with "US", "SI" and "Metric". An empty
                                // value or any other value falls through to the mismatch toast.
                                string UnitSistemUsed = UnitsPreferences.GetString("UnitsSet", string.Empty);
                                // Only two unit choices are accepted: feet under "US", and meter
                                // under "SI" or "Metric". For example, with UnitsSet "US" and
                                // meter selected, nothing is saved and unit_quant_unmatch is
                                // shown.
                                if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.feet) && UnitSistemUsed == "US")
                                {
                                    string QuantityB5 = quant.Text.ToString();
                                    string UnitB5 = spinnerUnitQuantity.SelectedItem.ToString();
                                    // InputListoB5, cantidadB5 and unidadB5 are committed in one
                                    // Apply, so readers see all three together. The quantity is
                                    // saved as the typed text, not as a parsed number.
                                    var QuantitiesPreferencesEditor = QuantitiesPreferences.Edit();
                                    QuantitiesPreferencesEditor.PutString("InputListoB5", "Yes");
                                    QuantitiesPreferencesEditor.PutString("cantidadB5", QuantityB5);
                                    QuantitiesPreferencesEditor.PutString("unidadB5", UnitB5);
                                    QuantitiesPreferencesEditor.Apply();

                                    // Dismissing leads to OnDestroy, which reads back the keys
                                    // just written and displays them.
                                    this.Dismiss();
                                }
                                else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.meter) && UnitSistemUsed == "SI")
                                {
                                    string QuantityB5 = quant.Text.ToString();
                                    string UnitB5 = spinnerUnitQuantity.SelectedItem.ToString();
                                    var QuantitiesPreferencesEditor = QuantitiesPreferences.Edit();
                                    QuantitiesPreferencesEditor.PutString("InputListoB5", "Yes");
                                    QuantitiesPreferencesEditor.PutString("cantidadB5", QuantityB5);
                                    QuantitiesPreferencesEditor.PutString("unidadB5", UnitB5);
                                    QuantitiesPreferencesEditor.Apply();

                                    this.Dismiss();
                                }
                                else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.meter) && UnitSistemUsed == "Metric")
                                {

                                    string QuantityB5 = quant.Text.ToString();
                                    string UnitB5 = spinnerUnitQuantity.SelectedItem.ToString();
                                    var QuantitiesPreferencesEditor = QuantitiesPreferences.Edit();
                                    QuantitiesPreferencesEditor.PutString("InputListoB5", "Yes");
                                    QuantitiesPreferencesEditor.PutString("cantidadB5", QuantityB5);
                                    QuantitiesPreferencesEditor.PutString("unidadB5", UnitB5);
                                    QuantitiesPreferencesEditor.Apply();

                                    this.Dismiss();
                                }
                                else
                                {
                                    // The typed value and the selected unit stay as they are, so
                                    // the user can switch units and press Proceed again.
                                    Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.unit_quant_unmatch, ToastLength.Long);
                                    toast.Show();
                                }
                            }
                        }
                    }
                };

                return rootView;
            }

            public void AfterTextChanged(IEditable s)
            {
                // The remaining length is cantidadBt minus cantidadB3. Both are stored strings
                // written elsewhere. The cap is skipped when either one is empty, or while the
                // selected unit is not Bt's saved unit.
                string QuantityBt = QuantitiesPreferences.GetString("cantidadBt", string.Empty);
                string QuantityB3 = QuantitiesPreferences.GetString("cantidadB3", string.Empty);
                // Only quant's text is tested here, even when the edit that triggered this
                // callback was on the hidden label.
                string QuntityB5Test = quant.Text.ToString();

                // The guard also excludes ",", unlike the other guards. Partial entries and
                // missing stored values skip the cap, so no empty string reaches the parses below.
                if (QuntityB5Test != "" && QuntityB5Test != "," && QuntityB5Test != "." && QuntityB5Test != "-." && QuantityBt != "" && QuantityB3 != "")
                {
                    // These three parses use the current culture, while spinner_ItemSelected
                    // parses with the invariant culture.
                    double QuantityBtNum = System.Convert.ToDouble(QuantityBt);
                    double QuantityB3Num = System.Convert.ToDouble(QuantityB3);
                    double QuntityB5TestNum = System.Convert.ToDouble(QuntityB5Test);
                    // Example: cantidadBt "10" and cantidadB3 "4" give 6. Typing 7 while the
                    // selected unit equals unidadBt shows the remaining toast and replaces the
                    // text with "6".
                    double Remaining_QuantityB5Test = QuantityBtNum - QuantityB3Num;
                    string UnitTypeB5Test = spinnerUnitQuantity.SelectedItem.ToString();
                    if (QuntityB5TestNum > Remaining_QuantityB5Test && UnitTypeB5Test == QuantitiesPreferences.GetString("unidadBt", string.Empty))
                    {
                        Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.remaining, ToastLength.Long);
                        toast.Show();
                        // "#.##" keeps at most two decimals and drops trailing zeros, so 6 shows
                        // as "6" and 0 shows as an empty string. Setting the text re-enters these
                        // watchers.
                        quant.Text = Remaining_QuantityB5Test.ToString("#.##");
                    }
                }
            }
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

                // This runs for every edit of quant as well as of the label, and always writes the
                // label's current text. Before a label edit, that text is the outgoing unit.
                var QuantitiesPreferences_Editor = QuantitiesPreferences.Edit();
                QuantitiesPreferences_Editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                QuantitiesPreferences_Editor.Apply();
            }
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                // The checks below work on this copy of the text while quant.Text may be
                // rewritten.
                string quantInput = quant.Text.ToString(CultureInfo.CurrentCulture);
                // The first test requires a leading dot and rejects a lone ".". Any such text
                // splits into at least two parts, so quantSplit[1] is in range.
                string[] quantSplit = quantInput.Split('.');

                // Adds a leading zero: ".5" splits into "" and "5", and ".5" is replaced by "0.5".
                // For "..", the second part is empty, so only the check further down applies.
                if (quantInput != "." && quantInput.StartsWith(".") && quantSplit[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + quantSplit[1], "0." + quantSplit[1]);
                    // Assigning Text resets the cursor, so it is moved to the end to let typing
                    // continue.
                    quant.SetSelection(quant.Text.Length);
                }
                // A lone "-" is turned into "0.". None of the rewritten texts matches any of these
                // three cases, so the re-entered watcher makes no further change.
                if (quantInput == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                if (quantInput == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }
            /// <summary>
            /// This is reached by the PerformClick in spinner_ItemSelected. It persists the
            /// outgoing unit, then changes the label's text without the watcher, so no cap runs
            /// before the conversion.
            /// </summary>
            public void OnClick(View v)
            {
                // The label still shows the unit that was selected before this click, so that
                // value is stored here as the conversion's source.
                var QuantitiesPreferences_Editor = QuantitiesPreferences.Edit();
                QuantitiesPreferences_Editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                QuantitiesPreferences_Editor.Apply();
                textQuantityOculto.RemoveTextChangedListener(this);
                // The label now mirrors the new selection and becomes the source for the next unit
                // change.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                textQuantityOculto.AddTextChangedListener(this);
            }
            public override void OnDestroy()
            {

                base.OnDestroy();
                // A local copy of the same "Quantities" file shadows the field and reads the same
                // keys.
                ISharedPreferences QuantitiesPreferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

                // These ids are looked up in the host activity's layout rather than in rootView,
                // so the saved result is shown outside the dialog.
                TextView cantidadB5 = (TextView)Activity.FindViewById(Resource.Id.cantidadB5);
                TextView unidadB5 = (TextView)Activity.FindViewById(Resource.Id.unidadB5);
                ImageView progressImage5 = (ImageView)Activity.FindViewById(Resource.Id.progressImage5);
                string cantb5 = QuantitiesPreferences.GetString("cantidadB5", string.Empty);
                string unitb5 = QuantitiesPreferences.GetString("unidadB5", string.Empty);

                // An empty cantidadB5 means nothing has been saved yet, and the activity's views
                // keep their content. Otherwise the stored text and unit are shown and
                // progressImage5 switches to checkD. This runs on every close, Cancel included.
                if (cantb5 != "")
                {
                    cantidadB5.Text = cantb5;
                    unidadB5.Text = unitb5;
                    progressImage5.SetImageResource(Resource.Drawable.checkD);
                }

            }
        }
    }
}
