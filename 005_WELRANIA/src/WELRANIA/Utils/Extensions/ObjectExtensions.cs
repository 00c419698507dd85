using System;

namespace WELRANIA.Utils.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// General <see langword="as"/> operator. Returns true if cast to <typeparamref name="T"/> is succesful otherwise false.
        /// </summary>
        [Obsolete ("Use new C# is statement.")]
        public static bool CastAndDo<T>(this object obj, Action<T> action) where T : class
        {
            // The as-then-is pattern also rejects null, so a null obj returns false.
            if (obj as T is T result)
            {
                action?.Invoke(result);
                return true;
            }

            return false;
        }

        /// <summary>
        /// General <see langword="as"/> operator. Returns result if cast to <typeparamref name="T"/> is succesful otherwise default(T).
        /// </summary>
        [Obsolete ("Use new C# is statement.")]
        public static T CastAndDo<T>(this object obj, Func<T, T> action) where T : class
        {
            if (obj as T is T result)
            {
                // A function that returns null also gives default.
                return action?.Invoke(result) ?? default(T);
            }

            return default(T);
        }

        /// <summary>
        /// General <see langword="as"/> operator. Returns result if cast to <typeparamref name="TCast"/> is succesful otherwise default(TResult).
        /// </summary>
        [Obsolete ("Use new C# is statement.")]
        public static TResult CastAndDo<TCast, TResult>(this object obj, Func<TCast, TResult> action) where TCast : class
        {
            // A null function returns default without trying the cast.
            if ((action != default) && obj as TCast is TCast result)
            {
                return action(result);
            }

            return default(TResult);
        }
    }

}
