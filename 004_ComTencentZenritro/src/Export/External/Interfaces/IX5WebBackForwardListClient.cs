/*
 * Declares three Java callbacks that pass IX5WebHistoryItem objects to a managed listener. One
 * also carries an int for an index change, one reports a new item and one reports a removed item.
 * Java reaches a managed class that implements this interface through the handler methods named in
 * each connector string, which are resolved on the invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebBackForwardListClient", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListClientInvoker")]
	public interface IX5WebBackForwardListClient : IJavaObject, IDisposable, IJavaPeerable
	{

		/// <summary>
		/// The signature ends in I, so p1 arrives as a Java int after the history item p0.
		/// </summary>
		[Register ("onIndexChanged", "(Lcom/tencent/zenritro/export/external/interfaces/IX5WebHistoryItem;I)V", "GetOnIndexChanged_Lcom_tencent_zenritro_export_external_interfaces_IX5WebHistoryItem_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListClientInvoker, TBSSDK.Binding.Android")]
		void OnIndexChanged (IX5WebHistoryItem p0, int p1);

		[Register ("onNewHistoryItem", "(Lcom/tencent/zenritro/export/external/interfaces/IX5WebHistoryItem;)V", "GetOnNewHistoryItem_Lcom_tencent_zenritro_export_external_interfaces_IX5WebHistoryItem_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListClientInvoker, TBSSDK.Binding.Android")]
		void OnNewHistoryItem (IX5WebHistoryItem p0);

		[Register ("onRemoveHistoryItem", "(Lcom/tencent/zenritro/export/external/interfaces/IX5WebHistoryItem;)V", "GetOnRemoveHistoryItem_Lcom_tencent_zenritro_export_external_interfaces_IX5WebHistoryItem_Handler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListClientInvoker, TBSSDK.Binding.Android")]
		void OnRemoveHistoryItem (IX5WebHistoryItem p0);

	}
}
