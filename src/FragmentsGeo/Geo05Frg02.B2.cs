/*
 * A dialog collects a quantity and a unit for entry B2, checks each edit against per-unit limits,
 * and stores the accepted pair in the "Quantities" shared preferences. OnCreateView registers this
 * class as text watcher for both the quantity field and the hidden unit label, so every edit flows
 * through BeforeTextChanged, OnTextChanged and AfterTextChanged. The proceed button writes
 * cantidadB2, unidadB2 and InputListoB2 only when the chosen unit fits the UnitsSet value in
 * UnitsPreferences, then dismisses. OnDestroy reads those keys back, copies them into the host
 * activity's B2 views and repeats the lower-limit check for one unit.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Support.V7.App;
using static Android.Views.View;
using Android.Net;
using Android.Support.V4.App;
using SkiaSharp;
using SkiaSharp.Views.Android;
using Android.Text;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using ProgressDialog = Android.App.ProgressDialog;
using System.Globalization;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, ITextWatcher, View.IOnClickListener
    {

        public partial class QuantityB2 : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, View.IOnClickListener

        {

            public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {

                // The layout is inflated without attaching it to container; the returned view
                // becomes the dialog's content.
                rootView = inflater.Inflate(Resource.Layout.xml_Geo_05_ListInput_02, container, false);

                //Quantity
                Button CancelButton = rootView.FindViewById<Button>(Resource.Id.cancelButton);
                // These views are kept in fields rather than locals because AfterTextChanged,
                // OnTextChanged and OnClick read them after this method returns.
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.test_unit_quant);
                TextView titleTest102 = rootView.FindViewById<TextView>(Resource.Id.titleTest102);
                // textQuantityOculto holds the current unit name as text and is both clicked and
                // watched.
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);

                LinearLayout hideUnitQntLayout = rootView.FindViewById<LinearLayout>(Resource.Id.hideUnitQntLayout);

                titleTest102.Text = Resources.GetString(Resource.String.qnt_title);
                quant = rootView.FindViewById<EditText>(Resource.Id.test_quant);

                //Se puede quitar esta función, ya que no serviría para los currencies.
                textQuantityOculto.SetOnClickListener(this);

                // Both views report to the same watcher methods, and those methods always read
                // quant, so a change to the label text also re-runs the quantity checks.
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                spinnerUnitQuantity.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                ArrayAdapter unitsQntList = ArrayAdapter.CreateFromResource
                        (Activity, Resource.Array.units_spinner, Resource.Layout.xml_StyleForSpinner);  // Create an ArrayAdapter using the string array and a default spinner layout
                unitsQntList.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);    // Specify the layout to use when the list of choices appears
                spinnerUnitQuantity.Adapter = unitsQntList; // Apply the adapter to the spinner
                // Reading SelectedItem right after the adapter is set gives the first entry of
                // units_spinner, so the label starts out matching the spinner.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();  //Collecting first Unit.

                CancelButton.Click += (e, m) => {

                    Dismiss();
                };

                // Checks run in order: unit still on the prompt, then quantity text unusable, then
                // the unit and units-system pairing; only the last can save.
                buttonQntProceed.Click += (e, m) => {

                    //Validation values.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.selectPrompt))
                    {
                        Toast toast1 = Toast.MakeText(Activity, Resource.String.TestDetails001Toast1, ToastLength.Long);
                        toast1.Show();
                    }
                    else if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        // Text that is empty or only a sign or point ("", ".", "-", "-.") cannot
                        // be stored as a quantity, so a toast is shown and nothing is saved.
                        Toast toast1 = Toast.MakeText(Activity, Resource.String.TestDetails102Toast1, ToastLength.Long);
                        toast1.Show();
                    }
                    else if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.selectPrompt) && //Unit
                        quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")  {

                        // UnitsSet defaults to an empty string; an empty value matches none of the
                        // branches below and ends in the TestDetails102Toast2 toast.
                        string units = UnitsPreferences.GetString("UnitsSet", string.Empty);    //unit selected in app information.

                        // A unit is accepted only together with a units system: Pil_3 with US,
                        // Pil_2 with SI or Metric. Any other pairing, e.g. Pil_1 under US, shows a
                        // toast and leaves the dialog open.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.Pil_3) && units == "US")
                        {
                            string quantity = quant.Text.ToString();
                            string unit = spinnerUnitQuantity.SelectedItem.ToString();

                            // InputListoB2 flags the entry as filled; cantidadB2 and unidadB2 are
                            // what OnDestroy later copies into the activity. Apply updates the
                            // in-memory preferences at once, so OnDestroy, which follows Dismiss,
                            // sees these values.
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2", "Yes");
                            editor.PutString("cantidadB2", quantity);
                            editor.PutString("unidadB2", unit);
                            editor.Apply();

                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.Pil_2) && units == "SI")
                        {
                            string quantity = quant.Text.ToString();
                            string unit = spinnerUnitQuantity.SelectedItem.ToString();

                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2", "Yes");
                            editor.PutString("cantidadB2", quantity);
                            editor.PutString("unidadB2", unit);
                            editor.Apply();

                            Dismiss();
                        }
                        else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.Pil_2) && units == "Metric")
                        {
                            string quantity = quant.Text.ToString();
                            string unit = spinnerUnitQuantity.SelectedItem.ToString();

                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2", "Yes");
                            editor.PutString("cantidadB2", quantity);
                            editor.PutString("unidadB2", unit);
                            editor.Apply();

                            Dismiss();
                        }
                        else
                        {
                            // Reached when the unit is valid but does not pair with the stored
                            // units system.
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.TestDetails102Toast2, ToastLength.Long);
                            toastInput.Show();
                        }
                    }
                };

                return rootView;
            }


            //Validating values.
            public void AfterTextChanged(IEditable s)
            {

                // quant is read here even when the change came from the hidden label, because both
                // views share this watcher.
                string quantity = quant.Text.ToString();

                if (quantity != "" && quantity != "." && quantity != "-." && quantity != ",")
                {
                    double quantityDouble = System.Convert.ToDouble(quantity);

                    string unit = spinnerUnitQuantity.SelectedItem.ToString();

                    // Each unit has its own range. Above the maximum the field is reset to that
                    // maximum with a toast; below the minimum a toast is shown and
                    // InputListoB2_Norma_m is set to No, otherwise to Yes.
                    if (unit == Resources.GetString(Resource.String.Pil_2))  //DecimalPoint.
                    {
                        if (quantityDouble > 2)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMaxMsj, ToastLength.Long);
                            toastInput.Show();
                            // Assigning quant.Text fires the watcher again, so "2" is rechecked in
                            // a nested pass that writes Yes. The outer pass then goes on with the
                            // old value: for 5 it finds 5 ≥ 0.3 and also writes Yes.
                            quant.Text = "2";
                        }

                        // The minimum test uses the typed value, not a clamped one; e.g. 0.2 shows
                        // qaMinMsj and writes No while the field keeps 0.2.
                        if (quantityDouble < 0.3)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMinMsj, ToastLength.Long);
                            toastInput.Show();

                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "No");
                            editor.Apply();
                        }
                        else
                        {
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "Yes");
                            editor.Apply();
                        }
                    }

                    // These are separate if statements, not else-ifs; each compares the unit
                    // against a different string resource.
                    if (unit == Resources.GetString(Resource.String.Pil_1))  //WholeNumber.
                    {
                        // Same pattern with the range 300 to 2000: 2500 is reset to 2000, and 150
                        // writes No.
                        if (quantityDouble > 2000)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMaxMsj, ToastLength.Long);
                            toastInput.Show();
                            quant.Text = "2000";
                        }

                        if (quantityDouble < 300)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMinMsj, ToastLength.Long);
                            toastInput.Show();

                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "No");
                            editor.Apply();
                        }
                        else
                        {
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "Yes");
                            editor.Apply();
                        }
                    }

                    if (unit == Resources.GetString(Resource.String.Pil_4))  //Metric.
                    {
                        // Same pattern with the range 30 to 200: 250 is reset to 200, and 20
                        // writes No.
                        if (quantityDouble > 200)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMaxMsj, ToastLength.Long);
                            toastInput.Show();
                            quant.Text = "200";
                        }

                        if (quantityDouble < 30)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMinMsj, ToastLength.Long);
                            toastInput.Show();

                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "No");
                            editor.Apply();
                        }
                        else
                        {
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "Yes");
                            editor.Apply();
                        }
                    }

                    if (unit == Resources.GetString(Resource.String.Pil_5))  //Imperial.
                    {
                        // Same pattern with the range 11.81 to 78.74: 80 is reset to 78.74, and 10
                        // writes No.
                        if (quantityDouble > 78.74)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMaxMsj, ToastLength.Long);
                            toastInput.Show();
                            quant.Text = "78.74";
                        }

                        if (quantityDouble < 11.81)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMinMsj, ToastLength.Long);
                            toastInput.Show();

                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "No");
                            editor.Apply();
                        }
                        else
                        {
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "Yes");
                            editor.Apply();
                        }
                    }

                    if (unit == Resources.GetString(Resource.String.Pil_3))  //Imperial.
                    {
                        // Same pattern with the range 0.984 to 6.56: 7 is reset to 6.56, and 0.5
                        // writes No.
                        if (quantityDouble > 6.56)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMaxMsj, ToastLength.Long);
                            toastInput.Show();
                            quant.Text = "6.56";
                        }

                        if (quantityDouble < 0.984)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMinMsj, ToastLength.Long);
                            toastInput.Show();

                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "No");
                            editor.Apply();
                        }
                        else
                        {
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "Yes");
                            editor.Apply();
                        }
                    }

                } //Empty text.
            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                // Before any change to either watched view, the label's current text is saved as
                // unitQuantityString, keeping the unit shown before the edit.
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor.Apply();
            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)

            {
                // Normalises a few leading forms of the quantity text. Splitting on '.' gives the
                // parts around the point; e.g. ".5" gives ["", "5"].
                string weightTrimmed = quant.Text.ToString(CultureInfo.CurrentCulture);

                string[] substring = weightTrimmed.Split('.');

                //The first number is "."
                if (weightTrimmed != "." && weightTrimmed.StartsWith(".") && substring[1] != "")
                {
                    // Text that starts with a point and has digits after it gets a leading zero:
                    // ".5" becomes "0.5". StartsWith guarantees at least one '.', so substring[1]
                    // exists.
                    quant.Text = quant.Text.Replace("." + substring[1], "0." + substring[1]);
                    // The cursor is moved back to the end after the text is replaced. The
                    // assignment re-enters this method with "0.5", which matches none of these
                    // cases.
                    quant.SetSelection(quant.Text.Length);
                }
                // A lone "-" is replaced by "0.", so a minus sign typed first never stays in the
                // field.
                if (weightTrimmed == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                // ".." starts with a point but has an empty substring[1], so the first case skips
                // it; this case turns it into "0." instead.
                if (weightTrimmed == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }

            }


            /// <summary>
            /// Tapping the hidden label saves its old text as unitQuantityString, then copies the
            /// spinner's current selection into it.
            /// </summary>
            public void OnClick(View v)

            {
                //The user might not change the unit.
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor.Apply();
                // The watcher is removed around the assignment so that setting the label does not
                // run the three text-watcher methods and the quantity checks.
                textQuantityOculto.RemoveTextChangedListener(this);
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                textQuantityOculto.AddTextChangedListener(this);
            }

            /// <summary>
            /// Runs after the dialog is dismissed, by either button or otherwise, and pushes the
            /// stored B2 values into the host activity.
            /// </summary>
            public override void OnDestroy()
            {

                //Validate the ListB maximum and minimum.
                base.OnDestroy();
                // A local with the field's name opens the "Quantities" preferences directly, and
                // the rest of this method uses it.
                ISharedPreferences QuantitiesPreferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                // The views are looked up in the host activity, not in rootView, because they
                // belong to the screen behind the dialog.
                TextView cantidadB1_C = (TextView)Activity.FindViewById(Resource.Id.cantidadB2_C);
                TextView unidadB1_C = (TextView)Activity.FindViewById(Resource.Id.unidadB2_C);
                ImageView imageB1_C = (ImageView)Activity.FindViewById(Resource.Id.imageB2_C);

                string cantidad = QuantitiesPreferences.GetString("cantidadB2", string.Empty);
                string unidad = QuantitiesPreferences.GetString("unidadB2", string.Empty);
                // The views are updated only when a quantity was stored; an empty string, e.g.
                // after Cancel with nothing saved earlier, leaves them unchanged.
                if (cantidad != "")
                {
                    cantidadB1_C.Text = cantidad;
                    unidadB1_C.Text = unidad;
                    imageB1_C.SetImageResource(Resource.Drawable.pressureField_check);
                }

                string quantity = cantidad;

                if (quantity != "" && quantity != "." && quantity != "-." && quantity != ",")
                {
                    double quantityDouble = System.Convert.ToDouble(quantity);

                    string unit = unidad;

                    // Only Pil_2 is rechecked here, and only against its minimum of 0.3; other
                    // units keep whatever flag AfterTextChanged last wrote.
                    if (unit == Resources.GetString(Resource.String.Pil_2))  //DecimalPoint.
                    {

                        if (quantityDouble < 0.3)
                        {
                            Toast toastInput = Toast.MakeText(Activity, Resource.String.qaMinMsj, ToastLength.Long);
                            toastInput.Show();

                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "No");
                            editor.Apply();
                        }
                        else
                        {
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB2_Norma_m", "Yes");
                            editor.Apply();
                        }
                    }
                }
            }
        }
    }
}
