/*
 * Tests of the wall design and stability screens. OpenDesign signs in, starts an SI design under
 * the chosen theory, writes the Wall inputs plus any overrides into the "Quantities" preferences,
 * then opens the design tab. Tests then read the screen's texts by view id and compare them with
 * figures worked from the inputs. Several tests then change preferences and reopen a tab with
 * "menu …", because a tab only shows new inputs once it is opened again. AssertVerdicts checks the
 * five stability checks' verdict texts and indicator drawables together.
 */
using System;
using System.Linq;
using StandIn;
using Xunit;

namespace LorreNo.Tests
{
    /// <summary>The earth pressures (design) and stability tabs, read from inputs set in "Quantities".</summary>
    public class PressuresAndStabilityTests : DeviceTest
    {
        // SI: phi 30, unit weight 18, no cohesion, Ht 3.5, Htt 0.5, Hts 1, B6 1.6, Bt 2.5, level backfill,
        // q 10, the water table below the base; the weights tab's total 200 kN/m with one moment of 400.
        static readonly string[] Wall =
        {
            "cantidadPhi=30", "cantidadGammaS=18", "cantidadCohesion=0", "cantidadHt=3.5", "cantidadHtt=0.5",
            "cantidadHts=1", "HtsOption=Yes", "cantidadB6=1.6", "cantidadBt=2.5", "cantidadB2=0.3", "cantidadB2L=0",
            "cantidadBeta=0", "cantidadDelta=0", "cantidadLoadsSurcharge=10", "cantidadLoadsPoint=0", "cantidadGammaC=24",
            "cantidadloadsFFR=0", "cantidadWT=10", "cantidadWTotal=200", "cantidadPhiF=30", "cantidadCohesionF=0",
            "cantidadSigmaSRW=100", "cantidadFS_Slipping=1.5", "cantidadFS_Overtuning=2", "cantidadFS_Bearing=3",
            "cantidadW1=200", "cantidadM1=400", "cantidadW2=0", "cantidadM2=0", "cantidadW3=0", "cantidadM3=0",
            "cantidadW4=0", "cantidadM4=0", "cantidadW5=0", "cantidadM5=0", "cantidadW6=0", "cantidadM6=0",
            "cantidadW7=0", "cantidadM7=0", "cantidadW8=0", "cantidadM8=0", "cantidadW9=0", "cantidadM9=0",
        };

        /// <summary>
        /// A trailing "_" marks the second base-pressure check, whose ids carry an extra
        /// underscore; AssertVerdicts turns each name into a text id and an indicator id.
        /// </summary>
        static readonly string[] Checks = { "SlippingWall", "OverturningWall", "BasePressureWall", "BasePressureWall_", "EccentricityWall" };

        void OpenDesign(string theory, params string[] changes)
        {
            LaunchSignedIn();
            StartDesign(theory, "SI");
            // The preferences are written after StartDesign and before the design tab opens, so
            // the tab reads them when it computes.
            var editor = Prefs("Quantities").Edit();
            // The changes follow Wall, so a key given in both is put twice and the later value,
            // the override, is the one applied. "cantidadWT=1" splits into the key "cantidadWT"
            // and the value "1".
            foreach (var pair in Wall.Concat(changes)) editor.PutString(pair.Split('=')[0], pair.Split('=')[1]);
            editor.Apply();
            Do("menu geo05_design");
        }

        /// <summary>
        /// Invariant culture parses the "." decimal point the screens show, as in ".33". A null
        /// text makes the parse throw.
        /// </summary>
        static double Number(string id) => double.Parse(TextOf(id), System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>The drawable a visible ImageView of the screen shows.</summary>
        static string ImageOf(string id)
        {
            string name = null;
            // The view lookup runs on the UI loop; the captured local carries the drawable's
            // resource name back to the test thread.
            Host.Loop.Invoke(() => name = AppRes.NameOf(Host.Current.FindViewById<Android.Widget.ImageView>(AppRes.Id("id", id)).ImageResource));
            return name;
        }

        static void AssertVerdicts(string verdict, string indicator)
        {
            foreach (var check in Checks)
            {
                // "SlippingWall" gives "textAnalysisSlippingWall1". "BasePressureWall_" loses its
                // underscore, gains "1", and gets the underscore back at the end:
                // "textAnalysisBasePressureWall1_". The indicator id keeps the name as it is:
                // "warnAnalysisBasePressureWall_".
                Assert.Equal(verdict, TextOf("textAnalysis" + check.Replace("_", "") + "1" + (check.EndsWith("_") ? "_" : "")));
                Assert.Equal(indicator, ImageOf("warnAnalysis" + check));
            }
        }

        [Fact]
        public void EarthPressuresUnderRankineAreComputedAndTheirSectionsCollapse()
        {
            OpenDesign("Rankine");
            Assert.Equal("Rankine Theory", TextOf("Geo05Frg06_Label05"));
            // Ka = (1 − sin 30)/(1 + sin 30) = 1/3, so Pa = Ka·18·4²/2 = 48. Kp = 3 with Hp 1.5
            // gives Pp = 3·18·1.5²/2 = 60.75.
            Assert.Equal((".33", "4", "48"), (TextOf("Geo05Frg06_textKaCoulomb"), TextOf("Geo05Frg06_textHaCoulomb"), TextOf("Geo05Frg06_textPaCoulomb")));
            Assert.Equal(("3", "1.5", "60.75"), (TextOf("Geo05Frg06_textKpCoulomb"), TextOf("Geo05Frg06_textHpCoulomb"), TextOf("Geo05Frg06_textPpCoulomb")));
            // The surcharge thrust is q·Ka·H = 10·(1/3)·4 = 13.3333. The water table below the
            // base gives 0.00 uplift, and the weights tab's total comes through as 200.
            Assert.Equal(("13.3333", "0", "0", "0.00", "200"), (TextOf("Geo05Frg06_textQsurchargeH"), TextOf("Geo05Frg06_textQvehicleH"),
                TextOf("Geo05Frg06_textPc"), TextOf("Geo05Frg06_textHydroU_A"), TextOf("Geo05Frg06_textWTotal")));
            Assert.Equal(Text(Resource.String.Geo05Frg06_Message03), TextOf("Geo05Frg06_textRankineCheck"));

            // Both sections are collapsed: their labels turn to "Expand" and their values read as
            // null. Tapping the active one again expands only that section.
            Do("tap Geo05Frg06_btnActiveCoulomb", "tap Geo05Frg06_btnPasiveCoulomb");
            Assert.Equal(("Expand", "Expand"), (TextOf("Geo05Frg06_textCoulomb1"), TextOf("Geo05Frg06_textCoulomb2")));
            Assert.Null(TextOf("Geo05Frg06_textKaCoulomb"));
            Assert.Null(TextOf("Geo05Frg06_textKpCoulomb"));
            Do("tap Geo05Frg06_btnActiveCoulomb");
            Assert.Equal(("Collapse", ".33"), (TextOf("Geo05Frg06_textCoulomb1"), TextOf("Geo05Frg06_textKaCoulomb")));
        }

        [Fact]
        public void CoulombForAVerticalWallWithoutWallFrictionGivesRankinesCoefficientsAndCohesionAddsToThePassiveThrust()
        {
            OpenDesign("Coulomb", "cantidadCohesion=5");
            Assert.Equal("Coulomb Theory", TextOf("Geo05Frg06_Label05"));
            Assert.Equal((".33", "3"), (TextOf("Geo05Frg06_textKaCoulomb"), TextOf("Geo05Frg06_textKpCoulomb")));
            // Pa = Ka g H^2 / 2 - 2 c H sqrt(Ka) + 2 c^2 / g; Pp = Kp g Hp^2 / 2 + 2 c Hp sqrt(Kp)
            Assert.Equal(48 - 40 / Math.Sqrt(3) + 50.0 / 18, Number("Geo05Frg06_textPaCoulomb"), 1);
            Assert.Equal(60.75 + 15 * Math.Sqrt(3), Number("Geo05Frg06_textPpCoulomb"), 2);
            // The Rankine check text is empty under Coulomb theory.
            Assert.Null(TextOf("Geo05Frg06_textRankineCheck"));

            Prefs("Units").Edit().PutString("UnitsSet", "Metric").Apply();
            // The heights stay the same numbers as the unit set changes. The uplift γw·3²/2 is
            // 1·9/2 = 4.5 t/m in metric and 62.4·9/2 = 280.8 lb/ft in US units.
            Prefs("Quantities").Edit().PutString("cantidadWT", "1").Apply();   // 3 m of water: 1 t/m3, then 62.4 pcf
            Do("menu geo05_design");
            Assert.Equal(("t/m", "4.5"), (TextOf("Geo05Frg06_textUnitWTotal"), TextOf("Geo05Frg06_textHydroU_A")));
            Prefs("Units").Edit().PutString("UnitsSet", "US").Apply();
            Do("menu geo05_design");
            Assert.Equal(("lb/ft", "280.8"), (TextOf("Geo05Frg06_textUnitWTotal"), TextOf("Geo05Frg06_textHydroU_A")));
            Prefs("Quantities").Edit().PutString("cantidadWT", "10").PutString("cantidadM1", "0").PutString("cantidadSigmaSRW", "1").Apply();   // e 1.54, past B/2
            // The design tab is opened again before stability so the new inputs are computed
            // first.
            Do("menu geo05_design", "menu geo05_stability");
            Assert.Equal(("Failed", "2.4209"), (TextOf("textAnalysisBasePressureWall1_"), TextOf("textAnalysisBasePressureWall2_")));
        }

        [Fact]
        public void RankineCheckPassesForAWideHeelAndABackfillSteeperThanPhiIsRefused()
        {
            OpenDesign("Rankine", "cantidadB6=5");
            // With a heel of 5 the Rankine check shows its other message (Message04).
            Assert.Equal(Text(Resource.String.Geo05Frg06_Message04), TextOf("Geo05Frg06_textRankineCheck"));

            Prefs("Quantities").Edit().PutString("cantidadBeta", "10").PutString("cantidadWT", "1").Apply();
            Do("menu geo05_design");
            Assert.Equal("28.56", TextOf("Geo05Frg06_textHydroU_P"));   // over Hp, not over Ha - Ht + Hts with the rise over the heel

            // Beta 35 is steeper than phi 30, which the design tab refuses with a toast.
            Prefs("Quantities").Edit().PutString("cantidadBeta", "35").Apply();
            Assert.Contains("[toast] " + Text(Resource.String.Wall_DesignTheory_Warning01), Do("menu geo05_design"));
            Do("menu geo05_stability");
            Assert.Equal("", TextOf("textAnalysisSlippingWall1"));   // not from the Ka saved for beta 10
        }

        [Fact]
        public void StabilityChecksOfASoundWallShowPassedAndGreen()
        {
            OpenDesign("Rankine");
            Do("menu geo05_stability");
            // Sliding: 133.5479 resisting over 61.3334 driving gives 2.1774, above the required
            // 1.5. The driving force is about Pa 48 plus the surcharge 13.3333.
            Assert.Equal(("133.5479", "61.3334", "2.1774", "1.5"), (TextOf("textAnalysisSlippingWall2"), TextOf("textAnalysisSlippingWall4"),
                TextOf("textAnalysisSlippingWall6"), TextOf("textAnalysisSlippingWall7")));
            // Overturning: 400 resisting moment over 57.3334 driving moment gives 6.9767.
            Assert.Equal(("400", "57.3334", "6.9767"), (TextOf("textAnalysisOverturningWall2"), TextOf("textAnalysisOverturningWall4"), TextOf("textAnalysisOverturningWall6")));
            Assert.Equal((".169", ".0584", "100"), (TextOf("textAnalysisBasePressureWall4"), TextOf("textAnalysisBasePressureWall2_"), TextOf("textAnalysisBasePressureWall242")));
            Assert.Equal((".8333", "-.4633"), (TextOf("textAnalysisEccentricityWall2"), TextOf("textAnalysisEccentricityWall4")));
            Assert.Equal(Text(Resource.String.greaterthan), TextOf("textAnalysisSlippingWall8"));
            Assert.Equal(Text(Resource.String.smallerthanBasePressure), TextOf("textAnalysisBasePressureWall247"));
            Assert.Equal(Text(Resource.String.smallerthanEccentricity), TextOf("textAnalysisEccentricityWall186"));
            AssertVerdicts("Passed", "GreenIndicator");
            Assert.Equal("Passed", TextOf("textAnalysisSlippingWall9"));

            // Tapping the slipping header collapses its section, so the factor's text reads as
            // null.
            Do("tap llAnalysisSlippingWall1");
            Assert.Equal(("Expand", null), (TextOf("textAnaysisSlippingWallExpand"), TextOf("textAnalysisSlippingWall6")));

            // An empty stored moment must be read without the tab logging an error.
            Prefs("Quantities").Edit().PutString("cantidadM9", "").Apply();   // a weight the weights tab has not saved yet
            Assert.DoesNotContain(Do("menu geo05_stability"), l => l.StartsWith("[error]"));
        }

        [Fact]
        public void StabilityChecksOfAWallThatMissesItsFactorsShowFailedAndRedWithTheWaterTableAboveTheBase()
        {
            // The water table at 1, higher factors, an allowable pressure of 0.01 and a smaller
            // resisting moment make every check fail.
            OpenDesign("Rankine", "cantidadWT=1", "cantidadFS_Slipping=5", "cantidadFS_Overtuning=10", "cantidadSigmaSRW=0.01", "cantidadM1=100");
            Assert.Equal("44.15", TextOf("Geo05Frg06_textHydroU_A"));
            var lines = Do("menu geo05_stability");
            Assert.DoesNotContain(lines, l => l.StartsWith("[error]"));
            // Both factors fall short: 1.4754 against the required 5 and 1.0793 against 10. The
            // eccentricity 1.2132 exceeds its limit.
            Assert.Equal(("1.4754", "1.0793", "1.2132"), (TextOf("textAnalysisSlippingWall6"), TextOf("textAnalysisOverturningWall6"), TextOf("textAnalysisEccentricityWall4")));
            Assert.Equal(Text(Resource.String.smallerthanOverturning), TextOf("textAnalysisOverturningWall13"));
            Assert.Equal(Text(Resource.String.greaterthanBasePressure_), TextOf("textAnalysisBasePressureWall247_"));
            Assert.Equal(Text(Resource.String.greaterthanEccentricity), TextOf("textAnalysisEccentricityWall186"));
            AssertVerdicts("Failed", "RedIndicator");
            // The eccentricity check shows this second verdict text as well.
            Assert.Equal("Failed", TextOf("textAnalysisEccentricityWall184"));
        }
    }
}
