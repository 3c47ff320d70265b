/*
 * Draws a 2D side view of a wall on soil from numbers saved in the "Quantities" shared
 * preferences, or shows a text view instead while inputs are still flagged. OnCreateView reads the
 * "InputListo..." flags, hides or shows the matching labels, and hooks OnPaintSurface4 to the
 * canvas only when the design theory is one of two accepted values and every label has ended up
 * Gone. OnPaintSurface4 then runs on each paint pass. It rereads the quantities and the "2D" scale
 * and draws soil, a water line and gray wall shapes into SKPath fields that it resets first. "SI"
 * and "Metric" use one uniform scale, and "US" scales each axis separately.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using SkiaSharp;
using SkiaSharp.Views.Android;
using Console = System.Console;
using Math = System.Math;

namespace LorreNo.FragmentsGeo
{
	public class Geo05Frg04 : Android.Support.V4.App.Fragment
	{
		View _rootView4;
		/// <summary>
		/// Paints are created once per fragment instance and reused on every paint pass, so their
		/// colours and styles stay fixed for the fragment's life.
		/// </summary>
		SKPaint prushRed = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#F00000") };
		SKPaint prushGreen = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#185A00") };
		SKPaint prushGreenLight = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#6DAF55") };
		/// <summary>
		/// The stroke width is in canvas units and is multiplied by the canvas scale. With a scale
		/// of 20 the water line is 0.4 pixels wide.
		/// </summary>
		SKPaint prushBlue = new SKPaint() { Style = SKPaintStyle.Stroke, Color = SKColor.Parse("#185AAA"), StrokeWidth = 0.02f };
		SKPaint prushBlueLight = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#CDAFFF") };
		SKPaint prushGray = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#707070") };
		SKPaint prushGrayLight = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#999999") };
		SKPaint prushGold = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#FFC30F") };
		SKPaint prushGoldLight = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#F6EE00") };
		SKPaint prushSoil = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#D3B881") };
		SKPaint prushSoilF = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#ae986c") };
		SKPaint prushFondo = new SKPaint() { Style = SKPaintStyle.Fill, Color = SKColor.Parse("#E8E9E9") };
		SKPaint prushDemarcacion = new SKPaint() { Style = SKPaintStyle.Stroke, Color = SKColor.Parse("#F00000") };
		/// <summary>
		/// Paths are fields, so they outlive a paint pass. MoveTo and LineTo append to whatever a
		/// path already holds, which is why OnPaintSurface4 resets fusteIzq, fusteDer, soilSlope
		/// and WTText before adding to them.
		/// </summary>
		SKPath fusteIzq = new SKPath();
		SKPath fusteDer = new SKPath();
		SKPath soilLeft1 = new SKPath();
		SKPath soilSlope = new SKPath();
		SKPath WTText = new SKPath();

		/// <summary>
		/// Raw text of the last quantities read. OnPaintSurface4 overwrites these fields on every
		/// paint and checks them for empty before parsing.
		/// </summary>
		string stringHt;
		string stringBt;
		string stringB2;
		string stringB6;
		string stringHtt;
		string stringTita;
		string stringB2R;
		string stringB2L;
		string stringBeta;
		string stringHts;
		string stringWT;



		public override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); }





		public override void OnPause()
		{
			base.OnPause();

		}



		/// <summary>
		/// Decides once, when the view is built, whether the canvas draws at all. The handler is
		/// attached only in the branch where every label is Gone, so later changes to the
		/// preferences are picked up only after the view is recreated.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The culture is cloned with "." as the decimal separator and set on the thread so
			// that float.Parse in OnPaintSurface4 reads the saved numbers, and "0.##" formats the
			// tangent, with a dot. Without it, a locale that uses a comma could misread or reject
			// the values.
			CultureInfo ci = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			ci.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = ci;


			// attachToRoot is false because the fragment returns the view and the fragment manager
			// attaches it to the container.
			_rootView4 = inflater.Inflate(Resource.Layout.fragmentgeo05colombiavisual, container, false);
			ISharedPreferences checkPrefsNum = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
			ISharedPreferences preImages = global::Android.App.Application.Context.GetSharedPreferences("2D", FileCreationMode.Private);

			SKCanvasView canvasView = _rootView4.FindViewById<SKCanvasView>(Resource.Id.canvasView2D);
			LinearLayout labelAspect = _rootView4.FindViewById<LinearLayout>(Resource.Id.labelRC);
			TextView noImage = (TextView)_rootView4.FindViewById(Resource.Id.textView01);
			TextView ht = (TextView)_rootView4.FindViewById(Resource.Id.textViewHt);
			TextView bt = (TextView)_rootView4.FindViewById(Resource.Id.textViewBt);
			TextView weightBt = (TextView)_rootView4.FindViewById(Resource.Id.textViewWeightBt);
			TextView b2 = (TextView)_rootView4.FindViewById(Resource.Id.textViewB2);
			TextView weightB2 = (TextView)_rootView4.FindViewById(Resource.Id.textViewWeightB2);
			TextView b2r = (TextView)_rootView4.FindViewById(Resource.Id.textViewB2R);
			TextView b2l = (TextView)_rootView4.FindViewById(Resource.Id.textViewB2L);
			TextView b6 = (TextView)_rootView4.FindViewById(Resource.Id.textViewB6);
			TextView htt = (TextView)_rootView4.FindViewById(Resource.Id.textViewHtt);
			TextView weightHtt = (TextView)_rootView4.FindViewById(Resource.Id.textViewWeightHtt);
			TextView hts = (TextView)_rootView4.FindViewById(Resource.Id.textViewHts);
			TextView phi = (TextView)_rootView4.FindViewById(Resource.Id.textViewPhi);
			TextView weightPhi = (TextView)_rootView4.FindViewById(Resource.Id.textViewWeightPhi);
			TextView phif = (TextView)_rootView4.FindViewById(Resource.Id.textViewPhiF);
			TextView weightPhiF = (TextView)_rootView4.FindViewById(Resource.Id.textViewWeightPhiF);
			TextView tita = (TextView)_rootView4.FindViewById(Resource.Id.textViewTita);
			TextView weightTita = (TextView)_rootView4.FindViewById(Resource.Id.textViewWeightTita);
			TextView beta = (TextView)_rootView4.FindViewById(Resource.Id.textViewBeta);
			TextView weightBeta = (TextView)_rootView4.FindViewById(Resource.Id.textViewWeightBeta);
			TextView weightWT = (TextView)_rootView4.FindViewById(Resource.Id.textViewWeightWT);


			// Every flag defaults to an empty string. A key that was never written matches neither
			// "Yes" nor "No", so that label keeps whatever visibility the layout gives it.
			string inputlistDesingTheory = checkPrefsNum.GetString("DesignTheory", string.Empty);
			string inputlistHt = checkPrefsNum.GetString("InputListoHt", string.Empty);
			string inputlistBt = checkPrefsNum.GetString("InputListoBt", string.Empty);
			string inputlistBtNorma = checkPrefsNum.GetString("InputListoBt_Norma", string.Empty);
			string inputlistB2 = checkPrefsNum.GetString("InputListoB2", string.Empty);
			string inputlistB2Norma = checkPrefsNum.GetString("InputListoB2_Norma_m", string.Empty);
			string inputlistB2R = checkPrefsNum.GetString("InputListoB2R", string.Empty);
			string inputlistB2L = checkPrefsNum.GetString("InputListoB2L", string.Empty);
			string inputlistB6 = checkPrefsNum.GetString("InputListoB6", string.Empty);
			string inputlistHtt = checkPrefsNum.GetString("InputListoHtt", string.Empty);
			string inputlistHttNorma = checkPrefsNum.GetString("InputListoHtt_Norma", string.Empty);
			string inputlistHts = checkPrefsNum.GetString("InputListoHts", string.Empty);
			string inputlistPhi = checkPrefsNum.GetString("InputListoPhi", string.Empty);
			string inputlistPhiNorma = checkPrefsNum.GetString("InputListoPhi_Norma", string.Empty);
			string inputlistPhiF = checkPrefsNum.GetString("InputListoPhiF", string.Empty);
			string inputlistPhiFNorma = checkPrefsNum.GetString("InputListoPhiF_Norma", string.Empty);
			string inputlistTita = checkPrefsNum.GetString("InputListoTita", string.Empty);
			string inputlistTitaNorma = checkPrefsNum.GetString("InputListoTita_Norma", string.Empty);
			string inputlistBeta = checkPrefsNum.GetString("InputListoBeta", string.Empty);
			string inputlistBetaNorma = checkPrefsNum.GetString("InputListoBeta_Norma", string.Empty);
			string inputlistWT = checkPrefsNum.GetString("InputListoWT", string.Empty);



			// "Yes" hides a label. Only the weight labels and weightWT are also forced visible on
			// "No". Example: InputListoBt_Norma = "No" makes weightBt visible, which later blocks
			// the drawing.
			if (inputlistHt == "Yes") { ht.Visibility = ViewStates.Gone; }
			if (inputlistBt == "Yes") { bt.Visibility = ViewStates.Gone; }
			if (inputlistBtNorma == "Yes") { weightBt.Visibility = ViewStates.Gone; }
			if (inputlistBtNorma == "No") { weightBt.Visibility = ViewStates.Visible; }
			if (inputlistB2 == "Yes") { b2.Visibility = ViewStates.Gone; }
			if (inputlistB2Norma == "Yes") { weightB2.Visibility = ViewStates.Gone; }
			if (inputlistB2Norma == "No") { weightB2.Visibility = ViewStates.Visible; }
			if (inputlistB2R == "Yes") { b2r.Visibility = ViewStates.Gone; }
			if (inputlistB2L == "Yes") { b2l.Visibility = ViewStates.Gone; }
			if (inputlistB6 == "Yes") { b6.Visibility = ViewStates.Gone; }
			if (inputlistHtt == "Yes") { htt.Visibility = ViewStates.Gone; }
			if (inputlistHttNorma == "Yes") { weightHtt.Visibility = ViewStates.Gone; }
			if (inputlistHttNorma == "No") { weightHtt.Visibility = ViewStates.Visible; }
			if (inputlistHts == "Yes") { hts.Visibility = ViewStates.Gone; }
			if (inputlistTita == "Yes") { tita.Visibility = ViewStates.Gone; }
			if (inputlistTitaNorma == "Yes") { weightTita.Visibility = ViewStates.Gone; }
			if (inputlistTitaNorma == "No") { weightTita.Visibility = ViewStates.Visible; }
			if (inputlistPhi == "Yes") { phi.Visibility = ViewStates.Gone; }
			if (inputlistPhiNorma == "Yes") { weightPhi.Visibility = ViewStates.Gone; }
			if (inputlistPhiNorma == "No") { weightPhi.Visibility = ViewStates.Visible; }
			if (inputlistPhiF == "Yes") { phif.Visibility = ViewStates.Gone; }
			if (inputlistPhiFNorma == "Yes") { weightPhiF.Visibility = ViewStates.Gone; }
			if (inputlistPhiFNorma == "No") { weightPhiF.Visibility = ViewStates.Visible; }
			if (inputlistBeta == "Yes") { beta.Visibility = ViewStates.Gone; }
			if (inputlistBetaNorma == "Yes") { weightBeta.Visibility = ViewStates.Gone; }
			if (inputlistBetaNorma == "No") { weightBeta.Visibility = ViewStates.Visible; }
			if (inputlistWT == "Yes") { weightWT.Visibility = ViewStates.Gone; }
			if (inputlistWT == "No") { weightWT.Visibility = ViewStates.Visible; }



			#region IMAGE

			// Only "CoulombDesignTheory" and "RankineDesignTheory" reach these checks. Any other
			// value, including empty, leaves the canvas and noImage as the layout set them, with
			// no paint handler.
			if (inputlistDesingTheory != "" && inputlistDesingTheory == "CoulombDesignTheory")
			{
				// All twenty labels must be Gone before the drawing is shown. noImage and the
				// canvas are not part of the test.
				if (ht.Visibility == ViewStates.Gone && bt.Visibility == ViewStates.Gone && weightBt.Visibility == ViewStates.Gone && b2.Visibility == ViewStates.Gone && weightB2.Visibility == ViewStates.Gone && b2r.Visibility == ViewStates.Gone && b2l.Visibility == ViewStates.Gone && b6.Visibility == ViewStates.Gone && htt.Visibility == ViewStates.Gone && weightHtt.Visibility == ViewStates.Gone && hts.Visibility == ViewStates.Gone && phi.Visibility == ViewStates.Gone && weightPhi.Visibility == ViewStates.Gone && tita.Visibility == ViewStates.Gone && weightTita.Visibility == ViewStates.Gone && beta.Visibility == ViewStates.Gone && weightBeta.Visibility == ViewStates.Gone && weightWT.Visibility == ViewStates.Gone && phif.Visibility == ViewStates.Gone && weightPhiF.Visibility == ViewStates.Gone)
				{
					noImage.Visibility = ViewStates.Gone;
					canvasView.Visibility = ViewStates.Visible;
					// Subscribing here makes Skia call OnPaintSurface4 each time this canvas view
					// is invalidated or laid out. Each OnCreateView inflates a fresh view, so the
					// handler goes onto a new canvas each time.
					canvasView.PaintSurface += OnPaintSurface4;
				}


				// This test is not the exact opposite of the one above. A label set to Invisible
				// satisfies neither test, leaving the canvas and noImage as laid out.
				if (ht.Visibility == ViewStates.Visible || bt.Visibility == ViewStates.Visible || weightBt.Visibility == ViewStates.Visible || b2.Visibility == ViewStates.Visible || weightB2.Visibility == ViewStates.Visible || b2r.Visibility == ViewStates.Visible || b2l.Visibility == ViewStates.Visible || b6.Visibility == ViewStates.Visible || htt.Visibility == ViewStates.Visible || weightHtt.Visibility == ViewStates.Visible || hts.Visibility == ViewStates.Visible || phi.Visibility == ViewStates.Visible || weightPhi.Visibility == ViewStates.Visible || tita.Visibility == ViewStates.Visible || weightTita.Visibility == ViewStates.Visible || beta.Visibility == ViewStates.Visible || weightBeta.Visibility == ViewStates.Visible || weightWT.Visibility == ViewStates.Visible || phif.Visibility == ViewStates.Visible || weightPhiF.Visibility == ViewStates.Visible)
				{
					canvasView.Visibility = ViewStates.Gone;
					noImage.Visibility = ViewStates.Visible;
				}
			}


			// The checks are the same as in the Coulomb branch, with the labels in a different
			// order, so both theories behave alike.
			if (inputlistDesingTheory != "" && inputlistDesingTheory == "RankineDesignTheory")
			{
				if (ht.Visibility == ViewStates.Gone && bt.Visibility == ViewStates.Gone && weightBt.Visibility == ViewStates.Gone && b2.Visibility == ViewStates.Gone && weightB2.Visibility == ViewStates.Gone && b2r.Visibility == ViewStates.Gone && b2l.Visibility == ViewStates.Gone && b6.Visibility == ViewStates.Gone && htt.Visibility == ViewStates.Gone && weightHtt.Visibility == ViewStates.Gone && hts.Visibility == ViewStates.Gone && phi.Visibility == ViewStates.Gone && weightPhi.Visibility == ViewStates.Gone && tita.Visibility == ViewStates.Gone && phif.Visibility == ViewStates.Gone && weightPhiF.Visibility == ViewStates.Gone && weightTita.Visibility == ViewStates.Gone && beta.Visibility == ViewStates.Gone && weightBeta.Visibility == ViewStates.Gone && weightWT.Visibility == ViewStates.Gone)
				{
					noImage.Visibility = ViewStates.Gone;
					canvasView.Visibility = ViewStates.Visible;
					canvasView.PaintSurface += OnPaintSurface4;
				}


				if (ht.Visibility == ViewStates.Visible || bt.Visibility == ViewStates.Visible || weightBt.Visibility == ViewStates.Visible || b2.Visibility == ViewStates.Visible || weightB2.Visibility == ViewStates.Visible || b2r.Visibility == ViewStates.Visible || b2l.Visibility == ViewStates.Visible || b6.Visibility == ViewStates.Visible || htt.Visibility == ViewStates.Visible || weightHtt.Visibility == ViewStates.Visible || hts.Visibility == ViewStates.Visible || phi.Visibility == ViewStates.Visible || weightPhi.Visibility == ViewStates.Visible || tita.Visibility == ViewStates.Visible || phif.Visibility == ViewStates.Visible || weightPhiF.Visibility == ViewStates.Visible || weightTita.Visibility == ViewStates.Visible || beta.Visibility == ViewStates.Visible || weightBeta.Visibility == ViewStates.Visible || weightWT.Visibility == ViewStates.Visible)
				{
					canvasView.Visibility = ViewStates.Gone;
					noImage.Visibility = ViewStates.Visible;
				}
			}

			#endregion IMAGE



			return _rootView4;
		}


		/// <summary>
		/// Runs on every paint pass of the canvas. It reads the preferences afresh, so the sketch
		/// follows the latest saved values whenever the view repaints.
		/// </summary>
		void OnPaintSurface4(object sender, SKPaintSurfaceEventArgs e)
		{

			ISharedPreferences checkPrefsNum = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
			ISharedPreferences preImages = global::Android.App.Application.Context.GetSharedPreferences("2D", FileCreationMode.Private);
			ISharedPreferences prefUnits = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

			// Clears the contours left from the previous pass. Without this, the shapes would pile
			// up and be redrawn on top of themselves on each paint.
			fusteIzq.Reset();
			fusteDer.Reset();
			soilSlope.Reset();
			WTText.Reset();



			// When the units value is none of "SI", "Metric" or "US", neither branch runs and the
			// canvas is left neither cleared nor drawn.
			string myUnits = prefUnits.GetString("UnitsSet", string.Empty);
			// Quantities are stored as text and parsed with the thread culture that OnCreateView
			// set.
			stringHt = checkPrefsNum.GetString("cantidadHt", string.Empty);
			stringBt = checkPrefsNum.GetString("cantidadBt", string.Empty);
			stringB2 = checkPrefsNum.GetString("cantidadB2", string.Empty);
			stringB6 = checkPrefsNum.GetString("cantidadB6", string.Empty);
			stringHtt = checkPrefsNum.GetString("cantidadHtt", string.Empty);
			stringTita = checkPrefsNum.GetString("cantidadTita", string.Empty);
			stringB2R = checkPrefsNum.GetString("cantidadB2R", string.Empty);
			stringB2L = checkPrefsNum.GetString("cantidadB2L", string.Empty);
			stringBeta = checkPrefsNum.GetString("cantidadBeta", string.Empty);
			stringHts = checkPrefsNum.GetString("cantidadHts", string.Empty);
			stringWT = checkPrefsNum.GetString("cantidadWT", string.Empty);


			// 2D Loader
			string Scale = preImages.GetString("Scale", string.Empty);
			// Scale2DX and Scale2DY are not in the emptiness check below. Only the US branch reads
			// them.
			string Scale2DX = preImages.GetString("Scale2DX", string.Empty);
			string Scale2DY = preImages.GetString("Scale2DY", string.Empty);


			// All eleven quantities and Scale must be non-empty. The check only tests for
			// emptiness, so the text must still be numeric for float.Parse to succeed.
			if (stringHt != string.Empty && stringBt != string.Empty && Scale != "" && stringB2 != string.Empty && stringB6 != string.Empty && stringHtt != string.Empty && stringTita != string.Empty && stringB2R != string.Empty && stringB2L != string.Empty && stringBeta != string.Empty && stringHts != string.Empty && stringWT != string.Empty)
			{

				#region METRIC

				if (myUnits == "SI" || myUnits == "Metric")
				{
					float scale = float.Parse(Scale);
					float Ht = float.Parse(stringHt);
					float Bt = float.Parse(stringBt);
					float B2 = float.Parse(stringB2);
					float B6 = float.Parse(stringB6);
					float Htt = float.Parse(stringHtt);
					float Tita = float.Parse(stringTita);
					float B2R = float.Parse(stringB2R);
					float B2L = float.Parse(stringB2L);
					float Beta = float.Parse(stringBeta);
					float Hts = float.Parse(stringHts);
					float WT = float.Parse(stringWT);


					var surface = e.Surface;
					var canvas = surface.Canvas;
					// Clearing first gives each pass a fresh background, because Skia surfaces
					// keep earlier pixels.
					canvas.Clear(SKColor.Parse("E8E9E9"));

					var info = e.Info;
					var width = info.Width;
					var height = info.Height;
					// Translate runs before Scale, so the offset is in pixels and every later
					// coordinate is multiplied by scale. Width and height are ints, so the halving
					// and fifth use integer division. Example: 1080x1920 puts the origin at (540,
					// 384). With scale 20, the point (2, 5) lands at pixel (580, 484). Y grows
					// downward, so y = 0 is the top of the stem and y = Ht is the top of the
					// footing.
					canvas.Translate(width / 2, height / 5);
					canvas.Scale(scale, scale);

					//Dibujo del muro

					if (Beta > 0f)
					{
						// Dividing by 57.2958 (about 180/π) turns Beta from degrees to radians for
						// Tan. Example: Beta = 20 gives tan ≈ 0.364, rounded to "0.36", so Beta1f
						// = 10.8.
						double TanBeta = Convert.ToDouble(Java.Lang.Math.Tan(Beta / 57.2958f));
						// The tangent is rounded to two decimals through a string and parsed back.
						// With "0.##" a value below 0.005 formats as "0", so a very small positive
						// Beta gives a flat slope.
						string TanBetaString = TanBeta.ToString("0.##");
						float Beta1f = 30f * float.Parse(TanBetaString);
						// The triangle starts at the stem's back face, x = Bt/2 - B6 - B2R, runs
						// along y = 0 to x = 30, and rises to -Beta1f, which is upward on screen.
						// Example: Bt = 4, B6 = 0.5, B2R = 0.3 gives a start at x = 1.2.
						soilSlope.MoveTo(Bt / 2 - B6 - B2R, 0);
						soilSlope.LineTo(30f, 0);
						soilSlope.LineTo(30f, -Beta1f);
						soilSlope.LineTo(Bt / 2 - B6 - B2R, 0);
						soilSlope.Close();
						canvas.DrawPath(soilSlope, prushSoil);
					}

					if (Beta <= 0f)
					{
						// With a zero rise the triangle collapses to a line of zero area, so for
						// Beta ≤ 0 no slope is visible.
						float make0 = 0f;
						soilSlope.MoveTo(Bt / 2 - B6 - B2R, 0);
						soilSlope.LineTo(30f, 0);
						soilSlope.LineTo(30f, -make0);
						soilSlope.LineTo(Bt / 2 - B6 - B2R, 0);
						soilSlope.Close();
						canvas.DrawPath(soilSlope, prushSoil);
					}



					// DrawRect takes x, y, width and height here. This rectangle spans x from -30
					// to 30 and runs 60 units down from depth Ht - Hts. Example: Ht = 5, Hts = 1.5
					// puts its top at 3.5.
					canvas.DrawRect(-30f, Ht - Hts, 60f, +60f, prushSoilF);
					canvas.DrawRect(0f, Ht + Htt, -60f, +60f, prushSoilF);


					// The backfill block runs from the back face to x = 30 and down to the bottom
					// of the footing, Ht + Htt. Later draws cover earlier ones, so the gray wall
					// shapes that follow sit on top of this soil.
					canvas.DrawRect(Bt / 2 - B6 - B2R, 0, 30f, +Ht + Htt, prushSoil);
					// WT is a y coordinate, so WT > Ht means the water line lies below the top of
					// the footing. In that case the line is drawn on both sides of the stem's
					// front face. Otherwise it is drawn only toward the backfill side.
					if (WT > Ht)
					{
						// water line
						WTText.MoveTo(Bt / 2 - B6 - B2R - B2, WT);
						WTText.LineTo(30f, WT);
						canvas.DrawPath(WTText, prushBlue);
						WTText.MoveTo(Bt / 2 - B6 - B2R - B2, WT);
						WTText.LineTo(-30f, WT);
						canvas.DrawPath(WTText, prushBlue);
					}

					if (WT <= Ht)
					{
						// water line
						WTText.MoveTo(Bt / 2 - B6 - B2R - B2, WT);
						WTText.LineTo(30f, WT);
						canvas.DrawPath(WTText, prushBlue);
					}


					// The footing spans x from -Bt/2 to Bt/2 and y from Ht to Ht + Htt. The stem
					// is B2 wide and ends at the back face. Example: Bt = 4, B6 = 0.5, B2R = 0.3,
					// B2 = 0.4 gives a stem from x = 0.8 to 1.2.
					canvas.DrawRect(-Bt / 2, Ht, Bt, +Htt, prushGray);
					canvas.DrawRect(Bt / 2 - B6 - B2R - B2, 0, B2, +Ht, prushGray);

					// The front triangle has its base on the footing, from B2L in front of the
					// stem to the stem's front face, and its apex at the top of that face. With
					// B2L = 0 it has no area.
					fusteIzq.MoveTo(Bt / 2 - B6 - B2R - B2 - B2L, Ht);
					fusteIzq.LineTo(Bt / 2 - B6 - B2R - B2, 0);
					fusteIzq.LineTo(Bt / 2 - B6 - B2R - B2, Ht);
					fusteIzq.LineTo(Bt / 2 - B6 - B2R - B2 - B2L, Ht);
					fusteIzq.Close();
					canvas.DrawPath(fusteIzq, prushGray);

					// The expression "- B2R + B2R" cancels, so the base of the back triangle runs
					// from the back face to Bt/2 - B6. This leaves B6 of footing beyond it.
					// Example: Bt/2 = 2, B6 = 0.5 ends the triangle at x = 1.5.
					fusteDer.MoveTo(Bt / 2 - B6 - B2R + B2R, Ht);
					fusteDer.LineTo(Bt / 2 - B6 - B2R, 0);
					fusteDer.LineTo(Bt / 2 - B6 - B2R, Ht);
					fusteDer.LineTo(Bt / 2 - B6 - B2R + B2R, Ht);
					fusteDer.Close();
					canvas.DrawPath(fusteDer, prushGray);

					canvas.DrawRect(-Bt / 2 + 0f, Ht + Htt, 0f, 0f, prushGray);

				}
				#endregion METRIC


				#region US

				// The US branch has the same geometry as the metric branch, with per-axis scaling
				// and a few shapes drawn differently, as noted below.
				if (myUnits == "US")
				{
					float generalScale = float.Parse(Scale);
					// These are parsed without having been checked for empty, unlike the
					// quantities in the guard above.
					float Scale2X = float.Parse(Scale2DX);
					float Scale2Y = float.Parse(Scale2DY);
					float Ht = float.Parse(stringHt);
					float Bt = float.Parse(stringBt);
					float B2 = float.Parse(stringB2);
					float B6 = float.Parse(stringB6);
					float Htt = float.Parse(stringHtt);
					float Tita = float.Parse(stringTita);
					float B2R = float.Parse(stringB2R);
					float B2L = float.Parse(stringB2L);
					float Beta = float.Parse(stringBeta);
					float Hts = float.Parse(stringHts);
					float WT = float.Parse(stringWT);


					var surface = e.Surface;
					var canvas = surface.Canvas;
					canvas.Clear(SKColor.Parse("E8E9E9"));

					var info = e.Info;
					var width = info.Width;
					var height = info.Height;

					canvas.Translate(width / 2, height / 5);
					// The US path scales x and y separately, using the general scale times
					// Scale2DX and Scale2DY, which the Ht dialog writes with a height in feet.
					canvas.Scale(Scale2X * generalScale, Scale2Y * generalScale);

					//Dibujo del muro
					if (Beta > 0f)
					{
						double TanBeta = Convert.ToDouble(Java.Lang.Math.Tan(Beta / 57.2958f));
						string TanBetaString = TanBeta.ToString("0.##");
						float Beta1f = 30f * float.Parse(TanBetaString);
						soilSlope.MoveTo(Bt / 2 - B6 - B2R, 0);
						soilSlope.LineTo(30f, 0);
						soilSlope.LineTo(30f, -Beta1f);
						soilSlope.LineTo(Bt / 2 - B6 - B2R, 0);
						soilSlope.Close();
						canvas.DrawPath(soilSlope, prushSoil);
					}

					if (Beta <= 0f)
					{
						float make0 = 0f;
						soilSlope.MoveTo(Bt / 2 - B6 - B2R, 0);
						soilSlope.LineTo(30f, 0);
						soilSlope.LineTo(30f, -make0);
						soilSlope.LineTo(Bt / 2 - B6 - B2R, 0);
						soilSlope.Close();
						canvas.DrawPath(soilSlope, prushSoil);
					}


					// Unlike the metric branch, the deep rectangle here uses prushSoil, the
					// backfill block is a fixed 30 units deep, and there is no block under the
					// footing's left side.
					canvas.DrawRect(-30f, Ht - Hts, 60f, +60f, prushSoil);
					canvas.DrawRect(Bt / 2 - B6 - B2R, 0, 30f, +30f, prushSoil);

					// water line
					WTText.MoveTo(Bt / 2 - B6 - B2R - B2, WT);
					WTText.LineTo(30f, WT);
					canvas.DrawPath(WTText, prushBlue);

					canvas.DrawRect(-Bt / 2, Ht, Bt, +Htt, prushGray);
					canvas.DrawRect(Bt / 2 - B6 - B2R - B2, 0, B2, +Ht, prushGray);

					fusteIzq.MoveTo(Bt / 2 - B6 - B2R - B2 - B2L, Ht);
					fusteIzq.LineTo(Bt / 2 - B6 - B2R - B2, 0);
					fusteIzq.LineTo(Bt / 2 - B6 - B2R - B2, Ht);
					fusteIzq.LineTo(Bt / 2 - B6 - B2R - B2 - B2L, Ht);
					fusteIzq.Close();
					canvas.DrawPath(fusteIzq, prushGray);

					fusteDer.MoveTo(Bt / 2 - B6 - B2R + B2R, Ht);
					fusteDer.LineTo(Bt / 2 - B6 - B2R, 0);
					fusteDer.LineTo(Bt / 2 - B6 - B2R, Ht);
					fusteDer.LineTo(Bt / 2 - B6 - B2R + B2R, Ht);
					fusteDer.Close();
					canvas.DrawPath(fusteDer, prushGray);

					canvas.DrawRect(-Bt / 2 + 0f, Ht + Htt, 0f, 0f, prushGray);
				}
				#endregion US

			}
			// The message appears only when all ten listed quantities are empty (WT is not among
			// them). A partly filled set therefore shows neither a drawing nor a message. The
			// toast repeats on every paint pass while the condition holds.
			if (stringHt == "" && stringBt == "" && stringB2 == "" && stringB6 == "" && stringHtt == "" && stringTita == "" && stringB2R == "" && stringB2L == "" && stringBeta == "" && stringHts == "")
			{
				Android.Widget.Toast.MakeText(Activity, Resource.String.noImage, ToastLength.Long).Show();
			}
		}



		private void OnTwinkle(View v)
		{
			// The alpha runs from 0 to 1 over 400 ms after a 20 ms delay. It then reverses and
			// repeats without end, so the view keeps blinking until its animation is cleared.
			Android.Views.Animations.Animation anim = new Android.Views.Animations.AlphaAnimation(0.0f, 1.0f);
			anim.Duration = 400;
			anim.StartOffset = 20;
			anim.RepeatMode = Android.Views.Animations.RepeatMode.Reverse;
			anim.RepeatCount = Android.Views.Animations.Animation.Infinite;

			v.StartAnimation(anim);
		}


	}
}
