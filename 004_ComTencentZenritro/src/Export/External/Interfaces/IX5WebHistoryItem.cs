/*
 * Binds a Java history entry with a read-only id, form flag, title and URLs, writable custom data,
 * favicon and URL, and two calls for drawing a base layer onto an Android Canvas. Properties with
 * both get and set map each accessor to its own Java method, so reading and writing are separate
 * JNI calls. Values cross as Java types: strings, android.graphics.Bitmap and java.lang.Object.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebHistoryItem", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker")]
	public interface IX5WebHistoryItem : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// CustomData is typed java.lang.Object, so any Java object can be stored, and callers must
		/// cast what they read back.
		/// </summary>
		Java.Lang.Object CustomData {
			[Register ("getCustomData", "()Ljava/lang/Object;", "GetGetCustomDataHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] get;
			[Register ("setCustomData", "(Ljava/lang/Object;)V", "GetSetCustomData_Ljava_lang_Object_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] set;
		}

		Bitmap Favicon {
			[Register ("getFavicon", "()Landroid/graphics/Bitmap;", "GetGetFaviconHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] get;
			[Register ("setFavicon", "(Landroid/graphics/Bitmap;)V", "GetSetFavicon_Landroid_graphics_Bitmap_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] set;
		}

		int Id {
			[Register ("getId", "()I", "GetGetIdHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <summary>
		/// The Java getter is getIsSubmitForm, not isSubmitForm, and the Register name must match
		/// it exactly.
		/// </summary>
		bool IsSubmitForm {
			[Register ("getIsSubmitForm", "()Z", "GetGetIsSubmitFormHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <summary>
		/// OriginalUrl and Url are read through different Java getters, and only Url has a setter.
		/// </summary>
		string OriginalUrl {
			[Register ("getOriginalUrl", "()Ljava/lang/String;", "GetGetOriginalUrlHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] get;
		}

		string Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] get;
		}

		string TouchIconUrl {
			[Register ("getTouchIconUrl", "()Ljava/lang/String;", "GetGetTouchIconUrlHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] get;
		}

		string Url {
			[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] get;
			[Register ("setUrl", "(Ljava/lang/String;)V", "GetSetUrl_Ljava_lang_String_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")] set;
		}

		[Register ("canDrawBaseLayer", "()Z", "GetCanDrawBaseLayerHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")]
		bool CanDrawBaseLayer ();

		/// <summary>
		/// The signature (Landroid/graphics/Canvas;Z)Z takes a Canvas and a boolean p1 and returns
		/// a boolean. CanDrawBaseLayer is a separate no-argument query.
		/// </summary>
		[Register ("drawBaseLayer", "(Landroid/graphics/Canvas;Z)Z", "GetDrawBaseLayer_Landroid_graphics_Canvas_ZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebHistoryItemInvoker, TBSSDK.Binding.Android")]
		bool DrawBaseLayer (Canvas p0, bool p1);

	}
}
