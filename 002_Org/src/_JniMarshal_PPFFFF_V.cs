/*
 * Native-callback shape taking jnienv, klass and four floats, returning nothing.
 */
using System;

	internal delegate void _JniMarshal_PPFFFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1, float p2, float p3);
