/*
 * Shows a references dialog by reusing the SymbolsDialog layout. The first image shows the
 * LogoScrChart drawable, the second image is hidden, and the references text is made visible and
 * filled from the Reference string; OK closes the dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Util;
using Android.Content.PM;
using Java.Interop;
using Android.Graphics;
using Java.Lang;
using Android.Preferences;
using Android.Content.Res;
using Android.Support.V7.App;
using Android.Text;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace LorreNo
{
    public class ReferencesClass5 : DialogFragment
    {
        ISharedPreferences RegisterPreferences = global::Android.App.Application.Context.GetSharedPreferences("EquationFormula", FileCreationMode.Private);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.SymbolsDialog, container, false);
            Button OkButton = view.FindViewById<Button>(Resource.Id.okbutton);
            TextView references = view.FindViewById<TextView>(Resource.Id.references);
            ImageView symbols = view.FindViewById<ImageView>(Resource.Id.imagesymbols1);
            ImageView symbols1 = view.FindViewById<ImageView>(Resource.Id.imagesymbols2);
            symbols.SetImageResource(Resource.Drawable.LogoScrChart);
            // Gone rather than Invisible, so the hidden image takes up no room in the layout.
            symbols1.Visibility = ViewStates.Gone;
            // Visibility is set explicitly because SymbolsClass5 inflates the same layout with
            // this view hidden; this dialog does not rely on the layout's default.
            references.Visibility = ViewStates.Visible;
            references.Text = Resources.GetString(Resource.String.Reference);
            OkButton.Click += (e, m) =>
            {
                Dismiss();
            };
            return view;
        }
    }
}
