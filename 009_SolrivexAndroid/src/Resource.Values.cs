#pragma warning disable 1591

// The app's own resource ids that its code and Resource.designer.cs read. This build has no aapt to
// give them, so they are given here: each after the highest id of its type that
// Resource.UpdateIdValues names (mipmaps and raw sounds get the two free type numbers between
// layouts and strings). A styleable holds, at each index that UpdateIdValues names, the id of
// that attribute as UpdateIdValues gives it, and 0 where UpdateIdValues gives none (the
// framework's android_* attributes and the indexes it does not name).
namespace Solrivex.Android {
	
	
	public partial class Resource {
		
		public partial class Drawable {
			
			public const int big_notification_icon = 0x7f070123;
			
			public const int ic_notification = 0x7f070124;
		}
		
		public partial class Id {
			
			public const int closeButton = 0x7f0802f1;
			
			public const int webView = 0x7f0802f2;
		}
		
		public partial class Layout {
			
			public const int Browsers = 0x7f0b00da;
		}
		
		public partial class Mipmap {
			
			public const int ic_launcher = 0x7f0c0000;
			
			public const int notification = 0x7f0c0001;
		}
		
		public partial class Raw {
			
			public const int pushN_FreeGifts = 0x7f0d0000;
			
			public const int pushN_TeamContest = 0x7f0d0001;
			
			public const int sfx_pn_10 = 0x7f0d0002;
			
			public const int sfx_pn_5 = 0x7f0d0003;
			
			public const int sfx_pn_7 = 0x7f0d0004;
			
			public const int sfx_pn_8 = 0x7f0d0005;
			
			public const int sfx_pn_9 = 0x7f0d0006;
		}
		
		public partial class Styleable {
			
			public static int[] ActionBar = new int[] {
					0x7f030045, 0x7f03004c, 0x7f03004d, 0x7f030100, 0x7f030101, 0x7f030102,
					0x7f030103, 0x7f030104, 0x7f030105, 0x7f03012b, 0x7f03013c, 0x7f03013d,
					0x7f030159, 0x7f0301b2, 0x7f0301b9, 0x7f0301bf, 0x7f0301c0, 0x7f0301c3,
					0x7f0301d6, 0x7f0301f4, 0x7f030274, 0x7f0302cb, 0x7f0302fb, 0x7f030302,
					0x7f030303, 0x7f030365, 0x7f030369, 0x7f0303d2, 0x7f0303de};
			
			public static int[] ActionBarLayout = new int[] {
					0};
			
			public static int[] ActionMenuItemView = new int[] {
					0};
			
			public static int[] ActionMenuView = new int[0];
			
			public static int[] ActionMode = new int[] {
					0x7f030045, 0x7f03004c, 0x7f0300cb, 0x7f0301b2, 0x7f030369, 0x7f0303de};
			
			public static int[] ActivityChooserView = new int[] {
					0x7f03016d, 0x7f0301dc};
			
			public static int[] AlertDialog = new int[] {
					0, 0x7f03007e, 0x7f03007f, 0x7f030269, 0x7f03026a, 0x7f0302c7,
					0x7f03033c, 0x7f03033e};
			
			public static int[] AnimatedStateListDrawableCompat = new int[] {
					0, 0, 0, 0, 0, 0};
			
			public static int[] AnimatedStateListDrawableItem = new int[] {
					0, 0};
			
			public static int[] AnimatedStateListDrawableTransition = new int[] {
					0, 0, 0, 0};
			
			public static int[] AppCompatImageView = new int[] {
					0, 0x7f030350, 0x7f0303d0, 0x7f0303d1};
			
			public static int[] AppCompatSeekBar = new int[] {
					0, 0x7f0303cc, 0x7f0303cd, 0x7f0303ce};
			
			public static int[] AppCompatTextHelper = new int[] {
					0, 0, 0, 0, 0, 0,
					0};
			
			public static int[] AppCompatTextView = new int[] {
					0, 0x7f03003e, 0x7f03003f, 0x7f030040, 0x7f030041, 0x7f030042,
					0, 0, 0, 0, 0, 0,
					0, 0, 0x7f030186, 0x7f03019e, 0, 0x7f03020c,
					0x7f030262, 0x7f030392};
			
			public static int[] AppCompatTheme = new int[] {
					0, 0, 0x7f030003, 0x7f030004, 0x7f030005, 0x7f030006,
					0x7f030007, 0x7f030008, 0x7f030009, 0x7f03000a, 0x7f03000b, 0x7f03000c,
					0x7f03000d, 0x7f03000e, 0x7f03000f, 0x7f030011, 0x7f030012, 0x7f030013,
					0x7f030014, 0, 0x7f030016, 0x7f030017, 0x7f030018, 0x7f030019,
					0x7f03001a, 0x7f03001b, 0x7f03001c, 0x7f03001d, 0x7f03001e, 0x7f03001f,
					0, 0x7f030021, 0x7f030022, 0x7f030023, 0x7f030028, 0x7f030029,
					0x7f03002a, 0x7f03002b, 0x7f03002c, 0x7f03003d, 0x7f030066, 0x7f030077,
					0x7f030078, 0x7f030079, 0x7f03007a, 0x7f03007b, 0x7f030081, 0x7f030082,
					0x7f030098, 0x7f0300a1, 0x7f0300d3, 0x7f0300d4, 0x7f0300d5, 0x7f0300d6,
					0x7f0300d7, 0x7f0300d8, 0x7f0300d9, 0x7f0300e0, 0x7f0300e1, 0x7f0300e8,
					0x7f03010f, 0x7f030139, 0x7f03013a, 0x7f03013b, 0x7f030141, 0x7f030143,
					0x7f030153, 0x7f030154, 0x7f030156, 0x7f030157, 0x7f030158, 0x7f0301bf,
					0x7f0301d0, 0x7f030265, 0, 0, 0x7f030268, 0x7f03026b,
					0x7f03026c, 0x7f03026d, 0x7f03026e, 0x7f03026f, 0, 0x7f030271,
					0x7f030272, 0, 0x7f0302e4, 0x7f0302e5, 0x7f0302e6, 0x7f0302fa,
					0x7f0302fc, 0x7f03030a, 0x7f03030c, 0x7f03030d, 0x7f03030e, 0x7f030325,
					0x7f030326, 0x7f030327, 0x7f030328, 0x7f030348, 0x7f030349, 0x7f030371,
					0x7f03039d, 0x7f03039f, 0x7f0303a0, 0x7f0303a1, 0x7f0303a3, 0x7f0303a4,
					0x7f0303a5, 0x7f0303a6, 0x7f0303ae, 0x7f0303af, 0x7f0303e0, 0x7f0303e1,
					0x7f0303e2, 0x7f0303e3, 0x7f030401, 0x7f03040f, 0x7f030410, 0x7f030411,
					0x7f030412, 0x7f030413, 0x7f030414, 0x7f030415, 0x7f030416, 0x7f030417,
					0x7f030418};
			
			public static int[] ButtonBarLayout = new int[] {
					0x7f03002f};
			
			public static int[] ColorStateListItem = new int[] {
					0, 0, 0, 0x7f030030};
			
			public static int[] CompoundButton = new int[] {
					0, 0, 0x7f030083, 0x7f030084};
			
			public static int[] CoordinatorLayout = new int[] {
					0x7f030207, 0x7f03035e};
			
			public static int[] CoordinatorLayout_Layout = new int[] {
					0, 0x7f030212, 0x7f030213, 0x7f030214, 0x7f030245, 0x7f030252,
					0x7f030253};
			
			public static int[] DrawerArrowToggle = new int[] {
					0x7f030039, 0x7f03003a, 0x7f030053, 0x7f0300d2, 0x7f03014c, 0x7f0301ac,
					0x7f030347, 0x7f0303c0};
			
			public static int[] FontFamily = new int[] {
					0x7f03019f, 0x7f0301a0, 0x7f0301a1, 0x7f0301a2, 0x7f0301a3, 0x7f0301a4};
			
			public static int[] FontFamilyFont = new int[] {
					0, 0, 0, 0, 0, 0x7f03019d,
					0x7f0301a6, 0x7f0301a7, 0x7f0301a8, 0x7f0303fb};
			
			public static int[] GradientColor = new int[] {
					0, 0, 0, 0, 0, 0,
					0, 0, 0, 0, 0, 0};
			
			public static int[] GradientColorItem = new int[] {
					0, 0};
			
			public static int[] LinearLayoutCompat = new int[] {
					0, 0, 0, 0, 0, 0x7f03013d,
					0x7f030142, 0x7f03029b, 0x7f030338};
			
			public static int[] LinearLayoutCompat_Layout = new int[] {
					0, 0, 0, 0};
			
			public static int[] ListPopupWindow = new int[] {
					0, 0};
			
			public static int[] MenuGroup = new int[] {
					0, 0, 0, 0, 0, 0};
			
			public static int[] MenuItem = new int[] {
					0, 0, 0, 0, 0, 0,
					0, 0, 0, 0, 0, 0,
					0, 0x7f030010, 0x7f030024, 0x7f030026, 0x7f030031, 0x7f0300ff,
					0x7f0301c9, 0x7f0301ca, 0x7f0302d2, 0x7f030333, 0x7f0303e5};
			
			public static int[] MenuView = new int[] {
					0, 0, 0, 0, 0, 0,
					0, 0x7f030300, 0x7f030363};
			
			public static int[] PopupWindow = new int[] {
					0, 0, 0x7f0302da};
			
			public static int[] PopupWindowBackgroundState = new int[] {
					0x7f030358};
			
			public static int[] RecycleListView = new int[] {
					0x7f0302dc, 0x7f0302e2};
			
			public static int[] SearchView = new int[] {
					0, 0, 0, 0, 0x7f0300c4, 0x7f0300f7,
					0x7f030134, 0x7f0301ae, 0x7f0301cb, 0x7f03020d, 0x7f030307, 0x7f030308,
					0x7f030323, 0x7f030324, 0x7f030364, 0x7f03036d, 0x7f030407};
			
			public static int[] Spinner = new int[] {
					0, 0, 0, 0, 0x7f0302fb};
			
			public static int[] StateListDrawable = new int[] {
					0, 0, 0, 0, 0, 0};
			
			public static int[] StateListDrawableItem = new int[] {
					0};
			
			public static int[] SwitchCompat = new int[] {
					0, 0, 0, 0x7f03033b, 0x7f03034a, 0x7f03036f,
					0x7f030370, 0x7f030372, 0x7f0303c6, 0x7f0303c7, 0x7f0303c8, 0x7f0303e9,
					0x7f0303f0, 0x7f0303f1};
			
			public static int[] TextAppearance = new int[] {
					0, 0, 0, 0, 0, 0,
					0, 0, 0, 0, 0, 0,
					0x7f03019e, 0, 0x7f030392};
			
			public static int[] Toolbar = new int[] {
					0, 0, 0x7f03007d, 0x7f0300cc, 0x7f0300cd, 0x7f030100,
					0x7f030101, 0x7f030102, 0x7f030103, 0x7f030104, 0x7f030105, 0x7f030274,
					0x7f030275, 0x7f030294, 0, 0x7f0302c8, 0x7f0302c9, 0x7f0302fb,
					0x7f030365, 0x7f030367, 0x7f030368, 0x7f0303d2, 0x7f0303d6, 0x7f0303d7,
					0x7f0303d8, 0x7f0303d9, 0x7f0303da, 0x7f0303db, 0x7f0303dc, 0x7f0303dd};
			
			public static int[] View = new int[] {
					0, 0, 0x7f0302de, 0x7f0302e1, 0x7f0303be};
			
			public static int[] ViewBackgroundHelper = new int[] {
					0, 0x7f03004e, 0x7f03004f};
			
			public static int[] ViewStubCompat = new int[] {
					0, 0, 0};
		}
	}
}
#pragma warning restore 1591
