/*
 * Binds a Java controller that hands out a ServiceWorkerWebSettings object and accepts a
 * ServiceWorkerClient. The Register signatures show that both types live in the same Java package
 * as the controller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/interfaces/IX5CoreServiceWorkerController", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IX5CoreServiceWorkerControllerInvoker")]
	public interface IX5CoreServiceWorkerController : IJavaObject, IDisposable, IJavaPeerable
	{

		ServiceWorkerWebSettings ServiceWorkerWebSettings {
			[Register ("getServiceWorkerWebSettings", "()Lcom/tencent/zenritro/export/external/interfaces/ServiceWorkerWebSettings;", "GetGetServiceWorkerWebSettingsHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5CoreServiceWorkerControllerInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <summary>
		/// p0 crosses to Java as a ServiceWorkerClient reference. The connector string names the
		/// invoker method that routes the call to a managed implementation of this interface.
		/// </summary>
		[Register ("setServiceWorkerClient", "(Lcom/tencent/zenritro/export/external/interfaces/ServiceWorkerClient;)V", "GetSetServiceWorkerClient_Lcom_tencent_zenritro_export_external_interfaces_ServiceWorkerClient_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5CoreServiceWorkerControllerInvoker, TBSSDK.Binding.Android")]
		void SetServiceWorkerClient (ServiceWorkerClient p0);

	}
}
