#pragma warning disable 1591

namespace LorreNo {
    
    
    public partial class Resource {
        
        public partial class String {
            
            public const int AASHTO03110604 = 2131362033;
            
            public const int AASHTO03110604_2 = 2131362034;
            
            public const int AASHTO10060304 = 2131362036;
            
            public const int AASHTO11060305 = 2131362035;
            
            public const int AASHTOA1302_1 = 2131362037;
            
            public const int Af = 2131362325;
            
            public const int Ap = 2131362326;
            
            public const int ApplicationName = 2131363227;
            
            public const int AsL_RW = 2131362331;
            
            public const int AsT_RW = 2131362332;
            
            public const int As_RW_1 = 2131362324;
            
            public const int As_RW_2 = 2131362327;
            
            public const int As_RW_3 = 2131362328;
            
            public const int As_RW_4 = 2131362329;
            
            public const int As_RW_5 = 2131362330;
            
            public const int AxialInBeam = 2131363325;
            
            public const int AxialInColumn = 2131363328;
            
            public const int B2InputError = 2131362365;

            public const int B5InputError = 2131362367;

            public const int B6InputError = 2131362368;
            
            public const int Banner_Ads_02 = 2131362007;
            
            public const int Banner_Ads_main = 2131362006;
            
            public const int BearCapacity = 2131363493;
            
            public const int BoltBeaUndrShearLoad = 2131363476;
            
            public const int BtInputError = 2131362366;
            
            public const int CharacterError = 2131362225;
            
            public const int DELTA = 2131362542;
            
            public const int DELTAMayor = 2131362545;
            
            public const int DELTAMenor = 2131362546;
            
            public const int DNoSelected = 2131363367;
            
            public const int D_LNoSelected = 2131363368;
            
            public const int Ec = 2131362568;
            
            public const int EcError = 2131362550;
            
            public const int EccentricityMayor = 2131362543;
            
            public const int EccentricityMenor = 2131362544;
            
            public const int ErreMustBeDefined = 2131363171;
            
            public const int ExcentricityMayor = 2131363501;
            
            public const int ExcentricityMenor = 2131363502;
            
            public const int Ha = 2131362780;
            
            public const int Hello = 2131363226;
            
            public const int Hola = 2131363525;
            
            public const int Hp = 2131362791;
            
            public const int HtAndHttMustBeDefined = 2131363170;
            
            public const int InternetNo = 2131362223;

            public const int Interstitial_Ads_01 = 2131362008;
            
            public const int Ka = 2131362779;
            
            public const int Kae = 2131362793;
            
            public const int Kas = 2131362795;
            
            public const int Kh = 2131362777;
            
            public const int Kp = 2131362790;
            
            public const int Kpe = 2131362794;
            
            public const int Kps = 2131362796;
            
            public const int Kv = 2131362778;
            
            public const int LF = 2131362822;
            
            public const int LF_ = 2131362821;
            
            public const int LN = 2131362819;
            
            public const int LSL = 2131363445;
            
            public const int LrNoSelected = 2131363369;
            
            public const int MPa = 2131362863;
            
            public const int Mmas = 2131362852;
            
            public const int MmasX = 2131362855;
            
            public const int MmasY = 2131362858;
            
            public const int Mmenos = 2131362853;
            
            public const int MmenosX = 2131362856;
            
            public const int MmenosY = 2131362859;
            
            public const int MomentInBeam = 2131363326;
            
            public const int MomentInColumn = 2131363329;
            
            public const int Mratio = 2131362854;
            
            public const int MratioMayor = 2131362861;
            
            public const int MratioMenor = 2131362862;
            
            public const int MratioX = 2131362857;
            
            public const int MratioY = 2131362860;
            
            public const int Mx_ = 2131362866;
            
            public const int Mx_u = 2131362868;
            
            public const int My_ = 2131362867;
            
            public const int My_u = 2131362869;
            
            public const int OVS = 2131363443;
            
            public const int OtherLoads = 2131363225;
            
            public const int P_surcharge_h = 2131363177;
            
            public const int P_surcharge_v = 2131363176;
            
            public const int P_veh_h = 2131363175;
            
            public const int P_veh_v = 2131363174;
            
            public const int P_water_a = 2131363181;
            
            public const int P_water_aH = 2131363182;
            
            public const int P_water_aV = 2131363183;
            
            public const int P_water_p = 2131363184;
            
            public const int Pa_ = 2131362789;
            
            public const int Pa_h = 2131363179;

            public const int Pa_v = 2131363178;

            public const int Pae = 2131362797;
            
            public const int Pc = 2131363180;
            
            public const int PhiInputError = 2131362693;
            
            public const int Pmas = 2131362937;
            
            public const int Pmenos = 2131362938;
            
            public const int Pp = 2131362792;
            
            public const int Ppe = 2131362798;
            
            public const int Pratio = 2131362939;
            
            public const int PratioMayor = 2131362940;
            
            public const int PratioMenor = 2131362941;
            
            public const int Qae = 2131362799;
            
            public const int RW_basePressure = 2131363026;
            
            public const int RW_displacement = 2131363028;
            
            public const int RW_overturning = 2131363027;
            
            public const int RW_slipping = 2131363030;
            
            public const int RankineText = 2131362253;
            
            public const int SFBearing = 2131362272;
            
            public const int SFOverturning = 2131362271;
            
            public const int SFSlipping = 2131362273;
            
            public const int SSL = 2131363444;
            
            public const int STD = 2131363442;
            
            public const int Saved = 2131363530;

            public const int SavedForces = 2131363531;
            
            public const int ServerSaveNo = 2131362224;
            
            public const int ShearInBeam = 2131363324;
            
            public const int ShearInColumn = 2131363327;
            
            public const int SigmaAbsMayor = 2131363075;
            
            public const int SigmaAbsMayor_ = 2131363077;
            
            public const int SigmaAbsMenor = 2131363076;
            
            public const int SigmaAbsMenor_ = 2131363078;
            
            public const int SimpleFlangePlatedFlush = 2131363413;
            
            public const int StrengctionRductionFactor = 2131363520;
            
            public const int SuccessSent = 2131363524;
            
            public const int Thick = 2131363533;
            
            public const int TitaInputError = 2131363128;
            
            public const int Vc = 2131363054;
            
            public const int Vc_Vu = 2131363055;
            
            public const int Vu = 2131363053;
            
            public const int WNx = 2131363205;
            
            public const int WTotal = 2131363185;
            
            public const int WalldisplacementError = 2131363029;
            
            public const int Wf = 2131363167;
            
            public const int Wp = 2131363168;
            
            public const int Ws = 2131363169;
            
            public const int _M1 = 2131363196;
            
            public const int _M2 = 2131363197;
            
            public const int _M3 = 2131363198;
            
            public const int _M4 = 2131363199;
            
            public const int _M5 = 2131363200;
            
            public const int _M6 = 2131363201;
            
            public const int _M7 = 2131363202;
            
            public const int _M8 = 2131363203;
            
            public const int _M9 = 2131363204;
            
            public const int abc_action_bar_home_description = 2131361841;
            
            public const int abc_action_bar_up_description = 2131361842;
            
            public const int abc_action_menu_overflow_description = 2131361843;
            
            public const int abc_action_mode_done = 2131361844;
            
            public const int abc_activity_chooser_view_see_all = 2131361845;
            
            public const int abc_activitychooserview_choose_application = 2131361846;
            
            public const int abc_capital_off = 2131361847;
            
            public const int abc_capital_on = 2131361848;
            
            public const int abc_font_family_body_1_material = 2131361869;
            
            public const int abc_font_family_body_2_material = 2131361870;
            
            public const int abc_font_family_button_material = 2131361871;
            
            public const int abc_font_family_caption_material = 2131361872;
            
            public const int abc_font_family_display_1_material = 2131361873;
            
            public const int abc_font_family_display_2_material = 2131361874;
            
            public const int abc_font_family_display_3_material = 2131361875;
            
            public const int abc_font_family_display_4_material = 2131361876;
            
            public const int abc_font_family_headline_material = 2131361877;
            
            public const int abc_font_family_menu_material = 2131361878;
            
            public const int abc_font_family_subhead_material = 2131361879;
            
            public const int abc_font_family_title_material = 2131361880;
            
            public const int abc_menu_alt_shortcut_label = 2131361849;
            
            public const int abc_menu_ctrl_shortcut_label = 2131361850;
            
            public const int abc_menu_delete_shortcut_label = 2131361851;
            
            public const int abc_menu_enter_shortcut_label = 2131361852;
            
            public const int abc_menu_function_shortcut_label = 2131361853;
            
            public const int abc_menu_meta_shortcut_label = 2131361854;
            
            public const int abc_menu_shift_shortcut_label = 2131361855;
            
            public const int abc_menu_space_shortcut_label = 2131361856;
            
            public const int abc_menu_sym_shortcut_label = 2131361857;
            
            public const int abc_prepend_shortcut_label = 2131361858;
            
            public const int abc_search_hint = 2131361859;
            
            public const int abc_searchview_description_clear = 2131361860;
            
            public const int abc_searchview_description_query = 2131361861;
            
            public const int abc_searchview_description_search = 2131361862;
            
            public const int abc_searchview_description_submit = 2131361863;
            
            public const int abc_searchview_description_voice = 2131361864;
            
            public const int abc_shareactionprovider_share_with = 2131361865;
            
            public const int abc_shareactionprovider_share_with_application = 2131361866;
            
            public const int abc_toolbar_collapse_description = 2131361867;
            
            public const int about = 2131362312;
            
            public const int aboutText1 = 2131362313;
            
            public const int aboutText1_1 = 2131362314;

            public const int aboutText2 = 2131362315;
            
            public const int aboutText3 = 2131362316;
            
            public const int aboutText4 = 2131362317;
            
            public const int accelerationCoefficent = 2131362319;
            
            public const int accept = 2131363490;
            
            public const int acceptCred = 2131363489;

            public const int acceptTermsService = 2131362047;
            
            public const int accepted = 2131362320;
            
            public const int acceptedCred = 2131362264;
            
            public const int aci1 = 2131362321;
            
            public const int aci318_14 = 2131362318;
            
            public const int action_settings = 2131362038;
            
            public const int adimensional = 2131362334;
            
            public const int allRightsMiderix = 2131362039;
            
            public const int allowExternalWriting = 2131363512;
            
            public const int allowFineLocation = 2131363511;
            
            public const int allowSendSms = 2131363513;
            
            public const int alreadySaved1 = 2131363309;
            
            public const int alreadySaved2 = 2131363310;
            
            public const int analyzed = 2131362322;
            
            public const int anchorEffectiveLength = 2131363465;
            
            public const int anchorMaterial = 2131363454;
            
            public const int anchorName = 2131362323;
            
            public const int anchorWeldedBasePlate = 2131363464;
            
            public const int anchors = 2131363417;
            
            public const int anchortype = 2131363455;
            
            public const int app_name = 2131362014;
            
            public const int app_name_ = 2131362029;

            public const int app_name_icon = 2131362016;
            
            public const int appbar_scrolling_view_behavior = 2131361881;
            
            public const int arrival = 2131363492;
            
            public const int arriving = 2131362335;

            public const int asentamientos = 2131363518;

            public const int atm = 2131362339;

            public const int atmCorrosion = 2131363430;

            public const int availableFunctionInPro = 2131362337;
            
            public const int availableInPro = 2131362336;
            
            public const int average = 2131362338;
            
            public const int b1 = 2131363376;
            
            public const int b2 = 2131363377;
            
            public const int b3 = 2131363378;
            
            public const int back_close_rtl = 2131361915;
            
            public const int back_icon_rtl = 2131361914;
            
            public const int bar = 2131362340;
            
            public const int barNumber = 2131362342;
            
            public const int barSeparation = 2131362343;
            
            public const int barSizeSelectionFirst = 2131362348;
            
            public const int barSizes = 2131362349;
            
            public const int barSizesMSelected = 2131362354;
            
            public const int barSizesSI = 2131362355;
            
            public const int barSizesSISelected = 2131362353;
            
            public const int barSizesUS = 2131362351;
            
            public const int barSizesUSSelected = 2131362352;
            
            public const int barSizes_ = 2131362350;

            public const int barsHeel = 2131362344;

            public const int barsShearKey = 2131362346;

            public const int barsStem = 2131362341;

            public const int barsToe = 2131362345;
            
            public const int barsWallJoint = 2131362347;
            
            public const int basePlate = 2131363421;
            
            public const int baseTilt = 2131362362;
            
            public const int baseX = 2131362358;
            
            public const int baseXx = 2131362359;
            
            public const int baseY = 2131362360;
            
            public const int baseYy = 2131362361;
            
            public const int basicMomentAnglesBolted = 2131363410;
            
            public const int beamLength = 2131363303;
            
            public const int beamMatNoDefined = 2131363293;
            
            public const int beamShearyielding = 2131363474;
            
            public const int beamTitle = 2131363295;
            
            public const int beamWeldRupture = 2131363473;
            
            public const int beamsetback = 2131363302;
            
            public const int bearingCapacity = 2131362372;

            public const int beta = 2131362363;
            
            public const int betaInputError = 2131362364;
            
            public const int blockshear = 2131363481;
            
            public const int boltBearingUnderShearLoad = 2131363478;
            
            public const int boltIncludeWasher = 2131362370;
            
            public const int boltLength = 2131362371;
            
            public const int boltShear = 2131363477;
            
            public const int bolts = 2131363250;
            
            public const int bottom_sheet_behavior = 2131361882;
            
            public const int c1 = 2131363379;
            
            public const int c2 = 2131363380;
            
            public const int c3 = 2131363381;
            
            public const int calculate = 2131363471;
            
            public const int calculating = 2131362369;
            
            public const int calculations = 2131362373;
            
            public const int cancel = 2131363259;
            
            public const int cantileverWallB2 = 2131362381;
            
            public const int cantileverWallB2L = 2131362379;
            
            public const int cantileverWallB2R = 2131362378;
            
            public const int cantileverWallB3 = 2131362382;
            
            public const int cantileverWallB4 = 2131362384;
            
            public const int cantileverWallB5 = 2131362387;
            
            public const int cantileverWallB6 = 2131362388;
            
            public const int cantileverWallBeta = 2131362389;
            
            public const int cantileverWallBt = 2131362377;
            
            public const int cantileverWallHk = 2131362383;
            
            public const int cantileverWallHk1 = 2131362385;
            
            public const int cantileverWallHk2 = 2131362386;
            
            public const int cantileverWallHt = 2131362375;
            
            public const int cantileverWallHts = 2131362390;
            
            public const int cantileverWallHtt = 2131362376;
            
            public const int cantileverWallTita = 2131362380;
            
            public const int capacity = 2131363467;
            
            public const int carCoordSaved = 2131362395;
            
            public const int case1Selected = 2131362244;

            public const int case2Selected = 2131362245;

            public const int case3Selected = 2131362246;

            public const int case4Selected = 2131362247;

            public const int case5Selected = 2131362248;

            public const int case6Selected = 2131362249;
            
            public const int cement = 2131362518;
            
            public const int character_counter_content_description = 2131361883;
            
            public const int character_counter_pattern = 2131361884;

            public const int check = 2131363470;
            
            public const int checkFlexure = 2131362402;
            
            public const int checkPunching = 2131362403;
            
            public const int checkShear = 2131362401;
            
            public const int circular = 2131362391;
            
            public const int clay = 2131362519;
            
            public const int clay_1 = 2131362520;
            
            public const int clay_2 = 2131362521;
            
            public const int clay_3 = 2131362522;
            
            public const int clay_4 = 2131362523;
            
            public const int clearAll = 2131363365;
            
            public const int closeNow = 2131362404;
            
            public const int cm = 2131362374;
            
            public const int cm_hg = 2131362525;
            
            public const int cm_s_ave = 2131362748;
            
            public const int cm_s_max = 2131362749;
            
            public const int cm_s_min = 2131362747;

            public const int coef = 2131362405;
            
            public const int coefCa = 2131362410;

            public const int coefCohesion = 2131362406;

            public const int coefCompressibilityIndex = 2131362407;

            public const int coefConsolidation = 2131362409;
            
            public const int coefCu = 2131362411;
            
            public const int coefDefMod = 2131362412;
            
            public const int coefEs = 2131362413;
            
            public const int coefEsC = 2131362414;
            
            public const int coefFi = 2131362415;
            
            public const int coefGammaS = 2131362417;
            
            public const int coefPermeability = 2131362416;
            
            public const int coefPoissonRatio = 2131362419;
            
            public const int coefVoidRatio = 2131362418;
            
            public const int coefVolumeCompressibility = 2131362408;
            
            public const int coef_Ca_1 = 2131362420;
            
            public const int coef_Ca_10 = 2131362429;
            
            public const int coef_Ca_11 = 2131362430;
            
            public const int coef_Ca_12 = 2131362431;
            
            public const int coef_Ca_13 = 2131362432;
            
            public const int coef_Ca_2 = 2131362421;
            
            public const int coef_Ca_3 = 2131362422;
            
            public const int coef_Ca_4 = 2131362423;
            
            public const int coef_Ca_5 = 2131362424;
            
            public const int coef_Ca_6 = 2131362425;
            
            public const int coef_Ca_7 = 2131362426;
            
            public const int coef_Ca_8 = 2131362427;
            
            public const int coef_Ca_9 = 2131362428;
            
            public const int coef_Cc_1 = 2131362433;
            
            public const int coef_Cc_10 = 2131362442;
            
            public const int coef_Cc_11 = 2131362443;
            
            public const int coef_Cc_12 = 2131362444;
            
            public const int coef_Cc_13 = 2131362445;
            
            public const int coef_Cc_2 = 2131362434;
            
            public const int coef_Cc_3 = 2131362435;
            
            public const int coef_Cc_4 = 2131362436;
            
            public const int coef_Cc_5 = 2131362437;
            
            public const int coef_Cc_6 = 2131362438;
            
            public const int coef_Cc_7 = 2131362439;
            
            public const int coef_Cc_8 = 2131362440;
            
            public const int coef_Cc_9 = 2131362441;
            
            public const int coef_Cu_1 = 2131362446;
            
            public const int coef_Cu_2 = 2131362447;
            
            public const int coef_Cu_3 = 2131362448;
            
            public const int coef_Cu_4 = 2131362449;
            
            public const int coef_Cu_5 = 2131362450;
            
            public const int coef_Cu_6 = 2131362451;
            
            public const int coef_Es_1 = 2131362473;
            
            public const int coef_Es_10 = 2131362482;
            
            public const int coef_Es_11 = 2131362483;
            
            public const int coef_Es_2 = 2131362474;
            
            public const int coef_Es_3 = 2131362475;
            
            public const int coef_Es_4 = 2131362476;
            
            public const int coef_Es_5 = 2131362477;
            
            public const int coef_Es_6 = 2131362478;
            
            public const int coef_Es_7 = 2131362479;
            
            public const int coef_Es_8 = 2131362480;
            
            public const int coef_Es_9 = 2131362481;
            
            public const int coef_e_1 = 2131362452;
            
            public const int coef_e_10 = 2131362461;
            
            public const int coef_e_11 = 2131362462;
            
            public const int coef_e_12 = 2131362463;
            
            public const int coef_e_13 = 2131362464;
            
            public const int coef_e_14 = 2131362465;
            
            public const int coef_e_15 = 2131362466;
            
            public const int coef_e_16 = 2131362467;
            
            public const int coef_e_17 = 2131362468;
            
            public const int coef_e_18 = 2131362469;
            
            public const int coef_e_19 = 2131362470;
            
            public const int coef_e_2 = 2131362453;
            
            public const int coef_e_20 = 2131362471;
            
            public const int coef_e_21 = 2131362472;

            public const int coef_e_3 = 2131362454;
            
            public const int coef_e_4 = 2131362455;
            
            public const int coef_e_5 = 2131362456;
            
            public const int coef_e_6 = 2131362457;
            
            public const int coef_e_7 = 2131362458;
            
            public const int coef_e_8 = 2131362459;
            
            public const int coef_e_9 = 2131362460;
            
            public const int coef_k_1 = 2131362484;
            
            public const int coef_k_10 = 2131362493;
            
            public const int coef_k_11 = 2131362494;
            
            public const int coef_k_12 = 2131362495;
            
            public const int coef_k_13 = 2131362496;
            
            public const int coef_k_14 = 2131362497;
            
            public const int coef_k_15 = 2131362498;
            
            public const int coef_k_16 = 2131362499;
            
            public const int coef_k_17 = 2131362500;
            
            public const int coef_k_18 = 2131362501;
            
            public const int coef_k_19 = 2131362502;
            
            public const int coef_k_2 = 2131362485;
            
            public const int coef_k_20 = 2131362503;
            
            public const int coef_k_21 = 2131362504;

            public const int coef_k_3 = 2131362486;
            
            public const int coef_k_4 = 2131362487;
            
            public const int coef_k_5 = 2131362488;
            
            public const int coef_k_6 = 2131362489;
            
            public const int coef_k_7 = 2131362490;
            
            public const int coef_k_8 = 2131362491;
            
            public const int coef_k_9 = 2131362492;
            
            public const int coef_mv_1 = 2131362505;
            
            public const int coef_mv_2 = 2131362506;
            
            public const int coef_mv_3 = 2131362507;
            
            public const int coef_mv_4 = 2131362508;
            
            public const int coef_mv_5 = 2131362509;
            
            public const int cohesion = 2131362392;
            
            public const int cohesionF = 2131362393;
            
            public const int collapse = 2131362512;
            
            public const int columnEnd = 2131363305;
            
            public const int columnMatNoDefined = 2131363294;
            
            public const int columnTitle = 2131363296;
            
            public const int columnX = 2131362510;
            
            public const int columnY = 2131362511;
            
            public const int comboID = 2131363372;
            
            public const int combos = 2131363279;
            
            public const int common_google_play_services_enable_button = 2131361793;
            
            public const int common_google_play_services_enable_text = 2131361794;
            
            public const int common_google_play_services_enable_title = 2131361795;
            
            public const int common_google_play_services_install_button = 2131361796;
            
            public const int common_google_play_services_install_text = 2131361797;
            
            public const int common_google_play_services_install_title = 2131361798;
            
            public const int common_google_play_services_notification_channel_name = 2131361799;
            
            public const int common_google_play_services_notification_ticker = 2131361800;
            
            public const int common_google_play_services_unknown_issue = 2131361792;
            
            public const int common_google_play_services_unsupported_text = 2131361801;
            
            public const int common_google_play_services_update_button = 2131361802;
            
            public const int common_google_play_services_update_text = 2131361803;
            
            public const int common_google_play_services_update_title = 2131361804;
            
            public const int common_google_play_services_updating_text = 2131361805;
            
            public const int common_google_play_services_wear_update_text = 2131361806;
            
            public const int common_open_on_phone = 2131361807;
            
            public const int common_signin_button_text = 2131361808;
            
            public const int common_signin_button_text_long = 2131361809;
            
            public const int communicate = 2131362396;
            
            public const int complete2D = 2131363494;
            
            public const int completed2D = 2131362394;
            
            public const int comunicarse = 2131363495;
            
            public const int con0101BeamHelp = 2131363292;
            
            public const int conTypeExit = 2131362398;
            
            public const int conTypeSalir = 2131363496;
            
            public const int concrete = 2131362524;
            
            public const int concreteCover = 2131362514;

            public const int concreteCover_ = 2131362513;
            
            public const int concreteData = 2131362270;
            
            public const int concreteFc = 2131362515;
            
            public const int concreteFc_ = 2131362516;
            
            public const int concreteMaterial = 2131363251;
            
            public const int concretePrecast = 2131362217;
            
            public const int concreteShear = 2131362517;
            
            public const int concreteSiteCast = 2131362216;
            
            public const int concreteSupport = 2131363419;
            
            public const int confident = 2131362399;
            
            public const int confidentText = 2131362400;
            
            public const int connection_members = 2131363277;
            
            public const int consderFFS = 2131362213;
            
            public const int consderShearKey = 2131362214;
            
            public const int considerCollision = 2131362837;
            
            public const int contactUs = 2131362397;
            
            public const int continuar = 2131362294;
            
            public const int coulomb = 2131362044;
            
            public const int coulombText = 2131362254;

            public const int create_directory = 2131363256;
            
            public const int currencyNotDefined = 2131362526;
            
            public const int databaseCenter = 2131363248;
            
            public const int deadLoadDeleted = 2131363348;
            
            public const int deadLoadNoSelected = 2131363330;
            
            public const int deadLoadSelected = 2131363339;
            
            public const int deadLoads = 2131363315;
            
            public const int default_web_client_id = 2131361993;
            
            public const int degrees = 2131362541;
            
            public const int deletedSections = 2131363532;
            
            public const int delta = 2131362547;
            
            public const int deltaError = 2131362549;
            
            public const int deltaF = 2131362548;
            
            public const int demand = 2131363468;
            
            public const int densidad = 2131363503;
            
            public const int density = 2131362551;
            
            public const int dependentFactors = 2131362528;
            
            public const int depth = 2131362529;
            
            public const int design = 2131363283;
            
            public const int designActive = 2131362530;
            
            public const int designCoulombSelected = 2131362538;
            
            public const int designFL = 2131363371;
            
            public const int designHa = 2131362532;
            
            public const int designHp = 2131362533;
            
            public const int designKa = 2131362534;
            
            public const int designKp = 2131362535;
            
            public const int designPa = 2131362536;
            
            public const int designPasive = 2131362531;
            
            public const int designPhiloSelectError = 2131363145;
            
            public const int designPhilosophy = 2131362540;
            
            public const int designPp = 2131362537;
            
            public const int designRankineSelected = 2131362539;
            
            public const int designTheory = 2131362040;

            public const int designTheoryConsideration = 2131362042;

            public const int designTheoryNotSelected = 2131362049;

            public const int designTheoryText = 2131362041;
            
            public const int detailing = 2131362552;
            
            public const int detallando = 2131363504;
            
            public const int dimensiones = 2131363526;
            
            public const int dimensions = 2131363282;
            
            public const int disabled = 2131363289;

            public const int disabled_ = 2131362560;
            
            public const int disclaimer = 2131362553;
            
            public const int disclaimerText = 2131363261;

            public const int disclaimerTitle = 2131362554;
            
            public const int dismiss = 2131363272;
            
            public const int distWeldBolt = 2131362556;
            
            public const int distanceE = 2131362838;
            
            public const int distanceInKMeter = 2131362555;
            
            public const int distanceInMeter = 2131362557;
            
            public const int dosDView = 2131362333;
            
            public const int doubleBoltedAngleCleats = 2131363406;
            
            public const int doubleWeldedAngleCleats = 2131363409;
            
            public const int drawing = 2131362558;
            
            public const int dyne_cm2 = 2131362559;
            
            public const int e_ = 2131362562;
            
            public const int earthquake = 2131362569;
            
            public const int earthquakeForces = 2131362570;
            
            public const int eccentricities = 2131362571;
            
            public const int eccentricityLimit = 2131362232;
            
            public const int eccentricityLimitActual = 2131362234;
            
            public const int eccentricityLimitMax = 2131362233;
            
            public const int ecuación = 2131363535;
            
            public const int edgeDistanceHorizontal = 2131363424;
            
            public const int edgeDistanceVertical = 2131363425;
            
            public const int edit = 2131363363;
            
            public const int elasticModulus = 2131362564;
            
            public const int elasticModulusConcrete = 2131362567;
            
            public const int elasticModulusF = 2131362565;
            
            public const int elasticModulus_ = 2131362566;
            
            public const int email = 2131362576;
            
            public const int enabled = 2131363288;
            
            public const int enabled_ = 2131362561;
            
            public const int endHook = 2131362788;
            
            public const int endPlate = 2131363400;
            
            public const int endPlateWeldCapacity = 2131363472;
            
            public const int endPlates = 2131363281;
            
            public const int endplateHoles = 2131363428;
            
            public const int epoxyCoated = 2131362577;
            
            public const int equation = 2131363469;
            
            public const int error2D_1 = 2131362579;
            
            public const int error2D_2 = 2131362580;
            
            public const int errorAo = 2131362646;
            
            public const int errorB2 = 2131362591;
            
            public const int errorB2L = 2131362596;
            
            public const int errorB2L_MIDERIX_m = 2131362597;
            
            public const int errorB2R = 2131362594;
            
            public const int errorB2R_MIDERIX_m = 2131362595;
            
            public const int errorB2_Norma_m = 2131362593;
            
            public const int errorB2_MIDERIX_m = 2131362592;
            
            public const int errorB3 = 2131362605;
            
            public const int errorB3_MIDERIX_m = 2131362606;
            
            public const int errorB4 = 2131362607;
            
            public const int errorB4_MIDERIX_m = 2131362608;
            
            public const int errorB5 = 2131362609;
            
            public const int errorB5_Bt = 2131362610;
            
            public const int errorB6 = 2131362611;
            
            public const int errorB6_Bt = 2131362612;
            
            public const int errorBeta = 2131362613;
            
            public const int errorBeta_Norma = 2131362614;
            
            public const int errorBt = 2131362581;
            
            public const int errorBt_Norma = 2131362582;
            
            public const int errorBt_MIDERIX_m = 2131362583;
            
            public const int errorCohesion = 2131362627;
            
            public const int errorConcreteCover = 2131362641;
            
            public const int errorCover_MIDERIX_m = 2131362578;
            
            public const int errorDelta = 2131362615;
            
            public const int errorDeltaF = 2131362616;
            
            public const int errorDeltaF_Norma = 2131362618;
            
            public const int errorDelta_Norma = 2131362617;
            
            public const int errorEc = 2131362628;
            
            public const int errorEs = 2131362629;
            
            public const int errorFSb = 2131362634;
            
            public const int errorFSo = 2131362633;
            
            public const int errorFSs = 2131362632;
            
            public const int errorFc = 2131362636;
            
            public const int errorFy = 2131362637;
            
            public const int errorGammaC = 2131362625;
            
            public const int errorGammaS = 2131362626;
            
            public const int errorHk = 2131362586;
            
            public const int errorHk1 = 2131362587;
            
            public const int errorHk1_MIDERIX_m = 2131362588;
            
            public const int errorHk2 = 2131362590;
            
            public const int errorHk2_Ht = 2131362589;
            
            public const int errorHt = 2131362584;
            
            public const int errorHt_MIDERIX_m = 2131362585;
            
            public const int errorHts = 2131362601;
            
            public const int errorHts_Norma_in = 2131362604;
            
            public const int errorHts_Norma_m = 2131362603;
            
            public const int errorHtt = 2131362598;
            
            public const int errorHtt_Norma = 2131362599;
            
            public const int errorHtt_MIDERIX_m = 2131362600;
            
            public const int errorIo = 2131362645;
            
            public const int errorLoadFFR = 2131362640;
            
            public const int errorLoadFactor = 2131362643;
            
            public const int errorLoadP = 2131362639;
            
            public const int errorLoadS = 2131362638;
            
            public const int errorPhi = 2131362619;
            
            public const int errorPhiF = 2131362620;
            
            public const int errorPhiF_Norma = 2131362622;
            
            public const int errorPhi_Norma = 2131362621;
            
            public const int errorPoissonS = 2131362630;
            
            public const int errorPoissonS_Norma = 2131362631;
            
            public const int errorRankineVariable = 2131363172;
            
            public const int errorRankineVariableTita = 2131363173;
            
            public const int errorSRFactor = 2131362644;
            
            public const int errorSigmaS = 2131362635;
            
            public const int errorTita = 2131362623;
            
            public const int errorTita_Norma = 2131362624;
            
            public const int errorUnitaryLength = 2131362642;
            
            public const int errorWT = 2131362602;
            
            public const int error_email_exists = 2131362307;
            
            public const int error_message_age = 2131362303;
            
            public const int error_message_email = 2131362302;
            
            public const int error_message_name = 2131362301;
            
            public const int error_message_password = 2131362304;
            
            public const int error_password_match = 2131362308;
            
            public const int error_valid_email_password = 2131362309;
            
            public const int ex = 2131362572;
            
            public const int ex_Bx = 2131362574;
            
            public const int excentricities = 2131363507;
            
            public const int excentricityLimitActual = 2131363488;
            
            public const int excentricityLimitMax = 2131363487;
            
            public const int exit = 2131362647;
            
            public const int expand = 2131362648;
            
            public const int extended = 2131362649;
            
            public const int ey = 2131362573;
            
            public const int ey_By = 2131362575;
            
            public const int fab_transformation_scrim_behavior = 2131361885;
            
            public const int fab_transformation_sheet_behavior = 2131361886;
            
            public const int factoredLoadValues = 2131363374;
            
            public const int factoredLoads = 2131363280;
            
            public const int factores = 2131363508;
            
            public const int factorization = 2131363360;
            
            public const int factors = 2131362689;
            
            public const int failed = 2131362650;
            
            public const int fc = 2131362690;
            
            public const int fc_ = 2131362691;
            
            public const int feet = 2131363285;
            
            public const int fiC = 2131362694;
            
            public const int fiC_ = 2131362692;
            
            public const int findMyCar = 2131362651;
            
            public const int firebase_database_url = 2131361994;
            
            public const int flexibleEndplateBolted = 2131363403;
            
            public const int flexibleEndplateWelded = 2131363407;
            
            public const int footing = 2131362660;
            
            public const int footingBs = 2131362662;
            
            public const int footingCombined = 2131362696;
            
            public const int footingData = 2131362659;
            
            public const int footingHs = 2131362661;
            
            public const int footingHt = 2131362663;
            
            public const int footingHtt = 2131362664;
            
            public const int footingSpread = 2131362695;
            
            public const int forMeyerhof = 2131362700;
            
            public const int forTerzaghi = 2131362699;
            
            public const int force = 2131362698;
            
            public const int forgottenSections = 2131363402;
            
            public const int formula = 2131362665;
            
            public const int formulaBC1 = 2131362666;
            
            public const int formulaBC10 = 2131362675;
            
            public const int formulaBC11 = 2131362676;
            
            public const int formulaBC12 = 2131362677;
            
            public const int formulaBC13 = 2131362678;
            
            public const int formulaBC14 = 2131362679;
            
            public const int formulaBC15 = 2131362680;
            
            public const int formulaBC16 = 2131362681;
            
            public const int formulaBC17 = 2131362682;
            
            public const int formulaBC18 = 2131362683;
            
            public const int formulaBC19 = 2131362684;
            
            public const int formulaBC2 = 2131362667;
            
            public const int formulaBC20 = 2131362685;
            
            public const int formulaBC21 = 2131362686;
            
            public const int formulaBC22 = 2131362687;
            
            public const int formulaBC23 = 2131362688;
            
            public const int formulaBC3 = 2131362668;
            
            public const int formulaBC4 = 2131362669;
            
            public const int formulaBC5 = 2131362670;
            
            public const int formulaBC6 = 2131362671;
            
            public const int formulaBC7 = 2131362672;
            
            public const int formulaBC8 = 2131362673;
            
            public const int formulaBC9 = 2131362674;
            
            public const int foundationInfo = 2131362697;
            
            public const int frase = 2131362702;
            
            public const int fromAllCombos = 2131363375;
            
            public const int fs = 2131362701;
            
            public const int ft = 2131362704;

            public const int ft2 = 2131362705;
            
            public const int ft3 = 2131362706;
            
            public const int ft4 = 2131362703;
            
            public const int fullVersion = 2131362709;
            
            public const int fy = 2131362707;

            public const int fy_ = 2131362708;
            
            public const int g_cm3 = 2131362710;
            
            public const int g_m3 = 2131362711;
            
            public const int gabionWall = 2131362712;
            
            public const int gage = 2131363439;
            
            public const int gammaC = 2131363142;
            
            public const int gatheringInfo = 2131362713;
            
            public const int gcm_defaultSenderId = 2131361991;
            
            public const int generalSettings = 2131362715;
            
            public const int geometryAnalysis = 2131362714;
            
            public const int goGeotecTips = 2131362005;
            
            public const int goNow = 2131362716;
            
            public const int goPro = 2131362717;
            
            public const int google_api_key = 2131361995;
            
            public const int google_app_id = 2131361992;
            
            public const int google_crash_reporting_api_key = 2131361996;
            
            public const int google_play_services_version = 2131362009;
            
            public const int google_storage_bucket = 2131361997;
            
            public const int gpsDisabled = 2131362718;
            
            public const int gpsGoodCoverage = 2131362720;
            
            public const int gpsOn = 2131362719;
            
            public const int gpsStatus = 2131362721;
            
            public const int grados = 2131363500;
            
            public const int gravel = 2131362723;
            
            public const int gravel_1 = 2131362724;
            
            public const int gravel_2 = 2131362725;
            
            public const int gravel_3 = 2131362726;
            
            public const int gravel_4 = 2131362727;
            
            public const int gravel_5 = 2131362728;
            
            public const int gravityCenterLength = 2131362722;
            
            public const int groundSlope = 2131362729;

            public const int groutingThickness = 2131363463;
            
            public const int hansen = 2131362730;
            
            public const int headType = 2131363456;
            
            public const int headed = 2131363432;
            
            public const int header = 2131363534;
            
            public const int heavyHexagonal = 2131363460;
            
            public const int heavySquare = 2131363458;
            
            public const int heel = 2131362731;
            
            public const int heelSection2 = 2131362732;
            
            public const int help = 2131363297;
            
            public const int helpComboAsce = 2131363370;
            
            public const int helpEarthPressureTheory = 2131362255;
            
            public const int helpForces = 2131363358;
            
            public const int helpToSelect = 2131362048;
            
            public const int hexagonal = 2131363459;
            
            public const int hide = 2131362733;
            
            public const int hide_Menu = 2131363276;
            
            public const int hide_bottom_view_on_scroll_behavior = 2131361887;
            
            public const int hint_Confirm_Password = 2131362296;
            
            public const int hint_country = 2131362285;
            
            public const int hint_email = 2131362282;
            
            public const int hint_fullname = 2131362288;
            
            public const int hint_name = 2131362281;
            
            public const int hint_other = 2131362287;
            
            public const int hint_password = 2131362293;
            
            public const int hint_phone = 2131362283;
            
            public const int hint_profession = 2131362286;
            
            public const int hint_university = 2131362284;
            
            public const int hint_verificationCode = 2131362289;
            
            public const int holOp1 = 2131363449;
            
            public const int holOp2 = 2131363450;
            
            public const int holOp3 = 2131363451;
            
            public const int holdPressing = 2131362734;
            
            public const int holeAdvancedSettings = 2131363446;
            
            public const int holeDiameter = 2131363431;
            
            public const int holeFactor1 = 2131363452;
            
            public const int holeFactor2 = 2131363453;
            
            public const int holeLength = 2131363434;
            
            public const int holeLoadDir = 2131363435;
            
            public const int holeLsl = 2131362737;
            
            public const int holeOvs = 2131362736;
            
            public const int holeSsl = 2131362738;
            
            public const int holeStd = 2131362735;
            
            public const int holeWidth = 2131363433;
            
            public const int hookLength = 2131362739;
            
            public const int horizontal = 2131363448;
            
            public const int horizontalLoad = 2131362740;
            
            public const int horizontalLoadL = 2131362741;
            
            public const int horizontalLoads = 2131363224;
            
            public const int importanceFactor = 2131362742;
            
            public const int importantFactor = 2131363509;
            
            public const int in2 = 2131362750;
            
            public const int in_hg = 2131362754;
            
            public const int in_s_ave = 2131362745;
            
            public const int in_s_max = 2131362746;
            
            public const int in_s_min = 2131362744;
            
            public const int inch = 2131362743;
            
            public const int inch4 = 2131362751;
            
            public const int inches = 2131363284;
            
            public const int includeGrouting = 2131363462;
            
            public const int includeLockNut = 2131363461;
            
            public const int includeWasher = 2131362755;
            
            public const int inercia = 2131362752;
            
            public const int inertia = 2131362753;
            
            public const int info = 2131362758;
            
            public const int infoError = 2131362267;
            
            public const int infoIncompleted = 2131362756;
            
            public const int infoSaved = 2131362757;
            
            public const int input = 2131362759;
            
            public const int insurance = 2131363497;
            
            public const int internetError = 2131362107;
            
            public const int invalidquantity = 2131362762;
            
            public const int isASeismicZone = 2131362760;

            public const int itsOK = 2131362761;
            
            public const int jBolt = 2131363436;
            
            public const int justProBuyNow = 2131362003;
            
            public const int justProCancel = 2131362004;
            
            public const int justProTitle = 2131361999;
            
            public const int k1 = 2131362763;
            
            public const int k2 = 2131362764;
            
            public const int k3 = 2131362765;
            
            public const int k4 = 2131362766;
            
            public const int k5 = 2131362767;
            
            public const int kN = 2131362805;
            
            public const int kNXm = 2131362806;
            
            public const int kN_m = 2131362783;
            
            public const int kN_m2 = 2131362807;
            
            public const int kN_m3 = 2131362808;
            
            public const int kNm_m = 2131362784;
            
            public const int kPa = 2131362801;
            
            public const int kPa_ave = 2131362803;
            
            public const int kPa_max = 2131362804;
            
            public const int kPa_min = 2131362802;
            
            public const int kgXm = 2131362774;
            
            public const int kg_cm2 = 2131362768;
            
            public const int kg_cm2_ave = 2131362770;
            
            public const int kg_cm2_max = 2131362771;
            
            public const int kg_cm2_min = 2131362769;

            public const int kg_m2 = 2131362772;
            
            public const int kg_m3 = 2131362773;
            
            public const int kgf = 2131362800;
            
            public const int kgf_m = 2131362786;
            
            public const int kgfm_m = 2131362785;
            
            public const int kip = 2131362963;
            
            public const int kipXft = 2131362964;
            
            public const int kip_ft = 2131362781;
            
            public const int kip_ft2 = 2131362962;
            
            public const int kip_ft3 = 2131362966;
            
            public const int kip_in2 = 2131362965;
            
            public const int kip_in3 = 2131362967;
            
            public const int kipft_ft = 2131362782;
            
            public const int kisi = 2131362776;
            
            public const int l1 = 2131362810;
            
            public const int l2 = 2131362811;
            
            public const int l3 = 2131362812;
            
            public const int l4 = 2131362813;
            
            public const int l5 = 2131362814;
            
            public const int l6 = 2131362815;
            
            public const int l7 = 2131362816;
            
            public const int l8 = 2131362817;
            
            public const int l9 = 2131362818;
            
            public const int lBolt = 2131363437;
            
            public const int lN = 2131362820;
            
            public const int l_300 = 2131362809;
            
            public const int langChangeArabic = 2131363240;
            
            public const int langChangeEnglish = 2131363241;
            
            public const int langChangeFrench = 2131363242;
            
            public const int langChangeGerman = 2131363243;
            
            public const int langChangePortuguese = 2131363244;
            
            public const int langChangeRussian = 2131363245;
            
            public const int langChangeSpanish = 2131363246;
            
            public const int langChangeTurkish = 2131363247;
            
            public const int lang_ar = 2131363232;
            
            public const int lang_de = 2131363233;
            
            public const int lang_en = 2131363234;
            
            public const int lang_es = 2131363237;
            
            public const int lang_fr = 2131363235;
            
            public const int lang_pt = 2131363236;
            
            public const int lang_ru = 2131363238;
            
            public const int lang_tr = 2131363239;
            
            public const int languageIntro = 2131363230;
            
            public const int languageTitle = 2131363231;
            
            public const int languages = 2131362823;
            
            public const int latitude = 2131362824;
            
            public const int length = 2131362847;
            
            public const int lengthHorizontal = 2131362851;
            
            public const int lengthUnit = 2131362849;
            
            public const int lengthVertical = 2131362850;
            
            public const int length_ = 2131362848;
            
            public const int library_name = 2131361895;
            
            public const int limo = 2131363519;
            
            public const int liveLoadDeleted = 2131363349;
            
            public const int liveLoadNoSelected = 2131363331;
            
            public const int liveLoadSelected = 2131363340;
            
            public const int liveLoads = 2131363316;
            
            public const int liveRLoadDeleted = 2131363350;
            
            public const int liveRLoadNoSelected = 2131363332;
            
            public const int liveRLoadSelected = 2131363341;
            
            public const int liveRLoads = 2131363317;
            
            public const int loadAxial = 2131362827;
            
            public const int loadCombination = 2131363359;
            
            public const int loadDefine = 2131363314;
            
            public const int loadDefinitions = 2131363278;
            
            public const int loadDeleteSure = 2131362220;

            public const int loadDeleteSure1 = 2131362221;
            
            public const int loadDir = 2131362826;
            
            public const int loadFFR = 2131362839;
            
            public const int loadInclined = 2131362842;
            
            public const int loadInclinedDegrees = 2131362841;
            
            public const int loadMx = 2131362828;
            
            public const int loadMy = 2131362829;
            
            public const int loadPatternsHelp = 2131363291;
            
            public const int loadPoint = 2131362834;
            
            public const int loadSurcharge = 2131362835;
            
            public const int loadSurchargeR = 2131362836;
            
            public const int loadSure = 2131362219;
            
            public const int loadVertical = 2131362840;

            public const int loadVx = 2131362830;
            
            public const int loadVy = 2131362831;
            
            public const int loadX = 2131362832;
            
            public const int loadY = 2131362833;
            
            public const int loadingData = 2131362843;
            
            public const int loadingInternetError = 2131362106;
            
            public const int loadingMuchTime = 2131362108;
            
            public const int loadingProblems = 2131362113;
            
            public const int loadingProjectsList = 2131362105;
            
            public const int loads = 2131363306;
            
            public const int loadsMustUpdated = 2131363307;
            
            public const int locationDetails = 2131362825;
            
            public const int loginFailed = 2131362265;
            
            public const int longitude = 2131362845;
            
            public const int longitudinal = 2131362846;
            
            public const int lrfd = 2131363229;
            
            public const int m = 2131362865;

            public const int m1 = 2131362870;
            
            public const int m2 = 2131362871;
            
            public const int m2_ = 2131362872;
            
            public const int m3 = 2131362873;
            
            public const int m3_ = 2131362874;
            
            public const int m4 = 2131362875;
            
            public const int m4_ = 2131362876;
            
            public const int m4__ = 2131362775;
            
            public const int m5 = 2131362877;
            
            public const int mU1 = 2131362878;
            
            public const int mU2 = 2131362879;
            
            public const int mU3 = 2131362880;
            
            public const int mU4 = 2131362881;
            
            public const int mU5 = 2131362882;
            
            public const int matConcrete = 2131363420;
            
            public const int material = 2131363298;
            
            public const int materialsProperties = 2131362883;
            
            public const int max = 2131362895;
            
            public const int maxAggSize = 2131362864;
            
            public const int maxSecureLocReached = 2131362892;
            
            public const int maxValues = 2131363373;
            
            public const int mbar = 2131362889;
            
            public const int members = 2131363290;
            
            public const int menu_settings = 2131363482;
            
            public const int message = 2131362890;
            
            public const int messageSos = 2131362891;
            
            public const int meyerhof = 2131362893;
            
            public const int meyerhofOnly = 2131362894;
            
            public const int mg_m3 = 2131362884;
            
            public const int microbar = 2131362888;
            
            public const int min = 2131362896;
            
            public const int mm = 2131362885;
            
            public const int mm2 = 2131362886;
            
            public const int mm_hg = 2131362887;
            
            public const int modified = 2131363491;
            
            public const int modulusOfElasticity = 2131362563;
            
            public const int moment = 2131362897;
            
            public const int momentExtendeDownward = 2131363416;
            
            public const int momentExtendedUpward = 2131363415;
            
            public const int momentExtendedbothways = 2131363414;
            
            public const int mr_button_content_description = 2131361817;
            
            public const int mr_cast_button_connected = 2131361818;
            
            public const int mr_cast_button_connecting = 2131361819;
            
            public const int mr_cast_button_disconnected = 2131361820;
            
            public const int mr_cast_dialog_title_view_placeholder = 2131361838;
            
            public const int mr_chooser_searching = 2131361821;
            
            public const int mr_chooser_title = 2131361822;
            
            public const int mr_controller_album_art = 2131361823;
            
            public const int mr_controller_casting_screen = 2131361824;
            
            public const int mr_controller_close_description = 2131361825;
            
            public const int mr_controller_collapse_group = 2131361826;
            
            public const int mr_controller_disconnect = 2131361827;
            
            public const int mr_controller_expand_group = 2131361828;
            
            public const int mr_controller_no_info_available = 2131361829;
            
            public const int mr_controller_no_media_selected = 2131361830;
            
            public const int mr_controller_pause = 2131361831;
            
            public const int mr_controller_play = 2131361832;
            
            public const int mr_controller_stop = 2131361833;
            
            public const int mr_controller_stop_casting = 2131361834;
            
            public const int mr_controller_volume_slider = 2131361835;
            
            public const int mr_dialog_device_header = 2131361839;
            
            public const int mr_dialog_route_header = 2131361840;
            
            public const int mr_system_route_name = 2131361836;
            
            public const int mr_user_route_category_name = 2131361837;
            
            public const int mtrl_chip_close_icon_content_description = 2131361888;
            
            public const int mustToSave = 2131362898;
            
            public const int nColumn = 2131362905;
            
            public const int nHorizontalRow = 2131362906;
            
            public const int nRow = 2131362904;
            
            public const int nVerticalColumn = 2131362907;

            public const int n_c = 2131362899;

            public const int n_g = 2131362901;
            
            public const int n_q = 2131362900;
            
            public const int navigation_drawer_close = 2131362280;
            
            public const int navigation_drawer_open = 2131362279;
            
            public const int newVersionGoNow = 2131362001;
            
            public const int newVersionTitle = 2131362000;
            
            public const int newVersionUpdated = 2131362002;
            
            public const int next = 2131362251;
            
            public const int no = 2131363287;
            
            public const int no2DTitle = 2131362902;
            
            public const int noBeamPlateWeldSize = 2131362918;
            
            public const int noBeamSelectedPlateLength = 2131362910;
            
            public const int noBolts4PlateThick = 2131362912;
            
            public const int noBolts4Spacing = 2131362913;
            
            public const int noBoltsLength = 2131362911;
            
            public const int noBoltsSelectedPlateLength = 2131362914;
            
            public const int noColumnNumber = 2131362909;
            
            public const int noColumnNumber4WB = 2131362908;
            
            public const int noDetailingTitle = 2131362903;
            
            public const int noInternetConn = 2131362261;
            
            public const int noLimitationBolts = 2131362919;
            
            public const int noMaterial = 2131363300;
            
            public const int noNormas = 2131362920;
            
            public const int noNotYet = 2131362921;
            
            public const int noPassword = 2131362922;
            
            public const int noPatternsSave = 2131363313;
            
            public const int noPatternsSelected = 2131363357;
            
            public const int noPlateSelectedEdge = 2131362915;
            
            public const int noPlateWeldLength = 2131362916;
            
            public const int noProjectsInCloud = 2131362222;
            
            public const int noSection = 2131363301;
            
            public const int noSelectedAnchors = 2131363427;
            
            public const int noSelectedBolts = 2131363426;
            
            public const int noSosPhoneNumber = 2131362923;
            
            public const int noSr = 2131363220;
            
            public const int noSuccessfullySent = 2131362924;
            
            public const int noWeldSize = 2131362917;
            
            public const int noWhatsapp = 2131362926;
            
            public const int nothing = 2131362925;
            
            public const int nulo = 2131363441;

            public const int numberSms1 = 2131362927;
            
            public const int numberSms2 = 2131362928;
            
            public const int obsequioTexto = 2131362032;
            
            public const int ok = 2131363258;
            
            public const int onlyEmails = 2131362929;

            public const int onlyOneRow = 2131362930;
            
            public const int open = 2131362931;
            
            public const int open_directory = 2131363255;
            
            public const int oppositeBeam = 2131363304;
            
            public const int opuestoBeam = 2131363529;
            
            public const int other = 2131362932;
            
            public const int otherApps = 2131362933;
            
            public const int outOfRangePhi = 2131362934;
            
            public const int pa = 2131362961;
            
            public const int parkedCarInfo = 2131362942;
            
            public const int parkedCarPendent = 2131362943;

            public const int passConfirmError = 2131362266;
            
            public const int password = 2131362947;
            
            public const int passwordMust6 = 2131362262;
            
            public const int password_toggle_content_description = 2131361889;
            
            public const int path_password_eye = 2131361890;
            
            public const int path_password_eye_mask_strike_through = 2131361891;
            
            public const int path_password_eye_mask_visible = 2131361892;
            
            public const int path_password_strike_through = 2131361893;
            
            public const int patterns = 2131363308;
            
            public const int patternsNoSelected = 2131363366;
            
            public const int pcf = 2131362935;
            
            public const int pedestalHeight = 2131362944;
            
            public const int pedestalX = 2131362945;
            
            public const int pedestalY = 2131362946;
            
            public const int pendentCarProcess = 2131362948;

            public const int pendentFactors = 2131363499;
            
            public const int permissionExternalWriting = 2131362950;
            
            public const int permissionFineLocation = 2131362949;
            
            public const int permissionSendSms = 2131362951;
            
            public const int phi = 2131362652;
            
            public const int phiF = 2131362653;
            
            public const int phiM = 2131362658;
            
            public const int phi_ = 2131362654;
            
            public const int phi_longitudinal = 2131362655;
            
            public const int phi_set = 2131362657;
            
            public const int phi_transversal = 2131362656;
            
            public const int pies = 2131363528;
            
            public const int pitch = 2131363440;
            
            public const int places = 2131362952;
            
            public const int plate = 2131363422;
            
            public const int plateHoles = 2131363423;
            
            public const int plateType = 2131363401;

            public const int plateUbication = 2131362953;
            
            public const int pleaseValidEmail = 2131362258;
            
            public const int pleaseWait = 2131363260;
            
            public const int pleaseWaitPh = 2131363228;
            
            public const int poisson = 2131362954;
            
            public const int poissonF = 2131362955;
            
            public const int poissonInputError = 2131362956;
            
            public const int pressAgain = 2131362972;
            
            public const int pressure = 2131362973;
            
            public const int priceBackfill = 2131362960;
            
            public const int priceConcrete = 2131362958;
            
            public const int priceCurrency = 2131362957;
            
            public const int priceSteel = 2131362959;
            
            public const int proceed = 2131362974;
            
            public const int project = 2131362975;
            
            public const int projectCompany = 2131362978;
            
            public const int projectDate = 2131362979;
            
            public const int projectEngineer = 2131362977;
            
            public const int projectLoad = 2131363270;
            
            public const int projectLoadedFailed = 2131363267;
            
            public const int projectLoadedSuccess = 2131363266;
            
            public const int projectLocation = 2131362980;
            
            public const int projectName = 2131362976;
            
            public const int projectNameNull = 2131363271;
            
            public const int projectNew = 2131362981;
            
            public const int projectSaveAs = 2131363268;
            
            public const int projectSaveAsDevice = 2131363269;
            
            public const int projectSavedCancelleded = 2131363263;
            
            public const int projectSavedFailed = 2131363265;
            
            public const int projectSavedSuccess = 2131363264;
            
            public const int projectText = 2131362982;
            
            public const int projectTextNoLoad = 2131362983;
            
            public const int project_id = 2131361998;
            
            public const int psf = 2131362936;
            
            public const int psi = 2131362968;
            
            public const int psi_ave = 2131362970;
            
            public const int psi_max = 2131362971;
            
            public const int psi_min = 2131362969;
            
            public const int pulgadas = 2131363527;
            
            public const int purchasedAlready = 2131362011;
            
            public const int purchasedNo = 2131362012;
            
            public const int purchasedOffline = 2131362013;
            
            public const int purchasedOk = 2131362010;
            
            public const int q_all = 2131362989;
            
            public const int q_ult = 2131362988;
            
            public const int qa = 2131362984;
            
            public const int qp = 2131362985;
            
            public const int quakeForces = 2131363506;
            
            public const int quantity = 2131362990;
            
            public const int qw_a = 2131362986;
            
            public const int qw_p = 2131362987;
            
            public const int rLoadDeleted = 2131363355;
            
            public const int rLoadNoSelected = 2131363337;
            
            public const int rLoadSelected = 2131363346;
            
            public const int rainLoads = 2131363322;
            
            public const int rankine = 2131362043;
            
            public const int rankineAun = 2131362276;
            
            public const int rankineFailed = 2131362274;
            
            public const int rankineTheoryError = 2131362991;
            
            public const int rankineYes = 2131362275;

            public const int rateUs = 2131362992;
            
            public const int ratio = 2131363466;
            
            public const int miderixEngineering = 2131362993;
            
            public const int miderixShop = 2131362020;
            
            public const int rebarArea = 2131362356;

            public const int rebarSpacing = 2131362357;
            
            public const int rebars = 2131363002;
            
            public const int recoverAccount = 2131362997;

            public const int recoveryAccount = 2131363514;
            
            public const int recoveryText = 2131362998;
            
            public const int references = 2131363001;
            
            public const int referencesBC = 2131362999;
            
            public const int referencesRW = 2131363000;
            
            public const int referencias = 2131363517;
            
            public const int referenciasBC = 2131363515;
            
            public const int referenciasRW = 2131363516;

            public const int refresh = 2131363004;
            
            public const int registerFailed = 2131362269;
            
            public const int registerOk = 2131362268;
            
            public const int registeredAlready = 2131362015;
            
            public const int regresar = 2131362250;
            
            public const int reinforcement = 2131362994;
            
            public const int reinforcingBars = 2131362995;
            
            public const int report = 2131362996;
            
            public const int reportCreate = 2131362060;
            
            public const int reportCreateText = 2131362061;
            
            public const int reportDWG = 2131362057;
            
            public const int reportDWGAvailable = 2131362059;
            
            public const int reportDWGText = 2131362058;
            
            public const int reportIsNull = 2131362218;
            
            public const int reportSend = 2131362055;
            
            public const int reportSendText = 2131362056;
            
            public const int reportSettings = 2131362053;
            
            public const int reportSettingsText = 2131362054;
            
            public const int reportShare = 2131362062;
            
            public const int reportShareText = 2131362063;
            
            public const int reportVisualize = 2131362051;
            
            public const int reportVisualizeText = 2131362052;
            
            public const int report_Agg = 2131362191;
            
            public const int report_B2 = 2131362196;
            
            public const int report_B2L = 2131362204;
            
            public const int report_B2R = 2131362205;
            
            public const int report_B3 = 2131362197;
            
            public const int report_B4 = 2131362198;
            
            public const int report_B5 = 2131362199;
            
            public const int report_B6 = 2131362200;
            
            public const int report_Beta = 2131362168;
            
            public const int report_Bt = 2131362193;
            
            public const int report_CalculationsReport = 2131362064;
            
            public const int report_CohesionF = 2131362174;
            
            public const int report_CohesionR = 2131362173;
            
            public const int report_ConcreteCover = 2131362187;
            
            public const int report_Created = 2131362097;
            
            public const int report_DeltaF = 2131362177;
            
            public const int report_DeltaR = 2131362178;
            
            public const int report_Distance = 2131362075;
            
            public const int report_Ec = 2131362186;
            
            public const int report_Es = 2131362176;
            
            public const int report_Fc = 2131362184;
            
            public const int report_Figure = 2131362073;
            
            public const int report_FileExists = 2131362098;
            
            public const int report_FileExists1 = 2131362099;
            
            public const int report_FileNo = 2131362095;
            
            public const int report_FileNoExists = 2131362101;

            public const int report_FileOverwritten = 2131362100;
            
            public const int report_Force = 2131362074;
            
            public const int report_Fy = 2131362185;
            
            public const int report_GammaC = 2131362183;
            
            public const int report_GammaSF = 2131362171;
            
            public const int report_GammaSR = 2131362172;
            
            public const int report_GeotecnicalDesign = 2131362072;
            
            public const int report_Hk = 2131362201;
            
            public const int report_Hk1 = 2131362202;
            
            public const int report_Hk2 = 2131362203;
            
            public const int report_Ht = 2131362192;
            
            public const int report_Hts = 2131362169;
            
            public const int report_Htt = 2131362195;
            
            public const int report_L1 = 2131362086;
            
            public const int report_L2 = 2131362087;
            
            public const int report_L3 = 2131362088;
            
            public const int report_L4 = 2131362089;
            
            public const int report_L5 = 2131362090;
            
            public const int report_L6 = 2131362091;
            
            public const int report_L7 = 2131362092;
            
            public const int report_L8 = 2131362093;
            
            public const int report_L9 = 2131362094;
            
            public const int report_LF = 2131362190;
            
            public const int report_LoadFFR = 2131362208;
            
            public const int report_LoadP = 2131362207;
            
            public const int report_LoadS = 2131362206;
            
            public const int report_LoadsData = 2131362070;
            
            public const int report_Moment = 2131362076;
            
            public const int report_PhiC = 2131362189;
            
            public const int report_PhiF = 2131362167;
            
            public const int report_PhiR = 2131362166;
            
            public const int report_Poisson = 2131362179;
            
            public const int report_ProjectInfoError = 2131362102;
            
            public const int report_ProjectInformation = 2131362065;
            
            public const int report_ProjectVisualDisabled = 2131362104;
            
            public const int report_ProjectVisualEnabled = 2131362103;

            public const int report_ReinforcedConcreteData = 2131362069;
            
            public const int report_SF_B = 2131362182;
            
            public const int report_SF_O = 2131362181;
            
            public const int report_SF_S = 2131362180;
            
            public const int report_SameName = 2131362096;
            
            public const int report_SeismicAo = 2131362211;
            
            public const int report_SeismicData = 2131362071;
            
            public const int report_SeismicIo = 2131362210;
            
            public const int report_SeismicWall = 2131362212;
            
            public const int report_SeismicZone = 2131362209;
            
            public const int report_SigmaS = 2131362175;
            
            public const int report_SoilDataF = 2131362067;
            
            public const int report_SoilDataR = 2131362066;
            
            public const int report_Tita = 2131362194;
            
            public const int report_W1 = 2131362077;
            
            public const int report_W2 = 2131362078;
            
            public const int report_W3 = 2131362079;
            
            public const int report_W4 = 2131362080;
            
            public const int report_W5 = 2131362081;
            
            public const int report_W6 = 2131362082;
            
            public const int report_W7 = 2131362083;
            
            public const int report_W8 = 2131362084;
            
            public const int report_W9 = 2131362085;
            
            public const int report_WT = 2131362170;
            
            public const int report_WallData = 2131362068;
            
            public const int report_WallUL = 2131362188;
            
            public const int report_coulomb01 = 2131362133;
            
            public const int report_coulomb02 = 2131362134;
            
            public const int report_coulomb03 = 2131362135;

            public const int report_coulomb04 = 2131362136;
            
            public const int report_coulomb05 = 2131362137;
            
            public const int report_coulomb06 = 2131362138;
            
            public const int report_coulomb07 = 2131362139;
            
            public const int report_coulomb08 = 2131362140;
            
            public const int report_coulomb09 = 2131362141;
            
            public const int report_coulomb10 = 2131362142;
            
            public const int report_coulombHa = 2131362146;
            
            public const int report_coulombHp = 2131362143;
            
            public const int report_coulombKa = 2131362147;
            
            public const int report_coulombKp = 2131362144;
            
            public const int report_coulombPa = 2131362148;
            
            public const int report_coulombPp = 2131362145;
            
            public const int report_coulombTheory = 2131362131;
            
            public const int report_designPhilosophy = 2131362118;
            
            public const int report_geometricalAnalysis = 2131362129;
            
            public const int report_geometricalAnalysis_1 = 2131362130;
            
            public const int report_geotecnicalDesign = 2131362121;
            
            public const int report_projectCompany = 2131362120;
            
            public const int report_projectDate = 2131362119;
            
            public const int report_projectEngineer = 2131362117;
            
            public const int report_projectLocation = 2131362116;
            
            public const int report_projectName = 2131362115;
            
            public const int report_rankine01 = 2131362149;
            
            public const int report_rankine02 = 2131362150;
            
            public const int report_rankine03 = 2131362151;
            
            public const int report_rankine04 = 2131362152;
            
            public const int report_rankine05 = 2131362153;
            
            public const int report_rankine06 = 2131362154;
            
            public const int report_rankine07 = 2131362155;
            
            public const int report_rankine08 = 2131362156;
            
            public const int report_rankine09 = 2131362157;
            
            public const int report_rankine10 = 2131362158;
            
            public const int report_rankine11 = 2131362159;
            
            public const int report_rankineHa = 2131362163;
            
            public const int report_rankineHp = 2131362160;
            
            public const int report_rankineKa = 2131362164;

            public const int report_rankineKp = 2131362161;
            
            public const int report_rankinePa = 2131362165;
            
            public const int report_rankinePp = 2131362162;
            
            public const int report_rankineTheory = 2131362132;
            
            public const int report_seismicKae = 2131362122;
            
            public const int report_seismicKpe = 2131362124;
            
            public const int report_seismicPae = 2131362123;
            
            public const int report_seismicParameters = 2131362126;
            
            public const int report_seismicParameters1 = 2131362127;
            
            public const int report_seismicParameters2 = 2131362128;
            
            public const int report_seismicPpe = 2131362125;
            
            public const int resetPass = 2131362260;
            
            public const int resetPassFailed = 2131362259;
            
            public const int results = 2131363005;
            
            public const int retainingWall = 2131363006;
            
            public const int return_ = 2131363003;
            
            public const int roLong = 2131363008;
            
            public const int roMax = 2131363007;
            
            public const int roMin = 2131363010;
            
            public const int roReal1 = 2131363011;
            
            public const int roReal2 = 2131363012;
            
            public const int roReal3 = 2131363013;
            
            public const int roReal4 = 2131363014;
            
            public const int roReal5 = 2131363015;
            
            public const int roTransv = 2131363009;
            
            public const int ro_b1 = 2131363016;
            
            public const int ro_b2 = 2131363017;
            
            public const int ro_b3 = 2131363018;
            
            public const int ro_b4 = 2131363019;
            
            public const int ro_b5 = 2131363020;
            
            public const int ro_design1 = 2131363021;
            
            public const int ro_design2 = 2131363022;
            
            public const int ro_design3 = 2131363023;
            
            public const int ro_design4 = 2131363024;
            
            public const int ro_design5 = 2131363025;
            
            public const int s1 = 2131361810;
            
            public const int s2 = 2131361811;
            
            public const int s3 = 2131361812;
            
            public const int s4 = 2131361813;
            
            public const int s5 = 2131361814;
            
            public const int s6 = 2131361815;
            
            public const int s7 = 2131361816;
            
            public const int sLoadDeleted = 2131363356;
            
            public const int sLoadNoSelected = 2131363338;
            
            public const int sLoadSelected = 2131363347;
            
            public const int sXLoadDeleted = 2131363351;
            
            public const int sXLoadNoSelected = 2131363333;
            
            public const int sXLoadSelected = 2131363342;
            
            public const int sXLoads = 2131363318;
            
            public const int sYLoadDeleted = 2131363352;
            
            public const int sYLoadNoSelected = 2131363334;
            
            public const int sYLoadSelected = 2131363343;
            
            public const int sYLoads = 2131363319;
            
            public const int sand = 2131363056;
            
            public const int save = 2131363362;
            
            public const int saveData = 2131363510;
            
            public const int saveLocalMuchTime = 2131363485;
            
            public const int saveLocalProblems = 2131363486;
            
            public const int saveMuchTime = 2131363483;

            public const int saveProblems = 2131363484;
            
            public const int saved = 2131363311;
            
            public const int savedForces = 2131363312;
            
            public const int savingData = 2131362844;
            
            public const int savingLocalMuchTime = 2131362111;
            
            public const int savingLocalProblems = 2131362112;

            public const int savingMuchTime = 2131362109;

            public const int savingProblems = 2131362110;
            
            public const int search_menu_title = 2131361868;
            
            public const int secBearing = 2131363041;
            
            public const int secFactor = 2131363044;
            
            public const int secOverturning = 2131363040;
            
            public const int secPlaces = 2131363043;
            
            public const int secSlipping = 2131363039;
            
            public const int section = 2131363299;
            
            public const int section1 = 2131363046;
            
            public const int sectionAISC = 2131363252;
            
            public const int sectionCustom = 2131363254;
            
            public const int sectionEuro = 2131363253;
            
            public const int secureText = 2131363498;
            
            public const int seeDisclaimer = 2131362046;

            public const int seguir = 2131362527;
            
            public const int seismicCalculations1 = 2131363033;
            
            public const int seismicCalculations2 = 2131363034;

            public const int seismicIn = 2131363035;
            
            public const int seismicOut = 2131363036;
            
            public const int select = 2131363032;
            
            public const int selectAnchor = 2131363038;
            
            public const int selectBolt = 2131363275;

            public const int selectCarOrHouse = 2131362227;
            
            public const int selectDesignPhilosophy = 2131362226;
            
            public const int selectMat = 2131363273;
            
            public const int selectSec = 2131363274;
            
            public const int selectUnit = 2131363037;
            
            public const int selected_directory = 2131363257;
            
            public const int selfWeightCalculations = 2131363047;
            
            public const int send = 2131363045;
            
            public const int sendMessageEmpty = 2131363049;

            public const int sendSOS = 2131363048;
            
            public const int sendSubjectEmpty = 2131363050;
            
            public const int settings = 2131363051;
            
            public const int settlements = 2131363052;
            
            public const int sfpdfviewer_Textmarkupsbutton = 2131361918;
            
            public const int sfpdfviewer_annotationsbackbutton = 2131361917;
            
            public const int sfpdfviewer_annotationsbutton = 2131361916;
            
            public const int sfpdfviewer_arrowbackbutton = 2131361944;
            
            public const int sfpdfviewer_arrowbutton = 2131361931;
            
            public const int sfpdfviewer_bookmarkbackbutton = 2131361961;
            
            public const int sfpdfviewer_bookmarkbutton = 2131361960;

            public const int sfpdfviewer_bookmarkclosebutton = 2131361979;

            public const int sfpdfviewer_button_color_cyan = 2131361970;
            
            public const int sfpdfviewer_button_color_green = 2131361968;
            
            public const int sfpdfviewer_button_color_red = 2131361967;
            
            public const int sfpdfviewer_button_color_yellow = 2131361969;
            
            public const int sfpdfviewer_button_thicknessfive = 2131361975;
            
            public const int sfpdfviewer_button_thicknessnine = 2131361977;
            
            public const int sfpdfviewer_button_thicknessone = 2131361973;
            
            public const int sfpdfviewer_button_thicknessseven = 2131361976;
            
            public const int sfpdfviewer_button_thicknessthree = 2131361974;
            
            public const int sfpdfviewer_cancel = 2131361904;
            
            public const int sfpdfviewer_cancelsearchbutton = 2131361932;
            
            public const int sfpdfviewer_clearsearchbutton = 2131361933;
            
            public const int sfpdfviewer_colorbutton = 2131361937;
            
            public const int sfpdfviewer_continousModeIcon = 2131361980;
            
            public const int sfpdfviewer_copy = 2131361896;

            public const int sfpdfviewer_deletebutton = 2131361948;
            
            public const int sfpdfviewer_editbutton = 2131361949;
            
            public const int sfpdfviewer_ellipsebackbutton = 2131361942;
            
            public const int sfpdfviewer_ellipsebutton = 2131361929;
            
            public const int sfpdfviewer_error = 2131361911;
            
            public const int sfpdfviewer_fontsizebutton = 2131361978;
            
            public const int sfpdfviewer_freeTextbutton = 2131361921;
            
            public const int sfpdfviewer_freeeditplaceholdertext = 2131361966;

            public const int sfpdfviewer_freetext_cancelbutton = 2131361951;
            
            public const int sfpdfviewer_freetext_donebutton = 2131361952;
            
            public const int sfpdfviewer_freetextbackbutton = 2131361945;
            
            public const int sfpdfviewer_highlight = 2131361897;
            
            public const int sfpdfviewer_highlighttextbackbutton = 2131361938;
            
            public const int sfpdfviewer_highlighttextbutton = 2131361924;
            
            public const int sfpdfviewer_hyperlink_cancel = 2131361903;
            
            public const int sfpdfviewer_hyperlink_message = 2131361901;
            
            public const int sfpdfviewer_hyperlink_open = 2131361902;
            
            public const int sfpdfviewer_hyperlink_title = 2131361900;
            
            public const int sfpdfviewer_ink_redobutton = 2131361963;
            
            public const int sfpdfviewer_ink_savebutton = 2131361964;
            
            public const int sfpdfviewer_ink_undobutton = 2131361962;
            
            public const int sfpdfviewer_inkbackbutton = 2131361946;
            
            public const int sfpdfviewer_inkbutton = 2131361920;
            
            public const int sfpdfviewer_invalid_page_message = 2131361912;
            
            public const int sfpdfviewer_linebackbutton = 2131361943;
            
            public const int sfpdfviewer_linebutton = 2131361930;
            
            public const int sfpdfviewer_moreoptions_printbutton = 2131361956;
            
            public const int sfpdfviewer_moreoptions_redobutton = 2131361954;
            
            public const int sfpdfviewer_moreoptions_savebutton = 2131361955;
            
            public const int sfpdfviewer_moreoptions_undobutton = 2131361953;
            
            public const int sfpdfviewer_moreoptionsbutton = 2131361958;
            
            public const int sfpdfviewer_nextlevelbookmarkbutton = 2131361971;
            
            public const int sfpdfviewer_of = 2131361913;
            
            public const int sfpdfviewer_ok = 2131361905;
            
            public const int sfpdfviewer_opacitybutton = 2131361947;
            
            public const int sfpdfviewer_pagenavigation_title = 2131361909;
            
            public const int sfpdfviewer_passworddialogpassworddialogedittexthint = 2131361984;
            
            public const int sfpdfviewer_passworddialogviewcancelbutton = 2131361987;
            
            public const int sfpdfviewer_passworddialogviewcontent = 2131361983;
            
            public const int sfpdfviewer_passworddialogviewerrorcontent = 2131361985;
            
            public const int sfpdfviewer_passworddialogviewokbutton = 2131361986;
            
            public const int sfpdfviewer_passworddialogviewtitle = 2131361982;
            
            public const int sfpdfviewer_previouslevebookmarkbutton = 2131361972;
            
            public const int sfpdfviewer_printAlertDialogMessage = 2131361989;
            
            public const int sfpdfviewer_printAlertDialogOkButton = 2131361990;
            
            public const int sfpdfviewer_printAlertDialogTitle = 2131361988;
            
            public const int sfpdfviewer_rectanglebackbutton = 2131361941;
            
            public const int sfpdfviewer_rectanglebutton = 2131361928;
            
            public const int sfpdfviewer_searchbarplaceholdertext = 2131361965;
            
            public const int sfpdfviewer_searchbutton = 2131361957;
            
            public const int sfpdfviewer_searchnextbutton = 2131361935;
            
            public const int sfpdfviewer_searchpreviousbutton = 2131361934;
            
            public const int sfpdfviewer_shapesbackbutton = 2131361927;
            
            public const int sfpdfviewer_shapesbutton = 2131361919;
            
            public const int sfpdfviewer_signaturebutton = 2131361922;
            
            public const int sfpdfviewer_signaturepad_clear = 2131361907;
            
            public const int sfpdfviewer_signaturepad_done = 2131361906;
            
            public const int sfpdfviewer_signaturepad_title = 2131361908;
            
            public const int sfpdfviewer_singlePageModeIcon = 2131361981;
            
            public const int sfpdfviewer_strikethrough = 2131361899;
            
            public const int sfpdfviewer_strikethroughtextbackbutton = 2131361940;
            
            public const int sfpdfviewer_strikethroughtextbutton = 2131361926;
            
            public const int sfpdfviewer_submit = 2131361910;
            
            public const int sfpdfviewer_textbackbutton = 2131361950;
            
            public const int sfpdfviewer_textmarkupsbackbutton = 2131361923;
            
            public const int sfpdfviewer_thicknessbutton = 2131361936;
            
            public const int sfpdfviewer_underline = 2131361898;
            
            public const int sfpdfviewer_underlinetextbackbutton = 2131361939;
            
            public const int sfpdfviewer_underlinetextbutton = 2131361925;
            
            public const int sfpdfviewer_viewmodebutton = 2131361959;
            
            public const int shareUs = 2131363031;
            
            public const int shearCheckFailed = 2131363059;
            
            public const int shearCheckOk = 2131363058;

            public const int shearKey = 2131363060;
            
            public const int shearKeySection5 = 2131363061;
            
            public const int shearKeyText = 2131362256;
            
            public const int shearRupture = 2131363480;
            
            public const int shearYielding = 2131363479;
            
            public const int shopCloud = 2131362023;
            
            public const int shopCloud1 = 2131362024;
            
            public const int shopNoAds = 2131362021;
            
            public const int shopNoAds1 = 2131362022;
            
            public const int shopPro = 2131362027;
            
            public const int shopPro1 = 2131362028;
            
            public const int shopReport = 2131362025;
            
            public const int shopReport1 = 2131362026;
            
            public const int showMiderixIntro = 2131363063;
            
            public const int showMiderixIntroHelp = 2131363064;
            
            public const int shrinkedElements = 2131363062;
            
            public const int sigma1 = 2131363068;
            
            public const int sigma2 = 2131363069;
            
            public const int sigma3 = 2131363070;
            
            public const int sigma4 = 2131363071;
            
            public const int sigmaMax = 2131363072;
            
            public const int sigmaMin = 2131363073;
            
            public const int sigmaS = 2131363066;
            
            public const int sigmaSDef = 2131363067;
            
            public const int sigmaVertical = 2131363074;
            
            public const int silt = 2131363057;
            
            public const int simpleEndplateBolted = 2131363404;
            
            public const int simpleFlangePlatedBolted = 2131363412;
            
            public const int simpleFlangePlatedWelded = 2131363411;
            
            public const int single = 2131363065;
            
            public const int smartHelp = 2131362252;
            
            public const int smartSelection = 2131363361;
            
            public const int snowLoads = 2131363323;
            
            public const int socialFacebook = 2131363079;
            
            public const int socialInstagram = 2131363080;
            
            public const int socialTwitter = 2131363081;
            
            public const int soil = 2131363082;
            
            public const int soilBackfill = 2131362228;
            
            public const int soilDense = 2131363085;
            
            public const int soilDescription = 2131363083;
            
            public const int soilFoundation = 2131362229;
            
            public const int soilHard = 2131363088;
            
            public const int soilInfo = 2131363084;
            
            public const int soilMediumDense = 2131363086;
            
            public const int soilOtherCoditions = 2131362230;
            
            public const int soilOverFoundation = 2131363042;
            
            public const int soilSecurityFactors = 2131362231;
            
            public const int soilSoft = 2131363087;

            public const int soilStrength = 2131363089;
            
            public const int someinfoBad = 2131362263;
            
            public const int sos = 2131363090;
            
            public const int sosContact = 2131363091;

            public const int sosMessage = 2131363092;
            
            public const int sound = 2131363093;
            
            public const int soundArriving = 2131363094;
            
            public const int soundNew = 2131363095;
            
            public const int specPlaces = 2131363096;
            
            public const int square = 2131363457;
            
            public const int stabilityControl = 2131363097;
            
            public const int startHook = 2131362787;
            
            public const int status_bar_notification_info_overflow = 2131361894;
            
            public const int steelArea = 2131363099;
            
            public const int steelFy_ = 2131363100;
            
            public const int steelMaterial = 2131363249;
            
            public const int stem = 2131363098;
            
            public const int stemSection1 = 2131363102;
            
            public const int strengthRductionFactor = 2131363101;
            
            public const int strip = 2131363104;
            
            public const int structuralAnalysis = 2131363105;
            
            public const int structuralDesign = 2131363106;
            
            public const int structuralParameters = 2131363107;
            
            public const int subject = 2131363109;
            
            public const int submit = 2131363108;
            
            public const int success_message = 2131362305;
            
            public const int successfullySent = 2131363110;

            public const int supportHoles = 2131363429;
            
            public const int sureResetCoord = 2131363111;
            
            public const int sureToExit = 2131363112;
            
            public const int symbols = 2131363113;
            
            public const int t1 = 2131363114;
            
            public const int t2 = 2131363115;
            
            public const int t3 = 2131363116;
            
            public const int t4 = 2131363117;
            
            public const int t5 = 2131363118;
            
            public const int teeBoltedCleat = 2131363405;
            
            public const int teeWeldedCleat = 2131363408;
            
            public const int tensionCapacityDuePryingAction = 2131363475;
            
            public const int termsOfService = 2131362045;
            
            public const int terremoto = 2131363505;
            
            public const int terzaghi = 2131363119;
            
            public const int terzaghiOnly = 2131363120;
            
            public const int textAgreement = 2131362257;
            
            public const int textBAD = 2131363399;
            
            public const int textDBA = 2131363385;
            
            public const int textDWA = 2131363388;
            
            public const int textFEB = 2131363383;
            
            public const int textFEW = 2131363386;
            
            public const int textFPB = 2131363391;
            
            public const int textFPF = 2131363392;
            
            public const int textFPW = 2131363390;
            
            public const int textMAB = 2131363389;
            
            public const int textMEB = 2131363393;
            
            public const int textMED = 2131363395;
            
            public const int textMEU = 2131363394;
            
            public const int textPBP = 2131363398;
            
            public const int textSAD = 2131363396;
            
            public const int textSEP = 2131363382;
            
            public const int textSureRegister = 2131362050;
            
            public const int textTBC = 2131363384;
            
            public const int textTWC = 2131363387;
            
            public const int textWAD = 2131363397;
            
            public const int text_accounts = 2131362277;
            
            public const int text_forgot_password = 2131362290;
            
            public const int text_goToLogin = 2131362292;
            
            public const int text_hello = 2131362310;
            
            public const int text_login = 2131362297;
            
            public const int text_notAMemberregister = 2131362299;

            public const int text_not_member = 2131362306;
            
            public const int text_or = 2131362298;
            
            public const int text_recoverPassword = 2131362291;
            
            public const int text_register = 2131362300;
            
            public const int text_title = 2131362311;
            
            public const int text_verify = 2131362295;
            
            public const int thanx4Contact = 2131363121;

            public const int thickness = 2131363418;
            
            public const int time = 2131363127;
            
            public const int toe = 2131363122;
            
            public const int toeSection3 = 2131363123;
            
            public const int ton_ft2 = 2131363124;
            
            public const int ton_in2 = 2131363125;
            
            public const int torr = 2131363126;
            
            public const int transversal = 2131363131;
            
            public const int tructuralAnalysis = 2131363521;
            
            public const int tructuralDesign = 2131363522;
            
            public const int tructuralParameters = 2131363523;
            
            public const int tryAgain = 2131363129;
            
            public const int tryAgainShort = 2131363130;
            
            public const int type = 2131363438;
            
            public const int understood = 2131363132;
            
            public const int unitCustom = 2131363155;
            
            public const int unitImperial = 2131363154;
            
            public const int unitPrice = 2131363150;
            
            public const int unitSI = 2131363149;
            
            public const int unitSelected_F = 2131363136;
            
            public const int unitSelected_L = 2131363133;
            
            public const int unitSelected_P = 2131363134;
            
            public const int unitSelected_UW = 2131363135;
            
            public const int unitSystem = 2131363143;
            
            public const int unitSystemError = 2131363144;
            
            public const int unitSystemMetric = 2131363148;
            
            public const int unitSystemSI = 2131363146;

            public const int unitSystemUS = 2131363147;
            
            public const int unitWeight = 2131363137;
            
            public const int unitWeightC = 2131363140;
            
            public const int unitWeightC_ = 2131363141;
            
            public const int unitWeightF = 2131363138;
            
            public const int unitWeightR = 2131363139;
            
            public const int unitsMSelected = 2131363153;
            
            public const int unitsSISelected = 2131363152;
            
            public const int unitsUSSelected = 2131363151;
            
            public const int unsavedDataLost = 2131363262;
            
            public const int update = 2131363364;
            
            public const int userCredText = 2131363156;

            public const int userCredentials = 2131363157;
            
            public const int userVerification = 2131363158;
            
            public const int version = 2131362030;
            
            public const int versionWarning = 2131362031;

            public const int vertical = 2131363447;
            
            public const int verticalLoad = 2131363160;
            
            public const int verticalLoads = 2131363223;
            
            public const int verticalStress = 2131362114;
            
            public const int veryClose = 2131363159;
            
            public const int vesic = 2131363161;
            
            public const int visitAppPage = 2131363163;
            
            public const int visitOurAppPage = 2131363164;
            
            public const int visitOurWebPage = 2131363165;
            
            public const int visitWebPage = 2131363166;
            
            public const int visualizeDosD = 2131363162;

            public const int w1 = 2131363186;
            
            public const int w2 = 2131363187;
            
            public const int w3 = 2131363188;
            
            public const int w4 = 2131363189;
            
            public const int w5 = 2131363190;
            
            public const int w6 = 2131363191;
            
            public const int w7 = 2131363192;
            
            public const int w8 = 2131363193;
            
            public const int w9 = 2131363194;
            
            public const int wN = 2131363195;
            
            public const int wXLoadDeleted = 2131363353;
            
            public const int wXLoadNoSelected = 2131363335;
            
            public const int wXLoadSelected = 2131363344;
            
            public const int wXLoads = 2131363320;
            
            public const int wYLoadDeleted = 2131363354;
            
            public const int wYLoadNoSelected = 2131363336;
            
            public const int wYLoadSelected = 2131363345;
            
            public const int wYLoads = 2131363321;
            
            public const int wallConstructionMethod = 2131362215;
            
            public const int wallData = 2131363208;
            
            public const int wallDisplacement1 = 2131362238;
            
            public const int wallDisplacement2 = 2131362239;
            
            public const int wallDisplacement3 = 2131362240;
            
            public const int wallDisplacement4 = 2131362241;
            
            public const int wallDisplacement5 = 2131362242;
            
            public const int wallDisplacement6 = 2131362243;
            
            public const int wallDisplacementFactor = 2131362237;
            
            public const int wallDisplacementFactor1Text = 2131362235;
            
            public const int wallDisplacementFactorText = 2131362236;
            
            public const int wallJoint = 2131363209;
            
            public const int wallJointSection4 = 2131363210;
            
            public const int wallLength = 2131363207;
            
            public const int wallLength_ = 2131363206;
            
            public const int wall_MSE = 2131362019;
            
            public const int wall_cantilever = 2131362017;
            
            public const int wall_gabion = 2131362018;
            
            public const int warning = 2131363216;
            
            public const int waterTable = 2131363215;
            
            public const int whatsNew = 2131363217;
            
            public const int width = 2131363211;
            
            public const int widthHorizontal = 2131363214;
            
            public const int widthVertical = 2131363213;
            
            public const int width_b = 2131363212;
            
            public const int writeHere = 2131362278;
            
            public const int wrongPassword = 2131363218;
            
            public const int yes = 2131363286;

            public const int yesImSure = 2131363222;
            
            public const int yesSr = 2131363219;
            
            public const int yesSure = 2131363221;
            
            public const int yieldStrengthSteel = 2131363103;
        }

    }
}
#pragma warning restore 1591
