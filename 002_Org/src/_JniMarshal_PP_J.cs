/*
 * Takes only jnienv and klass, and returns a long.
 */
using System;

	internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
