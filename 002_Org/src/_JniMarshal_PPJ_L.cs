/*
 * Native-callback shape taking jnienv, klass and one long, returning a pointer.
 */
using System;

	internal delegate IntPtr _JniMarshal_PPJ_L (IntPtr jnienv, IntPtr klass, long p0);
