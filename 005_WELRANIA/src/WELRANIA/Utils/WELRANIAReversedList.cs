/*
 * Presents another IList<T> back to front without copying: each index i maps to Count-i-1 on the
 * wrapped list, and all reads and writes go through to it. Membership, removal by value, Clear,
 * Count and IsReadOnly pass straight through.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using WELRANIA.Utils.Serialization;

namespace WELRANIA.Utils
{
	/// <summary>
	/// An IList wrapper that returns the elements in a reverse order.
	/// Example:
	/// var originalList = { 0, 1, 2, 3, 4, 5 };
	/// The wrapper will return: { 5, 4, 3, 2, 1, 0 };
	/// </summary>
	[WELRANIASerializable]
	public class WELRANIAReversedList<T> : IList<T>
	{
		/// <summary>
		/// The original list that is wrapped.
		/// </summary>
		[WELRANIADataMember]
		IList<T> originalList;

		#region IList implementation
		
		public int IndexOf(T item)
		{
			// The wrapped list's IndexOf finds its first match, which is the last match in this
			// view. Example: Count 6 and original index 1 give 4.
			int originalIndex = originalList.IndexOf(item);
			if (originalIndex < 0)
				return -1;

			return originalList.Count-originalIndex-1;
		}
		
		public void Insert(int index, T item)
		{
			// Count-index rather than Count-index-1, so the new item lands at position index in
			// this view. Example: {a,b,c} seen as {c,b,a}; Insert(1, x) inserts at original 2,
			// giving {a,b,x,c}, seen as {c,x,b,a}.
			originalList.Insert(originalList.Count-index, item);
		}
		
		public void RemoveAt(int index)
		{
			originalList.RemoveAt(originalList.Count-index-1);
		}
		
		public T this[int index]
		{
			get
			{
				return originalList[originalList.Count-index-1];
			}
			set
			{
				originalList[originalList.Count-index-1] = value;
			}
		}
		
		public void Add(T item)
		{
			// Inserting at the wrapped list's front puts the item last in this view.
			originalList.Insert(0, item);
		}
		
		public void Clear()
		{
			originalList.Clear();
		}
		
		public bool Contains(T item)
		{
			return originalList.Contains(item);
		}
		
		public void CopyTo(T[] array, int arrayIndex)
		{
			// Walks the wrapped list from its end so the array receives the reversed order.
			for (int i = originalList.Count-1; i >= 0; i--)
			{
				array[arrayIndex] = originalList[i];
				arrayIndex++;
			}
		}
		
		public void CopyTo(int index, T[] array, int arrayIndex, int count)
		{
			for (int i = index; i < index+count; i++)
			{
				// Goes through this view's indexer, so index is a reversed position.
				array[arrayIndex] = this[i];
				arrayIndex++;
			}
		}
		
		public int Count
		{
			get { return originalList.Count; }
		}
		
		public bool IsReadOnly
		{
			get { return originalList.IsReadOnly; }
		}
		
		public bool Remove(T item)
		{
			// Removes the wrapped list's first match, which is the last match in this view.
			return originalList.Remove(item);
		}
		
		public IEnumerator<T> GetEnumerator()
		{
			return new WELRANIAListEnumerator<T>(this);
		}
		
		IEnumerator IEnumerable.GetEnumerator()
		{
			return new WELRANIAListEnumerator<T>(this);
		}

		#endregion IList implementation

		/// <summary>
		/// Initializes a new instance of the <see cref="WELRANIA.Utils.WELRANIAReversedList`1"/> class.
		/// </summary>
		/// <param name="originList">Origin list.</param>
		public WELRANIAReversedList(IList<T> originList)
		{
			originalList = originList;
		}

		/// <summary>
		/// Leaves the wrapped list null; it has to be set before any other member is used.
		/// </summary>
		private WELRANIAReversedList()
				: this(null)
		{}
	}
}
