/*
 * Takes only jnienv and klass, and returns a double.
 */
using System;

	internal delegate double _JniMarshal_PP_D (IntPtr jnienv, IntPtr klass);
