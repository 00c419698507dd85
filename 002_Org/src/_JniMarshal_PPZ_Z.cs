/*
 * Native-callback shape taking jnienv, klass and one bool, returning a bool.
 */
using System;

	internal delegate bool _JniMarshal_PPZ_Z (IntPtr jnienv, IntPtr klass, bool p0);
