/*
 * Native-callback shape taking jnienv, klass and two ints, returning nothing.
 */
using System;

	internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
