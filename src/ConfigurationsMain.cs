/*
 * Hosts a settings screen with a bottom navigation bar, and its one handled tab loads the settings
 * fragment into a shared container. If creation finds a non-empty "ReportTab" string in the
 * "Quantities" preferences, it checks that tab and loads the fragment again. Destroying the
 * activity removes that key, so a stored value affects only the next opening.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using LorreNo.FragmentsGeo;
using System;
using Fragment = Android.Support.V4.App.Fragment;

namespace LorreNo
{
    [Activity(Label = "@string/action_settings",  ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        Icon = "@drawable/ic_settings2")]
    public class ConfigurationsMain : AppCompatActivity, BottomNavigationView.IOnNavigationItemSelectedListener
    {
        

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ConfigurationTab);

            ISharedPreferences userInfo = GetSharedPreferences("Quantities", FileCreationMode.Private);
            var tabinfo = userInfo.GetString("ReportTab", string.Empty);

            ImageView back_arrow3 = FindViewById<ImageView>(Resource.Id.back_arrow3);
            back_arrow3.Click += delegate {
                this.Finish();
            };


            var bottomNavTab = FindViewById<BottomNavigationView>(Resource.Id.bottomMenuTab);
            bottomNavTab.SetOnNavigationItemSelectedListener(this);

            // This runs only on a fresh start, because after recreation the fragment manager
            // restores the fragment already in the container. Replacing it here would throw that
            // restored state away.
            if (savedInstanceState == null)
            {
                Fragment selectedFragment = null;

                selectedFragment = SettingsTab5.newInstance5();

                SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.fragment_container, selectedFragment)
                    .Commit();
            }

            // A missing key reads as the empty-string default, so only a stored value enters here.
            // On a fresh start this replaces the fragment a second time.
            if (tabinfo != "")
            {
                Fragment selectedFragment = null;
               
                var menu = (BottomNavigationView)FindViewById(Resource.Id.bottomMenuTab);
                var item = menu.Menu.FindItem(Resource.Id.tab_settings);
                item.SetChecked(true);

                selectedFragment = SettingsTab5.newInstance5();

                SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.fragment_container, selectedFragment)
                    .Commit();

            }



        }

        protected override void OnDestroy()
        {
            ISharedPreferences userInfo = GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferencesEditor edit = userInfo.Edit();
            base.OnDestroy();

            // The removal takes effect only once Apply is called, and Apply writes to disk
            // asynchronously.
            edit.Remove("ReportTab");
            edit.Apply();
        }

        /// <summary>
        /// Returning true tells the navigation view to show the tapped item as selected, even for
        /// ids the switch doesn't handle.
        /// </summary>
        public bool OnNavigationItemSelected(IMenuItem item)
        {
            Fragment selectedFragment = null;

            switch (item.ItemId)
            {

                case Resource.Id.tab_settings:
                    selectedFragment =SettingsTab5.newInstance5();

                    SupportFragmentManager.BeginTransaction()
                        .Replace(Resource.Id.fragment_container, selectedFragment)
                        .Commit();

                    break;

            }


            return true;
        }


    } }
