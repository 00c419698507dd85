/*
 * After jnienv and klass, takes four pointers, and returns nothing.
 */
using System;

	internal delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
