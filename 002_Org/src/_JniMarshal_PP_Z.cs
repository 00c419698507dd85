/*
 * Takes only jnienv and klass, and returns a bool.
 */
using System;

	internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
