#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("trackingBaja1000.Resource", IsApplication=true)]

namespace trackingBaja1000 {
	
	
	/// <summary>
	///  Clase de recursos diseñador, que proporciona acceso a los identificadores de recursos codificados.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::SolteVel.Resource.String.library_name = global::trackingBaja1000.Resource.String.library_name;
		}

		public partial class Animation {
			
			public const int marker_anim = 2130968576;
			
			static Animation() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Attribute {
			
			public const int ambientEnabled = 2130771984;
			
			public const int buttonSize = 2130771988;
			
			public const int cameraBearing = 2130771969;
			
			public const int cameraTargetLat = 2130771970;
			
			public const int cameraTargetLng = 2130771971;
			
			public const int cameraTilt = 2130771972;
			
			public const int cameraZoom = 2130771973;
			
			public const int circleCrop = 2130771987;
			
			public const int colorScheme = 2130771989;
			
			public const int imageAspectRatio = 2130771986;
			
			public const int imageAspectRatioAdjust = 2130771985;
			
			public const int liteMode = 2130771974;
			
			public const int mapType = 2130771968;
			
			public const int scopeUris = 2130771990;
			
			public const int uiCompass = 2130771975;
			
			public const int uiMapToolbar = 2130771983;
			
			public const int uiRotateGestures = 2130771976;
			
			public const int uiScrollGestures = 2130771977;
			
			public const int uiTiltGestures = 2130771978;
			
			public const int uiZoomControls = 2130771979;
			
			public const int uiZoomGestures = 2130771980;
			
			public const int useViewLifecycle = 2130771981;
			
			public const int zOrderOnTop = 2130771982;
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public partial class Color {
			
			public const int azul_pressed = 2131165204;
			
			public const int azul_search = 2131165203;
			
			public const int bar_blue = 2131165209;
			
			public const int bar_blue2 = 2131165208;
			
			public const int black = 2131165201;
			
			public const int blue_color_alpha = 2131165205;
			
			public const int button_blue = 2131165210;
			
			public const int button_blue_pressed = 2131165211;
			
			public const int common_action_bar_splitter = 2131165192;
			
			public const int common_google_signin_btn_text_dark = 2131165213;
			
			public const int common_google_signin_btn_text_dark_default = 2131165193;
			
			public const int common_google_signin_btn_text_dark_disabled = 2131165195;
			
			public const int common_google_signin_btn_text_dark_focused = 2131165196;
			
			public const int common_google_signin_btn_text_dark_pressed = 2131165194;
			
			public const int common_google_signin_btn_text_light = 2131165214;
			
			public const int common_google_signin_btn_text_light_default = 2131165197;
			
			public const int common_google_signin_btn_text_light_disabled = 2131165199;
			
			public const int common_google_signin_btn_text_light_focused = 2131165200;
			
			public const int common_google_signin_btn_text_light_pressed = 2131165198;
			
			public const int common_plus_signin_btn_text_dark = 2131165215;
			
			public const int common_plus_signin_btn_text_dark_default = 2131165184;
			
			public const int common_plus_signin_btn_text_dark_disabled = 2131165186;
			
			public const int common_plus_signin_btn_text_dark_focused = 2131165187;
			
			public const int common_plus_signin_btn_text_dark_pressed = 2131165185;
			
			public const int common_plus_signin_btn_text_light = 2131165216;
			
			public const int common_plus_signin_btn_text_light_default = 2131165188;
			
			public const int common_plus_signin_btn_text_light_disabled = 2131165190;
			
			public const int common_plus_signin_btn_text_light_focused = 2131165191;
			
			public const int common_plus_signin_btn_text_light_pressed = 2131165189;
			
			public const int green_color_alpha = 2131165207;
			
			public const int login_green = 2131165202;
			
			public const int route_line = 2131165206;
			
			public const int white_transparent = 2131165212;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			public const int logologin = 2131230721;
			
			public const int margin_buttons_login = 2131230722;
			
			public const int margin_search_box = 2131230723;
			
			public const int marginlogin = 2131230720;
			
			public const int menu_text_size = 2131230724;
			
			public const int row_height = 2131230725;
			
			public const int row_margin = 2131230726;
			
			static Dimension() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			public const int action_menu = 2130837504;
			
			public const int back = 2130837505;
			
			public const int back_arrow = 2130837506;
			
			public const int background = 2130837507;
			
			public const int baja1000 = 2130837508;
			
			public const int bg = 2130837509;
			
			public const int zalsanix_logo = 2130837510;
			
			public const int button_login = 2130837511;
			
			public const int checked_checkbox = 2130837512;
			
			public const int common_full_open_on_phone = 2130837513;
			
			public const int common_google_signin_btn_icon_dark = 2130837514;
			
			public const int common_google_signin_btn_icon_dark_disabled = 2130837515;
			
			public const int common_google_signin_btn_icon_dark_focused = 2130837516;
			
			public const int common_google_signin_btn_icon_dark_normal = 2130837517;
			
			public const int common_google_signin_btn_icon_dark_pressed = 2130837518;
			
			public const int common_google_signin_btn_icon_light = 2130837519;
			
			public const int common_google_signin_btn_icon_light_disabled = 2130837520;
			
			public const int common_google_signin_btn_icon_light_focused = 2130837521;
			
			public const int common_google_signin_btn_icon_light_normal = 2130837522;
			
			public const int common_google_signin_btn_icon_light_pressed = 2130837523;
			
			public const int common_google_signin_btn_text_dark = 2130837524;
			
			public const int common_google_signin_btn_text_dark_disabled = 2130837525;
			
			public const int common_google_signin_btn_text_dark_focused = 2130837526;
			
			public const int common_google_signin_btn_text_dark_normal = 2130837527;
			
			public const int common_google_signin_btn_text_dark_pressed = 2130837528;
			
			public const int common_google_signin_btn_text_light = 2130837529;
			
			public const int common_google_signin_btn_text_light_disabled = 2130837530;
			
			public const int common_google_signin_btn_text_light_focused = 2130837531;
			
			public const int common_google_signin_btn_text_light_normal = 2130837532;
			
			public const int common_google_signin_btn_text_light_pressed = 2130837533;
			
			public const int common_ic_googleplayservices = 2130837534;
			
			public const int common_plus_signin_btn_icon_dark = 2130837535;
			
			public const int common_plus_signin_btn_icon_dark_disabled = 2130837536;
			
			public const int common_plus_signin_btn_icon_dark_focused = 2130837537;
			
			public const int common_plus_signin_btn_icon_dark_normal = 2130837538;
			
			public const int common_plus_signin_btn_icon_dark_pressed = 2130837539;
			
			public const int common_plus_signin_btn_icon_light = 2130837540;
			
			public const int common_plus_signin_btn_icon_light_disabled = 2130837541;
			
			public const int common_plus_signin_btn_icon_light_focused = 2130837542;
			
			public const int common_plus_signin_btn_icon_light_normal = 2130837543;
			
			public const int common_plus_signin_btn_icon_light_pressed = 2130837544;
			
			public const int common_plus_signin_btn_text_dark = 2130837545;
			
			public const int common_plus_signin_btn_text_dark_disabled = 2130837546;
			
			public const int common_plus_signin_btn_text_dark_focused = 2130837547;
			
			public const int common_plus_signin_btn_text_dark_normal = 2130837548;
			
			public const int common_plus_signin_btn_text_dark_pressed = 2130837549;
			
			public const int common_plus_signin_btn_text_light = 2130837550;
			
			public const int common_plus_signin_btn_text_light_disabled = 2130837551;
			
			public const int common_plus_signin_btn_text_light_focused = 2130837552;
			
			public const int common_plus_signin_btn_text_light_normal = 2130837553;
			
			public const int common_plus_signin_btn_text_light_pressed = 2130837554;
			
			public const int Icon = 2130837555;
			
			public const int locacion = 2130837556;
			
			public const int logo = 2130837557;
			
			public const int logo_toyo = 2130837558;
			
			public const int logo_qualano_21 = 2130837559;
			
			public const int logo_torvinor = 2130837560;
			
			public const int logobnx = 2130837561;
			
			public const int Marker40_00000 = 2130837562;
			
			public const int Marker_00000 = 2130837563;
			
			public const int Marker_00001 = 2130837564;
			
			public const int Marker_00002 = 2130837565;
			
			public const int Marker_00003 = 2130837566;
			
			public const int Marker_00004 = 2130837567;
			
			public const int Marker_00005 = 2130837568;
			
			public const int Marker_00006 = 2130837569;
			
			public const int Marker_00007 = 2130837570;
			
			public const int Marker_00008 = 2130837571;
			
			public const int Marker_00009 = 2130837572;
			
			public const int Marker_00010 = 2130837573;
			
			public const int Marker_00011 = 2130837574;
			
			public const int menu_label_icon = 2130837575;
			
			public const int menu_racemile_icon = 2130837576;
			
			public const int menu_satelleite_icon = 2130837577;
			
			public const int menu_speed_icon = 2130837578;
			
			public const int menu_terrain_icon = 2130837579;
			
			public const int menu_track_icon = 2130837580;
			
			public const int menu_twitter = 2130837581;
			
			public const int millas_10 = 2130837582;
			
			public const int millas_100 = 2130837583;
			
			public const int millas_1000 = 2130837584;
			
			public const int millas_1010 = 2130837585;
			
			public const int millas_1020 = 2130837586;
			
			public const int millas_1030 = 2130837587;
			
			public const int millas_1040 = 2130837588;
			
			public const int millas_1050 = 2130837589;
			
			public const int millas_1060 = 2130837590;
			
			public const int millas_1070 = 2130837591;
			
			public const int millas_1080 = 2130837592;
			
			public const int millas_1090 = 2130837593;
			
			public const int millas_110 = 2130837594;
			
			public const int millas_1100 = 2130837595;
			
			public const int millas_1110 = 2130837596;
			
			public const int millas_1120 = 2130837597;
			
			public const int millas_120 = 2130837598;
			
			public const int millas_130 = 2130837599;
			
			public const int millas_140 = 2130837600;
			
			public const int millas_150 = 2130837601;
			
			public const int millas_160 = 2130837602;
			
			public const int millas_170 = 2130837603;
			
			public const int millas_180 = 2130837604;
			
			public const int millas_190 = 2130837605;
			
			public const int millas_20 = 2130837606;
			
			public const int millas_200 = 2130837607;
			
			public const int millas_210 = 2130837608;
			
			public const int millas_220 = 2130837609;
			
			public const int millas_230 = 2130837610;
			
			public const int millas_240 = 2130837611;
			
			public const int millas_250 = 2130837612;
			
			public const int millas_260 = 2130837613;
			
			public const int millas_270 = 2130837614;
			
			public const int millas_280 = 2130837615;
			
			public const int millas_290 = 2130837616;
			
			public const int millas_30 = 2130837617;
			
			public const int millas_300 = 2130837618;
			
			public const int millas_310 = 2130837619;
			
			public const int millas_320 = 2130837620;
			
			public const int millas_330 = 2130837621;
			
			public const int millas_340 = 2130837622;
			
			public const int millas_350 = 2130837623;
			
			public const int millas_360 = 2130837624;
			
			public const int millas_370 = 2130837625;
			
			public const int millas_380 = 2130837626;
			
			public const int millas_390 = 2130837627;
			
			public const int millas_40 = 2130837628;
			
			public const int millas_400 = 2130837629;
			
			public const int millas_410 = 2130837630;
			
			public const int millas_420 = 2130837631;
			
			public const int millas_430 = 2130837632;
			
			public const int millas_440 = 2130837633;
			
			public const int millas_450 = 2130837634;
			
			public const int millas_460 = 2130837635;
			
			public const int millas_470 = 2130837636;
			
			public const int millas_480 = 2130837637;
			
			public const int millas_490 = 2130837638;
			
			public const int millas_50 = 2130837639;
			
			public const int millas_500 = 2130837640;
			
			public const int millas_510 = 2130837641;
			
			public const int millas_520 = 2130837642;
			
			public const int millas_530 = 2130837643;
			
			public const int millas_540 = 2130837644;
			
			public const int millas_550 = 2130837645;
			
			public const int millas_560 = 2130837646;
			
			public const int millas_570 = 2130837647;
			
			public const int millas_580 = 2130837648;
			
			public const int millas_590 = 2130837649;
			
			public const int millas_60 = 2130837650;
			
			public const int millas_600 = 2130837651;
			
			public const int millas_610 = 2130837652;
			
			public const int millas_620 = 2130837653;
			
			public const int millas_630 = 2130837654;
			
			public const int millas_640 = 2130837655;
			
			public const int millas_650 = 2130837656;
			
			public const int millas_660 = 2130837657;
			
			public const int millas_670 = 2130837658;
			
			public const int millas_680 = 2130837659;
			
			public const int millas_690 = 2130837660;
			
			public const int millas_70 = 2130837661;
			
			public const int millas_700 = 2130837662;
			
			public const int millas_710 = 2130837663;
			
			public const int millas_720 = 2130837664;
			
			public const int millas_730 = 2130837665;
			
			public const int millas_740 = 2130837666;
			
			public const int millas_750 = 2130837667;
			
			public const int millas_760 = 2130837668;
			
			public const int millas_770 = 2130837669;
			
			public const int millas_780 = 2130837670;
			
			public const int millas_790 = 2130837671;
			
			public const int millas_80 = 2130837672;
			
			public const int millas_800 = 2130837673;
			
			public const int millas_810 = 2130837674;
			
			public const int millas_820 = 2130837675;
			
			public const int millas_830 = 2130837676;
			
			public const int millas_840 = 2130837677;
			
			public const int millas_850 = 2130837678;
			
			public const int millas_860 = 2130837679;
			
			public const int millas_870 = 2130837680;
			
			public const int millas_880 = 2130837681;
			
			public const int millas_890 = 2130837682;
			
			public const int millas_90 = 2130837683;
			
			public const int millas_900 = 2130837684;
			
			public const int millas_910 = 2130837685;
			
			public const int millas_920 = 2130837686;
			
			public const int millas_930 = 2130837687;
			
			public const int millas_940 = 2130837688;
			
			public const int millas_950 = 2130837689;
			
			public const int millas_960 = 2130837690;
			
			public const int millas_970 = 2130837691;
			
			public const int millas_980 = 2130837692;
			
			public const int millas_990 = 2130837693;
			
			public const int millas_Start = 2130837694;
			
			public const int mine = 2130837704;
			
			public const int off = 2130837695;
			
			public const int on = 2130837696;
			
			public const int race_icon = 2130837697;
			
			public const int race_miles = 2130837698;
			
			public const int round_search = 2130837699;
			
			public const int roundedbutton = 2130837700;
			
			public const int roundedtext = 2130837701;
			
			public const int target = 2130837702;
			
			public const int text_cursor_setting = 2130837703;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public partial class Id {
			
			public const int FlyOutContainer = 2131361827;
			
			public const int FlyOutContent = 2131361805;
			
			public const int FlyOutMenu = 2131361828;
			
			public const int LogoCarrera = 2131361880;
			
			public const int MenuButton = 2131361809;
			
			public const int absolute_map = 2131361824;
			
			public const int adjust_height = 2131361797;
			
			public const int adjust_width = 2131361798;
			
			public const int auto = 2131361802;
			
			public const int baja1000logo = 2131361810;
			
			public const int buttom_center_position = 2131361826;
			
			public const int buttom_login = 2131361816;
			
			public const int centerPosition_img = 2131361879;
			
			public const int check_label = 2131361850;
			
			public const int check_label_off = 2131361851;
			
			public const int check_race_mile = 2131361837;
			
			public const int check_race_mile_off = 2131361838;
			
			public const int check_track = 2131361832;
			
			public const int check_track_off = 2131361833;
			
			public const int dark = 2131361803;
			
			public const int flyOutButtonContact = 2131361862;
			
			public const int flyOutContainer = 2131361861;
			
			public const int frameLayout1 = 2131361807;
			
			public const int header_layout = 2131361818;
			
			public const int hybrid = 2131361792;
			
			public const int icon_only = 2131361799;
			
			public const int imageView1 = 2131361821;
			
			public const int iv_logo = 2131361819;
			
			public const int label_icon = 2131361848;
			
			public const int labels_img1 = 2131361873;
			
			public const int labels_img2 = 2131361874;
			
			public const int labels_layout = 2131361872;
			
			public const int layout_label = 2131361847;
			
			public const int layout_login_main = 2131361813;
			
			public const int layout_map = 2131361822;
			
			public const int layout_race_miles = 2131361834;
			
			public const int layout_satellite = 2131361844;
			
			public const int layout_speed = 2131361852;
			
			public const int layout_terrain = 2131361840;
			
			public const int layout_track = 2131361829;
			
			public const int layout_twitter = 2131361856;
			
			public const int light = 2131361804;
			
			public const int linearLayout1 = 2131361808;
			
			public const int logo_galbetra = 2131361820;
			
			public const int map = 2131361863;
			
			public const int map_position = 2131361823;
			
			public const int myButton = 2131361817;
			
			public const int none = 2131361793;
			
			public const int normal = 2131361794;
			
			public const int password = 2131361815;
			
			public const int raceMiles_img1 = 2131361868;
			
			public const int raceMiles_img2 = 2131361869;
			
			public const int raceMiles_layout = 2131361867;
			
			public const int race_mile_icon = 2131361835;
			
			public const int race_miles = 2131361825;
			
			public const int relativeLayout1 = 2131361858;
			
			public const int satellite = 2131361795;
			
			public const int satellite_icon = 2131361845;
			
			public const int satellite_layout = 2131361871;
			
			public const int speed_icon = 2131361853;
			
			public const int speed_layout = 2131361875;
			
			public const int speed_txt1 = 2131361876;
			
			public const int speed_txt2 = 2131361877;
			
			public const int standard = 2131361800;
			
			public const int terrain = 2131361796;
			
			public const int terrain_icon = 2131361841;
			
			public const int terrain_layout = 2131361870;
			
			public const int textView1 = 2131361812;
			
			public const int track_icon = 2131361830;
			
			public const int track_img1 = 2131361865;
			
			public const int track_img2 = 2131361866;
			
			public const int track_layout = 2131361864;
			
			public const int tvback = 2131361859;
			
			public const int tvlabel = 2131361849;
			
			public const int tvrace_miles = 2131361836;
			
			public const int tvsatellite = 2131361846;
			
			public const int tvspeed = 2131361854;
			
			public const int tvspeed2 = 2131361855;
			
			public const int tvterrain = 2131361842;
			
			public const int tvtrack = 2131361831;
			
			public const int twitter_icon = 2131361857;
			
			public const int twitter_layout = 2131361878;
			
			public const int username = 2131361814;
			
			public const int view1 = 2131361806;
			
			public const int view2 = 2131361811;
			
			public const int view3 = 2131361839;
			
			public const int view4 = 2131361843;
			
			public const int webview = 2131361860;
			
			public const int wide = 2131361801;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			public const int google_play_services_version = 2131099648;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			public const int ContentLayout = 2130903040;
			
			public const int Login = 2130903041;
			
			public const int Main = 2130903042;
			
			public const int Map = 2130903043;
			
			public const int map_custom_dialog = 2130903044;
			
			public const int Menu = 2130903045;
			
			public const int MenuLayout = 2130903046;
			
			public const int TwitterWebVIew = 2130903047;
			
			public const int my_demo = 2130903048;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class String {
			
			public const int app_name = 2131034145;
			
			public const int auth_google_play_services_client_facebook_display_name = 2131034113;
			
			public const int auth_google_play_services_client_google_display_name = 2131034112;
			
			public const int common_google_play_services_api_unavailable_text = 2131034136;
			
			public const int common_google_play_services_enable_button = 2131034122;
			
			public const int common_google_play_services_enable_text = 2131034121;
			
			public const int common_google_play_services_enable_title = 2131034120;
			
			public const int common_google_play_services_install_button = 2131034119;
			
			public const int common_google_play_services_install_text_phone = 2131034117;
			
			public const int common_google_play_services_install_text_tablet = 2131034118;
			
			public const int common_google_play_services_install_title = 2131034116;
			
			public const int common_google_play_services_invalid_account_text = 2131034131;
			
			public const int common_google_play_services_invalid_account_title = 2131034130;
			
			public const int common_google_play_services_network_error_text = 2131034129;
			
			public const int common_google_play_services_network_error_title = 2131034128;
			
			public const int common_google_play_services_notification_ticker = 2131034115;
			
			public const int common_google_play_services_restricted_profile_text = 2131034140;
			
			public const int common_google_play_services_restricted_profile_title = 2131034139;
			
			public const int common_google_play_services_sign_in_failed_text = 2131034138;
			
			public const int common_google_play_services_sign_in_failed_title = 2131034137;
			
			public const int common_google_play_services_unknown_issue = 2131034114;
			
			public const int common_google_play_services_unsupported_text = 2131034133;
			
			public const int common_google_play_services_unsupported_title = 2131034132;
			
			public const int common_google_play_services_update_button = 2131034134;
			
			public const int common_google_play_services_update_text = 2131034124;
			
			public const int common_google_play_services_update_title = 2131034123;
			
			public const int common_google_play_services_updating_text = 2131034127;
			
			public const int common_google_play_services_updating_title = 2131034126;
			
			public const int common_google_play_services_wear_update_text = 2131034125;
			
			public const int common_open_on_phone = 2131034135;
			
			public const int common_signin_button_text = 2131034141;
			
			public const int common_signin_button_text_long = 2131034142;
			
			public const int hello = 2131034144;
			
			public const int library_name = 2131034143;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public partial class Style {
			
			public const int AppTheme = 2131296258;
			
			public const int MyActionBar = 2131296259;
			
			public const int MyTitleStyle = 2131296260;
			
			public const int header = 2131296262;
			
			public const int logintexts = 2131296256;
			
			public const int roundedText = 2131296261;
			
			public const int search = 2131296257;
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Styleable {
			
			public static int[] LoadingImageView = new int[] {
					2130771985,
					2130771986,
					2130771987};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;

			public static int[] MapAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};
			
			// aapt resource value: 16
			public const int MapAttrs_ambientEnabled = 16;
			
			// aapt resource value: 1
			public const int MapAttrs_cameraBearing = 1;
			
			// aapt resource value: 2
			public const int MapAttrs_cameraTargetLat = 2;
			
			// aapt resource value: 3
			public const int MapAttrs_cameraTargetLng = 3;
			
			// aapt resource value: 4
			public const int MapAttrs_cameraTilt = 4;
			
			// aapt resource value: 5
			public const int MapAttrs_cameraZoom = 5;
			
			// aapt resource value: 6
			public const int MapAttrs_liteMode = 6;
			
			// aapt resource value: 0
			public const int MapAttrs_mapType = 0;
			
			// aapt resource value: 7
			public const int MapAttrs_uiCompass = 7;
			
			// aapt resource value: 15
			public const int MapAttrs_uiMapToolbar = 15;
			
			// aapt resource value: 8
			public const int MapAttrs_uiRotateGestures = 8;
			
			// aapt resource value: 9
			public const int MapAttrs_uiScrollGestures = 9;
			
			// aapt resource value: 10
			public const int MapAttrs_uiTiltGestures = 10;
			
			// aapt resource value: 11
			public const int MapAttrs_uiZoomControls = 11;
			
			// aapt resource value: 12
			public const int MapAttrs_uiZoomGestures = 12;
			
			// aapt resource value: 13
			public const int MapAttrs_useViewLifecycle = 13;
			
			// aapt resource value: 14
			public const int MapAttrs_zOrderOnTop = 14;
			
			public static int[] SignInButton = new int[] {
					2130771988,
					2130771989,
					2130771990};
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
