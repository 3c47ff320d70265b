/*
 * Shows a symbols dialog from the SymbolsDialog layout. It fills the two image slots with the
 * Symboles and Symboles1 drawables and hides the references text that ReferencesClass5 shows in
 * the same layout; OK closes the dialog.
 */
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
    public class SymbolsClass5 : DialogFragment
    {
        ISharedPreferences RegisterPreferences = global::Android.App.Application.Context.GetSharedPreferences("EquationFormula", FileCreationMode.Private);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Passing false leaves the attaching to the DialogFragment, which shows the returned
            // view as its content.
            View view = inflater.Inflate(Resource.Layout.SymbolsDialog, container, false);
            Button OkButton = view.FindViewById<Button>(Resource.Id.okbutton);
            TextView references = view.FindViewById<TextView>(Resource.Id.references);
            ImageView symbols = view.FindViewById<ImageView>(Resource.Id.imagesymbols1);
            ImageView symbols1 = view.FindViewById<ImageView>(Resource.Id.imagesymbols2);
            symbols.SetImageResource(Resource.Drawable.Symboles);
            symbols1.SetImageResource(Resource.Drawable.Symboles1);
            // Gone collapses the text view so it takes up no space, leaving both images and the OK
            // button; the text itself is never set here.
            references.Visibility = ViewStates.Gone;
            OkButton.Click += (e, m) =>
            {
                Dismiss();
            };
            return view;
        }
    }
}
