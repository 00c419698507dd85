using System;

namespace WELRANIA.Utils.Extensions
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// Shared default generator used when the caller passes none; Random is not thread-safe, so
        /// concurrent callers should pass their own.
        /// </summary>
        static Random internalRnd = new Random();

        /// <summary>
        /// Writes primitive to given array.
        /// <para>(No boundary check is performed.)</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void WritePrimitive<T>(this byte[] array, int index, T data) where T : struct
        {
            WELRANIAMemoryHelper.OfType<T>.WriteToByteArray(data, array, index);
        }

        /// <summary>
        /// Reads primitive from given array.
        /// <para>(No boundary check is performed.)</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static T ReadPrimitive<T>(this byte[] array, int index) where T : struct
        {
            return WELRANIAMemoryHelper.OfType<T>.ReadFromByteArray(array, index);
        }

        /// <summary>
        /// Performs Fisher-Yates shuffle on array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void Shuffle<T>(this T[] array, Random rnd = null)
        {
            // A null generator falls back to the shared one.
            if (rnd == null)
            {
                rnd = internalRnd;
            }
            // Walks from the end; each step swaps the last unshuffled slot with a random slot at
            // or below it. For length 3 it draws from 0..2, then from 0..1.
            int length = array.Length;

            // While there remain elements to shuffle…
            while (length > 1)
            {
                // Pick a remaining element…
                var randomIndex = rnd.Next(length--);
                var temp = array[length];
                array[length] = array[randomIndex];
                array[randomIndex] = temp;
            }
        }
    }

}
