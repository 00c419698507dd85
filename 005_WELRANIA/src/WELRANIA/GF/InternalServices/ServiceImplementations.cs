/*
 * Default behaviour for the view tree: root propagation, lookup, transform pushing, hit testing,
 * updating, drawing and messaging. Each entry point first checks the view for an optional
 * interface, such as a custom hit test, updater, drawer, render target or message dispatcher.
 * Otherwise it falls back to a *Default method that handles the view and recurses into SubViewList
 * through the same entry point. Drawing pairs TransformTo with PopTransform, using the count of
 * transforms pushed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.Utils;
using WELRANIA.Utils.Extensions;

namespace WELRANIA.GF.InternalServices
{
	public static class ServiceImplementations
	{
		/// <summary>
		/// Sets root on obj and, for views, on the whole subtree depth first.
		/// </summary>
		public static void ResetRoot(this IGFObject obj, GFRoot root)
		{
			obj.Root = root;
			obj.CastAndDo<IGFView>(view =>
			{
				foreach (var sub in view.SubViewList)
				{
					sub.ResetRoot(root);
				}
			});
		}

		/// <summary>
		/// Depth-first pre-order search; returns the first match or null.
		/// </summary>
		public static IGFView FindViewByGuid(this IGFView view, Guid guid)
		{
			if (view.Guid == guid)
				return view;

			foreach (var sub in view.SubViewList)
			{
				var found = sub.FindViewByGuid(guid);
				if (found != null)
					return found;
			}

			return null;
		}

		/// <summary>
		/// Pushes only non-identity transforms, in this order: position, scale, rotation, origin,
		/// clip, view offset, opacity. Returns how many were pushed. keepCurrentLocation skips
		/// position, rotation and origin.
		/// </summary>
		public static int Transform(this IGFView view, IGFTransformable transformable, bool keepCurrentLocation = false)
		{
			var result = 0;
			if (!keepCurrentLocation)
			{
				if (view.Rect.Position.X != 0 || view.Rect.Position.Y != 0)
				{
					transformable.PushTransform(GFTransform.CreateTranslate(view.Rect.Position));
					result++;
				}
			}

			if (view.Scale.Width != 1 || view.Scale.Height != 1)
			{
				transformable.PushTransform(GFTransform.CreateScale(view.Scale));
				result++;
			}

			if (!keepCurrentLocation)
			{
				if (view.Rect.Rotation != 0)
				{
					// Rotation is about the center of the local rect shifted by -Origin. Example:
					// size 100x50 and origin (10, 0) give rect (-10, 0, 100, 50) with center (40,
					// 25).
					transformable.PushTransform(GFTransform.CreateRotation(view.Rect.Rotation,
						view.GetViewOriginalRect().CalcOffset(-view.Origin.X, -view.Origin.Y).GetCenter()));
					result++;
				}
			}

			if (!keepCurrentLocation)
			{
				if (view.Origin.X != 0 || view.Origin.Y != 0)
				{
					transformable.PushTransform(GFTransform.CreateTranslate(-view.Origin.X, -view.Origin.Y));
					result++;
				}
			}

			// The clip uses the unscrolled local rect and is pushed before the view offset, so
			// scrolling moves content inside a fixed clip.
			if (view.ClipClientRegion)
			{
				transformable.PushTransform(GFTransform.CreateClip(view.GetViewOriginalRect()));
				result++;
			}

			if (view.ViewOffset.X != 0 || view.ViewOffset.Y != 0)
			{
				transformable.PushTransform(GFTransform.CreateTranslate(-view.ViewOffset.X, -view.ViewOffset.Y));
				result++;
			}

			// Opacity is pushed only below 1; a value of 1 or more pushes nothing.
			if (view.Opacity < 1)
			{
				transformable.PushTransform(GFTransform.CreateOpacity(view.Opacity));
				result++;
			}

			return result;
		}

		/// <summary>
		/// maxDepth -1 means unlimited and 0 tests only this view. Non-interactive views without a
		/// custom hit test return null.
		/// </summary>
		public static IGFInteractiveView HitView(this IGFView target, GFPoint p, int maxDepth = -1)
		{
			if (p.IsInvalid() || !target.Visible)
				return null;

			if (target is IGFCustomHitView)
				return (target as IGFCustomHitView).HitView(p, maxDepth);
			
			if (target is IGFInteractiveView)
				return (target as IGFInteractiveView).HitViewDefault(p, maxDepth);

			return null;
		}

		public static IGFInteractiveView HitViewDefault(this IGFInteractiveView iv, GFPoint p, int maxDepth)
		{
			if (iv.PointerHitTest(p))
			{
				if (maxDepth != 0)
				{
					// Children are tested last to first, so the one drawn last, on top, wins. The
					// point is converted into each child's space. Depth decreases only when
					// positive, so a negative value stays unlimited.
					for (var i = iv.SubViewList.Count - 1; i >= 0; --i)
					{
						var siv = iv.SubViewList[i] as IGFInteractiveView;
						if (siv != null)
						{
							var r = siv.HitView(siv.PointFromContainer(p), maxDepth > 0 ? maxDepth - 1 : maxDepth);
							if (r != null)
								return r;
						}
					}
				}

				// No child was hit, so this view is the result.
				return iv;
			}

			return null;
		}

		public static void BeginUpdate(this IGFView target, double deltaTimeMs)
		{
			if (target is IGFCustomUpdatingView)
				((IGFCustomUpdatingView) target).DispatchUpdateCustom(deltaTimeMs);
			else
			{
				target.DispatchUpdateDefault(deltaTimeMs);
			}
		}

		public static void DispatchUpdateDefault(this IGFView target, double deltaTimeMs)
		{
			(target as IGFDynamic)?.Update(deltaTimeMs);

			var l = target.SubViewList;
			// The view updates before its children. A parallel host updates children concurrently
			// through PLINQ, in no fixed order, unless SuspendParallel is set.
			if (target is IGFParallelViewHost && !(target as IGFParallelViewHost).SuspendParallel)
			{
				l.AsParallel().ForAll(sub => sub.BeginUpdate(deltaTimeMs));
			}
			else
			{
				for (int i = 0; i < l.Count; i++)
					l[i].BeginUpdate(deltaTimeMs);
			}
		}

		public static void BeginDraw(this IGFView target, IGFDrawingContext dc, bool shouldApplyRenderTarget = true)
		{
			if (target.Visible)
			{
				// Passing the container pushes only this view's own transforms; the same count is
				// popped after drawing.
				var tc = target.TransformTo(dc, target.Container);
				target.BeginDrawNoTransform(dc, shouldApplyRenderTarget);
				dc.PopTransform(tc);
			}
		}
		
		public static void BeginDrawNoTransform(this IGFView target, IGFDrawingContext dc, bool shouldApplyRenderTarget = true)
		{
			// A render target draws itself through Render unless shouldApplyRenderTarget is false.
			if (shouldApplyRenderTarget && target is IGFRenderTarget)
			{
				(target as IGFRenderTarget).Render(dc);
			}
			else if (target is IGFCustomDrawingView)
			{
				(target as IGFCustomDrawingView).DispatchDrawCustom(dc);
			}
			else
			{
				target.DispatchDrawDefault(dc);
			}
		}

		public static void DispatchDrawDefault(this IGFView v, IGFDrawingContext dc)
		{
			// Children draw in index order after the view, so later subviews appear on top;
			// PostDraw runs after all children.
			if (dc.Visible)
			{
				v.Draw(dc);
				var l = v.SubViewList;
				for (int i = 0; i < l.Count; i++)
					l[i].BeginDraw(dc);

				(v as IGFPostDraw)?.PostDraw(dc);
			}
		}
		
		/// <summary>
		/// Pushes transforms from target outward, innermost first, stopping before current. If a
		/// non-null current is not an ancestor, the pushed transforms are popped before throwing. A
		/// null current walks to the topmost view.
		/// </summary>
		public static int TransformTo(this IGFView target, IGFDrawingContext dc, IGFView current)
		{
			var count = 0;
			if (target != current)
			{
				var it = target;
				while (it != null)
				{
					count += it.Transform(dc);
					it = it.Container;
					if (it == current)
						break;
				}

				if (it == null && current != null)
				{
					dc.PopTransform(count);
					throw new InvalidOperationException("Target view must be inside the current view.");
				}
			}

			return count;
		}

		/// <summary>
		/// Sends msg only to the ancestors, nearest first, not to target itself, and collects every
		/// non-null reply.
		/// </summary>
		public static IList<GFMessageReturnValue> RaiseMessage(this IGFView target, IGFMessage msg)
		{
			var result = new WELRANIAList<GFMessageReturnValue>();
			foreach (var view in target.GetContainerChain())
			{
				view.CastAndDo<IGFMessageClient>(c =>
				{
					var obj = c.OnMessage(msg);
					if (obj != null)
						result.Add(new GFMessageReturnValue {Reciever = c, Data = obj});
				});
			}

			return result.ReadOnlyWrapper;
		}

		public static IList<GFMessageReturnValue> SendMessage(this IGFView target, IGFMessage msg)
		{
			if (target is IGFCustomMessageDispatcher)
			{
				var d = target as IGFCustomMessageDispatcher;
				return d.DispatchMessageIn(msg);
			}

			return target.DispatchMessageInDefault(msg);
		}

		/// <summary>
		/// Target answers first, then each subview's subtree in index order; null replies and null
		/// lists are skipped.
		/// </summary>
		public static IList<GFMessageReturnValue> DispatchMessageInDefault(this IGFView target, IGFMessage msg)
		{
			var result = new WELRANIAList<GFMessageReturnValue>();
			target.CastAndDo<IGFMessageClient>(c =>
			{
				var obj = c.OnMessage(msg);
				if (obj != null)
					result.Add(new GFMessageReturnValue {Reciever = c, Data = obj});
			});

			foreach (var sub in target.SubViewList)
			{
				var l = sub.SendMessage(msg);
				if (l != null)
					result.AddRange(l);
			}

			return result.ReadOnlyWrapper;
		}
	}
}
