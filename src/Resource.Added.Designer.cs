#pragma warning disable 1591

// Resource ids that the code uses and the other designer parts lack; values are picked outside the
// ranges the other parts use.
[assembly: Android.Runtime.ResourceDesigner("LorreNo.Resource", IsApplication = true)]

namespace LorreNo {

	public partial class Resource {

		public partial class Array {

			// The length units of the Htt dialog, which the decompiled piece names by value.
			public const int unitsB6 = 2131755011;

			public const int PunitLength = 2131689472;

			public const int PunitWeight = 2131689473;

			public const int UnitWeightQuantity = 2131689474;

			public const int Units_Toast_Array = 2131689475;

			public const int forceUnits = 2131689476;

			public const int pwa_units_array = 2131689477;

			public const int quantityloads = 2131689478;

			public const int quantityloadsSupported = 2131689479;

			public const int quantityloadsSupportedR = 2131689480;

			public const int spinner_quantity = 2131689481;

			public const int unitCohesion = 2131689482;

			public const int unitQuantity = 2131689483;

			public const int unit_base_2L_list = 2131689484;

			public const int units = 2131689485;

			public const int unitsArray = 2131689486;

			public const int units_spinner = 2131689487;
		}

		public partial class Drawable {

			public const int B1B2 = 2131951616;

			public const int B1B2L = 2131951617;

			public const int B1B2R = 2131951618;

			public const int B1B6 = 2131951619;

			public const int B1Bt = 2131951620;

			public const int B1Ht = 2131951621;

			public const int B1Htt = 2131951622;

			public const int B1Tita = 2131951623;

			public const int Cast1 = 2131951624;

			public const int Cast2 = 2131951625;

			public const int CheckRightSmallFrame4 = 2131951626;

			public const int GreenIndicator = 2131951627;

			public const int GreenTick = 2131951628;

			public const int ImageBtOk = 2131951629;

			public const int LogoScrChart = 2131951630;

			public const int RedIndicator = 2131951631;

			public const int Symboles = 2131951632;

			public const int Symboles1 = 2131951633;

			public const int WarningG = 2131951634;

			public const int blue_circle = 2131951635;

			public const int checkD = 2131951636;

			public const int check_sign = 2131951637;

			public const int cn_point_22 = 2131951638;

			public const int comprobarchico1 = 2131951639;

			public const int cp = 2131951640;

			public const int cs = 2131951641;

			public const int ct = 2131951642;

			public const int f1 = 2131951643;

			public const int f2 = 2131951644;

			public const int fp = 2131951645;

			public const int fs = 2131951646;

			public const int hdcs = 2131951647;

			public const int ic_cancel = 2131951648;

			public const int ic_ok = 2131951649;

			public const int my = 2131951650;

			public const int pressureField_check = 2131951651;

			public const int ps = 2131951652;

			public const int psa = 2131951653;

			public const int psf = 2131951654;

			public const int psw = 2131951655;

			public const int qp = 2131951656;

			public const int r = 2131951657;

			public const int r1 = 2131951658;

			public const int r2 = 2131951659;

			public const int round_check_white_48 = 2131951660;

			public const int twinkle = 2131951661;

			public const int wa = 2131951662;

			public const int warn = 2131951663;

			public const int wg = 2131951664;

			public const int ws = 2131951665;

			public const int wt = 2131951666;

			public const int y1 = 2131951667;

			public const int y2 = 2131951668;
		}

		public partial class Id {

			public const int Geo05Frg06_Compo02_CoulombActive = 2131755008;

			public const int Geo05Frg06_Compo02_CoulombPasive = 2131755009;

			public const int Geo05Frg06_Label05 = 2131755010;

			public const int Geo05Frg06_Label06 = 2131755012;

			public const int Geo05Frg06_Label07 = 2131755013;

			public const int Geo05Frg06_btnActiveCoulomb = 2131755014;

			public const int Geo05Frg06_btnInternalForcesCoulomb = 2131755015;

			public const int Geo05Frg06_btnPasiveCoulomb = 2131755016;

			public const int Geo05Frg06_textCoulomb1 = 2131755017;

			public const int Geo05Frg06_textCoulomb2 = 2131755018;

			public const int Geo05Frg06_textCoulombActiveExpandInternalForces = 2131755019;

			public const int Geo05Frg06_textHaCoulomb = 2131755020;

			public const int Geo05Frg06_textHpCoulomb = 2131755021;

			public const int Geo05Frg06_textHydroUH = 2131755022;

			public const int Geo05Frg06_textHydroUV = 2131755023;

			public const int Geo05Frg06_textHydroU_A = 2131755024;

			public const int Geo05Frg06_textHydroU_P = 2131755025;

			public const int Geo05Frg06_textKaCoulomb = 2131755026;

			public const int Geo05Frg06_textKpCoulomb = 2131755027;

			public const int Geo05Frg06_textPaCoulomb = 2131755028;

			public const int Geo05Frg06_textPaV = 2131755029;

			public const int Geo05Frg06_textPc = 2131755030;

			public const int Geo05Frg06_textPpCoulomb = 2131755031;

			public const int Geo05Frg06_textQAdmH = 2131755032;

			public const int Geo05Frg06_textQsurchargeH = 2131755033;

			public const int Geo05Frg06_textQsurchargeV = 2131755034;

			public const int Geo05Frg06_textQvehicleH = 2131755035;

			public const int Geo05Frg06_textQvehicleV = 2131755036;

			public const int Geo05Frg06_textRankineCheck = 2131755037;

			public const int Geo05Frg06_textUnitHaCoulomb = 2131755038;

			public const int Geo05Frg06_textUnitHpCoulomb = 2131755039;

			public const int Geo05Frg06_textUnitKaCoulomb = 2131755040;

			public const int Geo05Frg06_textUnitKpCoulomb = 2131755041;

			public const int Geo05Frg06_textUnitPaCoulomb = 2131755042;

			public const int Geo05Frg06_textUnitPaV = 2131755043;

			public const int Geo05Frg06_textUnitPc = 2131755044;

			public const int Geo05Frg06_textUnitPpCoulomb = 2131755045;

			public const int Geo05Frg06_textUnitQAdmH = 2131755046;

			public const int Geo05Frg06_textUnitQsurchargeH = 2131755047;

			public const int Geo05Frg06_textUnitQsurchargeV = 2131755048;

			public const int Geo05Frg06_textUnitQvehicleH = 2131755049;

			public const int Geo05Frg06_textUnitQvehicleV = 2131755050;

			public const int Geo05Frg06_textUnitWTotal = 2131755051;

			public const int Geo05Frg06_textWTotal = 2131755052;

			public const int Geo05Frg06_texthHydroUHH = 2131755053;

			public const int Geo05Frg06_texthHydroUVH = 2131755054;

			public const int Geo05Frg06_texthHydroU_A = 2131755055;

			public const int Geo05Frg06_texthHydroU_P = 2131755056;

			public const int QuantityInput = 2131755057;

			public const int QuantityQuestion = 2131755058;

			public const int back_arrow3 = 2131755059;

			public const int botoneraAdmobSpace = 2131755060;

			public const int bottomMenuTab = 2131755061;

			public const int btnCancel = 2131755062;

			public const int btnInitNo = 2131755063;

			public const int btnSend = 2131755064;

			public const int btnToRegister = 2131755065;

			public const int btn_signup = 2131755066;

			public const int btn_yes = 2131755067;

			public const int btno = 2131755068;

			public const int btyes = 2131755069;

			public const int buttonCancel = 2131755070;

			public const int buttonCancelar = 2131755071;

			public const int buttonClose = 2131755072;

			public const int buttonConfirm = 2131755073;

			public const int buttonInputQntTita = 2131755074;

			public const int buttonOk = 2131755075;

			public const int buttonProceed = 2131755076;

			public const int buttonQntCancel = 2131755077;

			public const int buttonQntGoBack = 2131755078;

			public const int buttonQntOK = 2131755079;

			public const int buttonQntTextCancel = 2131755080;

			public const int buttonQntTextProceed = 2131755081;

			public const int cancelInputQntTita = 2131755082;

			public const int cancelbtn011 = 2131755083;

			public const int cancelden = 2131755084;

			public const int cancelden2 = 2131755085;

			public const int cantidadB2_C = 2131755086;

			public const int cantidadB5 = 2131755087;

			public const int canvasView2D = 2131755088;

			public const int checkGammaC = 2131755089;

			public const int checkHt = 2131755090;

			public const int clicktoLogin = 2131755091;

			public const int close_DialogQuantity = 2131755092;

			public const int comprobantedatoscantidad1largo = 2131755093;

			public const int comprobantedatosunidad1largo = 2131755094;

			public const int concreteSiteCastT = 2131755095;

			public const int confirm_password_txt = 2131755096;

			public const int container1 = 2131755097;

			public const int container2 = 2131755098;

			public const int contbtn011 = 2131755099;

			public const int emailTextLayout = 2131755100;

			public const int entradaCantTita = 2131755101;

			public const int fragment_container = 2131755102;

			public const int frameSpinnerInputQntTita = 2131755103;

			public const int hideUnitQntLayout = 2131755104;

			public const int imageB2_C = 2131755105;

			public const int imageBtOk = 2131755106;

			public const int imageCheck1 = 2131755107;

			public const int imageViewCFrag1 = 2131755108;

			public const int imageViewDialog1 = 2131755109;

			public const int imageViewDialog10 = 2131755110;

			public const int imageViewDialog11 = 2131755111;

			public const int imageViewDialog12 = 2131755112;

			public const int imageViewDialog13 = 2131755113;

			public const int imageViewDialog14 = 2131755114;

			public const int imageViewDialog15 = 2131755115;

			public const int imageViewDialog16 = 2131755116;

			public const int imageViewDialog17 = 2131755117;

			public const int imageViewDialog18 = 2131755118;

			public const int imageViewDialog19 = 2131755119;

			public const int imageViewDialog2 = 2131755120;

			public const int imageViewDialog20 = 2131755121;

			public const int imageViewDialog21 = 2131755122;

			public const int imageViewDialog22 = 2131755123;

			public const int imageViewDialog23 = 2131755124;

			public const int imageViewDialog3 = 2131755125;

			public const int imageViewDialog4 = 2131755126;

			public const int imageViewDialog5 = 2131755127;

			public const int imageViewDialog6 = 2131755128;

			public const int imageViewDialog7 = 2131755129;

			public const int imageViewDialog8 = 2131755130;

			public const int imageViewDialog9 = 2131755131;

			public const int imageViewTickSettings1 = 2131755132;

			public const int imageViewTickSettings2 = 2131755133;

			public const int imageViewTickSettings3 = 2131755134;

			public const int imageViewTickSettings4 = 2131755135;

			public const int imagesymbols1 = 2131755136;

			public const int imagesymbols2 = 2131755137;

			public const int imgQtyWT = 2131755138;

			public const int imgQuantityBeta = 2131755139;

			public const int imgQuantityCohesion = 2131755140;

			public const int imgQuantityCohesionF = 2131755141;

			public const int imgQuantityDelta = 2131755142;

			public const int imgQuantityDeltaF = 2131755143;

			public const int imgQuantityHts = 2131755144;

			public const int imgQuantityPhi = 2131755145;

			public const int imgQuantityPhiF = 2131755146;

			public const int imgQuantitySF_Bearing = 2131755147;

			public const int imgQuantitySF_Overtuning = 2131755148;

			public const int imgQuantitySF_Slipping = 2131755149;

			public const int imgQuantitySigmaS = 2131755150;

			public const int imgQuantityUnitWeight = 2131755151;

			public const int imgQuantityUnitWeightF = 2131755152;

			public const int imgUnitsType = 2131755153;

			public const int imgWarnLoadsSurcharge = 2131755154;

			public const int imgrueda21largo = 2131755155;

			public const int instructionsLayout = 2131755156;

			public const int labelRC = 2131755157;

			public const int layoutBtnQntProceed = 2131755158;

			public const int liQuantityOculto = 2131755159;

			public const int lineAds = 2131755160;

			public const int lineAds1 = 2131755161;

			public const int lineSave = 2131755162;

			public const int lineSave1 = 2131755163;

			public const int linearLayoutCustomQuantities = 2131755164;

			public const int linearLayoutNodes = 2131755165;

			public const int linearLayoutObservations = 2131755166;

			public const int linearLayoutQntInput = 2131755167;

			public const int linearQ = 2131755168;

			public const int llAnalysisBasePressureWall1 = 2131755169;

			public const int llAnalysisBasePressureWall1_ = 2131755170;

			public const int llAnalysisBasePressureWall2 = 2131755171;

			public const int llAnalysisBasePressureWall2_ = 2131755172;

			public const int llAnalysisEccentricityWall1 = 2131755173;

			public const int llAnalysisEccentricityWall2 = 2131755174;

			public const int llAnalysisOverturningWall1 = 2131755175;

			public const int llAnalysisOverturningWall2 = 2131755176;

			public const int llAnalysisSlippingWall1 = 2131755177;

			public const int llAnalysisSlippingWall2 = 2131755178;

			public const int llDecimales = 2131755179;

			public const int llFootingGammaC = 2131755180;

			public const int llHtsOption = 2131755181;

			public const int llPriceConcrete = 2131755182;

			public const int llPriceCurrency = 2131755183;

			public const int llPriceEquipment = 2131755184;

			public const int llPriceLabourWage = 2131755185;

			public const int llReportSend = 2131755186;

			public const int llSF_Bearing = 2131755187;

			public const int llSF_Overtuning = 2131755188;

			public const int llSF_Slipping = 2131755189;

			public const int message_text = 2131755190;

			public const int passwordTextLayout = 2131755191;

			public const int pdfViewer = 2131755192;

			public const int primerLayout = 2131755193;

			public const int progressImage5 = 2131755194;

			public const int qntBox = 2131755195;

			public const int quant = 2131755196;

			public const int quantity = 2131755197;

			public const int quantityComments = 2131755198;

			public const int quantityHtt = 2131755199;

			public const int quantityHttCheck = 2131755200;

			public const int quantityHttOculto = 2131755201;

			public const int quantityInput = 2131755202;

			public const int quantityTittCheck = 2131755203;

			public const int quantityTittOculto = 2131755204;

			public const int quantityuUnits = 2131755205;

			public const int radioRakine = 2131755206;

			public const int references = 2131755207;

			public const int register_email_txt = 2131755208;

			public const int register_profession_txt = 2131755209;

			public const int rootLayoutLogin = 2131755210;

			public const int rootLayoutRecover = 2131755211;

			public const int rootLogin = 2131755212;

			public const int settingsQuantityLine1 = 2131755213;

			public const int settingsQuantityLine2 = 2131755214;

			public const int settingsQuantityLine3 = 2131755215;

			public const int settingsQuantityLine4 = 2131755216;

			public const int smartHelp011 = 2131755217;

			public const int spinnerUnit = 2131755218;

			public const int spinnerUnitQuantity = 2131755219;

			public const int spinner_tarjetas_lyt = 2131755220;

			public const int spinner_unitsquantity = 2131755221;

			public const int tab1 = 2131755222;

			public const int tab2 = 2131755223;

			public const int tab3 = 2131755224;

			public const int tab_settings = 2131755225;

			public const int test_quant = 2131755226;

			public const int test_unit_quant = 2131755227;

			public const int textAnalysisBasePressureWall1 = 2131755228;

			public const int textAnalysisBasePressureWall1_ = 2131755229;

			public const int textAnalysisBasePressureWall2 = 2131755230;

			public const int textAnalysisBasePressureWall242 = 2131755231;

			public const int textAnalysisBasePressureWall242_ = 2131755232;

			public const int textAnalysisBasePressureWall243 = 2131755233;

			public const int textAnalysisBasePressureWall243_ = 2131755234;

			public const int textAnalysisBasePressureWall246 = 2131755235;

			public const int textAnalysisBasePressureWall246_ = 2131755236;

			public const int textAnalysisBasePressureWall247 = 2131755237;

			public const int textAnalysisBasePressureWall247_ = 2131755238;

			public const int textAnalysisBasePressureWall2_ = 2131755239;

			public const int textAnalysisBasePressureWall4 = 2131755240;

			public const int textAnalysisEccentricityWall1 = 2131755241;

			public const int textAnalysisEccentricityWall184 = 2131755242;

			public const int textAnalysisEccentricityWall186 = 2131755243;

			public const int textAnalysisEccentricityWall2 = 2131755244;

			public const int textAnalysisEccentricityWall4 = 2131755245;

			public const int textAnalysisOverturningWall1 = 2131755246;

			public const int textAnalysisOverturningWall13 = 2131755247;

			public const int textAnalysisOverturningWall14 = 2131755248;

			public const int textAnalysisOverturningWall2 = 2131755249;

			public const int textAnalysisOverturningWall4 = 2131755250;

			public const int textAnalysisOverturningWall6 = 2131755251;

			public const int textAnalysisOverturningWall7 = 2131755252;

			public const int textAnalysisSlippingWall1 = 2131755253;

			public const int textAnalysisSlippingWall2 = 2131755254;

			public const int textAnalysisSlippingWall4 = 2131755255;

			public const int textAnalysisSlippingWall6 = 2131755256;

			public const int textAnalysisSlippingWall7 = 2131755257;

			public const int textAnalysisSlippingWall8 = 2131755258;

			public const int textAnalysisSlippingWall9 = 2131755259;

			public const int textAnaysisBasePressureWallExpand = 2131755260;

			public const int textAnaysisBasePressureWallExpand_ = 2131755261;

			public const int textAnaysisEccentricityWallExpand = 2131755262;

			public const int textAnaysisOverturningWallExpand = 2131755263;

			public const int textAnaysisSlippingWallExpand = 2131755264;

			public const int textDialogoUnits = 2131755265;

			public const int textDisclaimer = 2131755266;

			public const int textGammaC = 2131755267;

			public const int textGammaC_Unit = 2131755268;

			public const int textHt = 2131755269;

			public const int textHt_Unit = 2131755270;

			public const int textQuantity = 2131755271;

			public const int textQuantityName = 2131755272;

			public const int textQuantityTitle = 2131755273;

			public const int textQuantityUnit = 2131755274;

			public const int textResultBtOk = 2131755275;

			public const int textShrink = 2131755276;

			public const int textUnit1 = 2131755277;

			public const int textUnitAnalysisBasePressureWall2 = 2131755278;

			public const int textUnitAnalysisBasePressureWall2_ = 2131755279;

			public const int textUnitAnalysisBasePressureWall3 = 2131755280;

			public const int textUnitAnalysisBasePressureWall3_ = 2131755281;

			public const int textUnitAnalysisBasePressureWall4 = 2131755282;

			public const int textUnitAnalysisEccentricityWall2 = 2131755283;

			public const int textUnitAnalysisEccentricityWall4 = 2131755284;

			public const int textUnitAnalysisOverturningWall2 = 2131755285;

			public const int textUnitAnalysisOverturningWall4 = 2131755286;

			public const int textUnitAnalysisSlippingWall2 = 2131755287;

			public const int textUnitAnalysisSlippingWall4 = 2131755288;

			public const int textUnitBtOk = 2131755289;

			public const int textView01 = 2131755290;

			public const int textViewB2 = 2131755291;

			public const int textViewB2L = 2131755292;

			public const int textViewB2R = 2131755293;

			public const int textViewB6 = 2131755294;

			public const int textViewBeta = 2131755295;

			public const int textViewBt = 2131755296;

			public const int textViewCustomQuantities = 2131755297;

			public const int textViewDate = 2131755298;

			public const int textViewHt = 2131755299;

			public const int textViewHts = 2131755300;

			public const int textViewHtt = 2131755301;

			public const int textViewLocation = 2131755302;

			public const int textViewName = 2131755303;

			public const int textViewPhi = 2131755304;

			public const int textViewPhiF = 2131755305;

			public const int textViewProject = 2131755306;

			public const int textViewQuantity4 = 2131755307;

			public const int textViewQuantityUnit4 = 2131755308;

			public const int textViewTita = 2131755309;

			public const int textViewWeightB2 = 2131755310;

			public const int textViewWeightBeta = 2131755311;

			public const int textViewWeightBt = 2131755312;

			public const int textViewWeightHtt = 2131755313;

			public const int textViewWeightPhi = 2131755314;

			public const int textViewWeightPhiF = 2131755315;

			public const int textViewWeightTita = 2131755316;

			public const int textViewWeightWT = 2131755317;

			public const int text_Agreements = 2131755318;

			public const int text_SureRegister = 2131755319;

			public const int text_quantName = 2131755320;

			public const int text_quantity = 2131755321;

			public const int textsMaster = 2131755322;

			public const int titleInputQntTita = 2131755323;

			public const int titlePQuantity = 2131755324;

			public const int titleTest102 = 2131755325;

			public const int top_units = 2131755326;

			public const int tvDialog = 2131755327;

			public const int tvDialog1 = 2131755328;

			public const int tvDialog10 = 2131755329;

			public const int tvDialog11 = 2131755330;

			public const int tvDialog12 = 2131755331;

			public const int tvDialog13 = 2131755332;

			public const int tvDialog14 = 2131755333;

			public const int tvDialog15 = 2131755334;

			public const int tvDialog16 = 2131755335;

			public const int tvDialog17 = 2131755336;

			public const int tvDialog18 = 2131755337;

			public const int tvDialog19 = 2131755338;

			public const int tvDialog2 = 2131755339;

			public const int tvDialog20 = 2131755340;

			public const int tvDialog21 = 2131755341;

			public const int tvDialog22 = 2131755342;

			public const int tvDialog3 = 2131755343;

			public const int tvDialog4 = 2131755344;

			public const int tvDialog5 = 2131755345;

			public const int tvDialog6 = 2131755346;

			public const int tvDialog7 = 2131755347;

			public const int tvDialog8 = 2131755348;

			public const int tvDialog9 = 2131755349;

			public const int tvEnterValue = 2131755350;

			public const int tvQtyWT = 2131755351;

			public const int tvQuantityBeta = 2131755352;

			public const int tvQuantityCohesion = 2131755353;

			public const int tvQuantityCohesionF = 2131755354;

			public const int tvQuantityDelta = 2131755355;

			public const int tvQuantityDeltaF = 2131755356;

			public const int tvQuantityHts = 2131755357;

			public const int tvQuantityHtsYes = 2131755358;

			public const int tvQuantityPhi = 2131755359;

			public const int tvQuantityPhiF = 2131755360;

			public const int tvQuantitySF_Bearing = 2131755361;

			public const int tvQuantitySF_Overtuning = 2131755362;

			public const int tvQuantitySF_Slipping = 2131755363;

			public const int tvQuantitySigmaS = 2131755364;

			public const int tvQuantityUnitWeight = 2131755365;

			public const int tvQuantityUnitWeightF = 2131755366;

			public const int tvUnitCohesion = 2131755367;

			public const int tvUnitCohesionF = 2131755368;

			public const int tvUnitHts = 2131755369;

			public const int tvUnitSigmaSRW = 2131755370;

			public const int tvUnitWeight = 2131755371;

			public const int tvUnitWeightF = 2131755372;

			public const int tvWTUnit = 2131755373;

			public const int txtCantidad = 2131755374;

			public const int txtUnit = 2131755375;

			public const int unidadB2_C = 2131755376;

			public const int unidadB5 = 2131755377;

			public const int unitsTabHost1 = 2131755378;

			public const int upField = 2131755379;

			public const int warnAnalysisBasePressureWall = 2131755380;

			public const int warnAnalysisBasePressureWall_ = 2131755381;

			public const int warnAnalysisEccentricityWall = 2131755382;

			public const int warnAnalysisOverturningWall = 2131755383;

			public const int warnAnalysisSlippingWall = 2131755384;

			public const int windGeneralInput = 2131755385;
		}

		public partial class Layout {

			public const int AddQuantity = 2131886080;

			public const int ConfigurationTab = 2131886081;

			public const int Contact = 2131886082;

			public const int ExitMenuDialog = 2131886083;

			public const int ForgetPassword = 2131886084;

			public const int FormulaDialog = 2131886085;

			public const int Geo05Frg02 = 2131886086;

			public const int Geo05Frg06_Compo01_DesignTheory = 2131886087;

			public const int Geo05Frg08 = 2131886088;

			public const int Geo05Frg12 = 2131886089;

			public const int LoadContentListViewCell = 2131886090;

			public const int Login = 2131886091;

			public const int QuantityComponentsBox = 2131886092;

			public const int QuantityInput = 2131886093;

			public const int QuantityPopUpWinExplicit = 2131886094;

			public const int ReportProjectName = 2131886095;

			public const int Shop = 2131886096;

			public const int SpinnerItem = 2131886097;

			public const int SpinnerRow = 2131886098;

			public const int SymbolsDialog = 2131886099;

			public const int Tab5 = 2131886100;

			public const int activity_SplashScreen = 2131886101;

			public const int activity_SplashScreen2 = 2131886102;

			public const int dialog_tita_input = 2131886103;

			public const int fragmentMaterialGeo5_03 = 2131886104;

			public const int fragmentQuantityUnitsGeneric = 2131886105;

			public const int fragment_dialog_agreements = 2131886106;

			public const int fragment_dialog_disclaimer = 2131886107;

			public const int fragment_dialog_smart_help = 2131886108;

			public const int fragment_geo05fr05 = 2131886109;

			public const int fragmentgeo05colombiavisual = 2131886110;

			public const int geo00frg18_Quant = 2131886111;

			public const int geo05frg00 = 2131886112;

			public const int geo05frg02popup = 2131886113;

			public const int geo_011 = 2131886114;

			public const int new_quantity_input_layout = 2131886115;

			public const int pdf_report = 2131886116;

			public const int popup01_quantities = 2131886117;

			public const int quantities = 2131886118;

			public const int quantityBase2Layer = 2131886119;

			public const int registration_layout4 = 2131886120;

			public const int spinner_crack = 2131886121;

			public const int spinner_item = 2131886122;

			public const int xml_Geo_05_ListInput_02 = 2131886123;

			public const int xml_StyleForSpinner = 2131886124;
		}

		public partial class Menu {

			public const int top_menu = 2132017152;
		}

		public partial class Raw {

			public const int loudone = 2131625147;
		}

		public partial class String {

			public const int B2R = 2131820550;

			public const int BtB2 = 2131820551;

			public const int BtB3 = 2131820552;

			public const int CP = 2131820553;

			public const int CS = 2131820554;

			public const int CT = 2131820555;

			public const int CollapseTitle = 2131820556;

			public const int CompanyNameMain = 2131820557;

			public const int DialogMessageTitle = 2131820558;

			public const int EmailNotvalid = 2131820559;

			public const int EngineerMain = 2131820560;

			public const int EnterBC04 = 2131820561;

			public const int EnterMessage = 2131820562;

			public const int EnterSubject = 2131820563;

			public const int ExpandText = 2131820564;

			public const int ExpandTitle = 2131820565;

			public const int F1 = 2131820566;

			public const int F2 = 2131820567;

			public const int FP = 2131820568;

			public const int FS = 2131820569;

			public const int Foot = 2131820570;

			public const int GLOBAL_PHI_ERROR = 2131820571;

			public const int Geo05Frg06_Message03 = 2131820572;

			public const int Geo05Frg06_Message04 = 2131820573;

			public const int HDCS = 2131820574;

			public const int InPlace = 2131820575;

			public const int InternetAccess = 2131820576;

			public const int KnMetros = 2131820577;

			public const int KnMetros2 = 2131820578;

			public const int LocationMain = 2131820579;

			public const int MY = 2131820580;

			public const int Message39 = 2131820581;

			public const int Message40 = 2131820582;

			public const int Message57 = 2131820583;

			public const int Message58 = 2131820584;

			public const int MsgDeg = 2131820585;

			public const int MsgFTCubed = 2131820586;

			public const int MsgMCubed = 2131820587;

			public const int MsgMM = 2131820588;

			public const int MsgMPa = 2131820589;

			public const int MsgPSI = 2131820590;

			public const int NotEstableConnection = 2131820591;

			public const int NotificationBeta = 2131820592;

			public const int NotificationHtsLimitValue = 2131820593;

			public const int NotificationNoQuantityFlag = 2131820594;

			public const int NotificationNotMatchUnits = 2131820595;

			public const int NotificationNotMatchUnitsCohesion = 2131820596;

			public const int NotificationNotMatchUnitsUnitWeight = 2131820597;

			public const int NotificationPhi = 2131820598;

			public const int NotificationQuantityFlag = 2131820599;

			public const int PS = 2131820600;

			public const int PSA = 2131820601;

			public const int PSF = 2131820602;

			public const int PSW = 2131820603;

			public const int PasswordRestNotSent = 2131820604;

			public const int PasswordRestSent = 2131820605;

			public const int PcfUnits = 2131820606;

			public const int Pil_1 = 2131820607;

			public const int Pil_2 = 2131820608;

			public const int Pil_3 = 2131820609;

			public const int Pil_4 = 2131820610;

			public const int Pil_5 = 2131820611;

			public const int Precast = 2131820612;

			public const int ProjectNameMain = 2131820613;

			public const int QP = 2131820614;

			public const int QuantWallSurxCharge = 2131820615;

			public const int R = 2131820616;

			public const int R1 = 2131820617;

			public const int R2 = 2131820618;

			public const int Reference = 2131820619;

			public const int SelectUnits = 2131820620;

			public const int ShrinkText = 2131820621;

			public const int SwitchSavedValues = 2131820622;

			public const int TestDetails001Toast1 = 2131820623;

			public const int TestDetails102Toast1 = 2131820624;

			public const int TestDetails102Toast2 = 2131820625;

			public const int Tm2 = 2131820626;

			public const int Tnm = 2131820627;

			public const int Tnm2 = 2131820628;

			public const int Toast013 = 2131820629;

			public const int Toast016 = 2131820630;

			public const int Toast032 = 2131820631;

			public const int Toast063 = 2131820632;

			public const int ToastTita = 2131820633;

			public const int U_K = 2131820634;

			public const int U_M = 2131820635;

			public const int U_ft = 2131820636;

			public const int U_kN_M = 2131820637;

			public const int U_pound_feet = 2131820638;

			public const int U_t_M = 2131820639;

			public const int UnitAbbreviation02 = 2131820640;

			public const int UnitAbbreviation1001 = 2131820641;

			public const int UnitAbbreviation1002 = 2131820642;

			public const int UnitAbbreviation2001 = 2131820643;

			public const int UnitAbbreviation2008 = 2131820644;

			public const int UnitAbbreviation3001 = 2131820645;

			public const int UnitAbbreviation3004 = 2131820646;

			public const int UnitAbbreviation3005 = 2131820647;

			public const int UnitAbbreviation3007 = 2131820648;

			public const int UnitAbbreviation6 = 2131820649;

			public const int UnitAbbreviationCm = 2131820650;

			public const int UnitAbbreviationIn = 2131820651;

			public const int UnitAbbreviationMm = 2131820652;

			public const int UnitAbbreviationSigmaSMetric = 2131820653;

			public const int UnitAbbreviationSigmaSSI = 2131820654;

			public const int UnitCm = 2131820655;

			public const int UnitFt = 2131820656;

			public const int UnitIn = 2131820657;

			public const int UnitLImperial = 2131820658;

			public const int UnitLSII = 2131820659;

			public const int UnitM = 2131820660;

			public const int UnitMImperial = 2131820661;

			public const int UnitMRaw = 2131820662;

			public const int UnitMSI = 2131820663;

			public const int UnitMm = 2131820664;

			public const int UnitResultsText = 2131820665;

			public const int UnitWImperial = 2131820666;

			public const int UnitWRaw = 2131820667;

			public const int UnitWSI = 2131820668;

			public const int Units_Meter = 2131820669;

			public const int WA = 2131820670;

			public const int WG = 2131820671;

			public const int WS = 2131820672;

			public const int WT = 2131820673;

			public const int Wall_DesignTheory_Warning01 = 2131820674;

			public const int Y1 = 2131820675;

			public const int Y2 = 2131820676;

			public const int blank_fields = 2131820677;

			public const int buyit = 2131820678;

			public const int causesDetailsMessage = 2131820679;

			public const int centimeter = 2131820680;

			public const int chooseEmailClient = 2131820681;

			public const int design_theory_smart_help = 2131820682;

			public const int disclaimer_Title = 2131820683;

			public const int emailAndPasswordValidation = 2131820684;

			public const int empty = 2131820685;

			public const int entercantidad = 2131820686;

			public const int error_input = 2131820687;

			public const int error_report_ready = 2131820688;

			public const int error_unit = 2131820689;

			public const int gamma_c_of_wall = 2131820690;

			public const int generic_18 = 2131820691;

			public const int generic_35 = 2131820692;

			public const int generic_57 = 2131820693;

			public const int generic_add_mssg1 = 2131820694;

			public const int generic_add_mssg2 = 2131820695;

			public const int generic_add_mssg3 = 2131820696;

			public const int generic_add_mssg5 = 2131820697;

			public const int generic_kn = 2131820698;

			public const int generic_psf_mssg1 = 2131820699;

			public const int geo01_Frg10_Qty_Hts_values_no = 2131820700;

			public const int geo01_Frg10_Qty_Hts_values_yes = 2131820701;

			public const int geo_k_8_mssg5 = 2131820702;

			public const int geo_k_8_mssg6 = 2131820703;

			public const int greaterthan = 2131820704;

			public const int greaterthanBasePressure = 2131820705;

			public const int greaterthanBasePressure_ = 2131820706;

			public const int greaterthanEccentricity = 2131820707;

			public const int greaterthanOverturning = 2131820708;

			public const int header1_reportSummary = 2131820709;

			public const int header2_reportDesign = 2131820710;

			public const int header2_reportGeneralProjectInformation = 2131820711;

			public const int header2_reportGeometryAnalysis = 2131820712;

			public const int header2_reportGeotechnicalDesign = 2131820713;

			public const int header2_reportLoads = 2131820714;

			public const int header2_reportMaterials = 2131820715;

			public const int header2_reportSeismic = 2131820716;

			public const int header2_reportSlippingSoilModels = 2131820717;

			public const int height = 2131820718;

			public const int ht_of_stem = 2131820719;

			public const int i_in = 2131820720;

			// The length unit that Geo05Frg02's Ht dialog names "in" (its factors make it centimetres).
			public const int @in = 2131821404;

			public const int in1 = 2131820721;

			public const int kNm = 2131820722;

			public const int kNm2 = 2131820723;

			public const int lb = 2131820724;

			public const int lbf_ft = 2131820725;

			public const int lbf_ft2 = 2131820726;

			public const int max_reached = 2131820727;

			public const int messaging_loading = 2131820728;

			public const int meter = 2131820729;

			public const int meters = 2131820730;

			public const int millimeter = 2131820731;

			public const int msgFillAllDataCollision = 2131820732;

			public const int msgFillAllDataCoulomb = 2131820733;

			public const int msgNo = 2131820734;

			public const int msgSelectOption = 2131820735;

			public const int msgUnitPounds = 2131820736;

			public const int msgUnitPoundsBySqrFt = 2131820737;

			public const int msgUnitPoundsBySqrFtR = 2131820738;

			public const int msgUnitTonne = 2131820739;

			public const int msgUnitTonneBySqrMetre = 2131820740;

			public const int msgUnitkN = 2131820741;

			public const int msgUnitkNbySqrMetre = 2131820742;

			public const int msgUnitkNbySqrMetreR = 2131820743;

			public const int msgUnitsLoads = 2131820744;

			public const int msgUnitsSupportedFFR = 2131820745;

			public const int msgUnitsSupportedLoads = 2131820746;

			public const int msgYes = 2131820747;

			public const int noImage = 2131820748;

			public const int no_design_selected_text = 2131820749;

			public const int no_internet_message = 2131820750;

			public const int no_internet_text = 2131820751;

			public const int no_register_text = 2131820752;

			public const int no_valid_email = 2131820753;

			public const int passed = 2131820754;

			public const int passwordValidation = 2131820755;

			public const int password_confirm_not_match = 2131820756;

			public const int password_less_six = 2131820757;

			public const int placard001 = 2131820758;

			public const int placard002 = 2131820759;

			public const int placard003 = 2131820760;

			public const int placard004 = 2131820761;

			public const int placard005 = 2131820762;

			public const int placard007 = 2131820763;

			public const int placard084 = 2131820764;

			public const int pmessage_storage = 2131820765;

			public const int priceConcreteText = 2131820766;

			public const int priceCurrencyText = 2131820767;

			public const int projectCompanyText = 2131820768;

			public const int projectEngineerText = 2131820769;

			public const int projectLocationText = 2131820770;

			public const int projectNameText = 2131820771;

			public const int purchasefail = 2131820772;

			public const int purchasesuccessful = 2131820773;

			public const int pwa_cm_unit = 2131820774;

			public const int pwa_ft_unit = 2131820775;

			public const int pwa_in_unit = 2131820776;

			public const int pwa_m_unit = 2131820777;

			public const int pwa_metersLimit = 2131820778;

			public const int pwa_mt1_minimum = 2131820779;

			public const int pwa_mt1_unit = 2131820780;

			public const int pwa_no_unit = 2131820781;

			public const int pwa_quantity_b = 2131820782;

			public const int pwa_toastSequenceError1 = 2131820783;

			public const int pwa_toastUnitSelectB = 2131820784;

			public const int qaMaxMsj = 2131820785;

			public const int qaMinMsj = 2131820786;

			public const int qntForce = 2131820787;

			public const int qnt_input_dim = 2131820788;

			public const int qnt_title = 2131820789;

			public const int quantityHttWarning2 = 2131820790;

			public const int quantityTittWarning1 = 2131820791;

			public const int quantityTittWarning2 = 2131820792;

			public const int remaining = 2131820793;

			public const int report_pdf_smart_help = 2131820794;

			public const int selectPrompt = 2131820795;

			public const int selectunit = 2131820796;

			public const int selectunitmessage = 2131820797;

			public const int signingUp = 2131820798;

			public const int signingUpCompleted = 2131820799;

			public const int smallerthan = 2131820800;

			public const int smallerthanBasePressure = 2131820801;

			public const int smallerthanBasePressure_ = 2131820802;

			public const int smallerthanEccentricity = 2131820803;

			public const int smallerthanOverturning = 2131820804;

			public const int spinner009 = 2131820805;

			public const int str_Common_AppName = 2131820806;

			public const int str_Common_B2LStemOffeset = 2131820807;

			public const int str_Common_B2RStemOffeset = 2131820808;

			public const int str_Common_B2Symbol = 2131820809;

			public const int str_Common_B3Symbol = 2131820810;

			public const int str_Common_B4Symbol = 2131820811;

			public const int str_Common_B5Symbol = 2131820812;

			public const int str_Common_B6Symbol = 2131820813;

			public const int str_Common_BackfillInterface = 2131820814;

			public const int str_Common_BackfillWeight = 2131820815;

			public const int str_Common_Backslope = 2131820816;

			public const int str_Common_Beta = 2131820817;

			public const int str_Common_Cohesion = 2131820818;

			public const int str_Common_ConcreteCover = 2131820819;

			public const int str_Common_DFootingSymbol = 2131820820;

			public const int str_Common_Date = 2131820821;

			public const int str_Common_Ec = 2131820822;

			public const int str_Common_FFI = 2131820823;

			public const int str_Common_FS_Bearing = 2131820824;

			public const int str_Common_FS_Overturning = 2131820825;

			public const int str_Common_FS_Slipping = 2131820826;

			public const int str_Common_FoundationSoilWeight = 2131820827;

			public const int str_Common_Fy = 2131820828;

			public const int str_Common_GammaC = 2131820829;

			public const int str_Common_HKeyDepthSoilLayer1 = 2131820830;

			public const int str_Common_HSoilLayer1 = 2131820831;

			public const int str_Common_HSoilLayer2 = 2131820832;

			public const int str_Common_HelimFooting = 2131820833;

			public const int str_Common_Hk1SymbolInput = 2131820834;

			public const int str_Common_Hu1FootingSymbols = 2131820835;

			public const int str_Common_Hu2FootingSymbols = 2131820836;

			public const int str_Common_IncorrectDefinition = 2131820837;

			public const int str_Common_InputAo = 2131820838;

			public const int str_Common_InputFormFrictionRefill = 2131820839;

			public const int str_Common_InputIo = 2131820840;

			public const int str_Common_InputPointLoadService = 2131820841;

			public const int str_Common_InputSeismicZone = 2131820842;

			public const int str_Common_InputSurchargeService = 2131820843;

			public const int str_Common_InputWallLength = 2131820844;

			public const int str_Common_InputWdisp = 2131820845;

			public const int str_Common_LFootingSymbol = 2131820846;

			public const int str_Common_Modulus = 2131820847;

			public const int str_Common_NotSupportedSymbol = 2131820848;

			public const int str_Common_OKBUTTON = 2131820849;

			public const int str_Common_ProjectName1 = 2131820850;

			public const int str_Common_ProjectNotDefined = 2131820851;

			public const int str_Common_Tita2 = 2131820852;

			public const int str_Common_TypeProjectName = 2131820853;

			public const int str_DWG_ComingSoon = 2131820856;

			public const int str_Gcol_IsolatedFrame = 2131820857;

			public const int str_Gcol_StructuralDesignTitle = 2131820858;

			public const int str_No = 2131820859;

			public const int str_Report_Back_Drain = 2131820860;

			public const int str_Report_Coulomb_Check = 2131820861;

			public const int str_Report_Coulomb_Kae = 2131820862;

			public const int str_Report_Coulomb_Kpe = 2131820863;

			public const int str_Report_Coulomb_Pae = 2131820864;

			public const int str_Report_Coulomb_Ppe = 2131820865;

			public const int str_Report_Creating = 2131820866;

			public const int str_Report_FileOverWritten = 2131820867;

			public const int str_Report_FileSavedDocuments = 2131820868;

			public const int str_Report_FileSavedDocuments1 = 2131820869;

			public const int str_Report_Geo_Bearing = 2131820870;

			public const int str_Report_Geo_GeoStabTitle = 2131820871;

			public const int str_Report_Geo_Global = 2131820872;

			public const int str_Report_Geo_Modules = 2131820873;

			public const int str_Report_Geo_Notes = 2131820874;

			public const int str_Report_Geo_Overturn = 2131820875;

			public const int str_Report_Geo_Pa_Pp = 2131820876;

			public const int str_Report_Geo_Reinf = 2131820877;

			public const int str_Report_Geo_Seismic = 2131820878;

			public const int str_Report_Geo_Slipping = 2131820879;

			public const int str_Report_Global_Sum = 2131820880;

			public const int str_Report_NetAllowableBearing = 2131820881;

			public const int str_Report_NoVisualization = 2131820882;

			public const int str_Report_OpenFileOverWritten = 2131820883;

			public const int str_Report_PoissonsRatio = 2131820884;

			public const int str_Report_Psi = 2131820885;

			public const int str_Report_Rank = 2131820886;

			public const int str_Report_Rank1 = 2131820887;

			public const int str_Report_Rank2 = 2131820888;

			public const int str_Report_RankHp = 2131820889;

			public const int str_Report_RankPp = 2131820890;

			public const int str_Report_VisualizationDisabled = 2131820891;

			public const int str_Report_VisualizationEnabled = 2131820892;

			public const int str_Title_Important = 2131820893;

			public const int str_Units_NDimen = 2131820894;

			public const int str_UnsuccessfulSale = 2131820895;

			public const int str_Yes = 2131820896;

			public const int terms_title = 2131820897;

			public const int textSpinnerUnitDepth0 = 2131820898;

			public const int textSpinnerUnitDepth0First = 2131820899;

			public const int textSpinnerUnitDepth0Ft = 2131820900;

			public const int textSpinnerUnitDepth0Metric = 2131820901;

			public const int textSpinnerUnitDepth1US = 2131820902;

			public const int textSpinnerUnitDepth3 = 2131820903;

			public const int text_alertEr_unit = 2131820904;

			public const int text_id_empty_unitInput = 2131820905;

			public const int text_id_empty_valueInput = 2131820906;

			public const int text_id_unitConversion = 2131820907;

			public const int text_title_dataPR2L = 2131820908;

			public const int titleInputQntTittle = 2131820909;

			public const int title_case_010 = 2131820910;

			public const int toolessquantity = 2131820911;

			public const int unit_ft = 2131820912;

			public const int unit_in = 2131820913;

			public const int unit_kNPerCubicMeter = 2131820914;

			public const int unit_kPa = 2131820915;

			public const int unit_m = 2131820916;

			public const int unit_poundPerCubicFoot = 2131820917;

			public const int unit_psf = 2131820918;

			public const int unit_quant_err = 2131820919;

			public const int unit_quant_err2 = 2131820920;

			public const int unit_quant_spinner = 2131820921;

			public const int unit_quant_unmatch = 2131820922;

			public const int unit_tonPerCubicYard = 2131820923;

			public const int userError = 2131820924;

			public const int welcome_text = 2131820925;

			public const int wrongUnitAssignment = 2131820926;

			public const int wrongunitquantity = 2131820927;
		}

		public partial class Styleable {

			public static int[] ActionBar;
			public static int[] ActionBarLayout;
			public static int[] ActionMenuItemView;
			public static int[] ActionMode;
			public static int[] ActivityChooserView;
			public static int[] AdsAttrs;
			public static int[] AlertDialog;
			public static int[] AnimatedStateListDrawableCompat;
			public static int[] AnimatedStateListDrawableItem;
			public static int[] AnimatedStateListDrawableTransition;
			public static int[] AppBarLayout;
			public static int[] AppBarLayoutStates;
			public static int[] AppBarLayout_Layout;
			public static int[] AppCompatImageView;
			public static int[] AppCompatSeekBar;
			public static int[] AppCompatTextHelper;
			public static int[] AppCompatTextView;
			public static int[] AppCompatTheme;
			public static int[] BottomAppBar;
			public static int[] BottomNavigationView;
			public static int[] BottomSheetBehavior_Layout;
			public static int[] ButtonBarLayout;
			public static int[] CardView;
			public static int[] Chip;
			public static int[] ChipGroup;
			public static int[] CollapsingToolbarLayout;
			public static int[] CollapsingToolbarLayout_Layout;
			public static int[] ColorStateListItem;
			public static int[] CompoundButton;
			public static int[] CoordinatorLayout;
			public static int[] CoordinatorLayout_Layout;
			public static int[] DesignTheme;
			public static int[] DrawerArrowToggle;
			public static int[] FloatingActionButton;
			public static int[] FloatingActionButton_Behavior_Layout;
			public static int[] FlowLayout;
			public static int[] FontFamily;
			public static int[] FontFamilyFont;
			public static int[] ForegroundLinearLayout;
			public static int[] GradientColor;
			public static int[] GradientColorItem;
			public static int[] LinearLayoutCompat;
			public static int[] LinearLayoutCompat_Layout;
			public static int[] ListPopupWindow;
			public static int[] LoadingImageView;
			public static int[] MaterialButton;
			public static int[] MaterialCardView;
			public static int[] MaterialComponentsTheme;
			public static int[] MediaRouteButton;
			public static int[] MenuGroup;
			public static int[] MenuItem;
			public static int[] MenuView;
			public static int[] NavigationView;
			public static int[] PopupWindow;
			public static int[] PopupWindowBackgroundState;
			public static int[] RecycleListView;
			public static int[] RecyclerView;
			public static int[] ScrimInsetsFrameLayout;
			public static int[] ScrollingViewBehavior_Layout;
			public static int[] SearchView;
			public static int[] SfBusyIndicator;
			public static int[] SfPdfViewer;
			public static int[] SfProgressBar;
			public static int[] SfRangeSlider;
			public static int[] SignInButton;
			public static int[] Snackbar;
			public static int[] SnackbarLayout;
			public static int[] Spinner;
			public static int[] StateListDrawable;
			public static int[] StateListDrawableItem;
			public static int[] SwitchCompat;
			public static int[] TabItem;
			public static int[] TabLayout;
			public static int[] TextAppearance;
			public static int[] TextInputLayout;
			public static int[] ThemeEnforcement;
			public static int[] Toolbar;
			public static int[] View;
			public static int[] ViewBackgroundHelper;
			public static int[] ViewStubCompat;
		}
	}
}
#pragma warning restore 1591
