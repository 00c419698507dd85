/*
 * Native-callback shape taking jnienv, klass and two floats, returning nothing.
 */
using System;

	internal delegate void _JniMarshal_PPFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1);
