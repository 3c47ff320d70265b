/*
 * Holds three input dialogs, nested in Geo05Frg02, that let the user type a quantity and keep it
 * in the private "Quantities" shared preferences. When a dialog is destroyed, it reads the stored
 * value back and copies it into views on the host activity. Confirming writes the value and a
 * ready flag. OnDestroy then fills a hidden text view and a check icon on the activity and records
 * a Yes/No range flag. QuantityHtt converts the typed value between cm, ft, in, m and mm when its
 * unit spinner changes, using the previously stored unit as the source. QuantityTita normalises
 * partial decimal input as it is typed and flags values outside 70 to 90.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;
using Android.Net;
using Android.Text;
using Android.Util;
using Android.Runtime;
using Android.Preferences;
using Android.Text;
using System.Globalization;
using Android.Content;
using static Android.Widget.AdapterView;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
    {
        public partial class QuantityHtt : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
        {

            /// <summary>
            /// Every dialog opens the same "Quantities" and "Units" stores through the application
            /// context, so keys written here are seen by the host fragment and by the other
            /// dialogs.
            /// </summary>
            private ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            private ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);


            /// <summary>
            /// Runs when the dialog is destroyed, whether it was confirmed or cancelled. It copies
            /// the saved value and unit back to the calling screen and re-evaluates the design
            /// limit for the saved value.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // This local shadows the field of the same name, so every read and write below
                // goes through a handle fetched at destroy time.
                var QuantitiesPreferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private); // in case of fragments we need this

                // The target views are looked up on the host activity rather than on the dialog's
                // own layout, so they must be present in the activity's current view tree.
                TextView quantityOcultoToUpdate = Activity.FindViewById<TextView>(Resource.Id.quantityHttOculto);
                TextView quantityToUpdate = Activity.FindViewById<TextView>(Resource.Id.quantityHtt);
                ImageView quantityCheckToUpdate = Activity.FindViewById<ImageView>(Resource.Id.quantityHttCheck);

                // cantidadHtt holds the value in the user's unit and unidadHtt that unit's display
                // text; both are read on every destroy, including after a cancel, so an earlier
                // confirmed value is re-applied.
                string quantityttSaved = QuantitiesPreferences.GetString("cantidadHtt", string.Empty);
                string unitQuantity = QuantitiesPreferences.GetString("unidadHtt", string.Empty);

                // An empty saved value leaves the activity views as they are; otherwise the hidden
                // view gets the number, the visible view gets the unit text and the check icon is
                // switched on.
                if (quantityttSaved != "")
                {
                    quantityOcultoToUpdate.Text = quantityttSaved;
                    quantityToUpdate.Text = unitQuantity;
                    quantityCheckToUpdate.SetImageResource(Resource.Drawable.CheckRightSmallFrame4);

                }
                string quantity = quantityttSaved;
                if (quantity != "" && quantity != "," && quantity != "." && quantity != "-.")
                {
                    double quantityValue = Convert.ToDouble(quantity); // quantity in UserUnits!!
                    // cantidadHt is a separate stored value, used here only as the reference for
                    // the limit below.
                    string quantityInSI = QuantitiesPreferences.GetString("cantidadHt", string.Empty);

                    // The limit check runs only when the saved unit is the metres string and
                    // cantidadHt is present; for any other unit InputListoHtt_Norma keeps whatever
                    // it held before.
                    if (unitQuantity == Resources.GetString(Resource.String.m) && quantityInSI != "")
                    {
                        double quantityInSI_Value_m = Convert.ToDouble(quantityInSI); //quantity in m                            

                        // The flag becomes No when the value is below one twelfth of cantidadHt.
                        // For example, cantidadHt 2.4 gives a limit of 0.2, so 0.15 shows the
                        // warning and sets No, while 0.2 or 0.3 sets Yes.
                        if (quantityValue < (quantityInSI_Value_m *1.0 / (12)))
                        {
                            Toast toast = Toast.MakeText(this.Activity, Resource.String.quantityHttWarning2, ToastLength.Long);
                            toast.Show();
                            // Apply updates the in-memory preferences at once and writes to disk
                            // in the background, so later reads through the same store see the new
                            // flag immediately.
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoHtt_Norma", "No");
                            editor.Apply();
                           

                        }
                        else
                        {
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoHtt_Norma", "Yes");
                            editor.Apply();
                        }
                    }
                }                       
                

            }

            //when the spinner changes we convert the quantity to the selected unit
            private void spinner_ItemSelected(object sender, ItemSelectedEventArgs e)
            {
                // Each block below is guarded by one pair of stored unit and selected unit, so at
                // most one of them rewrites quant.Text per selection; the text is taken as being
                // in the stored unit and is multiplied by the factor for the selected one.
                Spinner spinner = (Spinner)sender;
                // The click on the hidden view is dispatched to its listener before the source
                // unit is read. In QuantityTita that listener copies the spinner selection into
                // the hidden view, and BeforeTextChanged saves the view's previous text under
                // "unitQuantityString".
                textQuantityOculto.PerformClick();
                // unidad is the unit the current text is expressed in; if it is empty or matches
                // none of the five unit strings, no block runs and the text stays unchanged.
                string unidad = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);                

                // Same-unit pairs multiply by 1.0 but still parse and re-print the text, so it can
                // be reformatted; for example, "2.50" becomes "2.5" where the current culture uses
                // a dot.
                if (unidad == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 1.0;
                    // Assigning quant.Text fires any text watchers registered on quant, so input
                    // rules that react to edits run again on the converted value.
                    quant.Text = (conversion1 * value1).ToString();                    
                }
                // cm to ft: 100 cm times 0.0328083 gives 3.28083 ft.
                if (unidad == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.0328083;
                    quant.Text = (conversion1 * value1).ToString();
                }
                // cm to in: 10 cm times 0.3937008 gives 3.937008 in.
                if (unidad == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.i_in) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.3937008;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.01;
                    quant.Text = (conversion1 * value1).ToString();
                }
                // cm to mm: 12.5 cm times 10 gives 125 mm.
                if (unidad == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 10.0;
                    quant.Text = (conversion1 * value1).ToString();
                }

                // Source ft: 2 ft times 30.48 gives 60.96 cm here, and 0.6096 m in the ft-to-m
                // block below.
                if (unidad == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 30.48;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 1.0;
                    quant.Text = (conversion1 * value1).ToString();
                }
                // ft to in: 2.5 ft times 12 gives 30 in.
                if (unidad == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.i_in) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 12.0;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.3048;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 304.8;
                    quant.Text = (conversion1 * value1).ToString();
                }
                // Source in: 10 in gives 25.4 cm here, 0.254 m and 254 mm in the blocks below.
                if (unidad == Resources.GetString(Resource.String.i_in) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 2.54;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.i_in) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.08333;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.i_in) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.i_in) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 1.0;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.i_in) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.0254;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.i_in) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 25.4;
                    quant.Text = (conversion1 * value1).ToString();
                }

                // Source m: 1.5 m gives 150 cm here and 1500 mm in the last m block.
                if (unidad == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 100.0;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 3.28083;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.i_in) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 39.36996;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 1.0;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 1000.0;
                    quant.Text = (conversion1 * value1).ToString();
                }

                // Source mm: 250 mm gives 25 cm here and 0.25 m in the mm-to-m block.
                if (unidad == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.1;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.00328083;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.i_in) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.03936996;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 0.001;
                    quant.Text = (conversion1 * value1).ToString();
                }
                if (unidad == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    var value1 = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    var conversion1 = 1.0;
                    quant.Text = (conversion1 * value1).ToString();
                }

            }
        }

        /// <summary>
        /// Dialog for a quantity with no unit conversion in use. The unit spinner is hidden,
        /// confirming stores the text under "cantidadTita", and every edit re-evaluates whether the
        /// value lies between 70 and 90.
        /// </summary>
        public class QuantityTita : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
        {

            /// <summary>
            /// Field initialisers run when the dialog object is constructed and use the application
            /// context, so the stores are usable before the fragment is attached.
            /// </summary>
            private ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            private ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);


            private Button buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            /// <summary>
            /// quant is the only box the user edits; every watcher callback reads it, whichever
            /// watched view actually changed.
            /// </summary>
            private EditText quant;
            private TextView textQuantityOculto;  // intermediate textview between the quantity value and thegravedad spinner with the selection of the units
            private View rootView;


            // Called to have the fragment instantiate its user interface view.
            // Return the View for the fragment's UI, or null. You can return null if the fragment does not provide a UI. 
            // If this method is not overridden, the fragment has no UI.
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // attachToRoot is false because the dialog framework adds the returned view to its
                // window itself.
                rootView = inflater.Inflate(Resource.Layout.dialog_tita_input, container, false);

                Button cancelButton = rootView.FindViewById<Button>(Resource.Id.cancelInputQntTita);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonInputQntTita);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView tituloDialog = rootView.FindViewById<TextView>(Resource.Id.titleInputQntTita);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout framePipeSize = rootView.FindViewById<LinearLayout>(Resource.Id.frameSpinnerInputQntTita);

                tituloDialog.Text = Resources.GetString(Resource.String.titleInputQntTittle);
                // The spinner stays in the layout but is not shown; OnClick still reads its
                // SelectedItem, so it needs a selected item whenever the hidden view is clicked.
                spinnerUnitQuantity.Visibility = ViewStates.Invisible;
                
                quant = rootView.FindViewById<EditText>(Resource.Id.entradaCantTita);
              
                // This dialog is both the click listener and the text watcher for the hidden view
                // and the edit box, so each watcher callback below runs for changes to either
                // view.
                textQuantityOculto.SetOnClickListener(this);
                this.textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);


                // Cancel only dismisses; OnDestroy still runs afterwards and re-applies any
                // earlier confirmed "cantidadTita" to the host views.
                cancelButton.Click += (e, m) =>
                {
                    Dismiss();
                };


                buttonQntProceed.Click += (e, m) =>
                {

                    // Incomplete entries show a warning and keep the dialog open; the next check
                    // is the exact complement, so the save branch runs in every other case.
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Toast toast1 = Toast.MakeText(this.Activity, Resource.String.quantityTittWarning1, ToastLength.Long);
                        toast1.Show();
                        return;
                    }
                    if (quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {

                        string value = quant.Text.ToString();


                        // The value is stored as typed text, not as a parsed number.
                        // InputListoTita is set to Yes on every confirm, whatever the range flag
                        // says, and the Dismiss that follows leads to OnDestroy reading this key
                        // back.
                        ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                        editor.PutString("cantidadTita", value);
                        editor.PutString("InputListoTita", "Yes");
                        editor.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            /// <summary>
            /// Runs after each change to a watched view. Values from 70 to 90 inclusive set
            /// InputListoTita_Norma to Yes, so 70 and 90 pass while 69.9 or 95 set No. Typing 85
            /// first passes through 8, which shows the warning and sets No before the second digit
            /// turns it to Yes.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                var quantity = quant.Text.ToString();
                if (quantity != "" && quantity != "," && quantity != "." && quantity != "-.")
                {
                    double quantityValue = Convert.ToDouble(quantity); // quantity in UserUnits!!

                    if (quantityValue > 90 || quantityValue < 70)
                    {
                        Toast toast = Toast.MakeText(this.Activity, Resource.String.quantityTittWarning2, ToastLength.Long);
                        toast.Show();

                        ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                        editor.PutString("InputListoTita_Norma", "No");
                        editor.Apply();

                    }
                    else
                    {
                        ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                        editor.PutString("InputListoTita_Norma", "Yes");
                        editor.Apply();
                    }
                }                
            }

            /// <summary>
            /// Runs before each change and saves the hidden view's current text as
            /// "unitQuantityString". When OnClick replaces that text, the previous unit is the one
            /// left saved, and a later edit to quant then saves the new unit.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {              
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor.Apply();
            }


            /// <summary>
            /// Normalises partial decimals as they are typed. For ".5", Split on '.' gives "" and
            /// "5", so value2[1] is "5" and ".5" is replaced with "0.5". A lone "." is skipped
            /// because value2[1] would be empty, and "-" or ".." becomes "0.".
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                var value = quant.Text.ToString((CultureInfo.CurrentCulture));              
                string[] value2 = value.Split(new char[] { '.' }, StringSplitOptions.None);

                if (value != "." && value.StartsWith(".") && value2[1] != "") // for values lees than 1.0: change the value .001 -> 0.001
                {
                    // Setting Text re-enters these callbacks, but the new text no longer starts
                    // with "." so the nested call leaves it alone; the cursor is moved to the end
                    // so typing continues after the last character.
                    quant.Text = quant.Text.Replace("." + value2[1], "0." + value2[1]);
                    quant.SetSelection(quant.Text.Length);
                }
                if (value == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                // ".." comes from typing a second dot after a lone "."; the first check passes it
                // over because value2[1] is empty.
                if (value == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
            }

            /// <summary>
            /// Copies the hidden spinner's selection into the hidden view; the resulting text
            /// callbacks leave the previous unit stored under "unitQuantityString".
            /// </summary>
            public void OnClick(View v)
            {
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }

            /// <summary>
            /// Works like QuantityHtt.OnDestroy but without a unit. The range flag is recomputed
            /// from the saved value, so if 80 was confirmed earlier and the user then types 95 and
            /// cancels, the No set while typing is replaced by Yes.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                var QuantitiesPreferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private); // in case of fragments we need this

                TextView quantityOcultoToUpdate = Activity.FindViewById<TextView>(Resource.Id.quantityTittOculto);
                ImageView quantityCheckToUpdate = Activity.FindViewById<ImageView>(Resource.Id.quantityTittCheck);

                string quantityToBeUpdated = QuantitiesPreferences.GetString("cantidadTita", string.Empty);

                if (quantityToBeUpdated != "")
                {
                    quantityOcultoToUpdate.Text = quantityToBeUpdated;
                    quantityCheckToUpdate.SetImageResource(Resource.Drawable.CheckRightSmallFrame4);

                }
                // The range flag follows the typed text, so it is set again from the saved value.
                if (quantityToBeUpdated != "" && quantityToBeUpdated != "," && quantityToBeUpdated != "." && quantityToBeUpdated != "-.")
                {
                    double quantityValue = Convert.ToDouble(quantityToBeUpdated);
                    ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                    editor.PutString("InputListoTita_Norma", quantityValue > 90 || quantityValue < 70 ? "No" : "Yes");
                    editor.Apply();
                }
            }


        }

        public partial class QuantityB2R : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
        {

            /// <summary>
            /// View fields for the B2R dialog, with the same roles as the matching fields in
            /// QuantityTita: proceed button, unit spinner, edit box, hidden unit view and inflated
            /// layout.
            /// </summary>
            private Button buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            private TextView textQuantityOculto;  // intermediate textview between the quantity value and thegravedad spinner with the selection of the units
            private View rootView;


        }

    }
}
