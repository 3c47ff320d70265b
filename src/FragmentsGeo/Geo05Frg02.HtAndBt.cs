/*
 * Two nested dialog fragments take a length with a unit spinner and keep their state in the
 * private "Quantities" shared preferences. In QuantityHt, the spinner handler rescales the typed
 * number when the unit changes. It reads the previous unit from "unitQuantityString" and
 * multiplies by a fixed factor for each of the 25 pairs of five units. QuantityBt builds the
 * height dialog, caps each entry per unit, compares it with the stored "cantidadHt" value and
 * records a "Yes" or "No" flag. On proceed, it saves the value and unit only when the unit fits
 * the stored unit system. Its watcher and click handler copy the hidden unit text into
 * "unitQuantityString" before each change, so a conversion can read the unit that was in effect
 * before.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Java.Interop;

using DialogFragment = Android.Support.V4.App.DialogFragment;
using Fragment = Android.Support.V4.App.Fragment;

using System.Globalization;

namespace LorreNo.FragmentsGeo
{
	public partial class Geo05Frg02 : Fragment, View.IOnClickListener, ITextWatcher
    {
		public partial class QuantityHt : DialogFragment, View.IOnClickListener, ITextWatcher
        {
            /// <summary>
            /// Each instance opens three private preference files, named "Quantities", "2D" and
            /// "Units". Values written through any instance are visible to every other reader of
            /// the same file name in the app.
            /// </summary>
            ISharedPreferences QuantitiesPreferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences TwoDPreferences = Application.Context.GetSharedPreferences("2D", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            /// <summary>
            /// Converts the entry in place when a new unit is picked. Each block below matches one
            /// (previous unit, selected unit) pair and multiplies the parsed number by that pair's
            /// factor. The pairs are all distinct and neither unit changes inside the method, so at
            /// most one block converts. If no pair matches, for example when the previous unit
            /// string is empty, the text is left alone.
            /// </summary>
            void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
                // PerformClick runs the hidden text's click listener synchronously, so whatever
                // that listener stores is already saved when "unitQuantityString" is read on the
                // next line.
                this.textQuantityOculto.PerformClick();
                string UnitAnt = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);
                if (UnitAnt == this.Resources.GetString(Resource.String.@in) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.@in) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    // Parsing uses the invariant culture, so only "." is taken as the decimal
                    // separator here.
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 1.0;
                    // A same-unit pair multiplies by 1.0, so the number only gets reformatted, for
                    // example "2.50" is written back as "2.5".
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.@in) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.ft) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    // Worked example: 250 in the "in" unit becomes 250 × 0.0328083 ≈ 8.202 in
                    // "ft".
                    double values_Factor = 0.0328083;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.@in) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.inches) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 0.3937008;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.@in) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.m) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 0.01;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.@in) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.mm) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 10.0;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.@in) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    // Worked example: 2 "ft" becomes 2 × 30.48 = 60.96 in the "in" unit. This is
                    // the inverse of the 0.0328083 factor above, up to rounding.
                    double values_Factor = 30.48;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.ft) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 1.0;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.inches) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 12.0;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.m) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 0.3048;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.mm) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    // Worked example: 2 "ft" becomes 2 × 304.8 = 609.6 "mm".
                    double values_Factor = 304.8;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.inches) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.@in) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 2.54;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.inches) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.ft) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    // 0.08333 is a rounded 1/12, so 12 "inches" give 0.99996 "ft" rather than
                    // exactly 1.
                    double values_Factor = 0.08333;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.inches) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.inches) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 1.0;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.inches) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.m) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 0.0254;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.inches) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.mm) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 25.4;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.@in) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 100.0;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.ft) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 3.28083;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.inches) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    // The factors between "m"/"mm" and "inches" are rounded. Converting 1 "m" to
                    // "inches" and back gives 39.36996 × 0.0254 ≈ 0.99999698 "m", so repeated
                    // switching can drift the value.
                    double values_Factor = 39.36996;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.m) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 1.0;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.mm) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    // Worked example: 1.2 "m" becomes 1.2 × 1000 = 1200 "mm".
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 1000.0;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.@in) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 0.1;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.ft) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 0.00328083;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.inches) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 0.03936996;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.m) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 0.001;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
                if (UnitAnt == this.Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == this.Resources.GetString(Resource.String.mm) && (this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-."))
                {
                    double values = Convert.ToDouble(this.quant.Text, CultureInfo.InvariantCulture);
                    double values_Factor = 1.0;
                    double value = values_Factor * values;
                    this.quant.Text = value.ToString();
                }
            }

            /// <summary>
            /// The parameterless constructor leaves all setup to the fragment lifecycle.
            /// </summary>
            public QuantityHt()
            {
            }
        }

		public partial class QuantityBt : DialogFragment, View.IOnClickListener, ITextWatcher
        {
            /// <summary>
            /// These view references are assigned in OnCreateView and used by the watcher and click
            /// callbacks, so those callbacks rely on the view having been created.
            /// </summary>
            private Button buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            private TextView textQuantityOculto;
            private View rootView;

            /// <summary>
            /// Inflates the quantity layout and labels it with the height question. It hooks this
            /// instance up as text watcher and click listener, fills the unit spinner, and wires
            /// the Cancel and Proceed buttons.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                this.rootView = inflater.Inflate(Resource.Layout.QuantityInput, container, false);
                Button buttonQntTextCancel = this.rootView.FindViewById<Button>(Resource.Id.buttonQntTextCancel);
                this.buttonQntProceed = this.rootView.FindViewById<Button>(Resource.Id.buttonQntTextProceed);
                this.spinnerUnitQuantity = this.rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView QuantityQuestion = this.rootView.FindViewById<TextView>(Resource.Id.QuantityQuestion);
                this.textQuantityOculto = this.rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout spinner_tarjetas_lyt = this.rootView.FindViewById<LinearLayout>(Resource.Id.spinner_tarjetas_lyt);
                QuantityQuestion.Text = this.Resources.GetString(Resource.String.height);
                this.quant = rootView.FindViewById<EditText>(Resource.Id.QuantityInput);
                // The same instance watches both the hidden unit text and the number field, so
                // BeforeTextChanged and AfterTextChanged run for edits to either view.
                this.textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                this.quant.AddTextChangedListener(this);
                // The spinner handler is attached before the adapter is set, so it is in place for
                // any selection event that follows the adapter assignment.
                this.spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                var adapter = ArrayAdapter.CreateFromResource(this.Activity, Resource.Array.Units_Toast_Array, Resource.Layout.spinner_item);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                this.spinnerUnitQuantity.Adapter = adapter;
                // Seeds the hidden unit text with the spinner's initial item, which is the first
                // entry of the units array. The watchers are attached at this point, so
                // BeforeTextChanged stores the hidden text's previous content as
                // "unitQuantityString".
                this.textQuantityOculto.Text = this.spinnerUnitQuantity.SelectedItem.ToString();
                buttonQntTextCancel.Click += (e, m) =>
                {
                    Dismiss();
                };
                this.buttonQntProceed.Click += (e, m) =>
                {
                    // Proceed is checked in order: first a unit must be chosen, then the number
                    // must be more than a partial entry, and last the unit must fit the saved unit
                    // system.
                    if (this.spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.SelectUnits))
                    {
                        Toast toast = Toast.MakeText(this.Activity, Resource.String.SelectUnits, ToastLength.Long);
                        toast.Show();
                    }
                    else
                    {
                        // The same four partial entries that the conversion skips are refused here
                        // with Message40.
                        if (this.quant.Text == "" || this.quant.Text == "." || this.quant.Text == "-" || this.quant.Text == "-.")
                        {
                            Toast toast = Toast.MakeText(this.Activity, Resource.String.Message40, ToastLength.Long);
                            toast.Show();
                        }
                        else
                        {
                            // This repeats the two checks already passed above, so in this branch
                            // it always holds.
                            if (this.spinnerUnitQuantity.SelectedItem.ToString() != this.Resources.GetString(Resource.String.SelectUnits) && this.quant.Text != "" && this.quant.Text != "." && this.quant.Text != "-" && this.quant.Text != "-.")
                            {
                                // "UnitsSet" comes from the "Units" preference file. An empty or
                                // unknown value matches none of the branches below and leads to
                                // Message57.
                                string unitSet = UnitsPreferences.GetString("UnitsSet", string.Empty);
                                // The accepted pairs are "ft" with "US", and "m" with "SI" or
                                // "Metric". Any other unit, such as "mm" or "inches", ends in
                                // Message57 whatever the system.
                                if (this.spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.ft) && unitSet == "US")
                                {
                                    string cantidadBt1 = this.quant.Text.ToString();
                                    string unidadBt1 = this.spinnerUnitQuantity.SelectedItem.ToString();
                                    // Saves the text exactly as typed together with its unit, and
                                    // sets "InputListoBt" to "Yes". Apply writes the edits
                                    // asynchronously before the dialog is dismissed.
                                    ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                                    editor.PutString("InputListoBt", "Yes");
                                    editor.PutString("cantidadBt", cantidadBt1);
                                    editor.PutString("unidadBt", unidadBt1);
                                    editor.Apply();
                                    Dismiss();
                                }
                                else
                                {
                                    if (this.spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.m) && unitSet == "SI")
                                    {
                                        string cantidadBt1 = this.quant.Text.ToString();
                                        string unidadBt1 = this.spinnerUnitQuantity.SelectedItem.ToString();
                                        ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                                        editor.PutString("InputListoBt", "Yes");
                                        editor.PutString("cantidadBt", cantidadBt1);
                                        editor.PutString("unidadBt", unidadBt1);
                                        editor.Apply();
                                        Dismiss();
                                    }
                                    else
                                    {
                                        if (this.spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.m) && unitSet == "Metric")
                                        {
                                            string cantidadBt1 = this.quant.Text.ToString();
                                            string unidadBt1 = this.spinnerUnitQuantity.SelectedItem.ToString();
                                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                                            editor.PutString("InputListoBt", "Yes");
                                            editor.PutString("cantidadBt", cantidadBt1);
                                            editor.PutString("unidadBt", unidadBt1);
                                            editor.Apply();
                                            Dismiss();
                                        }
                                        else
                                        {
                                            // A valid number in a unit that doesn't fit the saved
                                            // system keeps the dialog open.
                                            Toast toast = Toast.MakeText(this.Activity, Resource.String.Message57, ToastLength.Long);
                                            toast.Show();
                                        }
                                    }
                                }
                            }
                        }
                    }
                };
                return this.rootView;
            }

            /// <summary>
            /// Runs after each edit to either watched view. It caps the entry per unit, then sets
            /// "InputListoBt_Norma" by comparing the entry with the stored "cantidadHt" value.
            /// Nothing is checked or written while no "cantidadHt" value is stored.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                // The height saved under "cantidadHt" is the reference value for the 0.4 ratio
                // check below.
                var cantidadBt = QuantitiesPreferences.GetString("cantidadHt", string.Empty);
                var unidadBt = this.spinnerUnitQuantity.SelectedItem.ToString();
                var cantidadBt1 = this.quant.Text.ToString();
                if (cantidadBt1 != "" && cantidadBt1 != "." && cantidadBt1 != "-." && cantidadBt1 != "," && cantidadBt != "")
                {
                    double Entered_quantity = Convert.ToDouble(cantidadBt1);
                    double Available_quantity = Convert.ToDouble(cantidadBt);
                    // The caps are 10 "m", 10000 "mm", 1000 for "in", 393.7 "inches" and 32.8
                    // "ft". Only the first cap that applies runs, because each one returns right
                    // away.
                    if (Entered_quantity > 10 && unidadBt == this.Resources.GetString(Resource.String.m))
                    {
                        Toast toast = Toast.MakeText(this.Activity, Resource.String.Message58, ToastLength.Long);
                        toast.Show();
                        // Replacing the text fires this watcher again with the capped value, so
                        // the height check below runs on it there and this call stops.
                        this.quant.Text = "10";
                        return;
                    }
                    if (Entered_quantity > 10000 && unidadBt == this.Resources.GetString(Resource.String.mm))
                    {
                        Toast toast = Toast.MakeText(this.Activity, Resource.String.Message58, ToastLength.Long);
                        toast.Show();
                        this.quant.Text = "10000";
                        return;
                    }
                    if (Entered_quantity > 1000 && unidadBt == this.Resources.GetString(Resource.String.@in))
                    {
                        Toast toast = Toast.MakeText(this.Activity, Resource.String.Message58, ToastLength.Long);
                        toast.Show();
                        this.quant.Text = "1000";
                        return;
                    }
                    if (Entered_quantity > 393.7 && unidadBt == this.Resources.GetString(Resource.String.inches))
                    {
                        Toast toast = Toast.MakeText(this.Activity, Resource.String.Message58, ToastLength.Long);
                        toast.Show();
                        this.quant.Text = "393.7";
                        return;
                    }
                    if (Entered_quantity > 32.8 && unidadBt == this.Resources.GetString(Resource.String.ft))
                    {
                        Toast toast = Toast.MakeText(this.Activity, Resource.String.Message58, ToastLength.Long);
                        toast.Show();
                        // The replacement "32.80" parses to 32.8, which is not above the cap, so
                        // the re-entered watcher passes it on to the ratio check.
                        this.quant.Text = "32.80";
                        return;
                    }
                    // Worked example: with "cantidadHt" = 5, the limit is 0.4 × 5 = 2. An entry of
                    // 1.5 shows Message39 and stores "No", while an entry of 2 or 2.5 stores
                    // "Yes". Both numbers are compared without units.
                    if (Entered_quantity < (0.4 * Available_quantity))
                    {
                        Toast toast = Toast.MakeText(this.Activity, Resource.String.Message39, ToastLength.Long);
                        toast.Show();                        
                        ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                        editor.PutString("InputListoBt_Norma", "No");
                        editor.Apply();
                    }
                    else
                    {
                        ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                        editor.PutString("InputListoBt_Norma", "Yes");
                        editor.Apply();
                    }
                }
            }
            /// <summary>
            /// Runs before every change to either watched view and saves the hidden text's current
            /// unit, before the change, as "unitQuantityString".
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", this.textQuantityOculto.Text.ToString());
                editor.Apply();
            }
            /// <summary>
            /// Tidies the number field as it is typed. A leading decimal point gets a "0" in front
            /// of it, and a lone "-" or ".." becomes "0.". The caret is then moved to the end.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string textString = this.quant.Text.ToString(CultureInfo.CurrentCulture);
                string[] textArr = textString.Split('.');
                // Short-circuit evaluation guards the index. textArr[1] is read only when the text
                // starts with ".", and in that case Split gives at least two parts. Example: ".5"
                // splits into "" and "5".
                if (textString != "." && textString.StartsWith(".") && textArr[1] != "")
                {
                    // Worked example: ".5" becomes "0.5". Setting Text fires the watcher again,
                    // but "0.5" no longer starts with ".", so this does not repeat.
                    this.quant.Text = this.quant.Text.Replace("." + textArr[1], "0." + textArr[1]);
                    this.quant.SetSelection(this.quant.Text.Length);
                }
                // Replacing a lone "-" with "0." means a minus sign can't be typed in front of a
                // number here.
                if (textString == "-")
                {
                    this.quant.Text = "0.";
                    this.quant.SetSelection(this.quant.Text.Length);
                }
                if (textString == "..")
                {
                    this.quant.Text = "0.";
                    this.quant.SetSelection(this.quant.Text.Length);
                }
            }

            /// <summary>
            /// Runs when the hidden unit text is clicked, whether by a tap or by PerformClick, and
            /// leaves that text showing the spinner's current selection.
            /// </summary>
            public void OnClick(View v)
            {
                // The previous unit is stored before the conversion reads it, and the selection is
                // copied into the hidden text without the watcher, so no cap runs before the
                // conversion.
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", this.textQuantityOculto.Text.ToString());
                editor.Apply();
                // The listener is attached again right after the assignment, so later edits are
                // watched as usual.
                this.textQuantityOculto.RemoveTextChangedListener(this);
                this.textQuantityOculto.Text = this.spinnerUnitQuantity.SelectedItem.ToString();
                this.textQuantityOculto.AddTextChangedListener(this);
            }
        }
    }
}
