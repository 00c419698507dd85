/*
 * After jnienv and klass, takes one pointer, and returns an int.
 */
using System;

	internal delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
