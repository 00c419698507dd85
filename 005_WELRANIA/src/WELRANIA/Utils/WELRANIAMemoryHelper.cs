/*
 * Builds small IL methods at run time around the cpblk instruction. They make raw block copies
 * between arrays, unmanaged pointers and byte arrays, and read or write one struct value at a byte
 * offset. The outer static constructor creates the pointer-to-pointer Cpblk delegate and then runs
 * the OfType<T> static constructor for a fixed set of common value types, so their delegates exist
 * up front. For any other struct, OfType<T> builds its seven delegates on first use, or when
 * CompileDynamicMethodsForType<T> forces it. Each copy length is sizeof(T) times an element count,
 * and callers must keep the whole span inside both buffers.
 */
using System;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace WELRANIA.Utils
{
	public static class WELRANIAMemoryHelper
	{
		/// <summary>
		/// Arguments are destination address, source address and byte count, in cpblk's own operand
		/// order.
		/// </summary>
		public static Action<IntPtr, IntPtr, uint> Cpblk;

		public class OfType<T> where T : struct
		{
			/// <summary>
			/// Arguments are array, pointer, start index and element count.
			/// </summary>
			public static Action<T[], IntPtr, int, int> CopyArrayToMemory;
			public static Action<T[], IntPtr, int, int> CopyMemoryToArray;
			public static Action<T[], int, int, T[], int> CopyArrayToArray;

			/// <summary>
			/// Arguments are source array, source index, element count, destination byte array and
			/// destination byte offset; the count is in T elements, not bytes.
			/// </summary>
			public static Action<T[], int, int, byte[], int> CopyArrayToByteArray;
			/// <summary>
			/// Arguments are source byte array, byte offset, element count in T, destination array
			/// and destination index.
			/// </summary>
			public static Action<byte[], int, int, T[], int> CopyByteArrayToArray;
			
			public static Action<T, byte[], int> WriteToByteArray;
			public static Func<byte[], int, T>   ReadFromByteArray;

			static OfType()
			{
				// cpblk pops destination, source and size. Here the pointer is the destination and
				// &array[index] the source, so the copy runs from array to memory. Example: for
				// int, index 2 and count 3 copy 12 bytes starting at array[2].
				var dm = new DynamicMethod("welrania_t_CopyArrayToMemory", typeof(void), new Type[]{typeof(T[]), typeof(IntPtr), typeof(int), typeof(int)}, typeof(OfType<T>));
				var il = dm.GetILGenerator();
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldarg_2);
				il.Emit(OpCodes.Ldelema, typeof(T));
				il.Emit(OpCodes.Sizeof, typeof(T));
				il.Emit(OpCodes.Ldarg_3);
				il.Emit(OpCodes.Mul);
				il.Emit(OpCodes.Cpblk);
				il.Emit(OpCodes.Ret);
				CopyArrayToMemory = (Action<T[], IntPtr, int, int>)dm.CreateDelegate(typeof(Action<T[], IntPtr, int, int>));

				dm = new DynamicMethod("welrania_t_CopyMemoryToArray", typeof(void), new Type[]{typeof(T[]), typeof(IntPtr), typeof(int), typeof(int)}, typeof(OfType<T>));
				il = dm.GetILGenerator();
				// Same shape with the operands swapped: &array[index] is the destination and the
				// pointer is the source.
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldarg_2);
				il.Emit(OpCodes.Ldelema, typeof(T));
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Sizeof, typeof(T));
				il.Emit(OpCodes.Ldarg_3);
				il.Emit(OpCodes.Mul);
				il.Emit(OpCodes.Cpblk);
				il.Emit(OpCodes.Ret);
				CopyMemoryToArray = (Action<T[], IntPtr, int, int>)dm.CreateDelegate(typeof(Action<T[], IntPtr, int, int>));

				dm = new DynamicMethod("welrania_t_CopyArrayToArray", typeof(void), new Type[]{typeof(T[]), typeof(int), typeof(int), typeof(T[]), typeof(int)}, typeof(OfType<T>));
				il = dm.GetILGenerator();
				// The destination address &dst[dstIndex] is pushed before the source
				// &src[srcIndex], even though the argument list names the source first.
				il.Emit(OpCodes.Ldarg_3);
				il.Emit(OpCodes.Ldarg_S, (byte)4);
				il.Emit(OpCodes.Ldelema, typeof(T));
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Ldelema, typeof(T));
				il.Emit(OpCodes.Sizeof, typeof(T));
				il.Emit(OpCodes.Ldarg_2);
				il.Emit(OpCodes.Mul);
				il.Emit(OpCodes.Cpblk);
				il.Emit(OpCodes.Ret);
				CopyArrayToArray = (Action<T[], int, int, T[], int>)dm.CreateDelegate(typeof(Action<T[], int, int, T[], int>));

				dm = new DynamicMethod("welrania_t_CopyArrayToByteArray", typeof(void), new Type[]{typeof(T[]), typeof(int), typeof(int), typeof(byte[]), typeof(int)}, typeof(OfType<T>));
				il = dm.GetILGenerator();
				// The destination is a byte element address, so its offset is in bytes while the
				// source index counts T elements. Example: for double, index 1 and count 2 copy 16
				// bytes from src[1] to the given byte offset.
				il.Emit(OpCodes.Ldarg_3);
				il.Emit(OpCodes.Ldarg_S, (byte)4);
				il.Emit(OpCodes.Ldelema, typeof(byte));
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Ldelema, typeof(T));
				il.Emit(OpCodes.Sizeof, typeof(T));
				il.Emit(OpCodes.Ldarg_2);
				il.Emit(OpCodes.Mul);
				il.Emit(OpCodes.Cpblk);
				il.Emit(OpCodes.Ret);
				CopyArrayToByteArray = (Action<T[], int, int, byte[], int>)dm.CreateDelegate(typeof(Action<T[], int, int, byte[], int>));

				dm = new DynamicMethod("welrania_t_CopyByteArrayToArray", typeof(void), new Type[]{typeof(byte[]), typeof(int), typeof(int), typeof(T[]), typeof(int)}, typeof(OfType<T>));
				il = dm.GetILGenerator();
				il.Emit(OpCodes.Ldarg_3);
				il.Emit(OpCodes.Ldarg_S, (byte)4);
				il.Emit(OpCodes.Ldelema, typeof(T));
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Ldelema, typeof(byte));
				// The size still uses sizeof(T), so count is the number of T values to fill, not
				// the number of bytes read.
				il.Emit(OpCodes.Sizeof, typeof(T));
				il.Emit(OpCodes.Ldarg_2);
				il.Emit(OpCodes.Mul);
				il.Emit(OpCodes.Cpblk);
				il.Emit(OpCodes.Ret);
				CopyByteArrayToArray = (Action<byte[], int, int, T[], int>)dm.CreateDelegate(typeof(Action<byte[], int, int, T[], int>));

				dm = new DynamicMethod("welrania_t_WriteToByteArray", typeof(void), new Type[]{typeof(T), typeof(byte[]), typeof(int)}, typeof(OfType<T>));
				il = dm.GetILGenerator();
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Ldarg_2);
				il.Emit(OpCodes.Ldelema, typeof(byte));
				// Stobj needs the address below the value on the stack, so the byte element
				// address is converted to a native int and pushed first, then the value is stored
				// there as a T.
				il.Emit(OpCodes.Conv_I);
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Stobj, typeof(T));
				il.Emit(OpCodes.Ret);
				WriteToByteArray = (Action<T, byte[], int>)dm.CreateDelegate(typeof(Action<T, byte[], int>));

				dm = new DynamicMethod("welrania_t_ReadFromByteArray", typeof(T), new Type[]{typeof(byte[]), typeof(int)}, typeof(OfType<T>));
				il = dm.GetILGenerator();
				il.Emit(OpCodes.Ldarg_0);
				il.Emit(OpCodes.Ldarg_1);
				il.Emit(OpCodes.Ldelema, typeof(byte));
				// Ldobj reads sizeof(T) bytes starting at bytes[offset] as one T.
				il.Emit(OpCodes.Ldobj, typeof(T));
				il.Emit(OpCodes.Ret);
				ReadFromByteArray = (Func<byte[], int, T>)dm.CreateDelegate(typeof(Func<byte[], int, T>));
			}
		}

		private static void CompileDynamicMethodsForCommonTypes()
		{
			// RunClassConstructor runs each type initializer at most once, so these calls only
			// build the delegates early.
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<Int16>).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<UInt16>).TypeHandle);
			
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<Int32>).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<UInt32>).TypeHandle);
			
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<Int64>).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<UInt64>).TypeHandle);
			
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<Single>).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<Double>).TypeHandle);
			
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<Char>).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<Boolean>).TypeHandle);
			
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<DateTime>).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<TimeSpan>).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<Guid>).TypeHandle);
		}
		
		public static void CompileDynamicMethodsForType<T>() where T : struct
		{
			// Lets callers build the delegates for another struct type before its first use.
			RuntimeHelpers.RunClassConstructor(typeof(WELRANIAMemoryHelper.OfType<T>).TypeHandle);
		}
		
		static WELRANIAMemoryHelper()
		{
			// Pointer form of cpblk, with no managed element addresses involved.
			var dm = new DynamicMethod("welrania_Cpblk", typeof(void), new Type[]{typeof(IntPtr), typeof(IntPtr), typeof(uint)}, typeof(WELRANIAMemoryHelper));
			var il = dm.GetILGenerator();
			il.Emit(OpCodes.Ldarg_0);
			il.Emit(OpCodes.Ldarg_1);
			il.Emit(OpCodes.Ldarg_2);
			il.Emit(OpCodes.Cpblk);
			il.Emit(OpCodes.Ret);
			Cpblk = (Action<IntPtr, IntPtr, uint>)dm.CreateDelegate(typeof(Action<IntPtr, IntPtr, uint>));

			CompileDynamicMethodsForCommonTypes();
		}
	}
}
