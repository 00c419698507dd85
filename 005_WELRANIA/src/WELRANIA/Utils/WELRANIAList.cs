/*
 * Growable list over a T array that implements both the generic and the non-generic IList. Items
 * live in dataArray[0..count). The array's length is the capacity, which EnsureCapacity grows by
 * doubling; Add, Insert and the array and list AddRange overloads call it before writing. The
 * non-generic members cast their argument to T and forward to the typed ones. ReadOnlyWrapper is
 * one ReadOnlyCollection built over this list in the constructor, so it reflects later changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace WELRANIA.Utils
{
	public partial class WELRANIAList<T> : IList, IList<T>
	{
		private T[] dataArray;
		int count = 0;
		ReadOnlyCollection<T> roc;

		#region List Interface

		public int IndexOf(T item)
		{
			for (int i = 0; i < count; i++)
				if (EqualityComparer<T>.Default.Equals(dataArray[i], item))
					return i;

			return -1;
		}

		public bool Contains(T item)
		{
			return IndexOf(item) >= 0;
		}

		public void Insert(int index, T item)
		{
			if (index < 0 || index > count)
				throw new ArgumentOutOfRangeException("index");

			EnsureCapacity(count+1);

			// Shift from the end backwards so each item moves into a slot already vacated; going
			// forwards would overwrite items before they move. Example: count 3, Insert(1, x)
			// moves [2] to [3], then [1] to [2], then writes x at [1].
			for (int i = count-1; i >= index; i--)
				dataArray[i+1] = dataArray[i];

			dataArray[index] = item;
			count++;
		}

		public void RemoveAt(int index)
		{
			if (index < 0 || index >= count)
				throw new ArgumentOutOfRangeException("index");

			for (int i = index; i < count; i++)
				dataArray[i] = (i+1 < dataArray.Length) ? dataArray[i+1] : default(T);
			count--;
		}

		public T this[int index]
		{
			get
			{
				if (index < 0 || index >= count)
					throw new ArgumentOutOfRangeException("index");

				return dataArray[index];
			}

			set
			{
				if (index < 0 || index >= count)
					throw new ArgumentOutOfRangeException("index");

				dataArray[index] = value;
			}
		}

		public void Add(T item)
		{
			EnsureCapacity(count+1);

			dataArray[count] = item;
			count++;
		}

		public void Clear()
		{
			count = 0;
			// Clears the whole array, not just the used part, so the list keeps no references to
			// removed items.
			Array.Clear(dataArray, 0, dataArray.Length);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			Array.Copy(this.dataArray, 0, array, arrayIndex, this.count);
		}

		/// <summary>
		/// Reads backing slots directly with no check against this.count.
		/// </summary>
		public void CopyTo(int index, T[] array, int arrayIndex, int count)
		{
			Array.Copy(this.dataArray, index, array, arrayIndex, count);
		}

		public int Count
		{
			get
			{
				return count;
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public bool Remove(T item)
		{
			int ind = IndexOf(item);
			if (ind >= 0)
			{
				RemoveAt(ind);
				return true;
			}
			else
				return false;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return new WELRANIAListEnumerator<T>(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return new WELRANIAListEnumerator<T>(this);
		}

		/// <summary>
		/// Returns the backing array itself, whose length is the capacity and may exceed Count.
		/// </summary>
		public T[] GetArray()
		{
			return dataArray;
		}
		#endregion

		#region Performance

		public void EnsureCapacity(int size)
		{
			if (dataArray == null)
				dataArray = new T[size];
			else
			{
				int len = dataArray.Length;
				if (len < size)
				{
					// A zero-length array, as made by a capacity-0 constructor, would never grow
					// by doubling, so it starts from 1. Examples: length 8 and size 9 give 16;
					// length 0 and size 3 go 1, 2, 4.
					if (len == 0)
						len = 1;

					while (len < size)
						len *= 2;

					Array.Resize(ref dataArray, len);
				}
			}
		}

		public void EnsureCapacityForNewItems(int newItemCount)
		{
			EnsureCapacity(this.count + newItemCount);
		}

		public int Capacity
		{
			get { return dataArray.Length; }
			set { EnsureCapacity (value); }
		}

		public void AddRange(IEnumerable<T> collection)
		{
			foreach (var v in collection)
				Add(v);
		}

		public void AddRange(T[] array)
		{
			if (array.Length == 0)
				return;
			// A single item goes through Add; larger arrays are block-copied after one capacity
			// check.
			if (array.Length == 1)
			{
				Add(array[0]);
				return;
			}

			EnsureCapacityForNewItems(array.Length);

			Array.Copy(array, 0, dataArray, count, array.Length);
			count += array.Length;
		}

		public void AddRange(WELRANIAList<T> list)
		{
			if (list.Count == 0)
				return;
			if (list.Count == 1)
			{
				Add(list[0]);
				return;
			}
			
			EnsureCapacityForNewItems(list.Count);

			// Only the first list.Count slots of the other list's backing array are copied, not
			// its spare capacity.
			T[] arr = list.GetArray();
			Array.Copy(arr, 0, dataArray, count, list.Count);
			count += list.Count;
		}

		#endregion

		#region IList interace

		public int Add (object value)
		{
			Add((T)value);
			// The new item is at the end, so its index is count-1.
			return count-1;
		}

		public bool Contains (object value)
		{
			return Contains((T)value);
		}

		public int IndexOf (object value)
		{
			return IndexOf((T)value);
		}

		public void Insert (int index, object value)
		{
			Insert(index, (T)value);
		}
		
		public void Remove (object value)
		{
			Remove((T)value); 
		}

		public void CopyTo (Array array, int index)
		{
			CopyTo((T[])array, index);
		}

		public IList<T> ReadOnlyWrapper
		{
			get { return this.roc; }
		}

		public bool IsFixedSize
		{
			get { return false; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		object IList.this [int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this[index] = (T)value;
			}
		}

		public object SyncRoot
		{
			get { return null; }
		}
		#endregion

		public WELRANIAList() : this(8)
		{}

		public WELRANIAList(int capacity)
		{
			EnsureCapacity(capacity);
			this.roc = new ReadOnlyCollection<T>(this);
		}

		/// <summary>
		/// c.Count sizes the array up front; the items then arrive one by one through the
		/// IEnumerable AddRange, the only overload an ICollection matches.
		/// </summary>
		public WELRANIAList(ICollection<T> c)
				: this(c.Count)
		{
			AddRange(c);
		}

		public WELRANIAList(IEnumerable<T> e)
				: this()
		{
			AddRange(e);
		}

		public WELRANIAList(T[] array) : this(array.Length)
		{
			AddRange(array);
		}
	}
}
