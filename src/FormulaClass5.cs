/*
 * Shows a read-only reference dialog from the FormulaDialog layout that lists 23 formula entries,
 * each a text label paired with an image. OnCreateView looks up every label and image view, fills
 * the labels from string resources and the images from drawables with matching codes, and wires
 * the OK button to close the dialog. Nothing is computed or stored; all content comes from
 * resources.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Util;
using Android.App;
using Android.Content.PM;
using Java.Interop;
using Android.Graphics;
using Java.Lang;
using Android.Content.Res;
using Android.Support.V7.App;
using Android.Text;
using DialogFragment = Android.Support.V4.App.DialogFragment;
using Android.Preferences;

namespace LorreNo
{
    public class FormulaClass5 : DialogFragment
    {
        /// <summary>
        /// Opens the private preferences store named EquationFormula when the fragment object is
        /// constructed; it goes through the application context because the fragment has no
        /// activity context until it is attached.
        /// </summary>
        ISharedPreferences RegisterPreferences = global::Android.App.Application.Context.GetSharedPreferences("EquationFormula", FileCreationMode.Private);

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,Bundle savedInstanceState)
        {
            // Passing false returns the layout without attaching it to container; the
            // DialogFragment places the returned view in its dialog itself.
            View view = inflater.Inflate(Resource.Layout.FormulaDialog, container, false);

            // This lookup and every one below return null when the id is absent from
            // FormulaDialog, and the later Click, Text or SetImageResource access then throws
            // NullReferenceException, so the layout and this method must change together.
            Button OkButton = view.FindViewById<Button>(Resource.Id.okbutton);

            // Label ids start at tvDialog with no number, while image ids start at
            // imageViewDialog1, so textviewN belongs with imageViewDialog(N+1); for example,
            // textview3 receives WS below, and its image, ws, sits in imageViewDialog4.
            TextView textview = view.FindViewById<TextView>(Resource.Id.tvDialog);
            TextView textview1 = view.FindViewById<TextView>(Resource.Id.tvDialog1);
            TextView textview2 = view.FindViewById<TextView>(Resource.Id.tvDialog2);
            TextView textview3 = view.FindViewById<TextView>(Resource.Id.tvDialog3);
            TextView textview4 = view.FindViewById<TextView>(Resource.Id.tvDialog4);
            TextView textview5 = view.FindViewById<TextView>(Resource.Id.tvDialog5);
            TextView textview6 = view.FindViewById<TextView>(Resource.Id.tvDialog6);
            TextView textview7 = view.FindViewById<TextView>(Resource.Id.tvDialog7);
            TextView textview8 = view.FindViewById<TextView>(Resource.Id.tvDialog8);
            TextView textview9 = view.FindViewById<TextView>(Resource.Id.tvDialog9);
            TextView textview10 = view.FindViewById<TextView>(Resource.Id.tvDialog10);
            TextView textview11 = view.FindViewById<TextView>(Resource.Id.tvDialog11);
            TextView textview12 = view.FindViewById<TextView>(Resource.Id.tvDialog12);
            TextView textview13 = view.FindViewById<TextView>(Resource.Id.tvDialog13);
            TextView textview14 = view.FindViewById<TextView>(Resource.Id.tvDialog14);
            TextView textview15 = view.FindViewById<TextView>(Resource.Id.tvDialog15);
            TextView textview16 = view.FindViewById<TextView>(Resource.Id.tvDialog16);
            TextView textview17 = view.FindViewById<TextView>(Resource.Id.tvDialog17);
            TextView textview18 = view.FindViewById<TextView>(Resource.Id.tvDialog18);
            TextView textview19 = view.FindViewById<TextView>(Resource.Id.tvDialog19);
            TextView textview20 = view.FindViewById<TextView>(Resource.Id.tvDialog20);
            TextView textview21 = view.FindViewById<TextView>(Resource.Id.tvDialog21);
            TextView textview22 = view.FindViewById<TextView>(Resource.Id.tvDialog22);

            // Each image local is named after the drawable and string code it shows, and that code
            // is what ties an image to its label; the order runs from imageViewDialog1 through
            // imageViewDialog23.
            ImageView wa = view.FindViewById<ImageView>(Resource.Id.imageViewDialog1);
            ImageView qp = view.FindViewById<ImageView>(Resource.Id.imageViewDialog2);
            ImageView my = view.FindViewById<ImageView>(Resource.Id.imageViewDialog3);
            ImageView ws = view.FindViewById<ImageView>(Resource.Id.imageViewDialog4);
            ImageView wt = view.FindViewById<ImageView>(Resource.Id.imageViewDialog5);
            ImageView wg = view.FindViewById<ImageView>(Resource.Id.imageViewDialog6);
            ImageView cp = view.FindViewById<ImageView>(Resource.Id.imageViewDialog7);
            ImageView cs = view.FindViewById<ImageView>(Resource.Id.imageViewDialog8);
            ImageView ct = view.FindViewById<ImageView>(Resource.Id.imageViewDialog9);
            ImageView fp = view.FindViewById<ImageView>(Resource.Id.imageViewDialog10);
            ImageView psf = view.FindViewById<ImageView>(Resource.Id.imageViewDialog11);
            ImageView hdcs = view.FindViewById<ImageView>(Resource.Id.imageViewDialog12);
            ImageView r1 = view.FindViewById<ImageView>(Resource.Id.imageViewDialog13);
            ImageView r = view.FindViewById<ImageView>(Resource.Id.imageViewDialog14);
            ImageView r2 = view.FindViewById<ImageView>(Resource.Id.imageViewDialog15);
            ImageView ps = view.FindViewById<ImageView>(Resource.Id.imageViewDialog16);
            ImageView y1 = view.FindViewById<ImageView>(Resource.Id.imageViewDialog17);
            ImageView psw = view.FindViewById<ImageView>(Resource.Id.imageViewDialog18);
            ImageView f1 = view.FindViewById<ImageView>(Resource.Id.imageViewDialog19);
            ImageView fs = view.FindViewById<ImageView>(Resource.Id.imageViewDialog20);
            ImageView f2 = view.FindViewById<ImageView>(Resource.Id.imageViewDialog21);
            ImageView y2 = view.FindViewById<ImageView>(Resource.Id.imageViewDialog22);
            ImageView psa = view.FindViewById<ImageView>(Resource.Id.imageViewDialog23);

            // Resources resolves through the attached host, so each label uses the string for the
            // current configuration, such as the device language; these assignments follow the
            // same 23 codes, in the same order, as the drawables below.
            textview.Text = Resources.GetString(Resource.String.WA); textview1.Text = Resources.GetString(Resource.String.QP); textview2.Text = Resources.GetString(Resource.String.MY); textview3.Text = Resources.GetString(Resource.String.WS); 
            textview4.Text = Resources.GetString(Resource.String.WT); textview5.Text = Resources.GetString(Resource.String.WG); textview6.Text = Resources.GetString(Resource.String.CP); textview7.Text = Resources.GetString(Resource.String.CS); 
            textview8.Text = Resources.GetString(Resource.String.CT); textview9.Text = Resources.GetString(Resource.String.FP); textview10.Text = Resources.GetString(Resource.String.PSF); textview11.Text = Resources.GetString(Resource.String.HDCS); 
            textview12.Text = Resources.GetString(Resource.String.R1); textview13.Text = Resources.GetString(Resource.String.R); textview14.Text = Resources.GetString(Resource.String.R2); textview15.Text = Resources.GetString(Resource.String.PS); 
            textview16.Text = Resources.GetString(Resource.String.Y1); textview17.Text = Resources.GetString(Resource.String.PSW); textview18.Text = Resources.GetString(Resource.String.F1); textview19.Text = Resources.GetString(Resource.String.FS); 
            textview20.Text = Resources.GetString(Resource.String.F2); textview21.Text = Resources.GetString(Resource.String.Y2); textview22.Text = Resources.GetString(Resource.String.PSA);

            // Images are set in code rather than in the layout, so the drawable shown in each slot
            // is decided here; adding an entry needs a new layout id, string, drawable and lookup,
            // plus an assignment in both groups.
            wa.SetImageResource(Resource.Drawable.wa); qp.SetImageResource(Resource.Drawable.qp); my.SetImageResource(Resource.Drawable.my); ws.SetImageResource(Resource.Drawable.ws); wt.SetImageResource(Resource.Drawable.wt); wg.SetImageResource(Resource.Drawable.wg); 
            cp.SetImageResource(Resource.Drawable.cp); cs.SetImageResource(Resource.Drawable.cs);
            ct.SetImageResource(Resource.Drawable.ct); fp.SetImageResource(Resource.Drawable.fp); psf.SetImageResource(Resource.Drawable.psf); hdcs.SetImageResource(Resource.Drawable.hdcs); r1.SetImageResource(Resource.Drawable.r1); r.SetImageResource(Resource.Drawable.r);
            r2.SetImageResource(Resource.Drawable.r2); ps.SetImageResource(Resource.Drawable.ps); y1.SetImageResource(Resource.Drawable.y1); psw.SetImageResource(Resource.Drawable.psw); f1.SetImageResource(Resource.Drawable.f1); fs.SetImageResource(Resource.Drawable.fs); 
            f2.SetImageResource(Resource.Drawable.f2); y2.SetImageResource(Resource.Drawable.y2); psa.SetImageResource(Resource.Drawable.psa);

            // OK only closes the dialog; nothing is saved or returned to the caller.
            OkButton.Click += (e, m) =>
            {
                Dismiss();
            };

            // The returned view becomes the dialog's content.
            return view;
        }
    }
}
