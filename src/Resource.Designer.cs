#pragma warning disable 1591

namespace aldevo
{
	public partial class Resource
	{
		public partial class Id
		{

			public const int AccountNumberTxtv = 2131296258;

			public const int AcName_layout = 2131296257;

			public const int action0 = 2131296591;

			public const int actions = 2131296614;

			public const int action_agent = 2131296593;

			public const int action_bar = 2131296594;

			public const int action_bar_activity_content = 2131296595;

			public const int action_bar_container = 2131296596;

			public const int action_bar_root = 2131296597;

			public const int action_bar_spinner = 2131296598;

			public const int action_bar_subtitle = 2131296599;

			public const int action_bar_title = 2131296600;

			public const int action_container = 2131296601;

			public const int action_context_bar = 2131296602;

			public const int action_Delete = 2131296592;

			public const int action_divider = 2131296603;

			public const int action_edit = 2131296604;

			public const int action_image = 2131296605;

			public const int action_logout = 2131296606;

			public const int action_menu_divider = 2131296607;

			public const int action_menu_presenter = 2131296608;

			public const int action_mode_bar = 2131296609;

			public const int action_mode_bar_stub = 2131296610;

			public const int action_mode_close_button = 2131296611;

			public const int action_refresh = 2131296612;

			public const int action_text = 2131296613;

			public const int ActivationBtn = 2131296259;

			public const int ActivationEdit = 2131296260;

			public const int activationLinear = 2131296615;

			public const int ActivationNameEdit = 2131296261;

			public const int ActivationName_edittext = 2131296262;

			public const int Activationtxt = 2131296264;

			public const int Activation_layout = 2131296263;

			public const int activity_chooser_view_content = 2131296616;

			public const int activity_main = 2131296617;

			public const int add = 2131296618;

			public const int add1h = 2131296619;

			public const int add2h = 2131296620;

			public const int add3h = 2131296621;

			public const int AddItemBtn = 2131296265;

			public const int AddItemETxt = 2131296266;

			public const int adjust_height = 2131296622;

			public const int adjust_width = 2131296623;

			public const int AgentCodeEdit = 2131296267;

			public const int AgentCodeEdit_edittext = 2131296268;

			public const int AgentCodeTxtV = 2131296269;

			public const int AgentCodeTxtv = 2131296270;

			public const int AgentCode_layout = 2131296271;

			public const int agentdesctxt = 2131296625;

			public const int AgentHpNoEdit = 2131296273;

			public const int AgentHpNo_layout = 2131296274;

			public const int AgentHPTxtV = 2131296272;

			public const int AgentIDEdit = 2131296276;

			public const int AgentIDETxt = 2131296275;

			public const int AgentID_layout = 2131296277;

			public const int AgentItemsLinear = 2131296278;

			public const int AgentItemsRecylcerID = 2131296279;

			public const int agentmenutext = 2131296626;

			public const int AgentName = 2132005000;

			public const int AgentNameEdit = 2131296280;

			public const int AgentNameTxtV = 2131296281;

			public const int AgentnameTxtv = 2131296287;

			public const int AgentNameView_Edit = 2131296282;

			public const int AgentName_layout = 2131296283;

			public const int AgentRegRelative = 2131296284;

			public const int AgentRegRelatives = 2131296285;

			public const int AgentTittletxt = 2131296286;

			public const int agent_member_id = 2131296624;

			public const int AgreeBtn = 2131296288;

			public const int AgreedCheck = 2131296289;

			public const int Airtimeheader = 2131296291;

			public const int AirtimeLayout = 2131296290;

			public const int airtimeRecyclerID = 2131296627;

			public const int Airtimesubheader = 2131296292;

			public const int alertTitle = 2131296628;

			public const int all = 2131296629;

			public const int AllBtn = 2131296293;

			public const int ALT = 2131296256;

			public const int always = 2131296630;

			public const int amount = 2131296631;

			public const int amounttv = 2131296632;

			public const int Amt = 2131296294;

			public const int Amtident = 2132007000;

			public const int Amttv = 2131296295;

			public const int amttv = 2131296633;

			public const int amttxt = 2132003101;

			public const int animationTxtV = 2131296634;

			public const int animation_import = 2132003102;

			public const int animation_view = 2131296635;

			public const int animation_view_Done = 2131296636;

			public const int appToolbar = 2131296637;

			public const int app_bar = 2131296638;

			public const int app_camera = 2131296639;

			public const int Assloginbtn = 2132001000;

			public const int AssnotloginLL = 2132001001;

			public const int async = 2131296640;

			public const int auto = 2131296641;

			public const int avatar = 2132007001;

			public const int b1 = 2131296642;

			public const int b2 = 2131296643;

			public const int b2b2c = 2131296644;

			public const int b3 = 2131296645;

			public const int b4 = 2131296646;

			public const int b5 = 2131296647;

			public const int b58 = 2131296648;

			public const int backdrop = 2132004004;

			public const int badge = 2131296649;

			public const int balancetv = 2131296650;

			public const int bankDeitailsbtn = 2131296651;

			public const int bankNameTxtv = 2131296652;

			public const int beginning = 2131296653;

			public const int BeneAcctNo = 2131296296;

			public const int billname = 2131296654;

			public const int billnametv = 2131296655;

			public const int blocking = 2131296656;

			public const int bodyRel = 2131296657;

			public const int bottom = 2131296658;

			public const int bottomNavigation = 2132003103;

			public const int bottom_navigation = 2131296659;

			public const int bpRecycler = 2132004033;
			public const int Btn_ActivationCode = 2132000001;

			public const int btnAgent = 2131296660;

			public const int btnAgentReg = 2131296661;

			public const int btnBack = 2132001003;

			public const int BtnClose = 2131296297;

			public const int btnClose = 2132005016;

			public const int btnCloseDialog = 2132005017;

			public const int btnComplete = 2131296662;

			public const int btnCustomer = 2131296663;

			public const int btnInventory = 2131296664;

			public const int btnInvite = 2131296665;

			public const int btnlogout = 2131296674;

			public const int btnMember = 2131296666;

			public const int btnPOS = 2131296667;

			public const int btnpurchase = 2131296675;

			public const int btnRetry = 2132004005;
			public const int btnReLoadBeliMium = 2132001004;

			public const int btnsave = 2131296676;

			public const int btnScanBackHome = 2132005018;

			public const int BtnShare = 2131296298;

			public const int btnSubmit = 2132004006;
			public const int btnshare = 2132001007;

			public const int btnShare2 = 2132001005;

			public const int btnSync = 2131296668;

			public const int btnTransaction = 2131296669;

			public const int BtnUpdate = 2131296299;

			public const int btnViewResponse = 2131296670;

			public const int btn_confirm = 2132005019;

			public const int btn_edit = 2131296671;

			public const int btn_login = 2131296672;

			public const int btn_refer = 2131296673;

			public const int buttonLogin = 2132002000;

			public const int btn_refresh_connection = 2132001006;

			public const int buttonPanel = 2131296677;

			public const int buttontopup = 2131296679;

			public const int buttonZxingFlash = 2131296678;

			public const int button_holo = 2132001008;

			public const int button_signin = 2132001009;

			public const int BuyBtn = 2131296300;

			public const int CallRelative = 2131296302;

			public const int Camerabtn = 2131296303;

			public const int cameraPreview = 2131296680;

			public const int cancelbtn = 2131296682;

			public const int CancelScanBtn = 2131296304;

			public const int cancel_action = 2131296681;

			public const int cardViewAgreement = 2132003104;

			public const int cardViewBonus = 2132003105;

			public const int cardViewCatalog = 2131296685;

			public const int cardViewCommission = 2131296686;

			public const int cardviewHeader = 2131296691;

			public const int cardViewIncome = 2131296687;

			public const int cardviewInventory = 2131296692;

			public const int CardviewInvite = 2131296306;

			public const int CardviewLogout = 2131296307;

			public const int cardViewNetwordk = 2131296688;

			public const int cardviewPos = 2131296693;

			public const int cardViewRank = 2132003106;

			public const int cardViewRegister = 2131296689;

			public const int cardViewSalesKit = 2132003107;

			public const int cardviewwallet = 2131296694;

			public const int cardviewwalletRelative = 2131296695;

			public const int card_view = 2131296690;

			public const int CarNoTxtV = 2131296305;

			public const int carViewStockHistory = 2131296683;

			public const int carViewTransaction = 2131296684;

			public const int catalogImageicon = 2131296696;

			public const int CatalogRelative = 2131296308;

			public const int CatalogRelsative = 2131296309;

			public const int category = 2131296697;

			public const int categorytv = 2131296698;

			public const int cattype = 2131296699;

			public const int cattypetv = 2131296700;

			public const int center = 2131296701;

			public const int center_horizontal = 2131296702;

			public const int center_vertical = 2131296703;

			public const int ChangepassImg = 2131296311;

			public const int ChangePAssRelative = 2131296310;

			public const int charity_notificationcheckBox = 2132005020;

			public const int CheckACustomerTxt = 2131296312;

			public const int CheckAgentBtn = 2131296313;

			public const int CheckAgentTxt = 2131296314;

			public const int CheckBItem = 2132005001;

			public const int checkbox = 2131296704;

			public const int CheckBtn = 2131296315;

			public const int CheckView = 2131296316;

			public const int Check_layout = 2131296317;

			public const int CheclLinear = 2131296318;

			public const int CheclLsinear = 2131296319;

			public const int CheclLsinesar = 2131296320;

			public const int CheclsLsinear = 2131296321;

			public const int chronometer = 2131296705;

			public const int cityh = 2131296706;

			public const int clip_horizontal = 2131296707;

			public const int clip_vertical = 2131296708;

			public const int CloseBtn = 2131296322;

			public const int CloseImgbtn = 2131296323;

			public const int collapseActionView = 2131296709;

			public const int commissionImageicon = 2131296710;

			public const int CommissionRelative = 2131296324;

			public const int CommissionRelsative = 2131296325;

			public const int company = 2131296711;

			public const int companyNameETxt = 2131296712;

			public const int ConfirmBtn = 2131296326;

			public const int Confirm_layout = 2131296327;

			public const int conLinear = 2132001010;

			public const int connas = 2132001011;

			public const int connection = 2132001012;

			public const int ConnectionLinear = 2131296328;

			public const int Connectionlinear = 2132001002;

			public const int ConnectionLinear1 = 2131296329;

			public const int ContactNoTxt = 2131296330;

			public const int ContactNoTxt_layout = 2131296331;

			public const int container = 2131296713;

			public const int content = 2131296714;

			public const int contentFrame = 2131296715;

			public const int ContentLinear = 2131296332;

			public const int contentname = 2132007002;

			public const int contentnoti = 2132007003;

			public const int contentPanel = 2131296716;

			public const int content_frame = 2131296717;

			public const int coordinator = 2131296718;

			public const int CountImageIv = 2131296333;

			public const int countrytext = 2132003108;

			public const int cpbalance = 2132004032;

			public const int cpBalanceTv = 2131296719;

			public const int cpBalanceTxt = 2131296720;

			public const int created_dtTv = 2132003109;

			public const int creativeWebView = 2132001013;

			public const int CTRL = 2131296301;

			public const int currencyheader = 2131296721;

			public const int currentagentcodeTv = 2132003110;

			public const int Custcmageicon = 2131296336;

			public const int CustDesctxt = 2131296334;

			public const int custom = 2131296722;

			public const int CustomerDOBTxtV = 2131296337;

			public const int CustomerICTxt = 2131296338;

			public const int CustomerICTxt_layout = 2131296339;

			public const int CustomerItemsRecycleV = 2131296340;

			public const int CustomerLastNameETxt = 2131296341;

			public const int CustomerLastNameETxt_layout = 2131296342;

			public const int customermenu = 2131296725;

			public const int CustomerNameETxt = 2131296343;

			public const int CustomerNameETxt_layout = 2131296344;

			public const int CustomerViewRelative = 2131296345;

			public const int CustomerViewRelatives = 2131296346;

			public const int customer_agentTv = 2131296724;

			public const int customPanel = 2131296723;

			public const int CustTittletxt = 2131296335;

			public const int cv_bp = 2131296726;

			public const int cv_et = 2131296727;

			public const int cv_is = 2131296728;

			public const int cv_oc = 2131296729;

			public const int cv_pr = 2131296730;

			public const int dark = 2131296731;

			public const int dataamttv = 2131296734;

			public const int DataBundleLayout = 2131296348;

			public const int dataMode = 2131296732;

			public const int dataModetv = 2131296733;

			public const int datetimeupload = 2131296735;

			public const int datetimeuploadnoti = 2132007004;

			public const int DateTv = 2131296349;

			public const int DateTxt = 2131296350;

			public const int dateupload = 2131296736;

			public const int dateuploadnoti = 2132007005;

			public const int ddlBank = 2131296737;

			public const int decor_content_parent = 2131296738;

			public const int DeeplinkCardView = 2131296351;

			public const int deepLinkLogin = 2131296739;

			public const int DeeplinkRelative = 2131296352;

			public const int DefaultScannerRG = 2131296353;

			public const int default_activity_button = 2131296740;

			public const int DeleteAllBtn = 2131296354;

			public const int departmentTextView = 2131296741;

			public const int description = 2131296742;

			public const int descriptions = 2131296743;

			public const int descriptionsall = 2131296744;

			public const int descriptiontv = 2131296745;

			public const int design_bottom_sheet = 2131296746;

			public const int design_menu_item_action_area = 2131296747;

			public const int design_menu_item_action_area_stub = 2131296748;

			public const int design_menu_item_text = 2131296749;

			public const int design_navigation_view = 2131296750;

			public const int DEtailsTextV = 2131296347;

			public const int disableHome = 2131296751;

			public const int dobEdit = 2131296752;

			public const int Dob_layout = 2131296355;

			public const int DoneBtn = 2131296356;

			public const int donebtn = 2132005021;

			public const int DonetBtn = 2131296357;

			public const int downloadBtn = 2131296753;

			public const int DownloadLinear = 2131296358;

			public const int eadd1h = 2131296774;

			public const int eadd2h = 2131296775;

			public const int eadd3h = 2131296776;

			public const int editbankbtn = 2131296778;

			public const int EditImgTextV = 2131296359;

			public const int EditProfRelative = 2131296360;

			public const int edit_query = 2131296777;

			public const int emailEtext = 2131296779;

			public const int emailEtext_layout = 2131296780;

			public const int EmailEtxt = 2131296361;

			public const int Email_layout = 2131296362;

			public const int emialEdit = 2131296781;

			public const int end = 2131296782;

			public const int end_padder = 2131296783;

			public const int enterAlways = 2131296784;

			public const int enterAlwaysCollapsed = 2131296785;

			public const int Entrepreneur = 2131296363;

			public const int epostcode = 2131296786;

			public const int ErrMsgTv = 2131296364;

			public const int ErrorMsgTxtV = 2131296365;

			public const int errormsgTxtV = 2131296787;

			public const int errorpassword = 2131296788;

			public const int etAccount = 2132004007;

			public const int etmsisdn = 2131296791;

			public const int etpartnerDealerCode = 2131296792;

			public const int ettopupDeno = 2131296793;

			public const int ettransactionId = 2131296794;

			public const int et_AccountHolderName = 2131296789;

			public const int et_AccountNo = 2131296790;

			public const int exit = 2131296795;

			public const int exitUntilCollapsed = 2131296796;

			public const int expanded_menu = 2131296798;

			public const int expand_activities_button = 2131296797;

			public const int expireDays = 2131296799;

			public const int expireDaystv = 2131296800;

			public const int e_AccountHolderName = 2131296754;

			public const int e_AccountNo = 2131296755;

			public const int e_Add1 = 2131296756;

			public const int e_Add2 = 2131296757;

			public const int e_Add3 = 2131296758;

			public const int e_AgentLevel = 2131296759;

			public const int e_BankName = 2131296760;

			public const int e_city = 2131296772;

			public const int e_Country = 2131296761;

			public const int e_DOB = 2131296762;

			public const int e_Email = 2131296763;

			public const int e_FirstName = 2131296764;

			public const int e_Gender = 2131296765;

			public const int e_IC = 2131296766;

			public const int e_LastName = 2131296767;

			public const int e_Mobile = 2131296768;

			public const int e_Password = 2131296769;

			public const int e_Postcode = 2131296770;

			public const int e_ReferralCode = 2131296771;

			public const int e_state = 2131296773;

			public const int fill = 2131296801;

			public const int fill_horizontal = 2131296802;

			public const int fill_vertical = 2131296803;

			public const int FirstTimeLoginLinear = 2131296367;

			public const int @fixed = 2131296804;

			public const int flexible_example_appbar = 2131296806;

			public const int flexible_example_cardview = 2131296807;

			public const int flexible_example_collapsing = 2131296808;

			public const int fl_container = 2131296805;

			public const int forever = 2131296809;

			public const int ForgotPasswTxtV = 2131296368;

			public const int fragment_container = 2131296810;

			public const int FullName_edittext = 2131296369;

			public const int FUNCTION = 2131296366;

			public const int Gallerybtn = 2131296370;

			public const int GenderEdit = 2131296371;

			public const int Gender_layout = 2131296372;

			public const int ghost_view = 2131296811;

			public const int giftbtn = 2131296812;

			public const int h1 = 2131296813;

			public const int hAdd1 = 2131296814;

			public const int hAdd2 = 2131296815;

			public const int hAdd3 = 2131296816;

			public const int harokLayout = 2131296827;

			public const int hcity = 2131296828;

			public const int hCountry = 2131296817;

			public const int header = 2132004008;

			public const int header1 = 2131296829;

			public const int header2 = 2131296830;

			public const int headerimg = 2131296835;

			public const int headerNativeRel = 2131296831;

			public const int headerpoints = 2131296836;

			public const int HeaderRelative = 2131296373;

			public const int headerTitstleTxt = 2131296832;

			public const int headerTittleTxt = 2131296833;

			public const int headerTittleTxt1 = 2131296834;

			public const int heading = 2131296837;

			public const int HelpImg = 2131296374;

			public const int HelpRelative = 2131296375;

			public const int hEmail = 2131296818;

			public const int hFirstName = 2131296819;

			public const int hGender = 2131296820;

			public const int hIC = 2131296821;

			public const int hLastName = 2131296822;

			public const int hMobile = 2131296823;

			public const int holderNameTxtv = 2131296838;

			public const int home = 2131296839;

			public const int homeAsUp = 2131296840;

			public const int horizontalScroll = 2131296841;

			public const int HotileClickGeneral = 2131296376;

			public const int hotline_namettv = 2132007006;

			public const int hotline_phbelnoRiarelative = 2132007007;

			public const int hotline_phone_thumbnailImageView = 2132007008;

			public const int hotline_phonenattv = 2132007009;

			public const int hotline_phonenuttv = 2132007010;

			public const int hotline_phonenuwhattv = 2132007011;

			public const int hotline_phonewhattsaprelative = 2132007012;

			public const int hotline_phonewhattv = 2132007013;

			public const int hotline_wtsapp_thumbnailImageView = 2132007014;

			public const int HotlineLstV = 2131296377;

			public const int HotlineNameTxtV = 2131296378;

			public const int HotlineRView = 2131296379;

			public const int hPassword = 2131296824;

			public const int hPostcode = 2131296825;

			public const int hReferralCode = 2131296826;

			public const int hstate = 2131296842;

			public const int hstates = 2131296843;

			public const int hubnametv = 2132007015;

			public const int hybrid = 2131296844;

			public const int icnumberEtxt = 2131296845;

			public const int icon = 2131296846;

			public const int icon_group = 2131296847;

			public const int icon_only = 2131296848;

			public const int ifRoom = 2131296849;

			public const int image = 2131296850;

			public const int ImageAgent = 2131296380;

			public const int imageimg = 2132004010;

			public const int imagePost = 2131296851;

			public const int imageView1 = 2131296852;

			public const int imageview_placeholder = 2131296853;

			public const int imageview_t1 = 2131296854;

			public const int imageview_t2 = 2131296855;

			public const int imageview_t3 = 2131296856;

			public const int imageVRC = 2132004009;

			public const int img = 2131296857;

			public const int imgalert = 2131296858;

			public const int imge = 2132004012;

			public const int imgSave = 2132004011;

			public const int incomeImageicon = 2131296859;

			public const int IncomeRelative = 2131296381;

			public const int individual = 2131296860;

			public const int info = 2131296861;

			public const int InfoTv = 2131296382;

			public const int InventoryDesctxt = 2131296383;

			public const int Inventorymageicon = 2131296387;

			public const int InventoryRelative = 2131296384;

			public const int InventoryRelatives = 2131296385;

			public const int InventoryTittletxt = 2131296386;

			public const int InviteAImageicon = 2131296388;

			public const int InviteMemberRelative = 2131296389;

			public const int italic = 2131296862;

			public const int ItemCodeEdit = 2131296390;

			public const int ItemCodeEdit_edittext = 2131296391;

			public const int ItemCode_layout = 2131296392;

			public const int ItemnameTxt = 2132005003;

			public const int ItemNameTxtV = 2131296393;

			public const int ItemPriceTxt = 2132005002;

			public const int ItemPriceTxtv = 2131296394;

			public const int ItemSelectCheckB = 2131296395;

			public const int ItemSerialTxt = 2131296396;

			public const int item_touch_helper_previous_elevation = 2131296863;

			public const int ItesCountTxtV = 2131296397;

			public const int iv_badge_bg = 2131296864;

			public const int iv_profile = 2131296865;

			public const int JoinedsinceTxtv = 2131296398;

			public const int keyword = 2131296866;

			public const int l1 = 2131296867;

			public const int l10 = 2131296868;

			public const int l11 = 2131296869;

			public const int l12 = 2131296870;

			public const int l13 = 2131296871;

			public const int l14 = 2131296872;

			public const int l15 = 2131296873;

			public const int l16 = 2131296874;

			public const int l17 = 2131296875;

			public const int l18 = 2131296876;

			public const int l19 = 2131296877;

			public const int l2 = 2131296878;

			public const int l20 = 2131296879;

			public const int l21 = 2131296880;

			public const int l3 = 2131296881;

			public const int l4 = 2131296882;

			public const int l5 = 2131296883;

			public const int l6 = 2131296884;

			public const int l7 = 2131296885;

			public const int l8 = 2131296886;

			public const int largeLabel = 2131296889;

			public const int LatestRecyclerID = 2132016006;

			public const int lcCustomer = 2132007016;

			public const int lcountry = 2131296890;

			public const int left = 2131296891;

			public const int LicenseEdit = 2131296405;

			public const int License_layout = 2131296406;

			public const int light = 2131296892;

			public const int line1 = 2131296893;

			public const int line3 = 2131296894;

			public const int linear = 2131296895;

			public const int Linear1 = 2131296407;

			public const int linear1 = 2131296896;

			public const int LinearBtns = 2131296408;

			public const int LinearHeader = 2131296409;

			public const int LinearHeasder = 2131296410;

			public const int LinearLayout02 = 2131296411;

			public const int LinearMAin = 2131296412;

			public const int linearheader = 2131296900;

			public const int linearLayout1 = 2131296897;

			public const int linearLayout2 = 2131296898;

			public const int linearLayout_Download = 2131296899;

			public const int Linearheader = 2131296413;

			public const int linear_connection_error = 2132001014;

			public const int linear_not_login = 2132001015;

			public const int linesarheader = 2131296901;

			public const int listMode = 2131296902;

			public const int listNotificationBk = 2132007017;

			public const int ListviewLinear = 2131296414;

			public const int list_item = 2131296903;

			public const int login = 2131296904;

			public const int LoginBtn = 2131296415;

			public const int Loginbtn = 2131296416;

			public const int Logintv = 2131296417;

			public const int login_btn = 2132001016;

			public const int LogoutImg = 2131296418;

			public const int LogoutMemberRelative = 2131296419;

			public const int LogoutRelative = 2131296420;

			public const int lottie_layer_name = 2131296905;

			public const int lrec = 2131296906;

			public const int lscanner = 2131296907;

			public const int LTextsavsiew1s = 2131296399;

			public const int LTextsview1 = 2131296400;

			public const int LTextview1 = 2131296401;

			public const int LTextvsiew1 = 2131296402;

			public const int LTextvsiew1s = 2131296403;

			public const int LTextvssiew1 = 2131296404;

			public const int l_detail_user = 2131296887;

			public const int l_login_refer = 2131296888;

			public const int MainBkLinear = 2131296423;

			public const int mainLinear = 2131296912;

			public const int mainRefreshLink = 2132001019;

			public const int MAinRelative = 2131296421;

			public const int mainScrollv = 2131296913;

			public const int main_appbar = 2131296910;

			public const int main_backdrop = 2131296914;

			public const int main_collapsing = 2131296911;

			public const int main_Rlayout_activation = 2132000002;

			public const int masked = 2131296915;

			public const int media_actions = 2131296916;

			public const int MemberIdTv = 2131296424;

			public const int menuagenttype = 2131296921;

			public const int MenueditImge = 2131296426;

			public const int menuhubthumbnailImageView = 2132007018;

			public const int menulistTxt = 2132007019;

			public const int menunametv = 2132007020;

			public const int MenuRelative = 2131296425;

			public const int menu_1Buy = 2131296917;

			public const int menu_mall = 2131296918;

			public const int menu_market = 2131296919;

			public const int menu_user = 2131296920;

			public const int Merchant = 2131296427;

			public const int message = 2131296922;

			public const int META = 2131296422;

			public const int middle = 2131296923;

			public const int MinBottomBtn = 2132003100;

			public const int mini = 2131296924;

			public const int modified_dtTv = 2132003111;

			public const int mRecylcerID = 2131296908;

			public const int mRecylcerID2 = 2131296909;

			public const int MsgTv = 2131296428;

			public const int mSwipeRLo = 2132001017;

			public const int multiply = 2131296925;

			public const int mWebview = 2132001018;

			public const int NameT1_tv = 2131296429;

			public const int NameT2_tv = 2131296430;

			public const int NameT3_tv = 2131296431;

			public const int nameTextView = 2131296926;

			public const int nameTv = 2132003112;

			public const int nameTxt = 2131296927;

			public const int nameTxt1 = 2131296928;

			public const int navigation = 2132003113;

			public const int navigation_header_container = 2131296929;

			public const int never = 2131296930;

			public const int NewAgentdobEdit = 2131296443;

			public const int NewAgentEmail = 2131296432;

			public const int NewAgentEmail_layout = 2131296433;

			public const int NewAgentGenderEdit = 2131296434;

			public const int NewAgentIDEdit = 2131296435;

			public const int NewAgentIDEdit_edittext = 2131296436;

			public const int NewAgentID_layout = 2131296437;

			public const int NewAgentNameEdit = 2131296438;

			public const int NewAgentName_edittext = 2131296439;

			public const int NewAgentName_layout = 2131296440;

			public const int NewAgentPhoneEdit = 2131296441;

			public const int NewAgentPhone_layout = 2131296442;

			public const int newbook_btn = 2132001020;

			public const int newCardView = 2131296931;

			public const int newDetailsTxtv = 2131296932;

			public const int newImageicon = 2131296933;

			public const int NewPAssETxt = 2131296444;

			public const int newRelative = 2131296934;

			public const int newTxtV = 2131296935;

			public const int NextBtn = 2131296445;

			public const int NextBtnn = 2131296446;

			public const int none = 2131296936;

			public const int NoNotificationFound = 2131296447;

			public const int normal = 2131296937;

			public const int notCategory = 2132007021;

			public const int NotDetailsTxt = 2131296448;

			public const int NoteLinasear = 2131296454;

			public const int NoteLinear = 2131296455;

			public const int NoteTxtV = 2131296456;

			public const int noteTxtV = 2131296938;

			public const int NotiClickRelative = 2131296457;

			public const int NotIconImg = 2131296449;

			public const int notIconImg = 2132003114;

			public const int NotiDescETxt = 2131296458;

			public const int NotiDescView = 2131296459;

			public const int notificationimageview = 2131296942;

			public const int Notificationimg = 2131296468;

			public const int NotificationLinear = 2131296466;

			public const int NotificationTV = 2131296467;

			public const int notification_background = 2131296939;

			public const int notification_main_column = 2131296940;

			public const int notification_main_column_container = 2131296941;

			public const int notifyIv = 2131296943;

			public const int notify_icon = 2132001022;

			public const int NotiRG = 2131296460;

			public const int NotiSubtittleETxt = 2131296461;

			public const int NotiSubtittleView = 2131296462;

			public const int NotiTittleETxt = 2131296463;

			public const int NotiTittleView = 2131296464;

			public const int NotiTypeView = 2131296465;

			public const int NotLoginLinear = 2131296450;

			public const int notLoginLinear = 2132003115;
			public const int notSum = 2132007022;

			public const int NotSumTxt = 2131296451;

			public const int NotTime = 2131296452;

			public const int notTime = 2132007023;

			public const int notTitle = 2132007024;

			public const int NotTittleTxt = 2131296453;

			public const int not_login_linear = 2132001021;

			public const int numbered = 2131296944;

			public const int NumberItem_layout = 2131296469;

			public const int Number_of_productTv = 2131296470;

			public const int NumerOfItemView_Edit = 2131296471;

			public const int NumItem_layout = 2132005004;

			public const int ocRecyclerID = 2131296945;

			public const int OkGotitTxtV = 2131296474;

			public const int oldPassword = 2131296946;

			public const int OnemallImg = 2131296475;

			public const int option = 2132001023;

			public const int optionBtnIcon = 2132001024;

			public const int optionIv = 2131296947;

			public const int oRecyclerID = 2132004035;
			public const int option_iv = 2132001025;

			public const int orLinear = 2131296948;

			public const int ORtxt = 2131296473;

			public const int OR_layout = 2131296472;

			public const int otherrel = 2131296949;

			public const int parallax = 2131296951;

			public const int parentlayout = 2131296954;

			public const int parentPanel = 2131296952;

			public const int parent_matrix = 2131296953;

			public const int pass1 = 2131296955;

			public const int pass2 = 2131296956;

			public const int passowrdEdit = 2131296957;

			public const int Password_layout = 2131296476;

			public const int pBar = 2131296950;

			public const int PendingItemsTxtV = 2131296477;

			public const int PhbelnoRiaImgV = 2131296478;

			public const int PhbelnoRiaTxtV = 2131296479;

			public const int phoneEdit = 2131296958;

			public const int PhoneNuCallTxtV = 2131296480;

			public const int PhoneNuWtsappTxtV = 2131296481;

			public const int PhoneWtsappTxtV = 2131296482;

			public const int Phone_layout = 2131296483;

			public const int picture = 2131296959;

			public const int pin = 2131296960;

			public const int planRenewal = 2131296961;

			public const int planRenewalKHA = 2132004013;

			public const int planrenewaltv = 2131296963;

			public const int planType = 2131296962;

			public const int pointTop1 = 2131296964;

			public const int pointTop2 = 2131296965;

			public const int pointTop3 = 2131296966;

			public const int PosCartImageicon = 2131296484;

			public const int PosCartRelative = 2131296485;

			public const int PosCartRelsative = 2131296486;

			public const int PosDesctxt = 2131296487;

			public const int postcodeh = 2131296967;

			public const int PosTittle2txt = 2131296488;

			public const int price = 2131296968;

			public const int PriceTottalTxtV = 2131296489;

			public const int prodcode = 2131296969;

			public const int prodcodetv = 2131296970;

			public const int prodcodetxt = 2132003116;

			public const int proddesctv = 2131296971;

			public const int proddesctxt = 2132003117;

			public const int prodname = 2131296972;

			public const int prodName = 2132005022;

			public const int prodnametv = 2131296973;

			public const int ProdPriceTxtV = 2132005005;

			public const int prodsubcode = 2131296974;

			public const int prodsubcodetv = 2131296975;

			public const int prodsubcodetxt = 2132003118;

			public const int product = 2131296976;

			public const int productBuyTv = 2131296977;

			public const int Productheader = 2131296491;

			public const int productImage = 2132004014;
			public const int productid = 2132007025;

			public const int ProductInfoTv = 2131296490;

			public const int productSellTv = 2131296978;

			public const int producttv = 2131296979;

			public const int productTxt = 2132003119;

			public const int profileDobTV = 2131296980;

			public const int ProfileeditImge = 2131296495;

			public const int profileEmailTV = 2131296981;

			public const int profileGender = 2131296982;

			public const int profileICEt2 = 2131296983;

			public const int profileICName = 2131296984;

			public const int profileIv = 2131296985;

			public const int ProfileName = 2131296492;

			public const int profilePhoneTv = 2131296986;

			public const int ProfilePoint = 2131296493;

			public const int profilePreferedName = 2131296987;

			public const int ProfileRank = 2131296494;

			public const int profilestates = 2131296989;

			public const int profile_icon = 2132001026;

			public const int profile_image = 2131296988;

			public const int progressBar1 = 2131296990;

			public const int progress_circular = 2131296991;

			public const int progress_horizontal = 2131296992;

			public const int prRecycler = 2132004034;

			public const int purchasebtn = 2132004015;

			public const int r1 = 2131296993;

			public const int radio = 2131296994;

			public const int radioB_layout = 2131296995;

			public const int RadioGroup = 2131296496;

			public const int radio_Alert = 2131296996;

			public const int radio_Email = 2131296997;

			public const int radio_google = 2131297001;

			public const int radio_News = 2131296998;

			public const int radio_Reminder = 2131296999;

			public const int radio_SMS = 2131297000;

			public const int radio_zxing = 2131297002;

			public const int rb_call = 2131297003;

			public const int rb_data = 2131297004;

			public const int rb_type = 2132004016;

			public const int rc = 2132003120;

			public const int receiptnoTxtV = 2131297005;

			public const int recycle_box_name = 2132004017;

			public const int RecyclerID = 2131296498;

			public const int recyclerview = 2132003121;

			public const int redirect = 2131297006;

			public const int refcode_et = 2131297007;

			public const int RefIDTv = 2131296499;

			public const int refresh = 2131297008;

			public const int refreshable_webview = 2132002001;

			public const int refresher = 2131297009;

			public const int refresher2 = 2132001029;

			public const int refreshLayout = 2132001027;

			public const int refresh_btn = 2132001028;

			public const int RegisterBtn = 2131296500;

			public const int RegisterCustomerTxtV = 2131296501;

			public const int RegisterNewAgent_layout = 2131296502;

			public const int rel = 2131297010;

			public const int RelativeHeader = 2131296503;

			public const int RelativeLayout01 = 2131296504;

			public const int relativeLayout1 = 2131297011;

			public const int RelativeLayout1 = 2132004000;

			public const int relbene = 2131297012;

			public const int relImg = 2132004018;

			public const int RemarksEdit = 2131296505;

			public const int Remarks_layout = 2131296506;

			public const int RememberCheckbox = 2131296507;

			public const int RemittanceCardView = 2131296508;

			public const int RemittanceRelative = 2131296509;

			public const int ReNewPAssETxt = 2131296497;

			public const int requestBtn = 2131297013;

			public const int ResendBtn = 2131296510;

			public const int ResultAgent_buyerID = 2132005006;

			public const int ResultAgent_buyername = 2132005007;

			public const int ResultAgent_receiptno = 2132005008;

			public const int ResultAgent_totalscanned = 2132005009;

			public const int ResultBtnClose = 2132005010;

			public const int ResultDate = 2132005011;

			public const int resultIV = 2131297014;

			public const int ResultStatues = 2132005012;

			public const int ResultTv = 2131296511;

			public const int ResultTxtV = 2131296512;

			public const int RetryBtn = 2131296513;

			public const int right = 2131297015;

			public const int right_icon = 2131297016;

			public const int right_side = 2131297017;

			public const int rl1 = 2131297018;

			public const int rl2 = 2131297019;

			public const int rl3 = 2131297020;

			public const int rl4 = 2131297021;

			public const int rl5 = 2131297022;

			public const int rlBelnoria = 2131297023;

			public const int satellite = 2131297024;

			public const int savebtn = 2131297028;

			public const int save_image_matrix = 2131297025;

			public const int save_non_transition_alpha = 2131297026;

			public const int save_NumOfItem = 2132005023;

			public const int save_scale_type = 2131297027;

			public const int ScanAreaRelative = 2131296516;

			public const int ScanBtn = 2131296517;

			public const int scanErrorTxtV = 2131297029;

			public const int scanImg = 2131297030;

			public const int scanImgBtn = 2131297031;

			public const int ScannerSettingsImg = 2131296519;

			public const int ScannerSettingsRelative = 2131296520;

			public const int Scan_layout = 2131296518;

			public const int screen = 2131297032;

			public const int scroll = 2131297033;

			public const int scrollable = 2131297037;

			public const int scrollIndicatorDown = 2131297034;

			public const int scrollIndicatorUp = 2131297035;

			public const int scrollView = 2131297036;

			public const int scrollview = 2131297038;

			public const int SearchViewbtn = 2131296523;

			public const int SearchViewFromTV = 2131296521;

			public const int SearchViewToTV = 2131296522;

			public const int search_badge = 2131297039;

			public const int search_bar = 2131297040;

			public const int search_button = 2131297041;

			public const int search_close_btn = 2131297042;

			public const int search_edit_frame = 2131297043;

			public const int search_go_btn = 2131297044;

			public const int Search_layout = 2131296524;

			public const int search_mag_icon = 2131297045;

			public const int search_plate = 2131297046;

			public const int search_src_text = 2131297047;

			public const int search_voice_btn = 2131297048;

			public const int SelectAllCheckB = 2131296525;

			public const int select_dialog_listview = 2131297049;

			public const int SelectBankRecycler = 2132004001;

			public const int SellBtn = 2131296526;

			public const int SellBuyTv = 2131296527;

			public const int SendNotiBtn = 2131296528;

			public const int sendverifybt = 2131297050;

			public const int SerialTxt = 2132005013;
			public const int serialnoTv = 2132003122;

			public const int SHIFT = 2131296514;

			public const int shortcut = 2131297051;

			public const int showCustom = 2131297052;

			public const int showHome = 2131297053;

			public const int showTitle = 2131297054;

			public const int SignupBtn = 2131296529;

			public const int sliding_tabs = 2131297055;

			public const int smallLabel = 2131297056;

			public const int snackbar_action = 2131297057;

			public const int snackbar_text = 2131297058;

			public const int snap = 2131297059;

			public const int spacer = 2131297061;

			public const int spCity = 2131297060;

			public const int spinner = 2131297062;

			public const int spinner1 = 2132003123;

			public const int split_action_bar = 2131297063;

			public const int src_atop = 2131297064;

			public const int src_in = 2131297065;

			public const int src_over = 2131297066;

			public const int standard = 2131297067;

			public const int start = 2131297068;

			public const int status_bar_latest_event_content = 2131297069;

			public const int Step1ImageV = 2131296530;

			public const int Step1LineTxtV = 2131296531;

			public const int Step1TextV = 2131296532;

			public const int Step2ImageV = 2131296533;

			public const int Step2LineTxtV = 2131296534;

			public const int Step2TextV = 2131296535;

			public const int Step31LineTxtV = 2131296536;

			public const int Step32LineTxtV = 2131296537;

			public const int Step3ImageV = 2131296538;

			public const int Step3TextV = 2131296539;

			public const int StockHistoryRelative = 2131296540;

			public const int strong = 2131297070;

			public const int subcategory = 2131297071;

			public const int subCategory = 2132004019;

			public const int subcategoryheader = 2131297072;

			public const int subcategorytv = 2131297073;

			public const int subheading = 2131297074;

			public const int submenuarrow = 2131297075;

			public const int Submit = 2131296541;

			public const int SubmitBtn = 2131296542;

			public const int SubmitBtns = 2131296543;

			public const int submit_area = 2131297076;

			public const int Succesfulheader = 2131296544;

			public const int SummTextV = 2131296545;

			public const int Supreme = 2131296546;

			public const int swiperefresh = 2131297077;

			public const int swipeRefreshWebView2 = 2132001030;

			public const int SYM = 2131296515;

			public const int t1 = 2131297078;

			public const int t2 = 2131297079;

			public const int t3 = 2131297080;

			public const int t4 = 2131297081;

			public const int t5 = 2131297082;

			public const int t6 = 2131297083;

			public const int t7 = 2131297084;

			public const int tab1 = 2131297085;

			public const int tab2 = 2131297086;

			public const int tabhost = 2131297089;

			public const int TabIconImg = 2131296547;

			public const int tableLinear = 2131297090;

			public const int tabMode = 2131297087;

			public const int tabtitleTxtv = 2131297091;

			public const int tab_title = 2131297088;

			public const int tag_transition_group = 2131297092;

			public const int tAmount = 2132007026;

			public const int TermsCardView = 2131296548;

			public const int TermsDetailsTxtv = 2131296549;

			public const int TermsImageicon = 2131296550;

			public const int TermsRelative = 2131296551;

			public const int TermstTxtV = 2131296552;

			public const int terrain = 2131297093;

			public const int text = 2131297094;

			public const int text2 = 2131297095;

			public const int textContentTxtv = 2131297096;

			public const int textinput_counter = 2131297106;

			public const int textinput_error = 2131297107;

			public const int textLastLocation = 2131297097;

			public const int textLocationUpdates = 2131297098;

			public const int textSpacerNoButtons = 2131297099;

			public const int textSpacerNoTitle = 2131297100;

			public const int textView1 = 2131297101;

			public const int textView2 = 2131297102;

			public const int textView3 = 2131297103;

			public const int textViewanim = 2131297104;

			public const int text_input_password_toggle = 2131297105;

			public const int time = 2131297108;

			public const int title = 2131297109;

			public const int titlecontent = 2132007027;

			public const int titlecontentName = 2132007028;

			public const int titleDividerNoCustom = 2131297110;

			public const int titlenoti = 2132007029;

			public const int TitleTv = 2131296553;

			public const int title_template = 2131297111;

			public const int TittleDAteTxtV = 2131296554;

			public const int TittlereceiptnoTxtV = 2131296558;

			public const int TittleTottalTxtV = 2131296555;

			public const int TittleTxt = 2131296556;

			public const int TittleUploadTxtV = 2131296557;

			public const int TittlseTxt = 2131296559;

			public const int toolbar = 2131297112;

			public const int toolbar1 = 2132003124;

			public const int toolbarName = 2131297113;

			public const int toolbar_title = 2131297114;

			public const int top = 2131297115;

			public const int TopBKLinear = 2131296560;

			public const int TopBKLinearLayout = 2132004002;

			public const int topPanel = 2131297116;

			public const int topupdeno = 2131297117;

			public const int TotalPriceTv = 2131296561;

			public const int TotalScanTxtV = 2131296562;

			public const int TotalTv = 2131296563;

			public const int touch_outside = 2131297118;

			public const int tprodname = 2132007030;

			public const int TransactionDateTv = 2131296564;

			public const int TransactionIdTv = 2131296565;

			public const int transactionImageicon = 2131297119;

			public const int TransactionRelative = 2131296566;

			public const int TransactionTime = 2132005014;

			public const int TransactionTimeView_Edit = 2131296567;

			public const int TransactionTime_layout = 2131296568;

			public const int transition_current_scene = 2131297120;

			public const int transition_layout_save = 2131297121;

			public const int transition_position = 2131297122;

			public const int transition_scene_layoutid_cache = 2131297123;

			public const int transition_transform = 2131297124;

			public const int tvQrScanBarcode = 2132005024;
			public const int tryAgainBtn1 = 2132003125;
			public const int tref = 2132007031;

			public const int tv_badge_text = 2131297125;

			public const int tv_companyname = 2131297126;

			public const int tv_count_refer_frd = 2131297127;

			public const int tv_datecreated = 2131297128;

			public const int tv_joined_since = 2131297129;

			public const int tv_member_ads_refer = 2131297130;

			public const int tv_member_ads_refer_count = 2131297131;

			public const int tv_member_code = 2132001031;

			public const int tv_member_id = 2131297132;

			public const int tv_member_name = 2131297133;

			public const int tv_member_type = 2131297134;

			public const int tv_message = 2131297135;

			public const int tv_submessage = 2131297136;

			public const int tvcategory = 2132004020;

			public const int tvprodcode = 2132004021;

			public const int tvproddesc = 2132004022;

			public const int tvprodsubcode = 2132004023;

			public const int tvproduct = 2132004024;

			public const int tvsubcatergory = 2132004025;
			public const int tvMemberCode = 2132002002;

			public const int tv_userfragementcompany = 2132001032;

			public const int tvBillName = 2132007032;

			public const int tvcust = 2132007033;

			public const int TxnIDTv = 2131296569;

			public const int TxnTv = 2132004003;

			public const int txt_recharge_interval_id = 2132004026;

			public const int txt_recharge_interval_name = 2132004027;

			public const int txt_recharge_kms = 2132004028;

			public const int txt_recharge_validity = 2132004029;

			public const int txtamount = 2132004030;

			public const int txtResult = 2131297137;

			public const int txt_dia = 2131297138;

			public const int uniform = 2131297139;

			public const int aldevoheader = 2131297140;

			public const int button_redirect = 2132006021;

			public const int closeBtn = 2132006022;

			public const int codeET = 2132006023;

			public const int menu_trash = 2132006024;

			public const int progressbarbluetooth = 2132006025;

			public const int RetryBtn1 = 2132006020;

			public const int up = 2131297141;

			public const int updateBtn = 2132006026;

			public const int UploadBtn = 2131296570;

			public const int UploadDAteTxtVTxtV = 2131296571;

			public const int UploadImg = 2131296572;

			public const int UploadImgLinear = 2131296573;

			public const int UploadStatuesTxtV = 2131296574;

			public const int useLogo = 2131297142;

			public const int usernameEdit = 2131297143;

			public const int username_edittext = 2131297144;

			public const int UserName_layout = 2131296575;

			public const int VerficationCodeETxt = 2131296577;

			public const int VErfiynewPassLinear = 2131296576;

			public const int verificationed = 2131297146;

			public const int Verifyerrortxt = 2131296579;

			public const int VerifyRG = 2131296578;

			public const int VernoImge = 2131296580;

			public const int VersionClickRelative = 2131296581;

			public const int VersionLinear = 2131296582;

			public const int VersionNoTxtV = 2131296583;

			public const int VersionnuIm = 2131296586;

			public const int VersionNuTsxtV = 2131296584;

			public const int VersionNuTxtV = 2131296585;

			public const int version_number = 2131297147;

			public const int ViewItemsBtn = 2131296587;

			public const int viewpager = 2131297149;

			public const int view_offset_helper = 2131297148;

			public const int visible = 2131297150;

			public const int vSep1 = 2131297145;

			public const int wallet_listItemCPBalance = 2132004031;

			public const int weak = 2131297151;

			public const int web = 2132003128;

			public const int webView = 2132003129;

			public const int webview = 2132003131;

			public const int WebviewMain = 2131296588;

			public const int webviewMain = 2131297153;

			public const int webViewMain = 2132003130;

			public const int web_view = 2131297152;

			public const int Webview = 2132006027;

			public const int wide = 2131297154;

			public const int withText = 2131297155;

			public const int wrap_content = 2131297156;

			public const int WtsappImgV = 2131296589;

			public const int WtsappRelative = 2131296590;

			public const int wv_web = 2131297157;

			public const int w_ConnectionLinear = 2132003126;

			public const int w_ConnectionLinear1 = 2132003127;
		}
	}
}
#pragma warning restore 1591
