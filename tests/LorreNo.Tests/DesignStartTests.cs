/*
 * Drives the app through text commands and checks the start of a design: choosing a design theory,
 * saving the unit system, entering soil data through the value dialogs, the checks those dialogs
 * make on bad input, and the dialogs of the design screen's menu. Each test first calls
 * LaunchSignedIn, then sends commands such as "tap", "type", "pick" and "menu" through Do. It then
 * checks the printed lines that Do returns, the name in Screen, the texts read by TextOf, and
 * values saved in the Quantities and Units preferences.
 */
using System.Linq;
using Xunit;

namespace LorreNo.Tests
{
    /// <summary>Design theory, unit system, the soil-data tab and the design screen's dialogs.</summary>
    public class DesignStartTests : DeviceTest
    {
        /// <summary>
        /// Reads a saved quantity, giving "" when the key was never written, so a test can tell an
        /// unsaved value by comparing with "".
        /// </summary>
        static string Quantity(string key) => Prefs("Quantities").GetString(key, "");

        [Fact]
        public void ChoosingTheDesignTheoryOpensTheDesign()
        {
            LaunchSignedIn();
            Do("tap btnGeo05");
            // Continuing before any theory is picked gives the no-design toast and leaves
            // DesignTheory on screen.
            Assert.Contains("[toast] " + Text(Resource.String.no_design_selected_text), Do("tap contbtn011"));
            Assert.Equal("DesignTheory", Screen);

            // Picking Coulomb and continuing opens Geo05 and finishes DesignTheory; the theory
            // name and the cantidadTita value are saved by then.
            var lines = Do("tap imageCoulomb", "tap contbtn011");
            Assert.Contains("[activity] Geo05", lines);
            Assert.Contains("[finish] DesignTheory", lines);
            Assert.Equal("CoulombDesignTheory", Quantity("DesignTheory"));
            Assert.Equal("90", Quantity("cantidadTita"));
        }

        [Fact]
        public void TheChosenUnitSystemIsStoredAndShownOnReopening()
        {
            LaunchSignedIn();
            // The SI choice is in the Units preferences right after leaving with cancelden, before
            // the screen is opened again.
            Do("tap btnGeo05", "menu top_units", "tap SI", "tap cancelden");
            Assert.Equal("SI", Prefs("Units").GetString("UnitsSet", ""));

            Do("menu top_units");
            Assert.Equal("UnitsSystemActivity", Screen);
            Assert.NotNull(TextOf("tab2"));      // the SI tab's content is the one shown
            Assert.Null(TextOf("tab1"));
            // Opening the screen again leaves the stored set as it was.
            Assert.Equal("SI", Prefs("Units").GetString("UnitsSet", ""));
        }

        [Fact]
        public void SoilDataEnteredInSiShowsEachValueAndUnit()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            // Each row tap opens a value dialog. Where the quantity has a unit, it is picked in
            // spinnerUnitQuantity, the value is typed into upField, and buttonOk saves it.
            // switchHts is turned on before llHts is tapped.
            Do("tap llPhi", "type upField 30", "tap buttonOk",
               "tap llPhiF", "type upField 32", "tap buttonOk",
               "tap llUnitWeight", "pick spinnerUnitQuantity kN/m3", "type upField 18", "tap buttonOk",
               "tap llUnitWeightF", "pick spinnerUnitQuantity kN/m3", "type upField 19", "tap buttonOk",
               "tap llCohesion", "pick spinnerUnitQuantity kPa", "type upField 0", "tap buttonOk",
               "tap llCohesionF", "pick spinnerUnitQuantity kPa", "type upField 0", "tap buttonOk",
               "tap llSigmaS", "pick spinnerUnitQuantity kPa", "type upField 200", "tap buttonOk",
               "tap switchHts", "tap llHts", "pick spinnerUnitQuantity m", "type upField 0.5", "tap buttonOk",
               "tap llWT", "pick spinnerUnitQuantity m", "type upField 1", "tap buttonOk",
               "tap llBeta", "type upField 0", "tap buttonOk",
               "tap llSF_Overtuning", "type upField 2", "tap buttonOk",
               "tap llSF_Slipping", "type upField 1.5", "tap buttonOk",
               "tap llSF_Bearing", "type upField 3", "tap buttonOk");

            // Every dialog is closed by its Ok, so none is left open.
            Assert.Equal(0, Dialogs());
            Assert.Equal(("30", "32"), (TextOf("tvQuantityPhi"), TextOf("tvQuantityPhiF")));
            Assert.Equal(("18", "kN/m3", "19", "kN/m3"), (TextOf("tvQuantityUnitWeight"), TextOf("tvUnitWeight"), TextOf("tvQuantityUnitWeightF"), TextOf("tvUnitWeightF")));
            Assert.Equal(("0", "kPa", "0", "kPa"), (TextOf("tvQuantityCohesion"), TextOf("tvUnitCohesion"), TextOf("tvQuantityCohesionF"), TextOf("tvUnitCohesionF")));
            Assert.Equal(("200", "kPa"), (TextOf("tvQuantitySigmaS"), TextOf("tvUnitSigmaSRW")));
            Assert.Equal(("0.5", "m", "Yes"), (TextOf("tvQuantityHts"), TextOf("tvUnitHts"), Quantity("HtsOption")));
            Do("tap switchHts", "tap switchHts");   // off and on again: the height entered is restored
            Assert.Equal(("0.5", "0.5"), (TextOf("tvQuantityHts"), Quantity("cantidadHts")));
            Assert.Equal(("1", "m", "0"), (TextOf("tvQtyWT"), TextOf("tvWTUnit"), TextOf("tvQuantityBeta")));
            Assert.Equal(("2", "1.5", "3"), (TextOf("tvQuantitySF_Overtuning"), TextOf("tvQuantitySF_Slipping"), TextOf("tvQuantitySF_Bearing")));
        }

        /// <summary>
        /// Counts the open dialogs of Host.Current, reading the count inside Host.Loop.Invoke and
        /// returning n as the lambda set it.
        /// </summary>
        static int Dialogs()
        {
            int n = 0;
            StandIn.Host.Loop.Invoke(() => n = StandIn.Host.Current.Dialogs.Count);
            return n;
        }

        [Fact]
        public void UnderCoulombThePhiDialogSetsDeltaToTwoThirdsOfPhi()
        {
            LaunchSignedIn();
            StartDesign("Coulomb", "SI");
            // Under Coulomb, a phi of 30 sets delta to two thirds of it: 30 × 2 / 3 = 20, both
            // shown and saved.
            Do("tap llPhi", "type upField 30", "tap buttonOk");
            Assert.Equal("20", TextOf("tvQuantityDelta"));
            Assert.Equal("20", Quantity("cantidadDelta"));
            // Cancel in the phi and phiF dialogs keeps the deltas entered.
            Do("tap llPhiF", "type upField 30", "tap buttonOk", "tap llDelta", "type upField 15", "tap buttonOk", "tap llDeltaF", "type upField 15", "tap buttonOk",
               "tap llPhi", "type upField 36", "tap buttonCancel", "tap llPhiF", "tap buttonCancel");
            // The deltas stay at the 15 typed, not two thirds of the 36 that was typed and then
            // cancelled.
            Assert.Equal(("15", "15", "15"), (TextOf("tvQuantityDelta"), Quantity("cantidadDelta"), Quantity("cantidadDeltaF")));
        }

        [Fact]
        public void SoilDialogsRejectEmptyValuesForeignUnitsAndSteepAngles()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            // Ok on an empty field gives the no-quantity toast; then 55 gives the phi toast, and
            // the range flag stays "No".
            Assert.Contains("[toast] " + Text(Resource.String.NotificationNoQuantityFlag), Do("tap llPhi", "tap buttonOk"));
            Assert.Contains("[toast] " + Text(Resource.String.NotificationPhi), Do("type upField 55", "tap buttonOk"));
            Assert.Equal("No", Quantity("InputListoPhi_Norma"));
            // An angle typed and cancelled leaves the range flags as saved.
            Do("tap llPhi", "type upField 30", "tap buttonOk", "tap llPhi", "type upField 60", "tap buttonCancel",
               "tap llPhiF", "type upField 60", "tap buttonCancel", "tap llBeta", "type upField 60", "tap buttonCancel");
            // Only the phi entry saved with Ok sets its flag to "Yes"; the cancelled phiF and beta
            // leave theirs unwritten.
            Assert.Equal(("Yes", "", ""), (Quantity("InputListoPhi_Norma"), Quantity("InputListoPhiF_Norma"), Quantity("InputListoBeta_Norma")));
            // ".." is refused by the safety-factor dialogs, as "" is.
            foreach (var sf in new[] { "Overtuning", "Slipping", "Bearing" })
                Assert.Contains("[toast] " + Text(Resource.String.NotificationNoQuantityFlag), Do("tap llSF_" + sf, "type upField ..", "tap buttonOk", "tap buttonCancel"));
            Assert.Equal(("", "", ""), (Quantity("cantidadFS_Overtuning"), Quantity("cantidadFS_Slipping"), Quantity("cantidadFS_Bearing")));
            // The 0.1 minimum of Hts and WT holds on their first entry too, in the unit picked.
            Do("tap switchHts");
            foreach (var ll in new[] { "llHts", "llWT" })
                Assert.Contains("[toast] " + Text(Resource.String.NotificationHtsLimitValue), Do("tap " + ll, "pick spinnerUnitQuantity m", "type upField 0.05", "tap buttonCancel"));

            // A pcf unit weight in an SI design gives the unit-mismatch toast. No dismiss line is
            // printed, so the dialog stays open, and nothing is saved.
            var lines = Do("tap llUnitWeight", "pick spinnerUnitQuantity pcf", "type upField 120", "tap buttonOk");
            Assert.Contains("[toast] " + Text(Resource.String.NotificationNotMatchUnitsUnitWeight), lines);
            Assert.DoesNotContain("[dismiss] llUnitWeight", lines);
            Assert.Equal("", Quantity("cantidadGammaS"));
        }

        [Fact]
        public void MenuDialogsOpenAndCloseAndExitLeavesTheDesign()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            // Each information item of the menu opens the dialog with that tag, and okbutton
            // dismisses it.
            foreach (var (item, tag) in new[] { ("geo05_formulas", "FormulaClass5"), ("geo05_symbols", "SymbolsClass5"), ("geo05_references", "ReferencesClass5") })
            {
                Assert.Contains("[dialog] " + tag, Do("menu " + item));
                Assert.Contains("[dismiss] " + tag, Do("tap okbutton"));
            }
            // btno closes the exit dialog and keeps Geo05; btyes finishes it and goes back to
            // MainActivity.
            Assert.Contains("[dismiss] ExitMenugeoType5", Do("menu geo05_exit", "tap btno"));
            Assert.Equal("Geo05", Screen);
            Assert.Contains("[finish] Geo05", Do("menu geo05_exit", "tap btyes"));
            Assert.Equal("MainActivity", Screen);
        }
    }
}
