/*
 * Native-callback shape taking the jnienv and klass pointers plus one double, returning nothing.
 */
using System;

	internal delegate void _JniMarshal_PPD_V (IntPtr jnienv, IntPtr klass, double p0);
