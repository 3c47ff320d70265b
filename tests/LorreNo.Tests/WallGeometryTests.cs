/*
 * Drives the wall geometry and foundation tab through the shared device-test helpers. Each test
 * opens the tab after signing in and starting a design with a given theory and unit system. It
 * then scripts taps, unit picks and typed values on each row's dialog. Outcomes are checked three
 * ways: the row's displayed value and unit, the strings saved under the "Quantities" preferences,
 * and the lines `Do` returns, where toasts appear prefixed with "[toast] ". Tests cover entry in
 * SI and US, unit conversion, caps, rejected input and rows that depend on other data.
 */
using Xunit;

namespace LorreNo.Tests
{
    /// <summary>The wall geometry and foundation tab (Geo05Frg02) and its dialogs.</summary>
    public class WallGeometryTests : DeviceTest
    {
        /// <summary>
        /// Reads a saved geometry value; a key that was never written reads as "", which is how the
        /// tests tell that nothing was saved.
        /// </summary>
        static string Quantity(string key) => Prefs("Quantities").GetString(key, "");

        /// <summary>
        /// Order matters: the design must exist before the foundation menu item can open the tab.
        /// </summary>
        void OpenTab(string theory, string units)
        {
            LaunchSignedIn();
            StartDesign(theory, units);
            Do("menu geo05_foundationData");
        }

        [Fact]
        public void GeometryEnteredInSiShowsEachValueAndUnit()
        {
            OpenTab("Rankine", "SI");
            // The header units follow the chosen system before any row is filled: m and kN/m3 for
            // SI.
            Assert.Equal(("m", "kN/m3"), (TextOf("textUnitHt"), TextOf("textUnitGammaCF")));
            // Each row's dialog uses its own ids for the unit spinner, the number field and the OK
            // button. Each step therefore names the controls of the dialog it just opened.
            Do("tap llFoundationHt", "pick spinnerUnitQuantity m", "type quantity 3", "tap buttonQntProceed",
               "tap llFoundationBt", "pick spinnerUnitQuantity m", "type QuantityInput 2.5", "tap buttonQntTextProceed",
               "tap llFoundationB2", "pick test_unit_quant m", "type test_quant 0.3", "tap buttonQntProceed",
               "tap llFoundationB2L", "pick spinnerUnitQuantity m", "type quant 0.1", "tap buttonQntProceed",
               "tap llFoundationB6", "pick spinnerUnit m", "type quant 1.2", "tap buttonProceed",
               "tap llFoundationHtt", "pick unitQuantity m", "type edtQuantity 0.4", "tap buttonQntProceed",
               "tap llFootingGammaC", "pick spinnerUnitQuantity kN/m3", "type quantity 24", "tap buttonQntProceed");

            Assert.Equal(("3", "m"), (TextOf("textHt"), TextOf("textHt_Unit")));
            Assert.Equal(("2.5", "m"), (TextOf("textResultBtOk"), TextOf("textUnitBtOk")));
            Assert.Equal(("0.3", "m"), (TextOf("cantidadB2_C"), TextOf("unidadB2_C")));
            Assert.Equal(("0.1", "m"), (TextOf("textViewQuantity4"), TextOf("textViewQuantityUnit4")));
            Assert.Equal(("1.2", "m"), (TextOf("textQtyB6"), TextOf("textUnitB6")));
            Assert.Equal(("0.4", "m"), (TextOf("quantityHttOculto"), TextOf("quantityHtt")));
            Assert.Equal(("24", "kN/m3"), (TextOf("textGammaC"), TextOf("textGammaC_Unit")));
            // The saved preference holds the number exactly as typed, so "3" and "2.5" stay as
            // written. B2 also saves its unit separately.
            Assert.Equal(("3", "2.5", "0.3", "m"), (Quantity("cantidadHt"), Quantity("cantidadBt"), Quantity("cantidadB2"), Quantity("unidadB2")));

            // Each tap on the cast-type row toggles it, and both the label and the saved token
            // change together.
            Do("tap llCastType");
            Assert.Equal((Text(Resource.String.Precast), "Precast"), (TextOf("concreteSiteCastT"), Quantity("concreteCast")));
            Do("tap llCastType");
            Assert.Equal((Text(Resource.String.InPlace), "InPlace"), (TextOf("concreteSiteCastT"), Quantity("concreteCast")));
            // A value typed and cancelled leaves the saved value's flags.
            Do("tap llFoundationBt", "type QuantityInput 1", "tap buttonQntTextCancel", "tap llFoundationB2", "type test_quant 0.2", "tap cancelButton",
               "tap llFoundationHtt", "type edtQuantity 0.1", "tap buttonLan1");
            // The three dialogs have different cancel buttons, and none of them clears the "Yes"
            // flag left by the earlier save.
            Assert.Equal(("Yes", "Yes", "Yes"), (Quantity("InputListoBt_Norma"), Quantity("InputListoB2_Norma_m"), Quantity("InputListoHtt_Norma")));
            // B6 is capped in Bt's unit, after the conversion.
            Do("tap llFoundationB6", "pick spinnerUnit cm", "type quant 150", "pick spinnerUnit m");
            // With Bt at 2.5 m and B2 at 0.3 m, 150 cm converts to 1.5 m and is kept unchanged.
            Assert.Equal("1.5", TextOf("quant"));
        }

        [Fact]
        public void GeometryEnteredInUsUnderCoulombShowsEachValueAndUnit()
        {
            // Coulomb is used here because Tita and B2R only open under it; under Rankine they
            // only show toasts, as the last test checks.
            OpenTab("Coulomb", "US");
            // US design units: ft for heights and pcf for unit weight.
            Assert.Equal(("ft", "pcf"), (TextOf("textUnitHt"), TextOf("textUnitGammaCF")));
            Do("tap llFoundationHt", "pick spinnerUnitQuantity ft", "type quantity 12", "tap buttonQntProceed",
               "tap llFoundationBt", "pick spinnerUnitQuantity ft", "type QuantityInput 8", "tap buttonQntTextProceed",
               "tap llFoundationB2", "pick test_unit_quant ft", "type test_quant 1", "tap buttonQntProceed",
               "tap llFoundationB2R", "pick spinner_unitsquantity ft", "type qntBox 0.5", "tap buttonQntProceed",
               "tap llFoundationB2L", "pick spinnerUnitQuantity ft", "type quant 0.5", "tap buttonQntProceed",
               "tap llFoundationB6", "pick spinnerUnit ft", "type quant 5", "tap buttonProceed",
               "tap llFoundationHtt", "pick unitQuantity ft", "type edtQuantity 1.5", "tap buttonQntProceed",
               "tap llFoundationTita", "type entradaCantTita 80", "tap buttonInputQntTita",
               "tap llFootingGammaC", "pick spinnerUnitQuantity pcf", "type quantity 150", "tap buttonQntProceed");

            Assert.Equal(("12", "ft"), (TextOf("textHt"), TextOf("textHt_Unit")));
            Assert.Equal(("8", "ft"), (TextOf("textResultBtOk"), TextOf("textUnitBtOk")));
            Assert.Equal(("1", "ft"), (TextOf("cantidadB2_C"), TextOf("unidadB2_C")));
            Assert.Equal(("0.5", "ft"), (TextOf("comprobantedatoscantidad1largo"), TextOf("comprobantedatosunidad1largo")));
            Assert.Equal(("0.5", "ft"), (TextOf("textViewQuantity4"), TextOf("textViewQuantityUnit4")));
            Assert.Equal(("5", "ft"), (TextOf("textQtyB6"), TextOf("textUnitB6")));
            Assert.Equal(("1.5", "ft"), (TextOf("quantityHttOculto"), TextOf("quantityHtt")));
            // Tita is entered without a unit, and saving it sets its own "Yes" flag.
            Assert.Equal(("80", "Yes"), (TextOf("quantityTittOculto"), Quantity("InputListoTita_Norma")));
            Assert.Equal(("150", "pcf"), (TextOf("textGammaC"), TextOf("textGammaC_Unit")));
            Do("tap llFoundationTita", "type entradaCantTita 60", "tap cancelInputQntTita");
            Assert.Equal("Yes", Quantity("InputListoTita_Norma"));
            Do("tap llFoundationB2R", "pick spinner_unitsquantity cm", "type qntBox 50", "pick spinner_unitsquantity m");
            // Switching from cm to m converts 50 to 0.5 in place, so the field shows the converted
            // number rather than the one typed.
            Assert.Equal("0.5", TextOf("qntBox"));
        }

        [Fact]
        public void ASavedShearKeyShowsItsRowsWhoseDialogsSaveB3B5AndHk()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            Do("menu geo05_foundationData");
            // Without a saved Hk the shear-key rows are not shown, so the B3 unit label cannot be
            // found.
            Assert.Null(TextOf("textUnitB3"));      // a new design has no shear key: B3, B5 and Hk are "0"
            // Writing Hk directly into the preferences and reopening the tab is enough to make the
            // shear-key rows appear with their m unit.
            Prefs("Quantities").Edit().PutString("cantidadHk", "0.5").Apply();
            Do("menu geo05_foundationData");
            Assert.Equal("m", TextOf("textUnitB3"));
            // Tapping the switch on a design with saved shear-key values shows a toast instead of
            // clearing them.
            Assert.Contains("[toast] " + Text(Resource.String.SwitchSavedValues), Do("tap switchShearKey"));

            // B5 refuses to open until Bt and B3 are known.
            Assert.Contains("[toast] " + Text(Resource.String.BtB3), Do("tap llFoundationB5"));
            Do("tap llFoundationBt", "pick spinnerUnitQuantity m", "type QuantityInput 2.5", "tap buttonQntTextProceed",
               "tap llFoundationB3", "pick spinnerUnitQuantity m", "type textQuantity 0.4", "tap buttonQntProceed",
               "tap llFoundationHk", "type quant 0.6", "pick spinnerUnitQuantity m", "tap buttonQntProceed",
               "tap llFoundationB5", "pick spinnerUnitQuantity cm", "type quant 150", "pick spinnerUnitQuantity m");
            // 150 cm converts to 1.5 m, which is under the limit, so it is kept.
            Assert.Equal("1.5", TextOf("quant"));
            // Typing 3 m goes past the limit. The field is reset to 2.1, which equals Bt 2.5 minus
            // B3 0.4, and a toast reports the remaining width.
            Assert.Contains("[toast] " + Text(Resource.String.remaining), Do("type quant 3"));
            Assert.Equal("2.1", TextOf("quant"));
            Do("tap buttonQntProceed");

            Assert.Equal(("0.4", "m"), (TextOf("textQuantity1"), TextOf("textUnit1")));
            Assert.Equal(("2.1", "m"), (TextOf("cantidadB5"), TextOf("unidadB5")));
            Assert.Equal(("0.6", "m"), (TextOf("txtCantidad"), TextOf("txtUnit")));
            // All three shear-key values are saved as the strings shown.
            Assert.Equal(("0.4", "2.1", "0.6"), (Quantity("cantidadB3"), Quantity("cantidadB5"), Quantity("cantidadHk")));
        }

        [Fact]
        public void ChangingTheUnitConvertsTheTypedNumber()
        {
            OpenTab("Rankine", "SI");
            Do("tap llFoundationHt", "type quantity 3", "pick spinnerUnitQuantity m", "pick spinnerUnitQuantity ft");
            // 3 m becomes 9.84249 ft when the unit changes before OK. The conversion is rounded to
            // five decimals.
            Assert.Equal("9.84249", TextOf("quantity"));
            Do("tap buttonQntCancel", "tap llFoundationHtt", "type edtQuantity 2", "pick unitQuantity ft", "pick unitQuantity m");
            // The reverse direction: 2 ft becomes 0.6096 m.
            Assert.Equal("0.6096", TextOf("edtQuantity"));
            // A number under the old unit's cap but over the new unit's is converted, not capped first.
            Do("tap buttonQntCancel", "tap llFoundationHt", "pick spinnerUnitQuantity cm", "type quantity 500", "pick spinnerUnitQuantity m");
            // 500 cm becomes 5 m. The cap is applied to the converted number, so the 500 is never
            // clipped as if it were metres.
            Assert.Equal("5", TextOf("quantity"));
            Do("tap buttonQntCancel", "tap llFoundationB2L", "pick spinnerUnitQuantity cm", "type quant 100", "pick spinnerUnitQuantity m");
            // Same rule for B2L: 100 cm becomes 1 m.
            Assert.Equal("1", TextOf("quant"));
        }

        [Fact]
        public void OkWithNoUnitNoValueOrTheOtherSystemsUnitSavesNothing()
        {
            // A US design, so that picking m counts as a unit from the other system.
            OpenTab("Rankine", "US");
            Do("tap llFoundationHt");
            // OK is checked in order: a missing unit first, then a missing value, then a unit from
            // the wrong system, and each case has its own toast.
            Assert.Contains("[toast] " + Text(Resource.String.error_unit), Do("tap buttonQntProceed"));
            Assert.Contains("[toast] " + Text(Resource.String.error_input), Do("pick spinnerUnitQuantity ft", "tap buttonQntProceed"));
            Assert.Contains("[toast] " + Text(Resource.String.wrongUnitAssignment), Do("type quantity 3", "pick spinnerUnitQuantity m", "tap buttonQntProceed"));
            Do("tap buttonQntCancel", "tap llFoundationHtt");
            // The Htt dialog uses its own toasts for the same cases.
            Assert.Contains("[toast] " + Text(Resource.String.invalidquantity), Do("pick unitQuantity ft", "tap buttonQntProceed"));
            Assert.Contains("[toast] " + Text(Resource.String.unitSelected_L), Do("pick unitQuantity m", "type edtQuantity 0.5", "tap buttonQntProceed"));
            Do("tap buttonLan1");
            // After every rejected OK, Ht and Htt are still unsaved and the Ht row is still blank.
            Assert.Equal(("", "", ""), (Quantity("cantidadHt"), Quantity("cantidadHtt"), TextOf("textHt")));
        }

        [Fact]
        public void AValueOverTheCapIsSetToTheCap()
        {
            OpenTab("Rankine", "SI");
            Do("tap llFoundationHt", "pick spinnerUnitQuantity m");
            // Ht is capped at 10 m. Typing 12 shows a toast and the field is set to 10.
            Assert.Contains("[toast] " + Text(Resource.String.max_reached), Do("type quantity 12"));
            Assert.Equal("10", TextOf("quantity"));
            Do("tap buttonQntProceed", "tap llFoundationB2", "pick test_unit_quant m");
            // B2 has its own cap and message: 3 m is cut to 2.
            Assert.Contains("[toast] " + Text(Resource.String.qaMaxMsj), Do("type test_quant 3"));
            Assert.Equal("2", TextOf("test_quant"));
            Do("tap cancelButton", "tap llFoundationBt", "pick spinnerUnitQuantity cm", "type QuantityInput 1200");
            // The cap holds in the picked unit: Bt in cm is cut from 1200 to 1000.
            Assert.Equal("1000", TextOf("QuantityInput"));
        }

        [Fact]
        public void RowsThatNeedOtherDataOrCoulombShowTheirToasts()
        {
            OpenTab("Rankine", "SI");
            // With no Bt and B2 yet, B6 only toasts; Tita and B2R toast because the theory is
            // Rankine.
            Assert.Contains("[toast] " + Text(Resource.String.BtB2), Do("tap llFoundationB6"));
            Assert.Contains("[toast] " + Text(Resource.String.ToastTita), Do("tap llFoundationTita"));
            Assert.Contains("[toast] " + Text(Resource.String.B2R), Do("tap llFoundationB2R"));
            // None of the three taps leaves a dialog on screen.
            Assert.DoesNotContain(Do("screen"), l => l.Contains("[dialog]"));
        }
    }
}
