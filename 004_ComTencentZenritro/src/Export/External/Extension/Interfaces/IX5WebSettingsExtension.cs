/*
 * Declares a managed contract for a Java extension interface over web view settings, holding no
 * state of its own: each member carries a Register attribute giving a Java method name and a JNI
 * descriptor. Calls made through a wrapped Java object are routed to those Java methods by that
 * name and descriptor. When a managed class implements the interface for Java callers, each
 * connector string names a static handler getter on the invoker type that supplies the native
 * callback. Six boolean properties each pair a Java getter with a setter. The remaining members
 * are setters taking a bool, an int, a string map or a string list, and the list setter returns a
 * bool.
 */
namespace Com.Tencent.Zenritro.Export.External.Extension.Interfaces {


	/// <summary>
	/// <para>WebSettings 的扩展类，如果华为、三星的 android 系统 webview 的 WebSettings，是不具备 X5 WebSettings 的一部分功能的。 此时就可以使用扩展接口。 与系统 WebSettings 相关的方法名和参数请重复使用 WebSettings 中相关的定义； 不能在 WebSettings 中直接定义的功能， 在此扩展类中统一定义，避免增加通用接口的使用复杂度。</para>
	/// </summary>
	/// <java-name>
	/// com/tencent/zenritro/export/external/extension/interfaces/IX5WebSettingsExtension
	/// </java-name>
	[global::Android.Runtime.Register ("com/tencent/zenritro/export/external/extension/interfaces/IX5WebSettingsExtension", "", "Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker")]
	public interface IX5WebSettingsExtension : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Bound from the Java pair getBlockLocalAddressEnable and setBlockLocalAddressEnable, with
		/// the get and set prefixes dropped. The interface has no backing value, so whatever
		/// implements it decides what a read returns after a write.
		/// </summary>
		bool BlockLocalAddressEnable {
			// The descriptor "()Z" means no arguments and a Java boolean result, marshalled to C#
			// bool. The text after the colon names the handler getter on the invoker type, and the
			// part after the comma is the assembly where that type is looked up.
			[global::Android.Runtime.Register ("getBlockLocalAddressEnable", "()Z", "GetGetBlockLocalAddressEnableHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] get;
			// The descriptor "(Z)V" takes one Java boolean and returns void, and the "_Z" in the
			// handler name encodes that parameter. Changing the C# parameter type without also
			// changing the descriptor and handler name would leave the binding inconsistent.
			[global::Android.Runtime.Register ("setBlockLocalAddressEnable", "(Z)V", "GetSetBlockLocalAddressEnable_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// Unlike BlockLocalAddressEnable, this getter is is-prefixed in Java (isFitScreen). The
		/// binding drops either prefix, so only the Register strings show which Java name is
		/// called.
		/// </summary>
		bool FitScreen {
			// JNI finds the method by the exact name "isFitScreen" and the descriptor "()Z", case
			// included. A typo here compiles cleanly and fails only when the method is looked up
			// at run time.
			[global::Android.Runtime.Register ("isFitScreen", "()Z", "GetIsFitScreenHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] get;
			// The setter keeps the set prefix in Java while the getter uses is. Both accessors
			// still form one C# property because they share the name FitScreen and the bool type.
			[global::Android.Runtime.Register ("setFitScreen", "(Z)V", "GetSetFitScreen_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// Comes from getPageSolarEnableFlag and setPageSolarEnableFlag with the prefixes removed.
		/// The "Flag" suffix is part of the Java name, not something the binding adds.
		/// </summary>
		bool PageSolarEnableFlag {
			// A get-prefixed boolean getter with the "()Z" descriptor, handled by
			// GetGetPageSolarEnableFlagHandler on the invoker type. The doubled "GetGet" arises
			// because the handler name is "Get" followed by the Java method name "get…" in Pascal
			// case.
			[global::Android.Runtime.Register ("getPageSolarEnableFlag", "()Z", "GetGetPageSolarEnableFlagHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] get;
			// The one-boolean setter half of the property. Its handler name carries the "_Z"
			// parameter suffix, while the getter's handler has none because the getter takes no
			// arguments.
			[global::Android.Runtime.Register ("setPageSolarEnableFlag", "(Z)V", "GetSetPageSolarEnableFlag_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// Another is-prefixed getter paired with a set-prefixed setter, so the C# name is the Java
		/// name without either prefix. Reads and writes both go through the object the interface is
		/// attached to.
		/// </summary>
		bool ReadModeWebView {
			// Maps to Java isReadModeWebView with the descriptor "()Z". The handler name starts
			// with "GetIs" rather than "GetGet" because it follows the Java getter's own prefix.
			[global::Android.Runtime.Register ("isReadModeWebView", "()Z", "GetIsReadModeWebViewHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] get;
			// Maps to setReadModeWebView(boolean). The "(Z)V" descriptor returns nothing, so any
			// outcome of the write can only be seen by reading the property back.
			[global::Android.Runtime.Register ("setReadModeWebView", "(Z)V", "GetSetReadModeWebView_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// Bound from the Java pair isWapSitePreferred and setWapSitePreferred. Like the other
		/// boolean properties, it exposes a single bool in C# over two separate Java methods.
		/// </summary>
		bool WapSitePreferred {
			// Getter for isWapSitePreferred. The "()Z" descriptor must match the Java declaration
			// exactly, or lookup fails at run time.
			[global::Android.Runtime.Register ("isWapSitePreferred", "()Z", "GetIsWapSitePreferredHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] get;
			// Setter for setWapSitePreferred, taking a single boolean ("(Z)V"). Renaming the C#
			// property does not change which Java method is called, because the call goes by the
			// Java name in this attribute.
			[global::Android.Runtime.Register ("setWapSitePreferred", "(Z)V", "GetSetWapSitePreferred_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <summary>
		/// The last of the getter and setter pairs, from isWebViewInBackground and
		/// setWebViewInBackground. Every member after it is a plain method, even where only a
		/// setter exists in Java, because a C# property needs a getter or a one-argument setter
		/// pair to be bound as a property.
		/// </summary>
		bool WebViewInBackground {
			// An is-prefixed boolean getter with the "()Z" descriptor, wired through
			// GetIsWebViewInBackgroundHandler for managed implementations.
			[global::Android.Runtime.Register ("isWebViewInBackground", "()Z", "GetIsWebViewInBackgroundHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] get;
			// A one-boolean setter with the "(Z)V" descriptor. Its handler name ends in
			// "_ZHandler" to match the single boolean parameter, which is the same pattern used by
			// every one-boolean setter method below.
			[global::Android.Runtime.Register ("setWebViewInBackground", "(Z)V", "GetSetWebViewInBackground_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")] set;
		}

		/// <java-name>
		/// customDiskCachePathEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("customDiskCachePathEnabled", "(ZLjava/lang/String;)V", "GetCustomDiskCachePathEnabled_ZLjava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void CustomDiskCachePathEnabled (bool p0, string p1);

		/// <java-name>
		/// setARModeEnable
		/// </java-name>
		[global::Android.Runtime.Register ("setARModeEnable", "(Z)V", "GetSetARModeEnable_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetARModeEnable (bool p0);

		/// <java-name>
		/// setAcceptCookie
		/// </java-name>
		[global::Android.Runtime.Register ("setAcceptCookie", "(Z)V", "GetSetAcceptCookie_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetAcceptCookie (bool p0);

		/// <java-name>
		/// setAdditionalHttpHeaders
		/// </java-name>
		[global::Android.Runtime.Register ("setAdditionalHttpHeaders", "(Ljava/util/Map;)V", "GetSetAdditionalHttpHeaders_Ljava_util_Map_Handler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetAdditionalHttpHeaders (global::System.Collections.Generic.IDictionary<string, string>? p0);

		/// <java-name>
		/// setAutoDetectToOpenFitScreenEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setAutoDetectToOpenFitScreenEnabled", "(Z)V", "GetSetAutoDetectToOpenFitScreenEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetAutoDetectToOpenFitScreenEnabled (bool p0);

		/// <java-name>
		/// setAutoRecoredAndRestoreScaleEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setAutoRecoredAndRestoreScaleEnabled", "(Z)V", "GetSetAutoRecoredAndRestoreScaleEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetAutoRecoredAndRestoreScaleEnabled (bool p0);

		/// <java-name>
		/// setContentCacheEnable
		/// </java-name>
		[global::Android.Runtime.Register ("setContentCacheEnable", "(Z)V", "GetSetContentCacheEnable_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetContentCacheEnable (bool p0);

		/// <java-name>
		/// setDayOrNight
		/// </java-name>
		[global::Android.Runtime.Register ("setDayOrNight", "(Z)V", "GetSetDayOrNight_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetDayOrNight (bool p0);

		/// <java-name>
		/// setDisplayCutoutEnable
		/// </java-name>
		[global::Android.Runtime.Register ("setDisplayCutoutEnable", "(Z)V", "GetSetDisplayCutoutEnable_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetDisplayCutoutEnable (bool p0);

		/// <java-name>
		/// setEnableUnderLine
		/// </java-name>
		[global::Android.Runtime.Register ("setEnableUnderLine", "(Z)V", "GetSetEnableUnderLine_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetEnableUnderLine (bool p0);

		/// <java-name>
		/// setFirstScreenDetect
		/// </java-name>
		[global::Android.Runtime.Register ("setFirstScreenDetect", "(Z)V", "GetSetFirstScreenDetect_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetFirstScreenDetect (bool p0);

		/// <java-name>
		/// setFirstScreenSoftwareTextureDraw
		/// </java-name>
		[global::Android.Runtime.Register ("setFirstScreenSoftwareTextureDraw", "(Z)V", "GetSetFirstScreenSoftwareTextureDraw_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetFirstScreenSoftwareTextureDraw (bool p0);

		/// <java-name>
		/// setForcePinchScaleEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setForcePinchScaleEnabled", "(Z)V", "GetSetForcePinchScaleEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetForcePinchScaleEnabled (bool p0);

		/// <java-name>
		/// setFramePerformanceRecordEnable
		/// </java-name>
		[global::Android.Runtime.Register ("setFramePerformanceRecordEnable", "(Z)V", "GetSetFramePerformanceRecordEnable_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetFramePerformanceRecordEnable (bool p0);

		/// <java-name>
		/// setHttpDnsDomains
		/// </java-name>
		[global::Android.Runtime.Register ("setHttpDnsDomains", "(Ljava/util/List;)Z", "GetSetHttpDnsDomains_Ljava_util_List_Handler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		bool SetHttpDnsDomains (global::System.Collections.Generic.IList<string> p0);

		/// <java-name>
		/// setImageScanEnable
		/// </java-name>
		[global::Android.Runtime.Register ("setImageScanEnable", "(Z)V", "GetSetImageScanEnable_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetImageScanEnable (bool p0);

		/// <java-name>
		/// setImgAsDownloadFile
		/// </java-name>
		[global::Android.Runtime.Register ("setImgAsDownloadFile", "(Z)V", "GetSetImgAsDownloadFile_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetImgAsDownloadFile (bool p0);

		/// <java-name>
		/// setIsViewSourceMode
		/// </java-name>
		[global::Android.Runtime.Register ("setIsViewSourceMode", "(Z)V", "GetSetIsViewSourceMode_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetIsViewSourceMode (bool p0);

		/// <java-name>
		/// setJSPerformanceRecordEnable
		/// </java-name>
		[global::Android.Runtime.Register ("setJSPerformanceRecordEnable", "(Z)V", "GetSetJSPerformanceRecordEnable_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetJSPerformanceRecordEnable (bool p0);

		/// <java-name>
		/// setJavaScriptOpenWindowsBlockedNotifyEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setJavaScriptOpenWindowsBlockedNotifyEnabled", "(Z)V", "GetSetJavaScriptOpenWindowsBlockedNotifyEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetJavaScriptOpenWindowsBlockedNotifyEnabled (bool p0);

		/// <java-name>
		/// setOnContextMenuEnable
		/// </java-name>
		[global::Android.Runtime.Register ("setOnContextMenuEnable", "(Z)V", "GetSetOnContextMenuEnable_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetOnContextMenuEnable (bool p0);

		/// <java-name>
		/// setOnlyDomTreeBuild
		/// </java-name>
		[global::Android.Runtime.Register ("setOnlyDomTreeBuild", "(Z)V", "GetSetOnlyDomTreeBuild_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetOnlyDomTreeBuild (bool p0);

		/// <java-name>
		/// setPageCacheCapacity
		/// </java-name>
		[global::Android.Runtime.Register ("setPageCacheCapacity", "(I)V", "GetSetPageCacheCapacity_IHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetPageCacheCapacity (int p0);

		/// <java-name>
		/// setPicModel
		/// </java-name>
		[global::Android.Runtime.Register ("setPicModel", "(I)V", "GetSetPicModel_IHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetPicModel (int p0);

		/// <java-name>
		/// setPreFectch
		/// </java-name>
		[global::Android.Runtime.Register ("setPreFectch", "(Z)V", "GetSetPreFectch_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetPreFectch (bool p0);

		/// <java-name>
		/// setPreFectchEnableWhenHasMedia
		/// </java-name>
		[global::Android.Runtime.Register ("setPreFectchEnableWhenHasMedia", "(Z)V", "GetSetPreFectchEnableWhenHasMedia_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetPreFectchEnableWhenHasMedia (bool p0);

		/// <java-name>
		/// setRecordRequestEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setRecordRequestEnabled", "(Z)V", "GetSetRecordRequestEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetRecordRequestEnabled (bool p0);

		/// <java-name>
		/// setRememberScaleValue
		/// </java-name>
		[global::Android.Runtime.Register ("setRememberScaleValue", "(Z)V", "GetSetRememberScaleValue_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetRememberScaleValue (bool p0);

		/// <java-name>
		/// setSelectionColorEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setSelectionColorEnabled", "(Z)V", "GetSetSelectionColorEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetSelectionColorEnabled (bool p0);

		/// <java-name>
		/// setShouldRequestFavicon
		/// </java-name>
		[global::Android.Runtime.Register ("setShouldRequestFavicon", "(Z)V", "GetSetShouldRequestFavicon_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetShouldRequestFavicon (bool p0);

		/// <java-name>
		/// setShouldTrackVisitedLinks
		/// </java-name>
		[global::Android.Runtime.Register ("setShouldTrackVisitedLinks", "(Z)V", "GetSetShouldTrackVisitedLinks_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetShouldTrackVisitedLinks (bool p0);

		/// <java-name>
		/// setSmartFullScreenEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setSmartFullScreenEnabled", "(Z)V", "GetSetSmartFullScreenEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetSmartFullScreenEnabled (bool p0);

		/// <java-name>
		/// setTbsARShareType
		/// </java-name>
		[global::Android.Runtime.Register ("setTbsARShareType", "(I)V", "GetSetTbsARShareType_IHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetTbsARShareType (int p0);

		/// <java-name>
		/// setTextDecorationUnlineEnabled
		/// </java-name>
		[global::Android.Runtime.Register ("setTextDecorationUnlineEnabled", "(Z)V", "GetSetTextDecorationUnlineEnabled_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetTextDecorationUnlineEnabled (bool p0);

		/// <java-name>
		/// setUseQProxy
		/// </java-name>
		[global::Android.Runtime.Register ("setUseQProxy", "(Z)V", "GetSetUseQProxy_ZHandler:Com.Tencent.Zenritro.Export.External.Extension.Interfaces.IX5WebSettingsExtensionInvoker, TBSSDK.Binding.Android")]
		void SetUseQProxy (bool p0);
	}
}
