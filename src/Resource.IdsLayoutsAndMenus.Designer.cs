#pragma warning disable 1591

namespace LorreNo {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id() {
			}
			
		}
		
		public partial class Integer {
			
			public const int abc_config_activityDefaultDur = 2131296261;
			
			public const int abc_config_activityShortDur = 2131296262;
			
			public const int app_bar_elevation_anim_duration = 2131296266;
			
			public const int bottom_sheet_slide_duration = 2131296267;
			
			public const int cancel_button_image_alpha = 2131296263;
			
			public const int config_tooltipAnimTime = 2131296264;
			
			public const int design_snackbar_text_max_lines = 2131296265;
			
			public const int design_tab_indicator_anim_duration_ms = 2131296268;
			
			public const int google_play_services_version = 2131296256;
			
			public const int hide_password_duration = 2131296269;
			
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131296257;
			
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131296258;
			
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131296259;
			
			public const int mr_update_routes_delay_ms = 2131296260;
			
			public const int mtrl_btn_anim_delay_ms = 2131296270;
			
			public const int mtrl_btn_anim_duration_ms = 2131296271;
			
			public const int mtrl_chip_anim_duration = 2131296272;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296273;
			
			public const int show_password_duration = 2131296274;
			
			public const int status_bar_notification_info_maxnum = 2131296275;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			public const int mr_fast_out_slow_in = 2131165184;
			
			public const int mr_linear_out_slow_in = 2131165185;
			
			public const int mtrl_fast_out_linear_in = 2131165186;
			
			public const int mtrl_fast_out_slow_in = 2131165187;
			
			public const int mtrl_linear = 2131165188;
			
			public const int mtrl_linear_out_slow_in = 2131165189;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			public const int abc_action_bar_title_item = 2130968576;
			
			public const int abc_action_bar_up_container = 2130968577;
			
			public const int abc_action_menu_item_layout = 2130968578;
			
			public const int abc_action_menu_layout = 2130968579;
			
			public const int abc_action_mode_bar = 2130968580;
			
			public const int abc_action_mode_close_item_material = 2130968581;
			
			public const int abc_activity_chooser_view = 2130968582;
			
			public const int abc_activity_chooser_view_list_item = 2130968583;
			
			public const int abc_alert_dialog_button_bar_material = 2130968584;
			
			public const int abc_alert_dialog_material = 2130968585;
			
			public const int abc_alert_dialog_title_material = 2130968586;
			
			public const int abc_cascading_menu_item_layout = 2130968587;
			
			public const int abc_dialog_title_material = 2130968588;
			
			public const int abc_expanded_menu_layout = 2130968589;
			
			public const int abc_list_menu_item_checkbox = 2130968590;
			
			public const int abc_list_menu_item_icon = 2130968591;
			
			public const int abc_list_menu_item_layout = 2130968592;
			
			public const int abc_list_menu_item_radio = 2130968593;
			
			public const int abc_popup_menu_header_item_layout = 2130968594;
			
			public const int abc_popup_menu_item_layout = 2130968595;
			
			public const int abc_screen_content_include = 2130968596;
			
			public const int abc_screen_simple = 2130968597;
			
			public const int abc_screen_simple_overlay_action_mode = 2130968598;
			
			public const int abc_screen_toolbar = 2130968599;
			
			public const int abc_search_dropdown_item_icons_2line = 2130968600;
			
			public const int abc_search_view = 2130968601;
			
			public const int abc_select_dialog_material = 2130968602;
			
			public const int abc_tooltip = 2130968603;
			
			public const int AboutLayout = 2130968604;
			
			public const int activity_main = 2130968605;
			
			public const int activity_main_geo05 = 2130968606;
			
			public const int Agreement = 2130968607;
			
			public const int annotationlayout = 2130968608;
			
			public const int app_bar_main = 2130968609;
			
			public const int app_bar_main_geo05 = 2130968610;
			
			public const int BarSetLayout = 2130968611;
			
			public const int BarSizesLayout = 2130968612;
			
			public const int bookmarkListRow = 2130968613;
			
			public const int bookmarkToolbar = 2130968614;
			
			public const int bottomhomelayout = 2130968615;
			
			public const int BottomTabLayout = 2130968616;
			
			public const int browser_actions_context_menu_page = 2130968617;
			
			public const int browser_actions_context_menu_row = 2130968618;
			
			public const int colorpickerlayout = 2130968619;
			
			public const int colorwidthselectorlayout = 2130968620;
			
			public const int content_main = 2130968621;
			
			public const int content_main_geo05 = 2130968622;
			
			public const int design_bottom_navigation_item = 2130968623;
			
			public const int design_bottom_sheet_dialog = 2130968624;
			
			public const int design_layout_snackbar = 2130968625;
			
			public const int design_layout_snackbar_include = 2130968626;
			
			public const int design_layout_tab_icon = 2130968627;
			
			public const int design_layout_tab_text = 2130968628;
			
			public const int design_menu_item_action_area = 2130968629;
			
			public const int design_navigation_item = 2130968630;
			
			public const int design_navigation_item_header = 2130968631;
			
			public const int design_navigation_item_separator = 2130968632;
			
			public const int design_navigation_item_subheader = 2130968633;
			
			public const int design_navigation_menu = 2130968634;
			
			public const int design_navigation_menu_item = 2130968635;
			
			public const int design_text_input_password_icon = 2130968636;
			
			public const int DesignTheory = 2130968637;
			
			public const int dialogListViewRow = 2130968638;
			
			public const int DisclaimerLayout = 2130968639;
			
			public const int editannotationlayout = 2130968640;
			
			public const int ExitAllLayout = 2130968641;
			
			public const int ExitMenuGeoTypeLayout = 2130968642;
			
			public const int FlyoutContent = 2130968643;
			
			public const int ForgotPasswordLayout = 2130968644;
			
			public const int formfieldButtonLayout = 2130968645;
			
			public const int FormulaLayout = 2130968646;
			
			public const int Geo05Frg00Layout = 2130968647;
			
			public const int Geo05Frg02Layout = 2130968648;
			
			public const int Geo05Frg0301Layout = 2130968649;
			
			public const int Geo05Frg04Layout = 2130968650;
			
			public const int Geo05Frg05Layout = 2130968651;
			
			public const int Geo05Frg06Layout = 2130968652;
			
			public const int Geo05Frg08Layout = 2130968653;
			
			public const int Geo05Frg12Layout = 2130968654;
			
			public const int HelpEquationsLayout = 2130968655;
			
			public const int HelpLayout = 2130968656;
			
			public const int LanguageChangeDialog = 2130968657;
			
			public const int listViewRow = 2130968658;
			
			public const int LoginLayout = 2130968659;
			
			public const int MessagingLayout = 2130968660;
			
			public const int moreoptionslayout = 2130968661;
			
			public const int mr_cast_dialog = 2130968662;
			
			public const int mr_cast_group_item = 2130968663;
			
			public const int mr_cast_group_volume_item = 2130968664;
			
			public const int mr_cast_media_metadata = 2130968665;
			
			public const int mr_cast_route_item = 2130968666;
			
			public const int mr_chooser_dialog = 2130968667;
			
			public const int mr_chooser_list_item = 2130968668;
			
			public const int mr_controller_material_dialog_b = 2130968669;
			
			public const int mr_controller_volume_item = 2130968670;
			
			public const int mr_dialog_header_item = 2130968671;
			
			public const int mr_picker_dialog = 2130968672;
			
			public const int mr_picker_route_item = 2130968673;
			
			public const int mr_playback_control = 2130968674;
			
			public const int mr_volume_control = 2130968675;
			
			public const int mtrl_layout_snackbar = 2130968676;
			
			public const int mtrl_layout_snackbar_include = 2130968677;
			
			public const int nav_header_main = 2130968678;
			
			public const int nav_header_main_geo05 = 2130968679;
			
			public const int notification_action = 2130968680;
			
			public const int notification_action_tombstone = 2130968681;
			
			public const int notification_media_action = 2130968682;
			
			public const int notification_media_cancel_action = 2130968683;
			
			public const int notification_template_big_media = 2130968684;
			
			public const int notification_template_big_media_custom = 2130968685;
			
			public const int notification_template_big_media_narrow = 2130968686;
			
			public const int notification_template_big_media_narrow_custom = 2130968687;
			
			public const int notification_template_custom_big = 2130968688;
			
			public const int notification_template_icon_group = 2130968689;
			
			public const int notification_template_lines_media = 2130968690;
			
			public const int notification_template_media = 2130968691;
			
			public const int notification_template_media_custom = 2130968692;
			
			public const int notification_template_part_chronometer = 2130968693;
			
			public const int notification_template_part_time = 2130968694;
			
			public const int opacitylayout = 2130968695;
			
			public const int OtherAppsVisitLayout = 2130968696;
			
			public const int PasswordAlertDialog = 2130968697;
			
			public const int PDF_RW = 2130968698;
			
			public const int PDFViewer = 2130968699;
			
			public const int ProjectLayout = 2130968700;
			
			public const int QuantitiesLayout = 2130968701;
			
			public const int QuantitiesMaterialsLayout = 2130968702;
			
			public const int ReferencesLayout = 2130968703;
			
			public const int RegisterLayout = 2130968704;
			
			public const int ReportPDFLayout = 2130968705;
			
			public const int RootLayout = 2130968706;
			
			public const int SaveLoadLayout = 2130968707;
			
			public const int SaveLoadLayout_ = 2130968708;
			
			public const int searchtoolbar = 2130968709;
			
			public const int select_dialog_item_material = 2130968710;
			
			public const int select_dialog_multichoice_material = 2130968711;
			
			public const int select_dialog_singlechoice_material = 2130968712;
			
			public const int SendEmailLayout = 2130968713;
			
			public const int SettingsMainLayout = 2130968714;
			
			public const int SettingsUnitPrice = 2130968715;
			
			public const int shapeannotationlayout = 2130968716;
			
			public const int ShellContent = 2130968717;
			
			public const int ShopLayout = 2130968718;
			
			public const int signaturepadlayout = 2130968719;
			
			public const int SpinnerTextSize = 2130968720;
			
			public const int Splash1 = 2130968721;
			
			public const int Splash2 = 2130968722;
			
			public const int support_simple_spinner_dropdown_item = 2130968723;
			
			public const int textmarkuplayout = 2130968724;
			
			public const int thicklines = 2130968725;
			
			public const int toptoolbar = 2130968726;
			
			public const int undoredosave = 2130968727;
			
			public const int UnitsSystemLayout = 2130968728;
			
			public const int viewmodeoptionslayout = 2130968729;
			
			public const int WebVisitLayout = 2130968730;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout() {
			}
		}
		
		public partial class Menu {
			
			public const int activity_main_drawer = 2131820544;
			
			public const int activity_main_drawer_geo05 = 2131820545;
			
			public const int menu_main = 2131820546;
			
			public const int menu_main_geo05 = 2131820547;
			
			public const int menu_main_WallD = 2131820548;
			
			public const int navigation = 2131820549;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			public const int ic_launcher = 2130903040;
			
			public const int ic_launcher_round = 2130903041;
			
			public const int launcher = 2130903042;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Mipmap() {
			}
		}
	}
}
#pragma warning restore 1591
