#pragma warning disable 1591

namespace aldevo {
	
	
	public partial class Resource {

		public partial class Animation {
			
			// aapt resource value: 0x7f13c980
			public const int bottom_up = 2132003200;
		}
		
		public partial class Array {
			
			// aapt resource value: 0x7f13c981
			public const int planets_array = 2132003201;
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f13d15a
			public const int button_greenblacklayers = 2132005210;
			
			// aapt resource value: 0x7f13d15b
			public const int exclamatoryIcon = 2132005211;
			// aapt resource value: 0x7f13cd6b
			public const int pay_with_wallet = 2132004203;
			
			// aapt resource value: 0x7f13cd68
			public const int RecyclerBoxRed = 2132004200;
			
			// aapt resource value: 0x7f13cd69
			public const int RecyclerBoxWhite = 2132004201;
			
			// aapt resource value: 0x7f13cd6a
			public const int RedColorButton = 2132004202;
			
			// aapt resource value: 0x7f13c982
			public const int sk_notification_icon = 2132003202;
			// aapt resource value: 0x7f13cd6c
			public const int white = 2132004204;
			
			// aapt resource value: 0x7f13d498
			public const int aldevogt3 = 2132006040;
			
			// aapt resource value: 0x7f13d499
			public const int aldevologo = 2132006041;
			
			// aapt resource value: 0x7f13c215
			public const int icon_x = 2132001301;
			
			// aapt resource value: 0x7f13c214
			public const int ic_bar_ = 2132001300;
			
			// aapt resource value: 0x7f13fb80
			public const int Not_alarm = 2132016000;
			
			// aapt resource value: 0x7f13fb81
			public const int Not_bell = 2132016001;
			
			// aapt resource value: 0x7f13fb82
			public const int Not_card = 2132016002;
			
			// aapt resource value: 0x7f13fb83
			public const int Not_information = 2132016003;
			
			// aapt resource value: 0x7f13fb84
			public const int shadow_bk_Whitecolor = 2132016004;
			
			// aapt resource value: 0x7f13fb85
			public const int shadow_bk_Whitecolor_read = 2132016005;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable() {
			}
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f13d150
			public const int alpha_animation = 2132005200;
			
			// aapt resource value: 0x7f13d151
			public const int shake = 2132005201;
		}
		
		public partial class Id {
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f0a0000
			public const int abc_config_activityDefaultDur = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int abc_config_activityShortDur = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int app_bar_elevation_anim_duration = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int bottom_sheet_slide_duration = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int cancel_button_image_alpha = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int config_tooltipAnimTime = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int design_snackbar_text_max_lines = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int google_play_services_version = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int hide_password_duration = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int show_password_duration = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int status_bar_notification_info_maxnum = 2131361802;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_title_item = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_up_container = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_menu_item_layout = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_layout = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_action_mode_bar = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_action_mode_close_item_material = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_activity_chooser_view = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_alert_dialog_material = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_alert_dialog_title_material = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_dialog_title_material = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_expanded_menu_layout = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_list_menu_item_checkbox = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_list_menu_item_icon = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_list_menu_item_layout = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_list_menu_item_radio = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_popup_menu_header_item_layout = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int abc_popup_menu_item_layout = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int abc_screen_content_include = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int abc_screen_simple = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int abc_screen_simple_overlay_action_mode = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int abc_screen_toolbar = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int abc_search_dropdown_item_icons_2line = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int abc_search_view = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int abc_select_dialog_material = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int Activation_Page = 2131427354;
			
			// aapt resource value: 0x7f13bd00
			public const int activation = 2132000000;
			
			// aapt resource value: 0x7f0b001b
			public const int activity_notify = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int activity_product = 2131427356;
			
			// aapt resource value: 0x7f13c8bc
			public const int activity_rank = 2132003004;
			
			// aapt resource value: 0x7f0b001d
			public const int activity_redirect = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int activity_subcategory = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int activity_transaction = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int activity_wallet = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int activity_walletnew = 2131427361;
			
			// aapt resource value: 0x7f13d475
			public const int activity_welcome_load = 2132006005;
			
			// aapt resource value: 0x7f0b0022
			public const int adapter4 = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int AdapterModel1 = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int AdapterModel2 = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int AdapterModel3 = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int AdapterModel4 = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int AdapterModelOC = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int AdapterModelOC1 = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int AdapterNotif = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int AdapterSelected = 2131427370;
			
			// aapt resource value: 0x7f0b0030
			public const int AgentResultDialog = 2131427376;
			
			// aapt resource value: 0x7f13c8b8
			public const int AgentUserBankAccount = 2132003000;
			
			// aapt resource value: 0x7f0b002b
			public const int agent_catalog_frg = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int agent_frg1_layout = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int agent_frg_layout = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int Agent_Items_Adapter = 2131427374;
			
			// aapt resource value: 0x7f13d0f2
			public const int agent_list_items = 2132005106;
			
			// aapt resource value: 0x7f0b002f
			public const int Agent_scan_item = 2131427375;
			
			// aapt resource value: 0x7f0b0031
			public const int Agrmnt_Dialog = 2131427377;
			
			// aapt resource value: 0x7f13c8bd
			public const int agrmnt_dialog = 2132003005;
			
			// aapt resource value: 0x7f0b0032
			public const int app_bar = 2131427378;
			
			// aapt resource value: 0x7f13cd0b
			public const int cardview_payment = 2132004107;
			
			// aapt resource value: 0x7f13c8be
			public const int catalog = 2132003006;
			
			// aapt resource value: 0x7f13d472
			public const int AppUpdateAlert = 2132006002;
			// aapt resource value: 0x7f13d8bc
			public const int app_lv = 2132007100;
			
			// aapt resource value: 0x7f0b0033
			public const int catalog_activity = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int Categories_notification_Layout = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int CategoryModel = 2131427381;
			
			// aapt resource value: 0x7f13c8bf
			public const int commision = 2132003007;
			
			// aapt resource value: 0x7f0b0036
			public const int commission_layout = 2131427382;
			
			// aapt resource value: 0x7f13d0ec
			public const int CustomerFrgLayout = 2132005100;
			
			// aapt resource value: 0x7f0b0037
			public const int customer_frg_layout = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int Customer_scan_item = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int customtab = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int design_bottom_navigation_item = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int design_bottom_sheet_dialog = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int design_layout_snackbar = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int design_layout_snackbar_include = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int design_layout_tab_icon = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int design_layout_tab_text = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int design_menu_item_action_area = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int design_navigation_item = 2131427393;
			
			// aapt resource value: 0x7f0b0042
			public const int design_navigation_item_header = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int design_navigation_item_separator = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int design_navigation_item_subheader = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int design_navigation_menu = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int design_navigation_menu_item = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int design_text_input_password_icon = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int detail_layout = 2131427400;
			
			// aapt resource value: 0x7f13d0f3
			public const int dialog_nondig_result_layout = 2132005107;
			
			// aapt resource value: 0x7f0b0049
			public const int dialog_sign_up = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int dialogChangePassword_layout = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int dialogImageCamera_layout = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int EditProfile_Page = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int F1 = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int F2 = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int F3 = 2131427407;
			
			// aapt resource value: 0x7f0b0050
			public const int F4 = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int F5 = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int ForgetPass_Dialog = 2131427410;
			
			// aapt resource value: 0x7f13c14e
			public const int fragment_four = 2132001102;
			
			// aapt resource value: 0x7f13c14f
			public const int frg_home_1 = 2132001103;
			
			// aapt resource value: 0x7f13c150
			public const int frg_onebuy = 2132001104;
			
			// aapt resource value: 0x7f0b0053
			public const int Functions_Fragment = 2131427411;
			
			// aapt resource value: 0x7f13cd0c
			public const int functions_walletStep3 = 2132004108;
			
			// aapt resource value: 0x7f0b0054
			public const int GridViewItem = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int Help_layout = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int Home_Fragment = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int HotlineAdapterView = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int HotlineDialog = 2131427416;
			
			// aapt resource value: 0x7f13c8b9
			public const int InAppReg = 2132003001;
			
			// aapt resource value: 0x7f13c8c0
			public const int inventory_activity = 2132003008;
			
			// aapt resource value: 0x7f13c8c1
			public const int inventory_detail = 2132003009;
			
			// aapt resource value: 0x7f0b0059
			public const int Inventory_Page = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int InviteMember_Page = 2131427418;
			
			// aapt resource value: 0x7f13c8c2
			public const int itemtxnhistory = 2132003010;
			// aapt resource value: 0x7f13d8bd
			public const int latestnotiactitem = 2132007101;
			
			// aapt resource value: 0x7f13cd0d
			public const int itemwalletstep2 = 2132004109;
			
			// aapt resource value: 0x7f13cd0e
			public const int layout_detail_view_v2 = 2132004110;
			
			// aapt resource value: 0x7f13c14c
			public const int LayoutMarketFrg = 2132001100;
			
			// aapt resource value: 0x7f13d8be
			public const int listitems2 = 2132007102;
			
			// aapt resource value: 0x7f0b005b
			public const int Login_Page = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int Main = 2131427420;
			
			// aapt resource value: 0x7f13c14d
			public const int MallFragLayout = 2132001101;
			
			// aapt resource value: 0x7f0b005d
			public const int menu_dialog = 2131427421;
			
			// aapt resource value: 0x7f13d8bf
			public const int menu_sub_list = 2132007103;
			
			// aapt resource value: 0x7f13d8c0
			public const int menu_sub_list_transparent = 2132007104;
			
			// aapt resource value: 0x7f0b005e
			public const int Model = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int Model2 = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int Model3 = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int Model4 = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int Model5 = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int MyCustomer_Page = 2131427427;
			
			// aapt resource value: 0x7f0b0078
			public const int Notifications_Fragment = 2131427448;
			
			// aapt resource value: 0x7f0b0064
			public const int notification_action = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int notification_action_tombstone = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int notification_badge = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int notification_media_action = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int notification_media_cancel_action = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int Notification_Mngmnt = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int notification_template_big_media = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int notification_template_big_media_custom = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int notification_template_big_media_narrow = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int notification_template_big_media_narrow_custom = 2131427437;
			
			// aapt resource value: 0x7f0b006e
			public const int notification_template_custom_big = 2131427438;
			
			// aapt resource value: 0x7f0b006f
			public const int notification_template_icon_group = 2131427439;
			
			// aapt resource value: 0x7f0b0070
			public const int notification_template_lines_media = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int notification_template_media = 2131427441;
			
			// aapt resource value: 0x7f0b0072
			public const int notification_template_media_custom = 2131427442;
			
			// aapt resource value: 0x7f0b0073
			public const int notification_template_part_chronometer = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int notification_template_part_time = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int notification_viewer = 2131427445;
			
			// aapt resource value: 0x7f0b0077
			public const int notification_viewerURL = 2131427447;
			
			// aapt resource value: 0x7f0b0076
			public const int notification_viewer_welcome = 2131427446;
			
			// aapt resource value: 0x7f0b0079
			public const int belnoriarow = 2131427449;
			
			// aapt resource value: 0x7f13d473
			public const int latest_notification = 2132006003;
			
			// aapt resource value: 0x7f13d476
			public const int location_updates = 2132006006;
			
			// aapt resource value: 0x7f13d471
			public const int notificationmanagement = 2132006001;
			
			// aapt resource value: 0x7f13d470
			public const int notificationviewerurl = 2132006000;
			
			// aapt resource value: 0x7f0b007a
			public const int Pending_Items_Dialog = 2131427450;
			
			// aapt resource value: 0x7f13d0ed
			public const int Pending_Items_Layout = 2132005101;
			
			// aapt resource value: 0x7f0b007b
			public const int POS_Page = 2131427451;
			
			// aapt resource value: 0x7f0b007c
			public const int pos_tab_host = 2131427452;
			
			// aapt resource value: 0x7f0b007d
			public const int ProductModel = 2131427453;
			
			// aapt resource value: 0x7f0b007e
			public const int Profile_Fragment = 2131427454;
			
			// aapt resource value: 0x7f0b007f
			public const int QR_scan_layout = 2131427455;
			
			// aapt resource value: 0x7f0b0080
			public const int Rank_Page = 2131427456;
			
			// aapt resource value: 0x7f13cd06
			public const int Recycleview_item_with_icon = 2132004102;
			
			// aapt resource value: 0x7f13cd04
			public const int RecycleView_Single_Belnoria = 2132004100;
			
			// aapt resource value: 0x7f13cd05
			public const int RecycleView_Single_Product = 2132004101;
			
			// aapt resource value: 0x7f0b0081
			public const int RegisterAgent_Page = 2131427457;
			
			// aapt resource value: 0x7f0b0082
			public const int RegisterSuccessful_Page = 2131427458;
			
			// aapt resource value: 0x7f13d0f4
			public const int result_popup_dialog = 2132005108;
			
			// aapt resource value: 0x7f13d0f5
			public const int rowview_itemAvaiable = 2132005109;
			// aapt resource value: 0x7f13c8c3
			public const int rwcountry = 2132003011;
			
			// aapt resource value: 0x7f13c8ba
			public const int SalesKit = 2132003002;
			// aapt resource value: 0x7f13d8c1
			public const int rowview1 = 2132007105;
			
			// aapt resource value: 0x7f0b0083
			public const int sales_kit = 2131427459;
			
			// aapt resource value: 0x7f13d0ee
			public const int ScanItem = 2132005102;
			
			// aapt resource value: 0x7f0b0084
			public const int ScanItem_Page = 2131427460;
			
			// aapt resource value: 0x7f13d0ef
			public const int ScanQrAgentFrg = 2132005103;
			
			// aapt resource value: 0x7f13d0f0
			public const int ScanQrAgentFrg_2 = 2132005104;
			
			// aapt resource value: 0x7f0b0085
			public const int select_dialog_item_material = 2131427461;
			
			// aapt resource value: 0x7f0b0086
			public const int select_dialog_multichoice_material = 2131427462;
			
			// aapt resource value: 0x7f0b0087
			public const int select_dialog_singlechoice_material = 2131427463;
			
			// aapt resource value: 0x7f13cd0f
			public const int selected_services_recycler_cell = 2132004111;
			
			// aapt resource value: 0x7f0b0088
			public const int spinner_dropdown_item = 2131427464;
			
			// aapt resource value: 0x7f0b0089
			public const int spinner_item = 2131427465;
			
			// aapt resource value: 0x7f0b008a
			public const int spinpool_dialog = 2131427466;
			
			// aapt resource value: 0x7f13cd10
			public const int spinpool_layout = 2132004112;
			
			// aapt resource value: 0x7f0b008b
			public const int splash = 2131427467;
			
			// aapt resource value: 0x7f0b008c
			public const int StateDialog_Layout = 2131427468;
			
			// aapt resource value: 0x7f0b008d
			public const int StateModel1 = 2131427469;
			
			// aapt resource value: 0x7f0b008e
			public const int StockistIncome_Page = 2131427470;
			
			// aapt resource value: 0x7f0b008f
			public const int Success_Dialog = 2131427471;
			
			// aapt resource value: 0x7f0b0090
			public const int SummaryDialog_Page = 2131427472;
			
			// aapt resource value: 0x7f0b0091
			public const int support_simple_spinner_dropdown_item = 2131427473;
			
			// aapt resource value: 0x7f13d0f1
			public const int SyncItemsLayout = 2132005105;
			
			// aapt resource value: 0x7f0b0092
			public const int sync_Items_Dialog = 2131427474;
			
			// aapt resource value: 0x7f0b0093
			public const int Sync_Page = 2131427475;
			
			// aapt resource value: 0x7f0b0094
			public const int TermsAndConditions_layout = 2131427476;
			
			// aapt resource value: 0x7f0b0095
			public const int toolbar = 2131427477;
			
			// aapt resource value: 0x7f0b0096
			public const int tooltip = 2131427478;
			
			// aapt resource value: 0x7f13c8c4
			public const int transaction_history = 2132003012;
			
			// aapt resource value: 0x7f0b0097
			public const int Transaction_Page = 2131427479;
			
			// aapt resource value: 0x7f0b0098
			public const int TransactionHistory = 2131427480;
			
			// aapt resource value: 0x7f0b0099
			public const int TransactionHistoryDetails_Page = 2131427481;
			
			// aapt resource value: 0x7f13c8c5
			public const int updateavailablescreen = 2132003013;
			
			// aapt resource value: 0x7f0b009a
			public const int Update_App_ac = 2131427482;
			
			// aapt resource value: 0x7f0b009b
			public const int Update_APP_Alert = 2131427483;
			
			// aapt resource value: 0x7f0b009c
			public const int Update_dialog = 2131427484;
			
			// aapt resource value: 0x7f0b009d
			public const int UpdateAgentLevelDialog = 2131427485;
			
			// aapt resource value: 0x7f0b009e
			public const int UserBankDetails_Dialog_layout = 2131427486;
			
			// aapt resource value: 0x7f0b009f
			public const int UserLocation_layout = 2131427487;
			
			public const int UserProfile = 2132002003;
			
			// aapt resource value: 0x7f0b00a0
			public const int Utility_layout = 2131427488;
			
			// aapt resource value: 0x7f0b00a1
			public const int Verification_Page = 2131427489;
			
			// aapt resource value: 0x7f13d474
			public const int verificationscreen = 2132006004;
			
			// aapt resource value: 0x7f0b00a2
			public const int view_tab_button = 2131427490;
			
			// aapt resource value: 0x7f13cd0a
			public const int Wallets_ListItem_CashpoolView2 = 2132004106;
			
			// aapt resource value: 0x7f0b00a3
			public const int WalletSelectedServices = 2131427491;
			
			// aapt resource value: 0x7f0b00a4
			public const int WalletStepOne = 2131427492;
			
			// aapt resource value: 0x7f13cd07
			public const int WalletStepSelectedServices = 2132004103;
			
			// aapt resource value: 0x7f0b00a5
			public const int WalletStepThree = 2131427493;
			
			// aapt resource value: 0x7f0b00a6
			public const int WalletStepThreeBelnoria = 2131427494;
			
			// aapt resource value: 0x7f0b00a7
			public const int WalletStepTwo = 2131427495;
			
			// aapt resource value: 0x7f13cd09
			public const int WalletStepTwo_layout = 2132004105;
			
			// aapt resource value: 0x7f13cd08
			public const int WalletStepTwoAdpByPlanType = 2132004104;
			
			// aapt resource value: 0x7f13cd11
			public const int walletsteptwoOne = 2132004113;
			
			// aapt resource value: 0x7f0b00a8
			public const int WalletStepTwoPrepaid2 = 2131427496;
			
			// aapt resource value: 0x7f13cd12
			public const int walletsteptwoTwo = 2132004114;
			
			// aapt resource value: 0x7f13c8bb
			public const int Webview_Activity = 2132003003;
			
			// aapt resource value: 0x7f0b00a9
			public const int ZxingOverlay = 2131427497;
			
			// aapt resource value: 0x7f0b00aa
			public const int zxingscanneractivitylayout = 2131427498;
			
			// aapt resource value: 0x7f0b00ab
			public const int zxingscannerfragmentlayout = 2131427499;
			
			// aapt resource value: 0x7f13d0f6
			public const int zxing_custom_overlay = 2132005110;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0c0000
			public const int action_menu = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int action_menu1 = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int bottom_navigation_main = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int menu_action_d = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int popup_menu = 2131492868;
			
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f0e0000
			public const int customer_detailspage = 2131558400;
			
			// aapt resource value: 0x7f0e0001
			public const int customer_mainpage = 2131558401;
			
			// aapt resource value: 0x7f0e0002
			public const int gold_lines_png = 2131558402;
			
			// aapt resource value: 0x7f0e0003
			public const int inventory_ic_details = 2131558403;
			
			// aapt resource value: 0x7f0e0004
			public const int inventory_ic_main = 2131558404;
			
			// aapt resource value: 0x7f0e0005
			public const int register_agent_done = 2131558405;
			
			// aapt resource value: 0x7f0e0006
			public const int register_agent_main = 2131558406;
			
			// aapt resource value: 0x7f0e0007
			public const int regoster_agent_bk = 2131558407;
			
			// aapt resource value: 0x7f0e0008
			public const int rsz_agency_program_management = 2131558408;
			
			// aapt resource value: 0x7f0e000a
			public const int rsz_agency_transac_hist_detail = 2131558410;
			
			// aapt resource value: 0x7f0e0009
			public const int rsz_agency_trans_history = 2131558409;
			
			// aapt resource value: 0x7f0e000b
			public const int rsz_home_deina = 2131558411;
			
			// aapt resource value: 0x7f0e000c
			public const int rsz_pos_bk_bw_2 = 2131558412;
			
			static Mipmap() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Mipmap() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f10002b
			public const int abc_action_bar_home_description = 2131623979;
			
			// aapt resource value: 0x7f10002c
			public const int abc_action_bar_up_description = 2131623980;
			
			// aapt resource value: 0x7f10002d
			public const int abc_action_menu_overflow_description = 2131623981;
			
			// aapt resource value: 0x7f10002e
			public const int abc_action_mode_done = 2131623982;
			
			// aapt resource value: 0x7f10002f
			public const int abc_activity_chooser_view_see_all = 2131623983;
			
			// aapt resource value: 0x7f100030
			public const int abc_activitychooserview_choose_application = 2131623984;
			
			// aapt resource value: 0x7f100031
			public const int abc_capital_off = 2131623985;
			
			// aapt resource value: 0x7f100032
			public const int abc_capital_on = 2131623986;
			
			// aapt resource value: 0x7f100033
			public const int abc_font_family_body_1_material = 2131623987;
			
			// aapt resource value: 0x7f100034
			public const int abc_font_family_body_2_material = 2131623988;
			
			// aapt resource value: 0x7f100035
			public const int abc_font_family_button_material = 2131623989;
			
			// aapt resource value: 0x7f100036
			public const int abc_font_family_caption_material = 2131623990;
			
			// aapt resource value: 0x7f100037
			public const int abc_font_family_display_1_material = 2131623991;
			
			// aapt resource value: 0x7f100038
			public const int abc_font_family_display_2_material = 2131623992;
			
			// aapt resource value: 0x7f100039
			public const int abc_font_family_display_3_material = 2131623993;
			
			// aapt resource value: 0x7f10003a
			public const int abc_font_family_display_4_material = 2131623994;
			
			// aapt resource value: 0x7f10003b
			public const int abc_font_family_headline_material = 2131623995;
			
			// aapt resource value: 0x7f10003c
			public const int abc_font_family_menu_material = 2131623996;
			
			// aapt resource value: 0x7f10003d
			public const int abc_font_family_subhead_material = 2131623997;
			
			// aapt resource value: 0x7f10003e
			public const int abc_font_family_title_material = 2131623998;
			
			// aapt resource value: 0x7f10003f
			public const int abc_search_hint = 2131623999;
			
			// aapt resource value: 0x7f100040
			public const int abc_searchview_description_clear = 2131624000;
			
			// aapt resource value: 0x7f100041
			public const int abc_searchview_description_query = 2131624001;
			
			// aapt resource value: 0x7f100042
			public const int abc_searchview_description_search = 2131624002;
			
			// aapt resource value: 0x7f100043
			public const int abc_searchview_description_submit = 2131624003;
			
			// aapt resource value: 0x7f100044
			public const int abc_searchview_description_voice = 2131624004;
			
			// aapt resource value: 0x7f100045
			public const int abc_shareactionprovider_share_with = 2131624005;
			
			// aapt resource value: 0x7f100046
			public const int abc_shareactionprovider_share_with_application = 2131624006;
			
			// aapt resource value: 0x7f100047
			public const int abc_toolbar_collapse_description = 2131624007;
			
			// aapt resource value: 0x7f100048
			public const int action_add_favourite = 2131624008;
			
			// aapt resource value: 0x7f100049
			public const int action_play_next = 2131624009;
			
			// aapt resource value: 0x7f100001
			public const int ActivationName = 2131623937;
			
			// aapt resource value: 0x7f100002
			public const int Activation_note = 2131623938;
			
			// aapt resource value: 0x7f13c1b0
			public const int Activation_VersionCode = 2132001200;
			
			// aapt resource value: 0x7f100000
			public const int ActType_prompt = 2131623936;
			
			// aapt resource value: 0x7f100003
			public const int AgentCode = 2131623939;
			
			// aapt resource value: 0x7f100004
			public const int AgentID = 2131623940;
			
			// aapt resource value: 0x7f100005
			public const int AgentLevel = 2131623941;
			
			// aapt resource value: 0x7f10004a
			public const int agentlevel_prompt = 2131624010;
			
			// aapt resource value: 0x7f100006
			public const int AgentName = 2131623942;
			
			// aapt resource value: 0x7f100007
			public const int Agent_DOB = 2131623943;
			
			// aapt resource value: 0x7f100009
			public const int Agent_hp = 2131623945;
			
			// aapt resource value: 0x7f100008
			public const int Agent_Level = 2131623944;
			
			// aapt resource value: 0x7f10000a
			public const int Amt_prompt = 2131623946;
			
			// aapt resource value: 0x7f10004b
			public const int app_name = 2131624011;
			
			// aapt resource value: 0x7f10004c
			public const int app_ver = 2131624012;
			
			// aapt resource value: 0x7f10004d
			public const int appbar_scrolling_view_behavior = 2131624013;
			
			// aapt resource value: 0x7f10004e
			public const int backdrop_subtitle = 2131624014;
			
			// aapt resource value: 0x7f10004f
			public const int backdrop_title = 2131624015;
			
			// aapt resource value: 0x7f100050
			public const int bank_prompt = 2131624016;
			
			// aapt resource value: 0x7f10000b
			public const int Bank_prompt = 2131623947;
			
			// aapt resource value: 0x7f10000c
			public const int BillActType_prompt = 2131623948;
			
			// aapt resource value: 0x7f10000d
			public const int BillAmt_prompt = 2131623949;
			
			// aapt resource value: 0x7f10000e
			public const int BillPymtType_prompt = 2131623950;
			
			// aapt resource value: 0x7f10000f
			public const int BillprodCode_prompt = 2131623951;
			
			// aapt resource value: 0x7f100010
			public const int BillprodSubCode_prompt = 2131623952;
			
			// aapt resource value: 0x7f100051
			public const int bottom_sheet_behavior = 2131624017;
			
			// aapt resource value: 0x7f100052
			public const int category = 2131624018;
			
			// aapt resource value: 0x7f100053
			public const int character_counter_pattern = 2131624019;
			
			// aapt resource value: 0x7f100011
			public const int CheckAgentTxt_hint = 2131623953;
			
			// aapt resource value: 0x7f100054
			public const int common_google_play_services_enable_button = 2131624020;
			
			// aapt resource value: 0x7f100055
			public const int common_google_play_services_enable_text = 2131624021;
			
			// aapt resource value: 0x7f100056
			public const int common_google_play_services_enable_title = 2131624022;
			
			// aapt resource value: 0x7f100057
			public const int common_google_play_services_install_button = 2131624023;
			
			// aapt resource value: 0x7f100058
			public const int common_google_play_services_install_text = 2131624024;
			
			// aapt resource value: 0x7f100059
			public const int common_google_play_services_install_title = 2131624025;
			
			// aapt resource value: 0x7f10005a
			public const int common_google_play_services_notification_ticker = 2131624026;
			
			// aapt resource value: 0x7f10005b
			public const int common_google_play_services_unknown_issue = 2131624027;
			
			// aapt resource value: 0x7f10005c
			public const int common_google_play_services_unsupported_text = 2131624028;
			
			// aapt resource value: 0x7f10005d
			public const int common_google_play_services_update_button = 2131624029;
			
			// aapt resource value: 0x7f10005e
			public const int common_google_play_services_update_text = 2131624030;
			
			// aapt resource value: 0x7f10005f
			public const int common_google_play_services_update_title = 2131624031;
			
			// aapt resource value: 0x7f100060
			public const int common_google_play_services_updating_text = 2131624032;
			
			// aapt resource value: 0x7f100061
			public const int common_google_play_services_wear_update_text = 2131624033;
			
			// aapt resource value: 0x7f100062
			public const int common_open_on_phone = 2131624034;
			
			// aapt resource value: 0x7f100063
			public const int common_signin_button_text = 2131624035;
			
			// aapt resource value: 0x7f100064
			public const int common_signin_button_text_long = 2131624036;
			
			// aapt resource value: 0x7f100012
			public const int Country_prompt = 2131623954;
			
			// aapt resource value: 0x7f100065
			public const int desc_badge_bg = 2131624037;
			
			// aapt resource value: 0x7f100013
			public const int DOB = 2131623955;
			
			// aapt resource value: 0x7f100014
			public const int Dont_hv_acnt = 2131623956;
			
			// aapt resource value: 0x7f100015
			public const int Email = 2131623957;
			
			// aapt resource value: 0x7f100016
			public const int FirstTimeLoginStr = 2131623958;
			
			// aapt resource value: 0x7f100066
			public const int forgetpass_request = 2131624038;
			
			// aapt resource value: 0x7f100067
			public const int gender_prompt = 2131624039;
			
			// aapt resource value: 0x7f100017
			public const int Gender = 2131623959;
			
			// aapt resource value: 0x7f100018
			public const int Gender_prompt = 2131623960;
			
			// aapt resource value: 0x7f100019
			public const int ItemCodeEdit = 2131623961;
			
			// aapt resource value: 0x7f10001a
			public const int ItemCodeView = 2131623962;
			
			// aapt resource value: 0x7f10001b
			public const int ItemName = 2131623963;
			
			// aapt resource value: 0x7f10001c
			public const int ItemPrice = 2131623964;
			
			// aapt resource value: 0x7f100068
			public const int library_name = 2131624040;
			
			// aapt resource value: 0x7f10001d
			public const int Login = 2131623965;
			
			// aapt resource value: 0x7f10001e
			public const int MemberCode = 2131623966;
			
			// aapt resource value: 0x7f13c1b1
			public const int MyAPPVersion = 2132001201;
			
			// aapt resource value: 0x7f10001f
			public const int NewAgentID = 2131623967;
			
			// aapt resource value: 0x7f100020
			public const int NewAgentName = 2131623968;
			
			// aapt resource value: 0x7f100021
			public const int NymberOfItem = 2131623969;
			
			// aapt resource value: 0x7f100069
			public const int options_settings = 2131624041;
			
			// aapt resource value: 0x7f10006a
			public const int pass_veriynew = 2131624042;
			
			// aapt resource value: 0x7f10006b
			public const int password = 2131624043;
			
			// aapt resource value: 0x7f10006c
			public const int password_toggle_content_description = 2131624044;
			
			// aapt resource value: 0x7f10006d
			public const int path_password_eye = 2131624045;
			
			// aapt resource value: 0x7f10006e
			public const int path_password_eye_mask_strike_through = 2131624046;
			
			// aapt resource value: 0x7f10006f
			public const int path_password_eye_mask_visible = 2131624047;
			
			// aapt resource value: 0x7f100070
			public const int path_password_strike_through = 2131624048;
			
			// aapt resource value: 0x7f100022
			public const int PhoneNumber = 2131623970;
			
			// aapt resource value: 0x7f100071
			public const int player_display_name = 2131624049;
			
			// aapt resource value: 0x7f100023
			public const int Price_checker = 2131623971;
			
			// aapt resource value: 0x7f100072
			public const int prodCode_prompt = 2131624050;
			
			// aapt resource value: 0x7f100073
			public const int prodSubCode_prompt = 2131624051;
			
			// aapt resource value: 0x7f100024
			public const int PymtType_prompt = 2131623972;
			
			// aapt resource value: 0x7f100025
			public const int Remarks = 2131623973;
			
			// aapt resource value: 0x7f100074
			public const int repass_veriynew = 2131624052;
			
			// aapt resource value: 0x7f100075
			public const int search_menu_title = 2131624053;
			
			// aapt resource value: 0x7f100076
			public const int sign_up = 2131624054;
			
			// aapt resource value: 0x7f100077
			public const int signup_btnSubmitDialog = 2131624055;
			
			// aapt resource value: 0x7f100078
			public const int signup_newPAssDialog = 2131624056;
			
			// aapt resource value: 0x7f100079
			public const int signup_requestpass = 2131624057;
			
			// aapt resource value: 0x7f100026
			public const int State_prompt = 2131623974;
			
			// aapt resource value: 0x7f10007a
			public const int state_prompt = 2131624058;
			
			// aapt resource value: 0x7f100027
			public const int StatusSF = 2131623975;
			
			// aapt resource value: 0x7f10007b
			public const int status_bar_notification_info_overflow = 2131624059;
			
			// aapt resource value: 0x7f10007c
			public const int test_prompt = 2131624060;
			
			// aapt resource value: 0x7f100028
			public const int TransactionTime = 2131623976;
			
			// aapt resource value: 0x7f10007d
			public const int transition_avatar = 2131624061;
			
			// aapt resource value: 0x7f10007e
			public const int transition_background = 2131624062;
			
			// aapt resource value: 0x7f10007f
			public const int transition_toolbar = 2131624063;
			
			// aapt resource value: 0x7f100029
			public const int UserName = 2131623977;
			
			// aapt resource value: 0x7f10002a
			public const int Verify_code = 2131623978;
			
			// aapt resource value: 0x7f100080
			public const int verify_error = 2131624064;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private String() {
			}
		}
	}
}
#pragma warning restore 1591
