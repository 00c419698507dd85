/*
 * After jnienv and klass, takes a pointer, a float and a pointer, and returns nothing.
 */
using System;

	internal delegate void _JniMarshal_PPLFL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1, IntPtr p2);
