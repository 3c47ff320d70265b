/*
 * Hosts one container whose content the options menu swaps. Design-section items replace the
 * fragment in the container. The formulas, symbols, references and exit items open a dialog
 * fragment over it under a fixed tag. The units item starts a separate activity. On a fresh start
 * the container gets the fragment that the soil-data item also shows.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using LorreNo.FragmentsGeo;
using Fragment = Android.Support.V4.App.Fragment;

namespace LorreNo
{
    /// <summary>
    /// The design screen: shows one of the design's tabs at a time, switched by its options menu.
    /// </summary>
    [Activity(Label = "@string/app_name", Theme = "@style/AppCompatThemeYes", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Geo05 : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main_geo05);

            // Only on a fresh start. After a configuration change the fragment manager recreates
            // whatever was in the container, and replacing it here would discard that fragment and
            // its state.
            if (savedInstanceState == null)
            {
                ShowFragment(new Geo05Frg00());
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_main_geo05, menu);
            // Returning true is what makes the inflated menu appear.
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Each handled id returns true to mark the selection consumed. Ids not listed fall
            // through to the base class, which handles items such as the home button.
            switch (item.ItemId)
            {
                case Resource.Id.geo05_soilData:
                    ShowFragment(new Geo05Frg00());
                    return true;

                case Resource.Id.geo05_foundationData:
                    ShowFragment(new Geo05Frg02());
                    return true;

                case Resource.Id.geo05_loads:
                    ShowFragment(new Geo05Frg0301());
                    return true;

                case Resource.Id.geo05_draw:
                    ShowFragment(new Geo05Frg04());
                    return true;

                case Resource.Id.geo05_geometry:
                    ShowFragment(new Geo05Frg05());
                    return true;

                case Resource.Id.geo05_design:
                    ShowFragment(new Geo05Frg06());
                    return true;

                case Resource.Id.geo05_stability:
                    ShowFragment(new Geo05Frg08());
                    return true;

                case Resource.Id.geo05_report:
                    ShowFragment(new Geo05Frg12());
                    return true;

                case Resource.Id.geo05_formulas:
                    ShowDialog(new FormulaClass5(), "FormulaClass5");
                    return true;

                case Resource.Id.geo05_symbols:
                    ShowDialog(new SymbolsClass5(), "SymbolsClass5");
                    return true;

                case Resource.Id.geo05_references:
                    ShowDialog(new ReferencesClass5(), "ReferencesClass5");
                    return true;

                case Resource.Id.geo05_exit:
                    // Only opens the dialog; this activity is not finished here.
                    ShowDialog(new ExitMenugeoType5(), "ExitMenugeoType5");
                    return true;

                case Resource.Id.geo05_unitsSystem:
                    StartActivity(typeof(UnitsSystemActivity));
                    return true;

                default: return base.OnOptionsItemSelected(item);
            }
        }

        void ShowDialog(Android.Support.V4.App.DialogFragment dialogFragment, string tag)
        {
            Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
            // Show adds the dialog to the given transaction and commits it, so no separate Commit
            // is needed. The tag lets the fragment manager find this dialog again by name.
            dialogFragment.Show(transaction, tag);
        }

        void ShowFragment(Fragment selectedFragment)
        {
            // No back-stack entry is added, so switching tabs never builds history and Back leaves
            // the activity instead of returning to the previous tab.
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.container, selectedFragment)
                .Commit();
        }
    }
}
