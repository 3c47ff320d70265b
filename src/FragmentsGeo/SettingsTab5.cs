/*
 * Shows a settings tab for four project details (name, company, location and engineer), each read
 * from the "Prices" shared preferences file and each editable through its own dialog. The tab
 * fragment inflates its layout and fills a text line for every stored value that is not empty,
 * marking it with a green tick. It then wires each row's click to show the matching nested dialog
 * fragment through the activity's support fragment manager. Each dialog checks the typed text on
 * proceed, writes the value plus a "Yes" flag under its own keys, and dismisses. The four project
 * dialogs then refresh the tab's matching line in OnDestroy by finding its views on the activity,
 * so the "Prices" file and the tab's view ids are the state they share.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Support.V7.App;
using Android.Support.V4.App;
namespace LorreNo.FragmentsGeo
{
    /// <summary>
    /// Tab fragment that owns the four project rows; its three ITextWatcher callbacks are empty, so
    /// text changes reach no logic in this class.
    /// </summary>
    public class SettingsTab5 : Android.Support.V4.App.Fragment, Android.Text.ITextWatcher
    {
        /// <summary>
        /// Root of the inflated Tab5 layout; every view lookup in OnCreateView goes through it, and
        /// it is the view handed back to the fragment manager.
        /// </summary>
        View _rootView5;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        /// <summary>
        /// Factory that returns a plain new tab fragment with no arguments bundle, so it behaves
        /// the same as calling the constructor directly.
        /// </summary>
        public static SettingsTab5 newInstance5()
        {

            SettingsTab5 fragment = new SettingsTab5();
            return fragment;
        }
        /// <summary>
        /// Builds the tab: inflates the layout, shows any stored project values with ticks, and
        /// attaches one click handler per row that opens the dialog for that value.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The units and quantities handles are opened here but not read in this method. Only the
            // "Prices" file, where the dialogs save them, supplies the four values shown below.
            ISharedPreferences PricesPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);
            ISharedPreferences UnitsPreferences = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            ISharedPreferences QuantityPreferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            // attachToRoot is false because the fragment manager inserts the returned view into
            // the container itself.
            _rootView5 = inflater.Inflate(Resource.Layout.Tab5, container, false);
            // The row ids carry price names, but the click handlers below tie them to project
            // fields: currency row to name, concrete row to company, equipment row to location,
            // labour wage row to engineer.
            LinearLayout llPriceCurrency = (LinearLayout)_rootView5.FindViewById(Resource.Id.llPriceCurrency);
            LinearLayout llPriceConcrete = (LinearLayout)_rootView5.FindViewById(Resource.Id.llPriceConcrete);
            LinearLayout llPriceEquipmentCost = (LinearLayout)_rootView5.FindViewById(Resource.Id.llPriceEquipment);
            LinearLayout llPriceLabourWage = (LinearLayout)_rootView5.FindViewById(Resource.Id.llPriceLabourWage);
            TextView msettingsQuantityLine1 = (TextView)_rootView5.FindViewById(Resource.Id.settingsQuantityLine1);
            TextView msettingsQuantityLine2 = (TextView)_rootView5.FindViewById(Resource.Id.settingsQuantityLine2);
            TextView msettingsQuantityLine3 = (TextView)_rootView5.FindViewById(Resource.Id.settingsQuantityLine3);
            TextView msettingsQuantityLine4 = (TextView)_rootView5.FindViewById(Resource.Id.settingsQuantityLine4);
            ImageView imageGreenTick1 = (ImageView)_rootView5.FindViewById(Resource.Id.imageViewTickSettings1);
            ImageView imageGreenTick2 = (ImageView)_rootView5.FindViewById(Resource.Id.imageViewTickSettings2);
            ImageView imageGreenTick3 = (ImageView)_rootView5.FindViewById(Resource.Id.imageViewTickSettings3);
            ImageView imageGreenTick4 = (ImageView)_rootView5.FindViewById(Resource.Id.imageViewTickSettings4);
            // Each lookup defaults to an empty string, so a key never saved is treated the same as
            // a saved empty value.
            string textName = PricesPreferences.GetString("cantidadProjectName", string.Empty);
            string company = PricesPreferences.GetString("cantidadProjectCompany", string.Empty);
            string locate = PricesPreferences.GetString("cantidadProjectLocation", string.Empty);
            string engine = PricesPreferences.GetString("cantidadProjectEngineer", string.Empty);
            if (textName != "")
            {
                msettingsQuantityLine1.Text = textName;
                imageGreenTick1.SetImageResource(Resource.Drawable.GreenTick);
            }
            if (company != "")
            {
                msettingsQuantityLine2.Text = company;
                imageGreenTick2.SetImageResource(Resource.Drawable.GreenTick);
            }
            if (locate != "")
            {
                msettingsQuantityLine3.Text = locate;
                imageGreenTick3.SetImageResource(Resource.Drawable.GreenTick);
            }
            if (engine != "")
            {
                msettingsQuantityLine4.Text = engine;
                imageGreenTick4.SetImageResource(Resource.Drawable.GreenTick);
            }
            // Every tap builds a new dialog instance and a new transaction, and Show adds the
            // dialog and commits that transaction.
            llPriceCurrency.Click += (e, m) =>
            {
                var trans = Activity.SupportFragmentManager.BeginTransaction();
                QuantityProjectName funkyFragment = new QuantityProjectName();
                funkyFragment.Show(trans, "QuantityProjectName");
            };
            llPriceConcrete.Click += (e, m) =>
            {
                var trans = Activity.SupportFragmentManager.BeginTransaction();
                QuantityProjectCompany funkyFragment = new QuantityProjectCompany();
                // The tag passed to Show only labels the fragment inside the manager; which dialog
                // appears is decided by the class created on the line above.
                funkyFragment.Show(trans, "llPriceCurrency");
            };
            llPriceEquipmentCost.Click += (e, m) =>
            {
                var trans = Activity.SupportFragmentManager.BeginTransaction();
                QuantityProjectLocation funkyFragment = new QuantityProjectLocation();
                funkyFragment.Show(trans, "llPriceCurrency");
            };
            llPriceLabourWage.Click += (e, m) =>
            {
                var trans = Activity.SupportFragmentManager.BeginTransaction();
                QuantityProjectEngieer funkyFragment = new QuantityProjectEngieer();
                funkyFragment.Show(trans, "llPriceCurrency");
            };
            return _rootView5;

        }

        /// <summary>
        /// Makes a view blink: with reverse repeat each 400 ms fade-in is followed by a 400 ms
        /// fade-out, so one full blink takes 800 ms, and it keeps going until OnTwinkleOFF clears
        /// it.
        /// </summary>
        void OnTwinkle(View v)
        {

            // An alpha animation going from 0 to 1, with a duration of 400 milliseconds,
            // starting 20 milliseconds from now, And it should play inreverse, 
            // And it should repeat infinitely.
            var anim = new AlphaAnimation(0f, 1f) { Duration = 400L, StartOffset = 20L, RepeatMode = RepeatMode.Reverse, RepeatCount = -1 };
            v.StartAnimation(anim);

        }
        /// <summary>
        /// Stops any animation on the view through ClearAnimation, which returns the view to its
        /// normal drawing.
        /// </summary>
        void OnTwinkleOFF(View v)
        {
            var anim = new AlphaAnimation(0.0f,1.0f);
            v.ClearAnimation();
        }

        /// <summary>
        /// Empty ITextWatcher members; the interface requires them, and they do nothing here.
        /// </summary>
        public void AfterTextChanged(IEditable s)
        {

        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {

        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {

        }

        /// <summary>
        /// Dialog for a currency entry of at most three capital characters, saved under
        /// "cantidadPriceCurrency" together with the flag "InputListoPriceCurrency" set to "Yes".
        /// </summary>
        public class QuantityPriceCurrency : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, View.IOnClickListener
        {
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;

            /// <summary>
            /// Field initializer that gets the preferences through the application context, so the
            /// handle exists as soon as the dialog is constructed, before it is attached to an
            /// activity.
            /// </summary>
            ISharedPreferences PricesPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                // The QuantityComponentsBox layout is shared by every dialog in this file; each
                // one only changes the label, the input settings and the keys it saves to.
                rootView = inflater.Inflate(Resource.Layout.QuantityComponentsBox, container, false);
                Button buttonQntGoBack = rootView.FindViewById<Button>(Resource.Id.buttonQntGoBack);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntOK);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantityUnit = rootView.FindViewById<TextView>(Resource.Id.textQuantityUnit);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout liQuantityOculto = rootView.FindViewById<LinearLayout>(Resource.Id.liQuantityOculto);
                textQuantityUnit.Text = Resources.GetString(Resource.String.priceCurrencyText);
                // The unit spinner from the shared layout is hidden but still takes up its space,
                // since Invisible does not remove it from the layout pass.
                spinnerUnitQuantity.Visibility = ViewStates.Invisible;
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityInput);
                // Asks the keyboard for capital characters; setting InputType replaces any input
                // type given in the layout.
                quant.InputType = Android.Text.InputTypes.TextFlagCapCharacters;
                // LengthFilter(3) caps the input box at three characters, so after "EUR" a fourth
                // typed letter is rejected.
                quant.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(3) });
                // The dialog listens to the hidden textQuantityOculto view, not to the input box
                // quant, so the text-watcher callbacks below fire only when that hidden view's
                // text changes.
                textQuantityOculto.SetOnClickListener(this); //listener for the textQuantityOculto value
                textQuantityOculto.AddTextChangedListener(this);
                // Go back closes the dialog without writing anything to preferences.
                buttonQntGoBack.Click += (e, m) =>
                {
                    Dismiss();
                };
                buttonQntProceed.Click += (e, m) =>
                {
                    // Text that is "", ".", "-" or "-." only shows the details toast and leaves
                    // the dialog open; the next condition is the exact opposite, so exactly one of
                    // the two branches runs on each tap.
                    if (quant.Text.Equals("") || quant.Text.Equals(".") || quant.Text.Equals("-") || quant.Text.Equals("-."))
                    {
                        Toast mymessage = Android.Widget.Toast.MakeText(Activity, Resource.String.causesDetailsMessage, ToastLength.Long);
                        mymessage.Show();
                    }
                    if (!quant.Text.Equals("") && !quant.Text.Equals(".") && !quant.Text.Equals("-") && !quant.Text.Equals("-."))
                    {
                        // Any other text is saved as typed, for example "EUR", with no trimming or
                        // numeric check.
                        string quantity = quant.Text.ToString();
                        ISharedPreferencesEditor editorPrices2 = PricesPreferences.Edit();
                        editorPrices2.PutString("cantidadPriceCurrency", quantity);
                        editorPrices2.PutString("InputListoPriceCurrency", "Yes");
                        // Apply updates the in-memory preferences at once and writes to disk in
                        // the background, so reads made later in the same process already see the
                        // new value.
                        editorPrices2.Apply();
                        Dismiss();
                    }
                };
                return rootView;

            }

            public void AfterTextChanged(IEditable s)
            {

            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

            }

            /// <summary>
            /// Turns a leading dot into "0." in the input box. For ".5", Split gives "" and "5", so
            /// ".5" is replaced by "0.5" and the cursor is moved to the end.
            /// </summary>
            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
				string FinalValueCompare = quant.Text.ToString(CultureInfo.CurrentCulture);
				var SplitValueMainLenght = FinalValueCompare.Split('.');

				// The StartsWith(".") test runs before the index, and && short-circuits, so index
				// 1 is read only when the text starts with a dot, which guarantees Split returned
				// at least two parts. A lone "." yields an empty second part and is left
				// unchanged.
				if (FinalValueCompare != "." && FinalValueCompare.StartsWith(".") && SplitValueMainLenght[1] != "") {
					quant.Text = quant.Text.Replace("."+SplitValueMainLenght[1], "0."+SplitValueMainLenght[1]);
					// Setting Text puts the cursor back at the start, so it is moved to the end to
					// let typing continue after the inserted zero.
					quant.SetSelection(quant.Text.Length);
				}

            }

            /// <summary>
            /// Required by IOnClickListener; clicks on the hidden view do nothing.
            /// </summary>
            public void OnClick(View v)
            {

            }
            /// <summary>
            /// Only runs the base teardown; unlike the project dialogs, it does not refresh any
            /// line on the tab.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
            }
        }
        /// <summary>
        /// Dialog for the concrete price. It saves to "cantidadPriceConcrete" and
        /// "InputListoPriceConcrete" and sets no input type or length filter, so the layout's own
        /// input settings apply.
        /// </summary>
        public class QuantityPriceConcrete : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, View.IOnClickListener
        {
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
            ISharedPreferences PricesPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.QuantityComponentsBox, container, false);
                Button buttonQntGoBack = rootView.FindViewById<Button>(Resource.Id.buttonQntGoBack);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntOK);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantityUnit = rootView.FindViewById<TextView>(Resource.Id.textQuantityUnit);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout liQuantityOculto = rootView.FindViewById<LinearLayout>(Resource.Id.liQuantityOculto);
                textQuantityUnit.Text = Resources.GetString(Resource.String.priceConcreteText);
                spinnerUnitQuantity.Visibility = ViewStates.Invisible;
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityInput);
                // As in the currency dialog, the watcher and click listener are attached to the
                // hidden view, not to the input box.
                textQuantityOculto.SetOnClickListener(this); //listener for the textQuantityOculto value
                textQuantityOculto.AddTextChangedListener(this);
                buttonQntGoBack.Click += (e, m) =>
                {
                    Dismiss();
                };
                buttonQntProceed.Click += (e, m) =>
                {
                    // Same four rejected inputs as the other dialogs: a toast is shown and the
                    // dialog stays open until valid text is entered or Go back is tapped.
                    if (quant.Text.Equals("") || quant.Text.Equals(".") || quant.Text.Equals("-") || quant.Text.Equals("-."))
                    {
                        Toast mymessage = Android.Widget.Toast.MakeText(Activity, Resource.String.causesDetailsMessage, ToastLength.Long);
                        mymessage.Show();
                    }
                    if (!quant.Text.Equals("") && !quant.Text.Equals(".") && !quant.Text.Equals("-") && !quant.Text.Equals("-."))
                    {
                        string quantity = quant.Text.ToString();
                        ISharedPreferencesEditor editorPrices2 = PricesPreferences.Edit();
                        // Value and "Yes" flag go into one editor, so a single Apply commits both
                        // together.
                        editorPrices2.PutString("cantidadPriceConcrete", quantity);
                        editorPrices2.PutString("InputListoPriceConcrete", "Yes");
                        editorPrices2.Apply();
                        Dismiss();
                    }
                };
                return rootView;

            }


            public void AfterTextChanged(IEditable s)
            {

            }

            /// <summary>
            /// Runs before the hidden view's text changes, so it stores the old text under
            /// "unitQuantityString". If that text goes from "m" to "kg", "m" is what gets saved, on
            /// every change.
            /// </summary>
            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {
                ISharedPreferencesEditor editorPrices5 = PricesPreferences.Edit();
                editorPrices5.PutString("unitQuantityString", textQuantityOculto.Text.ToString());
                editorPrices5.Apply();
            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {
				// Same leading-dot rewrite as the currency dialog, applied to quant when the
				// hidden view's text changes; for example "-" stays as it is, while ".25" becomes
				// "0.25".
				string FinalValueCompare = quant.Text.ToString(CultureInfo.CurrentCulture);
				var SplitValueMainLenght = FinalValueCompare.Split('.');

				if (FinalValueCompare != "." && FinalValueCompare.StartsWith(".") && SplitValueMainLenght[1] != "") {
					quant.Text = quant.Text.Replace("."+SplitValueMainLenght[1], "0."+SplitValueMainLenght[1]);
					quant.SetSelection(quant.Text.Length);
				}
            }

            public void OnClick(View v)
            {

            }
            /// <summary>
            /// Only base teardown, so the tab is not updated when this dialog closes.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
            }

        }
        /// <summary>
        /// Dialog for the project name: free text with words capitalised, at most 40 characters,
        /// saved under "cantidadProjectName", and pushed back to the tab's first line when the
        /// dialog is destroyed.
        /// </summary>
        public class QuantityProjectName : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, View.IOnClickListener
        {
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
            ISharedPreferences PricesPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.QuantityComponentsBox, container, false);
                Button buttonQntGoBack = rootView.FindViewById<Button>(Resource.Id.buttonQntGoBack);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntOK);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantityUnit = rootView.FindViewById<TextView>(Resource.Id.textQuantityUnit);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout liQuantityOculto = rootView.FindViewById<LinearLayout>(Resource.Id.liQuantityOculto);
                textQuantityUnit.Text = Resources.GetString(Resource.String.projectNameText);
                spinnerUnitQuantity.Visibility = ViewStates.Invisible;
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityInput);
                // The hint comes from a string resource and shows only while the box is empty.
                quant.Hint = GetString(Resource.String.UnitResultsText);
                quant.InputType = Android.Text.InputTypes.TextFlagCapWords;
                // LengthFilter(40) truncates longer input, including pasted text, to its first 40
                // characters.
                quant.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(40) });
                textQuantityOculto.SetOnClickListener(this); //listener for the textQuantityOculto value
                textQuantityOculto.AddTextChangedListener(this);
                buttonQntGoBack.Click += (e, m) =>
                {
                    Dismiss();
                };
                buttonQntProceed.Click += (e, m) =>
                {
                    // The name uses the same number-style rejections, so "", ".", "-" and "-." are
                    // refused while a name such as "A.-" is accepted.
                    if (quant.Text.Equals("") || quant.Text.Equals(".") || quant.Text.Equals("-") || quant.Text.Equals("-."))
                    {
                        Toast mymessage = Android.Widget.Toast.MakeText(Activity, Resource.String.causesDetailsMessage, ToastLength.Long);
                        mymessage.Show();
                    }
                    if (!quant.Text.Equals("") && !quant.Text.Equals(".") && !quant.Text.Equals("-") && !quant.Text.Equals("-."))
                    {
                        string quantity = quant.Text.ToString();
                        ISharedPreferencesEditor editorPrices2 = PricesPreferences.Edit();
                        // The tab's OnCreateView and this dialog's OnDestroy read this key, so the
                        // same key string must stay in all three places.
                        editorPrices2.PutString("cantidadProjectName", quantity);
                        editorPrices2.PutString("InputListoProjectName", "Yes");
                        editorPrices2.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            public void AfterTextChanged(IEditable s)
            {

            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

            }

            public void OnClick(View v)
            {

            }
            /// <summary>
            /// Refreshes the tab's first line after the dialog closes. OnDestroy runs before the
            /// fragment detaches, so Activity is still set, and Activity.FindViewById searches the
            /// whole activity tree to reach the tab's views.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                // Opens the same "Prices" file as the PricesPreferences field, so it reads the
                // value the proceed handler just applied.
                ISharedPreferences quantityPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);
                TextView msettingsQuantityLine1 = (TextView)Activity.FindViewById(Resource.Id.settingsQuantityLine1);
                ImageView imageGreenTick1 = (ImageView)Activity.FindViewById(Resource.Id.imageViewTickSettings1);
                string textName = quantityPreferences.GetString("cantidadProjectName", string.Empty);
                // An empty stored name leaves the line and tick untouched, so closing with Go back
                // before any save changes nothing on the tab.
                if (textName != "")
                {
                    msettingsQuantityLine1.Text = textName;
                    imageGreenTick1.SetImageResource(Resource.Drawable.GreenTick);
                }

            }
        }
        /// <summary>
        /// Dialog for the project company, built like the name dialog but labelled with
        /// projectCompanyText and saving under "cantidadProjectCompany".
        /// </summary>
        public class QuantityProjectCompany : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, View.IOnClickListener
        {
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
            ISharedPreferences PricesPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.QuantityComponentsBox, container, false);
                Button buttonQntGoBack = rootView.FindViewById<Button>(Resource.Id.buttonQntGoBack);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntOK);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantityUnit = rootView.FindViewById<TextView>(Resource.Id.textQuantityUnit);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout liQuantityOculto = rootView.FindViewById<LinearLayout>(Resource.Id.liQuantityOculto);
                textQuantityUnit.Text = Resources.GetString(Resource.String.projectCompanyText);
                spinnerUnitQuantity.Visibility = ViewStates.Invisible;
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityInput);
                quant.Hint = GetString(Resource.String.UnitResultsText);
                quant.InputType = Android.Text.InputTypes.TextFlagCapWords;
                // Same 40-character limit as the other project fields.
                quant.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(40) });
                textQuantityOculto.SetOnClickListener(this); //listener for the textQuantityOculto value
                textQuantityOculto.AddTextChangedListener(this);
                buttonQntGoBack.Click += (e, m) =>
                {
                    Dismiss();
                };
                buttonQntProceed.Click += (e, m) =>
                {
                    // Empty or number-like junk input ("", ".", "-", "-.") is refused with the
                    // toast, and the dialog stays open.
                    if (quant.Text.Equals("") || quant.Text.Equals(".") || quant.Text.Equals("-") || quant.Text.Equals("-."))
                    {
                        Toast mymessage = Android.Widget.Toast.MakeText(Activity, Resource.String.causesDetailsMessage, ToastLength.Long);
                        mymessage.Show();
                    }
                    if (!quant.Text.Equals("") && !quant.Text.Equals(".") && !quant.Text.Equals("-") && !quant.Text.Equals("-."))
                    {
                        string quantity = quant.Text.ToString();
                        ISharedPreferencesEditor editorPrices2 = PricesPreferences.Edit();
                        editorPrices2.PutString("cantidadProjectCompany", quantity);
                        editorPrices2.PutString("InputListoProjectCompany", "Yes");
                        editorPrices2.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            public void AfterTextChanged(IEditable s)
            {

            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

            }

            public void OnClick(View v)
            {

            }
            /// <summary>
            /// Pushes the stored company into the tab's second line and tick once the dialog is
            /// destroyed, whether it closed by proceed or by Go back.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                ISharedPreferences quantityPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);
                TextView msettingsQuantityLine2 = (TextView)Activity.FindViewById(Resource.Id.settingsQuantityLine2);
                ImageView imageGreenTick2 = (ImageView)Activity.FindViewById(Resource.Id.imageViewTickSettings2);
                string company = quantityPreferences.GetString("cantidadProjectCompany", string.Empty);
                // Only a non-empty value is shown, so an empty string never clears text already on
                // the tab.
                if (company != "")
                {
                    msettingsQuantityLine2.Text = company;
                    imageGreenTick2.SetImageResource(Resource.Drawable.GreenTick);
                }

            }
        }
        /// <summary>
        /// Dialog for the project location, built like the name dialog but saving under
        /// "cantidadProjectLocation" and refreshing the tab's third line.
        /// </summary>
        public class QuantityProjectLocation : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, View.IOnClickListener
        {
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
            ISharedPreferences PricesPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.QuantityComponentsBox, container, false);
                Button buttonQntGoBack = rootView.FindViewById<Button>(Resource.Id.buttonQntGoBack);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntOK);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantityUnit = rootView.FindViewById<TextView>(Resource.Id.textQuantityUnit);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout liQuantityOculto = rootView.FindViewById<LinearLayout>(Resource.Id.liQuantityOculto);
                textQuantityUnit.Text = Resources.GetString(Resource.String.projectLocationText);
                spinnerUnitQuantity.Visibility = ViewStates.Invisible;
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityInput);
                quant.Hint = GetString(Resource.String.UnitResultsText);
                quant.InputType = Android.Text.InputTypes.TextFlagCapWords;
                // Input is capped at 40 characters and starts each word with a capital.
                quant.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(40) });
                textQuantityOculto.SetOnClickListener(this); //listener for the textQuantityOculto value
                textQuantityOculto.AddTextChangedListener(this);
                buttonQntGoBack.Click += (e, m) =>
                {
                    Dismiss();
                };
                buttonQntProceed.Click += (e, m) =>
                {
                    // Refused inputs are the same four strings as in every other dialog in this
                    // file.
                    if (quant.Text.Equals("") || quant.Text.Equals(".") || quant.Text.Equals("-") || quant.Text.Equals("-."))
                    {
                        Toast mymessage = Android.Widget.Toast.MakeText(Activity, Resource.String.causesDetailsMessage, ToastLength.Long);
                        mymessage.Show();
                    }
                    if (!quant.Text.Equals("") && !quant.Text.Equals(".") && !quant.Text.Equals("-") && !quant.Text.Equals("-."))
                    {
                        string quantity = quant.Text.ToString();
                        ISharedPreferencesEditor editorPrices2 = PricesPreferences.Edit();
                        // Value and flag are written together; the flag is always "Yes" and never
                        // reset anywhere in this file.
                        editorPrices2.PutString("cantidadProjectLocation", quantity);
                        editorPrices2.PutString("InputListoProjectLocation", "Yes");
                        editorPrices2.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            public void AfterTextChanged(IEditable s)
            {

            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

            }

            public void OnClick(View v)
            {

            }
            public override void OnDestroy()
            {
                base.OnDestroy();
                ISharedPreferences quantityPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);
                TextView msettingsQuantityLine3 = (TextView)Activity.FindViewById(Resource.Id.settingsQuantityLine3);
                ImageView imageGreenTick3 = (ImageView)Activity.FindViewById(Resource.Id.imageViewTickSettings3);
                string locate = quantityPreferences.GetString("cantidadProjectLocation", string.Empty);
                if (locate != "")
                {
                    msettingsQuantityLine3.Text = locate;
                    imageGreenTick3.SetImageResource(Resource.Drawable.GreenTick);
                }

            }
        }
        /// <summary>
        /// Dialog for the project engineer, built like the name dialog but saving under
        /// "cantidadProjectEngineer" and refreshing the tab's fourth line.
        /// </summary>
        public class QuantityProjectEngieer : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, View.IOnClickListener
        {
            Button buttonQntProceed;
            Spinner spinnerUnitQuantity;
            EditText quant;
            TextView textQuantityOculto;
            View rootView;
            ISharedPreferences PricesPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                rootView = inflater.Inflate(Resource.Layout.QuantityComponentsBox, container, false);
                Button buttonQntGoBack = rootView.FindViewById<Button>(Resource.Id.buttonQntGoBack);
                buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntOK);
                spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.spinnerUnitQuantity);
                TextView textQuantityUnit = rootView.FindViewById<TextView>(Resource.Id.textQuantityUnit);
                textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
                LinearLayout liQuantityOculto = rootView.FindViewById<LinearLayout>(Resource.Id.liQuantityOculto);
                textQuantityUnit.Text = Resources.GetString(Resource.String.projectEngineerText);
                spinnerUnitQuantity.Visibility = ViewStates.Invisible;
                quant = rootView.FindViewById<EditText>(Resource.Id.quantityInput);
                quant.Hint = GetString(Resource.String.UnitResultsText);
                quant.InputType = Android.Text.InputTypes.TextFlagCapWords;
                // The 40-character filter replaces any filters set in the layout, because
                // SetFilters replaces the whole filter array.
                quant.SetFilters(new Android.Text.IInputFilter[] { new Android.Text.InputFilterLengthFilter(40) });
                textQuantityOculto.SetOnClickListener(this); //listener for the textQuantityOculto value
                textQuantityOculto.AddTextChangedListener(this);
                buttonQntGoBack.Click += (e, m) =>
                {
                    Dismiss();
                };
                buttonQntProceed.Click += (e, m) =>
                {
                    // "", ".", "-" and "-." give the details toast; anything else, even a single
                    // space, is saved.
                    if (quant.Text.Equals("") || quant.Text.Equals(".") || quant.Text.Equals("-") || quant.Text.Equals("-."))
                    {
                        Toast mymessage = Android.Widget.Toast.MakeText(Activity, Resource.String.causesDetailsMessage, ToastLength.Long);
                        mymessage.Show();
                    }
                    if (!quant.Text.Equals("") && !quant.Text.Equals(".") && !quant.Text.Equals("-") && !quant.Text.Equals("-."))
                    {
                        string quantity = quant.Text.ToString();
                        ISharedPreferencesEditor editorPrices2 = PricesPreferences.Edit();
                        editorPrices2.PutString("cantidadProjectEngineer", quantity);
                        editorPrices2.PutString("InputListoProjectEngineer", "Yes");
                        editorPrices2.Apply();
                        Dismiss();
                    }
                };
                return rootView;
            }

            public void AfterTextChanged(IEditable s)
            {

            }

            public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
            {

            }

            public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
            {

            }

            public void OnClick(View v)
            {

            }
            /// <summary>
            /// Last of the four refresh hooks: it copies the stored engineer into the tab's fourth
            /// line and tick after the dialog is torn down.
            /// </summary>
            public override void OnDestroy()
            {
                base.OnDestroy();
                ISharedPreferences quantityPreferences = Application.Context.GetSharedPreferences("Prices", FileCreationMode.Private);
                TextView msettingsQuantityLine4 = (TextView)Activity.FindViewById(Resource.Id.settingsQuantityLine4);
                ImageView imageGreenTick4 = (ImageView)Activity.FindViewById(Resource.Id.imageViewTickSettings4);
                string engine = quantityPreferences.GetString("cantidadProjectEngineer", string.Empty);
                // Only non-empty text updates the line and sets the tick.
                if (engine != "")
                {
                    msettingsQuantityLine4.Text = engine;
                    imageGreenTick4.SetImageResource(Resource.Drawable.GreenTick);
                }

            }
        }
    }
}
