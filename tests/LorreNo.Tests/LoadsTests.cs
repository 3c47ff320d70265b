/*
 * Exercises the three design tabs that read the wall's inputs from the Quantities preferences:
 * loads, weights and drawing. WallTabTest writes those inputs straight into Quantities, as the
 * other tabs would store them, so a test skips their dialogs, and Quantity reads stored results
 * back. Each test signs in, starts a design with a theory and unit system, writes inputs, then
 * opens a tab through its menu and checks both what the views show and what the tab stored. New
 * inputs are picked up when a tab is opened again or a switch is turned, as the tests do after
 * changing them.
 */
using System.Collections.Generic;
using SkiaSharp;
using Xunit;

namespace LorreNo.Tests
{
    /// <summary>The design's tabs that read the wall's inputs: loads, drawing and weights.</summary>
    public abstract class WallTabTest : DeviceTest
    {
        /// <summary>The wall's inputs, as the other tabs store them (key, value, key, value...).</summary>
        protected static void Inputs(params string[] keysAndValues)
        {
            // One editor takes every pair, and one Apply commits them together; values go in as
            // strings, the form the tabs read.
            var editor = Prefs("Quantities").Edit();
            // Keys and values alternate, so the array must hold pairs; with an odd count the last
            // key reads past the end and throws IndexOutOfRangeException.
            for (int i = 0; i < keysAndValues.Length; i += 2) editor.PutString(keysAndValues[i], keysAndValues[i + 1]);
            editor.Apply();
        }

        /// <summary>
        /// A key never written reads as the empty string, which is how the tests check that a
        /// rejected entry saved nothing.
        /// </summary>
        protected static string Quantity(string key) => Prefs("Quantities").GetString(key, "");

        /// <summary>Enters a value in the dialog of one of the loads tab's rows.</summary>
        protected List<string> EnterLoad(string row, string value, string unit) =>
            Do("tap " + row, "type quantityuUnits " + value, "pick spinnerUnitQuantity " + unit, "tap buttonQntProceed");
    }

    /// <summary>
    /// Loads tab: each of the four load rows opens a quantity dialog that checks value and unit,
    /// and the Edge and Collision switches compute vehicle loads from the wall's inputs.
    /// </summary>
    public class LoadsTests : WallTabTest
    {
        [Fact]
        public void LoadsEnteredInTheirDialogsAreStoredAndTheSwitchesComputeTheVehicleLoads()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            // The switches need phi, beta, GammaS, Ht, Htt and B6, as the switch test below shows
            // by leaving some of them out.
            Inputs("cantidadPhi", "30", "cantidadBeta", "0", "cantidadGammaS", "18", "cantidadHt", "4", "cantidadHtt", "0.5", "cantidadB6", "1.8");
            Do("menu geo05_loads");
            // Under SI the rows' unit labels read kPa, m, kN and kPa; the US test expects psf, ft,
            // lb and psf for the same rows.
            Assert.Equal(("kPa", "m", "kN", "kPa"), (TextOf("textUnitLoadsSurcharge"), TextOf("textUnitLoadsSurchargeR"), TextOf("textUnitLoadsPoint"), TextOf("textUnitLoadsFFR")));

            // Each EnterLoad taps the row, types the value, picks the unit and proceeds; after a
            // valid entry the next EnterLoad can tap its row straight away.
            EnterLoad("llLoadsSurcharge", "10", "kPa");
            EnterLoad("llLoadsSurchargeR", "0", "m");
            EnterLoad("llLoadsPoint", "50", "kN");
            EnterLoad("llLoadsFFR", "5", "kPa");
            Assert.Equal(("10", "0", "50", "5"), (TextOf("textQtyLoadsSurcharge"), TextOf("textQtyLoadsSurchargeR"), TextOf("textQtyLoadsPoint"), TextOf("textQtyLoadsFFR")));
            // The fourth key is cantidadloadsFFR, with a lowercase l unlike its siblings;
            // preference keys match case exactly.
            Assert.Equal(("10", "0", "50", "5"), (Quantity("cantidadLoadsSurcharge"), Quantity("cantidadLoadsSurchargeR"), Quantity("cantidadLoadsPoint"), Quantity("cantidadloadsFFR")));

            // One tap on each row turns its switch on, and both read the surcharge offset entered
            // as 0 above.
            Do("tap llEdge", "tap llCollision");
            Assert.Equal(("28.35", "34.02", "Yes", "Yes"), (Quantity("cantidadVehH"), Quantity("cantidadVehV"), Quantity("EdgeOption"), TextOf("textQtyEdge")));
            Assert.Equal(("40.9556", "Yes", "Yes"), (Quantity("cantidadPc"), Quantity("CollisionOption"), TextOf("CollisionYes")));
            Inputs("cantidadLoadsSurchargeR", "1.8");
            // The first tap turns Edge off, which zeroes its loads, and the second turns it on
            // again, so the loads are worked afresh from the new offset 1.8.
            Do("tap llEdge", "tap llEdge");
            Assert.Equal(("16.2", "0"), (Quantity("cantidadVehH"), Quantity("cantidadVehV")));   // 1/3 x 0.6 x 18 x 4.5; B6 - B2R - LSR = 0
        }

        /// <summary>
        /// After each rejected Proceed the dialog stays open, so each step changes one field and
        /// proceeds again without tapping the row.
        /// </summary>
        [Fact]
        public void ALoadWithoutUnitOrValueOrInTheOtherSystemsUnitShowsItsToastAndSavesNothing()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            Do("menu geo05_loads");
            // A value with no unit picked gives Toast063.
            Assert.Contains("[toast] " + Text(Resource.String.Toast063), Do("tap llLoadsSurcharge", "type quantityuUnits 10", "tap buttonQntProceed"));
            // psf belongs to the US system, so under SI it is refused with Toast013 even with a
            // value in place.
            Assert.Contains("[toast] " + Text(Resource.String.Toast013), Do("pick spinnerUnitQuantity psf", "tap buttonQntProceed"));
            // A type command with no text clears the field; the unit is right again, so the empty
            // value alone gives Toast032.
            Assert.Contains("[toast] " + Text(Resource.String.Toast032), Do("pick spinnerUnitQuantity kPa", "type quantityuUnits", "tap buttonQntProceed"));
            // Cancel closes the surcharge dialog; in the point-load dialog lb, the US force unit,
            // gives Toast016.
            Assert.Contains("[toast] " + Text(Resource.String.Toast016), Do("tap buttonQntCancel", "tap llLoadsPoint", "type quantityuUnits 50", "pick spinnerUnitQuantity lb", "tap buttonQntProceed"));
            Do("tap buttonQntCancel");
            // No rejected entry wrote its key, so both read empty.
            Assert.Equal(("", ""), (Quantity("cantidadLoadsSurcharge"), Quantity("cantidadLoadsPoint")));
            // With nothing saved the rows keep their label text instead of a number.
            Assert.Equal(("Surcharge q", "Point load"), (TextOf("textQtyLoadsSurcharge"), TextOf("textQtyLoadsPoint")));
        }

        /// <summary>
        /// Turning a switch on without the inputs it needs shows a message, leaves the switch off
        /// and stores No and 0 for its results.
        /// </summary>
        [Fact]
        public void SwitchesWithoutTheWallsInputsShowTheirToastAndTurnBackOff()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            Do("menu geo05_loads");
            // With no inputs at all Edge gives msgFillAllDataCoulomb, under the Rankine theory
            // too.
            Assert.Contains("[toast] " + Text(Resource.String.msgFillAllDataCoulomb), Do("tap llEdge"));
            Inputs("cantidadPhi", "30", "cantidadBeta", "0", "cantidadB6", "1.8");   // Ht, Htt and GammaS still missing
            Assert.Contains("[toast] " + Text(Resource.String.msgFillAllDataCoulomb), Do("tap llEdge"));
            // Collision has its own message, shown with the same partial inputs.
            Assert.Contains("[toast] " + Text(Resource.String.msgFillAllDataCollision), Do("tap llCollision"));
            // The screen command dumps the shown views, one line each; a Switch line ends with its
            // state.
            var screen = Do("screen");
            Assert.Contains(screen, l => l.Contains("switchEdge Switch") && l.EndsWith(" unchecked"));
            Assert.Contains(screen, l => l.Contains("switchCollision Switch") && l.EndsWith(" unchecked"));
            // cantidadPc reads 0 rather than empty, so the refused Collision switch still wrote
            // it.
            Assert.Equal(("No", "No", "0"), (Quantity("EdgeOption"), Quantity("CollisionOption"), Quantity("cantidadPc")));
        }

        [Fact]
        public void UnderCoulombInUsTheEdgeTakesTheFootBandsAndTheCollisionItsUsForceWhichTurningOffZeroes()
        {
            LaunchSignedIn();
            StartDesign("Coulomb", "US");
            // Coulomb adds Tita and Delta to the inputs the Rankine test gives, here in US units.
            Inputs("cantidadTita", "90", "cantidadPhi", "30", "cantidadDelta", "20", "cantidadBeta", "0", "cantidadGammaS", "120",
                   "cantidadHt", "12", "cantidadHtt", "1.5", "cantidadB6", "6");
            Do("menu geo05_loads");
            Assert.Equal(("psf", "ft", "lb", "psf"), (TextOf("textUnitLoadsSurcharge"), TextOf("textUnitLoadsSurchargeR"), TextOf("textUnitLoadsPoint"), TextOf("textUnitLoadsFFR")));
            // Only the offset is entered; the vehicle loads below are worked with it at 0.
            EnterLoad("llLoadsSurchargeR", "0", "ft");

            Do("tap llEdge", "tap llCollision");
            Assert.Equal(("1685.7716", "2520"), (Quantity("cantidadVehH"), Quantity("cantidadVehV")));   // Ka 0.2973 x 3.5 x 120 x 13.5; 3.5 x 120 x 6
            Assert.Equal("2.9983", Quantity("cantidadPc"));                                              // 54 / (1.75 + 13.5 + 2.76)
            // Turning each switch off writes No and zeroes its results, and the Collision view
            // reads No too.
            Do("tap llCollision", "tap llEdge");
            Assert.Equal(("No", "0", "No"), (Quantity("CollisionOption"), Quantity("cantidadPc"), TextOf("CollisionYes")));
            Assert.Equal(("No", "0", "0"), (Quantity("EdgeOption"), Quantity("cantidadVehH"), Quantity("cantidadVehV")));
        }
    }

    /// <summary>
    /// Weights tab, opened through geo05_geometry: a row of weight, arm and moment for each part of
    /// the wall, and a total also stored as cantidadWTotal.
    /// </summary>
    public class WeightsTests : WallTabTest
    {
        [Fact]
        public void TheWeightsTabShowsEachPartsWeightArmAndMomentOnceTheLoadsAreInAndItsHeaderFoldsTheTable()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            // These give a toe of 0.3 m, Bt 2.6 less B6 1.8, B2 0.3 and B2L 0.2, which the rows
            // below build on.
            Inputs("cantidadGammaS", "18", "cantidadGammaC", "24", "cantidadHt", "4", "cantidadHtt", "0.5", "cantidadHts", "1", "cantidadBt", "2.6",
                   "cantidadB2", "0.3", "cantidadB2L", "0.2", "cantidadB6", "1.8", "cantidadBeta", "10");
            Do("menu geo05_geometry");
            Assert.Equal(("", "kN/m", "m", "kN-m/m"), (TextOf("textQuantWTotal"), TextOf("textUnitW1"), TextOf("textUnitL1"), TextOf("textUnitM1")));   // loads still missing

            Do("menu geo05_loads");
            EnterLoad("llLoadsSurcharge", "10", "kPa");
            EnterLoad("llLoadsPoint", "0", "kN");
            EnterLoad("llLoadsFFR", "0", "kPa");
            Do("menu geo05_geometry");
            // Worked: toe soil is 0.3 x Hts 1 x 18 = 5.4 at half the toe, 0.15; arms below 1 print
            // without a leading zero, and each moment is weight times arm.
            Assert.Equal(("5.4", ".15", ".81"), (TextOf("textQuantW1"), TextOf("textQuantL1"), TextOf("textQuantM1")));        // toe soil
            // Stem: 0.3 x Ht 4 x 24 = 28.8 at 0.3 + 0.2 + 0.15 = 0.65.
            Assert.Equal(("28.8", ".65", "18.72"), (TextOf("textQuantW4"), TextOf("textQuantL4"), TextOf("textQuantM4")));     // stem
            Assert.Equal(("0.00", ".8", "0.00"), (TextOf("textQuantW5"), TextOf("textQuantL5"), TextOf("textQuantM5")));       // no back batter
            // Heel soil: 1.8 x 4 x 18 = 129.6 at the stem's back 0.8 plus half of 1.8.
            Assert.Equal(("129.6", "1.7", "220.32"), (TextOf("textQuantW7"), TextOf("textQuantL7"), TextOf("textQuantM7")));   // soil over the heel
            // Worked: 0.5 x 1.8 x (1.8 tan 10°) x 18 = 5.1417, at 0.8 plus two thirds of 1.8, that
            // is 2.
            Assert.Equal(("5.1417", "2", "10.2834"), (TextOf("textQuantW8"), TextOf("textQuantL8"), TextOf("textQuantM8"))); // slope wedge, beta 10
            // Footing: 2.6 x 0.5 x 24 = 31.2 at half of Bt, 1.3.
            Assert.Equal(("31.2", "1.3", "40.56"), (TextOf("textQuantW9"), TextOf("textQuantL9"), TextOf("textQuantM9")));     // footing
            // The total shown and the total stored must agree to four decimals.
            Assert.Equal(("210.1917", "210.1917"), (TextOf("textQuantWTotal"), Quantity("cantidadWTotal")));

            // linearLayout1 is the table's header; each tap folds or unfolds the table and swaps
            // its text between ExpandText and ShrinkText.
            Do("tap linearLayout1");
            // Folded, the total's view is not shown, so TextOf returns null for it.
            Assert.Equal((Text(Resource.String.ExpandText), null), (TextOf("textShrink"), TextOf("textQuantWTotal")));
            Do("tap linearLayout1");
            Assert.Equal((Text(Resource.String.ShrinkText), "210.1917"), (TextOf("textShrink"), TextOf("textQuantWTotal")));

            // The new B2R counts once the tab is opened again, hence the menu step that follows.
            Inputs("cantidadB2R", "0.3");
            Do("menu geo05_geometry");
            Assert.Equal("1.9", TextOf("textQuantL8"));   // the slope wedge over B2R + B6 starts at the stem's top back edge
        }
    }

    /// <summary>
    /// Drawing tab: the wall's section is drawn on a 1080-pixel surface saved as a PNG, whose
    /// pixels the tests sample for the fill colours.
    /// </summary>
    public class DrawingTests : WallTabTest
    {
        /// <summary>
        /// Fill colours of the drawing's concrete, backfill and water line; each sample must match
        /// exactly.
        /// </summary>
        static readonly SKColor Concrete = SKColor.Parse("#707070"), Backfill = SKColor.Parse("#D3B881"), Water = SKColor.Parse("#185AAA");
        /// <summary>
        /// The drawing is written to this file, and a [canvas] line with this path is printed when
        /// it is made.
        /// </summary>
        static string Png => StandIn.Host.DataDir + "/canvas/canvasView2D.png";

        /// <summary>The wall's inputs but its height, with each input's flag as its dialog sets it.</summary>
        static void InputsButHt(string bt, string b2, string b2l, string b6, string htt, string hts, string wt)
        {
            // Each flag is stored as InputListo plus its name, set to Yes as each input's dialog
            // marks it; Ht is left for EnterHt.
            foreach (var flag in "Bt Bt_Norma B2 B2_Norma_m B2L B6 Htt Htt_Norma Hts Phi Phi_Norma PhiF PhiF_Norma Beta Beta_Norma WT".Split(' '))
                Inputs("InputListo" + flag, "Yes");
            // Beta is fixed at 10 for every drawing test, and the Water samples are taken at a
            // depth equal to wt.
            Inputs("cantidadBt", bt, "cantidadB2", b2, "cantidadB2L", b2l, "cantidadB6", b6, "cantidadHtt", htt, "cantidadHts", hts, "cantidadBeta", "10", "cantidadWT", wt);
        }

        /// <summary>Enters the wall's height in its dialog on the foundation tab, which also sets the drawing's scale.</summary>
        void EnterHt(string value, string unit) =>
            Do("menu geo05_foundationData", "tap llFoundationHt", "pick spinnerUnitQuantity " + unit, "type quantity " + value, "tap buttonQntProceed");

        /// <summary>The drawing's colour at a point of the wall's section, in the wall's units, from the
        /// stem's top line: the drawing puts that line a fifth down the middle of its 1080-pixel surface.</summary>
        static SKColor At(SKBitmap png, float scale, float x, float y) => png.GetPixel((int)(540 + scale * x), (int)(216 + scale * y));

        [Fact]
        public void TheWallIsDrawnInSiOnceItsInputsAreIn()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            InputsButHt("2.6", "0.3", "0.2", "1.8", "0.5", "1", "2");
            // Ht goes in through its dialog rather than Inputs, since that dialog also sets the
            // scale.
            EnterHt("4", "m");                                          // scale 105
            Assert.Contains("[canvas] " + Png, Do("menu geo05_draw"));
            using var png = SKBitmap.Decode(Png);
            // Worked: At(png, 105, 0, 4.25) samples (540, 216 + 446.25), truncated to (540, 662),
            // inside the footing below the 4 m stem.
            Assert.Equal(Concrete, At(png, 105, 0, 4.25f));             // footing
            Assert.Equal(Concrete, At(png, 105, -0.65f, 1));            // stem
            Assert.Equal(Backfill, At(png, 105, 2, 1));                 // backfill
            Assert.Equal(Water, At(png, 105, 2, 2));                    // water line
        }

        [Fact]
        public void AUsWallIsDrawnAtTheSizeOfItsSiTwin()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "US");
            // These are the SI test's sizes in feet (2.6 m is about 8.53 ft, 4 m about 13.12 ft),
            // so the same points are probed.
            InputsButHt("8.53", "0.98", "0.66", "5.91", "1.64", "3.28", "6.6");
            EnterHt("13.12", "ft");                                     // scale 115, each foot drawn as 0.3048 of a metre
            Assert.Contains("[canvas] " + Png, Do("menu geo05_draw"));
            using var png = SKBitmap.Decode(Png);
            // 115 x 0.3048 = 35.052 pixels a foot.
            float scale = 115 * 0.3048f;
            // 13.94 ft is about 4.25 m and -2.135 ft about -0.65 m, the SI test's footing and stem
            // points.
            Assert.Equal(Concrete, At(png, scale, 0, 13.94f));
            Assert.Equal(Concrete, At(png, scale, -2.135f, 3));
            Assert.Equal(Backfill, At(png, scale, 6, 3));
            Assert.Equal(Water, At(png, scale, 6, 6.6f));
        }

        [Fact]
        public void WithInputsMissingTheTabListsThemInsteadOfDrawing()
        {
            LaunchSignedIn();
            StartDesign("Rankine", "SI");
            // No inputs are written, so the tab has nothing to draw.
            var lines = Do("menu geo05_draw", "screen");
            // Neither a canvas line nor a canvasView2D view may appear.
            Assert.DoesNotContain(lines, l => l.StartsWith("[canvas]") || l.Contains("canvasView2D"));
            Assert.Equal(Text(Resource.String.noImage), TextOf("textView01"));
            Assert.NotNull(TextOf("textViewHt"));
            Assert.Null(TextOf("textViewB2R"));                         // set by the design theory's start
        }
    }
}
