/*
 * Native-callback shape taking jnienv, klass and one int, returning a pointer.
 */
using System;

	internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
