/*
 * Converts, validates and stores a length typed into small quantity dialogs nested inside a larger
 * fragment, then shows the stored result on the host screen. When the unit spinner changes, the
 * selection handler clicks a hidden text view; that click saves the hidden view's old unit under
 * "unitQuantityString" and writes the new unit into it. The handler then reads that key back and
 * multiplies the typed number by the factor for the old-to-new unit pair. Text watchers on the
 * number field tidy partial entries and cap the value against other stored lengths. Proceed saves
 * the quantity and unit to the "Quantities" preferences, and OnDestroy copies them into views of
 * the host activity.
 */
using System;
using System.IO;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Firebase.Auth;
using Firebase.Database;
using Android.Runtime;
using Plugin.Connectivity;
using System.Text;
using Android.Text;
using Android.Net;
using Java.Lang;
using static Android.Widget.AdapterView;
using Android.Content.Res;
using File = Java.IO.File;
using Uri = Android.Net.Uri;
using System.Globalization;
using Android.Content.PM;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, Android.Text.ITextWatcher, View.IOnClickListener
    {
        //=================================================================================================
        #region Quantity, dialogos de captura de cantidades
        //=================================================================================================

        //AlertDialogQuantity
        public partial class QuantityB5 : Android.Support.V4.App.DialogFragment, ITextWatcher, View.IOnClickListener
        {
            //Shared Preferences
            ISharedPreferences QuantitiesPreferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            /// <summary>
            /// Both preference stores are opened from the application context as each dialog object
            /// is constructed, so reading or writing them does not depend on an attached Activity.
            /// </summary>
            ISharedPreferences UnitsPreferences = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            /// <summary>
            /// Rewrites quant in the newly selected unit. For each of the 25 pairs of old unit
            /// (from preferences) and new unit (from the spinner), it parses the text with the
            /// invariant culture, multiplies by a fixed factor and writes the product back. For
            /// example, with the old unit ft, the new unit cm and the text "2", the ft-to-cm block
            /// gives 2 * 30.48 = 60.96. If the old unit matches none of the five unit strings, for
            /// example an empty value or the placeholder entry, no block runs and the text stays as
            /// typed.
            /// </summary>
            private void spinner_ItemSelected(object sender, ItemSelectedEventArgs e)
            {
                // The sender is cast back to the Spinner so the newly chosen item can be compared
                // as a string with the localized unit names.
                Spinner spinner = (Spinner)sender;
                //we want to update this view so it should be autocliqued
                textQuantityOculto.PerformClick();
                // This is read only after the click above, so whatever that click stored under
                // this key is treated as the old unit. Every block also skips "", ".", "-" and
                // "-.", which are partial entries a user may still be typing and which the parse
                // would not accept as numbers.
                string previousUnit = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);
                //--------------------------------------------------------------------------------------------------------------
                if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar cm a cm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // A same-unit pair still parses and reformats the text, so "2.50" comes back
                    // as "2.5", and the assignment fires quant's text watchers like any other
                    // conversion.
                    double factor = 1.0;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar cm a ft
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // For example, 100 cm becomes 100 * 0.0328083 = 3.28083 ft.
                    double factor = 0.0328083;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar cm a in
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // For example, 10 cm becomes 3.937008 in.
                    double factor = 0.3937008;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar cm a m
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 0.01;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar cm a mm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 10.0;
                    quant.Text = (factor * value).ToString();
                }
                //--------------------------------------------------------------------------------------------------------------
                if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar ft a cm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // For example, 2 ft becomes 60.96 cm, matching the ft-to-m factor of 0.3048
                    // multiplied by 100.
                    double factor = 30.48;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar ft a ft
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 1.0;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar ft a in
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // For example, 1.5 ft becomes 18 in.
                    double factor = 12.0;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar ft a m
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 0.3048;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar ft a mm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 304.8;
                    quant.Text = (factor * value).ToString();
                }
                //--------------------------------------------------------------------------------------------------------------
                if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar in a cm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 2.54;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar in a ft
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // This factor is rounded, so 12 in becomes 12 * 0.08333 = 0.99996 ft rather
                    // than exactly 1.
                    double factor = 0.08333;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar in a in
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 1.0;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar in a m
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 0.0254;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar in a mm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 25.4;
                    quant.Text = (factor * value).ToString();
                }
                //--------------------------------------------------------------------------------------------------------------
                if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar m a cm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 100.0;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar m a ft
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // For example, 2 m becomes 6.56166 ft. The same digits are used as in the cm
                    // and mm factors, shifted by powers of ten.
                    double factor = 3.28083;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar m a in
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // For example, 1 m becomes 39.36996 in. The mm-to-in factor below is this
                    // value divided by 1000.
                    double factor = 39.36996;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar m a m
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 1.0;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar m a mm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 1000.0;
                    quant.Text = (factor * value).ToString();
                }
                //--------------------------------------------------------------------------------------------------------------
                if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar mm a cm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 0.1;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar mm a ft
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // For example, 1000 mm becomes 3.28083 ft, the same result as 1 m.
                    double factor = 0.00328083;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar mm a in
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 0.03936996;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar mm a m
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 0.001;
                    quant.Text = (factor * value).ToString();
                }
                if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    //operación pasar mm a mm
                    double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double factor = 1.0;
                    quant.Text = (factor * value).ToString();
                }
            }
        }

        public partial class QuantityB6 : Android.Support.V4.App.DialogFragment, ITextWatcher, View.IOnClickListener
        {
            /// <summary>
            /// Controls found in OnCreateView and kept as fields because the button handlers and
            /// text watchers read them after that method returns.
            /// </summary>
            Button buttonQntProceedW6;
            Spinner spinnerUnitQuantityW6;
            EditText quant;
            /// <summary>
            /// This hidden view holds the unit the number is currently expressed in.
            /// BeforeTextChanged and OnClick save its text as the previous unit before it is
            /// replaced.
            /// </summary>
            TextView textQuantityOculto;
            View rootView;

            /// <summary>
            /// Builds the dialog. It fills the explanatory text, registers this object as the
            /// watcher for both the hidden view and the number field, loads the unit spinner from
            /// an array resource and seeds the hidden view with the first selected unit. It also
            /// wires Cancel and Proceed, where Proceed writes the "Quantities" keys that OnDestroy
            /// later shows.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // The view is inflated with attachToRoot set to false because the DialogFragment
                // attaches the returned view itself.
                rootView = inflater.Inflate(Resource.Layout.new_quantity_input_layout, container, false);
                Button buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonCancelar);
                buttonQntProceedW6 = rootView.FindViewById<Button>(Resource.Id.buttonProceed);
                spinnerUnitQuantityW6 = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnit);
                TextView quantityComments = rootView.FindViewById<TextView>(Resource.Id.quantityComments);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout instructionsLayout = rootView.FindViewById<LinearLayout>(Resource.Id.instructionsLayout);

                quantityComments.Text = Resources.GetString(Resource.String.cantileverWallB6);


                quant = rootView.FindViewById<EditText>(Resource.Id.quant);
                // The same object watches both views. The watcher callbacks fire for edits to
                // either one, and OnTextChanged and AfterTextChanged always read quant, whichever
                // view changed.
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);

                // A spinner selection runs the conversion handler, which clicks textQuantityOculto
                // and so reaches OnClick below.
                spinnerUnitQuantityW6.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                var adapterSpinner_Quantity_W5 = ArrayAdapter.CreateFromResource(Activity, Resource.Array.spinner_quantity, Resource.Layout.support_simple_spinner_dropdown_item);
                adapterSpinner_Quantity_W5.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantityW6.Adapter = adapterSpinner_Quantity_W5;
                // Seeding the hidden view fires its watcher. BeforeTextChanged stores the hidden
                // view's earlier text, and AfterTextChanged then finds quant still empty and does
                // nothing.
                this.textQuantityOculto.Text = spinnerUnitQuantityW6.SelectedItem.ToString();

                // Cancel writes nothing. OnDestroy still runs afterwards and shows any quantity
                // saved earlier.
                buttonQntCancel.Click += delegate
                {
                    Dismiss();
                };
                buttonQntProceedW6.Click += delegate
                {
                    // The checks run in order: the placeholder unit is reported first, then a
                    // number that is empty or only partly typed. Either case shows a message and
                    // keeps the dialog open.
                    if (spinnerUnitQuantityW6.SelectedItem.ToString() == Resources.GetString(Resource.String.nothing))
                    {
                        Toast toast9 = Toast.MakeText(Activity, Resource.String.selectUnit, ToastLength.Long);
                        toast9.Show();
                    }
                    else if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Toast toast2 = Toast.MakeText(Activity, Resource.String.invalidquantity, ToastLength.Long);
                        toast2.Show();
                    }
                    else if (spinnerUnitQuantityW6.SelectedItem.ToString() != Resources.GetString(Resource.String.nothing) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
                        // By this point both earlier checks have failed, so this branch is always
                        // taken. The stored unit system decides which units are accepted: "US"
                        // allows only ft, "SI" or "Metric" allow only m, and any other mix,
                        // including an empty store, shows unitSelected_L and saves nothing.
                        string State1 = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        if (spinnerUnitQuantityW6.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && State1 == "US")
                        {
                            //guardamos la informacion
                            string cantidadW6 = quant.Text.ToString();
                            string unidadSeleccionadaW6 = spinnerUnitQuantityW6.SelectedItem.ToString();
                            // The text is saved exactly as shown, without converting it. The "Yes"
                            // flag marks B6 as filled in.
                            ISharedPreferencesEditor editorQuan = QuantitiesPreferences.Edit();
                            editorQuan.PutString("InputListoB6", "Yes");
                            editorQuan.PutString("cantidadB6", cantidadW6);
                            editorQuan.PutString("unidadB6", unidadSeleccionadaW6);
                            // Apply updates the in-memory preferences at once, so OnDestroy, which
                            // follows Dismiss, already reads the new values.
                            editorQuan.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantityW6.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && State1 == "SI")
                        {
                            //guardamos la informacion
                            string cantidad = quant.Text.ToString();
                            string unidadSeleccionada = spinnerUnitQuantityW6.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuan = QuantitiesPreferences.Edit();
                            editorQuan.PutString("InputListoB6", "Yes");
                            editorQuan.PutString("cantidadB6", cantidad);
                            editorQuan.PutString("unidadB6", unidadSeleccionada);
                            editorQuan.Apply();
                            Dismiss();
                        }
                        else if (spinnerUnitQuantityW6.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && State1 == "Metric")
                        {
                            //guardamos la informacion
                            string cantidad = quant.Text.ToString();
                            string unidadSeleccionada = spinnerUnitQuantityW6.SelectedItem.ToString();
                            ISharedPreferencesEditor editorQuan = QuantitiesPreferences.Edit();
                            editorQuan.PutString("InputListoB6", "Yes");
                            editorQuan.PutString("cantidadB6", cantidad);
                            editorQuan.PutString("unidadB6", unidadSeleccionada);
                            editorQuan.Apply();
                            Dismiss();
                        }
                        else
                        {
                            // For example, choosing ft while the stored system is "SI" ends here
                            // and leaves the dialog open.
                            Toast toast = Toast.MakeText(Activity, Resource.String.unitSelected_L, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }
            public void AfterTextChanged(IEditable s)
            {
                // Checks the typed value against the remaining length. The check is skipped until
                // all four stored lengths exist and the text is more than a lone point or comma,
                // and while the selected unit is not Bt's saved unit.
                string quantity = quant.Text.ToString();
                // The four lengths are read as strings. Any missing one leaves its value empty,
                // and the cap below is then skipped.
                string valueBt = QuantitiesPreferences.GetString("cantidadBt", string.Empty);
                string valueB2 = QuantitiesPreferences.GetString("cantidadB2", string.Empty);
                string valueB2R = QuantitiesPreferences.GetString("cantidadB2R", string.Empty);
                string valueB2L = QuantitiesPreferences.GetString("cantidadB2L", string.Empty);

                if (quantity != "" && quantity != "," && quantity != "." && quantity != "-." && valueBt != "" && valueB2 != "" && valueB2R != "" && valueB2L != "" && spinnerUnitQuantityW6.SelectedItem.ToString() == QuantitiesPreferences.GetString("unidadBt", string.Empty))
                {
                    // These parses use the current culture, while the spinner conversions parse
                    // with the invariant culture.
                    double nuevoVal = Convert.ToDouble(quantity);
                    double maxVal = Convert.ToDouble(valueBt);
                    double valueB2p = Convert.ToDouble(valueB2);
                    double valueB2Lp = Convert.ToDouble(valueB2L);
                    double valueB2Rp = Convert.ToDouble(valueB2R);
                    // This is the room left after subtracting the other stored lengths. For
                    // example, Bt 10, B2 3, B2R 2 and B2L 1 give 10 - 3 - 2 - 1 = 4, so typing 5
                    // triggers the message and sets the text to "4".
                    double limitdef = maxVal - valueB2p - valueB2Rp - valueB2Lp;
                    if (nuevoVal > limitdef)
                    {
                        Toast toast5 = Toast.MakeText(Activity, Resource.String.B5InputError, ToastLength.Long);
                        toast5.Show();
                        // Assigning the text runs the watcher again. On that pass the value equals
                        // the limit, so it is not greater and no further rewrite happens. A
                        // negative limit is written the same way, for example "-1".
                        quant.Text = limitdef.ToString();
                    }
                } 

            }
            /// <summary>
            /// This fires before any change to either watched view and saves the hidden view's
            /// current, still old, unit. During ordinary typing in quant it writes back the same
            /// value again.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                ISharedPreferencesEditor quanEd = QuantitiesPreferences.Edit();
                quanEd.PutString("unitQuantityString", this.textQuantityOculto.Text.ToString());
                quanEd.Apply();
            }
            /// <summary>
            /// Rewrites quant so it never keeps a lone leading point or sign. A lone "." is left as
            /// is so the user can keep typing digits after it.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                // Splitting on the point gives the digits after a leading point. Because the text
                // starts with "." and is longer than that, the split always has at least two
                // parts, so index 1 exists.
                string valor1 = quant.Text.ToString(CultureInfo.CurrentCulture);
                //Split array 
                string[] valSPl1 = valor1.Split('.');
                /*================================================================-.
                * Metodo que corrige el punto inicial y el signo
                ==================================================================*/
                if (valor1 != "." && valor1.StartsWith(".") && valSPl1[1] != "")
                {
                    // For example, ".5" splits into "" and "5" and becomes "0.5". The assignment
                    // starts a nested round of watcher calls on the new text.
                    quant.Text = quant.Text.Replace("." + valSPl1[1], "0." + valSPl1[1]);
                    // Setting Text puts the cursor back at the start, so it is moved to the end to
                    // let typing continue after the last character.
                    quant.SetSelection(quant.Text.Length);
                }
                else if (valor1 == "-")
                {
                    // A lone minus becomes "0.", so "-" never stays in the field. The Proceed
                    // check still lists it, but it cannot occur.
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }
                else if (valor1 == "..")
                {
                    // A doubled point typed from empty is reduced to "0.".
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);
                }

            }
            public void OnClick(View v)
            {
                // Stores the previous unit, then mirrors the selected unit into the hidden view
                // without the watcher, so no cap runs before the conversion.
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", this.textQuantityOculto.Text.ToString());
                editor.Apply();
                this.textQuantityOculto.RemoveTextChangedListener(this);
                // When this click is triggered through PerformClick from a spinner selection, the
                // key written above is what that handler then reads back as the previous unit.
                this.textQuantityOculto.Text = this.spinnerUnitQuantityW6.SelectedItem.ToString();
                this.textQuantityOculto.AddTextChangedListener(this);
            }
            /// <summary>
            /// Runs whether the dialog ended through Cancel or Proceed. It reads the stored B6
            /// quantity and unit again and shows them in the host activity's views with a tick
            /// icon.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                ISharedPreferences preferencias = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                // These views belong to the host activity's layout, not the dialog, so they are
                // looked up through Activity.
                TextView textViewUnidadB6 = (TextView)Activity.FindViewById(Resource.Id.textUnitB6);
                TextView textViewValorB6 = (TextView)Activity.FindViewById(Resource.Id.textQtyB6);
                ImageView imageViewB6 = (ImageView)Activity.FindViewById(Resource.Id.imgWarnB6);
                string obtenerDataB6 = preferencias.GetString("cantidadB6", string.Empty);
                string obtenerUnidadB6 = preferencias.GetString("unidadB6", string.Empty);

                // An empty stored quantity means nothing was ever saved, and the host views are
                // then left unchanged.
                if (obtenerDataB6 != "")
                {
                    textViewValorB6.Text = obtenerDataB6;
                    textViewUnidadB6.Text = obtenerUnidadB6;
                    imageViewB6.SetImageResource(Resource.Drawable.ic_tick);
                }
            }
        }
        //=================================================================================================
        #endregion
        //=================================================================================================
    }
}
