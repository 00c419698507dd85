using System;
using System.IO;
using WELRANIA.Utils.Extensions;
using System.Reflection.Emit;

namespace WELRANIA.Utils.Extensions
{
    public static class StreamExtensions
    {
        /// <summary>
        /// A separate slot per thread.
        /// </summary>
        [ThreadStatic]
        static byte[] internalBuffer;

        /// <summary>
        /// The size is taken from the sizeof opcode once per type and cached in a static field.
        /// </summary>
        private static class SizeOf<T>
        {
            public static readonly int Size;
            static SizeOf()
            {
                DynamicMethod method = new DynamicMethod("GetTypeSize", typeof(int), Type.EmptyTypes, typeof(SizeOf<T>));
                var gen = method.GetILGenerator();
                gen.Emit(OpCodes.Sizeof, typeof(T));
                gen.Emit(OpCodes.Ret);
                Size = ((Func<int>)method.CreateDelegate(typeof(Func<int>)))();
            }
        }

        /// <summary>
        /// Writes primitive value to <see langword="MemoryStream"/>. It can automatically extend its capacity if required.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void WritePrimitive<T>(this MemoryStream s, T value) where T : struct
        {
            var size = GetStructSize<T>();
            // Doubling only once assumes one step is enough; for example, capacity 0 stays 0 after
            // doubling.
            if (s.Capacity < s.Position + size)
            {
                s.Capacity *= 2;
            }

            s.Position += size;
            if (s.Length < s.Position)
            {
                s.SetLength(s.Position);
            }
            // The position has already moved forward, so the write goes back size bytes to where
            // the value starts.
            s.GetBuffer().WritePrimitive((int)s.Position - size, value);
        }

        /// <summary>
        /// Reads primitive value from <see langword="MemoryStream"/>.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static T ReadPrimitive<T>(this MemoryStream s) where T : struct
        {
            int sizeOfT = GetStructSize<T>();
            // There is no bounds check, so a read past Length can return stale bytes that are
            // still in the buffer.
            var ret = s.GetBuffer().ReadPrimitive<T>((int)s.Position);
            s.Position += sizeOfT;
            return ret;
        }

        /// <summary>
        /// Reads primitive value from <see langword="MemoryStream"/>.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void ReadPrimitive<T>(this MemoryStream s, ref T result) where T : struct
        {
            int sizeOfT = GetStructSize<T>();
            result = s.GetBuffer().ReadPrimitive<T>((int)s.Position);
            s.Position += sizeOfT;
        }

        /// <summary>
        /// Reads the stream from its current position to the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static byte[] ReadToEnd(this Stream s)
        {
            // A single Read call may return fewer bytes than asked for; the rest of the array then
            // stays zero.
            var arr = new byte[s.Length - s.Position];
            s.Read(arr, 0, arr.Length);
            return arr;
        }

        /// <summary>
        /// Gets internal array, position and length of memory stream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static (byte[], int, int) GetInternalArray(this MemoryStream s)
        {
            // The offset is the start of the exposed slice and the length is the stream Length, not the buffer capacity.
            if (!s.TryGetBuffer(out ArraySegment<byte> seg))
            {
                return (null, -1, -1);
            }
            return (seg.Array, seg.Offset, seg.Count);
        }

        /// <summary>
        /// Gets internal array, position and length of memory stream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static (byte[], int, int) GetInternalArray(this WELRANIAByteArrayStream s)
        {
            var arry = s.GetArray(out int offset, out int length);
            return (arry, offset, length);
        }

        /// <summary>
        /// Gets internal array (buffer), position and length of stream if<see langword="MemoryStream"/> or
        /// <see langword="WELRANIAByteArrayStream"/>. Else returns (null,-1,-1);
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static (byte[], int, int) GetInternalArrayIfPossible(this System.IO.Stream s)
        {
            if (s is System.IO.MemoryStream ms)
            {
                return GetInternalArray(ms);
            }
            else if (s is WELRANIAByteArrayStream bas)
            {
                return GetInternalArray(bas);
            }

            // The tuple (null, -1, -1) marks a stream whose array cannot be exposed.
            return (null, -1, -1);
        }

        /// <summary>
        /// Gets struct size. The size is computed once per type and cached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static int GetStructSize<T>() where T : struct
        {
            return SizeOf<T>.Size;
        }
    }

}
