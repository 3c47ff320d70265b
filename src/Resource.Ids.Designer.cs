#pragma warning disable 1591

namespace LorreNo {
    
    
    public partial class Resource {
        
        public partial class Id {
            
            public const int ALT = 2131624001;
            
            public const int CTRL = 2131624002;
            
            public const int CollisionYes = 2131624522;
            
            public const int CollisionYes1 = 2131624521;
            
            public const int FUNCTION = 2131624003;
            
            public const int LoadPb = 2131624936;
            
            public const int LoadProjectList = 2131624941;
            
            public const int META = 2131624004;
            
            public const int RelativeLayout3 = 2131624219;
            
            public const int RelativeLayout31 = 2131624221;
            
            public const int SHIFT = 2131624005;
            
            public const int SYM = 2131624006;
            
            public const int UnitPriceSettings = 2131625146;
            
            public const int _createdDate = 2131624947;
            
            public const int _name = 2131624944;
            
            public const int _projectLocation = 2131624946;
            
            public const int _projectName = 2131624945;
            
            public const int aboutTextView1 = 2131624135;
            
            public const int aboutTextView3 = 2131624269;
            
            public const int action0 = 2131624858;
            
            public const int action_bar = 2131624114;
            
            public const int action_bar_activity_content = 2131623937;
            
            public const int action_bar_container = 2131624113;
            
            public const int action_bar_root = 2131624109;
            
            public const int action_bar_spinner = 2131623938;
            
            public const int action_bar_subtitle = 2131624079;
            
            public const int action_bar_title = 2131624078;
            
            public const int action_container = 2131624855;
            
            public const int action_context_bar = 2131624115;
            
            public const int action_divider = 2131624862;
            
            public const int action_image = 2131624856;
            
            public const int action_menu_divider = 2131623939;
            
            public const int action_menu_presenter = 2131623940;
            
            public const int action_mode_bar = 2131624111;
            
            public const int action_mode_bar_stub = 2131624110;
            
            public const int action_mode_close_button = 2131624080;
            
            public const int action_settings = 2131625144;
            
            public const int action_text = 2131624857;
            
            public const int action_units = 2131625145;
            
            public const int actions = 2131624871;
            
            public const int activity_chooser_view_content = 2131624081;
            
            public const int adViewMain = 2131624231;
            
            public const int add = 2131623990;
            
            public const int adjust_height = 2131623972;
            
            public const int adjust_width = 2131623973;
            
            public const int alertTitle = 2131624100;
            
            public const int all = 2131624043;
            
            public const int always = 2131624007;
            
            public const int annotation = 2131624145;
            
            public const int annotbutton = 2131624188;
            
            public const int appCompatButtonRegister = 2131624779;
            
            public const int appCompatImageView1 = 2131624965;
            
            public const int appCompatTextViewLoginLink = 2131624930;
            
            public const int arrow = 2131624054;
            
            public const int arrowbutton = 2131624985;
            
            public const int asd = 2131624899;
            
            public const int async = 2131624044;
            
            public const int auto = 2131623978;
            
            public const int backBtnGrid = 2131624207;
            
            public const int backButton = 2131624197;
            
            public const int backButtonGrid = 2131624208;
            
            public const int backButtonSeparator = 2131624144;
            
            public const int backButtonannotation = 2131624143;
            
            public const int backButtonselected = 2131624271;
            
            public const int backToParentButton = 2131624174;
            
            public const int backseparator = 2131624198;
            
            public const int ball = 2131624063;
            
            public const int barSpinner = 2131624162;
            
            public const int battery = 2131624064;
            
            public const int bcfNo = 2131624286;
            
            public const int bcfYes = 2131624285;
            
            public const int beginning = 2131623998;
            
            public const int blocking = 2131624045;
            
            public const int bookmarkBackButton = 2131624177;
            
            public const int bookmarkButton = 2131625032;
            
            public const int bookmarkCloseButton = 2131624179;
            
            public const int bookmarkTitle = 2131624176;
            
            public const int bookmarkView = 2131624180;
            
            public const int bottom = 2131624012;
            
            public const int bottomBar = 2131625004;
            
            public const int bottomRight = 2131624050;
            
            public const int bottomcustom = 2131624187;
            
            public const int bottomtab_navarea = 2131624189;
            
            public const int bottomtab_tabbar = 2131624190;
            
            public const int box = 2131624065;
            
            public const int browser_actions_header_text = 2131624192;
            
            public const int browser_actions_menu_item_icon = 2131624194;
            
            public const int browser_actions_menu_item_text = 2131624195;
            
            public const int browser_actions_menu_items = 2131624193;
            
            public const int browser_actions_menu_view = 2131624191;
            
            public const int btn2DRefresh = 2131624532;
            
            public const int btnGeo05 = 2131624226;
            
            public const int btnGeo06 = 2131624229;
            
            public const int btnGeo07 = 2131624228;
            
            public const int btnGeotechTips = 2131624222;
            
            public const int btnGoToLogin = 2131624295;
            
            public const int btnLogin = 2131624776;
            
            public const int btnNovedades = 2131624224;
            
            public const int btnNovedadesWarn = 2131624225;
            
            public const int btnRecoverPassword = 2131624294;
            
            public const int btnRegister = 2131624929;
            
            public const int busyIndicator = 2131624952;
            
            public const int button1 = 2131624886;
            
            public const int buttonLan1 = 2131624166;
            
            public const int buttonPanel = 2131624087;
            
            public const int buttonQntProceed = 2131624167;
            
            public const int buttonSmartHelp2_2 = 2131624351;
            
            public const int buttonUnitsCancel = 2131625097;
            
            public const int buttonUnitsProceed = 2131625098;
            
            public const int buttonselected = 2131624209;
            
            public const int cancelButton = 2131625000;
            
            public const int cancel_action = 2131624859;
            
            public const int cancelbutton = 2131624802;
            
            public const int cancelgrid = 2131624801;
            
            public const int canceltext = 2131624803;
            
            public const int center = 2131624020;
            
            public const int center_horizontal = 2131624024;
            
            public const int center_vertical = 2131624025;
            
            public const int checkBoxAsd = 2131624898;
            
            public const int checkBoxHook1 = 2131624163;
            
            public const int checkBoxHook2 = 2131624164;
            
            public const int checkBoxLrfd = 2131624895;
            
            public const int checkableImageButtonSI = 2131624172;
            
            public const int checkableImageButtonUS = 2131624170;
            
            public const int checkbox = 2131624107;
            
            public const int @checked = 2131625110;
            
            public const int chronometer = 2131624867;
            
            public const int circle = 2131624055;
            
            public const int clearButton = 2131625005;
            
            public const int clearSearchResult = 2131624951;
            
            public const int clip_horizontal = 2131624040;
            
            public const int clip_vertical = 2131624041;
            
            public const int collapseActionView = 2131624008;
            
            public const int colorbutton = 2131625107;
            
            public const int colorbuttongrid = 2131625106;
            
            public const int colorgrid = 2131624200;
            
            public const int colorgrideditGrid = 2131624275;
            
            public const int colorgridscroll = 2131624199;
            
            public const int colorgridselect = 2131624214;
            
            public const int colorgridselected = 2131624277;
            
            public const int colorgridselectedouter = 2131624276;
            
            public const int colorgridselectouter = 2131624213;
            
            public const int colorpicker = 2131624196;
            
            public const int colorselectorgrid = 2131624212;
            
            public const int commentbutton = 2131624149;
            
            public const int concreteSiteCast = 2131624429;
            
            public const int concreteSiteCast1 = 2131624428;
            
            public const int container = 2131624234;
            
            public const int container_layout = 2131624173;
            
            public const int content = 2131624103;
            
            public const int content1 = 2131624967;
            
            public const int contentPanel = 2131624090;
            
            public const int contentview = 2131624877;
            
            public const int continuousbutton = 2131625101;
            
            public const int continuousgrid = 2131625100;
            
            public const int continuoustext = 2131625102;
            
            public const int coordinator = 2131624235;
            
            public const int coordinatorLayout1 = 2131624923;
            
            public const int coordinatorLayout2 = 2131624773;
            
            public const int coordinatorLayout3 = 2131624291;
            
            public const int cupertino = 2131624066;
            
            public const int custom = 2131624097;
            
            public const int customLayout = 2131624210;
            
            public const int customPanel = 2131624096;
            
            public const int dFCancel = 2131624901;
            
            public const int dFCancel1 = 2131624997;
            
            public const int dark = 2131623979;
            
            public const int decor_content_parent = 2131624112;
            
            public const int default_activity_button = 2131624084;
            
            public const int deletebtn = 2131624278;
            
            public const int designCancel = 2131624261;
            
            public const int designHelp = 2131624258;
            
            public const int designProceed = 2131624259;
            
            public const int designTheoryConsideration = 2131624256;
            
            public const int design_bottom_sheet = 2131624237;
            
            public const int design_menu_item_action_area = 2131624242;
            
            public const int design_menu_item_action_area_stub = 2131624241;
            
            public const int design_menu_item_text = 2131624240;
            
            public const int design_navigation_view = 2131624239;
            
            public const int disableHome = 2131623984;
            
            public const int dismissSolo = 2131624943;
            
            public const int doneButton = 2131625002;
            
            public const int doubleCircle = 2131624067;
            
            public const int drawer_layout = 2131624139;
            
            public const int drawer_layout_geo05 = 2131624141;
            
            public const int ecg = 2131624068;
            
            public const int editButton = 2131624274;
            
            public const int edit_query = 2131624116;
            
            public const int editviewgrid = 2131624273;
            
            public const int edtMessage = 2131624962;
            
            public const int edtQuantity = 2131624903;
            
            public const int edtQuantity1 = 2131624907;
            
            public const int edtQuantity2 = 2131624910;
            
            public const int edtQuantity3 = 2131624914;
            
            public const int edtQuantity4 = 2131624918;
            
            public const int edtSubject = 2131624960;
            
            public const int enabledsave = 2131625038;
            
            public const int end = 2131623999;
            
            public const int end_padder = 2131624873;
            
            public const int enterAlways = 2131624014;
            
            public const int enterAlwaysCollapsed = 2131624015;
            
            public const int errorview = 2131624881;
            
            public const int exitUntilCollapsed = 2131624016;
            
            public const int expandButton = 2131624175;
            
            public const int expand_activities_button = 2131624082;
            
            public const int expanded_menu = 2131624106;
            
            public const int fill = 2131624037;
            
            public const int fill_horizontal = 2131624042;
            
            public const int fill_vertical = 2131624026;
            
            public const int filled = 2131624038;
            
            public const int @fixed = 2131624035;
            
            public const int flyoutcontent_appbar = 2131624288;
            
            public const int flyoutcontent_recycler = 2131624289;
            
            public const int footerview = 2131624882;
            
            public const int forever = 2131624046;
            
            public const int formCheckBoxButton = 2131624262;
            
            public const int formContentButton = 2131624771;
            
            public const int formListLayout = 2131624770;
            
            public const int formRadioButton = 2131624264;
            
            public const int formTextButton = 2131624263;
            
            public const int formfieldButton = 2131624296;
            
            public const int formulaTerzaghi = 2131624625;
            
            public const int freeText = 2131624056;
            
            public const int gearBox = 2131624069;
            
            public const int geo05_design = 2131625135;
            
            public const int geo05_draw = 2131625133;
            
            public const int geo05_exit = 2131625143;
            
            public const int geo05_formulas = 2131625140;
            
            public const int geo05_foundationData = 2131625131;
            
            public const int geo05_geometry = 2131625134;
            
            public const int geo05_loads = 2131625132;
            
            public const int geo05_open = 2131625141;
            
            public const int geo05_references = 2131625139;
            
            public const int geo05_report = 2131625137;
            
            public const int geo05_save = 2131625142;
            
            public const int geo05_soilData = 2131625130;
            
            public const int geo05_stability = 2131625136;
            
            public const int geo05_symbols = 2131625138;
            
            public const int geo05_unitsSystem = 2131625129;
            
            public const int ghost_view = 2131623946;
            
            public const int globe = 2131624070;
            
            public const int group_divider = 2131624102;
            
            public const int headerView = 2131624878;
            
            public const int helpText = 2131624761;
            
            public const int highlight = 2131624057;
            
            public const int highlightbtnselected = 2131624272;
            
            public const int highlightbutton = 2131625011;
            
            public const int home = 2131623941;
            
            public const int homeAsUp = 2131623985;
            
            public const int horizontal = 2131624048;
            
            public const int horizontalPulsingBox = 2131624071;
            
            public const int hscrollView = 2131624186;
            
            public const int ic_smarty6 = 2131624783;
            
            public const int icon = 2131624086;
            
            public const int icon_group = 2131624872;
            
            public const int icon_only = 2131623975;
            
            public const int ifRoom = 2131624009;
            
            public const int image = 2131624083;
            
            public const int imageAtras = 2131624966;
            
            public const int imageB2 = 2131624470;
            
            public const int imageB2L = 2131624480;
            
            public const int imageB2R = 2131624475;
            
            public const int imageB6 = 2131624501;
            
            public const int imageBt = 2131624452;
            
            public const int imageButton1_1 = 2131624350;
            
            public const int imageButton_arabic = 2131624763;
            
            public const int imageButton_english = 2131624767;
            
            public const int imageButton_german = 2131624765;
            
            public const int imageButton_spanish = 2131624769;
            
            public const int imageCast = 2131624427;
            
            public const int imageCoulomb = 2131624251;
            
            public const int imageHt = 2131624446;
            
            public const int imageHtt = 2131624464;
            
            public const int imageRankine = 2131624250;
            
            public const int imageTita = 2131624458;
            
            public const int imageView = 2131624853;
            
            public const int imageView1 = 2131624356;
            
            public const int imageView2 = 2131624268;
            
            public const int imageViewAsd = 2131624897;
            
            public const int imageViewLrfd = 2131624894;
            
            public const int imageWallD = 2131624515;
            
            public const int imgBearingCapacityEq = 2131624760;
            
            public const int imgFormula1 = 2131624300;
            
            public const int imgFormula10 = 2131624318;
            
            public const int imgFormula11 = 2131624320;
            
            public const int imgFormula12 = 2131624322;
            
            public const int imgFormula13 = 2131624324;
            
            public const int imgFormula14 = 2131624326;
            
            public const int imgFormula15 = 2131624328;
            
            public const int imgFormula16 = 2131624330;
            
            public const int imgFormula17 = 2131624332;
            
            public const int imgFormula18 = 2131624334;
            
            public const int imgFormula19 = 2131624336;
            
            public const int imgFormula2 = 2131624302;
            
            public const int imgFormula20 = 2131624338;
            
            public const int imgFormula21 = 2131624340;
            
            public const int imgFormula22 = 2131624342;
            
            public const int imgFormula23 = 2131624344;
            
            public const int imgFormula3 = 2131624304;
            
            public const int imgFormula4 = 2131624306;
            
            public const int imgFormula5 = 2131624308;
            
            public const int imgFormula6 = 2131624310;
            
            public const int imgFormula7 = 2131624312;
            
            public const int imgFormula8 = 2131624314;
            
            public const int imgFormula9 = 2131624316;
            
            public const int imgProfile = 2131624851;
            
            public const int imgReference1 = 2131624297;
            
            public const int imgReference2 = 2131624921;
            
            public const int imgWarnB2 = 2131624473;
            
            public const int imgWarnB2L = 2131624483;
            
            public const int imgWarnB2R = 2131624478;
            
            public const int imgWarnB3 = 2131624491;
            
            public const int imgWarnB5 = 2131624499;
            
            public const int imgWarnB6 = 2131624504;
            
            public const int imgWarnBasePressure = 2131624724;
            
            public const int imgWarnBasePressure_ = 2131624738;
            
            public const int imgWarnBeta = 2131624364;
            
            public const int imgWarnBt = 2131624456;
            
            public const int imgWarnCohesion = 2131624372;
            
            public const int imgWarnCohesionF = 2131624391;
            
            public const int imgWarnDelta = 2131624368;
            
            public const int imgWarnDeltaF = 2131624387;
            
            public const int imgWarnGammaC = 2131624433;
            
            public const int imgWarnHk = 2131624495;
            
            public const int imgWarnHt = 2131624450;
            
            public const int imgWarnHts = 2131624410;
            
            public const int imgWarnHtt = 2131624468;
            
            public const int imgWarnLoadsFFR = 2131624531;
            
            public const int imgWarnLoadsP = 2131624527;
            
            public const int imgWarnLoadsS = 2131624509;
            
            public const int imgWarnLoadsSurchargeR = 2131624513;
            
            public const int imgWarnOverturning = 2131624698;
            
            public const int imgWarnPhi = 2131624360;
            
            public const int imgWarnPhiF = 2131624383;
            
            public const int imgWarnProjectCompany = 2131624974;
            
            public const int imgWarnProjectEngineer = 2131624980;
            
            public const int imgWarnProjectLocation = 2131624977;
            
            public const int imgWarnProjectName = 2131624971;
            
            public const int imgWarnRepSettings = 2131624749;
            
            public const int imgWarnRepVisualize = 2131624753;
            
            public const int imgWarnSF_bearing = 2131624422;
            
            public const int imgWarnSF_overtuning = 2131624425;
            
            public const int imgWarnSF_slipping = 2131624419;
            
            public const int imgWarnSigmaSF = 2131624400;
            
            public const int imgWarnSlipping = 2131624684;
            
            public const int imgWarnTerzaghi = 2131624629;
            
            public const int imgWarnTita = 2131624462;
            
            public const int imgWarnUW = 2131624377;
            
            public const int imgWarnUWF = 2131624395;
            
            public const int imgWarnWT = 2131624414;
            
            public const int imgWarneLimit = 2131624712;
            
            public const int info = 2131624868;
            
            public const int ink = 2131624058;
            
            public const int inkbutton = 2131624148;
            
            public const int inline = 2131624051;
            
            public const int italic = 2131624047;
            
            public const int item_touch_helper_previous_elevation = 2131623936;
            
            public const int label = 2131624203;
            
            public const int labelcontailner = 2131624201;
            
            public const int labeled = 2131624021;
            
            public const int labelseparater = 2131624202;
            
            public const int largeLabel = 2131624233;
            
            public const int layoutPDFViewer = 2131624887;
            
            public const int left = 2131624027;
            
            public const int liLaAbt1 = 2131624130;
            
            public const int liLaAbt3 = 2131624137;
            
            public const int liLaAbt4 = 2131624131;
            
            public const int liLaAbt5 = 2131624133;
            
            public const int liLaAbt6 = 2131624134;
            
            public const int liLaAbt7 = 2131624136;
            
            public const int light = 2131623980;
            
            public const int line = 2131624059;
            
            public const int line1 = 2131623964;
            
            public const int line3 = 2131623965;
            
            public const int linearLayout0 = 2131624215;
            
            public const int linearLayout0001 = 2131624650;
            
            public const int linearLayout0002 = 2131624652;
            
            public const int linearLayout0003 = 2131624655;
            
            public const int linearLayout1 = 2131624165;
            
            public const int linearLayout10 = 2131624435;
            
            public const int linearLayout1_1 = 2131624345;
            
            public const int linearLayout1_2 = 2131624780;
            
            public const int linearLayout1_3 = 2131624347;
            
            public const int linearLayout1_4 = 2131624348;
            
            public const int linearLayout1_6 = 2131624353;
            
            public const int linearLayout1lang = 2131624155;
            
            public const int linearLayout2 = 2131624217;
            
            public const int linearLayout2lang = 2131624156;
            
            public const int linearLayout3 = 2131624218;
            
            public const int linearLayout33lang = 2131624939;
            
            public const int linearLayout3lang = 2131624157;
            
            public const int linearLayout4 = 2131624265;
            
            public const int linearLayout4lang = 2131624762;
            
            public const int linearLayout5 = 2131624266;
            
            public const int linearLayout5lang = 2131624764;
            
            public const int linearLayout6 = 2131624267;
            
            public const int linearLayout6lang = 2131624766;
            
            public const int linearLayout7 = 2131624270;
            
            public const int linearLayout7_3 = 2131624782;
            
            public const int linearLayout7lang = 2131624768;
            
            public const int linearLayout8 = 2131624784;
            
            public const int linearLayout8Errors = 2131624535;
            
            public const int linearLayout8Todo = 2131624533;
            
            public const int linearLayout9Beam = 2131624346;
            
            public const int linearLayoutExit1 = 2131624280;
            
            public const int linearLayoutExit3 = 2131624284;
            
            public const int linearLayoutExit4 = 2131624281;
            
            public const int linearLayoutExit5 = 2131624282;
            
            public const int linearLayoutPh1 = 2131624248;
            
            public const int linearLayoutPh14 = 2131624257;
            
            public const int linearLayoutPh2 = 2131624245;
            
            public const int linearLayoutPh3 = 2131624246;
            
            public const int linearLayoutPh34 = 2131624255;
            
            public const int linearLayoutPh4 = 2131624249;
            
            public const int linearLayoutPh5 = 2131624260;
            
            public const int linearLayoutSend1 = 2131624957;
            
            public const int linearLayoutSend2 = 2131624958;
            
            public const int linearLayoutSend4 = 2131624963;
            
            public const int linebutton = 2131624984;
            
            public const int linefive = 2131625029;
            
            public const int linefivecontainer = 2131625028;
            
            public const int linefour = 2131625026;
            
            public const int linefourcontainer = 2131625025;
            
            public const int lineone = 2131625017;
            
            public const int lineonecontainer = 2131625016;
            
            public const int lines = 2131625014;
            
            public const int linethree = 2131625023;
            
            public const int linethreecontainer = 2131625022;
            
            public const int linetwo = 2131625020;
            
            public const int linetwocontainer = 2131625019;
            
            public const int listMode = 2131623981;
            
            public const int list_item = 2131624085;
            
            public const int llAdView = 2131624216;
            
            public const int llBanner1 = 2131624230;
            
            public const int llBasePressure1 = 2131624720;
            
            public const int llBasePressure2 = 2131624725;
            
            public const int llBeta = 2131624361;
            
            public const int llButtonsSL = 2131624942;
            
            public const int llCastType = 2131624426;
            
            public const int llCohesion = 2131624369;
            
            public const int llCohesionF = 2131624388;
            
            public const int llCohesionSettings = 2131624359;
            
            public const int llCollision = 2131624520;
            
            public const int llCoulomb = 2131624621;
            
            public const int llCoulombActive1 = 2131624626;
            
            public const int llCoulombActive2 = 2131624630;
            
            public const int llCoulombPasive1 = 2131624637;
            
            public const int llCoulombPasive2 = 2131624639;
            
            public const int llDelta = 2131624365;
            
            public const int llDeltaF = 2131624384;
            
            public const int llDensityM = 2131625089;
            
            public const int llDensitySI = 2131625070;
            
            public const int llDensityUS = 2131625051;
            
            public const int llEccentricity1 = 2131624708;
            
            public const int llEccentricity2 = 2131624713;
            
            public const int llEdge = 2131624514;
            
            public const int llEliminateAds = 2131624989;
            
            public const int llEliminateAds1 = 2131624990;
            
            public const int llEnableMiderixCloud = 2131624991;
            
            public const int llEnableMiderixCloud1 = 2131624992;
            
            public const int llEnableReportGeneration = 2131624993;
            
            public const int llEnableReportGeneration1 = 2131624994;
            
            public const int llFSSettings = 2131624399;
            
            public const int llFcM = 2131625087;
            
            public const int llFcSI = 2131625068;
            
            public const int llFcUS = 2131625049;
            
            public const int llForceM = 2131625082;
            
            public const int llForceSI = 2131625063;
            
            public const int llForceUS = 2131625044;
            
            public const int llFoundationB2 = 2131624469;
            
            public const int llFoundationB2L = 2131624479;
            
            public const int llFoundationB2R = 2131624474;
            
            public const int llFoundationB3 = 2131624488;
            
            public const int llFoundationB5 = 2131624496;
            
            public const int llFoundationB6 = 2131624500;
            
            public const int llFoundationBt = 2131624451;
            
            public const int llFoundationHk = 2131624492;
            
            public const int llFoundationHt = 2131624445;
            
            public const int llFoundationHtt = 2131624463;
            
            public const int llFoundationTita = 2131624457;
            
            public const int llFrictionSettings = 2131624628;
            
            public const int llFyM = 2131625088;
            
            public const int llFySI = 2131625069;
            
            public const int llFyUS = 2131625050;
            
            public const int llGammaC = 2131624430;
            
            public const int llHts = 2131624407;
            
            public const int llHtsYes = 2131624403;
            
            public const int llInertiaM = 2131625093;
            
            public const int llInertiaSI = 2131625074;
            
            public const int llInertiaUS = 2131625055;
            
            public const int llInternalForces1Coulomb = 2131624646;
            
            public const int llInternalHorizontalLoads = 2131624662;
            
            public const int llInternalHorizontalLoads1 = 2131624663;
            
            public const int llInternalOtherLoads = 2131624674;
            
            public const int llInternalOtherLoads1 = 2131624675;
            
            public const int llInternalVerticalLoads = 2131624647;
            
            public const int llInternalVerticalLoads1 = 2131624649;
            
            public const int llLengthM = 2131625080;
            
            public const int llLengthSI = 2131625061;
            
            public const int llLengthUS = 2131625042;
            
            public const int llLoad = 2131624940;
            
            public const int llLoadsFFR = 2131624528;
            
            public const int llLoadsPoint = 2131624524;
            
            public const int llLoadsSurcharge = 2131624505;
            
            public const int llLoadsSurchargeR = 2131624510;
            
            public const int llMigrateToPro = 2131624995;
            
            public const int llMigrateToPro1 = 2131624996;
            
            public const int llModulusM = 2131625086;
            
            public const int llModulusSI = 2131625067;
            
            public const int llModulusUS = 2131625048;
            
            public const int llMomentM = 2131625091;
            
            public const int llMomentSI = 2131625072;
            
            public const int llMomentUS = 2131625053;
            
            public const int llOverturning1 = 2131624694;
            
            public const int llOverturning2 = 2131624699;
            
            public const int llPDF_RW1 = 2131624884;
            
            public const int llPhi = 2131624355;
            
            public const int llPhiF = 2131624380;
            
            public const int llPressureM = 2131625084;
            
            public const int llPressureSI = 2131625065;
            
            public const int llPressureUS = 2131625046;
            
            public const int llProjectCompany = 2131624972;
            
            public const int llProjectEngineer = 2131624978;
            
            public const int llProjectLocation = 2131624975;
            
            public const int llProjectName = 2131624969;
            
            public const int llRankineCheck = 2131624622;
            
            public const int llRankineCheckHelp = 2131624624;
            
            public const int llRebarAreaM = 2131625095;
            
            public const int llRebarAreaSI = 2131625076;
            
            public const int llRebarAreaUS = 2131625057;
            
            public const int llRebarSpacingM = 2131625096;
            
            public const int llRebarSpacingSI = 2131625077;
            
            public const int llRebarSpacingUS = 2131625058;
            
            public const int llReport = 2131624747;
            
            public const int llReportCreate = 2131624754;
            
            public const int llReportDWG = 2131624758;
            
            public const int llReportEmail = 2131624757;
            
            public const int llReportSettings = 2131624748;
            
            public const int llReportShare = 2131624756;
            
            public const int llReportVisualize = 2131624750;
            
            public const int llSF_bearing = 2131624420;
            
            public const int llSF_overtuning = 2131624423;
            
            public const int llSF_slipping = 2131624417;
            
            public const int llSave = 2131624938;
            
            public const int llSecurityFactors = 2131624416;
            
            public const int llShearKey = 2131624487;
            
            public const int llShearKeyYes = 2131624484;
            
            public const int llShrinked1 = 2131624559;
            
            public const int llShrinked2 = 2131624562;
            
            public const int llShrinked3 = 2131624601;
            
            public const int llSigmaS = 2131624396;
            
            public const int llSlipping1 = 2131624680;
            
            public const int llSlipping2 = 2131624685;
            
            public const int llSoilBackfill = 2131624354;
            
            public const int llSoilFoundation = 2131624379;
            
            public const int llSoilOther = 2131624402;
            
            public const int llTitleBackfill = 2131624352;
            
            public const int llTitleFoundation = 2131624378;
            
            public const int llTitleOther = 2131624401;
            
            public const int llTitleSecuityFactors = 2131624415;
            
            public const int llUnitM = 2131625079;
            
            public const int llUnitSI = 2131625060;
            
            public const int llUnitUS = 2131625041;
            
            public const int llUnitWeight = 2131624373;
            
            public const int llUnitWeightF = 2131624392;
            
            public const int llUnitWeightSettings = 2131624376;
            
            public const int llVerticalStress1 = 2131624735;
            
            public const int llVerticalStress2 = 2131624739;
            
            public const int llWT = 2131624411;
            
            public const int llWallMaterials2 = 2131624434;
            
            public const int llquan = 2131624902;
            
            public const int logoPrincipal = 2131625007;
            
            public const int lrfd = 2131624900;
            
            public const int main_appbar = 2131624932;
            
            public const int main_scrollview = 2131624935;
            
            public const int main_tablayout = 2131624934;
            
            public const int main_toolbar = 2131624933;
            
            public const int masked = 2131625109;
            
            public const int mbtnShop = 2131624220;
            
            public const int media_actions = 2131624861;
            
            public const int memImage = 2131624785;
            
            public const int message = 2131624129;
            
            public const int middle = 2131624000;
            
            public const int mini = 2131624032;
            
            public const int moreButton = 2131625034;
            
            public const int moreoptions = 2131624788;
            
            public const int movieTimer = 2131624072;
            
            public const int mr_art = 2131624832;
            
            public const int mr_cast_checkbox = 2131624817;
            
            public const int mr_cast_close_button = 2131624810;
            
            public const int mr_cast_group_icon = 2131624805;
            
            public const int mr_cast_group_name = 2131624806;
            
            public const int mr_cast_list = 2131624804;
            
            public const int mr_cast_meta = 2131624809;
            
            public const int mr_cast_meta_art = 2131624811;
            
            public const int mr_cast_meta_subtitle = 2131624813;
            
            public const int mr_cast_meta_title = 2131624812;
            
            public const int mr_cast_route_icon = 2131624815;
            
            public const int mr_cast_route_name = 2131624816;
            
            public const int mr_cast_stop_button = 2131624814;
            
            public const int mr_cast_volume_layout = 2131624818;
            
            public const int mr_cast_volume_slider = 2131624819;
            
            public const int mr_chooser_list = 2131624821;
            
            public const int mr_chooser_route_desc = 2131624824;
            
            public const int mr_chooser_route_icon = 2131624822;
            
            public const int mr_chooser_route_name = 2131624823;
            
            public const int mr_chooser_title = 2131624820;
            
            public const int mr_close = 2131624829;
            
            public const int mr_control_divider = 2131624835;
            
            public const int mr_control_playback_ctrl = 2131624846;
            
            public const int mr_control_subtitle = 2131624849;
            
            public const int mr_control_title = 2131624848;
            
            public const int mr_control_title_container = 2131624847;
            
            public const int mr_custom_control = 2131624830;
            
            public const int mr_default_control = 2131624831;
            
            public const int mr_dialog_area = 2131624826;
            
            public const int mr_dialog_header_name = 2131624841;
            
            public const int mr_expandable_area = 2131624825;
            
            public const int mr_group_expand_collapse = 2131624850;
            
            public const int mr_group_volume_route_name = 2131624807;
            
            public const int mr_group_volume_slider = 2131624808;
            
            public const int mr_media_main_control = 2131624833;
            
            public const int mr_name = 2131624828;
            
            public const int mr_picker_close_button = 2131624842;
            
            public const int mr_picker_list = 2131624843;
            
            public const int mr_picker_route_icon = 2131624844;
            
            public const int mr_picker_route_name = 2131624845;
            
            public const int mr_playback_control = 2131624834;
            
            public const int mr_title_bar = 2131624827;
            
            public const int mr_volume_control = 2131624836;
            
            public const int mr_volume_group_list = 2131624837;
            
            public const int mr_volume_item_icon = 2131624839;
            
            public const int mr_volume_slider = 2131624840;
            
            public const int mtrl_child_content_container = 2131623956;
            
            public const int mtrl_internal_children_alpha_tag = 2131623957;
            
            public const int multiply = 2131623991;
            
            public const int nav_about = 2131625120;
            
            public const int nav_cantileverWall = 2131625115;
            
            public const int nav_disclaimer = 2131625119;
            
            public const int nav_exit = 2131625128;
            
            public const int nav_facebook = 2131625122;
            
            public const int nav_forum = 2131625118;
            
            public const int nav_instagram = 2131625123;
            
            public const int nav_languages = 2131625117;
            
            public const int nav_otherApps = 2131625121;
            
            public const int nav_signOut = 2131625127;
            
            public const int nav_twitter = 2131625124;
            
            public const int nav_userRecovery = 2131625126;
            
            public const int nav_userSettings = 2131625125;
            
            public const int nav_view = 2131624140;
            
            public const int nav_view_geo05 = 2131624142;
            
            public const int nav_web = 2131625116;
            
            public const int navigation = 2131624968;
            
            public const int navigation_header_container = 2131624238;
            
            public const int nestedScrollViewLogin = 2131624772;
            
            public const int nestedScrollViewPW = 2131624290;
            
            public const int nestedScrollViewRegister = 2131624922;
            
            public const int never = 2131624010;
            
            public const int nobookmarklabel = 2131624181;
            
            public const int none = 2131623974;
            
            public const int normal = 2131623982;
            
            public const int notification_background = 2131624870;
            
            public const int notification_main_column = 2131624864;
            
            public const int notification_main_column_container = 2131624863;
            
            public const int okbutton = 2131624883;
            
            public const int opacity = 2131624874;
            
            public const int opacitybutton = 2131624205;
            
            public const int opacityicon = 2131624204;
            
            public const int outline = 2131624039;
            
            public const int outside = 2131624052;
            
            public const int ovalbutton = 2131624983;
            
            public const int pagecounttext = 2131624185;
            
            public const int pagenumberGrid = 2131624182;
            
            public const int pagenumberentry = 2131624183;
            
            public const int parallax = 2131624030;
            
            public const int parentPanel = 2131624089;
            
            public const int parent_matrix = 2131623947;
            
            public const int parentview = 2131624931;
            
            public const int passwordedit = 2131624880;
            
            public const int pdfviewercontrol = 2131624888;
            
            public const int pin = 2131624031;
            
            public const int print = 2131624073;
            
            public const int printbutton = 2131624799;
            
            public const int printgrid = 2131624798;
            
            public const int printtext = 2131624800;
            
            public const int progress = 2131624875;
            
            public const int progress_circular = 2131623942;
            
            public const int progress_horizontal = 2131623943;
            
            public const int radio = 2131624108;
            
            public const int radioCoulomb = 2131624254;
            
            public const int radioGroup1 = 2131624252;
            
            public const int radioMetricPrincipal = 2131624891;
            
            public const int radioRankine = 2131624253;
            
            public const int radioSIPrincipal = 2131624890;
            
            public const int radioUSPrincipal = 2131624889;
            
            public const int rectangle = 2131624060;
            
            public const int rectanglebutton = 2131624982;
            
            public const int redo = 2131625037;
            
            public const int redobutton = 2131624793;
            
            public const int redogrid = 2131624792;
            
            public const int redotext = 2131624794;
            
            public const int relativeLayout1 = 2131624893;
            
            public const int relativeLayout2 = 2131624896;
            
            public const int relativeLayoutdosDCon01_05 = 2131624558;
            
            public const int reportCreatePb = 2131624755;
            
            public const int reportVisualizePb = 2131624752;
            
            public const int right = 2131624028;
            
            public const int right_icon = 2131624869;
            
            public const int right_side = 2131624865;
            
            public const int rollingBall = 2131624074;
            
            public const int sKCanvasView1 = 2131624557;
            
            public const int save_image_matrix = 2131623948;
            
            public const int save_non_transition_alpha = 2131623949;
            
            public const int save_scale_type = 2131623950;
            
            public const int savebutton = 2131624796;
            
            public const int savegrid = 2131624795;
            
            public const int savetext = 2131624797;
            
            public const int saveundoredo = 2131625036;
            
            public const int screen = 2131623992;
            
            public const int scroll = 2131624017;
            
            public const int scrollIndicatorDown = 2131624095;
            
            public const int scrollIndicatorUp = 2131624091;
            
            public const int scrollUnitM = 2131625078;
            
            public const int scrollUnitSI = 2131625059;
            
            public const int scrollUnitUS = 2131625040;
            
            public const int scrollView = 2131624092;
            
            public const int scrollView1 = 2131624168;
            
            public const int scrollViewAbt = 2131624132;
            
            public const int scrollViewCon01_1 = 2131624244;
            
            public const int scrollViewExit01_1 = 2131624279;
            
            public const int scrollViewLan1 = 2131624298;
            
            public const int scrollable = 2131624036;
            
            public const int search = 2131624949;
            
            public const int searchButton = 2131625033;
            
            public const int searchGrid = 2131624948;
            
            public const int search_badge = 2131624118;
            
            public const int search_bar = 2131624117;
            
            public const int search_button = 2131624119;
            
            public const int search_close_btn = 2131624124;
            
            public const int search_edit_frame = 2131624120;
            
            public const int search_go_btn = 2131624126;
            
            public const int search_mag_icon = 2131624121;
            
            public const int search_plate = 2131624122;
            
            public const int search_src_text = 2131624123;
            
            public const int search_voice_btn = 2131624127;
            
            public const int searchcount = 2131624954;
            
            public const int searchcustom = 2131624950;
            
            public const int searchinstance = 2131624953;
            
            public const int searchnextbutton = 2131624956;
            
            public const int searchpreviousbutton = 2131624955;
            
            public const int seekbar = 2131624876;
            
            public const int select_dialog_listview = 2131624128;
            
            public const int selectcolorandthickness = 2131624206;
            
            public const int selected = 2131624022;
            
            public const int sendButton = 2131624964;
            
            public const int separator = 2131624184;
            
            public const int sfprogressbar_progress = 2131625114;
            
            public const int sfprogressbar_secondary_progress = 2131625113;
            
            public const int sfprogressbar_track = 2131625112;
            
            public const int shape = 2131624981;
            
            public const int shapebutton = 2131624147;
            
            public const int shellcontent_appbar = 2131624986;
            
            public const int shellcontent_scrollview = 2131624988;
            
            public const int shellcontent_toolbar = 2131624987;
            
            public const int shortcut = 2131624104;
            
            public const int showCustom = 2131623986;
            
            public const int showHome = 2131623987;
            
            public const int showTitle = 2131623988;
            
            public const int signatureButton = 2131624150;
            
            public const int signatureLabel = 2131625001;
            
            public const int signaturePadContainer = 2131625003;
            
            public const int signatureviewlayout = 2131624998;
            
            public const int singleCircle = 2131624075;
            
            public const int singlepagebutton = 2131625104;
            
            public const int singlepagegrid = 2131625103;
            
            public const int singlepagetext = 2131625105;
            
            public const int skia2D_5_3 = 2131624556;
            
            public const int slicedCircle = 2131624076;
            
            public const int smallLabel = 2131624232;
            
            public const int smartUnderstood = 2131624138;
            
            public const int snackbar_action = 2131623958;
            
            public const int snackbar_text = 2131623959;
            
            public const int snap = 2131624018;
            
            public const int snapMargins = 2131624019;
            
            public const int spacer = 2131624088;
            
            public const int spinnerTarget = 2131625006;
            
            public const int spinnerUnits = 2131624161;
            
            public const int split_action_bar = 2131623944;
            
            public const int src_atop = 2131623993;
            
            public const int src_in = 2131623994;
            
            public const int src_over = 2131623995;
            
            public const int standard = 2131623976;
            
            public const int start = 2131624029;
            
            public const int status_bar_latest_event_content = 2131624860;
            
            public const int stretch = 2131624034;
            
            public const int strikethrough = 2131624061;
            
            public const int strikoutbutton = 2131625013;
            
            public const int submenuarrow = 2131624105;
            
            public const int submit_area = 2131624125;
            
            public const int switchCollision = 2131624523;
            
            public const int switchEdge = 2131624519;
            
            public const int switchHts = 2131624406;
            
            public const int switchShearKey = 2131624486;
            
            public const int tabHostUnits = 2131625039;
            
            public const int tabMode = 2131623983;
            
            public const int tabsGeo05 = 2131624153;
            
            public const int tag_transition_group = 2131623966;
            
            public const int tag_unhandled_key_event_manager = 2131623967;
            
            public const int tag_unhandled_key_listeners = 2131623968;
            
            public const int text = 2131623969;
            
            public const int text2 = 2131623970;
            
            public const int text2DErrorB2 = 2131624550;
            
            public const int text2DErrorB2L = 2131624553;
            
            public const int text2DErrorB2R = 2131624552;
            
            public const int text2DErrorB2_Norma = 2131624551;
            
            public const int text2DErrorB6 = 2131624554;
            
            public const int text2DErrorBeta = 2131624540;
            
            public const int text2DErrorBeta_Norma = 2131624541;
            
            public const int text2DErrorBt = 2131624544;
            
            public const int text2DErrorBt_Norma = 2131624545;
            
            public const int text2DErrorHt = 2131624543;
            
            public const int text2DErrorHts = 2131624542;
            
            public const int text2DErrorHtt = 2131624548;
            
            public const int text2DErrorHtt_Norma = 2131624549;
            
            public const int text2DErrorPhi = 2131624536;
            
            public const int text2DErrorPhiF = 2131624538;
            
            public const int text2DErrorPhiF_Norma = 2131624539;
            
            public const int text2DErrorPhi_Norma = 2131624537;
            
            public const int text2DErrorTita = 2131624546;
            
            public const int text2DErrorTita_Norma = 2131624547;
            
            public const int text2DErrorWT = 2131624555;
            
            public const int text2DTitle11 = 2131624534;
            
            public const int textAciConsiderations = 2131624892;
            
            public const int textBarSet = 2131624160;
            
            public const int textBarSetName = 2131624158;
            
            public const int textBasePressureCalculations = 2131624721;
            
            public const int textBasePressureExpand = 2131624722;
            
            public const int textBasePressureExpand_ = 2131624736;
            
            public const int textCoulomb1 = 2131624627;
            
            public const int textCoulomb2 = 2131624638;
            
            public const int textDefinition = 2131625008;
            
            public const int textDensityM = 2131625090;
            
            public const int textDensitySI = 2131625071;
            
            public const int textDensityUS = 2131625052;
            
            public const int textDepth = 2131624447;
            
            public const int textDesignTheory = 2131624620;
            
            public const int textDevDisclaimer = 2131624928;
            
            public const int textEccentricityCalculations = 2131624709;
            
            public const int textEccentricityExpand = 2131624710;
            
            public const int textFSBasePressure1 = 2131624723;
            
            public const int textFSBasePressure1_ = 2131624737;
            
            public const int textFSBearing2 = 2131624732;
            
            public const int textFSBearing2_ = 2131624744;
            
            public const int textFSOverturning1 = 2131624697;
            
            public const int textFSOverturning2 = 2131624705;
            
            public const int textFSSlipping1 = 2131624683;
            
            public const int textFSSlipping2 = 2131624691;
            
            public const int textFailedBasePressure = 2131624734;
            
            public const int textFailedBasePressure_ = 2131624746;
            
            public const int textFailedEccentricity = 2131624719;
            
            public const int textFailedOverturning = 2131624707;
            
            public const int textFailedSlipping = 2131624693;
            
            public const int textForceM = 2131625083;
            
            public const int textForceSI = 2131625064;
            
            public const int textForceUS = 2131625045;
            
            public const int textGammaCF = 2131624432;
            
            public const int textHaCoulomb = 2131624633;
            
            public const int textHelpEquation = 2131624759;
            
            public const int textHpCoulomb = 2131624642;
            
            public const int textInertiaM = 2131625094;
            
            public const int textInertiaSI = 2131625075;
            
            public const int textInertiaUS = 2131625056;
            
            public const int textInputEditTextConfirmPassword = 2131624925;
            
            public const int textInputEditTextEmail = 2131624293;
            
            public const int textInputEditTextPassword = 2131624775;
            
            public const int textInputLayout1 = 2131624959;
            
            public const int textInputLayout2 = 2131624961;
            
            public const int textInputLayoutConfirmPassword = 2131624924;
            
            public const int textInputLayoutEmail = 2131624292;
            
            public const int textInputLayoutPassword = 2131624774;
            
            public const int textInternalForcesExpandCoulomb = 2131624648;
            
            public const int textKaCoulomb = 2131624631;
            
            public const int textKpCoulomb = 2131624640;
            
            public const int textLength = 2131624465;
            
            public const int textLengthM = 2131625081;
            
            public const int textLengthSI = 2131625062;
            
            public const int textLengthUS = 2131625043;
            
            public const int textLoadingProjectsList = 2131624937;
            
            public const int textMmas = 2131624700;
            
            public const int textMmenos = 2131624702;
            
            public const int textMomentM = 2131625092;
            
            public const int textMomentSI = 2131625073;
            
            public const int textMomentUS = 2131625054;
            
            public const int textMratio1 = 2131624704;
            
            public const int textOverturningCalculations = 2131624695;
            
            public const int textOverturningExpand = 2131624696;
            
            public const int textPaCoulomb = 2131624635;
            
            public const int textPcomparisonBasePressure = 2131624733;
            
            public const int textPcomparisonBasePressure_ = 2131624745;
            
            public const int textPcomparisonEccentricity = 2131624718;
            
            public const int textPcomparisonOverturning = 2131624706;
            
            public const int textPcomparisonSlipping = 2131624692;
            
            public const int textPmas = 2131624686;
            
            public const int textPmenos = 2131624688;
            
            public const int textPpCoulomb = 2131624644;
            
            public const int textPratio1 = 2131624690;
            
            public const int textPressureM = 2131625085;
            
            public const int textPressureSI = 2131625066;
            
            public const int textPressureUS = 2131625047;
            
            public const int textProjectCompany = 2131624973;
            
            public const int textProjectEngineer = 2131624979;
            
            public const int textProjectLocation = 2131624976;
            
            public const int textProjectName = 2131624970;
            
            public const int textProjectTitle = 2131624247;
            
            public const int textProjectVisualEnabled = 2131624751;
            
            public const int textQty1 = 2131624437;
            
            public const int textQty2 = 2131624439;
            
            public const int textQty3 = 2131624441;
            
            public const int textQty4 = 2131624443;
            
            public const int textQtyB2 = 2131624472;
            
            public const int textQtyB2L = 2131624482;
            
            public const int textQtyB2R = 2131624477;
            
            public const int textQtyB3 = 2131624490;
            
            public const int textQtyB5 = 2131624498;
            
            public const int textQtyB6 = 2131624503;
            
            public const int textQtyBeta = 2131624363;
            
            public const int textQtyBeta0 = 2131624362;
            
            public const int textQtyBt = 2131624455;
            
            public const int textQtyCohesionRW = 2131624371;
            
            public const int textQtyCohesionRWF = 2131624390;
            
            public const int textQtyDeltaRW = 2131624367;
            
            public const int textQtyDeltaRW0 = 2131624366;
            
            public const int textQtyDeltaRW0F = 2131624385;
            
            public const int textQtyDeltaRWF = 2131624386;
            
            public const int textQtyEdge = 2131624518;
            
            public const int textQtyGammaSRW = 2131624375;
            
            public const int textQtyGammaSRWF = 2131624394;
            
            public const int textQtyHk = 2131624494;
            
            public const int textQtyHt = 2131624449;
            
            public const int textQtyHts = 2131624409;
            
            public const int textQtyHtsYes = 2131624405;
            
            public const int textQtyHtsYes1 = 2131624404;
            
            public const int textQtyHtt = 2131624467;
            
            public const int textQtyLoadsFFR = 2131624530;
            
            public const int textQtyLoadsPoint = 2131624526;
            
            public const int textQtyLoadsSurcharge = 2131624508;
            
            public const int textQtyLoadsSurchargeR = 2131624512;
            
            public const int textQtyPSurchargeH = 2131624666;
            
            public const int textQtyPSurchargeV = 2131624656;
            
            public const int textQtyPVehicleH = 2131624668;
            
            public const int textQtyPVehicleV = 2131624658;
            
            public const int textQtyP_water_a = 2131624676;
            
            public const int textQtyP_water_aH = 2131624672;
            
            public const int textQtyP_water_aV = 2131624660;
            
            public const int textQtyP_water_p = 2131624678;
            
            public const int textQtyPaH = 2131624664;
            
            public const int textQtyPaV = 2131624653;
            
            public const int textQtyPc = 2131624670;
            
            public const int textQtyPhiRW = 2131624358;
            
            public const int textQtyPhiRW0 = 2131624357;
            
            public const int textQtyPhiRW0F = 2131624381;
            
            public const int textQtyPhiRWF = 2131624382;
            
            public const int textQtySF_bearing = 2131624421;
            
            public const int textQtySF_overtuning = 2131624424;
            
            public const int textQtySF_slipping = 2131624418;
            
            public const int textQtyShearKeyYes = 2131624485;
            
            public const int textQtySigmaSRWF = 2131624398;
            
            public const int textQtyTita = 2131624461;
            
            public const int textQtyTita0 = 2131624460;
            
            public const int textQtyWT = 2131624413;
            
            public const int textQtyWTotal = 2131624651;
            
            public const int textQuantL1 = 2131624583;
            
            public const int textQuantL2 = 2131624585;
            
            public const int textQuantL3 = 2131624587;
            
            public const int textQuantL4 = 2131624589;
            
            public const int textQuantL5 = 2131624591;
            
            public const int textQuantL6 = 2131624593;
            
            public const int textQuantL7 = 2131624595;
            
            public const int textQuantL8 = 2131624597;
            
            public const int textQuantL9 = 2131624599;
            
            public const int textQuantM1 = 2131624602;
            
            public const int textQuantM2 = 2131624604;
            
            public const int textQuantM3 = 2131624606;
            
            public const int textQuantM4 = 2131624608;
            
            public const int textQuantM5 = 2131624610;
            
            public const int textQuantM6 = 2131624612;
            
            public const int textQuantM7 = 2131624614;
            
            public const int textQuantM8 = 2131624616;
            
            public const int textQuantM9 = 2131624618;
            
            public const int textQuantW1 = 2131624563;
            
            public const int textQuantW2 = 2131624565;
            
            public const int textQuantW3 = 2131624567;
            
            public const int textQuantW4 = 2131624569;
            
            public const int textQuantW5 = 2131624571;
            
            public const int textQuantW6 = 2131624573;
            
            public const int textQuantW7 = 2131624575;
            
            public const int textQuantW8 = 2131624577;
            
            public const int textQuantW9 = 2131624579;
            
            public const int textQuantWTotal = 2131624581;
            
            public const int textQuantity1 = 2131624906;
            
            public const int textQuantity2 = 2131624909;
            
            public const int textQuantity3 = 2131624913;
            
            public const int textQuantity4 = 2131624917;
            
            public const int textQuantityDef = 2131624169;
            
            public const int textQuantityOculto = 2131624159;
            
            public const int textQuantityOculto1 = 2131624905;
            
            public const int textQuantityOculto2 = 2131624171;
            
            public const int textQuantityOculto3 = 2131624912;
            
            public const int textQuantityOculto4 = 2131624916;
            
            public const int textRankineCheck = 2131624623;
            
            public const int textShrinkExpand = 2131624561;
            
            public const int textSigmaMax = 2131624726;
            
            public const int textSigmaMax_ = 2131624740;
            
            public const int textSigmaMin = 2131624728;
            
            public const int textSigmaS = 2131624730;
            
            public const int textSigmaS_ = 2131624742;
            
            public const int textSlippingCalculations = 2131624681;
            
            public const int textSlippingExpand = 2131624682;
            
            public const int textSpacerNoButtons = 2131624094;
            
            public const int textSpacerNoTitle = 2131624093;
            
            public const int textStart = 2131624033;
            
            public const int textSureRegister = 2131624926;
            
            public const int textTermsOfService = 2131624927;
            
            public const int textUnitB2 = 2131624471;
            
            public const int textUnitB2L = 2131624481;
            
            public const int textUnitB2R = 2131624476;
            
            public const int textUnitB3 = 2131624489;
            
            public const int textUnitB5 = 2131624497;
            
            public const int textUnitB6 = 2131624502;
            
            public const int textUnitBt = 2131624454;
            
            public const int textUnitCohesion = 2131624370;
            
            public const int textUnitCohesionF = 2131624389;
            
            public const int textUnitEc4 = 2131624444;
            
            public const int textUnitEdge = 2131624516;
            
            public const int textUnitEdge1 = 2131624517;
            
            public const int textUnitFc1 = 2131624438;
            
            public const int textUnitFy2 = 2131624440;
            
            public const int textUnitGammaC3 = 2131624442;
            
            public const int textUnitGammaCF = 2131624431;
            
            public const int textUnitGammaSRW = 2131624374;
            
            public const int textUnitGammaSRWF = 2131624393;
            
            public const int textUnitHaCoulomb = 2131624634;
            
            public const int textUnitHk = 2131624493;
            
            public const int textUnitHpCoulomb = 2131624643;
            
            public const int textUnitHt = 2131624448;
            
            public const int textUnitHts = 2131624408;
            
            public const int textUnitHtt = 2131624466;
            
            public const int textUnitKaCoulomb = 2131624632;
            
            public const int textUnitKpCoulomb = 2131624641;
            
            public const int textUnitL1 = 2131624584;
            
            public const int textUnitL2 = 2131624586;
            
            public const int textUnitL3 = 2131624588;
            
            public const int textUnitL4 = 2131624590;
            
            public const int textUnitL5 = 2131624592;
            
            public const int textUnitL6 = 2131624594;
            
            public const int textUnitL7 = 2131624596;
            
            public const int textUnitL8 = 2131624598;
            
            public const int textUnitL9 = 2131624600;
            
            public const int textUnitLoadsFFR = 2131624529;
            
            public const int textUnitLoadsPoint = 2131624525;
            
            public const int textUnitLoadsSurcharge = 2131624506;
            
            public const int textUnitLoadsSurcharge1 = 2131624507;
            
            public const int textUnitLoadsSurchargeR = 2131624511;
            
            public const int textUnitM1 = 2131624603;
            
            public const int textUnitM2 = 2131624605;
            
            public const int textUnitM3 = 2131624607;
            
            public const int textUnitM4 = 2131624609;
            
            public const int textUnitM5 = 2131624611;
            
            public const int textUnitM6 = 2131624613;
            
            public const int textUnitM7 = 2131624615;
            
            public const int textUnitM8 = 2131624617;
            
            public const int textUnitM9 = 2131624619;
            
            public const int textUnitMmas = 2131624701;
            
            public const int textUnitMmenos = 2131624703;
            
            public const int textUnitPSurchargeH = 2131624667;
            
            public const int textUnitPSurchargeV = 2131624657;
            
            public const int textUnitPVehicleH = 2131624669;
            
            public const int textUnitPVehicleV = 2131624659;
            
            public const int textUnitP_water_a = 2131624677;
            
            public const int textUnitP_water_aH = 2131624673;
            
            public const int textUnitP_water_aV = 2131624661;
            
            public const int textUnitP_water_p = 2131624679;
            
            public const int textUnitPaCoulomb = 2131624636;
            
            public const int textUnitPaH = 2131624665;
            
            public const int textUnitPaV = 2131624654;
            
            public const int textUnitPc = 2131624671;
            
            public const int textUnitPmas = 2131624687;
            
            public const int textUnitPmenos = 2131624689;
            
            public const int textUnitPpCoulomb = 2131624645;
            
            public const int textUnitSigmaMax = 2131624727;
            
            public const int textUnitSigmaMax_ = 2131624741;
            
            public const int textUnitSigmaMin = 2131624729;
            
            public const int textUnitSigmaS = 2131624731;
            
            public const int textUnitSigmaSRWF = 2131624397;
            
            public const int textUnitSigmaS_ = 2131624743;
            
            public const int textUnitW1 = 2131624564;
            
            public const int textUnitW2 = 2131624566;
            
            public const int textUnitW3 = 2131624568;
            
            public const int textUnitW4 = 2131624570;
            
            public const int textUnitW5 = 2131624572;
            
            public const int textUnitW6 = 2131624574;
            
            public const int textUnitW7 = 2131624576;
            
            public const int textUnitW8 = 2131624578;
            
            public const int textUnitW9 = 2131624580;
            
            public const int textUnitWT = 2131624412;
            
            public const int textUnitWTotal = 2131624582;
            
            public const int textUniteActual = 2131624717;
            
            public const int textUniteMax = 2131624715;
            
            public const int textView = 2131624854;
            
            public const int textView1 = 2131624223;
            
            public const int textView1_1 = 2131624781;
            
            public const int textView1_2 = 2131624349;
            
            public const int textView2 = 2131624227;
            
            public const int textView3 = 2131624885;
            
            public const int textViewExit1 = 2131624283;
            
            public const int textViewExit2 = 2131624287;
            
            public const int textViewForgotPassword = 2131624777;
            
            public const int textViewLinkRegister = 2131624778;
            
            public const int textWT = 2131624459;
            
            public const int textWallMaterials2 = 2131624560;
            
            public const int textWidth = 2131624453;
            
            public const int text_input_password_toggle = 2131624243;
            
            public const int textannotation = 2131625010;
            
            public const int textannotationScroll = 2131625009;
            
            public const int textannotbutton = 2131624146;
            
            public const int texteActual = 2131624716;
            
            public const int texteLimit = 2131624711;
            
            public const int texteMax = 2131624714;
            
            public const int textinput_counter = 2131623960;
            
            public const int textinput_error = 2131623961;
            
            public const int textinput_helper_text = 2131623962;
            
            public const int textttt = 2131624436;
            
            public const int thicklinefifthcell = 2131625027;
            
            public const int thicklinefirstcell = 2131625015;
            
            public const int thicklinefourthcell = 2131625024;
            
            public const int thicklinesecondcell = 2131625018;
            
            public const int thicklinethirdcell = 2131625021;
            
            public const int thicknessbutton = 2131624211;
            
            public const int time = 2131624866;
            
            public const int title = 2131623971;
            
            public const int titleDividerNoCustom = 2131624101;
            
            public const int titleView = 2131624879;
            
            public const int title_template = 2131624099;
            
            public const int toolbar = 2131624151;
            
            public const int toolbarGeo05 = 2131624152;
            
            public const int top = 2131624013;
            
            public const int topBar = 2131624999;
            
            public const int topLeft = 2131624053;
            
            public const int topPanel = 2131624098;
            
            public const int toptoolbar = 2131625030;
            
            public const int touch_outside = 2131624236;
            
            public const int transition_current_scene = 2131623951;
            
            public const int transition_layout_save = 2131623952;
            
            public const int transition_position = 2131623953;
            
            public const int transition_scene_layoutid_cache = 2131623954;
            
            public const int transition_transform = 2131623955;
            
            public const int txtFormula1 = 2131624299;
            
            public const int txtFormula10 = 2131624317;
            
            public const int txtFormula11 = 2131624319;
            
            public const int txtFormula12 = 2131624321;
            
            public const int txtFormula13 = 2131624323;
            
            public const int txtFormula14 = 2131624325;
            
            public const int txtFormula15 = 2131624327;
            
            public const int txtFormula16 = 2131624329;
            
            public const int txtFormula17 = 2131624331;
            
            public const int txtFormula18 = 2131624333;
            
            public const int txtFormula19 = 2131624335;
            
            public const int txtFormula2 = 2131624301;
            
            public const int txtFormula20 = 2131624337;
            
            public const int txtFormula21 = 2131624339;
            
            public const int txtFormula22 = 2131624341;
            
            public const int txtFormula23 = 2131624343;
            
            public const int txtFormula3 = 2131624303;
            
            public const int txtFormula4 = 2131624305;
            
            public const int txtFormula5 = 2131624307;
            
            public const int txtFormula6 = 2131624309;
            
            public const int txtFormula7 = 2131624311;
            
            public const int txtFormula8 = 2131624313;
            
            public const int txtFormula9 = 2131624315;
            
            public const int txtInfoTime = 2131624786;
            
            public const int txtMessaging = 2131624787;
            
            public const int txtPersonalEmail = 2131624852;
            
            public const int txtReferences = 2131624920;
            
            public const int txtview1 = 2131624178;
            
            public const int @unchecked = 2131625111;
            
            public const int underline = 2131624062;
            
            public const int underlinebutton = 2131625012;
            
            public const int undo = 2131625035;
            
            public const int undobutton = 2131624790;
            
            public const int undogrid = 2131624789;
            
            public const int undotext = 2131624791;
            
            public const int uniform = 2131623996;
            
            public const int unitQuantity = 2131624904;
            
            public const int unitQuantity1 = 2131624908;
            
            public const int unitQuantity2 = 2131624911;
            
            public const int unitQuantity3 = 2131624915;
            
            public const int unitQuantity4 = 2131624919;
            
            public const int unlabeled = 2131624023;
            
            public const int up = 2131623945;
            
            public const int useLogo = 2131623989;
            
            public const int vertical = 2131624049;
            
            public const int view_offset_helper = 2131623963;
            
            public const int viewmodeButton = 2131625031;
            
            public const int viewmodeoptions = 2131625099;
            
            public const int viewpagerGeo05 = 2131624154;
            
            public const int visible = 2131625108;
            
            public const int volume_item_container = 2131624838;
            
            public const int wide = 2131623977;
            
            public const int withText = 2131624011;
            
            public const int wrap_content = 2131623997;
            
            public const int zoomingTarget = 2131624077;
        }
    }
}
#pragma warning restore 1591
