/*
 * After jnienv and klass, takes a pointer and a bool, and returns a bool.
 */
using System;

	internal delegate bool _JniMarshal_PPLZ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
