/*
 * Provides two nested dialog fragments of Geo05Frg02 that take a length value with its unit and
 * share the private preference file Quantities. When the unit spinner changes, QuantityB6's
 * handler first clicks a hidden label, whose click listener in QuantityHtt stores the outgoing
 * unit under unitQuantityString. The handler then reads that unit back and multiplies the entered
 * value by the factor for the old-to-new unit pair. In QuantityHtt, the text watcher methods
 * normalize partial input, cap the value at 2 m in the selected unit and flag whether it reaches
 * one twelfth of a stored height. Its proceed button stores the value and unit only when the unit
 * fits the unit system kept in the Units file.
 */
using System;
using System.Globalization;
using Android.Widget;

namespace LorreNo.FragmentsGeo
{
	public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, Android.Text.ITextWatcher, Android.Text.INoCopySpan, Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable, Android.Views.View.IOnClickListener
	{
		public partial class QuantityB6 : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Text.INoCopySpan, Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable, Android.Views.View.IOnClickListener
		{
			/// <summary>
			/// Field initializers use the application context, so the preference files can be
			/// opened before the dialog is attached to an activity. The Quantities file carries the
			/// previous unit, under unitQuantityString, from one unit-change step to the next.
			/// </summary>
			private Android.Content.ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", Android.Content.FileCreationMode.Private);

			/// <summary>
			/// Holds the Units preference file, whose UnitsSet key names the chosen unit system.
			/// </summary>
			private Android.Content.ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", Android.Content.FileCreationMode.Private);

			/// <summary>
			/// Converts the entered value when the user picks a new unit, using the unit remembered
			/// from before the change. Each of the 25 blocks below handles one ordered pair of the
			/// five units cm, ft, inch, m and mm, so at most one block runs as long as those five
			/// strings differ. If the previous unit is none of the five, for example the empty
			/// default when nothing was stored yet, the value is left as it is.
			/// </summary>
			private void spinner_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
			{
				Android.Widget.Spinner spinner = (Android.Widget.Spinner)sender;
				// Order matters: PerformClick calls the hidden label's click listener right away,
				// and previousUnit is read only afterwards, so whatever that listener stores under
				// unitQuantityString is the unit converted from.
				textQuantityOculto.PerformClick();
				string previousUnit = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);
				if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					// The invariant culture makes '.' the decimal point whatever the device
					// locale. The guard above excludes "", ".", "-" and "-.", which hold no digits
					// and would not parse.
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 1.0;
					// A factor of 1.0 still rewrites the text through a double, which normalizes
					// its form; for example "007" becomes "7".
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					// Example: 100 cm times 0.0328083 gives about 3.28 ft.
					double factor = 0.0328083;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.3937008;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.01;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.cm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					// Example: 2.5 cm times 10 gives 25 mm.
					double factor = 10.0;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					// Example: 2 ft times 30.48 gives 60.96 cm.
					double factor = 30.48;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 1.0;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 12.0;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.3048;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.ft) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 304.8;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					// Example: 3 inch times 2.54 gives 7.62 cm.
					double factor = 2.54;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.08333;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 1.0;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.0254;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.inch) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 25.4;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 100.0;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 3.28083;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 39.36996;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 1.0;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.m) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					// Example: 1.5 m times 1000 gives 1500 mm.
					double factor = 1000.0;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.cm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.1;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.00328083;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.inch) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.03936996;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 0.001;
					quant.Text = (factor * value).ToString();
				}
				if (previousUnit == Resources.GetString(Resource.String.mm) && spinner.SelectedItem.ToString() == Resources.GetString(Resource.String.mm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
				{
					double value = Convert.ToDouble(quant.Text, CultureInfo.InvariantCulture);
					double factor = 1.0;
					quant.Text = (factor * value).ToString();
				}
			}
		}

		public partial class QuantityHtt : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Text.INoCopySpan, Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable, Android.Views.View.IOnClickListener
		{
			/// <summary>
			/// Proceed button; its click handler does the final validation and storing.
			/// </summary>
			private Android.Widget.Button buttonQntProceed;

			/// <summary>
			/// Unit picker whose selected text is compared by string equality with the unit
			/// resource strings throughout, so its entries must match those strings exactly to be
			/// converted, capped or accepted.
			/// </summary>
			private Android.Widget.Spinner spinnerUnitQuantity;

			/// <summary>
			/// Watcher methods and unit conversion write back into this field's text, and each
			/// write re-enters this fragment's text watcher.
			/// </summary>
			private Android.Widget.EditText quant;

			/// <summary>
			/// Hidden label whose text is the last unit applied to the quantity; BeforeTextChanged
			/// and OnClick save this text as unitQuantityString.
			/// </summary>
			private Android.Widget.TextView textQuantityOculto;

			/// <summary>
			/// Inflated once per OnCreateView and returned as the dialog content.
			/// </summary>
			private Android.Views.View rootView;

			/// <summary>
			/// Inflates the dialog, wires this fragment as text watcher and click listener, fills
			/// the unit spinner and attaches the cancel and proceed handlers. The value and unit
			/// are stored only by the proceed handler; cancel dismisses without writing them.
			/// </summary>
			public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
			{
				// attachToRoot is false because the dialog fragment adds the returned view itself.
				rootView = inflater.Inflate(Resource.Layout.QuantitiesLayout, container, false);
				Button buttonQntCancel = rootView.FindViewById<Button>(Resource.Id.buttonLan1);
				buttonQntProceed = rootView.FindViewById<Button>(Resource.Id.buttonQntProceed);
				spinnerUnitQuantity = rootView.FindViewById<Spinner>(Resource.Id.unitQuantity);
				TextView textTitle = rootView.FindViewById<TextView>(Resource.Id.textQuantityDef);
				textQuantityOculto = rootView.FindViewById<TextView>(Resource.Id.textQuantityOculto);
				LinearLayout layoutQuantity = rootView.FindViewById<LinearLayout>(Resource.Id.spinnerUnits);
				textTitle.Text = Resources.GetString(Resource.String.cantileverWallHtt);
				quant = rootView.FindViewById<EditText>(Resource.Id.edtQuantity);
				// The same fragment watches both the hidden label and the quantity field, so
				// BeforeTextChanged, OnTextChanged and AfterTextChanged run for edits to either
				// view.
				textQuantityOculto.SetOnClickListener(this);
				textQuantityOculto.AddTextChangedListener(this);
				quant.AddTextChangedListener(this);
				spinnerUnitQuantity.ItemSelected += spinner_ItemSelected;
				// The adapter reads its entries from the unitsB6 string array, which must contain
				// the unit strings compared against elsewhere.
				ArrayAdapter adapter = ArrayAdapter.CreateFromResource(Activity, Resource.Array.unitsB6, Resource.Layout.SpinnerTextSize);
				adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
				spinnerUnitQuantity.Adapter = adapter;
				// The watcher is already attached, so this assignment passes through
				// BeforeTextChanged, which saves the label's earlier text as unitQuantityString;
				// afterwards the label holds the spinner's initial unit.
				textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
				buttonQntCancel.Click += delegate
				{
					Dismiss();
				};
				// Checks run in order: a "nothing" unit, then text with no digits, each shown as a
				// toast that keeps the dialog open. The third condition is the negation of the
				// first two, so it holds whenever it is reached.
				buttonQntProceed.Click += delegate
				{
					if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.nothing))
					{
						Toast.MakeText(Activity, Resource.String.selectUnit, ToastLength.Long).Show();
					}
					else if (quant.Text == "" || quant.Text == "." || quant.Text == "-" || quant.Text == "-.")
					{
						Toast.MakeText(Activity, Resource.String.invalidquantity, ToastLength.Long).Show();
					}
					else if (spinnerUnitQuantity.SelectedItem.ToString() != Resources.GetString(Resource.String.nothing) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
					{
						// An empty default matches none of US, SI or Metric, so with no unit
						// system stored every unit is rejected below.
						string unitsSet = UnitsPreferences.GetString("UnitsSet", string.Empty);
						// Only three unit and system pairs are accepted: ft with US, and m with SI
						// or with Metric. Example: SI with cm selected falls through to the final
						// toast, and the dialog stays open.
						if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.ft) && unitsSet == "US")
						{
							string quantityText = quant.Text;
							string unitText = spinnerUnitQuantity.SelectedItem.ToString();
							Android.Content.ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
							// InputListoHtt is set to Yes, cantidadHtt keeps the raw text rather
							// than a parsed number, and unidadHtt keeps the unit string. Apply
							// writes to disk in the background but updates the in-memory
							// preferences at once.
							editor.PutString("InputListoHtt", "Yes");
							editor.PutString("cantidadHtt", quantityText);
							editor.PutString("unidadHtt", unitText);
							editor.Apply();
							Dismiss();
						}
						else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && unitsSet == "SI")
						{
							string quantityText = quant.Text;
							string unitText = spinnerUnitQuantity.SelectedItem.ToString();
							Android.Content.ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
							editor.PutString("InputListoHtt", "Yes");
							editor.PutString("cantidadHtt", quantityText);
							editor.PutString("unidadHtt", unitText);
							editor.Apply();
							Dismiss();
						}
						else if (spinnerUnitQuantity.SelectedItem.ToString() == Resources.GetString(Resource.String.m) && unitsSet == "Metric")
						{
							string quantityText = quant.Text;
							string unitText = spinnerUnitQuantity.SelectedItem.ToString();
							Android.Content.ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
							editor.PutString("InputListoHtt", "Yes");
							editor.PutString("cantidadHtt", quantityText);
							editor.PutString("unidadHtt", unitText);
							editor.Apply();
							Dismiss();
						}
						else
						{
							Toast.MakeText(Activity, Resource.String.unitSelected_L, ToastLength.Long).Show();
						}
					}
				};
				return rootView;
			}

			/// <summary>
			/// Runs after every change to the quantity field or the hidden label. It reads the
			/// stored height from cantidadHt and skips all checks when the quantity text is empty,
			/// ",", "." or "-.", or when no height is stored.
			/// </summary>
			public void AfterTextChanged(Android.Text.IEditable s)
			{
				string heightText = QuantitiesPreferences.GetString("cantidadHt", string.Empty);
				string quantityText = quant.Text;
				if (quantityText != "" && quantityText != "," && quantityText != "." && quantityText != "-." && heightText != "")
				{
					double quantity = Convert.ToDouble(quantityText);
					double height = Convert.ToDouble(heightText);
					// The five caps all equal 2 m in their unit: 2 m, 2000 mm, 200 cm, about 78.74
					// inch and about 6.56 ft. A selection that matches none of these units gets no
					// cap.
					string unit = spinnerUnitQuantity.SelectedItem.ToString();
					// Each unit has its own upper cap. Setting quant.Text re-enters this method
					// with the capped value, which is checked there, and this call stops.
					if (unit == Resources.GetString(Resource.String.m) && quantity > 2.0)
					{
						Toast.MakeText(Activity, Resource.String.errorHtt_MIDERIX_m, ToastLength.Long).Show();
						quant.Text = "2";
						return;
					}
					if (unit == Resources.GetString(Resource.String.mm) && quantity > 2000.0)
					{
						Toast.MakeText(Activity, Resource.String.errorHtt_MIDERIX_m, ToastLength.Long).Show();
						quant.Text = "2000";
						return;
					}
					if (unit == Resources.GetString(Resource.String.cm) && quantity > 200.0)
					{
						Toast.MakeText(Activity, Resource.String.errorHtt_MIDERIX_m, ToastLength.Long).Show();
						quant.Text = "200";
						return;
					}
					if (unit == Resources.GetString(Resource.String.inch) && quantity > 78.74)
					{
						Toast.MakeText(Activity, Resource.String.errorHtt_MIDERIX_m, ToastLength.Long).Show();
						quant.Text = "78.74";
						return;
					}
					if (unit == Resources.GetString(Resource.String.ft) && quantity > 6.56)
					{
						Toast.MakeText(Activity, Resource.String.errorHtt_MIDERIX_m, ToastLength.Long).Show();
						quant.Text = "6.56";
						return;
					}
					// The minimum is one twelfth of the stored height. Example: a height of 6
					// gives a minimum of 0.5.
					if (quantity < height / 12.0)
					{
						// The outcome is kept only as the InputListoHtt_Norma flag, No below the
						// minimum and Yes otherwise; the entered text is not changed. A capped
						// value returns early and gets its flag when the write-back re-enters this
						// method.
						Toast.MakeText(Activity, Resource.String.BtInputError, ToastLength.Long).Show();
						Android.Content.ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
						editor.PutString("InputListoHtt_Norma", "No");
						editor.Apply();
					}
					else
					{
						Android.Content.ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
						editor.PutString("InputListoHtt_Norma", "Yes");
						editor.Apply();
					}
				}
			}

			/// <summary>
			/// Before any change to either watched view, records the hidden label's current text,
			/// the unit in effect, as unitQuantityString. Once OnClick has moved the label to a new
			/// unit, any later quantity edit makes this store the new unit as the starting point
			/// for the next conversion.
			/// </summary>
			public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
			{
				Android.Content.ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
				editor.PutString("unitQuantityString", textQuantityOculto.Text);
				editor.Apply();
			}

			/// <summary>
			/// Normalizes partial input after each edit: a leading dot gets a zero, and a lone "-"
			/// or ".." becomes "0.". Each rewrite re-enters the watcher, but the new text starts
			/// with "0", so no rule fires again. SetSelection puts the cursor back at the end after
			/// each assignment.
			/// </summary>
			public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
			{
				string quantityText = quant.Text.ToString(CultureInfo.CurrentCulture);
				// The split is used only in the leading-dot case, where text such as ".5" splits
				// into "" and "5", so parts[1] exists. Example: ".5" is replaced by "0.5".
				string[] parts = quantityText.Split('.');
				if (quantityText != "." && quantityText.StartsWith(".") && parts[1] != "")
				{
					quant.Text = quant.Text.Replace("." + parts[1], "0." + parts[1]);
					quant.SetSelection(quant.Text.Length);
				}
				// A lone minus sign is replaced, so the field does not stay at just "-".
				if (quantityText == "-")
				{
					quant.Text = "0.";
					quant.SetSelection(quant.Text.Length);
				}
				if (quantityText == "..")
				{
					quant.Text = "0.";
					quant.SetSelection(quant.Text.Length);
				}
			}

			/// <summary>
			/// This is triggered from spinner_ItemSelected by PerformClick. Changing the hidden
			/// text here first saves the unit that is being replaced, then changes the hidden text
			/// without running the text watcher.
			/// </summary>
			public void OnClick(Android.Views.View v)
			{
				Android.Content.ISharedPreferencesEditor editor = QuantitiesPreferences.Edit();
				editor.PutString("unitQuantityString", textQuantityOculto.Text);
				editor.Apply();
				textQuantityOculto.RemoveTextChangedListener(this);
				textQuantityOculto.Text = spinnerUnitQuantity.SelectedItem.ToString();
				textQuantityOculto.AddTextChangedListener(this);
			}
		}
	}
}
