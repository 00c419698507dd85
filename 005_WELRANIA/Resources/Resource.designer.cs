// The app's resource ids, as Xamarin.Android keeps them in Resource.designer.cs: one constant per
// resource under Resources/ (the folder of each kind is named in the comment of its class).
namespace Breeze.Droid
{
	public partial class Resource
	{
		// anim
		public partial class Animation
		{
			public const int abc_grow_fade_in_from_bottom = 0x7f010000;
			public const int abc_shrink_fade_out_from_bottom = 0x7f010001;
			public const int alpha_in = 0x7f010002;
			public const int com_umeng_dialog_in = 0x7f010003;
			public const int InFromLeft = 0x7f010004;
			public const int InFromRight = 0x7f010005;
			public const int push_up_in = 0x7f010006;
			public const int slide_from_bottom = 0x7f010007;
			public const int slide_from_left = 0x7f010008;
			public const int slide_from_right = 0x7f010009;
		}
		// drawable
		public partial class Drawable
		{
			public const int back_icon = 0x7f020000;
			public const int cm_back = 0x7f020001;
			public const int cm_logo = 0x7f020002;
			public const int icon = 0x7f020003;
			public const int left_icon = 0x7f020004;
		}
		// @+id in layout
		public partial class Id
		{
			public const int icon_normal = 0x7f030000;
			public const int icon_selected = 0x7f030001;
			public const int progress = 0x7f030002;
			public const int realtabcontent = 0x7f030003;
			public const int root = 0x7f030004;
			public const int rootView = 0x7f030005;
			public const int tabhost = 0x7f030006;
			public const int tabs = 0x7f030007;
			public const int title = 0x7f030008;
			public const int toolbar = 0x7f030009;
			public const int toolbar_title = 0x7f03000a;
			public const int web_fragment_webview = 0x7f03000b;
			public const int webView = 0x7f03000c;
			public const int webview = 0x7f03000d;
		}
		// layout
		public partial class Layout
		{
			public const int CacheFragment = 0x7f040000;
			public const int fragment_web_x5 = 0x7f040001;
			public const int layout_main = 0x7f040002;
			public const int page_web = 0x7f040003;
			public const int Tab = 0x7f040004;
			public const int TabIndicator = 0x7f040005;
			public const int WebLayout = 0x7f040006;
		}
		// mipmap
		public partial class Mipmap
		{
			public const int ic_launcher = 0x7f050000;
			public const int ic_launcher_round = 0x7f050001;
		}
		// values/strings.xml
		public partial class String
		{
			public const int app_name = 0x7f060000;
			public const int logo = 0x7f060001;
			public const int tabbar_item_explore = 0x7f060002;
		}
		// values/styles.xml
		public partial class Style
		{
			public const int AnimActivityTheme = 0x7f070000;
			public const int SplashTheme = 0x7f070001;
		}
		// xml
		public partial class Xml
		{
			public const int file_paths = 0x7f080000;
		}
	}
}
