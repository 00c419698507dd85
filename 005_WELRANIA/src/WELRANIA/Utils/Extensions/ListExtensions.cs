using System;
using System.Collections.Generic;
using System.Collections;
using WELRANIA.Utils.Serialization;
using System.Linq;
using System.Reflection.Emit;
using System.Collections.ObjectModel;

namespace WELRANIA.Utils.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// One cached delegate per element type, built the first time it is used.
        /// </summary>
        private static class InternalListHelper<T>
        {
            public static Func<List<T>, T[]> GetArray; //_items

            static InternalListHelper()
            {
                // The last argument skips visibility checks, so the emitted code can read the
                // list's private field.
                var method = new DynamicMethod("GetInternalArray", attributes: System.Reflection.MethodAttributes.Public | System.Reflection.MethodAttributes.Static, callingConvention: System.Reflection.CallingConventions.Standard, typeof(T[]), new Type[] { typeof(List<T>) }, typeof(InternalListHelper<T>), true);
                ILGenerator generator = method.GetILGenerator();
                generator.Emit(OpCodes.Ldarg_0);
                // Reads the field named _items; if the runtime's List has no field by that name,
                // building the delegate fails here.
                generator.Emit(OpCodes.Ldfld, typeof(List<T>).GetField("_items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
                generator.Emit(OpCodes.Ret);
                GetArray = (Func<List<T>, T[]>)method.CreateDelegate(typeof(Func<List<T>, T[]>));
            }
        }

        /// <summary>
        /// Erases elements that matches a condition from a list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void ForEachRemovable<T>(this IList<T> list, Func<T, bool> action)
        {
            // The index only moves forward when nothing was removed, because removing an element
            // shifts the next one into slot i.
            for (int i = 0; i < list.Count;)
            {
                if (action(list[i]))
                {
                    list.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Finds first index of object qualifier qualifies with true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static int FindIndexCustom<T>(this IList<T> list, Func<T, bool> qualifier)
        {
            // A null qualifier gives -1 instead of throwing.
            if (qualifier != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    T element = list[i];
                    if (qualifier(element))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Finds first index of given object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static int FindIndex<T>(this IList<T> list, T target)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // The static Equals is used, so a null element does not throw.
                if (object.Equals (list[i], target))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reverses list inplace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void ReverseInPlace<T>(this IList<T> list)
        {
            // Stops at the midpoint; for 5 items it swaps 0 with 4 and 1 with 3 and leaves 2 in
            // place.
            for (int i = 0; i < list.Count / 2; i++)
            {
                T temp = list[i];
                list[i] = list[list.Count - i - 1];
                list[list.Count - i - 1] = temp;
            }
        }

        /// <summary>
        /// Returns new list reversing given list.
        /// </summary>
        public static IList<T> Reverse<T>(this IEnumerable<T> list)
        {
            List<T> reversedList = new List<T>();
            foreach (var element in list)
            {
                // Inserting at the front shifts every element each time, so the cost is quadratic
                // in the count.
                reversedList.Insert(0, element);
            }
            return reversedList;
        }

        /// <summary>
        /// Returns new list reversing given list.
        /// </summary>
        public static IList<T> Reverse<T>(this IList<T> list)
        {
            List<T> reversedList = new List<T>();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                reversedList.Add(list[i]);
            }
            return reversedList;
        }

        /// <summary>
        /// Returns read-only version of WELRANIAList.
        /// WELRANIAList contains read-only list internally and this extension makes use of it and eliminates
        /// unnecessary allocations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IList<T> AsReadOnly<T>(this WELRANIAList<T> list)
        {
            return list.ReadOnlyWrapper;
        }

        /// <summary>
        /// Returns read-only version of list.
        /// <para>IT DOES NOT make a copy of list.</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IList<T> AsReadOnly<T>(this IList<T> list)
        {
            // A WELRANIAList returns its cached wrapper, so no new object is allocated.
            if (list is WELRANIAList<T>) return (list as WELRANIAList<T>).ReadOnlyWrapper;
            // The wrapper shows later changes made to the source list.
            return new ReadOnlyCollection<T>(list);
        }

        /// <summary>
        /// A view over the dictionary: changes to the source are visible through it, and it has no
        /// members that change the source.
        /// </summary>
        private class ReadOnlyDictionaryWrapper<TKey, TValue> : IReadOnlyDictionary<TKey, TValue>
        {
            IDictionary<TKey, TValue> dic;

            public TValue this[TKey key] => dic[key];

            public IEnumerable<TKey> Keys => dic.Keys;


            public IEnumerable<TValue> Values => dic.Values;

            public int Count => dic.Count;

            public bool ContainsKey(TKey key) => dic.ContainsKey(key);

            public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => dic.GetEnumerator();

            public bool TryGetValue(TKey key, out TValue value) => dic.TryGetValue(key, out value);

            IEnumerator IEnumerable.GetEnumerator() => dic.GetEnumerator();

            public ReadOnlyDictionaryWrapper(IDictionary<TKey, TValue> dic)
            {
                this.dic = dic;
            }
        }

        /// <summary>
        /// Returns read-only version of dictionary.
        /// <para>IT DOES NOT make a copy of dictionary.</para>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyDictionary<TKey, TValue> AsReadOnly<TKey, TValue>(this Dictionary<TKey, TValue> dic)
        {
            return new ReadOnlyDictionaryWrapper<TKey, TValue>(dic);
        }

        /// <summary>
        /// Returns a new list that contains the elements from the source1 and contains in source2.
        /// </summary>
        public static IList<T> IntersectToList<T>(this ICollection<T> source1, IEnumerable<T> source2)
        {
            // Order and duplicates follow source2; the order of source1 is ignored.
            List<T> returnList = new List<T>();
            foreach (var element in source2)
            {
                if (source1.Contains(element))
                {
                    returnList.Add(element);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Merges two list without duplicates.
        /// It means, two lists can contain same elements, if you merge two lists, new list will contain
        /// unique elements.
        /// Complexity is O(n^2) (but n1 is n)
        /// </summary>
        public static IList<T> MergeToList<T>(this IEnumerable<T> source1, IEnumerable<T> source2)
        {
            // Duplicates already inside source1 are kept; only elements from source2 are checked
            // against the result.
            List<T> returnList = source1.ToList();

            foreach (var element in source2)
            {
                if (!returnList.Contains(element))
                {
                    returnList.Add(element);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Checks original for differences with revised object and calls related action.
        /// </summary>
        /// <param name="itemRemainedAction">itemRemainedAction can be null.</param>
        public static void CheckChanges<T>(this IEnumerable<T> original, IEnumerable<T> changed, Action<T> itemAddedAction, Action<T> itemRemovedAction, Action<T> itemRemainedAction)
        {
            // Both inputs are copied first so each is enumerated only once.
            List<T> originalList = original.ToList();
            List<T> changedList = changed.ToList();

            foreach (var element in changedList)
            {
                if (!originalList.Contains(element))
                {
                    // The added and removed actions must not be null when they are called; only
                    // the remained action may be null.
                    itemAddedAction(element);
                }
            }

            foreach (var element in originalList)
            {
                if (!changedList.Contains(element))
                {
                    itemRemovedAction(element);
                }
                else
                {
                    itemRemainedAction?.Invoke(element);
                }
            }
        }

        /// <summary>
        /// Finds object in source that is able to cast expected type and where qualifier qualifies with true.
        /// </summary>
        public static IList<T> PickupCustom<T>(this IEnumerable source, Func<T, bool> qualifier)
        {
            List<T> pickedups = new List<T>();
            if (qualifier != null)
            {
                foreach (var element in source)
                {
                    // Elements are type-tested before the qualifier sees them, so nulls are
                    // skipped.
                    if (element is T && qualifier((T)element))
                    {
                        pickedups.Add((T)element);
                    }

                }
            }
            return pickedups;
        }

        /// <summary>
        /// Finds first object in source that is able to cast expected type and where qualifier qualifies with true.
        /// </summary>
        public static T PickupCustomFirst<T>(this IEnumerable source, Func<T, bool> qualifier) where T : class
        {
            // A null qualifier or no match gives null, which cannot be told apart from each other.
            if (qualifier != null)
            {
                foreach (var element in source)
                {
                    if (element is T && qualifier((T)element))
                    {
                        return (T)element;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds object in source that is able to cast expected type where qualifier qualifies with true.
        /// </summary>
        /// <typeparam name="T">Cast pickup qualifier</typeparam>
        public static IList<T> PickupCustomAndDo<T>(this IEnumerable source, Func<T, bool> qualifier, Action<T> action)
        {
            List<T> pickedups = new List<T>();
            if (qualifier != null)
            {
                foreach (var element in source)
                {
                    if (element is T && qualifier((T)element))
                    {
                        // Each match gets the action before it is added, in source order.
                        action((T)element);
                        pickedups.Add((T)element);
                    }

                }
            }
            return pickedups;
        }

        /// <summary>
        /// Finds first object in source that is able to cast expected type where qualifier qualifies with true.
        /// </summary>
        /// <typeparam name="T">Cast pickup qualifier</typeparam>
        public static T PickupCustomFirstAndDo<T>(this IEnumerable source, Func<T, bool> qualifier, Action<T> action) where T : class
        {
            if (qualifier != null)
            {
                foreach (var element in source)
                {
                    if (element is T && qualifier((T)element))
                    {
                        // The action runs only on the first match and the scan stops there.
                        action((T)element);
                        return (T)element;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds objects in source that is able to cast expected type.
        /// </summary>
        public static IList<T> PickupType<T>(this IEnumerable source)
        {
            List<T> pickedups = new List<T>();
            foreach (var element in source)
            {
                if (element is T)
                {
                    pickedups.Add((T)element);
                }
            }
            return pickedups;
        }

        /// <summary>
        /// Finds first object in source that is able to cast expected type.
        /// </summary>
        public static T PickupTypeFirst<T>(this IEnumerable source) where T : class
        {
            foreach (var element in source)
            {
                if (element is T)
                {
                    return (T)element;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds objects in source that is able to cast expected type.
        /// </summary>
        public static IList<T> PickupTypeAndDo<T>(this IEnumerable source, Action<T> action)
        {
            List<T> pickedups = new List<T>();
            foreach (var element in source)
            {
                if (element is T)
                {
                    action((T)element);
                    pickedups.Add((T)element);
                }
            }
            return pickedups;
        }

        /// <summary>
        /// Finds first object in source that is able to cast expected type.
        /// </summary>
        public static T PickupTypeFirstAndDo<T>(this IEnumerable source, Action<T> action) where T : class
        {
            foreach (var element in source)
            {
                if (element is T)
                {
                    action((T)element);
                    return (T)element;
                }
            }
            return null;
        }

        /// <summary>
        /// foreach in action syntax
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> action)
        {
            if (action != null)
                foreach (var element in list)
                {
                    action(element);
                }
        }

        /// <summary>
        /// Executes an action foreach element. Stops the loop when action returns false.
        /// </summary>
        public static void ForEachEx<T>(this IEnumerable<T> list, Func<T, bool> action)
        {
            if (action != null)
                foreach (var element in list)
                {
                    // Returning false stops the loop at once and skips the rest of the elements.
                    if (!action(element))
                    {
                        break;
                    }
                }
        }

        /// <summary>
        /// Returns a new list joined to element passed.
        /// </summary>
        public static IList<T> JoinToNew<T>(this IEnumerable<T> list, T obj)
        {
            List<T> result = new List<T>();
            // A null source is treated as empty.
            if (list != null)
            {
                result.AddRange(list);
            }
            result.Add(obj);

            return result;
        }

        /// <summary>
        /// Returns a new list joined to passed list.
        /// </summary>
        public static IList<T> JoinToNew<T>(this IEnumerable<T> list, IEnumerable<T> otherList)
        {
            List<T> result = new List<T>();
            if (list != null)
            {
                result.AddRange(list);
            }
            if (otherList != null)
            {
                result.AddRange(otherList);
            }
            return result;
        }

        /// <summary>
        /// Joins given element to current.
        /// </summary>
        public static IList<T> Join<T>(this IList<T> list, T obj)
        {
            if (list == null)
            {
                List<T> result = new List<T>();
                result.Add(obj);
                return result;
            }

            // The result is built by WELRANIAJoinedList and not by copying here.
            return WELRANIAJoinedList<T>.CreateJoinedList(list, obj);
        }

        /// <summary>
        /// Joins given list to current.
        /// </summary>
        public static IList<T> Join<T>(this IList<T> list, IList<T> otherList)
        {
            // When one side is null the other list is returned as it is, not a copy.
            if (list == null)
            {
                return otherList;
            }

            if (otherList == null)
            {
                return list;
            }

            return WELRANIAJoinedList<T>.CreateJoinedList(list, otherList);
        }

        /// <summary>
        /// Returns a list that contains same elements of enumerable but casted to requested type.
        /// </summary>
        public static IList<T> InnerCast<T>(this IEnumerable list, InnerCastMode mode = InnerCastMode.Strict) where T : class
        {
            List<T> retList = new List<T>();
            foreach (var item in list)
            {
                if (item is T)
                {
                    retList.Add(item as T);
                }
                else
                {
                    // Strict throws on the first element that does not match, and nothing is
                    // returned. NullOnFail keeps the positions by adding null. RemoveOnFail drops
                    // the element.
                    switch (mode)
                    {
                        case InnerCastMode.Strict:
                            throw new InvalidCastException();
                        case InnerCastMode.NullOnFail:
                            retList.Add(default(T));
                            break;
                        case InnerCastMode.RemoveOnFail:
                            break;
                    }
                }
            }

            return retList;
        }

        public enum InnerCastMode
        {
            Strict,
            NullOnFail,
            RemoveOnFail
        }

        /// <summary>
        /// Returns a list that contains same elements of enumerable but casted to requested type with function given.
        /// </summary>
        public static IList<T> CustomCast<TSource, T>(this IEnumerable list, Func<TSource, T> castFunction)
        {
            List<T> retList = new List<T>();
            foreach (var item in list)
            {
                // A null item fails the type test and throws, even when TSource is a reference
                // type.
                if (item is TSource)
                {
                    retList.Add(castFunction((TSource)item));
                }
                else
                {
                    throw new InvalidCastException();
                }
            }

            return retList;
        }

        /// <summary>
        /// Gets internal array of list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static T[] GetListInternalArray<T>(this List<T> list)
        {
            // The array is the list's live backing store: it can be longer than Count, and it is
            // replaced when the list grows.
            return InternalListHelper<T>.GetArray(list);
        }

        /// <summary>
        /// Gets internal array of list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static T[] GetListInternalArray<T>(this WELRANIAList<T> list)
        {
            return list.GetArray();
        }
    }
}
