/*
 * Lets the user pick a unit system (US, SI or Metric) on a three-tab screen and keeps the choice
 * in the "Units" shared preferences. OnCreate reads the stored choice, builds the tabs, reselects
 * the matching tab and writes a HookDFactor for it. Every tab change runs two handlers in the
 * order they were attached: one recolours the tab titles, and the other stores the new tab's tag
 * as UnitsSet. The cancel buttons only close the activity.
 */
using System;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Android;
using SupportFragment = Android.Support.V4.App.Fragment;
using Android.Support.V7.App;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;


using Android.Util;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Net;

namespace LorreNo
{
    [Activity(Label = "@string/bearingCapacity", Theme = "@style/Theme.Geo", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class UnitsSystemActivity : AppCompatActivity, Android.Text.ITextWatcher, View.IOnClickListener
    {
        /// <summary>
        /// Both preference files are private to the app and are fetched from the application
        /// context when the activity object is constructed, before OnCreate runs.
        /// </summary>
        ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
        ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
        public static IMenu mOptionsMenu1;

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.UnitsSystemLayout);

            Android.Widget.Button cance2 = FindViewById<Android.Widget.Button>(Resource.Id.cancelden2);
            Android.Widget.Button canceD = FindViewById<Android.Widget.Button>(Resource.Id.cancelden);

            TabHost tabHost3a = (TabHost)FindViewById(Resource.Id.unitsTabHost1);
            tabHost3a.Setup();

            // This is read before the tab handlers are attached and the tabs are added, so the
            // restore below works from the choice saved earlier and not from anything
            // HandleTabChangedTheory writes while the tabs are set up. The value is empty when
            // nothing has been stored yet.
            string StrUnitsset = UnitsPreferences.GetString("UnitsSet", string.Empty); ;


            // On each change the handlers run in attachment order: title colours first, then the
            // saved choice.
            tabHost3a.TabChanged += new EventHandler<TabHost.TabChangeEventArgs>(HandleTabChanged);
            tabHost3a.TabChanged += new EventHandler<TabHost.TabChangeEventArgs>(HandleTabChangedTheory);

            // The tag given to NewTabSpec is what TabChangeEventArgs.TabId reports, so it must
            // match the strings compared with StrUnitsset below.
            TabHost.TabSpec spec9 = tabHost3a.NewTabSpec("US");
            spec9 = tabHost3a.NewTabSpec("US");
            spec9.SetContent(Resource.Id.tab1);
            spec9.SetIndicator("US");
            spec9.Tag.Equals("1");
            tabHost3a.AddTab(spec9);

            TabHost.TabSpec spec10 = tabHost3a.NewTabSpec("SI");
            spec10 = tabHost3a.NewTabSpec("SI");
            spec10.SetContent(Resource.Id.tab2);
            spec10.SetIndicator("SI");
            spec10.Tag.Equals("2");
            tabHost3a.AddTab(spec10);

            TabHost.TabSpec spec8 = tabHost3a.NewTabSpec("Metric");
            spec8 = tabHost3a.NewTabSpec("Metric");
            spec8.SetContent(Resource.Id.tab3);
            spec8.SetIndicator("Metric");
            spec8.Tag.Equals("3");
            tabHost3a.AddTab(spec8);

            // Child indices follow the AddTab order: 0 is US, 1 is SI and 2 is Metric.
            var viewn2 = ((ViewGroup)tabHost3a.TabWidget).GetChildAt(0);
            var viewn3 = ((ViewGroup)tabHost3a.TabWidget).GetChildAt(1);
            var viewn4 = ((ViewGroup)tabHost3a.TabWidget).GetChildAt(2);

            // Clicking the tab's view makes it current, which fires TabChanged when it was not
            // already current and so recolours the titles and saves the same choice back. An empty
            // or unknown stored value matches no branch, which leaves the default tab and
            // HookDFactor as they were.
            if (StrUnitsset == "US")
            {
                viewn2.PerformClick();
                tabHost3a.TabWidget.SetCurrentTab(0);
                var unitsPrefEditor = UnitsPreferences.Edit();
                // HookDFactor is stored as a string: "12" for US, "1.2" for SI and Metric. It is
                // written only here, when a saved choice is restored.
                unitsPrefEditor.PutString("HookDFactor", "12");
                unitsPrefEditor.Apply();
            }
            if (StrUnitsset == "SI")
            {
                viewn3.PerformClick();
                tabHost3a.TabWidget.SetCurrentTab(1);
                var unitsPrefEditor = UnitsPreferences.Edit();
                unitsPrefEditor.PutString("HookDFactor", "1.2");
                unitsPrefEditor.Apply();
            }
            if (StrUnitsset == "Metric")
            {
                viewn4.PerformClick();
                tabHost3a.TabWidget.SetCurrentTab(2);
                var unitsPrefEditor = UnitsPreferences.Edit();
                unitsPrefEditor.PutString("HookDFactor", "1.2");
                unitsPrefEditor.Apply();
            }

            // Both cancel buttons just close the screen; the tab-change handler has stored the choice.
            canceD.Click += delegate
            {
                this.Finish();
            };
            cance2.Click += delegate
            {
                this.Finish();
            };
        }

        /// <summary>
        /// Greys every tab title (#C3C3C3), then paints the current tab's title black, so exactly
        /// one title stands out. This relies on each indicator holding Android's standard title
        /// TextView, which SetIndicator with plain text provides.
        /// </summary>
        void HandleTabChanged(object sender, TabHost.TabChangeEventArgs e)
        {
            TabHost tabHost = (TabHost)FindViewById(Resource.Id.unitsTabHost1);
            int i = 0;
            while (i < tabHost.TabWidget.TabCount)
            {
                View v2 = ((ViewGroup)tabHost.TabWidget).GetChildAt(i);
                TextView tv2 = (TextView)v2.FindViewById(Android.Resource.Id.Title);
                tv2.SetTextColor(Android.Graphics.Color.ParseColor("#C3C3C3"));
                i = i + 1;
            }

            View view = ((ViewGroup)tabHost.TabWidget).GetChildAt(tabHost.CurrentTab);
            TextView textView = (TextView)view.FindViewById(Android.Resource.Id.Title);
            textView.SetTextColor(Android.Graphics.Color.ParseColor("#000000"));
        }

        void HandleTabChangedTheory(object sender, TabHost.TabChangeEventArgs e)
        {
            TabHost tabHost = (TabHost)FindViewById(Resource.Id.unitsTabHost1);
            var ss = UnitsPreferences.GetString("UnitsSet", string.Empty);
            // The picked tab's tag ("US", "SI" or "Metric") is the unit system that the input
            // dialogs and the results read.
            UnitsPreferences.Edit().PutString("UnitsSet", e.TabId).Apply();

            if (((ViewGroup)tabHost.TabWidget).GetChildAt(0).Selected == false && ((ViewGroup)tabHost.TabWidget).GetChildAt(1).Selected == false
                && ((ViewGroup)tabHost.TabWidget).GetChildAt(2).Selected == false)
            {
            }
        }

        #region IOnClickListener implementation

        /// <summary>
        /// These are members required by View.IOnClickListener and ITextWatcher, and each body is
        /// empty.
        /// </summary>
        public void OnClick(View v)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
        }

        // ITextWatcher implementation
        public void AfterTextChanged(IEditable s)
        {
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        #endregion
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
