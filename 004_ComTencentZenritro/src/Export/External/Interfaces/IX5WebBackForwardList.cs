/*
 * Binds a Java list of IX5WebHistoryItem entries, read through a current index, the current item,
 * a size and lookup by position. Each returned item is another bound interface, so it carries its
 * own Java reference and IDisposable contract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebBackForwardList", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListInvoker")]
	public interface IX5WebBackForwardList : IJavaObject, IDisposable, IJavaPeerable
	{

		int CurrentIndex {
			[Register ("getCurrentIndex", "()I", "GetGetCurrentIndexHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListInvoker, TBSSDK.Binding.Android")] get;
		}

		IX5WebHistoryItem CurrentItem {
			[Register ("getCurrentItem", "()Lcom/tencent/zenritro/export/external/interfaces/IX5WebHistoryItem;", "GetGetCurrentItemHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListInvoker, TBSSDK.Binding.Android")] get;
		}

		int Size {
			[Register ("getSize", "()I", "GetGetSizeHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListInvoker, TBSSDK.Binding.Android")] get;
		}

		/// <summary>
		/// p0 is a Java int position. This declaration adds no bounds check of its own, so the
		/// value is passed to Java unchanged.
		/// </summary>
		[Register ("getItemAtIndex", "(I)Lcom/tencent/zenritro/export/external/interfaces/IX5WebHistoryItem;", "GetGetItemAtIndex_IHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5WebBackForwardListInvoker, TBSSDK.Binding.Android")]
		IX5WebHistoryItem GetItemAtIndex (int p0);

	}
}
