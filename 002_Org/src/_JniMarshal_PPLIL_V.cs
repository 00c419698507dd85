/*
 * After jnienv and klass, takes a pointer, an int and a pointer, and returns nothing.
 */
using System;

	internal delegate void _JniMarshal_PPLIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
