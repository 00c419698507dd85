/*
 * After jnienv and klass, takes two pointers, and returns a pointer.
 */
using System;

	internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
