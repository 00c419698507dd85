/*
 * Takes only jnienv and klass, and returns a pointer.
 */
using System;

	internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
