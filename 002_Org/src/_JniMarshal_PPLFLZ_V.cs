/*
 * After jnienv and klass, takes a pointer, a float, a pointer and a bool, and returns nothing.
 */
using System;

	internal delegate void _JniMarshal_PPLFLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1, IntPtr p2, bool p3);
