/*
 * After jnienv and klass, takes two pointers, and returns a bool.
 */
using System;

	internal delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
