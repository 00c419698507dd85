/*
 * Native-callback shapes, each of which starts with the jnienv and klass pointers.
 */
using System;

	internal delegate IntPtr _JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
/// <summary>
/// Then takes a pointer and two ints, and returns a pointer.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLII_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
/// <summary>
/// Then takes three ints, and returns nothing.
/// </summary>
internal delegate void _JniMarshal_PPIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
/// <summary>
/// Then takes four ints, and returns a pointer.
/// </summary>
internal delegate IntPtr _JniMarshal_PPIIII_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3);
/// <summary>
/// Then takes a pointer and three ints, and returns nothing.
/// </summary>
internal delegate void _JniMarshal_PPLIII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3);
/// <summary>
/// Then takes a pointer, two ints and a pointer, and returns nothing.
/// </summary>
internal delegate void _JniMarshal_PPLIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, IntPtr p3);
/// <summary>
/// Then takes five ints, and returns nothing.
/// </summary>
internal delegate void _JniMarshal_PPIIIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4);
/// <summary>
/// Then takes six ints, and returns a pointer.
/// </summary>
internal delegate IntPtr _JniMarshal_PPIIIIII_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, int p5);
/// <summary>
/// Then takes one long, and returns nothing.
/// </summary>
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
