/*
 * Void-returning shapes: after jnienv and klass, this one takes two pointers then six ints.
 */
using System;

	internal delegate void _JniMarshal_PPLLIIIIII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3, int p4, int p5, int p6, int p7);
/// <summary>
/// Takes three pointers then four ints.
/// </summary>
internal delegate void _JniMarshal_PPLLLIIII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, int p5, int p6);
/// <summary>
/// Takes an int, a pointer, then six ints.
/// </summary>
internal delegate void _JniMarshal_PPILIIIIII_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, int p3, int p4, int p5, int p6, int p7);
