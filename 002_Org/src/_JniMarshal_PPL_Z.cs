/*
 * After jnienv and klass, takes one pointer, and returns a bool.
 */
using System;

	internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
