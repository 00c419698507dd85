/*
 * After jnienv and klass, takes three pointers, and returns nothing.
 */
using System;

	internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
