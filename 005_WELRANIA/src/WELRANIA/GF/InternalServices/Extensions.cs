/*
 * Extension helpers for drawing contexts, app storage, resource loaders and the view tree. Each
 * Push* method pushes transforms and returns how many it pushed, so the caller can pass that count
 * to the context's PopTransform. Coordinates convert one container level at a time.
 * RectToContainer and RectFromContainer map between a view and its container, deferring to a
 * container that implements IGFComplexPointerTransform. RectToRoot repeats the outward step, and
 * RectFromRoot replays the inward steps from the outermost view down. The point variants wrap the
 * point in a zero-size rectangle carrying the view's rotation and read its corner back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.GF.Utils;
using WELRANIA.Utils;

namespace WELRANIA.GF.InternalServices
{
	public static class Extensions
	{
		#region IGFDrawingContext

		public static int PushTranslate(this IGFDrawingContext dc, double x, double y)
		{
			return PushTranslate(dc, new GFPoint {X = x, Y = y});
		}

		public static int PushTranslate(this IGFDrawingContext dc, GFPoint p)
		{
			dc.PushTransform(GFTransform.CreateTranslate(p));
			return 1;
		}

		public static int PushScale(this IGFDrawingContext dc, double w, double h)
		{
			return PushScale(dc, new GFSize {Width = w, Height = h});
		}

		public static int PushScale(this IGFDrawingContext dc, GFSize s)
		{
			dc.PushTransform(GFTransform.CreateScale(s));
			return 1;
		}

		public static int PushOpacity(this IGFDrawingContext dc, double op)
		{
			dc.PushTransform(GFTransform.CreateOpacity(op));
			return 1;
		}

		/// <summary>
		/// Scales while shifting left and up by half the growth, so the enlarged content overhangs
		/// the original size equally on both sides. For size 100x50 and scale 1.2: dw = 20, dh =
		/// 10, translate (-10, -5). Returns 2 because two transforms are pushed.
		/// </summary>
		public static int PushExpand(this IGFDrawingContext dc, GFSize size, GFSize scale)
		{
			var dw = size.Width * scale.Width - size.Width;
			var dh = size.Height * scale.Height - size.Height;
			dc.PushTranslate(-dw / 2, -dh / 2);
			dc.PushScale(scale);
			return 2;
		}

		public static int PushClip(this IGFDrawingContext dc, GFRect rect)
		{
			dc.PushTransform(GFTransform.CreateClip(rect));
			return 1;
		}

		public static int PushRotation(this IGFDrawingContext dc, double rotation, double centerX, double centerY)
		{
			return PushRotation(dc, rotation, new GFPoint(centerX, centerY));
		}

		public static int PushRotation(this IGFDrawingContext dc, double rotation, GFPoint center)
		{
			dc.PushTransform(GFTransform.CreateRotation(rotation, center));
			return 1;
		}
		#endregion
		/// <summary>
		/// Returns how many listed entries in the cache location could not be deleted; 0 means
		/// every entry was removed.
		/// </summary>
		public static int ClearAppCache(this IGFIOHost io)
		{
			int result = 0;
			foreach (var info in io.GetFilesInDirectory(StorageLocation.Cache, ""))
			{
				if(!io.DeleteFileOrDirectory(info))
					result++;
			}

			return result;
		}
		/// <summary>
		/// Same counting as ClearAppCache, but over the data location.
		/// </summary>
		public static int ClearAppData(this IGFIOHost io)
		{
			int result = 0;
			foreach (var info in io.GetFilesInDirectory(StorageLocation.Data, ""))
			{
				if (!io.DeleteFileOrDirectory(info))
					result++;
			}

			return result;
		}

		#region IGFResourceLoader

		/// <summary>
		/// Wraps the bytes in a MemoryStream and hands it to the stream overload; the sound, music
		/// and video loaders below do the same.
		/// </summary>
		public static IGFImage LoadImage(this IGFResourceLoader loader, byte[] data)
		{
			var stream = new MemoryStream(data);
			return loader.LoadImage(stream);
		}

		public static IGFSound LoadSound(this IGFResourceLoader loader, byte[] data)
		{
			var stream = new MemoryStream(data);
			return loader.LoadSound(stream);
		}

		public static IGFMusic LoadMusic(this IGFResourceLoader loader, byte[] data)
		{
			var stream = new MemoryStream(data);
			return loader.LoadMusic(stream);
		}

		public static IGFVideo LoadVideo(this IGFResourceLoader loader, byte[] data)
		{
			var stream = new MemoryStream(data);
			return loader.LoadVideo(stream);
		}
		#endregion

		#region View Container Extensions

		/// <summary>
		/// Appends: inserting at the current count places obj after every existing subview.
		/// </summary>
		public static bool AddView(this IGFView c, IGFView obj)
		{
			return c.InsertView(c.SubViewList.Count, obj);
		}

		/// <summary>
		/// Returns how many views were accepted. Count is re-read on each pass, so each accepted
		/// view lands after the previous one.
		/// </summary>
		public static int AddViews(this IGFView c, IEnumerable<IGFView> list)
		{
			var result = 0;
			foreach (var obj in list)
			{
				if(c.InsertView(c.SubViewList.Count, obj))
					result++;
			}

			return result;
		}

		/// <summary>
		/// Relies on RemoveView shrinking SubViewList; if the first entry stayed in place, the loop
		/// would not end.
		/// </summary>
		public static void ClearAllViews(this IGFView c)
		{
			while (c.SubViewList.Count > 0)
				c.RemoveView(c.SubViewList[0]);
		}

		/// <summary>
		/// Rejects nulls and views already in a container. Also rejects a view that is target
		/// itself or any of target's ancestors, since inserting it would put a cycle in the tree.
		/// </summary>
		public static bool CanAddOrInsert(this IGFView target, IGFView view)
		{
			if (view == null || target == null || view.Container != null)
				return false;

			var q = target;
			while (q != null)
			{
				if (view == q)
					return false;

				q = q.Container;
			}

			return true;
		}

		#endregion

		#region IGFView Extensions

		/// <summary>
		/// Accumulates scale factors from view outward and includes root's own scale. With a null
		/// or unrelated root, it continues to the topmost view.
		/// </summary>
		public static GFSize GetTotalScale(this IGFView view, IGFView root = null)
		{
			var totalScale = new GFSize(1, 1);
			while (view != null)
			{
				totalScale = totalScale.CalcScale(view.Scale.Width, view.Scale.Height);
				if (view == root)
					break;

				view = view.Container;
			}

			return totalScale;
		}

		/// <summary>
		/// Example: a view at 0.5 opacity inside a container at 0.8 gives 0.4. Root's own opacity
		/// is included.
		/// </summary>
		public static double GetTotalOpacity(this IGFView view, IGFView root = null)
		{
			double result = 1;
			while (view != null)
			{
				result *= view.Opacity;
				if (view == root)
					break;

				view = view.Container;
			}

			return result;
		}

		public static GFRect ToRect(this GFSize s, double r = 0)
		{
			return new GFRect(GFPoint.Empty, s, r);
		}

		public static GFRect ToRect(this GFPoint p, double r = 0)
		{
			return new GFRect(p, GFSize.Empty, r);
		}

		/// <summary>
		/// The view's local space: its size placed at (0,0), ignoring position, scale, rotation and
		/// offset.
		/// </summary>
		public static GFRect GetViewOriginalRect(this IGFView view)
		{
			return new GFRect(0, 0, view.Rect.Size.Width, view.Rect.Size.Height);
		}

		public static GFSize GetViewScaledSize(this IGFView view)
		{
			return new GFSize(view.Rect.Size.Width * view.Scale.Width,
				view.Rect.Size.Height * view.Scale.Height);
		}

		/// <summary>
		/// Same size as the local rect but starting at ViewOffset, so it covers the scrolled part
		/// of the content that is shown.
		/// </summary>
		public static GFRect GetViewVisibleRect(this IGFView view)
		{
			return new GFRect(view.ViewOffset.X, view.ViewOffset.Y, view.Rect.Size.Width, view.Rect.Size.Height);
		}

		/// <summary>
		/// Maps one level outward. A view with no container returns rect unchanged, which is how
		/// RectToRoot and RectToScreen reach the top.
		/// </summary>
		public static GFRect RectToContainer(this IGFView view, GFRect rect)
		{
			if (view.Container != null)
			{
				if (view.Container is IGFComplexPointerTransform)
					return (view.Container as IGFComplexPointerTransform).TransformRectOut(view, rect);
				
				return view.Container.TransformRectOutDefault(view, rect);
			}
			
			return rect;
		}

		/// <summary>
		/// Steps run in the reverse order of TransformRectInDefault: remove the view offset, rotate
		/// about the view's own center, then remove origin, scale and move to position.
		/// </summary>
		public static GFRect TransformRectOutDefault(this IGFView container, IGFView view, GFRect rect)
		{
			if (rect.IsInvalid())
				return GFRect.Invalid;

			// Only the corner point is rotated, about the view's local center; the size is kept
			// and the rotation accumulates in rect.Rotation instead.
			var p = rect.P1.CalcOffset(-view.ViewOffset.X, -view.ViewOffset.Y).CalcRotate(view.GetViewOriginalRect().GetCenter(),
				view.Rect.Rotation);
			rect.Rotation += view.Rect.Rotation;
			rect.SetP1(p);

			rect.Offset(new GFPoint(-view.Origin.X, -view.Origin.Y));
			rect.Scale(view.Scale.Width, view.Scale.Height, true);
			rect.Offset(view.Rect.Position.X, view.Rect.Position.Y);
			return rect;
		}

		public static GFPoint PointToContainer(this IGFView view, GFPoint p)
		{
			if (p.IsInvalid())
				return GFPoint.Invalid;

			// A zero-size rect lets the point go through the rectangle pipeline; P1 is read back
			// as the converted point.
			var q = new GFRect(p, GFSize.Empty, view.Rect.Rotation);
			return view.RectToContainer(q).P1;
		}

		public static GFPoint PointToContainer(this GFPoint p, IGFView view)
		{
			return view.PointToContainer(p);
		}

		public static GFRect RectFromContainer(this IGFView view, GFRect rect)
		{
			if (view.Container != null)
			{
				if (view.Container is IGFComplexPointerTransform)
					return (view.Container as IGFComplexPointerTransform).TransformRectIn(view, rect);
				
				return view.Container.TransformRectInDefault(view, rect);
			}

			return rect;
		}

		/// <summary>
		/// Undoes TransformRectOutDefault step by step in reverse order. It requires non-zero Scale
		/// components because it divides by them.
		/// </summary>
		public static GFRect TransformRectInDefault(this IGFView container, IGFView view, GFRect rect)
		{
			if (rect.IsInvalid())
				return GFRect.Invalid;

			rect.Offset(-view.Rect.Position.X, -view.Rect.Position.Y);
			rect.Scale(1 / view.Scale.Width, 1 / view.Scale.Height, true);
			rect.Offset(view.Origin.X, view.Origin.Y);

			var p = rect.P1.CalcRotate(view.GetViewOriginalRect().GetCenter(),
				-view.Rect.Rotation);
			rect.Rotation -= view.Rect.Rotation;
			// The offset is added after un-rotating, mirroring its removal before rotating on the
			// way out.
			p.Offset(view.ViewOffset.X, view.ViewOffset.Y);
			rect.SetP1(p);
			return rect;
		}

		public static GFPoint PointFromContainer(this IGFView view, GFPoint p)
		{
			if (p.IsInvalid())
				return GFPoint.Invalid;

			var q = new GFRect(p, GFSize.Empty, view.Rect.Rotation);
			return view.RectFromContainer(q).P1;
		}

		/// <summary>
		/// Stops before root, so the result is in root's own coordinate space rather than its
		/// container's. With a null root it converts through every level.
		/// </summary>
		public static GFRect RectToRoot(this IGFView view, GFRect rect, IGFView root = null)
		{
			var q = rect;
			while (view != null && view != root)
			{
				q = view.RectToContainer(q);
				if (view == root)
					break;
				view = view.Container;
			}

			return q;
		}

		/// <summary>
		/// The first render target found, including view itself, performs the final mapping.
		/// Otherwise the loop climbs to the topmost view and its Root maps the rect.
		/// </summary>
		public static GFRect RectToScreen(this IGFView view, GFRect rect)
		{
			var q = rect;
			while (view != null)
			{
				if (view is IGFRenderTarget)
					return (view as IGFRenderTarget).RectToRenderTarget(q);

				q = view.RectToContainer(q);
				if (view.Container == null)
					break;

				view = view.Container;
			}

			return view.Root.RectToRenderTarget(q);
		}

		public static GFPoint PointToRoot(this IGFView view, GFPoint p, IGFView root = null)
		{
			var q = new GFRect(p, GFSize.Empty, view.Rect.Rotation);
			return view.RectToRoot(q, root).Position;
		}

		public static GFPoint PointToScreen(this IGFView view, GFPoint p)
		{
			var q = new GFRect(p, GFSize.Empty, view.Rect.Rotation);
			return view.RectToScreen(q).Position;
		}

		/// <summary>
		/// Collects the chain from view up to, but excluding, root, then applies the inward steps
		/// from the outermost level down. For A &gt; B &gt; C with root A, called on C, the stack
		/// holds C and B; B is applied first, then C.
		/// </summary>
		public static GFRect RectFromRoot(this IGFView view, GFRect rect, IGFView root = null)
		{
			var stack = new Stack<IGFView>();
			while (view != null)
			{
				if (view == root)
					break;

				stack.Push(view);
				view = view.Container;
			}

			var q = rect;
			while (stack.Count > 0)
				q = stack.Pop().RectFromContainer(q);

			return q;
		}

		public static GFPoint PointFromRoot(this IGFView view, GFPoint p, IGFView root = null)
		{
			var q = new GFRect(p, GFSize.Empty, view.Rect.Rotation);
			return view.RectFromRoot(q, root).Position;
		}

		/// <summary>
		/// Goes through top-level coordinates: out of this view to the top, then into target.
		/// </summary>
		public static GFRect RectToView(this IGFView view, IGFView target, GFRect rect)
		{
			var t = view.RectToRoot(rect);
			return target.RectFromRoot(t);
		}

		public static GFRect RectFromView(this IGFView view, IGFView source, GFRect rect)
		{
			var t = source.RectToRoot(rect);
			return view.RectFromRoot(t);
		}

		/// <summary>
		/// The wrapping rect takes this view's rotation, not target's.
		/// </summary>
		public static GFPoint PointToView(this IGFView view, IGFView target, GFPoint p)
		{
			var q = new GFRect(p, GFSize.Empty, view.Rect.Rotation);
			return view.RectToView(target, q).Position;
		}

		public static GFPoint PointFromView(this IGFView view, IGFView source, GFPoint p)
		{
			var q = new GFRect(p, GFSize.Empty, view.Rect.Rotation);
			return view.RectFromView(source, q).Position;
		}

		/// <summary>
		/// Both chains start at the view itself, nearest first. Walking the longer chain and
		/// returning its first entry also in the shorter one gives the nearest shared ancestor.
		/// That can be self or other when one contains the other; the result is null when they
		/// share none.
		/// </summary>
		public static IGFView GetFirstCommonContainer(this IGFView self, IGFView other)
		{
			if (self == null || other == null)
				return null;

			var l1 = self.GetContainerChain(null, true);
			var l2 = other.GetContainerChain(null, true);

			var l = l1.Count > l2.Count ? l1 : l2;
			var s = ReferenceEquals(l, l1) ? l2 : l1;

			foreach (var view in l)
			{
				if (s.Contains(view))
					return view;
			}

			return null;
		}

		/// <summary>
		/// Lists containers nearest first, ending with root if root is in the chain, or with the
		/// topmost view otherwise. Empty when view equals root; returned as a read-only wrapper.
		/// </summary>
		public static IList<IGFView> GetContainerChain(this IGFView view, IGFView root = null,
			bool includeSelf = false)
		{
			var q = new WELRANIAList<IGFView>();
			if (view != root)
			{
				var ptr = includeSelf ? view : view.Container;
				while (ptr != null)
				{
					q.Add(ptr);
					if (ptr == root)
						break;

					ptr = ptr.Container;
				}
			}

			return q.ReadOnlyWrapper;
		}

		/// <summary>
		/// Starts at the container, so view itself is never returned; gives default (null for class
		/// types) when no ancestor matches.
		/// </summary>
		public static T GetFirstContainerWithType<T>(this IGFView view) where T : IGFView
		{
			var q = view.Container;
			while (q != null)
			{
				if (q is T)
					return (T) q;

				q = q.Container;
			}

			return default;
		}

		public static void RemoveFromContainer(this IGFView view)
		{
			if (view.Container != null)
			{
				view.Container.RemoveView(view);
			}
		}
		#endregion

		#region Misc.
		/// <summary>
		/// Centers the image at its own size inside rect, ignoring rect's size. Example: rect
		/// center (50, 40) and a 20x10 image give tx = 40, ty = 35; the int cast drops fractions.
		/// </summary>
		public static void DrawImageCenter(this IGFDrawingContext display, IGFView v, IGFImage image, GFRect rect, GFColor color)
		{
			if(image == null)
				return;
			
			var center = rect.GetCenter();
			var tx = (int)(center.X - image.Width / 2);
			var ty = (int)(center.Y - image.Height / 2);
			display.DrawImage(v, 
				image, new GFRect(tx, ty, image.Width, image.Height, rect.Rotation), color);
		}

		/// <summary>
		/// Places the view at (0,0) and sizes it from the container's size with the reciprocal of
		/// its own scale applied, so that after scaling it covers the container. Does nothing
		/// without a container.
		/// </summary>
		public static void FillContainer(this IGFView view)
		{
			if (view.Container != null)
			{
				view.Rect = new GFRect(GFPoint.Empty,
					view.Container.Rect.Size.CalcScale(1 / view.Scale.Width, 1 / view.Scale.Height));
			}
		}

		/// <summary>
		/// Compares in top-level coordinates: the view's visible rect, mapped up through every
		/// container, against the main view's visible rect.
		/// </summary>
		public static bool IsVisibleInMainView(this IGFView view)
		{
			return view.RectToRoot(view.GetViewVisibleRect()).IntersectWith(view.Root.ServiceHost.MainView.GetViewVisibleRect());
		}
		
		#endregion
	}
}
