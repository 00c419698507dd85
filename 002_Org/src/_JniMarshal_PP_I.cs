/*
 * Takes only jnienv and klass, and returns an int.
 */
using System;

	internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
