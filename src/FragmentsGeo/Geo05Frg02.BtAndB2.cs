/*
 * Manages the base-quantity input dialog nested in the wall-data fragment: what it does when it
 * closes, and how it converts the typed number when the unit changes. When the dialog is
 * destroyed, OnDestroy reads the saved base quantity and unit from the "Quantities" preferences
 * and shows them in the host activity's result views. It then turns the base and the saved height
 * into a drawing scale, stored under "Scale" in the "2D" preferences, and a Yes/No flag stored
 * under "InputListoBt_Norma". The spinner handler converts the number in the quantity field from
 * the unit saved under "unitQuantityString" to the newly selected unit and writes the result back
 * into the field. Nothing here writes cantidadBt, unidadBt or cantidadHt, so those keys must
 * already hold values when the dialog closes, or the display and the checks are skipped.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.Res;
using Android.Support.V4.App;
using Android.Runtime;

using System;




using Android.Graphics;
using Android.Content.PM;
using Java.Util;
using Android.Database;
using static Android.Views.View;
using Android.Text;
using System.Globalization;

namespace LorreNo.FragmentsGeo
    {
    /// <summary>Capturar datos de entrada del muro.</summary>
    public partial class Geo05Frg02 : Android.Support.V4.App.Fragment, Android.Views.View.IOnClickListener, Android.Text.ITextWatcher
        {
		/// <summary>Class para cuadro de dialogo Calcular base.</summary>
		public partial class QuantityBt : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
            {
            #region Declara variables.

			/// <summary>Bloc de notas escritura Quantity.</summary>
			ISharedPreferences QuantitiesPreferences = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

			/// <summary>Bloc de notas escritura Units.</summary>
			ISharedPreferences UnitsPreferences = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

			/// <summary>Destroy</summary>
			public override void OnDestroy()
                {
                // The base call runs first. A fragment is destroyed before it is detached, so
                // Activity is still set for the FindViewById and Toast calls below.
                base.OnDestroy();

                // This opens the same "Quantities" file as the QuantitiesPreferences field. The
                // "2D" file is opened only to receive the Scale key in this method.
                ISharedPreferences preferencesQ = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
                ISharedPreferences preferencesScale = global::Android.App.Application.Context.GetSharedPreferences("2D", FileCreationMode.Private);

				// These views are looked up in the host activity's layout, not in the dialog's own
				// view, so the values appear on the wall screen once the dialog is gone.
				TextView textResultBtOk = (TextView)((Activity)Activity).FindViewById(Resource.Id.textResultBtOk);
                TextView textUnitBtOk = (TextView)((Activity)Activity).FindViewById(Resource.Id.textUnitBtOk);
				ImageView imageBtOk = (ImageView)((Activity)Activity).FindViewById(Resource.Id.imageBtOk);

				// Both keys fall back to an empty string when absent. An empty quantity leaves the
				// host views as they were, so closing the dialog without a saved value changes
				// nothing on screen.
				string strInputQBt = preferencesQ.GetString("cantidadBt", string.Empty);
				string strMaterial1UnitName = preferencesQ.GetString("unidadBt", string.Empty);

                // The unit is shown only together with a non-empty quantity. A saved unit with no
                // quantity is not displayed.
                if (strInputQBt != "")
                    {
                    textResultBtOk.Text = strInputQBt;
                    textUnitBtOk.Text = strMaterial1UnitName;
                    // The confirmation image is swapped in only on this path, alongside the
                    // quantity and its unit.
                    imageBtOk.SetImageResource(Resource.Drawable.ImageBtOk);
                    }

				// The saved wall height is the reference for the 40% rule. When it is empty, both
				// unit blocks below are skipped, so neither Scale nor InputListoBt_Norma is
				// written.
				string inputHt2 = preferencesQ.GetString("cantidadHt", string.Empty);
				// The scale and the 40% check use the stored "cantidadBt", not the text left in
				// the field, which a cancelled edit can leave different.
				string strInputQuantity2AsString = strInputQBt;

				// The metre block runs only when the stored unit equals the metre resource string.
				// The foot block below handles feet. Any other stored unit, such as centimetres,
				// runs neither block and writes no scale or flag.
				if (strInputQuantity2AsString != "" && strInputQuantity2AsString != "." && strInputQuantity2AsString != "," && strMaterial1UnitName == Resources.GetString(Resource.String.UnitM) && inputHt2 != "")
					{
					// This parses with the device's current culture, while the spinner handler
					// parses with the invariant culture. Whether a comma or a point is the decimal
					// separator depends on the device. Text that passes the guard but is not a
					// number, such as "1.2.3", ends the method here.
					double inputBtM;
					if (!double.TryParse(strInputQuantity2AsString, out inputBtM))
						return;
					// The height is converted with the current culture and has no TryParse guard,
					// so it has to be stored in the same number format the device uses.
					double inputHtM = Convert.ToDouble(inputHt2);
					// Se calcula que la base sea mayor a 40% la altura del muro para evitar que se vuelque.
					if (inputBtM >= 9.0)
						{
						// The eight ranges below do not overlap and leave no gap, so one Scale
						// value is written per parsed base. A base of 9 m or more gives 55, each
						// metre lower adds 10, and anything under 3 m, including negatives, gives
						// 125. For example, a base of 6.5 m falls in the range from 6 up to 7 and
						// stores "85".
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						// The scale is stored as a string built from the integer. Apply queues the
						// write to disk asynchronously and updates the in-memory preferences at
						// once.
						editorScale.PutString("Scale", 55.ToString());
						editorScale.Apply();
						}
					if (inputBtM >= 8.0 && inputBtM < 9.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 65.ToString());
						editorScale.Apply();
						}
					if (inputBtM >= 7.0 && inputBtM < 8.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 75.ToString());
						editorScale.Apply();
						}
					if (inputBtM >= 6.0 && inputBtM < 7.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 85.ToString());
						editorScale.Apply();
						}
					if (inputBtM >= 5.0 && inputBtM < 6.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 95.ToString());
						editorScale.Apply();
						}
					if (inputBtM >= 4.0 && inputBtM < 5.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 105.ToString());
						editorScale.Apply();
						}
					if (inputBtM >= 3.0 && inputBtM < 4.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 115.ToString());
						editorScale.Apply();
						}
					// This lower catch-all also takes zero and negative bases, which then fail the
					// 40% check below as well.
					if (inputBtM < 3.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 125.ToString());
						editorScale.Apply();
						}

					// This is the 40% rule. With a height of 5 m the threshold is 2.0: a base of
					// 1.8 shows the toast and stores "No", while a base of exactly 2.0 stores
					// "Yes" because the comparison is strict.
					if (inputBtM < 0.4 * inputHtM)
						{
						// The toast uses the host activity as its context, since the dialog is
						// being torn down.
						Toast.MakeText(Activity, Resource.String.EnterBC04, ToastLength.Long).Show();

						// The flag is overwritten every time this check runs, so a later valid
						// base replaces an earlier "No".
						ISharedPreferencesEditor editor = preferencesQ.Edit();
						editor.PutString("InputListoBt_Norma", "No");
						editor.Apply();
						}
					else
						{
						ISharedPreferencesEditor editor = preferencesQ.Edit();
						editor.PutString("InputListoBt_Norma", "Yes");
						editor.Apply();
						}
					}

				// This block mirrors the metre block for a stored unit of feet, with its own
				// thresholds. Only one of the two blocks can match a given unit string.
				if (strInputQuantity2AsString != "" && strInputQuantity2AsString != "." && strInputQuantity2AsString != "," && strMaterial1UnitName == Resources.GetString(Resource.String.UnitFt) && inputHt2 != "")
					{
					double inputBtFt;
					// If the stored text passes the guard but does not parse, the method returns
					// here and nothing is written.
					if (!double.TryParse(strInputQuantity2AsString, out inputBtFt))
						return;
					double inputHtFt = Convert.ToDouble(inputHt2);
					// Se calcula que la base sea mayor a 40% la altura del muro para evitar que se vuelque.
					if (inputBtFt >= 29.0)
						{
						// At 29 ft or more the scale is 55. The ranges step down in 3 ft widths to
						// 14 ft, then one 4 ft range from 10 to 14 ft gives 115, and under 10 ft
						// gives 125. For example, a 21 ft base lands in the range from 20 up to 23
						// and stores "85".
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 55.ToString());
						editorScale.Apply();
						}
					if (inputBtFt >= 26.0 && inputBtFt < 29.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 65.ToString());
						editorScale.Apply();
						}
					if (inputBtFt >= 23.0 && inputBtFt < 26.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 75.ToString());
						editorScale.Apply();
						}
					if (inputBtFt >= 20.0 && inputBtFt < 23.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 85.ToString());
						editorScale.Apply();
						}
					if (inputBtFt >= 17.0 && inputBtFt < 20.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 95.ToString());
						editorScale.Apply();
						}
					if (inputBtFt >= 14.0 && inputBtFt < 17.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 105.ToString());
						editorScale.Apply();
						}
					if (inputBtFt >= 10.0 && inputBtFt < 14.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 115.ToString());
						editorScale.Apply();
						}
					if (inputBtFt < 10.0)
						{
						ISharedPreferencesEditor editorScale = preferencesScale.Edit();
						editorScale.PutString("Scale", 125.ToString());
						editorScale.Apply();
						}

					// The same strict 0.4 factor applies in feet. With a 30 ft height the
					// threshold is 12, so a 10 ft base shows the toast and stores "No".
					if (inputBtFt < 0.4 * inputHtFt)
						{
						Toast.MakeText(Activity, Resource.String.EnterBC04, ToastLength.Long).Show();

						ISharedPreferencesEditor editor = preferencesQ.Edit();
						editor.PutString("InputListoBt_Norma", "No");
						editor.Apply();
						}
					else
						{
						// "Yes" is written only when the base is at least 40% of the height. Zero
						// or negative heights always land here.
						ISharedPreferencesEditor editor = preferencesQ.Edit();
						editor.PutString("InputListoBt_Norma", "Yes");
						editor.Apply();
						}
					}
                }
            #endregion

            #region Crear.

			/// <summary>Spinner - Seleccionar lista.</summary>
			/// <param name="sender">sender.</param>
			private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
                {
				// Seleccionar spinner SelectType.
				var senderR = (Spinner)sender;

				// PerformClick synchronously invokes whatever click listener is attached to the
				// hidden text view, before the conversion chain below reads the field.
				textQuantityOculto.PerformClick();

				#region Conversion.

				// The source unit is read once, before any branch runs, and this method does not
				// rewrite it. Every branch converts from this stored unit to the spinner's current
				// selection.
				string strMaterial1UnitName = QuantitiesPreferences.GetString("unitQuantityString", string.Empty);

				#region Con unidades long
				//pie
				if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitFt) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitFt) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Ft = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertFt2Ft = 1.0;
				    // Even the same-unit branch rewrites the field, normalising its text. For
				    // example, "2.50" becomes "2.5".
				    quant.Text = (convertFt2Ft * inputQuantity1Ft).ToString();
                    }
                // There are 25 branches, one for each pair of five source and five target units.
                // Both compared strings are fixed for the whole call, so at most one branch
                // matches as long as the unit strings differ. The field text that later guards
                // re-read has already been rewritten only by that one branch.
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitFt) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitIn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Ft = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertFt2In = 12.0;
				    // Feet to inches multiplies by 12, so 2.5 ft becomes 30.
				    quant.Text = (convertFt2In * inputQuantity1Ft).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitFt) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitM) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Ft = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertFt2M = 0.3048;
				    // Feet to metres multiplies by 0.3048, so 10 ft becomes 3.048.
				    quant.Text = (convertFt2M * inputQuantity1Ft).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitFt) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitCm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				   double inputQuantity1Ft = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				   double convertFt2Cm = 30.48;
				   // Feet to centimetres multiplies by 30.48, so 2 ft becomes 60.96.
				   quant.Text = (convertFt2Cm * inputQuantity1Ft).ToString();
                   }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitFt) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitMm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				   double inputQuantity1Ft = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				   double convertFt2Mm = 304.8;
				   // Feet to millimetres multiplies by 304.8, so 1 ft becomes 304.8.
				   quant.Text = (convertFt2Mm * inputQuantity1Ft).ToString();
                   }

				//pulgada
				if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitIn) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitFt) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1In = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertIn2Ft = 0.08333;
				    // The factor is a rounded twelfth, so 12 in becomes 0.99996 ft rather than
				    // exactly 1.
				    quant.Text = (convertIn2Ft * inputQuantity1In).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitIn) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitIn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1In = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertIn2In = 1.0;
				    // Inches to inches keeps the value and only reformats the text.
				    quant.Text = (convertIn2In * inputQuantity1In).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitIn) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitM) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1In = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertIn2M = 0.0254;
				    // Inches to metres multiplies by 0.0254, so 100 in becomes 2.54.
				    quant.Text = (convertIn2M * inputQuantity1In).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitIn) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitCm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				    double inputQuantity1In = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertIn2Cm = 2.54;
				    // Inches to centimetres multiplies by 2.54, so 10 in becomes 25.4.
				    quant.Text = (convertIn2Cm * inputQuantity1In).ToString();
                   }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitIn) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitMm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				    double inputQuantity1In = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertIn2Mm = 25.4;
				    // Inches to millimetres multiplies by 25.4, so 2 in becomes 50.8.
				    quant.Text = (convertIn2Mm * inputQuantity1In).ToString();
                   }

				//metro
				if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitM) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitFt) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1M = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertM2Ft = 3.28083;
				    // Metres to feet uses 3.28083, so 2 m becomes 6.56166.
				    quant.Text = (convertM2Ft * inputQuantity1M).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitM) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitIn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1M = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertM2In = 39.36996;
				    // Metres to inches uses 39.36996, so 1 m becomes 39.36996.
				    quant.Text = (convertM2In * inputQuantity1M).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitM) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitM) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1M = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertM2M = 1.0;
				    // Metres to metres keeps the value and only reformats the text.
				    quant.Text = (convertM2M * inputQuantity1M).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitM) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitCm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				    double inputQuantity1M = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertM2Cm = 100.0;
				    // Metres to centimetres multiplies by 100, so 1.25 m becomes 125.
				    quant.Text = (convertM2Cm * inputQuantity1M).ToString();
                   }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitM) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitMm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				    double inputQuantity1M = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertM2Mm = 1000.0;
				    // Metres to millimetres multiplies by 1000, so 0.5 m becomes 500.
				    quant.Text = (convertM2Mm * inputQuantity1M).ToString();
                   }

				//centimetro
				if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitCm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitFt) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Cm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertCm2Ft = 0.0328083;
				    // Centimetres to feet uses 0.0328083, so 100 cm becomes 3.28083.
				    quant.Text = (convertCm2Ft * inputQuantity1Cm).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitCm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitIn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Cm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertCm2In = 0.3937008;
				    // Centimetres to inches uses 0.3937008, so 2.54 cm comes out just above 1.
				    quant.Text = (convertCm2In * inputQuantity1Cm).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitCm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitM) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Cm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertCm2M = 0.01;
				    // Centimetres to metres multiplies by 0.01, so 250 cm becomes 2.5.
				    quant.Text = (convertCm2M * inputQuantity1Cm).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitCm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitCm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				   double inputQuantity1Cm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				   double convertCm2Cm = 1.0;
				   // Centimetres to centimetres keeps the value and only reformats the text.
				   quant.Text = (convertCm2Cm * inputQuantity1Cm).ToString();
                   }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitCm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitMm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				   double inputQuantity1Cm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				   double convertCm2Mm = 10.0;
				   // Centimetres to millimetres multiplies by 10, so 1.5 cm becomes 15.
				   quant.Text = (convertCm2Mm * inputQuantity1Cm).ToString();
                   }

				//milimetro
				if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitMm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitFt) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Mm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertMm2Ft = 0.00328083;
				    // Millimetres to feet uses 0.00328083, so 1000 mm becomes 3.28083.
				    quant.Text = (convertMm2Ft * inputQuantity1Mm).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitMm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitIn) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Mm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertMm2In = 0.03936996;
				    // Millimetres to inches uses 0.03936996, so 25.4 mm becomes about 0.999997.
				    quant.Text = (convertMm2In * inputQuantity1Mm).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitMm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitM) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                    {
				    double inputQuantity1Mm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				    double convertMm2M = 0.001;
				    // Millimetres to metres multiplies by 0.001, so 2500 mm becomes 2.5.
				    quant.Text = (convertMm2M * inputQuantity1Mm).ToString();
                    }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitMm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitCm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				   double inputQuantity1Mm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				   double convertMm2Cm = 0.1;
				   // Millimetres to centimetres multiplies by 0.1, so 15 mm becomes 1.5.
				   quant.Text = (convertMm2Cm * inputQuantity1Mm).ToString();
                   }
                if (strMaterial1UnitName == Resources.GetString(Resource.String.UnitMm) && ((Spinner)senderR).SelectedItem.ToString() == Resources.GetString(Resource.String.UnitMm) && quant.Text != "" && quant.Text != "." && quant.Text != "-" && quant.Text != "-.")
                   {
				   double inputQuantity1Mm = Convert.ToDouble(quant.Text, System.Globalization.CultureInfo.InvariantCulture);
				   double convertMm2Mm = 1.0;
				   // This is the last branch. When no branch matches, for example because the
				   // stored unit is empty or the field holds only "-", the field keeps its text
				   // unchanged.
				   quant.Text = (convertMm2Mm * inputQuantity1Mm).ToString();
                   }
				#endregion
                #endregion
                }
        #endregion
        }

		/// <summary>Class para cuadro de dialogo Calcular ht.</summary>
		public partial class QuantityB2 : Android.Support.V4.App.DialogFragment, Android.Text.ITextWatcher, Android.Views.View.IOnClickListener
            {
            #region Declara variables.

			/// <summary>Declara variable button cuadro de dialogo.</summary>
			Button buttonQntProceed;

			/// <summary>Declara variable spinner cuadro de dialogo.</summary>
			Spinner spinnerUnitQuantity;

			/// <summary>Declara variable edit text para captura dato quantity.</summary>
			EditText quant;

			/// <summary>Declara varible TextView oculto.</summary>
			TextView textQuantityOculto;

			/// <summary>rootView.</summary>
			View rootView;
            #endregion
            }
        }
    }
