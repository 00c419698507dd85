/*
 * Declares the managed side of a Java interface with two no-argument, void methods, cancel and
 * proceed. Java objects that implement it are wrapped by the invoker type named in the Register
 * attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/interfaces/SslErrorHandler", "", "Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorHandlerInvoker")]
	public interface ISslErrorHandler : IJavaObject, IDisposable, IJavaPeerable
	{

		[Register ("cancel", "()V", "GetCancelHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorHandlerInvoker, TBSSDK.Binding.Android")]
		void Cancel ();

		[Register ("proceed", "()V", "GetProceedHandler:Com.Tencent.Zenritro.Export.External.Interfaces.ISslErrorHandlerInvoker, TBSSDK.Binding.Android")]
		void Proceed ();

	}
}
