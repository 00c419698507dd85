/*
 * After jnienv and klass, takes a pointer and a float, and returns nothing.
 */
using System;

	internal delegate void _JniMarshal_PPLF_V (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1);
