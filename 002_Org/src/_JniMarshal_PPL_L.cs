/*
 * After jnienv and klass, takes one pointer, and returns a pointer.
 */
using System;

	internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
