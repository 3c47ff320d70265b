/*
 * Two unit-aware quantity dialogs nested in the Geo05Frg02 fragment, both persisting state in a
 * "Quantities" preferences file. When the unit spinner changes, the typed value is rescaled from
 * the previously recorded unit to the new one. In QuantityB3, a hidden label holds the current
 * unit. Its click and text-watch callbacks record the outgoing unit under "unitQuantityString"
 * before the label takes the new selection, and that stored unit is what the conversion reads back
 * as its starting unit. Typing is normalised and capped per unit. Proceed stores the quantity and
 * unit only for unit/unit-set pairs it accepts, and OnDestroy copies any stored pair into views of
 * the host activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using System.Timers;
using System.Globalization;
using Syncfusion.SfPdfViewer.Android;
using Android.Graphics;
using Android.Database.Sqlite;
using Java.IO;
using Environment = System.Environment;
using File = System.IO.File;
using Android.Text;


namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, Android.Text.ITextWatcher, View.IOnClickListener
    {
        public partial class QuantityB2 : Android.Support.V4.App.DialogFragment,Android.Text.ITextWatcher, View.IOnClickListener
        {
            /// <summary>
            /// Rescales the entered value when the user picks another unit, using the pair (stored
            /// previous unit, newly selected unit). Each pair has its own factor, and the factor
            /// multiplies the parsed number. Every block is a separate if, not an else-if, but
            /// usedNow and the selection stay fixed, so at most one block runs. Example: previous
            /// ft, new in, text "2" gives 12.0 × 2 = 24. Previous in, new ft, text "24" gives
            /// 0.08333 × 24 = 1.99992.
            /// </summary>
            void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
                // PerformClick runs the hidden label's click listener synchronously before usedNow
                // is read. A listener that records the label's outgoing unit (as
                // QuantityB3.OnClick does) therefore supplies the from-unit for this conversion.
                // Apply updates the in-memory preferences at once, so the read below already sees
                // the new value.
                textQuantityOculto.PerformClick();
                // An empty string results when nothing was recorded yet; it then matches no unit
                // label, and the text is left unchanged.
                string usedNow = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);

                if (usedNow  == GetString(Resource.String.pwa_mt1_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_mt1_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    // The text is parsed with the invariant culture, so a period is the decimal
                    // separator regardless of device locale.
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double one = 1.0;
                    // Assigning quant.Text fires any text watchers on the field again, including
                    // any per-unit cap such as QuantityB3.AfterTextChanged, now judged against the
                    // newly selected unit.
                    quant.Text = (one * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_mt1_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_ft_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngFt = 0.0328083;
                    quant.Text = (pngFt * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_mt1_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_in_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngIn = 0.3937008;
                    quant.Text = (pngIn * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_mt1_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_m_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngM = 0.01;
                    quant.Text = (pngM * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_mt1_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_cm_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngCm = 10.0;
                    quant.Text = (pngCm * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_ft_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_mt1_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngMt = 30.48;
                    quant.Text = (pngMt * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_ft_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_ft_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngFt = 1.0;
                    quant.Text = (pngFt * numero).ToString();
                }
                if (usedNow == GetString(Resource.String.pwa_ft_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_in_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngIn = 12.0;
                    quant.Text = (pngIn * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_ft_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_m_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // Example: previous ft, new m, "10" becomes 0.3048 × 10 = 3.048.
                    double pngM = 0.3048;
                    quant.Text = (pngM * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_ft_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_cm_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngCm = 304.8;
                    // Example: "2" ft becomes 304.8 × 2 = 609.6 in the cm unit.
                    quant.Text = (pngCm * numero).ToString();
                }


                if (usedNow == GetString(Resource.String.pwa_in_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_mt1_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngMt = 2.54;
                    quant.Text = (pngMt * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_in_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_ft_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngFt = 0.08333;
                    quant.Text = (pngFt * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_in_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_in_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngIn = 1.0;
                    quant.Text = (pngIn * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_in_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_m_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngM = 0.0254;
                    quant.Text = (pngM * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_in_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_cm_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // Example: "3" in becomes 25.4 × 3 = 76.2 in the cm unit.
                    double pngCm = 25.4;
                    quant.Text = (pngCm * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_m_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_mt1_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngMt = 100.0;
                    quant.Text = (pngMt * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_m_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_ft_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // Example: "1.5" with previous m becomes 3.28083 × 1.5 = 4.921245 in ft.
                    double pngFt = 3.28083;
                    quant.Text = (pngFt * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_m_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_in_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngIn = 39.36996;
                    quant.Text = (pngIn * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_m_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_m_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngM = 1.0;
                    quant.Text = (pngM * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_m_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_cm_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // The m-to-cm pair multiplies by 1000.0, so "2" becomes 2000. Read together
                    // with the cm caps elsewhere in this file.
                    double pngCm = 1000.0;
                    quant.Text = (pngCm * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_cm_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_mt1_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngM = 0.1;
                    quant.Text = (pngM * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_cm_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_ft_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngIn = 0.00328083;
                    quant.Text = (pngIn * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_cm_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_in_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngIn = 0.03936996;
                    quant.Text = (pngIn * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_cm_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_m_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    // The cm-to-m pair multiplies by 0.001, so "2000" becomes 2.
                    double pngM = 0.001;
                    quant.Text = (pngM * numero).ToString();
                }

                if (usedNow == GetString(Resource.String.pwa_cm_unit) && spinner.SelectedItem.ToString() == GetString(Resource.String.pwa_cm_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                {
                    double numero = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
                    double pngCm = 1.0;
                    quant.Text = (pngCm * numero).ToString();
                }
            }

            /// <summary>
            /// Shared store for the unit and quantity keys: "unitQuantityString", "InputListoB3",
            /// "cantidadB3" and "unidadB3". It is opened from the application context at field
            /// initialisation, so it is usable before the dialog is attached to an activity.
            /// </summary>
            private ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            /// <summary>
            /// Holds "UnitsSet", which decides which units Proceed will accept.
            /// </summary>
            private ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
        }


        public partial class QuantityB3 : Android.Support.V4.App.DialogFragment,Android.Text.ITextWatcher, View.IOnClickListener
        {
            /// <summary>
            /// QuantityB3 is the B-quantity dialog. These fields are set in OnCreateView and read
            /// by the watcher, click and Proceed callbacks, so those callbacks must not run before
            /// the view is inflated.
            /// </summary>
            private Button buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            /// <summary>
            /// Hidden label mirroring the spinner; it carries the previous unit between selections,
            /// which the spinner alone does not keep.
            /// </summary>
            private TextView textQuantityOculto;
            private View rootView;


            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // attachToRoot is false because the DialogFragment attaches the returned view
                // itself.
                rootView = inflater.Inflate(Resource.Layout.QuantityPopUpWinExplicit, container, false);

                Button buttonQntClose = rootView.FindViewById<Button>(Resource.Id.buttonClose);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);

                TextView tv1Quantity = rootView.FindViewById<TextView>(Resource.Id.textQuantityName);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout windGeneralInput = rootView.FindViewById<LinearLayout>(Resource.Id.windGeneralInput);

                // The layout is shared with other quantity dialogs, so the title is set here to
                // the B-quantity string.
                tv1Quantity.Text = GetString(Resource.String.pwa_quantity_b);
                 
                quant = rootView.FindViewById<EditText>(Resource.Id.textQuantity);                                        
               
                // This dialog is both the click listener and the text watcher. The same
                // BeforeTextChanged therefore runs for edits to the hidden label and to quant.
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);
                // spinner_ItemSelected relies on the hidden label's click listener being
                // registered above, because it triggers that listener through PerformClick.
                spinnerUnitQuantity.ItemSelected += spinner_ItemSelected;                                                 
              
                var adapterSpinner = ArrayAdapter.CreateFromResource(Activity, Resource.Array.pwa_units_array, Resource.Layout.SpinnerItem);
                adapterSpinner.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                spinnerUnitQuantity.Adapter = adapterSpinner;                                               
                // Seeds the hidden label with the initial selection, so the first recorded
                // "previous unit" is a real unit label rather than empty.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();                
                

                // Close only dismisses. OnDestroy still runs and redisplays whatever quantity was
                // stored earlier.
                buttonQntClose.Click += delegate
                {
                    Dismiss();                    
                };

                buttonQntProceed.Click += delegate
                {
                    // Order of checks: a unit must be chosen, then the text must be a parseable
                    // number; each failure shows a toast and keeps the dialog open.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.pwa_no_unit))
                    {
                        Android.Widget.Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.pwa_toastUnitSelectB, ToastLength.Long);
                        toast.Show();
                        return;
                    }

                    // These four strings are the partial inputs the editor can hold that are not
                    // yet numbers.
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Android.Widget.Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.pwa_mt1_minimum, ToastLength.Long);
                        toast.Show();
                        return;                       
                    }

                    if (spinnerUnitQuantity.SelectedItem.ToString() != GetString(Resource.String.pwa_no_unit) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {              
                        // The unit set is read at click time, so a change made elsewhere in the
                        // "Units" store applies without reopening the dialog.
                        string UnitsSet2 = UnitsPreferences.GetString("UnitsSet", string.Empty);
                                      
                        // Accepted combinations: ft with "US", or m with "SI" or "Metric". Any
                        // other pairing, for example m while the set is "US", falls through to the
                        // sequence-error toast.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.pwa_ft_unit) && UnitsSet2 == "US")
                        {
                            string c = quant.Text.ToString();
                            string d = spinnerUnitQuantity.SelectedItem.ToString();
                            // Stores the raw text, not a parsed number, together with the unit
                            // label. "InputListoB3" marks that the B3 input is complete. Apply
                            // then Dismiss means OnDestroy reads these values back from the same
                            // in-memory preferences.
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB3", "Yes");
                            editor.PutString("cantidadB3", c);
                            editor.PutString("unidadB3", d);
                            editor.Apply();
                            Dismiss();                            
                            return;
                        }

                        if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.pwa_m_unit) && UnitsSet2 == "SI")
                        {
                            string c = quant.Text.ToString();
                            string d = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB3", "Yes");
                            editor.PutString("cantidadB3", c);
                            editor.PutString("unidadB3", d);
                            editor.Apply();
                            Dismiss();                              
                            return;
                        }

                        if (spinnerUnitQuantity.SelectedItem.ToString() == GetString(Resource.String.pwa_m_unit) && UnitsSet2 == "Metric")
                        {
                            string c = quant.Text.ToString();
                            string d = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                            editor.PutString("InputListoB3", "Yes");
                            editor.PutString("cantidadB3", c);
                            editor.PutString("unidadB3", d);
                            editor.Apply();
                            Dismiss();                              
                            return;
                        }

                        // Reached only when none of the accepted unit/unit-set pairs matched.
                        // Nothing is stored and the dialog stays open.
                        Android.Widget.Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.pwa_toastSequenceError1, ToastLength.Long);                    
                        toast.Show();
                       
                    }

                };

                return rootView;
            }            

            /// <summary>
            /// Caps the entered value per selected unit: m at 2, cm at 2000, mt1 at 200, in at
            /// 78.74, ft at 6.56. On overflow it shows a toast and replaces the text with the cap.
            /// Example: ft selected and "7" typed gives "6.56". The replacement re-enters this
            /// method, but the new value equals the cap and is not greater, so the loop stops.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
                string quantityText = quant.Text.ToString();
                string pngUserUnitQuantity = spinnerUnitQuantity.SelectedItem.ToString();
                if (pngUserUnitQuantity == GetString(Resource.String.pwa_m_unit))
                {
                    // Skips text that is empty or only a separator or "-." before parsing.
                    if (quantityText != "" && quantityText != "," && quantityText != "." && quantityText != "-.")
                    {
                        double quantity = Convert.ToDouble(quantityText);
                        if (quantity > 2)
                        {
                            Android.Widget.Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.pwa_metersLimit, ToastLength.Long); 
                            toast.Show();
                            quant.Text = "2";
                        }
                    }
                }

                if (pngUserUnitQuantity == GetString(Resource.String.pwa_cm_unit))
                {
                    if (quantityText != "" && quantityText != "," && quantityText != "." && quantityText != "-.")
                    {
                        double quantity = Convert.ToDouble(quantityText);
                        if (quantity > 2000)
                        {
                            Android.Widget.Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.pwa_metersLimit, ToastLength.Long);
                            toast.Show();
                            quant.Text = "2000";
                        }
                    }
                }

                if (pngUserUnitQuantity == GetString(Resource.String.pwa_mt1_unit))
                {
                    if (quantityText != "" && quantityText != "," && quantityText != "." && quantityText != "-.")
                    {
                        double quantity = Convert.ToDouble(quantityText);
                        if (quantity > 200)
                        {
                            Android.Widget.Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.pwa_metersLimit, ToastLength.Long);
                            toast.Show();
                            quant.Text = "200";
                        }
                    }
                }                

                if (pngUserUnitQuantity == GetString(Resource.String.pwa_in_unit))
                {
                    if (quantityText != "" && quantityText != "," && quantityText != "." && quantityText != "-.")
                    {
                        double quantity = Convert.ToDouble(quantityText);
                        if (quantity > 78.74)
                        {
                            Android.Widget.Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.pwa_metersLimit, ToastLength.Long);
                            toast.Show();
                            quant.Text = "78.74";
                        }
                    }
                }

                if (pngUserUnitQuantity == GetString(Resource.String.pwa_ft_unit))
                {
                    if (quantityText != "" && quantityText != "," && quantityText != "." && quantityText != "-.")
                    {
                        double quantity = Convert.ToDouble(quantityText);
                        if (quantity > 6.56)
                        {
                            Android.Widget.Toast toast = Android.Widget.Toast.MakeText(Activity, Resource.String.pwa_metersLimit, ToastLength.Long);
                            toast.Show();
                            quant.Text = "6.56";
                        }
                    }
                }
            }

            /// <summary>
            /// Runs before every change to quant or the hidden label. It records the hidden label's
            /// current text, the unit in effect before the change, under "unitQuantityString".
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor.Apply();
            }

            /// <summary>
            /// Normalises partial input while typing. The cursor is moved to the end after each
            /// rewrite, because replacing Text resets it.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {                
                    string ss = quant.Text.ToString(CultureInfo.CurrentCulture);
                    // Example: ".5" splits into ["", "5"], and the first branch rewrites it to
                    // "0.5". For "." and ".." the second part is empty, so that branch is skipped.
                    string[] ssp = ss.Split('.');
                    if (ss != "." && ss.StartsWith(".") && ssp[1] != "")
                    {                       
                        quant.Text = quant.Text.Replace("." + ssp[1], "0." + ssp[1]);
                        quant.SetSelection(quant.Text.Length);
                    }

                    // A lone minus sign becomes "0." and the method returns. Negative values
                    // therefore cannot be started by typing "-" first.
                    if (ss == "-")
                    {                        
                        quant.Text = "0.";
                        quant.SetSelection(quant.Text.Length);
                        return;
                    }

                    // A doubled separator ".." is reset to "0.".
                    if (ss == "..")
                    {                        
                        quant.Text = "0.";
                        quant.SetSelection(quant.Text.Length);                       
                    }
            }

            /// <summary>
            /// Called from spinner_ItemSelected through PerformClick. It saves the previous unit,
            /// then changes this text without the watcher, so no cap runs before the conversion.
            /// </summary>
            public void OnClick(View v)
            {
                // The unit is recorded before the label changes, so it is the outgoing selection.
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor.Apply();
                textQuantityOculto.RemoveTextChangedListener(this);
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                textQuantityOculto.AddTextChangedListener(this);
            }

            /// <summary>
            /// Runs on every dismissal, through Proceed or Close, and pushes the stored B3 quantity
            /// into the host activity's row views.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();

                // Opens the same "Quantities" file as the field, so it sees the values Proceed
                // applied just before Dismiss.
                ISharedPreferences QuantitiesPreferences2 = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

                // These views are looked up in the host Activity, not in this dialog's rootView,
                // so the dialog must be shown over an activity whose layout contains them.
                TextView pngUnitQuantity = (TextView)Activity.FindViewById(Resource.Id.textUnit1);
                TextView pngQuantity = (TextView)Activity.FindViewById(Resource.Id.textQuantity1);
                ImageView pngCheck = (ImageView)Activity.FindViewById(Resource.Id.imageCheck1);

                string pngUsQuan1 = QuantitiesPreferences2.GetString("cantidadB3", string.Empty);
                string pngUnits1 = QuantitiesPreferences2.GetString("unidadB3", string.Empty);

                // An empty stored quantity means Proceed never succeeded, so the activity's views
                // keep their current content. Once a quantity is stored, every later close
                // redisplays it and the check image.
                if (pngUsQuan1 != "")
                {
                    pngQuantity.Text = pngUsQuan1;
                    pngUnitQuantity.Text = pngUnits1;
                    pngCheck.SetImageResource(Resource.Drawable.comprobarchico1);
                }

            }

        }

    }
}
