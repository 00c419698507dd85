/*
 * Exposes a string-keyed table of T values as members of a dynamic object, read by name through
 * TryGetMember and, unless built read-only, set through TrySetMember. The constructor copies the
 * given dictionary, so later changes to that dictionary don't reach this object.
 */
using System.Collections.Generic;

using System.Dynamic;

namespace WELRANIA.Utils
{
	public class WELRANIADynamic<T> : DynamicObject
	{
		private bool isReadOnly = false;
		private Dictionary<string, T> propertyTable;

		public override IEnumerable<string> GetDynamicMemberNames()
		{
			WELRANIAList<string> memberNames = new WELRANIAList<string>();

			foreach (var pair in propertyTable)
			{
				memberNames.Add (pair.Key);
			}

			// Callers get a read-only view of a fresh list, so they can't change the member names
			// through it.
			return memberNames.ReadOnlyWrapper;
		}

		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			T value;
			if (propertyTable.TryGetValue(binder.Name, out value))
			{
				result = value;
				return true;
			}
			else
			{
				result = null;
				return false;
			}
		}

		public override bool TrySetMember(SetMemberBinder binder, object value)
		{
			// A value that isn't a T, null included, is refused, as is any write to a read-only
			// instance; returning false leaves the failure to the dynamic binder.
			if (!isReadOnly && value is T)
			{
				propertyTable[binder.Name] = (T)value;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WELRANIA.Utils.WELRANIADynamic`1"/> class.
		/// </summary>
		/// <param name="properties">Properties.</param>
		/// <param name="isReadOnly">If set to <c>true</c> is read only.</param>
		public WELRANIADynamic(IDictionary<string, T> properties, bool isReadOnly)
		{
			this.isReadOnly = isReadOnly;
			this.propertyTable = new Dictionary<string, T>();
			
			foreach (var item in properties)
			{
				propertyTable.Add(item.Key, item.Value);
			}
		}
	}
}
