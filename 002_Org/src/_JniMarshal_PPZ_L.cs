/*
 * Takes jnienv, klass and one bool, and returns a pointer.
 */
using System;

	internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// The same shape, but with two bools.
/// </summary>
internal delegate IntPtr _JniMarshal_PPZZ_L (IntPtr jnienv, IntPtr klass, bool p0, bool p1);
