/*
 * Routes pointer input along two paths. In single-pointer mode, one pointer id is tracked and only
 * its events reach the SP hooks; otherwise every event goes straight to the MP hooks. The sealed
 * overrides of the base pointer methods do the routing. mainPointerId is the shared state: it is
 * claimed on enter or on an accepted pick-up. It is dropped on leave, when a down or move hook
 * returns false, or when the mode changes. Subclasses override only the SP or MP hooks they need.
 */
using WELRANIA.GF.DataTypes;

namespace WELRANIA.GF.Common
{
	[WELRANIA.Utils.Serialization.WELRANIASerializable]
	public class GFExtendedInteractiveView : GFInteractiveView
	{
		public bool UseSinglePointer
		{
			get => useSinglePointer;
			set
			{
				if (useSinglePointer != value)
				{
					// Changing mode forgets the tracked pointer, so an id recorded under the other
					// mode cannot keep receiving SP events.
					mainPointerId = null;
				}
				useSinglePointer = value;
			}
		}
		[WELRANIA.Utils.Serialization.WELRANIADataMember]
		private bool useSinglePointer = false;

		/// <summary>
		/// Id of the pointer that owns this view in single-pointer mode; null means none is tracked
		/// and the next enter or pick-up may claim it.
		/// </summary>
		protected int? mainPointerId = null;

		public sealed override void PointerEnter(int id, GFPoint p, GFDirection direction)
		{
			if (useSinglePointer)
			{
				// The first pointer to enter wins; enters from other pointers are ignored while
				// one is tracked.
				if (mainPointerId == null)
				{
					mainPointerId = id;
					SPEnter(id, p, direction);
				}
			}
			else
			{
				MPEnter(id, p, direction);
			}
		}

		public sealed override bool PointerDown(int id, GFPoint p)
		{
			if (useSinglePointer)
			{
				// A down from any other pointer, or with no pointer tracked, returns true without
				// calling SPDown.
				if (mainPointerId != null && mainPointerId.Value == id)
				{
					bool ret = SPDown(id, p);
					// A false result releases ownership, so another pointer can claim the view
					// next.
					if (!ret)
					{
						mainPointerId = null;
					}
					return ret;
				}
				else return true;
			}
			else
			{
				return MPDown(id, p);
			}
		}

		public sealed override void PointerHoverMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction)
		{
			if (useSinglePointer)
			{
				if (mainPointerId != null && mainPointerId.Value == id)
				{
					SPHoverMove(id, p, pLast, pStart, direction);
				}
			}
			else
			{
				MPHoverMove(id, p, pLast, pStart, direction);
			}
		}

		public sealed override void PointerLeave(int id, GFPoint p, GFDirection direction)
		{
			if (useSinglePointer)
			{
				// SPLeave runs before ownership is released, so the hook still sees this pointer
				// as the owner.
				if (mainPointerId != null && mainPointerId.Value == id)
				{
					SPLeave(id, p, direction);
					mainPointerId = null;
				}
			}
			else
			{
				MPLeave(id, p, direction);
			}
		}

		public sealed override bool PointerMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction)
		{
			if (useSinglePointer)
			{
				if (mainPointerId != null && mainPointerId.Value == id)
				{
					bool ret = SPMove(id, p, pLast, pStart, direction);
					// As with down, a move hook returning false ends tracking of this pointer.
					if (!ret)
					{
						mainPointerId = null;
					}
					return ret;
				}
				else return true;
			}
			else
			{
				return MPMove(id, p, pLast, pStart, direction);
			}
		}

		public sealed override bool PointerPickUp(int id, GFPoint p, GFDirection direction)
		{
			if (useSinglePointer)
			{
				// Pick-up may claim the view when nothing is tracked or when the same pointer asks
				// again. The id is stored only if SPPickUp accepts; any other pointer gets false.
				if (mainPointerId == null || mainPointerId.Value == id)
				{
					if (SPPickUp(id, p, direction))
					{
						mainPointerId = id;
						return true;
					}
				}
				return false;
			}
			else
			{
				return MPPickUp(id, p, direction);
			}
		}

		public sealed override void PointerUp(int id, GFPoint p, GFPoint pLast, GFPoint pStart)
		{
			if (useSinglePointer)
			{
				// SPUp does not release ownership; that happens only on leave, on a false down or
				// move result, or on a mode change.
				if (mainPointerId != null && mainPointerId.Value == id)
				{
					SPUp(id, p, pLast, pStart);
				}
			}
			else
			{
				MPUp(id, p, pLast, pStart);
			}
		}

		/// <summary>
		/// Default SP hooks: down and move accept (true), pick-up refuses (false), and the rest do
		/// nothing.
		/// </summary>
		protected virtual void SPEnter(int id, GFPoint p, GFDirection direction) { }
		protected virtual bool SPDown(int id, GFPoint p) { return true; }
		protected virtual void SPHoverMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction) { }
		protected virtual void SPLeave(int id, GFPoint p, GFDirection direction) { }
		protected virtual bool SPMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction) { return true; }
		protected virtual bool SPPickUp(int id, GFPoint p, GFDirection direction) { return false; }
		protected virtual void SPUp(int id, GFPoint p, GFPoint pLast, GFPoint pStart) { }

		/// <summary>
		/// MP hooks have the same defaults as the SP hooks but receive every pointer id, with no
		/// tracking.
		/// </summary>
		protected virtual void MPEnter(int id, GFPoint p, GFDirection direction) { }
		protected virtual bool MPDown(int id, GFPoint p) { return true; }
		protected virtual void MPHoverMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction) { }
		protected virtual void MPLeave(int id, GFPoint p, GFDirection direction) { }
		protected virtual bool MPMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction) { return true; }
		protected virtual bool MPPickUp(int id, GFPoint p, GFDirection direction) { return false; }
		protected virtual void MPUp(int id, GFPoint p, GFPoint pLast, GFPoint pStart) { }

		/// <summary>
		/// Sets the field directly rather than through the property, so no reset of mainPointerId
		/// runs; it is still null at construction.
		/// </summary>
		public GFExtendedInteractiveView(GFRoot root, bool useSinglePointer) : this(root)
		{
			this.useSinglePointer = useSinglePointer;
		}
		public GFExtendedInteractiveView(GFRoot root) : base(root) { }

		protected GFExtendedInteractiveView() : base() { }
	}
}
