/*
 * After jnienv and klass, takes three pointers, and returns a pointer.
 */
using System;

	internal delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
