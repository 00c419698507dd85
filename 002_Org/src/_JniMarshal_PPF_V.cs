/*
 * Native-callback shape taking jnienv, klass and one float, returning nothing.
 */
using System;

	internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);
