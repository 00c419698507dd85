/*
 * Draws a two-state toggle: a filled track whose colour shows the state, and a thumb that slides
 * between the ends, horizontally or vertically. In single-pointer mode only one pointer highlights
 * and toggles it. Releasing that pointer over the view flips State, raises OnStateChanged and
 * starts the slide; SetState changes state without the event. Update must be called with elapsed
 * milliseconds to count the slide down, and Draw reads the remaining time to place the thumb.
 */
using System;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.GF.InternalServices;

namespace WELRANIA.GF.Common
{
	public class GFOnOffSwitch : GFExtendedInteractiveView, IGFDynamic, IGFObject
	{
		public bool Vertical { get; set; } = false;
		public bool State { get; private set; }

		public GFColor BorderColor { get; set; } = GFColor.WhiteSmoke;
		public double BorderWidth { get; set; } = 1.0;
		public GFColor FillColorOff { get; set; } = new GFColor(80, 80, 80, 255);
		public GFColor FillColorOn { get; set; } = GFColor.DarkGreen;

		public GFColor ThumbFillColor { get; set; } = GFColor.Silver;
		public GFColor ThumbHighlightFillColor { get; set; } = GFColor.DarkGray;
		public GFColor ThumbBorderColor { get; set; } = new GFColor(50, 50, 50, 255);
		public double ThumbSizeExtend { get; set; } = 4.0;
		public double ThumbBorderWidth { get; set; } = 1.0;
		public double ThumbLength { get; set; } = 25.0;

		/// <summary>
		/// Slide duration in milliseconds, the same unit Update receives.
		/// </summary>
		public double SwitchAnimationTime { get; set; } = 500.0;

		public event EventHandler<OnOffSwitchEventArgs> OnStateChanged;

		/// <summary>
		/// Milliseconds of slide remaining; set to SwitchAnimationTime on each state change and
		/// counted down to zero by Update.
		/// </summary>
		private double switchAnimationTimeLeft = 0.0;

		private bool isHighlighted = false;

		public void Update(double deltaTimeMs)
		{
			// Clamped at zero so Draw's progress ratio never goes negative: 30 ms left and a 50 ms
			// frame gives 0, not -20.
			if (switchAnimationTimeLeft > 0.0)
			{
				switchAnimationTimeLeft -= deltaTimeMs;
				if (switchAnimationTimeLeft < 0.0)
				{
					switchAnimationTimeLeft = 0.0;
				}
			}
		}

		public override void Draw(IGFDrawingContext dc)
		{
			base.Draw(dc);

			dc.FillRect(this, this.GetViewOriginalRect(), State ? FillColorOn : FillColorOff);
			if (BorderWidth > 0.0)
			{
				dc.DrawRect(this, this.GetViewOriginalRect(), BorderColor, BorderWidth);
			}
			if (ThumbLength > 0.0)
			{
				// where to put the thumb
				double x = 0, y = 0;
				// animation time left (0.0~1.0), don't forget go back when OFF!
				double animProg = switchAnimationTimeLeft / SwitchAnimationTime;
				// animProg is the share of the slide still to go: 1 right after a change, 0 when
				// done. For ON it is inverted to the share done and eased with a cube root, so the
				// thumb starts fast. Halfway through, it has covered about 79% of the travel
				// (0.5^(1/3) ≈ 0.794).
				if (State)
				{
					animProg = 1.0 - animProg;
					if (Vertical)
					{
						y = Math.Pow(animProg, 1.0 / 3.0) * (Size.Height - ThumbLength);
					}
					else
					{
						x = Math.Pow(animProg, 1.0 / 3.0) * (Size.Width - ThumbLength);
					}
				}
				else
				{
					// For OFF the remaining share is cubed, so the thumb heads back toward 0
					// quickly and then settles; halfway through, 0.5^3 = 0.125 of the travel is
					// left.
					if (Vertical)
					{
						y = Math.Pow(animProg, 3.0) * (Size.Height - ThumbLength);
					}
					else
					{
						x = Math.Pow(animProg, 3.0) * (Size.Width - ThumbLength);
					}
				}
				// placing x, y to position
				x -= ThumbSizeExtend / 2.0;
				// The thumb is enlarged by ThumbSizeExtend in both dimensions and shifted back by
				// half of it, so it overhangs its spot equally on every side. With 4.0 it extends
				// 2 units past each track edge.
				y -= ThumbSizeExtend / 2.0;
				// draw calc
				GFRect tr = new GFRect(x, y, Vertical ? Size.Width + ThumbSizeExtend : ThumbLength + ThumbSizeExtend,
					Vertical ? ThumbLength + ThumbSizeExtend : Size.Height + ThumbSizeExtend);
				// The highlight colour shows while the tracked pointer is over the view; SPEnter
				// sets it and SPLeave clears it.
				dc.FillRect(this, tr, isHighlighted ? ThumbHighlightFillColor : ThumbFillColor);
				if (ThumbBorderWidth > 0.0)
				{
					dc.DrawRect(this, tr, ThumbBorderColor, ThumbBorderWidth);
				}
			}
		}

		protected override void SPEnter(int id, GFPoint p, GFDirection direction)
		{
			base.SPEnter(id, p, direction);
			isHighlighted = true;
		}

		protected override void SPLeave(int id, GFPoint p, GFDirection direction)
		{
			base.SPLeave(id, p, direction);
			isHighlighted = false;
		}

		protected override void SPUp(int id, GFPoint p, GFPoint pLast, GFPoint pStart)
		{
			// The state flips only if the release point still hits the view, so moving off before
			// release cancels the toggle.
			if (PointerHitTest(p))
			{
				State = !State;
				OnStateChanged?.Invoke(this, new OnOffSwitchEventArgs() { State = State });
				switchAnimationTimeLeft = SwitchAnimationTime;
			}
		}

		/// <summary>
		/// Change switch state by direct control.
		/// This command will make the switch play an animation if a state change is requested.
		/// </summary>
		/// <param name="b">True if switch should be On, false for Off</param>
		public void SetState(bool b)
		{
			// Unlike a tap, SetState raises no OnStateChanged, and requesting the current state
			// neither changes anything nor restarts the animation.
			if (State != b)
			{
				State = b;
				switchAnimationTimeLeft = SwitchAnimationTime;
			}
		}

		public GFOnOffSwitch(GFRoot root) : base(root, true) { }

		public class OnOffSwitchEventArgs : EventArgs
		{
			public bool State { get; internal set; }
		}
	}
}
