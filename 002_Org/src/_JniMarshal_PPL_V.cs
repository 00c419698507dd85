/*
 * After jnienv and klass, takes one pointer, and returns nothing.
 */
using System;

	internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
