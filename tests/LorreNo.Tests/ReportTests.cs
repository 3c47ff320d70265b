/*
 * Exercises the report tab through scripted device actions and checks the log lines (toasts,
 * dialogs, intents, activities) that those actions return or that collect in Lines. Every test
 * first calls OpenReportTab, which signs in, picks an earth-pressure theory, switches to SI units
 * and opens the report menu. The report-writing tests open the project-name dialog directly with
 * ShowProjectLocalSave. They then poll the log with WaitFor, because the dismissal and toasts
 * arrive later, and read the written PDF back with two PDF libraries. The "Quantities" and
 * "Prices" preferences carry project values between the app and the tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Support.V7.App;
using Android.Widget;
using LorreNo.FragmentsGeo;
using PdfSharpCore.Pdf.IO;
using StandIn;
using Xunit;

namespace LorreNo.Tests
{
    /// <summary>The report tab: project settings, the purchase gate, and the PDF report behind it.</summary>
    public class ReportTests : DeviceTest
    {
        /// <summary>
        /// Folder under external storage where reports land; file paths are this plus the chosen
        /// name plus ".pdf".
        /// </summary>
        static readonly string Projects = Host.ExternalStorage + "/MIDERIX_RW_Projects/";

        void OpenReportTab(string theory = "radioCoulomb")
        {
            LaunchSignedIn();
            // The steps pick the theory radio and continue, set SI through the units menu, dismiss
            // the following dialog with cancelden, then open the report menu; the assert below
            // proves the report layout is on screen.
            Do("tap btnGeo05", "tap " + theory, "tap contbtn011", "menu geo05_unitsSystem", "tap SI", "tap cancelden", "menu geo05_report");
            Assert.NotNull(Host.Current.FindViewById(Resource.Id.llReportCreate));
        }

        /// <summary>
        /// Compares icons by drawable resource id; the cast throws if the id is not an ImageView.
        /// </summary>
        static int Image(int id) => ((ImageView)Host.Current.FindViewById(id)).ImageResource;
        static string TextOf(int id) => ((TextView)Host.Current.FindViewById(id)).Text;

        [Fact]
        public void ProjectSettingsAreSavedShownAgainOnReopeningAndTurnTheIndicatorToOk()
        {
            OpenReportTab();
            Assert.Equal(Resource.Drawable.ic_cancel, Image(Resource.Id.imgWarnRepSettings));
            Assert.Contains("[activity] ConfigurationsMain", Do("tap llReportSettings"));
            // Confirming the first row while it is still empty gives the details-message toast
            // instead of storing a value.
            Assert.Contains("[toast] " + Text(Resource.String.causesDetailsMessage), Do("tap llPriceCurrency", "tap buttonQntOK"));
            Do("type quantityInput Wall A", "tap buttonQntOK", "tap llPriceConcrete", "type quantityInput Acme", "tap buttonQntOK",
                "tap llPriceEquipment", "type quantityInput Lima", "tap buttonQntOK", "tap llPriceLabourWage", "type quantityInput Ana Ruiz", "tap buttonQntOK");
            // Called once after typing and again after reopening settings, so it proves the four
            // values were persisted and not just left on screen.
            void RowsShowTheirValues()
            {
                Assert.Equal(new[] { "Wall A", "Acme", "Lima", "Ana Ruiz" }, new[] { Resource.Id.settingsQuantityLine1, Resource.Id.settingsQuantityLine2,
                    Resource.Id.settingsQuantityLine3, Resource.Id.settingsQuantityLine4 }.Select(TextOf));
                Assert.All(new[] { Resource.Id.imageViewTickSettings1, Resource.Id.imageViewTickSettings2, Resource.Id.imageViewTickSettings3,
                    Resource.Id.imageViewTickSettings4 }, id => Assert.Equal(Resource.Drawable.GreenTick, Image(id)));
            }
            RowsShowTheirValues();
            Assert.Contains("[finish] ConfigurationsMain", Do("back"));
            // Leaving settings after all four rows are filled turns the indicator from ic_cancel
            // to ic_ok.
            Assert.Equal(Resource.Drawable.ic_ok, Image(Resource.Id.imgWarnRepSettings));
            Do("tap llReportSettings");
            RowsShowTheirValues();
            Assert.Contains("[finish] ConfigurationsMain", Do("tap back_arrow3"));
            // Filling the settings rows does not write the ReportTab key.
            Assert.Equal("", Prefs("Quantities").GetString("ReportTab", ""));
        }

        [Fact]
        public void CreateReportShowsTheSaleDialogAndTheOtherRowsTheirToasts()
        {
            OpenReportTab();
            // button1 is the positive button of the sale dialog, which fires a VIEW intent;
            // button2 below only dismisses it.
            var yes = Do("tap llReportCreate", "tap android:button1");
            Assert.Contains("[dialog] AlertDialog", yes);
            Assert.Contains("[intent] android.intent.action.VIEW https://play.google.com/store/apps/developer?id=Sample+Studio -", yes);
            var no = Do("tap llReportCreate", "tap android:button2");
            Assert.Contains("[dismiss] AlertDialog", no);
            Assert.DoesNotContain(no, l => l.StartsWith("[intent]"));
            // Neither answer reaches the project-name dialog, so the write path is tested by
            // opening it directly.
            Assert.DoesNotContain(Lines, l => l.Contains("ProjectLocalSave"));
            Assert.Contains("[toast] " + Text(Resource.String.str_DWG_ComingSoon), Do("tap llReportDWG"));
            Assert.Contains("[toast] " + Text(Resource.String.str_Common_ProjectNotDefined), Do("tap llReportVisualize"));
            Assert.Contains("[toast] " + Text(Resource.String.str_Common_ProjectNotDefined), Do("tap llReportShare"));

            // A saved name with no matching file makes the reopened tab show visualization as
            // disabled.
            Prefs("Quantities").Edit().PutString("ProjectSavedName", "NoSuchFile").Apply();
            Do("menu geo05_report");
            Assert.Equal(Text(Resource.String.str_Report_VisualizationDisabled), TextOf(Resource.Id.textProjectVisualEnabled));
            Assert.Contains("[toast] " + Text(Resource.String.str_Report_NoVisualization), Do("tap llReportVisualize"));
        }

        /// <summary>Shows the project-name dialog as the paid build does after "Create report".</summary>
        void ShowProjectLocalSave() => Host.Loop.Invoke(() =>
            new Geo05Frg12.ProjectLocalSave().Show(((AppCompatActivity)Host.Current).SupportFragmentManager, "ProjectLocalSave"));

        void WaitFor(string line)
        {
            var clock = Stopwatch.StartNew();
            while (!Printed(line))
            {
                // Polls in 100 ms steps and fails after 20 seconds, naming the missing line.
                Assert.True(clock.ElapsedMilliseconds < 20000, "no " + line);
                Do("wait 100");
            }
        }

        /// <summary>
        /// Searches Lines under a lock on the list itself, so the search is not interleaved with
        /// any other holder of that lock.
        /// </summary>
        bool Printed(string line) { lock (Lines) return Lines.Contains(line); }

        /// <summary>
        /// Opens read-only with PdfSharpCore and disposes the document before returning the page
        /// count.
        /// </summary>
        static int Pages(string path) { using var pdf = PdfReader.Open(path, PdfDocumentOpenMode.ReadOnly); return pdf.PageCount; }

        [Fact]
        public void TheReportIsWrittenRewrittenOnYesViewedAndShared()
        {
            OpenReportTab();
            Prefs("Prices").Edit().PutString("cantidadProjectName", "Wall A").PutString("cantidadProjectCompany", "Acme").Apply();
            Prefs("Quantities").Edit().PutString("cantidadPhi", "30").PutString("cantidadHt", "4.5").PutString("cantidadPa", "52.1")
                .PutString("cantidadLoadsSurcharge", "12").PutString("cantidadLoadsPoint", "7").Apply();
            // Eight hex characters of a new Guid give a fresh name, e.g. "R" plus "3f9a12bc", so
            // files from earlier runs do not collide.
            string name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8), file = Projects + name + ".pdf";
            ShowProjectLocalSave();
            // An empty name is rejected, then a name containing a slash, and only a valid name
            // starts the progress dialog.
            Assert.Contains("[toast] " + Text(Resource.String.str_Common_IncorrectDefinition), Do("tap buttonConfirm"));
            Assert.Contains("[toast] " + Text(Resource.String.str_Common_NotSupportedSymbol), Do("type text_quantity a/b", "tap buttonConfirm"));
            Assert.Contains("[progress] " + Text(Resource.String.str_Report_Creating), Do("type text_quantity " + name, "tap buttonConfirm"));
            WaitFor("[dismiss] ProjectLocalSave");
            Assert.Contains("[toast] " + Text(Resource.String.str_Report_FileSavedDocuments), Lines);
            Assert.Equal(7, Pages(file));
            string text;
            // PdfPig joins the text of every page so the unit strings can be searched across the
            // whole report.
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(file)) text = string.Concat(pdf.GetPages().Select(p => p.Text));
            Assert.All(new[] { "12 kPa", "7 kN", "52.1 kN/m" }, unit => Assert.Contains(unit, text));   // SI units throughout
            Assert.Equal(name, Prefs("Quantities").GetString("ProjectSavedName", ""));
            Assert.Contains("[pdf] 7 pages", Do("tap llReportVisualize"));   // the name saved after the tab was built
            Do("back");

            // Writing "old" marks the file, so it is possible to tell whether the second save
            // really rewrote it.
            File.WriteAllText(file, "old");
            Prefs("Quantities").Edit().PutString("ProjectSavedName", "WallB").Apply();   // another project saved since
            ShowProjectLocalSave();
            Do("type text_quantity " + name, "tap buttonConfirm");
            // An existing file triggers the overwritten toast and a confirmation dialog, and the
            // file is left untouched until the answer is given.
            WaitFor("[toast] " + Text(Resource.String.str_Report_FileOverWritten));
            WaitFor("[dialog] AlertDialog");
            Assert.Equal("old", File.ReadAllText(file));
            Assert.Contains("[toast] " + Text(Resource.String.str_Report_FileSavedDocuments1), Do("tap android:button1"));
            Assert.Equal(7, Pages(file));
            // Saying yes rewrites the 7-page report and puts this name back in place of WallB.
            Assert.Equal(name, Prefs("Quantities").GetString("ProjectSavedName", ""));

            Do("back", "menu geo05_report");
            Assert.Equal(Text(Resource.String.str_Report_VisualizationEnabled), TextOf(Resource.Id.textProjectVisualEnabled));
            var view = Do("tap llReportVisualize");
            Assert.Contains("[activity] ReportPdfViewer", view);
            Assert.Contains("[pdf] 7 pages", view);
            Do("back");
            Assert.Contains("[intent] android.intent.action.CHOOSER - - android.intent.extra.INTENT={android.intent.action.SEND - application/pdf "
                + "android.intent.extra.STREAM=content://com.miderix.retainingwall.fileprovider/projects/" + name + ".pdf} android.intent.extra.TITLE=Sharing file...",
                Do("tap llReportShare"));   // not file://, which Android 7 refuses
            // Removes the file so runs do not pile up reports, then checks that nothing logged an
            // error.
            File.Delete(file);
            Assert.DoesNotContain(Lines, l => l.StartsWith("[error]"));
        }

        [Fact]
        public void ARankineReportWritesNoFile()
        {
            // The radio id is used as it stands in the layout.
            OpenReportTab("radioRakine");
            string name = "K" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ShowProjectLocalSave();
            // The fixed 1500 ms wait leaves room for the background step; the progress dialog
            // closes, yet no file appears and no saved name is stored.
            Do("type text_quantity " + name, "tap buttonConfirm", "wait 1500");
            Assert.Contains("[dismiss] ProgressDialog", Lines);
            Assert.False(File.Exists(Projects + name + ".pdf"));
            Assert.Equal("", Prefs("Quantities").GetString("ProjectSavedName", ""));
        }
    }
}
