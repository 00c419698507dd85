/*
 * Native-callback shape taking jnienv, klass and one long, returning a long.
 */
using System;

	internal delegate long _JniMarshal_PPJ_J (IntPtr jnienv, IntPtr klass, long p0);
