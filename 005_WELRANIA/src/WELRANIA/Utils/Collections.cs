/*
 * Presents two lists as one read-only IList<T> whose indexes run through the first list and then
 * continue into the second, without copying either. Lookups, Contains, Count and CopyTo each
 * consult the first list before the second and read both counts live, so changes made to the
 * underlying lists show through. The factory that takes a single item wraps it in a private second
 * list and, when handed a joined list already built that way, appends to it in place instead of
 * nesting. Enumeration goes through an index-based enumerator that reads the list through its
 * indexer and Count on each step.
 */
using WELRANIA.Utils.Extensions;
using WELRANIA.Utils.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace WELRANIA.Utils
{
    /// <summary>
    /// An combined list. Not thread safe. You can pass any two lists as the constructor arguments. The class
    /// was created by starting with a two-index structure, and then abstracting out the second list access.
    /// </summary>
    [WELRANIASerializable]
    public class WELRANIAJoinedList<T> : IList<T>
    {
        /// <summary>
        /// Both list fields and the flag are marked as data members for the WELRANIA serializer;
        /// the constructors store the lists passed in by reference rather than copying them.
        /// </summary>
        [WELRANIADataMember]
        private IList<T> firstList = null;
        [WELRANIADataMember]
        private IList<T> secondList = null;

        public static WELRANIAJoinedList<T> CreateJoinedList(IList<T> first, IList<T> second)
        {
            return new WELRANIAJoinedList<T>(first, second);
        }

        /// <summary>
        /// The lambda passed to CastAndDo appends the item to a joined list whose second list is
        /// its own temporary one and returns that same instance, so Create(Create(a, x), y) gives
        /// one list over a followed by x, y rather than a nested join; otherwise the lambda returns
        /// null.
        /// </summary>
        public static WELRANIAJoinedList<T> CreateJoinedList(IList<T> first, T second)
        {
            WELRANIAJoinedList<T> output = first.CastAndDo<WELRANIAJoinedList<T>>((c) => { if (c.UsingTempSecondList) { c.AddToSecondList(second); return c; } else return null; });
            
            // A null result falls back to a new joined list over first and a fresh one-item second
            // list.
            if (output == null)
            {
                output = new WELRANIAJoinedList<T>(first, second);
            }

            return output;
        }

        /// <summary>
        /// True only when the second list was created here to hold appended items, so
        /// AddToSecondList never writes into a list a caller passed in.
        /// </summary>
        [WELRANIADataMember]
        public bool UsingTempSecondList { get; private set; }

        private void AddToSecondList(T item)
        {
            if (UsingTempSecondList)
            {
                secondList.Add(item);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        private WELRANIAJoinedList(IList<T> first, IList<T> second)
        {
            this.firstList = first;
            this.secondList = second;
            this.UsingTempSecondList = false;
        }

        /// <summary>
        /// Starts the owned second list with the single item and sets the flag that lets
        /// CreateJoinedList keep appending to it.
        /// </summary>
        private WELRANIAJoinedList(IList<T> first, T second)
        {
            this.firstList = first;
            this.secondList = new List<T>();
            this.secondList.Add(second);
            this.UsingTempSecondList = true;
        }

        /// <summary>
        /// Leaves both list fields null and the flag false.
        /// </summary>
        private WELRANIAJoinedList()
        {

        }

        /// <summary>
        /// Searches the first list, then the second, shifting a second-list hit by the first list's
        /// count; with first [a, b] and second [c], IndexOf(c) is 0 + 2 = 2. A value present in
        /// both lists reports its first-list position.
        /// </summary>
        int IList<T>.IndexOf(T item)
        {
            int check = firstList.IndexOf(item);
            if (check >= 0)
            {
                return check;
            }
            else
            {
                check = secondList.IndexOf(item);
                if (check >= 0)
                {
                    return check + firstList.Count;
                }
            }

            return -1;
        }

        /// <summary>
        /// Insert, RemoveAt, Add, Clear, Remove and the indexer setter all throw
        /// NotSupportedException, matching IsReadOnly returning true.
        /// </summary>
        void IList<T>.Insert(int index, T item)
        {
            throw new NotSupportedException();
        }

        void IList<T>.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Indexes below the first list's count go to the first list and the rest are rebased into
        /// the second; with a first count of 3, index 4 reads second[1].
        /// </summary>
        T IList<T>.this[int index]
        {
            get
            {
                int firstCount = firstList.Count;
                if (index < firstCount)
                {
                    return firstList[index];
                }
                else
                {
                    return secondList[index - firstCount];
                }
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        void ICollection<T>.Add(T item)
        {
            throw new NotSupportedException();
        }

        void ICollection<T>.Clear()
        {
            throw new NotSupportedException();
        }

        bool ICollection<T>.Contains(T item)
        {
            return firstList.Contains(item) || secondList.Contains(item);
        }

        /// <summary>
        /// Copies the first list at arrayIndex and the second right after it; with counts 3 and 2
        /// and arrayIndex 1, slots 1 to 3 get the first list and slots 4 to 5 the second.
        /// </summary>
        void ICollection<T>.CopyTo(T[] array, int arrayIndex)
        {
            firstList.CopyTo(array, arrayIndex);
            secondList.CopyTo(array, arrayIndex + firstList.Count);
        }

        int ICollection<T>.Count
        {
            get
            {
                return firstList.Count + secondList.Count;
            }
        }

        bool ICollection<T>.IsReadOnly
        {
            get
            {
                return true;
            }
        }

        bool ICollection<T>.Remove(T item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both enumerators walk this list through its own indexer, so they follow the same
        /// first-then-second order.
        /// </summary>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return new WELRANIAListEnumerator<T>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new WELRANIAListEnumerator<T>(this);
        }

    }

    /// <summary>
    /// An enumerator for a WELRANIA list, which is simply an index, basically.
    /// </summary>
    public class WELRANIAListEnumerator<T> : IEnumerator<T>
    {
        /// <summary>
        /// Starts at -1 so the first MoveNext lands on index 0, as IEnumerator expects.
        /// </summary>
        int index;
        IList<T> list;
        public WELRANIAListEnumerator(IList<T> list)
        {
            this.index = -1;
            this.list = list;
        }

        /// <summary>
        /// Before the first MoveNext, or after Reset, Current returns default(T) instead of reading
        /// the list.
        /// </summary>
        T IEnumerator<T>.Current
        {
            get
            {
                if (index < 0)
                {
                    return default(T);
                }
                else
                {
                    return list[index];
                }
            }
        }

        object IEnumerator.Current
        {
            get
            {
                if (index < 0)
                {
                    return default(T);
                }
                else
                {
                    return list[index];
                }
            }
        }

        /// <summary>
        /// Count is read on every call, so items added to the underlying lists during enumeration
        /// are still reached; returns false once the index passes the last item.
        /// </summary>
        bool IEnumerator.MoveNext()
        {
            ++index;
            return index < list.Count;
        }

        void IEnumerator.Reset()
        {
            index = -1;
        }

        void IDisposable.Dispose()
        {

        }
    }
}
