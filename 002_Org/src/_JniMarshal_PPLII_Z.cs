/*
 * Bool-returning shape taking jnienv, klass, a pointer and two ints.
 */
using System;

	internal delegate bool _JniMarshal_PPLII_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
/// <summary>
/// The same shape without the leading pointer.
/// </summary>
internal delegate bool _JniMarshal_PPII_Z (IntPtr jnienv, IntPtr klass, int p0, int p1);
