/*
 * Runs four stability checks on figures that other screens have saved as strings in the
 * "Quantities" shared preferences: sliding, overturning moment, base pressure and eccentricity.
 * OnCreateView sets the thread culture to use a '.' decimal separator and inflates the layout
 * once. It caches every result view in fields and wires five headers that show or hide their
 * detail panels. Fragment07Clculations reads the unit set and the design theory, then runs one of
 * six nearly identical blocks (US, SI or Metric, each with Coulomb or Rankine). That block writes
 * values and pass/fail markers to the cached views and saves four results back to "Quantities".
 * The calculation runs when the view is first built and again on every OnResume, so the field
 * lookups in OnCreateView must come first.
 */
using System;
using System.Globalization;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Views.Animations;
using Android.Support.V4.App;
using Android.Support.Design;
using Android.Text;
using Android.Graphics;



namespace LorreNo.FragmentsGeo
{
	public class Geo05Frg08 : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// Root view inflated on the first OnCreateView call and kept afterwards. While it is
		/// non-null, later OnCreateView calls skip inflation, view lookups and listener wiring, and
		/// return this same instance. Nothing in this class sets it back to null.
		/// </summary>
		View _rootView8;


		double dblVariable;
		public readonly Context myContext;

		/// <summary>
		/// Result views for the sliding group. textPmas and textPmenos receive the resisting and
		/// driving horizontal sums (dblSH1Mmas and dblSH1Mmenos), and textPratio1 receives their
		/// quotient. textFSSlipping2 echoes the required factor, and textFSSlipping1 and
		/// textFailedSlipping carry the passed or failed word.
		/// </summary>
		private TextView textPmas;
		private TextView textPmenos;
		private TextView textPratio1;
		private TextView textFSSlipping1;
		private TextView textFSSlipping2;
		private TextView textFailedSlipping;

		/// <summary>
		/// Result views for the moment group. textMmas gets dblSH1Pmas (M1–M9 plus R6–R9),
		/// textMmenos gets dblSH1Pmenos (R1–R5), and textMratio1 gets their quotient. textSigmaS
		/// and textSigmaS_ sit in the pressure panels and show the stored allowable value beside
		/// each pressure check.
		/// </summary>
		private TextView textMmas;
		private TextView textSigmaS;
		private TextView textSigmaS_;
		private TextView textMmenos;
		private TextView textMratio1;
		private TextView textFSOverturning1;
		private TextView textFSOverturning2;
		private TextView textFailedOverturning;

		/// <summary>
		/// Views for the linear base-pressure check. textSigmaMax and textSigmaMin show the two
		/// edge pressures from V/B·(1 ± 6e/B). The verdict uses only the absolute value of the
		/// larger of the two, times the bearing factor.
		/// </summary>
		private TextView textSigmaMax;
		private TextView textSigmaMin;
		private TextView textFSBasePressure1;
		private TextView textFailedBasePressure;

		/// <summary>
		/// Relation words placed between each computed ratio and its required factor. They are
		/// picked from string resources (greaterthan, smallerthan and their Overturning variants)
		/// by the comparisons in Fragment07Clculations.
		/// </summary>
		private TextView textPcomparisonSlipping;
		private TextView textMcomparisonOverturning;

		/// <summary>
		/// Views for the second pressure check, which uses the uniform pressure V/(B − 2e) instead
		/// of the linear edge values. Every field of this group ends in an underscore, as do the
		/// matching resource ids.
		/// </summary>
		private TextView textSigmaMax_;
		private TextView textSigmaMin_;
		private TextView textFSBasePressure1_;
		private TextView textFailedBasePressure_;

		/// <summary>
		/// Relation text and echoed bearing factor for the uniform-pressure check. The unsuffixed
		/// pair declared next plays the same role for the linear check.
		/// </summary>
		private TextView textcomparisonBasePressure_;
		private TextView textFSBearing2_;

		/// <summary>
		/// Relation text and echoed bearing factor for the linear check. They are filled from
		/// dblSH1MS21 and FS_Bearing in whichever computing block runs.
		/// </summary>
		private TextView textcomparisonBasePressure;
		private TextView textFSBearing2;


		/// <summary>
		/// Eccentricity group. texteMax shows B/3, texteActual shows the computed e, and texteLimit
		/// and textFailedEccentricity show the verdict of comparing the two.
		/// </summary>
		private TextView textPcomparisonEccentricity;
		private TextView texteLimit;
		private TextView textFailedEccentricity;

		/// <summary>
		/// Unit labels beside the numbers. They are rewritten on every pass whose unit set is "US",
		/// "SI" or "Metric", even when the numeric block is skipped because of missing input.
		/// </summary>
		private TextView textUnitPmas;
		private TextView textEccentricityExpand;
		private TextView texteMax;
		private TextView texteActual;

		/// <summary>
		/// Remaining unit labels. Their text comes from string resources chosen per unit set, so
		/// the layout's initial text shows only until the first pass with a known unit set.
		/// </summary>
		private TextView textUnitPmenos;
		private TextView textUnitMmas;
		private TextView textUnitMmenos;
		private TextView textUnitSigmaMax;
		private TextView textUnitSigmaMin;
		private TextView textUnitSigmaS;
		private TextView textUniteActual;
		private TextView textUniteMax;


		/// <summary>
		/// Expand/collapse label and unit labels for the uniform-pressure panel. The click handler
		/// on llBasePressure1_ switches the label between the expand and collapse strings.
		/// </summary>
		private TextView textBasePressureExpand_;
		private TextView textUnitSigmaMax_;
		private TextView textUnitSigmaMin_;
		private TextView textUnitSigmaS_;

		/// <summary>
		/// Expand/collapse labels for the sliding and moment panels. Only the click handlers change
		/// their text, so the first wording shown comes from the layout.
		/// </summary>
		private TextView textSlippingExpand;
		private TextView textOverturningExpand;

		private TextView textBasePressureExpand;



		/// <summary>
		/// Status images beside each group header. A pass sets GreenIndicator and a fail sets
		/// RedIndicator. When a sliding, moment or pressure comparison ties exactly or involves
		/// NaN, neither branch runs and the previous image stays.
		/// </summary>
		private ImageView imgWarnSlipping;
		private ImageView imgWarnOverturning;
		private ImageView imgWarnBasePressure;
		private ImageView imgWarnBasePressure_;
		private ImageView imgWarneLimit;


		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

		}

		/// <summary>
		/// Recalculates every time the fragment resumes, so values saved into "Quantities" while it
		/// was paused appear without rebuilding the view.
		/// </summary>
		public override void OnResume()
		{
			base.OnResume();

			// Obtain the shared Preferences, saved in the Settings File
			ISharedPreferences prefsQ = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
			ISharedPreferences prefsUnits = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

			// Needs the view fields assigned by OnCreateView. The fragment lifecycle runs
			// OnCreateView before OnResume, so they are already in place here.
			Fragment07Clculations();
		}

		public override void OnPause()
		{
			base.OnPause();
		}

		/// <summary>
		/// Builds the view on first use and runs the first calculation pass. Later calls only
		/// return the cached view.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			CultureInfo culInfo = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			culInfo.NumberFormat.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = culInfo;

			// Inflation, lookups and handler wiring happen only on the first call. Because the
			// view is cached, the click handlers are attached once.
			if (_rootView8 == null)
			{
				// Obtain the shared Preferences, saved in the Settings File
				ISharedPreferences prefsUnits = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
				ISharedPreferences prefsQ = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
				// Inflate the Layout of the Fragment
				_rootView8 = inflater.Inflate(Resource.Layout.Geo05Frg08, container, false);

				// Each collapsible group has a header layout (suffix 1) that takes the click and a
				// detail layout (suffix 2) that is shown or hidden. Both are locals captured by
				// the lambdas further down, not fields.
				LinearLayout llSlipping1 = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisSlippingWall1);
				LinearLayout llSlipping2 = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisSlippingWall2);
				textSlippingExpand = (TextView)_rootView8.FindViewById(Resource.Id.textAnaysisSlippingWallExpand);
				textPcomparisonSlipping = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisSlippingWall8);
				imgWarnSlipping = (ImageView)_rootView8.FindViewById(Resource.Id.warnAnalysisSlippingWall);

				// The moment group's header, detail panel, label, relation text and status image,
				// looked up the same way as the sliding group.
				LinearLayout llOverturning1 = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisOverturningWall1);
				LinearLayout llOverturning2 = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisOverturningWall2);
				textOverturningExpand = (TextView)_rootView8.FindViewById(Resource.Id.textAnaysisOverturningWallExpand);
				textMcomparisonOverturning = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisOverturningWall13);
				imgWarnOverturning = (ImageView)_rootView8.FindViewById(Resource.Id.warnAnalysisOverturningWall);

				// The linear pressure group also looks up textSigmaS and its status image here,
				// before the other result views.
				LinearLayout llBasePressure1 = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisBasePressureWall1);
				LinearLayout llBasePressure2 = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisBasePressureWall2);
				textBasePressureExpand = (TextView)_rootView8.FindViewById(Resource.Id.textAnaysisBasePressureWallExpand);
				textcomparisonBasePressure = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall247);
				textSigmaS = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall242);
				imgWarnBasePressure = (ImageView)_rootView8.FindViewById(Resource.Id.warnAnalysisBasePressureWall);

				// The eccentricity group's header, panel, label, relation text and status image.
				// Its status field is imgWarneLimit.
				LinearLayout llEccentricity1 = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisEccentricityWall1);
				LinearLayout llEccentricity2 = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisEccentricityWall2);
				textEccentricityExpand = (TextView)_rootView8.FindViewById(Resource.Id.textAnaysisEccentricityWallExpand);
				textPcomparisonEccentricity = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisEccentricityWall186);
				imgWarneLimit = (ImageView)_rootView8.FindViewById(Resource.Id.warnAnalysisEccentricityWall);

				// The same lookups for the uniform-pressure group. The resource ids end in an
				// underscore to pair with the fields of the same suffix.
				LinearLayout llBasePressure1_ = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisBasePressureWall1_);
				LinearLayout llBasePressure2_ = (LinearLayout)_rootView8.FindViewById(Resource.Id.llAnalysisBasePressureWall2_);
				textBasePressureExpand_ = (TextView)_rootView8.FindViewById(Resource.Id.textAnaysisBasePressureWallExpand_);
				textcomparisonBasePressure_ = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall247_);
				textSigmaS_ = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall242_);
				imgWarnBasePressure_ = (ImageView)_rootView8.FindViewById(Resource.Id.warnAnalysisBasePressureWall_);

				// The casts assume a TextView exists under each id. FindViewById returns null for
				// an id missing from the inflated tree. That would show up later as a
				// NullReferenceException when Fragment07Clculations sets Text.
				textPmas = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisSlippingWall2);
				textPmenos = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisSlippingWall4);
				textPratio1 = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisSlippingWall6);
				textFSSlipping1 = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisSlippingWall1);
				textFSSlipping2 = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisSlippingWall7);
				textFailedSlipping = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisSlippingWall9);

				// Moment result views. textMmas and textMmenos are filled with the two moment
				// sums, not with the sliding forces.
				textMmas = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisOverturningWall2);

				textMmenos = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisOverturningWall4);
				textMratio1 = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisOverturningWall6);
				textFSOverturning1 = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisOverturningWall1);
				textFSOverturning2 = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisOverturningWall7);
				textFailedOverturning = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisOverturningWall14);

				// Linear pressure result views, with textFSBearing2 echoing the bearing factor and
				// textFailedBasePressure showing the verdict.
				textSigmaMax = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall2);
				textSigmaMin = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall4);
				textFSBasePressure1 = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall1);

				textFSBearing2 = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall243);
				textFailedBasePressure = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall246);

				// Uniform-pressure result views. Only the maximum and the factor views are looked
				// up for this group.
				textSigmaMax_ = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall2_);
				textFSBasePressure1_ = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall1_);

				textFSBearing2_ = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall243_);
				textFailedBasePressure_ = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisBasePressureWall246_);

				// Eccentricity numbers and verdict views. texteLimit receives the passed or failed
				// word, not the limit value.
				texteMax = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisEccentricityWall2);
				texteActual = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisEccentricityWall4);
				textFailedEccentricity = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisEccentricityWall184);
				texteLimit = (TextView)_rootView8.FindViewById(Resource.Id.textAnalysisEccentricityWall1);

				// Unit label views. The unit-set branches of Fragment07Clculations write only to
				// these, using resource strings such as lbf_ft, kNm or Tnm.
				textUnitPmas = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisSlippingWall2);
				textUnitPmenos = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisSlippingWall4);

				textUnitMmas = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisOverturningWall2);
				textUnitMmenos = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisOverturningWall4);

				textUnitSigmaMax = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisBasePressureWall2);
				textUnitSigmaMin = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisBasePressureWall4);
				textUnitSigmaS = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisBasePressureWall3);

				textUnitSigmaMax_ = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisBasePressureWall2_);
				textUnitSigmaS_ = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisBasePressureWall3_);

				textUniteActual = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisEccentricityWall4);
				textUniteMax = (TextView)_rootView8.FindViewById(Resource.Id.textUnitAnalysisEccentricityWall2);

				// First calculation pass. It runs only after every field above is assigned,
				// because it writes directly into those views.
				Fragment07Clculations();

				// Toggles the sliding detail panel based on its current visibility, with no stored
				// flag. Only Gone and Visible are handled, so a panel set to Invisible would
				// ignore the click. The label reads the collapse string while open and the expand
				// string while closed.
				llSlipping1.Click += (e, m) =>
				{
					if (llSlipping2.Visibility == Android.Views.ViewStates.Gone)
					{
						llSlipping2.Visibility = ViewStates.Visible;
						textSlippingExpand.Text = Resources.GetString(Resource.String.collapse);
					}
					else if (llSlipping2.Visibility == Android.Views.ViewStates.Visible)
					{
						llSlipping2.Visibility = ViewStates.Gone;
						textSlippingExpand.Text = Resources.GetString(Resource.String.expand);
					}
					return;
				};

				// The same toggle for the moment panel, keyed on llOverturning2's visibility and
				// updating textOverturningExpand.
				llOverturning1.Click += (e, m) =>
				{
					if (llOverturning2.Visibility == Android.Views.ViewStates.Gone)
					{
						llOverturning2.Visibility = ViewStates.Visible;
						textOverturningExpand.Text = Resources.GetString(Resource.String.collapse);
					}
					else if (llOverturning2.Visibility == Android.Views.ViewStates.Visible)
					{
						llOverturning2.Visibility = ViewStates.Gone;
						textOverturningExpand.Text = Resources.GetString(Resource.String.expand);
					}
					return;
				};

				// The same toggle for the linear pressure panel. It changes only
				// textBasePressureExpand, not the uniform-pressure label.
				llBasePressure1.Click += (e, m) =>
				{
					if (llBasePressure2.Visibility == Android.Views.ViewStates.Gone)
					{
						llBasePressure2.Visibility = ViewStates.Visible;
						textBasePressureExpand.Text = Resources.GetString(Resource.String.collapse);
					}
					else if (llBasePressure2.Visibility == Android.Views.ViewStates.Visible)
					{
						llBasePressure2.Visibility = ViewStates.Gone;
						textBasePressureExpand.Text = Resources.GetString(Resource.String.expand);
					}
					return;
				};

				// The same toggle for the uniform-pressure panel, using the underscore views so
				// the two pressure panels open and close independently.
				llBasePressure1_.Click += (e, m) =>
				{
					if (llBasePressure2_.Visibility == Android.Views.ViewStates.Gone)
					{
						llBasePressure2_.Visibility = ViewStates.Visible;
						textBasePressureExpand_.Text = Resources.GetString(Resource.String.collapse);
					}
					else if (llBasePressure2_.Visibility == Android.Views.ViewStates.Visible)
					{
						llBasePressure2_.Visibility = ViewStates.Gone;
						textBasePressureExpand_.Text = Resources.GetString(Resource.String.expand);
					}
					return;
				};

				// The same toggle for the eccentricity panel. Like the others, the handler uses
				// the fragment's Resources property to fetch the expand and collapse strings.
				llEccentricity1.Click += (e, m) =>
				{
					if (llEccentricity2.Visibility == Android.Views.ViewStates.Gone)
					{
						llEccentricity2.Visibility = ViewStates.Visible;
						textEccentricityExpand.Text = Resources.GetString(Resource.String.collapse);
					}
					else if (llEccentricity2.Visibility == Android.Views.ViewStates.Visible)
					{
						llEccentricity2.Visibility = ViewStates.Gone;
						textEccentricityExpand.Text = Resources.GetString(Resource.String.expand);
					}
					return;
				};



			}

			// Returns the cached root on every call. The inflate call passed false for
			// attachToRoot, so the container attaches the view itself.
			return _rootView8;
		}

		/// <summary>
		/// Reads every input as a string (string.Empty when a key is absent) and converts nothing
		/// until a full guard passes. The three unit-set branches exclude each other, and within
		/// each the two theory blocks exclude each other, so at most one computing block runs per
		/// call. An unknown unit set leaves every view untouched. A known unit set with an unknown
		/// theory or any empty input updates only the unit labels.
		/// </summary>
		private void Fragment07Clculations()
		{
			// Obtain the shared Preferences, saved in the Settings File
			ISharedPreferences prefsUnits = global::Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
			ISharedPreferences prefsQ = global::Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);

			// Compared below against "US", "SI" and "Metric". Any other value, including the empty
			// default, skips every branch.
			String strUnitsSet = prefsUnits.GetString("UnitsSet", string.Empty);
			// Chooses the angle in the R terms. "CoulombDesignTheory" uses 90 − Tita + Delta,
			// "RankineDesignTheory" uses Beta alone, and any other value runs neither block.
			String strDesignTheory = prefsQ.GetString("DesignTheory", string.Empty);
			String cantidadTita = prefsQ.GetString("cantidadTita", string.Empty);
			String cantidadBeta = prefsQ.GetString("cantidadBeta", string.Empty);
			String cantidadPhi = prefsQ.GetString("cantidadPhi", string.Empty);
			String cantidadPhiF = prefsQ.GetString("cantidadPhiF", string.Empty);
			String cantidadDelta = prefsQ.GetString("cantidadDelta", string.Empty);
			String cantidadBt = prefsQ.GetString("cantidadBt", string.Empty);
			String cantidadCohesionF = prefsQ.GetString("cantidadCohesionF", string.Empty);
			String cantidadGammaS = prefsQ.GetString("cantidadGammaS", string.Empty);
			String cantidadLoadsSurcharge = prefsQ.GetString("cantidadLoadsSurcharge", string.Empty);
			String cantidadLoadsSurchargeR = prefsQ.GetString("cantidadLoadsSurchargeR", string.Empty);
			String cantidadLoadsPoint = prefsQ.GetString("cantidadLoadsPoint", string.Empty);
			String cantidadloadsFFR = prefsQ.GetString("cantidadloadsFFR", string.Empty);
			String CollisionOption = prefsQ.GetString("CollisionOption", string.Empty);
			String EdgeOption = prefsQ.GetString("EdgeOption", string.Empty);

			String cantidadW1 = prefsQ.GetString("cantidadW1", string.Empty);
			String cantidadW2 = prefsQ.GetString("cantidadW2", string.Empty);
			String cantidadW3 = prefsQ.GetString("cantidadW3", string.Empty);
			String cantidadW4 = prefsQ.GetString("cantidadW4", string.Empty);
			String cantidadW5 = prefsQ.GetString("cantidadW5", string.Empty);
			String cantidadW6 = prefsQ.GetString("cantidadW6", string.Empty);
			String cantidadW7 = prefsQ.GetString("cantidadW7", string.Empty);
			String cantidadW8 = prefsQ.GetString("cantidadW8", string.Empty);
			String cantidadW9 = prefsQ.GetString("cantidadW9", string.Empty);

			// M1 to M9 enter the moment sum dblSH1Pmas exactly as stored, with no lever arm
			// applied in this method.
			String cantidadM1 = prefsQ.GetString("cantidadM1", string.Empty);
			String cantidadM2 = prefsQ.GetString("cantidadM2", string.Empty);
			String cantidadM3 = prefsQ.GetString("cantidadM3", string.Empty);
			String cantidadM4 = prefsQ.GetString("cantidadM4", string.Empty);
			String cantidadM5 = prefsQ.GetString("cantidadM5", string.Empty);
			String cantidadM6 = prefsQ.GetString("cantidadM6", string.Empty);
			String cantidadM7 = prefsQ.GetString("cantidadM7", string.Empty);
			String cantidadM8 = prefsQ.GetString("cantidadM8", string.Empty);
			String cantidadM9 = prefsQ.GetString("cantidadM9", string.Empty);

			String cantidadPp = prefsQ.GetString("cantidadPp", string.Empty);
			String cantidadPa = prefsQ.GetString("cantidadPa", string.Empty);
			String cantidadKa = prefsQ.GetString("cantidadKa", string.Empty);
			String cantidadKp = prefsQ.GetString("cantidadKp", string.Empty);

			// PaH and PaV are the horizontal and vertical parts used in the sums. PaH goes into
			// the driving sliding sum and PaV into the vertical total.
			String cantidadPaH = prefsQ.GetString("cantidadPaH", string.Empty);
			String cantidadPaV = prefsQ.GetString("cantidadPaV", string.Empty);

			String cantidadP_surchargeH = prefsQ.GetString("cantidadP_surchargeH", string.Empty);
			String cantidadP_surchargeV = prefsQ.GetString("cantidadP_surchargeV", string.Empty);

			String cantidadWTotal = prefsQ.GetString("cantidadWTotal", string.Empty);

			String cantidadVehH = prefsQ.GetString("cantidadVehH", string.Empty);
			String cantidadVehV = prefsQ.GetString("cantidadVehV", string.Empty);

			String cantidadPc = prefsQ.GetString("cantidadPc", string.Empty);
			String cantidadHp = prefsQ.GetString("cantidadHp", string.Empty);
			String cantidadHa = prefsQ.GetString("cantidadHa", string.Empty);
			String cantidadFS_Overtuning = prefsQ.GetString("cantidadFS_Overtuning", string.Empty);
			String cantidadFS_Bearing = prefsQ.GetString("cantidadFS_Bearing", string.Empty);
			String cantidadFS_Slipping = prefsQ.GetString("cantidadFS_Slipping", string.Empty);
			// Allowable base pressure. It is compared with each computed pressure times FS_Bearing
			// and is shown unchanged in textSigmaS and textSigmaS_.
			String cantidadSigmaSRW = prefsQ.GetString("cantidadSigmaSRW", string.Empty);
			String cantidadHt = prefsQ.GetString("cantidadHt", string.Empty);
			String cantidadHtt = prefsQ.GetString("cantidadHtt", string.Empty);
			String cantidadB2R = prefsQ.GetString("cantidadB2R", string.Empty);
			String cantidadB2 = prefsQ.GetString("cantidadB2", string.Empty);
			String cantidadB6 = prefsQ.GetString("cantidadB6", string.Empty);
			String cantidadB2L = prefsQ.GetString("cantidadB2L", string.Empty);

			String cantidadWT_A = prefsQ.GetString("cantidadWT_A", string.Empty);
			String cantidadWT_A_H = prefsQ.GetString("cantidadWT_A_H", string.Empty);
			String cantidadWT_A_V = prefsQ.GetString("cantidadWT_A_V", string.Empty);
			String cantidadWT_P = prefsQ.GetString("cantidadWT_P", string.Empty);

			// Every guard below tests cantidadWT_A_H, so clearing it when any other required
			// value is missing makes all of them skip the calculation.
			if (cantidadKa == string.Empty || cantidadKp == string.Empty || cantidadWT_A_V == string.Empty || cantidadW1 == string.Empty || cantidadW2 == string.Empty || cantidadW3 == string.Empty || cantidadW4 == string.Empty || cantidadW5 == string.Empty || cantidadW6 == string.Empty || cantidadW7 == string.Empty || cantidadW8 == string.Empty || cantidadW9 == string.Empty || cantidadM1 == string.Empty || cantidadM2 == string.Empty || cantidadM3 == string.Empty || cantidadM4 == string.Empty || cantidadM5 == string.Empty || cantidadM6 == string.Empty || cantidadM7 == string.Empty || cantidadM8 == string.Empty || cantidadM9 == string.Empty)
			{
				cantidadWT_A_H = string.Empty;
			}




			// In the US branch the labels are set before the guards, so units appear even when the
			// numbers are skipped.
			if (strUnitsSet == "US")
			{
				textUnitPmas.Text = Resources.GetString(Resource.String.lbf_ft);
				textUnitPmenos.Text = Resources.GetString(Resource.String.lbf_ft);

				textUnitMmas.Text = Resources.GetString(Resource.String.lbf_ft2);
				textUnitMmenos.Text = Resources.GetString(Resource.String.lbf_ft2);

				textUnitSigmaMax.Text = Resources.GetString(Resource.String.psf);
				textUnitSigmaMin.Text = Resources.GetString(Resource.String.psf);
				textUnitSigmaS.Text = Resources.GetString(Resource.String.psf);

				textUniteMax.Text = Resources.GetString(Resource.String.feet);
				textUniteActual.Text = Resources.GetString(Resource.String.feet);

				textUnitSigmaMax_.Text = Resources.GetString(Resource.String.psf);
				textUnitSigmaS_.Text = Resources.GetString(Resource.String.psf);

				if (cantidadPp != string.Empty && cantidadPa != string.Empty && cantidadSigmaSRW != string.Empty && cantidadBt != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_P != string.Empty && cantidadWT_A != string.Empty && cantidadHp != string.Empty && cantidadHa != string.Empty && cantidadLoadsSurcharge != string.Empty && cantidadLoadsSurchargeR != string.Empty && cantidadHt != string.Empty && cantidadHtt != string.Empty && cantidadB2 != string.Empty && cantidadB2R != string.Empty && cantidadTita != string.Empty && cantidadBeta != string.Empty && cantidadPhi != string.Empty && cantidadPhiF != string.Empty && cantidadDelta != string.Empty && cantidadCohesionF != string.Empty && cantidadGammaS != string.Empty && cantidadB6 != string.Empty && cantidadB2L != string.Empty && cantidadWTotal != string.Empty && cantidadPc != string.Empty && cantidadP_surchargeH != string.Empty && cantidadP_surchargeV != string.Empty && cantidadVehH != string.Empty && cantidadVehV != string.Empty && cantidadPaH != string.Empty && cantidadPaV != string.Empty && cantidadFS_Overtuning != string.Empty && cantidadFS_Slipping != string.Empty && cantidadFS_Bearing != string.Empty && strDesignTheory == "CoulombDesignTheory")
				{
					// Parsing uses the thread culture that OnCreateView set to a '.' decimal
					// separator. This is the same culture used when the four results are written
					// back further down.
					Double dblFS_Overtuning = System.Convert.ToDouble(cantidadFS_Overtuning);
					Double dblFS_Slipping = System.Convert.ToDouble(cantidadFS_Slipping);
					Double dblFS_Bearing = System.Convert.ToDouble(cantidadFS_Bearing);
					Double dblTita = System.Convert.ToDouble(cantidadTita);
					Double dblDelta = System.Convert.ToDouble(cantidadDelta);
					Double dblBeta = System.Convert.ToDouble(cantidadBeta);
					Double dblPhiF = System.Convert.ToDouble(cantidadPhiF);
					Double dblB = System.Convert.ToDouble(cantidadBt);
					Double dblcohesion = System.Convert.ToDouble(cantidadCohesionF);
					Double dblKa = System.Convert.ToDouble(cantidadKa);
					Double dblKp = System.Convert.ToDouble(cantidadKp);
					Double dblHp = System.Convert.ToDouble(cantidadHp);
					Double dblHa = System.Convert.ToDouble(cantidadHa);
					Double dblPp = System.Convert.ToDouble(cantidadPp);
					Double dblPa = System.Convert.ToDouble(cantidadPa);
					Double dblPaV = System.Convert.ToDouble(cantidadPaV);
					Double dblPaH = System.Convert.ToDouble(cantidadPaH);
					Double dblqs = System.Convert.ToDouble(cantidadP_surchargeH);
					Double dblqs_ = System.Convert.ToDouble(cantidadP_surchargeV);
					Double dblLoadsSurcharge = System.Convert.ToDouble(cantidadLoadsSurcharge);
					Double dblLoadsSurchargeR = System.Convert.ToDouble(cantidadLoadsSurchargeR);
					Double dblWTotal = System.Convert.ToDouble(cantidadWTotal);
					Double dblVehH = System.Convert.ToDouble(cantidadVehH);
					Double dblVehV = System.Convert.ToDouble(cantidadVehV);
					Double dblPc = System.Convert.ToDouble(cantidadPc);
					Double dblWT_A = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P = System.Convert.ToDouble(cantidadWT_P);
					// WT_A_H parses safely here because the guard has already required it to be
					// non-empty.
					Double dblWT_A_H = System.Convert.ToDouble(cantidadWT_A_H);
					Double dblWT_A_V = System.Convert.ToDouble(cantidadWT_A_V);
					Double dblSigmaS = System.Convert.ToDouble(cantidadSigmaSRW);
					Double dblgammaD = System.Convert.ToDouble(cantidadGammaS);
					Double dblYt = System.Convert.ToDouble(cantidadHt);
					Double dblYtt = System.Convert.ToDouble(cantidadHtt);
					Double dblb2 = System.Convert.ToDouble(cantidadB2);
					Double dblb2R = System.Convert.ToDouble(cantidadB2R);
					Double dblb2L = System.Convert.ToDouble(cantidadB2L);
					Double dblb6 = System.Convert.ToDouble(cantidadB6);
					Double dblWT_A_Vv = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P_V = System.Convert.ToDouble(cantidadWT_P);
					Double dblW1Rw2 = System.Convert.ToDouble(cantidadW1);
					Double dblW2Rw2 = System.Convert.ToDouble(cantidadW2);
					Double dblW3Rw2 = System.Convert.ToDouble(cantidadW3);
					Double dblW4Rw2 = System.Convert.ToDouble(cantidadW4);
					Double dblW5Rw2 = System.Convert.ToDouble(cantidadW5);
					Double dblW6Rw2 = System.Convert.ToDouble(cantidadW6);
					Double dblW7Rw2 = System.Convert.ToDouble(cantidadW7);
					Double dblW8Rw2 = System.Convert.ToDouble(cantidadW8);
					Double dblW9Rw2 = System.Convert.ToDouble(cantidadW9);
					Double dblM1Rw2 = System.Convert.ToDouble(cantidadM1);
					Double dblM2Rw2 = System.Convert.ToDouble(cantidadM2);
					Double dblM3Rw2 = System.Convert.ToDouble(cantidadM3);
					Double dblM4Rw2 = System.Convert.ToDouble(cantidadM4);
					Double dblM5Rw2 = System.Convert.ToDouble(cantidadM5);
					Double dblM6Rw2 = System.Convert.ToDouble(cantidadM6);
					Double dblM7Rw2 = System.Convert.ToDouble(cantidadM7);
					Double dblM8Rw2 = System.Convert.ToDouble(cantidadM8);
					Double dblM9Rw2 = System.Convert.ToDouble(cantidadM9);
					// Angles are stored in degrees and divided by 57.2958 (degrees per radian) for
					// Math.Cos and Math.Sin. R1 is the surcharge term LoadsSurcharge·Ka·Ha times
					// the cosine, with arm b2 − (b6 + b2R − LoadsSurchargeR)/2. Example: Tita 90
					// and Delta 20 give 20°, so the cosine is about 0.9397 and the sine about
					// 0.3420.
					double dblR1 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * (dblLoadsSurcharge * dblKa * dblHa * Math.Cos((90 - dblTita + dblDelta) / 57.2958));
					// R2 is 0.5·Ka·Ha²·gammaD times the cosine, with arm (Yt + Ytt)/3. Example: Ka
					// 0.3, Ha 4, gammaD 18 and Yt + Ytt 4.5 give 0.5·0.3·16·18 = 43.2, times 1.5 =
					// 64.8 before the cosine.
					double dblR2 = (dblYt + dblYtt) / 3 * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Cos((90 - dblTita + dblDelta) / 57.2958);
					// R3 multiplies Pc by (2.67 + Yt + Ytt) in both US blocks. The SI and Metric
					// blocks use 0.68 instead, which together with the pressure scale is the only
					// difference between the unit sets.
					double dblR3 = (2.67 + (dblYt + dblYtt)) * dblPc;
					// R4 and R5 apply the horizontal loads WT_A_H and VehH at their own arms.
					// WT_A_H is non-empty here because a missing companion value would have
					// cleared it before the guard.
					double dblR4 = (dblb6 + dblb2R) / 2 * dblWT_A_H;
					double dblR5 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * dblVehH;
					// R6 uses the sine where R1 used the cosine, with arm (Yt + Ytt)/2. R6 to R9
					// are added to the M1–M9 total rather than to the overturning side.
					double dblR6 = (dblYt + dblYtt) / 2 * (dblLoadsSurcharge * dblKa * dblHa * Math.Sin((90 - dblTita + dblDelta) / 57.2958));
					double dblR7 = (dblYt + dblYtt) / 2 * dblVehV;
					// R8 uses the full base width B as its arm. R6, R7 and R9 use (Yt + Ytt)/2.
					double dblR8 = dblB * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Sin((90 - dblTita + dblDelta) / 57.2958);
					double dblR9 = (dblYt + dblYtt) / 2 * dblWT_A_V;

					// Resisting side of the moment check. It is shown in textMmas, and its
					// quotient with dblSH1Pmenos is compared with FS_Overtuning.
					double dblSH1Pmas = dblM1Rw2 + dblM2Rw2 + dblM3Rw2 + dblM4Rw2 + dblM5Rw2 + dblM6Rw2 + dblM7Rw2 + dblM8Rw2 + dblM9Rw2 + dblR6 + dblR7 + dblR8 + dblR9;
					double dblSH1Pmenos = dblR1 + dblR2 + dblR5 + dblR4 + dblR3;
					// Sliding resistance is the vertical sum times tan(0.6667·PhiF), plus
					// 0.6667·B·cohesion, plus Pp and WT_P. Example: a vertical sum of 200 and PhiF
					// 30 give tan(20°) ≈ 0.364, so 72.8. With B 3, cohesion 10, Pp 15 and WT_P 0,
					// the total is 72.8 + 20.0 + 15 = 107.8.
					double dblSH1Mmas = (dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V) * Math.Tan(0.6667 * dblPhiF / 57.2958) + 0.6667 * dblB * dblcohesion + dblPp + dblWT_P;
					// Driving horizontal sum, also saved as cantidadPaTotal. Continuing the
					// example, PaH 40, VehH 5, qs 3, WT_A_H 0 and Pc 2 give 50, so the sliding
					// ratio is 107.8 / 50 = 2.156.
					double dblSH1Mmenos = dblPaH + dblVehH + dblqs + dblWT_A_H + dblPc;

					// Double division does not throw. A zero driving sum gives Infinity for
					// positive resistance, or NaN when both sums are zero.
					double dblPCuarenta = dblSH1Mmas / dblSH1Mmenos;
					double dblSH1MS1Pmas = dblSH1Pmas;
					double dblSH1MS1Mmas = dblSH1Pmenos;
					// Resisting moment over overturning moment. Example: 900 over 300 gives 3,
					// which passes a required factor of 2.
					double dblSH1MS1Pratio1 = dblSH1MS1Pmas / dblSH1MS1Mmas;

					// Vertical total V, the same expression used inside dblSH1Mmas. It drives the
					// eccentricity and every pressure below.
					double dblVerticalSum = dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V;
					// Eccentricity from the net moment: e = B/2 − (Pmas − Pmenos)/V. Example: B 4,
					// net moment 480 and V 300 give 2 − 1.6 = 0.4. A net moment above V·B/2 makes
					// e negative, and V 0 gives NaN or ±Infinity.
					double dbleActual = dblB / 2 - (dblSH1Pmas - dblSH1Pmenos) / dblVerticalSum;
					// Limit for e. The comparison is signed, so every negative e passes.
					double dbleMax = dblB / 3;

					// Linear edge pressures V/B·(1 ± 6e/B), scaled by 0.00694 in the US blocks.
					// Example: V 600, B 4 and e 0.4 give 150·1.6 = 240 and 150·0.4 = 60 before
					// scaling. Once e exceeds B/6 the minimum goes negative and is displayed as
					// computed.
					double dblSH1MS19 = dblVerticalSum / dblB * (1 + 6 * dbleActual / dblB) * 0.00694;
					double dblSH1MS20 = dblVerticalSum / dblB * (1 - 6 * dbleActual / dblB) * 0.00694;
					// Value used by the linear bearing check: the absolute value of the larger
					// edge pressure. With e ≥ 0 this is the first value, and with a negative e it
					// is the second.
					double dblSH1MS21 = Math.Abs(Math.Max(dblSH1MS19, dblSH1MS20));
					// Uniform pressure over the effective width B − 2e. Example before scaling: V
					// = 300, B = 3, e = 0.5 gives 300 / 2 = 150. If e = B/2 the divisor is zero
					// and the result is Infinity.
					double dblSH1MS22 = Math.Abs(dblVerticalSum / (dblB - 2 * dbleActual)) * 0.00694;

					// Formats with up to four decimals and no forced digits. 2.156 shows as
					// "2.156", 0.5 as ".5", and exactly 0 as an empty string.
					textPmas.Text = dblSH1Mmas.ToString("#.####");
					textPmenos.Text = dblSH1Mmenos.ToString("#.####");
					textPratio1.Text = dblPCuarenta.ToString("#.####");
					textFSSlipping2.Text = dblFS_Slipping.ToString("#.####");
					textMmas.Text = dblSH1MS1Pmas.ToString("#.####");
					textMmenos.Text = dblSH1MS1Mmas.ToString("#.####");
					textMratio1.Text = dblSH1MS1Pratio1.ToString("#.####");
					textFSOverturning2.Text = dblFS_Overtuning.ToString("#.####");

					// Both edge pressures are shown, but only the larger feeds the verdict. A
					// negative minimum appears with a leading minus sign.
					textSigmaMax.Text = dblSH1MS19.ToString("#.####");
					textSigmaMin.Text = dblSH1MS20.ToString("#.####");
					// The allowable pressure is shown twice, once per pressure panel, and both
					// views get the same number.
					textSigmaS.Text = dblSigmaS.ToString("#.####");
					textFSBearing2.Text = dblFS_Bearing.ToString("#.####");
					texteMax.Text = dbleMax.ToString("#.####");
					texteActual.Text = dbleActual.ToString("#.####");
					textSigmaMax_.Text = dblSH1MS22.ToString("#.####");
					textSigmaS_.Text = dblSigmaS.ToString("#.####");
					textFSBearing2_.Text = dblFS_Bearing.ToString("#.####");

					// Saves four results for other screens under "Quantities", formatted with the
					// thread culture and so with '.' decimals. Apply updates the in-memory
					// preferences immediately and writes to disk asynchronously. The values carry
					// this block's pressure scale.
					ISharedPreferencesEditor editorQ = prefsQ.Edit();
					editorQ.PutString("cantidadSigmaVertical", dblSH1MS22.ToString());
					editorQ.PutString("cantidadSigmaMax", dblSH1MS19.ToString());
					editorQ.PutString("cantidadSigmaMin", dblSH1MS20.ToString());
					editorQ.PutString("cantidadPaTotal", dblSH1Mmenos.ToString());
					editorQ.Apply();

					// Both sides use strict comparisons. A ratio exactly equal to FS_Slipping, or
					// a NaN ratio, matches neither, so the texts and image from the previous pass
					// (or the layout defaults) remain.
					if (dblPCuarenta < dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.smallerthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.failed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.failed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblPCuarenta > dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.greaterthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.passed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.passed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// Moment check in the same pattern. A ratio below FS_Overtuning shows failed
					// with the red image, and a ratio above it shows passed with green.
					if (dblSH1MS1Pratio1 < dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.smallerthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.failed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.failed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblSH1MS1Pratio1 > dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.greaterthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.passed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.passed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// Linear bearing check. It fails when FS_Bearing times the larger edge
					// pressure exceeds the allowable value. Example: FS_Bearing 3 and a scaled
					// pressure of 1.68 give 5.04 against an allowable 4, so it fails.
					if (dblFS_Bearing * dblSH1MS21 > dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.greaterthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS21 < dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.smallerthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// Uniform bearing check on dblSH1MS22 with the same factor. Its texts and
					// image go to the underscore views, leaving the linear panel's verdict alone.
					if (dblFS_Bearing * dblSH1MS22 > dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.greaterthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS22 < dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.smallerthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS22 > dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.greaterthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS22 < dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.smallerthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// The eccentricity verdict uses < and >=, so e exactly equal to B/3 fails.
					// Only a NaN e leaves this group unchanged.
					if (dbleActual < dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.smallerthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.passed);
						texteLimit.Text = Resources.GetString(Resource.String.passed);
						imgWarneLimit.SetImageResource(Resource.Drawable.GreenIndicator);
					}
					else if (dbleActual >= dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.greaterthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.failed);
						texteLimit.Text = Resources.GetString(Resource.String.failed);
						imgWarneLimit.SetImageResource(Resource.Drawable.RedIndicator);
					}
				}

				// Rankine guard for US units. It is the same list without cantidadDelta, because
				// the Rankine formulas do not read Delta.
				if (cantidadPp != string.Empty && cantidadPa != string.Empty && cantidadSigmaSRW != string.Empty && cantidadBt != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_P != string.Empty && cantidadWT_A != string.Empty && cantidadHp != string.Empty && cantidadHa != string.Empty && cantidadLoadsSurcharge != string.Empty && cantidadLoadsSurchargeR != string.Empty && cantidadHt != string.Empty && cantidadHtt != string.Empty && cantidadB2 != string.Empty && cantidadB2R != string.Empty && cantidadTita != string.Empty && cantidadBeta != string.Empty && cantidadPhi != string.Empty && cantidadPhiF != string.Empty && cantidadCohesionF != string.Empty && cantidadGammaS != string.Empty && cantidadB6 != string.Empty && cantidadB2L != string.Empty && cantidadWTotal != string.Empty && cantidadPc != string.Empty && cantidadP_surchargeH != string.Empty && cantidadP_surchargeV != string.Empty && cantidadVehH != string.Empty && cantidadVehV != string.Empty && cantidadPaH != string.Empty && cantidadPaV != string.Empty && cantidadFS_Overtuning != string.Empty && cantidadFS_Slipping != string.Empty && cantidadFS_Bearing != string.Empty && strDesignTheory == "RankineDesignTheory")
				{
					// The Rankine block parses the same keys as Coulomb except Delta. The Tita
					// value is still parsed here.
					Double dblFS_Overtuning = System.Convert.ToDouble(cantidadFS_Overtuning);
					Double dblFS_Slipping = System.Convert.ToDouble(cantidadFS_Slipping);
					Double dblFS_Bearing = System.Convert.ToDouble(cantidadFS_Bearing);
					Double dblTita = System.Convert.ToDouble(cantidadTita);
					Double dblBeta = System.Convert.ToDouble(cantidadBeta);
					Double dblPhiF = System.Convert.ToDouble(cantidadPhiF);
					Double dblB = System.Convert.ToDouble(cantidadBt);
					Double dblcohesion = System.Convert.ToDouble(cantidadCohesionF);
					Double dblKa = System.Convert.ToDouble(cantidadKa);
					Double dblKp = System.Convert.ToDouble(cantidadKp);
					Double dblHp = System.Convert.ToDouble(cantidadHp);
					Double dblHa = System.Convert.ToDouble(cantidadHa);
					Double dblPp = System.Convert.ToDouble(cantidadPp);
					Double dblPa = System.Convert.ToDouble(cantidadPa);
					Double dblPaV = System.Convert.ToDouble(cantidadPaV);
					Double dblPaH = System.Convert.ToDouble(cantidadPaH);
					Double dblqs = System.Convert.ToDouble(cantidadP_surchargeH);
					Double dblqs_ = System.Convert.ToDouble(cantidadP_surchargeV);
					Double dblLoadsSurcharge = System.Convert.ToDouble(cantidadLoadsSurcharge);
					Double dblLoadsSurchargeR = System.Convert.ToDouble(cantidadLoadsSurchargeR);
					Double dblWTotal = System.Convert.ToDouble(cantidadWTotal);
					Double dblVehH = System.Convert.ToDouble(cantidadVehH);
					Double dblVehV = System.Convert.ToDouble(cantidadVehV);
					Double dblPc = System.Convert.ToDouble(cantidadPc);
					Double dblWT_A = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P = System.Convert.ToDouble(cantidadWT_P);
					Double dblWT_A_H = System.Convert.ToDouble(cantidadWT_A_H);
					Double dblWT_A_V = System.Convert.ToDouble(cantidadWT_A_V);
					Double dblSigmaS = System.Convert.ToDouble(cantidadSigmaSRW);
					Double dblgammaD = System.Convert.ToDouble(cantidadGammaS);
					Double dblYt = System.Convert.ToDouble(cantidadHt);
					Double dblYtt = System.Convert.ToDouble(cantidadHtt);
					Double dblb2 = System.Convert.ToDouble(cantidadB2);
					Double dblb2R = System.Convert.ToDouble(cantidadB2R);
					Double dblb2L = System.Convert.ToDouble(cantidadB2L);
					Double dblb6 = System.Convert.ToDouble(cantidadB6);
					Double dblWT_A_Vv = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P_V = System.Convert.ToDouble(cantidadWT_P);
					Double dblW1Rw2 = System.Convert.ToDouble(cantidadW1);
					Double dblW2Rw2 = System.Convert.ToDouble(cantidadW2);
					Double dblW3Rw2 = System.Convert.ToDouble(cantidadW3);
					Double dblW4Rw2 = System.Convert.ToDouble(cantidadW4);
					Double dblW5Rw2 = System.Convert.ToDouble(cantidadW5);
					Double dblW6Rw2 = System.Convert.ToDouble(cantidadW6);
					Double dblW7Rw2 = System.Convert.ToDouble(cantidadW7);
					Double dblW8Rw2 = System.Convert.ToDouble(cantidadW8);
					Double dblW9Rw2 = System.Convert.ToDouble(cantidadW9);
					Double dblM1Rw2 = System.Convert.ToDouble(cantidadM1);
					Double dblM2Rw2 = System.Convert.ToDouble(cantidadM2);
					Double dblM3Rw2 = System.Convert.ToDouble(cantidadM3);
					Double dblM4Rw2 = System.Convert.ToDouble(cantidadM4);
					Double dblM5Rw2 = System.Convert.ToDouble(cantidadM5);
					Double dblM6Rw2 = System.Convert.ToDouble(cantidadM6);
					Double dblM7Rw2 = System.Convert.ToDouble(cantidadM7);
					Double dblM8Rw2 = System.Convert.ToDouble(cantidadM8);
					Double dblM9Rw2 = System.Convert.ToDouble(cantidadM9);
					// Rankine replaces the Coulomb angle with Beta alone. Example: Beta 10 gives a
					// cosine of about 0.9848 and a sine of about 0.1736. With Beta 0, R6 and R8
					// become zero and R1 and R2 keep their full size.
					double dblR1 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * (dblLoadsSurcharge * dblKa * dblHa * Math.Cos(dblBeta / 57.2958));
					double dblR2 = (dblYt + dblYtt) / 3 * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Cos(dblBeta / 57.2958);
					// The same US constant 2.67 as the Coulomb US block, so R3 does not depend on
					// the theory.
					double dblR3 = (2.67 + (dblYt + dblYtt)) * dblPc;
					double dblR4 = (dblb6 + dblb2R) / 2 * dblWT_A_H;
					double dblR5 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * dblVehH;
					double dblR6 = (dblYt + dblYtt) / 2 * (dblLoadsSurcharge * dblKa * dblHa * Math.Sin(dblBeta / 57.2958));
					double dblR7 = (dblYt + dblYtt) / 2 * dblVehV;
					// With the sine of Beta, R8 adds to the resisting moment only when Beta is
					// non-zero. For negative Beta it subtracts.
					double dblR8 = dblB * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Sin(dblBeta / 57.2958);
					double dblR9 = (dblYt + dblYtt) / 2 * dblWT_A_V;

					double dblSH1Pmas = dblM1Rw2 + dblM2Rw2 + dblM3Rw2 + dblM4Rw2 + dblM5Rw2 + dblM6Rw2 + dblM7Rw2 + dblM8Rw2 + dblM9Rw2 + dblR6 + dblR7 + dblR8 + dblR9;
					double dblSH1Pmenos = dblR1 + dblR2 + dblR5 + dblR4 + dblR3;
					double dblSH1Mmas = (dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V) * Math.Tan(0.6667 * dblPhiF / 57.2958) + 0.6667 * dblB * dblcohesion + dblPp + dblWT_P;
					double dblSH1Mmenos = dblPaH + dblVehH + dblqs + dblWT_A_H + dblPc;

					// From here the steps match the Coulomb US block: the same ratios,
					// eccentricity, 0.00694 pressure scale and checks. Only the angle-based R
					// terms differ.
					double dblPCuarenta = dblSH1Mmas / dblSH1Mmenos;
					double dblSH1MS1Pmas = dblSH1Pmas;
					double dblSH1MS1Mmas = dblSH1Pmenos;
					double dblSH1MS1Pratio1 = dblSH1MS1Pmas / dblSH1MS1Mmas;

					double dblVerticalSum = dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V;
					// Example: B 3, net moment 600 and V 400 give 1.5 − 1.5 = 0. With e 0 both
					// edge pressures equal V/B, 133.33 before scaling.
					double dbleActual = dblB / 2 - (dblSH1Pmas - dblSH1Pmenos) / dblVerticalSum;
					double dbleMax = dblB / 3;

					double dblSH1MS19 = dblVerticalSum / dblB * (1 + 6 * dbleActual / dblB) * 0.00694;
					double dblSH1MS20 = dblVerticalSum / dblB * (1 - 6 * dbleActual / dblB) * 0.00694;
					double dblSH1MS21 = Math.Abs(Math.Max(dblSH1MS19, dblSH1MS20));
					// The uniform pressure grows sharply as e approaches B/2. It is wrapped in
					// Math.Abs, so an e beyond B/2 still yields a positive value.
					double dblSH1MS22 = Math.Abs(dblVerticalSum / (dblB - 2 * dbleActual)) * 0.00694;

					textPmas.Text = dblSH1Mmas.ToString("#.####");
					textPmenos.Text = dblSH1Mmenos.ToString("#.####");
					textPratio1.Text = dblPCuarenta.ToString("#.####");
					textFSSlipping2.Text = dblFS_Slipping.ToString("#.####");
					textMmas.Text = dblSH1MS1Pmas.ToString("#.####");
					textMmenos.Text = dblSH1MS1Mmas.ToString("#.####");
					textMratio1.Text = dblSH1MS1Pratio1.ToString("#.####");
					textFSOverturning2.Text = dblFS_Overtuning.ToString("#.####");

					textSigmaMax.Text = dblSH1MS19.ToString("#.####");
					textSigmaMin.Text = dblSH1MS20.ToString("#.####");
					textSigmaS.Text = dblSigmaS.ToString("#.####");
					textFSBearing2.Text = dblFS_Bearing.ToString("#.####");
					texteMax.Text = dbleMax.ToString("#.####");
					texteActual.Text = dbleActual.ToString("#.####");
					textSigmaMax_.Text = dblSH1MS22.ToString("#.####");
					textSigmaS_.Text = dblSigmaS.ToString("#.####");
					textFSBearing2_.Text = dblFS_Bearing.ToString("#.####");

					// Writes the same four keys as the Coulomb block, so the values stored are
					// always from the most recent pass that computed.
					ISharedPreferencesEditor editorQ = prefsQ.Edit();
					editorQ.PutString("cantidadSigmaVertical", dblSH1MS22.ToString());
					editorQ.PutString("cantidadSigmaMax", dblSH1MS19.ToString());
					editorQ.PutString("cantidadSigmaMin", dblSH1MS20.ToString());
					editorQ.PutString("cantidadPaTotal", dblSH1Mmenos.ToString());
					editorQ.Apply();

					// The sliding verdict uses the same strict comparisons as in the Coulomb
					// block, so an exact tie leaves the earlier display.
					if (dblPCuarenta < dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.smallerthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.failed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.failed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblPCuarenta > dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.greaterthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.passed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.passed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblSH1MS1Pratio1 < dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.smallerthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.failed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.failed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblSH1MS1Pratio1 > dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.greaterthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.passed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.passed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// The linear bearing verdict compares FS_Bearing·dblSH1MS21 with the allowable
					// value. An exact equality sets neither passed nor failed.
					if (dblFS_Bearing * dblSH1MS21 > dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.greaterthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS21 < dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.smallerthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS22 > dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.greaterthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS22 < dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.smallerthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// The eccentricity verdict, as in the other blocks. The limit B/3 is the same
					// for every theory and unit set.
					if (dbleActual < dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.smallerthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.passed);
						texteLimit.Text = Resources.GetString(Resource.String.passed);
						imgWarneLimit.SetImageResource(Resource.Drawable.GreenIndicator);
					}
					else if (dbleActual >= dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.greaterthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.failed);
						texteLimit.Text = Resources.GetString(Resource.String.failed);
						imgWarneLimit.SetImageResource(Resource.Drawable.RedIndicator);
					}
				}
			}



			// In the SI branch the labels come from the kNm, kNm2, kPa and meters resources. They
			// are set before the guards, as in the US branch.
			if (strUnitsSet == "SI")
			{
				textUnitPmas.Text = Resources.GetString(Resource.String.kNm);
				textUnitPmenos.Text = Resources.GetString(Resource.String.kNm);

				textUnitMmas.Text = Resources.GetString(Resource.String.kNm2);
				textUnitMmenos.Text = Resources.GetString(Resource.String.kNm2);

				textUnitSigmaMax.Text = Resources.GetString(Resource.String.kPa);
				textUnitSigmaMin.Text = Resources.GetString(Resource.String.kPa);
				textUnitSigmaS.Text = Resources.GetString(Resource.String.kPa);

				textUniteMax.Text = Resources.GetString(Resource.String.meters);
				textUniteActual.Text = Resources.GetString(Resource.String.meters);

				textUnitSigmaMax_.Text = Resources.GetString(Resource.String.kPa);
				textUnitSigmaS_.Text = Resources.GetString(Resource.String.kPa);

				// SI Coulomb block. It is identical to the US Coulomb block except for R3's
				// constant 0.68 and the pressure scale 0.001.
				if (cantidadPp != string.Empty && cantidadPa != string.Empty && cantidadSigmaSRW != string.Empty && cantidadBt != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_P != string.Empty && cantidadWT_A != string.Empty && cantidadHp != string.Empty && cantidadHa != string.Empty && cantidadLoadsSurcharge != string.Empty && cantidadLoadsSurchargeR != string.Empty && cantidadHt != string.Empty && cantidadHtt != string.Empty && cantidadB2 != string.Empty && cantidadB2R != string.Empty && cantidadTita != string.Empty && cantidadBeta != string.Empty && cantidadPhi != string.Empty && cantidadPhiF != string.Empty && cantidadDelta != string.Empty && cantidadCohesionF != string.Empty && cantidadGammaS != string.Empty && cantidadB6 != string.Empty && cantidadB2L != string.Empty && cantidadWTotal != string.Empty && cantidadPc != string.Empty && cantidadP_surchargeH != string.Empty && cantidadP_surchargeV != string.Empty && cantidadVehH != string.Empty && cantidadVehV != string.Empty && cantidadPaH != string.Empty && cantidadPaV != string.Empty && cantidadFS_Overtuning != string.Empty && cantidadFS_Slipping != string.Empty && cantidadFS_Bearing != string.Empty && strDesignTheory == "CoulombDesignTheory")
				{
					Double dblFS_Overtuning = System.Convert.ToDouble(cantidadFS_Overtuning);
					Double dblFS_Slipping = System.Convert.ToDouble(cantidadFS_Slipping);
					Double dblFS_Bearing = System.Convert.ToDouble(cantidadFS_Bearing);
					Double dblTita = System.Convert.ToDouble(cantidadTita);
					Double dblDelta = System.Convert.ToDouble(cantidadDelta);
					Double dblBeta = System.Convert.ToDouble(cantidadBeta);
					Double dblPhiF = System.Convert.ToDouble(cantidadPhiF);
					Double dblB = System.Convert.ToDouble(cantidadBt);
					Double dblcohesion = System.Convert.ToDouble(cantidadCohesionF);
					Double dblKa = System.Convert.ToDouble(cantidadKa);
					Double dblKp = System.Convert.ToDouble(cantidadKp);
					Double dblHp = System.Convert.ToDouble(cantidadHp);
					Double dblHa = System.Convert.ToDouble(cantidadHa);
					Double dblPp = System.Convert.ToDouble(cantidadPp);
					Double dblPa = System.Convert.ToDouble(cantidadPa);
					Double dblPaV = System.Convert.ToDouble(cantidadPaV);
					Double dblPaH = System.Convert.ToDouble(cantidadPaH);
					Double dblqs = System.Convert.ToDouble(cantidadP_surchargeH);
					Double dblqs_ = System.Convert.ToDouble(cantidadP_surchargeV);
					Double dblLoadsSurcharge = System.Convert.ToDouble(cantidadLoadsSurcharge);
					Double dblLoadsSurchargeR = System.Convert.ToDouble(cantidadLoadsSurchargeR);
					Double dblWTotal = System.Convert.ToDouble(cantidadWTotal);
					Double dblVehH = System.Convert.ToDouble(cantidadVehH);
					Double dblVehV = System.Convert.ToDouble(cantidadVehV);
					Double dblPc = System.Convert.ToDouble(cantidadPc);
					Double dblWT_A = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P = System.Convert.ToDouble(cantidadWT_P);
					Double dblWT_A_H = System.Convert.ToDouble(cantidadWT_A_H);
					Double dblWT_A_V = System.Convert.ToDouble(cantidadWT_A_V);
					Double dblSigmaS = System.Convert.ToDouble(cantidadSigmaSRW);
					Double dblgammaD = System.Convert.ToDouble(cantidadGammaS);
					Double dblYt = System.Convert.ToDouble(cantidadHt);
					Double dblYtt = System.Convert.ToDouble(cantidadHtt);
					Double dblb2 = System.Convert.ToDouble(cantidadB2);
					Double dblb2R = System.Convert.ToDouble(cantidadB2R);
					Double dblb2L = System.Convert.ToDouble(cantidadB2L);
					Double dblb6 = System.Convert.ToDouble(cantidadB6);
					Double dblWT_A_Vv = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P_V = System.Convert.ToDouble(cantidadWT_P);
					Double dblW1Rw2 = System.Convert.ToDouble(cantidadW1);
					Double dblW2Rw2 = System.Convert.ToDouble(cantidadW2);
					Double dblW3Rw2 = System.Convert.ToDouble(cantidadW3);
					Double dblW4Rw2 = System.Convert.ToDouble(cantidadW4);
					Double dblW5Rw2 = System.Convert.ToDouble(cantidadW5);
					Double dblW6Rw2 = System.Convert.ToDouble(cantidadW6);
					Double dblW7Rw2 = System.Convert.ToDouble(cantidadW7);
					Double dblW8Rw2 = System.Convert.ToDouble(cantidadW8);
					Double dblW9Rw2 = System.Convert.ToDouble(cantidadW9);
					Double dblM1Rw2 = System.Convert.ToDouble(cantidadM1);
					Double dblM2Rw2 = System.Convert.ToDouble(cantidadM2);
					Double dblM3Rw2 = System.Convert.ToDouble(cantidadM3);
					Double dblM4Rw2 = System.Convert.ToDouble(cantidadM4);
					Double dblM5Rw2 = System.Convert.ToDouble(cantidadM5);
					Double dblM6Rw2 = System.Convert.ToDouble(cantidadM6);
					Double dblM7Rw2 = System.Convert.ToDouble(cantidadM7);
					Double dblM8Rw2 = System.Convert.ToDouble(cantidadM8);
					Double dblM9Rw2 = System.Convert.ToDouble(cantidadM9);
					double dblR1 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * (dblLoadsSurcharge * dblKa * dblHa * Math.Cos((90 - dblTita + dblDelta) / 57.2958));
					double dblR2 = (dblYt + dblYtt) / 3 * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Cos((90 - dblTita + dblDelta) / 57.2958);
					// SI uses 0.68 here, where both US blocks use 2.67.
					double dblR3 = (0.68 + (dblYt + dblYtt)) * dblPc;
					double dblR4 = (dblb6 + dblb2R) / 2 * dblWT_A_H;
					double dblR5 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * dblVehH;
					double dblR6 = (dblYt + dblYtt) / 2 * (dblLoadsSurcharge * dblKa * dblHa * Math.Sin((90 - dblTita + dblDelta) / 57.2958));
					double dblR7 = (dblYt + dblYtt) / 2 * dblVehV;
					double dblR8 = dblB * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Sin((90 - dblTita + dblDelta) / 57.2958);
					double dblR9 = (dblYt + dblYtt) / 2 * dblWT_A_V;

					double dblSH1Pmas = dblM1Rw2 + dblM2Rw2 + dblM3Rw2 + dblM4Rw2 + dblM5Rw2 + dblM6Rw2 + dblM7Rw2 + dblM8Rw2 + dblM9Rw2 + dblR6 + dblR7 + dblR8 + dblR9;
					double dblSH1Pmenos = dblR1 + dblR2 + dblR5 + dblR4 + dblR3;
					double dblSH1Mmas = (dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V) * Math.Tan(0.6667 * dblPhiF / 57.2958) + 0.6667 * dblB * dblcohesion + dblPp + dblWT_P;
					double dblSH1Mmenos = dblPaH + dblVehH + dblqs + dblWT_A_H + dblPc;

					// The ratio and the sum formulas are unit-free here. Only pressures and R3
					// change with the unit set.
					double dblPCuarenta = dblSH1Mmas / dblSH1Mmenos;
					double dblSH1MS1Pmas = dblSH1Pmas;
					double dblSH1MS1Mmas = dblSH1Pmenos;
					double dblSH1MS1Pratio1 = dblSH1MS1Pmas / dblSH1MS1Mmas;

					double dblVerticalSum = dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V;
					double dbleActual = dblB / 2 - (dblSH1Pmas - dblSH1Pmenos) / dblVerticalSum;
					double dbleMax = dblB / 3;

					// Pressures are scaled by 0.001. Example: V 600, B 4 and e 0.4 give 240 and 60
					// before scaling, so 0.24 and 0.06 are displayed.
					double dblSH1MS19 = dblVerticalSum / dblB * (1 + 6 * dbleActual / dblB) * 0.001;
					double dblSH1MS20 = dblVerticalSum / dblB * (1 - 6 * dbleActual / dblB) * 0.001;
					double dblSH1MS21 = Math.Abs(Math.Max(dblSH1MS19, dblSH1MS20));
					// Uniform pressure with the same example: 600 / (4 − 0.8) = 187.5, times 0.001
					// = 0.1875.
					double dblSH1MS22 = Math.Abs(dblVerticalSum / (dblB - 2 * dbleActual)) * 0.001;

					textPmas.Text = dblSH1Mmas.ToString("#.####");
					textPmenos.Text = dblSH1Mmenos.ToString("#.####");
					textPratio1.Text = dblPCuarenta.ToString("#.####");
					textFSSlipping2.Text = dblFS_Slipping.ToString("#.####");
					textMmas.Text = dblSH1MS1Pmas.ToString("#.####");
					textMmenos.Text = dblSH1MS1Mmas.ToString("#.####");
					textMratio1.Text = dblSH1MS1Pratio1.ToString("#.####");
					textFSOverturning2.Text = dblFS_Overtuning.ToString("#.####");

					textSigmaMax.Text = dblSH1MS19.ToString("#.####");
					textSigmaMin.Text = dblSH1MS20.ToString("#.####");
					textSigmaS.Text = dblSigmaS.ToString("#.####");
					textFSBearing2.Text = dblFS_Bearing.ToString("#.####");
					texteMax.Text = dbleMax.ToString("#.####");
					texteActual.Text = dbleActual.ToString("#.####");
					textSigmaMax_.Text = dblSH1MS22.ToString("#.####");
					textSigmaS_.Text = dblSigmaS.ToString("#.####");
					textFSBearing2_.Text = dblFS_Bearing.ToString("#.####");

					// Values saved from SI blocks carry the 0.001 scale. Readers of these keys get
					// whatever unit that scale produces, not the US or Metric one.
					ISharedPreferencesEditor editorQ = prefsQ.Edit();
					editorQ.PutString("cantidadSigmaVertical", dblSH1MS22.ToString());
					editorQ.PutString("cantidadSigmaMax", dblSH1MS19.ToString());
					editorQ.PutString("cantidadSigmaMin", dblSH1MS20.ToString());
					editorQ.PutString("cantidadPaTotal", dblSH1Mmenos.ToString());
					editorQ.Apply();

					if (dblPCuarenta < dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.smallerthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.failed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.failed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblPCuarenta > dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.greaterthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.passed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.passed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// Moment check for SI. Example: a resisting sum of 900 against an overturning
					// sum of 300 gives 3, which passes a required factor of 2 and sets the green
					// image.
					if (dblSH1MS1Pratio1 < dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.smallerthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.failed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.failed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblSH1MS1Pratio1 > dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.greaterthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.passed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.passed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS21 > dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.greaterthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS21 < dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.smallerthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS22 > dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.greaterthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS22 < dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.smallerthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dbleActual < dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.smallerthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.passed);
						texteLimit.Text = Resources.GetString(Resource.String.passed);
						imgWarneLimit.SetImageResource(Resource.Drawable.GreenIndicator);
					}
					else if (dbleActual >= dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.greaterthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.failed);
						texteLimit.Text = Resources.GetString(Resource.String.failed);
						imgWarneLimit.SetImageResource(Resource.Drawable.RedIndicator);
					}
				}

				// SI Rankine guard. Delta is not required because the Beta-based formulas below do
				// not use it.
				if (cantidadPp != string.Empty && cantidadPa != string.Empty && cantidadSigmaSRW != string.Empty && cantidadBt != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_P != string.Empty && cantidadWT_A != string.Empty && cantidadHp != string.Empty && cantidadHa != string.Empty && cantidadLoadsSurcharge != string.Empty && cantidadLoadsSurchargeR != string.Empty && cantidadHt != string.Empty && cantidadHtt != string.Empty && cantidadB2 != string.Empty && cantidadB2R != string.Empty && cantidadTita != string.Empty && cantidadBeta != string.Empty && cantidadPhi != string.Empty && cantidadPhiF != string.Empty && cantidadCohesionF != string.Empty && cantidadGammaS != string.Empty && cantidadB6 != string.Empty && cantidadB2L != string.Empty && cantidadWTotal != string.Empty && cantidadPc != string.Empty && cantidadP_surchargeH != string.Empty && cantidadP_surchargeV != string.Empty && cantidadVehH != string.Empty && cantidadVehV != string.Empty && cantidadPaH != string.Empty && cantidadPaV != string.Empty && cantidadFS_Overtuning != string.Empty && cantidadFS_Slipping != string.Empty && cantidadFS_Bearing != string.Empty && strDesignTheory == "RankineDesignTheory")
				{
					Double dblFS_Overtuning = System.Convert.ToDouble(cantidadFS_Overtuning);
					Double dblFS_Slipping = System.Convert.ToDouble(cantidadFS_Slipping);
					Double dblFS_Bearing = System.Convert.ToDouble(cantidadFS_Bearing);
					Double dblTita = System.Convert.ToDouble(cantidadTita);
					Double dblBeta = System.Convert.ToDouble(cantidadBeta);
					Double dblPhiF = System.Convert.ToDouble(cantidadPhiF);
					Double dblB = System.Convert.ToDouble(cantidadBt);
					Double dblcohesion = System.Convert.ToDouble(cantidadCohesionF);
					Double dblKa = System.Convert.ToDouble(cantidadKa);
					Double dblKp = System.Convert.ToDouble(cantidadKp);
					Double dblHp = System.Convert.ToDouble(cantidadHp);
					Double dblHa = System.Convert.ToDouble(cantidadHa);
					Double dblPp = System.Convert.ToDouble(cantidadPp);
					Double dblPa = System.Convert.ToDouble(cantidadPa);
					Double dblPaV = System.Convert.ToDouble(cantidadPaV);
					Double dblPaH = System.Convert.ToDouble(cantidadPaH);
					Double dblqs = System.Convert.ToDouble(cantidadP_surchargeH);
					Double dblqs_ = System.Convert.ToDouble(cantidadP_surchargeV);
					Double dblLoadsSurcharge = System.Convert.ToDouble(cantidadLoadsSurcharge);
					Double dblLoadsSurchargeR = System.Convert.ToDouble(cantidadLoadsSurchargeR);
					Double dblWTotal = System.Convert.ToDouble(cantidadWTotal);
					Double dblVehH = System.Convert.ToDouble(cantidadVehH);
					Double dblVehV = System.Convert.ToDouble(cantidadVehV);
					Double dblPc = System.Convert.ToDouble(cantidadPc);
					Double dblWT_A = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P = System.Convert.ToDouble(cantidadWT_P);
					Double dblWT_A_H = System.Convert.ToDouble(cantidadWT_A_H);
					Double dblWT_A_V = System.Convert.ToDouble(cantidadWT_A_V);
					Double dblSigmaS = System.Convert.ToDouble(cantidadSigmaSRW);
					Double dblgammaD = System.Convert.ToDouble(cantidadGammaS);
					Double dblYt = System.Convert.ToDouble(cantidadHt);
					Double dblYtt = System.Convert.ToDouble(cantidadHtt);
					Double dblb2 = System.Convert.ToDouble(cantidadB2);
					Double dblb2R = System.Convert.ToDouble(cantidadB2R);
					Double dblb2L = System.Convert.ToDouble(cantidadB2L);
					Double dblb6 = System.Convert.ToDouble(cantidadB6);
					Double dblWT_A_Vv = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P_V = System.Convert.ToDouble(cantidadWT_P);
					Double dblW1Rw2 = System.Convert.ToDouble(cantidadW1);
					Double dblW2Rw2 = System.Convert.ToDouble(cantidadW2);
					Double dblW3Rw2 = System.Convert.ToDouble(cantidadW3);
					Double dblW4Rw2 = System.Convert.ToDouble(cantidadW4);
					Double dblW5Rw2 = System.Convert.ToDouble(cantidadW5);
					Double dblW6Rw2 = System.Convert.ToDouble(cantidadW6);
					Double dblW7Rw2 = System.Convert.ToDouble(cantidadW7);
					Double dblW8Rw2 = System.Convert.ToDouble(cantidadW8);
					Double dblW9Rw2 = System.Convert.ToDouble(cantidadW9);
					Double dblM1Rw2 = System.Convert.ToDouble(cantidadM1);
					Double dblM2Rw2 = System.Convert.ToDouble(cantidadM2);
					Double dblM3Rw2 = System.Convert.ToDouble(cantidadM3);
					Double dblM4Rw2 = System.Convert.ToDouble(cantidadM4);
					Double dblM5Rw2 = System.Convert.ToDouble(cantidadM5);
					Double dblM6Rw2 = System.Convert.ToDouble(cantidadM6);
					Double dblM7Rw2 = System.Convert.ToDouble(cantidadM7);
					Double dblM8Rw2 = System.Convert.ToDouble(cantidadM8);
					Double dblM9Rw2 = System.Convert.ToDouble(cantidadM9);
					// Beta-based R1, the same as in the US Rankine block, with the SI constant
					// appearing only in R3.
					double dblR1 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * (dblLoadsSurcharge * dblKa * dblHa * Math.Cos(dblBeta / 57.2958));
					double dblR2 = (dblYt + dblYtt) / 3 * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Cos(dblBeta / 57.2958);
					double dblR3 = (0.68 + (dblYt + dblYtt)) * dblPc;
					double dblR4 = (dblb6 + dblb2R) / 2 * dblWT_A_H;
					double dblR5 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * dblVehH;
					double dblR6 = (dblYt + dblYtt) / 2 * (dblLoadsSurcharge * dblKa * dblHa * Math.Sin(dblBeta / 57.2958));
					double dblR7 = (dblYt + dblYtt) / 2 * dblVehV;
					double dblR8 = dblB * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Sin(dblBeta / 57.2958);
					double dblR9 = (dblYt + dblYtt) / 2 * dblWT_A_V;

					double dblSH1Pmas = dblM1Rw2 + dblM2Rw2 + dblM3Rw2 + dblM4Rw2 + dblM5Rw2 + dblM6Rw2 + dblM7Rw2 + dblM8Rw2 + dblM9Rw2 + dblR6 + dblR7 + dblR8 + dblR9;
					double dblSH1Pmenos = dblR1 + dblR2 + dblR5 + dblR4 + dblR3;
					double dblSH1Mmas = (dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V) * Math.Tan(0.6667 * dblPhiF / 57.2958) + 0.6667 * dblB * dblcohesion + dblPp + dblWT_P;
					double dblSH1Mmenos = dblPaH + dblVehH + dblqs + dblWT_A_H + dblPc;

					double dblPCuarenta = dblSH1Mmas / dblSH1Mmenos;
					double dblSH1MS1Pmas = dblSH1Pmas;
					double dblSH1MS1Mmas = dblSH1Pmenos;
					double dblSH1MS1Pratio1 = dblSH1MS1Pmas / dblSH1MS1Mmas;

					double dblVerticalSum = dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V;
					double dbleActual = dblB / 2 - (dblSH1Pmas - dblSH1Pmenos) / dblVerticalSum;
					double dbleMax = dblB / 3;

					// Example at e = B/6: B 6, e 1 and V 300 give 50·2 = 100 and 50·0 = 0, shown
					// as 0.1 and an empty string, because "#.####" prints nothing for zero.
					double dblSH1MS19 = dblVerticalSum / dblB * (1 + 6 * dbleActual / dblB) * 0.001;
					double dblSH1MS20 = dblVerticalSum / dblB * (1 - 6 * dbleActual / dblB) * 0.001;
					double dblSH1MS21 = Math.Abs(Math.Max(dblSH1MS19, dblSH1MS20));
					double dblSH1MS22 = Math.Abs(dblVerticalSum / (dblB - 2 * dbleActual)) * 0.001;

					textPmas.Text = dblSH1Mmas.ToString("#.####");
					textPmenos.Text = dblSH1Mmenos.ToString("#.####");
					textPratio1.Text = dblPCuarenta.ToString("#.####");
					textFSSlipping2.Text = dblFS_Slipping.ToString("#.####");
					textMmas.Text = dblSH1MS1Pmas.ToString("#.####");
					textMmenos.Text = dblSH1MS1Mmas.ToString("#.####");
					textMratio1.Text = dblSH1MS1Pratio1.ToString("#.####");
					textFSOverturning2.Text = dblFS_Overtuning.ToString("#.####");

					textSigmaMax.Text = dblSH1MS19.ToString("#.####");
					textSigmaMin.Text = dblSH1MS20.ToString("#.####");
					textSigmaS.Text = dblSigmaS.ToString("#.####");
					textFSBearing2.Text = dblFS_Bearing.ToString("#.####");
					texteMax.Text = dbleMax.ToString("#.####");
					texteActual.Text = dbleActual.ToString("#.####");
					textSigmaMax_.Text = dblSH1MS22.ToString("#.####");
					textSigmaS_.Text = dblSigmaS.ToString("#.####");
					textFSBearing2_.Text = dblFS_Bearing.ToString("#.####");

					// The same four keys again, with values scaled by 0.001.
					ISharedPreferencesEditor editorQ = prefsQ.Edit();
					editorQ.PutString("cantidadSigmaVertical", dblSH1MS22.ToString());
					editorQ.PutString("cantidadSigmaMax", dblSH1MS19.ToString());
					editorQ.PutString("cantidadSigmaMin", dblSH1MS20.ToString());
					editorQ.PutString("cantidadPaTotal", dblSH1Mmenos.ToString());
					editorQ.Apply();

					if (dblPCuarenta < dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.smallerthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.failed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.failed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblPCuarenta > dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.greaterthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.passed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.passed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblSH1MS1Pratio1 < dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.smallerthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.failed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.failed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblSH1MS1Pratio1 > dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.greaterthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.passed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.passed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS21 > dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.greaterthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS21 < dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.smallerthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS22 > dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.greaterthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS22 < dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.smallerthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// The eccentricity verdict is independent of the unit scale, because e and B/3
					// come from the same unscaled B.
					if (dbleActual < dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.smallerthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.passed);
						texteLimit.Text = Resources.GetString(Resource.String.passed);
						imgWarneLimit.SetImageResource(Resource.Drawable.GreenIndicator);
					}
					else if (dbleActual >= dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.greaterthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.failed);
						texteLimit.Text = Resources.GetString(Resource.String.failed);
						imgWarneLimit.SetImageResource(Resource.Drawable.RedIndicator);
					}
				}
			}


			// In the Metric branch the labels come from the Tnm, Tnm2, Tm2 and meters resources.
			// They are set before the guards.
			if (strUnitsSet == "Metric")
			{
				textUnitPmas.Text = Resources.GetString(Resource.String.Tnm);
				textUnitPmenos.Text = Resources.GetString(Resource.String.Tnm);

				textUnitMmas.Text = Resources.GetString(Resource.String.Tnm2);
				textUnitMmenos.Text = Resources.GetString(Resource.String.Tnm2);

				textUnitSigmaMax.Text = Resources.GetString(Resource.String.Tm2);
				textUnitSigmaMin.Text = Resources.GetString(Resource.String.Tm2);
				textUnitSigmaS.Text = Resources.GetString(Resource.String.Tm2);

				textUniteMax.Text = Resources.GetString(Resource.String.meters);
				textUniteActual.Text = Resources.GetString(Resource.String.meters);

				textUnitSigmaMax_.Text = Resources.GetString(Resource.String.Tm2);
				textUnitSigmaS_.Text = Resources.GetString(Resource.String.Tm2);

				// Metric Coulomb block. It uses R3's constant 0.68 like SI, and scales pressures
				// by 0.0001.
				if (cantidadPp != string.Empty && cantidadPa != string.Empty && cantidadSigmaSRW != string.Empty && cantidadBt != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_P != string.Empty && cantidadWT_A != string.Empty && cantidadHp != string.Empty && cantidadHa != string.Empty && cantidadLoadsSurcharge != string.Empty && cantidadLoadsSurchargeR != string.Empty && cantidadHt != string.Empty && cantidadHtt != string.Empty && cantidadB2 != string.Empty && cantidadB2R != string.Empty && cantidadTita != string.Empty && cantidadBeta != string.Empty && cantidadPhi != string.Empty && cantidadPhiF != string.Empty && cantidadDelta != string.Empty && cantidadCohesionF != string.Empty && cantidadGammaS != string.Empty && cantidadB6 != string.Empty && cantidadB2L != string.Empty && cantidadWTotal != string.Empty && cantidadPc != string.Empty && cantidadP_surchargeH != string.Empty && cantidadP_surchargeV != string.Empty && cantidadVehH != string.Empty && cantidadVehV != string.Empty && cantidadPaH != string.Empty && cantidadPaV != string.Empty && cantidadFS_Overtuning != string.Empty && cantidadFS_Slipping != string.Empty && cantidadFS_Bearing != string.Empty && strDesignTheory == "CoulombDesignTheory")
				{
					Double dblFS_Overtuning = System.Convert.ToDouble(cantidadFS_Overtuning);
					Double dblFS_Slipping = System.Convert.ToDouble(cantidadFS_Slipping);
					Double dblFS_Bearing = System.Convert.ToDouble(cantidadFS_Bearing);
					Double dblTita = System.Convert.ToDouble(cantidadTita);
					Double dblDelta = System.Convert.ToDouble(cantidadDelta);
					Double dblBeta = System.Convert.ToDouble(cantidadBeta);
					Double dblPhiF = System.Convert.ToDouble(cantidadPhiF);
					Double dblB = System.Convert.ToDouble(cantidadBt);
					Double dblcohesion = System.Convert.ToDouble(cantidadCohesionF);
					Double dblKa = System.Convert.ToDouble(cantidadKa);
					Double dblKp = System.Convert.ToDouble(cantidadKp);
					Double dblHp = System.Convert.ToDouble(cantidadHp);
					Double dblHa = System.Convert.ToDouble(cantidadHa);
					Double dblPp = System.Convert.ToDouble(cantidadPp);
					Double dblPa = System.Convert.ToDouble(cantidadPa);
					Double dblPaV = System.Convert.ToDouble(cantidadPaV);
					Double dblPaH = System.Convert.ToDouble(cantidadPaH);
					Double dblqs = System.Convert.ToDouble(cantidadP_surchargeH);
					Double dblqs_ = System.Convert.ToDouble(cantidadP_surchargeV);
					Double dblLoadsSurcharge = System.Convert.ToDouble(cantidadLoadsSurcharge);
					Double dblLoadsSurchargeR = System.Convert.ToDouble(cantidadLoadsSurchargeR);
					Double dblWTotal = System.Convert.ToDouble(cantidadWTotal);
					Double dblVehH = System.Convert.ToDouble(cantidadVehH);
					Double dblVehV = System.Convert.ToDouble(cantidadVehV);
					Double dblPc = System.Convert.ToDouble(cantidadPc);
					Double dblWT_A = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P = System.Convert.ToDouble(cantidadWT_P);
					Double dblWT_A_H = System.Convert.ToDouble(cantidadWT_A_H);
					Double dblWT_A_V = System.Convert.ToDouble(cantidadWT_A_V);
					Double dblSigmaS = System.Convert.ToDouble(cantidadSigmaSRW);
					Double dblgammaD = System.Convert.ToDouble(cantidadGammaS);
					Double dblYt = System.Convert.ToDouble(cantidadHt);
					Double dblYtt = System.Convert.ToDouble(cantidadHtt);
					Double dblb2 = System.Convert.ToDouble(cantidadB2);
					Double dblb2R = System.Convert.ToDouble(cantidadB2R);
					Double dblb2L = System.Convert.ToDouble(cantidadB2L);
					Double dblb6 = System.Convert.ToDouble(cantidadB6);
					Double dblWT_A_Vv = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P_V = System.Convert.ToDouble(cantidadWT_P);
					Double dblW1Rw2 = System.Convert.ToDouble(cantidadW1);
					Double dblW2Rw2 = System.Convert.ToDouble(cantidadW2);
					Double dblW3Rw2 = System.Convert.ToDouble(cantidadW3);
					Double dblW4Rw2 = System.Convert.ToDouble(cantidadW4);
					Double dblW5Rw2 = System.Convert.ToDouble(cantidadW5);
					Double dblW6Rw2 = System.Convert.ToDouble(cantidadW6);
					Double dblW7Rw2 = System.Convert.ToDouble(cantidadW7);
					Double dblW8Rw2 = System.Convert.ToDouble(cantidadW8);
					Double dblW9Rw2 = System.Convert.ToDouble(cantidadW9);
					Double dblM1Rw2 = System.Convert.ToDouble(cantidadM1);
					Double dblM2Rw2 = System.Convert.ToDouble(cantidadM2);
					Double dblM3Rw2 = System.Convert.ToDouble(cantidadM3);
					Double dblM4Rw2 = System.Convert.ToDouble(cantidadM4);
					Double dblM5Rw2 = System.Convert.ToDouble(cantidadM5);
					Double dblM6Rw2 = System.Convert.ToDouble(cantidadM6);
					Double dblM7Rw2 = System.Convert.ToDouble(cantidadM7);
					Double dblM8Rw2 = System.Convert.ToDouble(cantidadM8);
					Double dblM9Rw2 = System.Convert.ToDouble(cantidadM9);
					double dblR1 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * (dblLoadsSurcharge * dblKa * dblHa * Math.Cos((90 - dblTita + dblDelta) / 57.2958));
					double dblR2 = (dblYt + dblYtt) / 3 * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Cos((90 - dblTita + dblDelta) / 57.2958);
					// Metric shares SI's 0.68 constant, so only the pressure scale separates these
					// two unit sets.
					double dblR3 = (0.68 + (dblYt + dblYtt)) * dblPc;
					double dblR4 = (dblb6 + dblb2R) / 2 * dblWT_A_H;
					double dblR5 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * dblVehH;
					double dblR6 = (dblYt + dblYtt) / 2 * (dblLoadsSurcharge * dblKa * dblHa * Math.Sin((90 - dblTita + dblDelta) / 57.2958));
					double dblR7 = (dblYt + dblYtt) / 2 * dblVehV;
					double dblR8 = dblB * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Sin((90 - dblTita + dblDelta) / 57.2958);
					double dblR9 = (dblYt + dblYtt) / 2 * dblWT_A_V;

					double dblSH1Pmas = dblM1Rw2 + dblM2Rw2 + dblM3Rw2 + dblM4Rw2 + dblM5Rw2 + dblM6Rw2 + dblM7Rw2 + dblM8Rw2 + dblM9Rw2 + dblR6 + dblR7 + dblR8 + dblR9;
					double dblSH1Pmenos = dblR1 + dblR2 + dblR5 + dblR4 + dblR3;
					double dblSH1Mmas = (dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V) * Math.Tan(0.6667 * dblPhiF / 57.2958) + 0.6667 * dblB * dblcohesion + dblPp + dblWT_P;
					double dblSH1Mmenos = dblPaH + dblVehH + dblqs + dblWT_A_H + dblPc;

					double dblPCuarenta = dblSH1Mmas / dblSH1Mmenos;
					double dblSH1MS1Pmas = dblSH1Pmas;
					double dblSH1MS1Mmas = dblSH1Pmenos;
					double dblSH1MS1Pratio1 = dblSH1MS1Pmas / dblSH1MS1Mmas;

					double dblVerticalSum = dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V;
					double dbleActual = dblB / 2 - (dblSH1Pmas - dblSH1Pmenos) / dblVerticalSum;
					double dbleMax = dblB / 3;

					// Example with the 0.0001 scale: V 600, B 4 and e 0.4 give 240 and 60 before
					// scaling, displayed as 0.024 and 0.006.
					double dblSH1MS19 = dblVerticalSum / dblB * (1 + 6 * dbleActual / dblB) * 0.0001;
					double dblSH1MS20 = dblVerticalSum / dblB * (1 - 6 * dbleActual / dblB) * 0.0001;
					double dblSH1MS21 = Math.Abs(Math.Max(dblSH1MS19, dblSH1MS20));
					// Uniform pressure with the same example: 187.5 × 0.0001 = 0.01875, which
					// four-decimal formatting shows as ".0188".
					double dblSH1MS22 = Math.Abs(dblVerticalSum / (dblB - 2 * dbleActual)) * 0.0001;

					textPmas.Text = dblSH1Mmas.ToString("#.####");
					textPmenos.Text = dblSH1Mmenos.ToString("#.####");
					textPratio1.Text = dblPCuarenta.ToString("#.####");
					textFSSlipping2.Text = dblFS_Slipping.ToString("#.####");
					textMmas.Text = dblSH1MS1Pmas.ToString("#.####");
					textMmenos.Text = dblSH1MS1Mmas.ToString("#.####");
					textMratio1.Text = dblSH1MS1Pratio1.ToString("#.####");
					textFSOverturning2.Text = dblFS_Overtuning.ToString("#.####");

					textSigmaMax.Text = dblSH1MS19.ToString("#.####");
					textSigmaMin.Text = dblSH1MS20.ToString("#.####");
					textSigmaS.Text = dblSigmaS.ToString("#.####");
					textFSBearing2.Text = dblFS_Bearing.ToString("#.####");
					texteMax.Text = dbleMax.ToString("#.####");
					texteActual.Text = dbleActual.ToString("#.####");
					textSigmaMax_.Text = dblSH1MS22.ToString("#.####");
					textSigmaS_.Text = dblSigmaS.ToString("#.####");
					textFSBearing2_.Text = dblFS_Bearing.ToString("#.####");

					// Values saved here carry the 0.0001 scale, ten times smaller than the SI
					// figures for the same input.
					ISharedPreferencesEditor editorQ = prefsQ.Edit();
					editorQ.PutString("cantidadSigmaVertical", dblSH1MS22.ToString());
					editorQ.PutString("cantidadSigmaMax", dblSH1MS19.ToString());
					editorQ.PutString("cantidadSigmaMin", dblSH1MS20.ToString());
					editorQ.PutString("cantidadPaTotal", dblSH1Mmenos.ToString());
					editorQ.Apply();

					if (dblPCuarenta < dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.smallerthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.failed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.failed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblPCuarenta > dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.greaterthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.passed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.passed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblSH1MS1Pratio1 < dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.smallerthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.failed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.failed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblSH1MS1Pratio1 > dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.greaterthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.passed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.passed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS21 > dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.greaterthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS21 < dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.smallerthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS22 > dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.greaterthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS22 < dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.smallerthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// The eccentricity verdict, as in every block. A negative e passes.
					if (dbleActual < dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.smallerthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.passed);
						texteLimit.Text = Resources.GetString(Resource.String.passed);
						imgWarneLimit.SetImageResource(Resource.Drawable.GreenIndicator);
					}
					else if (dbleActual >= dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.greaterthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.failed);
						texteLimit.Text = Resources.GetString(Resource.String.failed);
						imgWarneLimit.SetImageResource(Resource.Drawable.RedIndicator);
					}
				}

				// Metric Rankine guard. It is the same list without cantidadDelta and requires the
				// exact theory string.
				if (cantidadPp != string.Empty && cantidadPa != string.Empty && cantidadSigmaSRW != string.Empty && cantidadBt != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_A_H != string.Empty && cantidadWT_P != string.Empty && cantidadWT_A != string.Empty && cantidadHp != string.Empty && cantidadHa != string.Empty && cantidadLoadsSurcharge != string.Empty && cantidadLoadsSurchargeR != string.Empty && cantidadHt != string.Empty && cantidadHtt != string.Empty && cantidadB2 != string.Empty && cantidadB2R != string.Empty && cantidadTita != string.Empty && cantidadBeta != string.Empty && cantidadPhi != string.Empty && cantidadPhiF != string.Empty && cantidadCohesionF != string.Empty && cantidadGammaS != string.Empty && cantidadB6 != string.Empty && cantidadB2L != string.Empty && cantidadWTotal != string.Empty && cantidadPc != string.Empty && cantidadP_surchargeH != string.Empty && cantidadP_surchargeV != string.Empty && cantidadVehH != string.Empty && cantidadVehV != string.Empty && cantidadPaH != string.Empty && cantidadPaV != string.Empty && cantidadFS_Overtuning != string.Empty && cantidadFS_Slipping != string.Empty && cantidadFS_Bearing != string.Empty && strDesignTheory == "RankineDesignTheory")
				{
					Double dblFS_Overtuning = System.Convert.ToDouble(cantidadFS_Overtuning);
					Double dblFS_Slipping = System.Convert.ToDouble(cantidadFS_Slipping);
					Double dblFS_Bearing = System.Convert.ToDouble(cantidadFS_Bearing);
					Double dblTita = System.Convert.ToDouble(cantidadTita);
					Double dblBeta = System.Convert.ToDouble(cantidadBeta);
					Double dblPhiF = System.Convert.ToDouble(cantidadPhiF);
					Double dblB = System.Convert.ToDouble(cantidadBt);
					Double dblcohesion = System.Convert.ToDouble(cantidadCohesionF);
					Double dblKa = System.Convert.ToDouble(cantidadKa);
					Double dblKp = System.Convert.ToDouble(cantidadKp);
					Double dblHp = System.Convert.ToDouble(cantidadHp);
					Double dblHa = System.Convert.ToDouble(cantidadHa);
					Double dblPp = System.Convert.ToDouble(cantidadPp);
					Double dblPa = System.Convert.ToDouble(cantidadPa);
					Double dblPaV = System.Convert.ToDouble(cantidadPaV);
					Double dblPaH = System.Convert.ToDouble(cantidadPaH);
					Double dblqs = System.Convert.ToDouble(cantidadP_surchargeH);
					Double dblqs_ = System.Convert.ToDouble(cantidadP_surchargeV);
					Double dblLoadsSurcharge = System.Convert.ToDouble(cantidadLoadsSurcharge);
					Double dblLoadsSurchargeR = System.Convert.ToDouble(cantidadLoadsSurchargeR);
					Double dblWTotal = System.Convert.ToDouble(cantidadWTotal);
					Double dblVehH = System.Convert.ToDouble(cantidadVehH);
					Double dblVehV = System.Convert.ToDouble(cantidadVehV);
					Double dblPc = System.Convert.ToDouble(cantidadPc);
					Double dblWT_A = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P = System.Convert.ToDouble(cantidadWT_P);
					Double dblWT_A_H = System.Convert.ToDouble(cantidadWT_A_H);
					Double dblWT_A_V = System.Convert.ToDouble(cantidadWT_A_V);
					Double dblSigmaS = System.Convert.ToDouble(cantidadSigmaSRW);
					Double dblgammaD = System.Convert.ToDouble(cantidadGammaS);
					Double dblYt = System.Convert.ToDouble(cantidadHt);
					Double dblYtt = System.Convert.ToDouble(cantidadHtt);
					Double dblb2 = System.Convert.ToDouble(cantidadB2);
					Double dblb2R = System.Convert.ToDouble(cantidadB2R);
					Double dblb2L = System.Convert.ToDouble(cantidadB2L);
					Double dblb6 = System.Convert.ToDouble(cantidadB6);
					Double dblWT_A_Vv = System.Convert.ToDouble(cantidadWT_A);
					Double dblWT_P_V = System.Convert.ToDouble(cantidadWT_P);
					Double dblW1Rw2 = System.Convert.ToDouble(cantidadW1);
					Double dblW2Rw2 = System.Convert.ToDouble(cantidadW2);
					Double dblW3Rw2 = System.Convert.ToDouble(cantidadW3);
					Double dblW4Rw2 = System.Convert.ToDouble(cantidadW4);
					Double dblW5Rw2 = System.Convert.ToDouble(cantidadW5);
					Double dblW6Rw2 = System.Convert.ToDouble(cantidadW6);
					Double dblW7Rw2 = System.Convert.ToDouble(cantidadW7);
					Double dblW8Rw2 = System.Convert.ToDouble(cantidadW8);
					Double dblW9Rw2 = System.Convert.ToDouble(cantidadW9);
					Double dblM1Rw2 = System.Convert.ToDouble(cantidadM1);
					Double dblM2Rw2 = System.Convert.ToDouble(cantidadM2);
					Double dblM3Rw2 = System.Convert.ToDouble(cantidadM3);
					Double dblM4Rw2 = System.Convert.ToDouble(cantidadM4);
					Double dblM5Rw2 = System.Convert.ToDouble(cantidadM5);
					Double dblM6Rw2 = System.Convert.ToDouble(cantidadM6);
					Double dblM7Rw2 = System.Convert.ToDouble(cantidadM7);
					Double dblM8Rw2 = System.Convert.ToDouble(cantidadM8);
					Double dblM9Rw2 = System.Convert.ToDouble(cantidadM9);
					// Beta-based R1, matching the other Rankine blocks.
					double dblR1 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * (dblLoadsSurcharge * dblKa * dblHa * Math.Cos(dblBeta / 57.2958));
					double dblR2 = (dblYt + dblYtt) / 3 * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Cos(dblBeta / 57.2958);
					double dblR3 = (0.68 + (dblYt + dblYtt)) * dblPc;
					double dblR4 = (dblb6 + dblb2R) / 2 * dblWT_A_H;
					double dblR5 = (dblb2 - (dblb6 + dblb2R - dblLoadsSurchargeR) / 2) * dblVehH;
					double dblR6 = (dblYt + dblYtt) / 2 * (dblLoadsSurcharge * dblKa * dblHa * Math.Sin(dblBeta / 57.2958));
					double dblR7 = (dblYt + dblYtt) / 2 * dblVehV;
					double dblR8 = dblB * 0.5 * dblKa * Math.Pow(dblHa, 2) * dblgammaD * Math.Sin(dblBeta / 57.2958);
					double dblR9 = (dblYt + dblYtt) / 2 * dblWT_A_V;

					double dblSH1Pmas = dblM1Rw2 + dblM2Rw2 + dblM3Rw2 + dblM4Rw2 + dblM5Rw2 + dblM6Rw2 + dblM7Rw2 + dblM8Rw2 + dblM9Rw2 + dblR6 + dblR7 + dblR8 + dblR9;
					double dblSH1Pmenos = dblR1 + dblR2 + dblR5 + dblR4 + dblR3;
					double dblSH1Mmas = (dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V) * Math.Tan(0.6667 * dblPhiF / 57.2958) + 0.6667 * dblB * dblcohesion + dblPp + dblWT_P;
					double dblSH1Mmenos = dblPaH + dblVehH + dblqs + dblWT_A_H + dblPc;

					double dblPCuarenta = dblSH1Mmas / dblSH1Mmenos;
					double dblSH1MS1Pmas = dblSH1Pmas;
					double dblSH1MS1Mmas = dblSH1Pmenos;
					double dblSH1MS1Pratio1 = dblSH1MS1Pmas / dblSH1MS1Mmas;

					double dblVerticalSum = dblWTotal + dblVehV + dblqs_ + dblPaV + dblWT_A_V;
					double dbleActual = dblB / 2 - (dblSH1Pmas - dblSH1Pmenos) / dblVerticalSum;
					double dbleMax = dblB / 3;

					// Example with negative e: V 600, B 4 and e −0.4 give 60 and 240 before
					// scaling. dblSH1MS21 therefore takes the second value, 240, which becomes
					// 0.024.
					double dblSH1MS19 = dblVerticalSum / dblB * (1 + 6 * dbleActual / dblB) * 0.0001;
					double dblSH1MS20 = dblVerticalSum / dblB * (1 - 6 * dbleActual / dblB) * 0.0001;
					double dblSH1MS21 = Math.Abs(Math.Max(dblSH1MS19, dblSH1MS20));
					// Near e = B/2: with B 4 and e 1.9 the divisor is 0.2, so V 600 gives 3000,
					// and 0.3 after scaling.
					double dblSH1MS22 = Math.Abs(dblVerticalSum / (dblB - 2 * dbleActual)) * 0.0001;

					textPmas.Text = dblSH1Mmas.ToString("#.####");
					textPmenos.Text = dblSH1Mmenos.ToString("#.####");
					textPratio1.Text = dblPCuarenta.ToString("#.####");
					textFSSlipping2.Text = dblFS_Slipping.ToString("#.####");
					textMmas.Text = dblSH1MS1Pmas.ToString("#.####");
					textMmenos.Text = dblSH1MS1Mmas.ToString("#.####");
					textMratio1.Text = dblSH1MS1Pratio1.ToString("#.####");
					textFSOverturning2.Text = dblFS_Overtuning.ToString("#.####");

					textSigmaMax.Text = dblSH1MS19.ToString("#.####");
					textSigmaMin.Text = dblSH1MS20.ToString("#.####");
					textSigmaS.Text = dblSigmaS.ToString("#.####");
					textFSBearing2.Text = dblFS_Bearing.ToString("#.####");
					texteMax.Text = dbleMax.ToString("#.####");
					texteActual.Text = dbleActual.ToString("#.####");
					textSigmaMax_.Text = dblSH1MS22.ToString("#.####");
					textSigmaS_.Text = dblSigmaS.ToString("#.####");
					textFSBearing2_.Text = dblFS_Bearing.ToString("#.####");

					// The last writer of the shared result keys. Any of the six blocks overwrites
					// all four keys.
					ISharedPreferencesEditor editorQ = prefsQ.Edit();
					editorQ.PutString("cantidadSigmaVertical", dblSH1MS22.ToString());
					editorQ.PutString("cantidadSigmaMax", dblSH1MS19.ToString());
					editorQ.PutString("cantidadSigmaMin", dblSH1MS20.ToString());
					editorQ.PutString("cantidadPaTotal", dblSH1Mmenos.ToString());
					editorQ.Apply();

					if (dblPCuarenta < dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.smallerthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.failed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.failed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblPCuarenta > dblFS_Slipping)
					{
						textPcomparisonSlipping.Text = Resources.GetString(Resource.String.greaterthan);
						textFailedSlipping.Text = Resources.GetString(Resource.String.passed);
						textFSSlipping1.Text = Resources.GetString(Resource.String.passed);
						imgWarnSlipping.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblSH1MS1Pratio1 < dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.smallerthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.failed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.failed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblSH1MS1Pratio1 > dblFS_Overtuning)
					{
						textMcomparisonOverturning.Text = Resources.GetString(Resource.String.greaterthanOverturning);
						textFailedOverturning.Text = Resources.GetString(Resource.String.passed);
						textFSOverturning1.Text = Resources.GetString(Resource.String.passed);
						imgWarnOverturning.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// Linear bearing verdict for Metric. FS_Bearing multiplies the already scaled
					// pressure, so the allowable value must use the same scale.
					if (dblFS_Bearing * dblSH1MS21 > dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.greaterthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS21 < dblSigmaS)
					{
						textcomparisonBasePressure.Text = Resources.GetString(Resource.String.smallerthanBasePressure);
						textFailedBasePressure.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					if (dblFS_Bearing * dblSH1MS22 > dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.greaterthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.failed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.failed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.RedIndicator);
					}
					if (dblFS_Bearing * dblSH1MS22 < dblSigmaS)
					{
						textcomparisonBasePressure_.Text = Resources.GetString(Resource.String.smallerthanBasePressure_);
						textFailedBasePressure_.Text = Resources.GetString(Resource.String.passed);
						textFSBasePressure1_.Text = Resources.GetString(Resource.String.passed);
						imgWarnBasePressure_.SetImageResource(Resource.Drawable.GreenIndicator);
					}

					// The eccentricity verdict closes the Metric Rankine block, which is the last
					// computation in the method.
					if (dbleActual < dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.smallerthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.passed);
						texteLimit.Text = Resources.GetString(Resource.String.passed);
						imgWarneLimit.SetImageResource(Resource.Drawable.GreenIndicator);
					}
					else if (dbleActual >= dbleMax)
					{
						textPcomparisonEccentricity.Text = Resources.GetString(Resource.String.greaterthanEccentricity);
						textFailedEccentricity.Text = Resources.GetString(Resource.String.failed);
						texteLimit.Text = Resources.GetString(Resource.String.failed);
						imgWarneLimit.SetImageResource(Resource.Drawable.RedIndicator);
					}
				}
			}
		}
		// Creates an endless blinking animation on the given view
		private void OnTwinkle(View v)
		{
			// Fades from fully transparent to fully opaque.
			Animation anim = new AlphaAnimation(0.0f, 1.0f);
			anim.Duration = 400; //You can manage the time of the blink with this parameter
			// Waits 20 ms before the animation starts.
			anim.StartOffset = 20;
			// Reverse plays every other repeat backwards, so the view fades in over 400 ms and
			// then back out over 400 ms.
			anim.RepeatMode = RepeatMode.Reverse;
			// Repeats until the animation is cleared or replaced on the view. Nothing in this
			// class stops it.
			anim.RepeatCount = Animation.Infinite;
			v.StartAnimation(anim);

		}
	}
}
