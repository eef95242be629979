#pragma warning disable 1591

namespace aldevo {
	
	
	/// <summary>
	///  Class containing all the types declarations
	/// </summary>
	public unsafe partial class Resource {
		
		public partial class Styleable {
			
			static Styleable() {
				ActionBar = new int[] {
						2130968628,
						2130968629,
						2130968630,
						2130968698,
						2130968699,
						2130968700,
						2130968701,
						2130968702,
						2130968703,
						2130968715,
						2130968719,
						2130968720,
						2130968731,
						2130968764,
						2130968765,
						2130968769,
						2130968770,
						2130968771,
						2130968778,
						2130968784,
						2130968816,
						2130968837,
						2130968853,
						2130968857,
						2130968858,
						2130968895,
						2130968898,
						2130968942,
						2130968952};
				ActionBarLayout = new int[] {
						16842931};
				ActionMenuItemView = new int[] {
						16843071};
				ActionMenuView = new int[] {
						-1};
				ActionMode = new int[] {
						2130968628,
						2130968629,
						2130968679,
						2130968764,
						2130968898,
						2130968952};
				ActivityChooserView = new int[] {
						2130968735,
						2130968779};
				AlertDialog = new int[] {
						16842994,
						2130968652,
						2130968806,
						2130968807,
						2130968834,
						2130968879,
						2130968880};
				AppBarLayout = new int[] {
						16842964,
						16843919,
						16844096,
						2130968731,
						2130968736};
				AppBarLayoutStates = new int[] {
						2130968889,
						2130968890};
				AppBarLayout_Layout = new int[] {
						2130968802,
						2130968803};
				AppCompatImageView = new int[] {
						16843033,
						2130968886,
						2130968940,
						2130968941};
				AppCompatSeekBar = new int[] {
						16843074,
						2130968937,
						2130968938,
						2130968939};
				AppCompatTextHelper = new int[] {
						16842804,
						16843117,
						16843118,
						16843119,
						16843120,
						16843666,
						16843667};
				AppCompatTextView = new int[] {
						16842804,
						2130968623,
						2130968624,
						2130968625,
						2130968626,
						2130968627,
						2130968751,
						2130968920};
				AppCompatTheme = new int[] {
						16842839,
						16842926,
						2130968576,
						2130968577,
						2130968578,
						2130968579,
						2130968580,
						2130968581,
						2130968582,
						2130968583,
						2130968584,
						2130968585,
						2130968586,
						2130968587,
						2130968588,
						2130968590,
						2130968591,
						2130968592,
						2130968593,
						2130968594,
						2130968595,
						2130968596,
						2130968597,
						2130968598,
						2130968599,
						2130968600,
						2130968601,
						2130968602,
						2130968603,
						2130968604,
						2130968605,
						2130968606,
						2130968609,
						2130968610,
						2130968611,
						2130968612,
						2130968613,
						2130968622,
						2130968643,
						2130968646,
						2130968647,
						2130968648,
						2130968649,
						2130968650,
						2130968654,
						2130968655,
						2130968671,
						2130968672,
						2130968685,
						2130968686,
						2130968687,
						2130968688,
						2130968689,
						2130968690,
						2130968691,
						2130968692,
						2130968693,
						2130968695,
						2130968710,
						2130968717,
						2130968718,
						2130968721,
						2130968723,
						2130968726,
						2130968727,
						2130968728,
						2130968729,
						2130968730,
						2130968769,
						2130968777,
						2130968804,
						2130968805,
						2130968808,
						2130968809,
						2130968810,
						2130968811,
						2130968812,
						2130968813,
						2130968814,
						2130968844,
						2130968845,
						2130968846,
						2130968852,
						2130968854,
						2130968861,
						2130968862,
						2130968863,
						2130968864,
						2130968872,
						2130968873,
						2130968874,
						2130968875,
						2130968883,
						2130968884,
						2130968902,
						2130968921,
						2130968922,
						2130968923,
						2130968924,
						2130968925,
						2130968926,
						2130968927,
						2130968928,
						2130968929,
						2130968931,
						2130968954,
						2130968955,
						2130968956,
						2130968957,
						2130968972,
						2130968973,
						2130968974,
						2130968975,
						2130968976,
						2130968977,
						2130968978,
						2130968979,
						2130968980,
						2130968981};
				BottomNavigationView = new int[] {
						2130968731,
						2130968782,
						2130968783,
						2130968786,
						2130968833};
				BottomSheetBehavior_Layout = new int[] {
						2130968638,
						2130968640,
						2130968641};
				ButtonBarLayout = new int[] {
						2130968614};
				CardView = new int[] {
						16843071,
						16843072,
						2130968665,
						2130968666,
						2130968667,
						2130968668,
						2130968669,
						2130968670,
						2130968704,
						2130968705,
						2130968706,
						2130968707,
						2130968708};
				CircleImageView = new int[] {
						2130968674,
						2130968675,
						2130968676,
						2130968677};
				CollapsingToolbarLayout = new int[] {
						2130968682,
						2130968683,
						2130968709,
						2130968737,
						2130968738,
						2130968739,
						2130968740,
						2130968741,
						2130968742,
						2130968743,
						2130968868,
						2130968869,
						2130968892,
						2130968942,
						2130968943,
						2130968953};
				CollapsingToolbarLayout_Layout = new int[] {
						2130968797,
						2130968798};
				ColorStateListItem = new int[] {
						16843173,
						16843551,
						2130968615};
				CompoundButton = new int[] {
						16843015,
						2130968656,
						2130968657};
				CoordinatorLayout = new int[] {
						2130968787,
						2130968891};
				CoordinatorLayout_Layout = new int[] {
						16842931,
						2130968794,
						2130968795,
						2130968796,
						2130968799,
						2130968800,
						2130968801};
				DesignTheme = new int[] {
						2130968644,
						2130968645,
						2130968930};
				DrawerArrowToggle = new int[] {
						2130968620,
						2130968621,
						2130968636,
						2130968684,
						2130968724,
						2130968761,
						2130968882,
						2130968933};
				FloatingActionButton = new int[] {
						2130968631,
						2130968632,
						2130968642,
						2130968731,
						2130968744,
						2130968856,
						2130968866,
						2130968969};
				FloatingActionButton_Behavior_Layout = new int[] {
						2130968637};
				FontFamily = new int[] {
						2130968752,
						2130968753,
						2130968754,
						2130968755,
						2130968756,
						2130968757};
				FontFamilyFont = new int[] {
						16844082,
						16844083,
						16844095,
						2130968750,
						2130968758,
						2130968759};
				ForegroundLinearLayout = new int[] {
						16843017,
						16843264,
						2130968760};
				LinearLayoutCompat = new int[] {
						16842927,
						16842948,
						16843046,
						16843047,
						16843048,
						2130968720,
						2130968722,
						2130968832,
						2130968877};
				LinearLayoutCompat_Layout = new int[] {
						16842931,
						16842996,
						16842997,
						16843137};
				ListPopupWindow = new int[] {
						16843436,
						16843437};
				LoadingImageView = new int[] {
						2130968673,
						2130968775,
						2130968776};
				LottieAnimationView = new int[] {
						2130968818,
						2130968819,
						2130968820,
						2130968821,
						2130968822,
						2130968823,
						2130968824,
						2130968825,
						2130968826,
						2130968827};
				MapAttrs = new int[] {
						2130968617,
						2130968658,
						2130968659,
						2130968660,
						2130968661,
						2130968662,
						2130968663,
						2130968664,
						2130968788,
						2130968789,
						2130968790,
						2130968791,
						2130968815,
						2130968828,
						2130968962,
						2130968963,
						2130968964,
						2130968965,
						2130968966,
						2130968967,
						2130968968,
						2130968970,
						2130968982};
				MenuGroup = new int[] {
						16842766,
						16842960,
						16843156,
						16843230,
						16843231,
						16843232};
				MenuItem = new int[] {
						16842754,
						16842766,
						16842960,
						16843014,
						16843156,
						16843230,
						16843231,
						16843233,
						16843234,
						16843235,
						16843236,
						16843237,
						16843375,
						2130968589,
						2130968607,
						2130968608,
						2130968616,
						2130968697,
						2130968772,
						2130968773,
						2130968838,
						2130968876,
						2130968958};
				MenuView = new int[] {
						16842926,
						16843052,
						16843053,
						16843054,
						16843055,
						16843056,
						16843057,
						2130968855,
						2130968893};
				NavigationView = new int[] {
						16842964,
						16842973,
						16843039,
						2130968731,
						2130968763,
						2130968782,
						2130968783,
						2130968785,
						2130968786,
						2130968833};
				NotificationBadge = new int[] {
						2130968618,
						2130968619,
						2130968633,
						2130968634,
						2130968635,
						2130968732,
						2130968831};
				PopupWindow = new int[] {
						16843126,
						16843465,
						2130968839};
				PopupWindowBackgroundState = new int[] {
						2130968888};
				RecycleListView = new int[] {
						2130968840,
						2130968843};
				RecyclerView = new int[] {
						16842948,
						16842993,
						2130968745,
						2130968746,
						2130968747,
						2130968748,
						2130968749,
						2130968793,
						2130968865,
						2130968881,
						2130968887};
				ScrimInsetsFrameLayout = new int[] {
						2130968780};
				ScrollingViewBehavior_Layout = new int[] {
						2130968639};
				SearchView = new int[] {
						16842970,
						16843039,
						16843296,
						16843364,
						2130968678,
						2130968696,
						2130968716,
						2130968762,
						2130968774,
						2130968792,
						2130968859,
						2130968860,
						2130968870,
						2130968871,
						2130968894,
						2130968899,
						2130968971};
				SignInButton = new int[] {
						2130968653,
						2130968694,
						2130968867};
				SnackbarLayout = new int[] {
						16843039,
						2130968731,
						2130968829};
				Spinner = new int[] {
						16842930,
						16843126,
						16843131,
						16843362,
						2130968853};
				SwitchCompat = new int[] {
						16843044,
						16843045,
						16843074,
						2130968878,
						2130968885,
						2130968900,
						2130968901,
						2130968903,
						2130968934,
						2130968935,
						2130968936,
						2130968959,
						2130968960,
						2130968961};
				TabItem = new int[] {
						16842754,
						16842994,
						16843087};
				TabLayout = new int[] {
						2130968904,
						2130968905,
						2130968906,
						2130968907,
						2130968908,
						2130968909,
						2130968910,
						2130968911,
						2130968912,
						2130968913,
						2130968914,
						2130968915,
						2130968916,
						2130968917,
						2130968918,
						2130968919};
				TextAppearance = new int[] {
						16842901,
						16842902,
						16842903,
						16842904,
						16842906,
						16842907,
						16843105,
						16843106,
						16843107,
						16843108,
						16843692,
						2130968751,
						2130968920};
				TextInputLayout = new int[] {
						16842906,
						16843088,
						2130968711,
						2130968712,
						2130968713,
						2130968714,
						2130968733,
						2130968734,
						2130968766,
						2130968767,
						2130968768,
						2130968847,
						2130968848,
						2130968849,
						2130968850,
						2130968851};
				Toolbar = new int[] {
						16842927,
						16843072,
						2130968651,
						2130968680,
						2130968681,
						2130968698,
						2130968699,
						2130968700,
						2130968701,
						2130968702,
						2130968703,
						2130968816,
						2130968817,
						2130968830,
						2130968835,
						2130968836,
						2130968853,
						2130968895,
						2130968896,
						2130968897,
						2130968942,
						2130968944,
						2130968945,
						2130968946,
						2130968947,
						2130968948,
						2130968949,
						2130968950,
						2130968951};
				View = new int[] {
						16842752,
						16842970,
						2130968841,
						2130968842,
						2130968932};
				ViewBackgroundHelper = new int[] {
						16842964,
						2130968631,
						2130968632};
				ViewStubCompat = new int[] {
						16842960,
						16842994,
						16842995};
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
			
			public static int[] ActionBar;
			
			public static int[] ActionBarLayout;
			
			public static int[] ActionMenuItemView;
			
			public static int[] ActionMenuView;
			
			public static int[] ActionMode;
			
			public static int[] ActivityChooserView;
			
			public static int[] AlertDialog;
			
			public static int[] AppBarLayout;
			
			public static int[] AppBarLayoutStates;
			
			public static int[] AppBarLayout_Layout;
			
			public static int[] AppCompatImageView;
			
			public static int[] AppCompatSeekBar;
			
			public static int[] AppCompatTextHelper;
			
			public static int[] AppCompatTextView;
			
			public static int[] AppCompatTheme;
			
			public static int[] BottomNavigationView;
			
			public static int[] BottomSheetBehavior_Layout;
			
			public static int[] ButtonBarLayout;
			
			public static int[] CardView;
			
			public static int[] CircleImageView;
			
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
			
			public static int[] FontFamily;
			
			public static int[] FontFamilyFont;
			
			public static int[] ForegroundLinearLayout;
			
			public static int[] LinearLayoutCompat;
			
			public static int[] LinearLayoutCompat_Layout;
			
			public static int[] ListPopupWindow;
			
			public static int[] LoadingImageView;
			
			public static int[] LottieAnimationView;
			
			public static int[] MapAttrs;
			
			public static int[] MenuGroup;
			
			public static int[] MenuItem;
			
			public static int[] MenuView;
			
			public static int[] NavigationView;
			
			public static int[] NotificationBadge;
			
			public static int[] PopupWindow;
			
			public static int[] PopupWindowBackgroundState;
			
			public static int[] RecycleListView;
			
			public static int[] RecyclerView;
			
			public static int[] ScrimInsetsFrameLayout;
			
			public static int[] ScrollingViewBehavior_Layout;
			
			public static int[] SearchView;
			
			public static int[] SignInButton;
			
			public static int[] SnackbarLayout;
			
			public static int[] Spinner;
			
			public static int[] SwitchCompat;
			
			public static int[] TabItem;
			
			public static int[] TabLayout;
			
			public static int[] TextAppearance;
			
			public static int[] TextInputLayout;
			
			public static int[] Toolbar;
			
			public static int[] View;
			
			public static int[] ViewBackgroundHelper;
			
			public static int[] ViewStubCompat;
		}
		
		/// <summary>
		/// Below Xml contains all the types related to Xml resources.
		/// </summary>
		public class Xml {
			
			// aapt resource value: 0x7F110000
			public const int network_security_config = 2131820544;
			
			// aapt resource value: 0x7F110001
			public const int provider_paths = 2131820545;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
