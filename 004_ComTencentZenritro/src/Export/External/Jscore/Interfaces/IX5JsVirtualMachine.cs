/*
 * Binds a Java interface that hands out script contexts: CreateJsContext returns an IX5JsContext.
 * Destroy, OnPause and OnResume are void calls with no arguments (descriptor ()V) for lifecycle
 * steps. Destroy is declared both here and on each IX5JsContext, and these declarations set no
 * order between the two. Looper exposes an Android Looper tied to the machine.
 */
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Jscore.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsVirtualMachine']"
	[Register ("com/tencent/zenritro/export/external/jscore/interfaces/IX5JsVirtualMachine", "", "Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsVirtualMachineInvoker")]
	public interface IX5JsVirtualMachine : IJavaObject
	{
		/// <summary>
		/// Property over getLooper, returning an android.os.Looper. A Looper runs one thread's
		/// message queue, so a Handler built on it posts work to that thread. This interface does
		/// not say whether context calls must run there.
		/// </summary>
		global::Android.OS.Looper Looper {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsVirtualMachine']/method[@name='getLooper' and count(parameter)=0]"
			[Register ("getLooper", "()Landroid/os/Looper;", "GetGetLooperHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsVirtualMachineInvoker, TBSSDK.Binding.Android")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsVirtualMachine']/method[@name='createJsContext' and count(parameter)=0]"
		[Register ("createJsContext", "()Lcom/tencent/zenritro/export/external/jscore/interfaces/IX5JsContext;", "GetCreateJsContextHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsVirtualMachineInvoker, TBSSDK.Binding.Android")]
		global::Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsContext CreateJsContext ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsVirtualMachine']/method[@name='destroy' and count(parameter)=0]"
		[Register ("destroy", "()V", "GetDestroyHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsVirtualMachineInvoker, TBSSDK.Binding.Android")]
		void Destroy ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsVirtualMachine']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsVirtualMachineInvoker, TBSSDK.Binding.Android")]
		void OnPause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.zenritro.export.external.jscore.interfaces']/interface[@name='IX5JsVirtualMachine']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler:Com.Tencent.Zenritro.Export.External.Jscore.Interfaces.IX5JsVirtualMachineInvoker, TBSSDK.Binding.Android")]
		void OnResume ();

	}
}
