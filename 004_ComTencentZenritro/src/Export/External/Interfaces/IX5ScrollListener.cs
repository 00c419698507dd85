/*
 * Binds a single Java callback, onOverScroll, whose signature (IIIIIIIIZ)Z takes eight ints and a
 * boolean and returns a boolean. Managed implementations receive it through the invoker handler
 * named in its Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/interfaces/IX5ScrollListener", "", "Com.Tencent.Zenritro.Export.External.Interfaces.IX5ScrollListenerInvoker")]
	public interface IX5ScrollListener : IJavaObject, IDisposable, IJavaPeerable
	{

		[Register ("onOverScroll", "(IIIIIIIIZ)Z", "GetOnOverScroll_IIIIIIIIZHandler:Com.Tencent.Zenritro.Export.External.Interfaces.IX5ScrollListenerInvoker, TBSSDK.Binding.Android")]
		bool OnOverScroll (int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, bool p8);

	}
}
