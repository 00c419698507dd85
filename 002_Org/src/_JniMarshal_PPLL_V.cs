/*
 * After jnienv and klass, takes two pointers, and returns nothing.
 */
using System;

	internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
