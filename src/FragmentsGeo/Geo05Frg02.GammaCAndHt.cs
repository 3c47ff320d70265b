/*
 * Two dialogs collect one numeric input each, with a unit chosen from a spinner. One is titled
 * with the gamma_c_of_wall string and lists weight units; the other is titled with ht_of_stem and
 * lists length units. In each dialog, one text watcher on quant and on textQuantityOculto tidies
 * partial numbers and, in QuantityHt, caps values. Proceed saves only when the chosen unit fits
 * the "UnitsSet" stored in "Units"; it writes the raw text and the unit into "Quantities" and then
 * dismisses. OnDestroy reads those keys back into the host activity's row and check mark, and
 * QuantityHt also derives a 2D drawing "Scale" from the stored height.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Widget;
using Android.Content.Res;
using Android.Views;
using Java.Lang;
using System;
using Android.App;
using Android.Support.V4.App;
using static Android.Manifest;
using Android.Gms.Ads;
using SkiaSharp;
using LorreNo;
using Java.IO;
using SkiaSharp.Views.Android;
using Syncfusion.SfPdfViewer.Android;
using System.Globalization;

namespace LorreNo.FragmentsGeo
{
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
    {


        public partial class QuantityGammaC : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
        {

            /// <summary>
            /// Field initializers run when the dialog object is constructed, before it has an
            /// Activity, so the application context is used. This store receives the entered values
            /// and is the same one OnDestroy reads back.
            /// </summary>
            private Android.Content.ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", Android.Content.FileCreationMode.Private);
            /// <summary>
            /// Read only for its "UnitsSet" string, which Proceed compares with "US", "SI" or
            /// "Metric" to decide whether the selected unit is accepted.
            /// </summary>
            private Android.Content.ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", Android.Content.FileCreationMode.Private);


            /// <summary>
            /// Builds the dialog, wires both text views to this object's ITextWatcher methods, and
            /// hooks the Proceed validation and save logic. Nothing is written to the "Quantities"
            /// values until a Proceed tap passes every check.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.popup01_quantities, container, false);

                Button buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantity = rootView.FindViewById<TextView>(Resource.Id.textQuantity);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout layoutBtnQntProceed = rootView.FindViewById<LinearLayout>(Resource.Id.layoutBtnQntProceed);

                // Only this title string and the unit array differ from QuantityHt, which inflates
                // the same popup01_quantities layout.
                textQuantity.Text = this.Resources.GetString(Resource.String.gamma_c_of_wall);
                quant = rootView.FindViewById<EditText>(Resource.Id.quantity);

                // textQuantityOculto is both clickable and watched: a tap copies the spinner's
                // unit into it, and BeforeTextChanged records its previous text before the change
                // lands.
                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                // The same watcher serves both views, so every keystroke in quant also fires
                // BeforeTextChanged and rewrites "unitQuantityString".
                quant.AddTextChangedListener(this);
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                // Units come from the PunitWeight array. The Proceed checks compare the selected
                // item's display text with resource strings, so the array entries must match those
                // strings exactly.
                var adapterUnitQuantity = ArrayAdapter.CreateFromResource(
                    this.Activity, Resource.Array.PunitWeight, Resource.Layout.SpinnerRow);
                adapterUnitQuantity.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                spinnerUnitQuantity.Adapter = adapterUnitQuantity;
                // Seeds textQuantityOculto with the spinner's current item, so its first later
                // change has a prior unit to record.
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();

                // Cancel only dismisses; OnDestroy still runs and redisplays whatever
                // "cantidadGammaC" already held from an earlier Proceed.
                buttonQntCancel.Click += (e, m) => { Dismiss(); };

                buttonQntProceed.Click += (e, m) =>
                {
                    // Neither of the first two checks returns. An empty unit and an unusable
                    // number can therefore raise both toasts in one tap, and the save block below
                    // repeats both conditions itself.
                    if (spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.empty))
                    {
                        Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.error_unit, ToastLength.Long);
                        toast.Show();
                    }
                    // Rejects text that cannot stand as a number: empty, a lone point, a lone
                    // minus, or minus-point. Other partial forms such as "5." pass and are saved
                    // as typed.
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {

                        Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.error_input, ToastLength.Long);
                        toast.Show();
                    }
                    if (spinnerUnitQuantity.SelectedItem.ToString() != this.Resources.GetString(Resource.String.empty)
                    && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {

                        // Empty when no unit system was saved; then none of the three pairings
                        // match and the wrong-unit toast appears.
                        string unitsSet = UnitsPreferences.GetString("UnitsSet", string.Empty);
                        // Each accepted branch stores the same three keys: "InputListoGammaC" set
                        // to "Yes", the raw text, and the unit's display text. The value is kept
                        // as typed and is neither parsed nor converted.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.unit_tonPerCubicYard) && unitsSet == "US")
                        {
                            string SetQuantity = quant.Text.ToString();
                            string SetPresionUnit = spinnerUnitQuantity.SelectedItem.ToString();

                            ISharedPreferencesEditor PresionUnitWallPreferencesEditor = QuantitiesPreferences.Edit();
                            PresionUnitWallPreferencesEditor.PutString("InputListoGammaC", "Yes");
                            PresionUnitWallPreferencesEditor.PutString("cantidadGammaC", SetQuantity);
                            PresionUnitWallPreferencesEditor.PutString("unidadGammaC", SetPresionUnit);
                            // Apply updates the in-memory preferences immediately, so the
                            // OnDestroy that follows Dismiss already sees these values.
                            PresionUnitWallPreferencesEditor.Apply();
                            Dismiss();
                            // Returning here keeps the later pairings and the else toast from
                            // running after a successful save.
                            return;
                        }

                        if (spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.unit_kNPerCubicMeter) && unitsSet == "SI")
                        {
                            string SetQuantity = quant.Text.ToString();
                            string SetPresionUnit = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor PresionUnitWallPreferencesEditor = QuantitiesPreferences.Edit();
                            PresionUnitWallPreferencesEditor.PutString("InputListoGammaC", "Yes");
                            PresionUnitWallPreferencesEditor.PutString("cantidadGammaC", SetQuantity);
                            PresionUnitWallPreferencesEditor.PutString("unidadGammaC", SetPresionUnit);
                            PresionUnitWallPreferencesEditor.Apply();
                            Dismiss();
                            return;
                        }

                        // The else binds only to this third if, but the first two branches return
                        // on success, so the toast shows exactly when no pairing matched.
                        if (spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.unit_poundPerCubicFoot) && unitsSet == "Metric")
                        {
                            string SetQuantity = quant.Text.ToString();
                            string SetPresionUnit = spinnerUnitQuantity.SelectedItem.ToString();
                            ISharedPreferencesEditor PresionUnitWallPreferencesEditor = QuantitiesPreferences.Edit();
                            PresionUnitWallPreferencesEditor.PutString("InputListoGammaC", "Yes");
                            PresionUnitWallPreferencesEditor.PutString("cantidadGammaC", SetQuantity);
                            PresionUnitWallPreferencesEditor.PutString("unidadGammaC", SetPresionUnit);
                            PresionUnitWallPreferencesEditor.Apply();
                            Dismiss();
                            return;
                        }
                        else
                        {
                            Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.wrongUnitAssignment, ToastLength.Long);
                            toast.Show();
                        }
                    }
                };
                return rootView;
            }

            /// <summary>
            /// This dialog puts no upper limit on the typed value; the empty body only satisfies
            /// ITextWatcher.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {
            }

            /// <summary>
            /// Runs before each change to either watched view and stores the unit
            /// textQuantityOculto showed until now. Example: if it shows unit A and a tap sets unit
            /// B, "unitQuantityString" ends up holding A.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

                ISharedPreferencesEditor UnitQuantityPreferencesEditor = QuantitiesPreferences.Edit();
                UnitQuantityPreferencesEditor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                UnitQuantityPreferencesEditor.Apply();
            }

            /// <summary>
            /// Prefixes a zero when the text begins with a decimal point.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string Quantity = quant.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);

                // Index 1 is read only after StartsWith(".") has succeeded, and a leading point
                // guarantees at least two pieces.
                string[] QuantityVal = Quantity.Split('.');


                // Example: ".5" splits into "" and "5", passes all three tests and becomes "0.5".
                // A lone "." is left alone so typing can continue. ".." yields an empty second
                // piece and is skipped.
                if (Quantity != "." && Quantity.StartsWith(".") && QuantityVal[1] != "")
                {
                    // Setting Text from inside the watcher re-enters it; the new text no longer
                    // starts with a point, so the nested pass changes nothing.
                    quant.Text = quant.Text.Replace("." + QuantityVal[1], "0." + QuantityVal[1]);
                    // Keeps the cursor at the end after the whole text has been replaced, so
                    // typing continues after the digits.
                    quant.SetSelection(quant.Text.Length);
                }

            }

            /// <summary>
            /// Copies the spinner's current item into textQuantityOculto; because the watcher stays
            /// attached, BeforeTextChanged saves the old text first.
            /// </summary>
            public void OnClick(View v)
            {
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
            }


            /// <summary>
            /// Runs after Dismiss from either button and pushes the stored value and unit into the
            /// host activity's GammaC row.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                // This local shadows the field but opens the same "Quantities" store by name.
                Android.Content.ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

                // These views belong to the activity layout, not to the dialog's rootView.
                TextView textGammaCUnit = (TextView)Activity.FindViewById(Resource.Id.textGammaC_Unit);
                TextView textGammaCData = (TextView)Activity.FindViewById(Resource.Id.textGammaC);
                ImageView checkGammaC = (ImageView)Activity.FindViewById(Resource.Id.checkGammaC);

                string setQuantity = QuantitiesPreferences.GetString("cantidadGammaC", string.Empty);
                string setUnitQuantity = QuantitiesPreferences.GetString("unidadGammaC", string.Empty);

                // An empty "cantidadGammaC" means nothing has been saved, so the row and its check
                // mark stay as they were.
                if (setQuantity != "")
                {
                    textGammaCData.Text = setQuantity;
                    textGammaCUnit.Text = setUnitQuantity;
                    checkGammaC.SetImageResource(Resource.Drawable.check_sign);
                }
            }

            /// <summary>
            /// Only casts the sender. textQuantityOculto changes at creation and on tap, not when
            /// the spinner selection changes.
            /// </summary>
            void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
            {
                Spinner spinner = (Spinner)sender;
            }
        }

        public partial class QuantityHt : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
        {

            /// <summary>
            /// View references captured in OnCreateView and used by the watcher and click handlers;
            /// they stay null until the view has been created.
            /// </summary>
            private Button buttonQntProceed;
            private Spinner spinnerUnitQuantity;
            private EditText quant;
            private TextView textQuantityOculto;

            private View rootView = null;


            /// <summary>
            /// Same construction as QuantityGammaC, with the ht_of_stem title and the PunitLength
            /// unit array.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.popup01_quantities, container, false);

                Button buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonQntCancel);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantity = rootView.FindViewById<TextView>(Resource.Id.textQuantity);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);

                textQuantity.Text = this.Resources.GetString(Resource.String.ht_of_stem);
                quant = rootView.FindViewById<EditText>(Resource.Id.quantity);




                textQuantityOculto.SetOnClickListener(this);
                textQuantityOculto.AddTextChangedListener(this);
                quant.AddTextChangedListener(this);
                spinnerUnitQuantity.ItemSelected += new System.EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);
                var adapterUnitQuantity = ArrayAdapter.CreateFromResource(
                    this.Activity, Resource.Array.PunitLength, Resource.Layout.SpinnerRow);
                adapterUnitQuantity.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

                spinnerUnitQuantity.Adapter = adapterUnitQuantity;
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();


                buttonQntCancel.Click += (e, m) => { Dismiss(); };

                // Unlike QuantityGammaC, an empty unit returns at once and the number check sits
                // in an if/else, so at most one error toast appears per tap.
                buttonQntProceed.Click += (e, m) =>
                {
                    

                    if (spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.empty))
                    {
                        Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.error_unit, ToastLength.Long);
                        toast.Show();
                        return;
                    }
                    if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
                    {
                        Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.error_input, ToastLength.Long);
                        toast.Show();
                    }
                    else
                    {
                        // Both conditions already hold when this point is reached, given the
                        // return and the else above.
                        if (spinnerUnitQuantity.SelectedItem.ToString() != this.Resources.GetString(Resource.String.empty) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                        {
                            string unitsSet = UnitsPreferences.GetString("UnitsSet", string.Empty);

                            // Accepted pairings are ft with "US", and m with either "SI" or
                            // "Metric". Each one writes "InputListoHt", "cantidadHt" and
                            // "unidadHt" and then dismisses.
                            if (spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.unit_ft) && unitsSet == "US")
                            {
                                string SetQuantity = quant.Text.ToString();
                                string SetPresionUnit = spinnerUnitQuantity.SelectedItem.ToString();

                                ISharedPreferencesEditor PresionUnitWallPreferencesEditor = QuantitiesPreferences.Edit();
                                PresionUnitWallPreferencesEditor.PutString("InputListoHt", "Yes");

                                PresionUnitWallPreferencesEditor.PutString("cantidadHt", SetQuantity);
                                PresionUnitWallPreferencesEditor.PutString("unidadHt", SetPresionUnit);
                                PresionUnitWallPreferencesEditor.Apply();
                                Dismiss();
                                return;
                            }

                            if (spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.unit_m) && unitsSet == "SI")
                            {
                                string SetQuantity = quant.Text.ToString();
                                string SetPresionUnit = spinnerUnitQuantity.SelectedItem.ToString();
                                ISharedPreferencesEditor PresionUnitWallPreferencesEditor = QuantitiesPreferences.Edit();
                                PresionUnitWallPreferencesEditor.PutString("InputListoHt", "Yes");
                                PresionUnitWallPreferencesEditor.PutString("cantidadHt", SetQuantity);
                                PresionUnitWallPreferencesEditor.PutString("unidadHt", SetPresionUnit);
                                PresionUnitWallPreferencesEditor.Apply();
                                Dismiss();
                                return;
                            }

                            // As in QuantityGammaC, the else binds to this if alone, and the
                            // earlier branches return, so the toast marks only an unmatched
                            // pairing.
                            if (spinnerUnitQuantity.SelectedItem.ToString() == this.Resources.GetString(Resource.String.unit_m) && unitsSet == "Metric")
                            {
                                string SetQuantity = quant.Text.ToString();
                                string SetPresionUnit = spinnerUnitQuantity.SelectedItem.ToString();
                                ISharedPreferencesEditor PresionUnitWallPreferencesEditor = QuantitiesPreferences.Edit();
                                PresionUnitWallPreferencesEditor.PutString("InputListoHt", "Yes");
                                PresionUnitWallPreferencesEditor.PutString("cantidadHt", SetQuantity);
                                PresionUnitWallPreferencesEditor.PutString("unidadHt", SetPresionUnit);
                                PresionUnitWallPreferencesEditor.Apply();
                                Dismiss();
                                return;
                            }
                            else
                            {
                                // Reached for any other pairing, such as ft with "SI", m with
                                // "US", or an empty UnitsSet.
                                Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.wrongUnitAssignment, ToastLength.Long);
                                toast.Show();
                            }
                        }

                    }
                };
                return rootView;
            }

            /// <summary>
            /// Caps the typed value by the selected unit. Because the same watcher is attached
            /// there, this also fires after textQuantityOculto changes, but it always reads quant.
            /// </summary>
            public void AfterTextChanged(IEditable s)
            {

                // Each block below tests one unit string, so at most one cap applies for a given
                // selection.
                string SetUnitQuantity = spinnerUnitQuantity.SelectedItem.ToString();
                string Quantity = quant.Text.ToString();



                //Restrictions
                if (Quantity != "" && Quantity != "." && Quantity != "-." && Quantity != ",")

                {
                    if (SetUnitQuantity == this.Resources.GetString(Resource.String.unit_m))
                    {
                        double QuantityMax = System.Convert.ToDouble(Quantity);
                        // Example: typing "12" with m selected shows the max toast and resets the
                        // text to "10". The reset re-enters this method, and 10 is not above 10,
                        // so it stops there.
                        if (QuantityMax > 10)
                        {
                            Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.max_reached, ToastLength.Long);
                            toast.Show();
                            quant.Text = "10";
                        }
                    }
                }

                if (Quantity != "" && Quantity != "." && Quantity != "-." && Quantity != ",")
                {
                    if (SetUnitQuantity == this.Resources.GetString(Resource.String.unit_kPa))
                    {
                        double QuantityMax = System.Convert.ToDouble(Quantity);
                        if (QuantityMax > 1000)
                        {
                            Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.max_reached, ToastLength.Long);
                            toast.Show();
                            quant.Text = "1000";
                        }
                    }
                }

                if (Quantity != "" && Quantity != "." && Quantity != "-." && Quantity != ",")
                {
                    if (SetUnitQuantity == this.Resources.GetString(Resource.String.unit_psf))
                    {
                        double QuantityMax = System.Convert.ToDouble(Quantity);
                        if (QuantityMax > 100)
                        {
                            Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.max_reached, ToastLength.Long);
                            toast.Show();
                            quant.Text = "100";
                        }
                    }
                }

                if (Quantity != "" && Quantity != "." && Quantity != "-." && Quantity != ",")
                {
                    if (SetUnitQuantity == this.Resources.GetString(Resource.String.unit_in))
                    {
                        double QuantityMax = System.Convert.ToDouble(Quantity);
                        // 393.7 in is 10 m at 0.0254 m per inch, the same limit as the metre cap.
                        if (QuantityMax > 393.7)
                        {
                            Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.max_reached, ToastLength.Long);
                            toast.Show();
                            quant.Text = "393.7";
                        }
                    }
                }
                if (Quantity != "" && Quantity != "." && Quantity != "-." && Quantity != ",")
                {
                    if (SetUnitQuantity == this.Resources.GetString(Resource.String.unit_ft))
                    {
                        double QuantityMax = System.Convert.ToDouble(Quantity);
                        // 32.8 ft is 10 m at 0.3048 m per foot.
                        if (QuantityMax > 32.8)
                        {
                            Android.Widget.Toast toast = Toast.MakeText(this.Activity, Resource.String.max_reached, ToastLength.Long);
                            toast.Show();
                            // "32.80" parses to 32.8, which is not above the limit, so the
                            // re-entered watcher leaves it in place.
                            quant.Text = "32.80";
                        }
                    }
                }


            }

            /// <summary>
            /// As in QuantityGammaC, records the unit shown so far before any watched change,
            /// including each keystroke in quant.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

                ISharedPreferencesEditor UnitQuantityPreferencesEditor = QuantitiesPreferences.Edit();
                UnitQuantityPreferencesEditor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                UnitQuantityPreferencesEditor.Apply();
            }

            /// <summary>
            /// Besides the leading-point fix, rewrites two partial starts to "0.": a lone minus and
            /// a double point.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
                string Quantity = quant.Text.ToString(System.Globalization.CultureInfo.CurrentCulture);


                string[] QuantityVal = Quantity.Split('.');


                if (Quantity != "." && Quantity.StartsWith(".") && QuantityVal[1] != "")
                {
                    quant.Text = quant.Text.Replace("." + QuantityVal[1], "0." + QuantityVal[1]);
                    quant.SetSelection(quant.Text.Length);

                }

                // A lone "-" becomes "0.", and the cursor moves to the end so typing continues
                // after the point.
                if (Quantity == "-")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);

                }

                // ".." arises when a second point follows a lone one; the first branch skips it
                // because its second piece is empty.
                if (Quantity == "..")
                {
                    quant.Text = "0.";
                    quant.SetSelection(quant.Text.Length);

                }
            }

            /// <summary>
            /// The remove and re-add around the assignment must stay paired, or later changes to
            /// textQuantityOculto would stop recording the prior unit.
            /// </summary>
            public void OnClick(View v)
            {
                // Tapping the hidden label stores the unit it still shows, then copies the current
                // spinner item into it without the watcher, so no cap runs before the conversion.
                ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
                editor.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editor.Apply();
                textQuantityOculto.RemoveTextChangedListener(this);
                textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
                textQuantityOculto.AddTextChangedListener(this);

            }

            /// <summary>
            /// Shows the stored height in the host activity, then picks a drawing "Scale" for the
            /// 2D layout from it.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                Android.Content.ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

                TextView textHtUnit = (TextView)Activity.FindViewById(Resource.Id.textHt_Unit);
                TextView textHtData = (TextView)Activity.FindViewById(Resource.Id.textHt);
                ImageView checkHt = (ImageView)Activity.FindViewById(Resource.Id.checkHt);

                string setQuantity = QuantitiesPreferences.GetString("cantidadHt", string.Empty);
                string setUnitQuantity = QuantitiesPreferences.GetString("unidadHt", string.Empty);

                // An empty "cantidadHt" leaves the row and its check mark untouched.
                if (setQuantity != "")
                {
                    textHtData.Text = setQuantity;
                    textHtUnit.Text = setUnitQuantity;
                    checkHt.SetImageResource(Resource.Drawable.check_sign);
                }

                // Re-reads the same key. The unit that selects the metre or foot bands is the
                // "unidadHt" value read above.
                string setQuantity2 = QuantitiesPreferences.GetString("cantidadHt", string.Empty);
                // Scale (display resolution) reference for 2D Layout using Ht(m)
                if (setQuantity2 != "" && setQuantity2 != "." && setQuantity2 != "-." && setQuantity2 != "," && setUnitQuantity == this.Resources.GetString(Resource.String.unit_m))
                {
                    // Only the m and ft paths write "Scale"; any other stored unit leaves the
                    // previous "Scale" in TwoDPreferences as it was.
                    double setHtForScaling = System.Convert.ToDouble(setQuantity2);

                    // Bands are one metre wide, and each step down adds 10: 9 m and above gives
                    // "55", and below 3 m gives "125". Example: 7.5 m falls in [7, 8) and stores
                    // "75". For any ordinary number the ranges do not overlap, so one Apply runs.
                    if (setHtForScaling >= 9)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "55");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 8 && setHtForScaling < 9)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "65");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 7 && setHtForScaling < 8)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "75");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 6 && setHtForScaling < 7)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "85");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 5 && setHtForScaling < 6)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "95");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 4 && setHtForScaling < 5)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "105");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 3 && setHtForScaling < 4)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "115");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    // Also catches zero and negative heights.
                    if (setHtForScaling < 3)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "125");
                        CohesionScalePreferencesEditor.Apply();
                    }
                }

                // Scale (display resolution) reference for 2D Layout using Ht(ft)
                if (setQuantity2 != "" && setQuantity2 != "." && setQuantity2 != "-." && setQuantity2 != "," && setUnitQuantity == this.Resources.GetString(Resource.String.unit_ft))
                {
                    double setHtForScaling = System.Convert.ToDouble(setQuantity2);
                    // Feet drawn in metres' size: the foot bands reuse the metre bands' Scale values.
                    TwoDPreferences.Edit().PutString("Scale2DX", "0.3048").PutString("Scale2DY", "0.3048").Apply();

                    // Foot thresholds track the metre ones at about 3.28 ft per metre: 29, 26, 23,
                    // 20, 17, 14 and 10 ft against 9 down to 3 m. Example: 25 ft falls in [23, 26)
                    // and stores "75", the same as 7.5 m.
                    if (setHtForScaling >= 29)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "55");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 26 && setHtForScaling < 29)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "65");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 23 && setHtForScaling < 26)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "75");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 20 && setHtForScaling < 23)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "85");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 17 && setHtForScaling < 20)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "95");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 14 && setHtForScaling < 17)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "105");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    if (setHtForScaling >= 10 && setHtForScaling < 14)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "115");
                        CohesionScalePreferencesEditor.Apply();
                    }
                    // Covers every height under 10 ft, including zero and negative values.
                    if (setHtForScaling < 10)
                    {
                        ISharedPreferencesEditor CohesionScalePreferencesEditor = TwoDPreferences.Edit();
                        CohesionScalePreferencesEditor.PutString("Scale", "125");
                        CohesionScalePreferencesEditor.Apply();
                    }
                }

            }

        }
    }
}
