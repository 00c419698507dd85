namespace WELRANIA.Utils.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// WELRANIA strings hash function. Uses multiplier 3074457345618258799 with offset value 3074457345618258791.
        /// </summary>
        public static ulong ULongHash(this string str)
        {
            // Arithmetic wraps around modulo 2^64 without an overflow check; an empty string
            // returns the offset value.
            ulong result = 3074457345618258791;
            for (int i = 0; i < str.Length; i++)
            {
                result += str[i];
                result *= 3074457345618258799;
            }
            return result;
        }
    }
}
