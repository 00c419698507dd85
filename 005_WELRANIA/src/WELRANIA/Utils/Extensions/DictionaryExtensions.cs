using System;
using System.Collections.Generic;

namespace WELRANIA.Utils.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Returns dynamic-wrapped dictionary object.
        /// Nested dictionaries are wrapped with <see cref="WELRANIADynamic{T}"/>.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static dynamic AsDynamic<T>(this IDictionary<string, T> dic)
        {
            return new WELRANIADynamic<T>(dic, true);
        }

        /// <summary>
        /// Try to get value. Returns true if value is presented and is instance of type TExpected otherwise false. If value
        /// is not of type TExpected then value is set as default(TExpected) for given type.
        /// </summary>
        public static bool TryGetValueAs<TKey, TValue, TExpected>(this IDictionary<TKey, TValue> dic, TKey key, out TExpected value)
        {
            // False covers two cases, a missing key and a value of the wrong type; in both, value
            // is set to default.
            if (dic.TryGetValue(key, out var val))
            {
                if (val is TExpected)
                {
                    // Boxing through object allows the cast between the two unrelated generic
                    // types.
                    value = (TExpected)(object)val;
                    return true;
                }
                else
                {
                    value = default(TExpected);
                    return false;
                }
            }
            else
            {
                value = default(TExpected);
                return false;
            }
        }

        /// <summary>
        /// Try to get value and call action if successful. Returns true if value is present. Value should LITERALLY match
        /// on ContainsKey function there is no silent conversion is operate on.
        /// </summary>
        public static bool TryGetAndDo<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key, Action<TValue> action)
        {
            // The key is looked up twice, once in ContainsKey and once in the indexer.
            if (dic.ContainsKey(key))
            {
                // Returns true for a present key even when the action is null.
                action?.Invoke(dic[key]);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Try to get value as type TExpected and call action if successful. Returns true if value is present. vValue
        /// should LITERALLY match on ContainsKey function there is no silent conversion is operate on.
        /// </summary>
        public static bool TryGetAsAndDo<TKey, TValue, TExpected>(this IDictionary<TKey, TValue> dic, TKey key, Action<TExpected> action)
        {
            // Returns true whenever the key exists, even if the value is not a TExpected and the
            // action is not called.
            if (dic.ContainsKey(key))
            {
                if (action != null)
                {
                    object val = dic[key];
                    // A null value fails the type test, so the action is skipped.
                    if (val is TExpected)
                    {
                        action((TExpected)val);
                    }
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Try to get value and call action  and return its return value if successful value is present.
        /// Action function should return boolean.
        /// Value should LITERALLY match on ContainsKey function there is no silent conversion is operate on.
        /// </summary>
        public static bool TryGetAndDo<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key, Func<TValue, bool> action)
        {
            // False is returned for a missing key, for a null function, and for a function that
            // returns false; the caller cannot tell these apart.
            if (dic.ContainsKey(key))
            {
                if (action != null)
                {
                    return action(dic[key]);
                }
            }

            return false;
        }

        /// <summary>
        /// Try to get two value and call action if successful. Returns true if values are present. Value should LITERALLY match
        /// on ContainsKey function there is no silent conversion is operate on.
        /// </summary>
        public static bool TryGet2AndDo<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key1, TKey key2, Action<TValue, TValue> action)
        {
            // All keys must be present; otherwise nothing is called and false is returned.
            if (dic.ContainsKey(key1) && dic.ContainsKey(key2))
            {
                action?.Invoke(dic[key1], dic[key2]);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Try to get two value and call action and return its return value if successful values are present.
        /// Action function should return boolean.
        /// Value should LITERALLY match on ContainsKey function there is no silent conversion is operate on.
        /// </summary>
        public static bool TryGet2AndDo<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key1, TKey key2, Func<TValue, TValue, bool> action)
        {
            if (dic.ContainsKey(key1) && dic.ContainsKey(key2))
            {
                if (action != null)
                {
                    return action(dic[key1], dic[key2]);
                }
            }
            
            return false;
        }

        /// <summary>
        /// Try to get three values and call action if successful. Returns true if values are present. Values should LITERALLY match
        /// on ContainsKey function there is no silent conversion is operate on.
        /// </summary>
        public static bool TryGet3AndDo<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key1, TKey key2, TKey key3, Action<TValue, TValue, TValue> action)
        {
            // All three keys must exist before any value is read.
            if (dic.ContainsKey(key1) && dic.ContainsKey(key2) && dic.ContainsKey(key3))
            {
                action?.Invoke(dic[key1], dic[key2], dic[key3]);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Try to get three values and call action and return its return value if successful if value are present.
        /// Action function should return boolean.
        /// Values should LITERALLY match on ContainsKey function there is no silent conversion is operate on.
        /// </summary>
        public static bool TryGet3AndDo<TKey, TValue>(this IDictionary<TKey, TValue> dic, TKey key1, TKey key2, TKey key3, Func<TValue, TValue, TValue, bool> action)
        {
            // False is returned for a missing key, for a null function, and for a function that
            // returns false.
            if (dic.ContainsKey(key1) && dic.ContainsKey(key2) && dic.ContainsKey(key3))
            {
                if (action != null)
                {
                    return action(dic[key1], dic[key2], dic[key3]);
                }
            }

            return false;
        }
    }
}
