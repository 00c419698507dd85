/*
 * Shows one option from a list, with square left and right arrow buttons as tall as the view at
 * each end. Pressing and releasing an arrow steps the selection back or forward, with no
 * wrap-around. In single-pointer mode, the hover and down hooks record each button's visual state,
 * SPUp turns a pressed state into a step, and Draw renders buttons, arrows and the selected text.
 * Every selection change goes through ChangeSelectedIndex, which raises OnSelectedOptionChanged.
 * SetSelectedOption needs SetOptions to have run first, since optionList starts null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.GF.InternalServices;
using WELRANIA.Utils.Extensions;

namespace WELRANIA.GF.Common
{
	public class GFOptionSwitch : GFExtendedInteractiveView
	{
		private List<IOption> optionList;

		public int SelectedIndex { get => selectedIndex; }

		public IOption SelectedOption { get => selectedIndex < 0 || selectedIndex >= optionList.Count ? null : optionList[selectedIndex]; }

		public GFColor BorderColor { get; set; } = GFColor.WhiteSmoke;
		public double BorderWidth { get; set; } = 1.0;
		public GFColor FillColor { get; set; } = new GFColor(80, 80, 80, 255);

		public GFColor ButtonFillColor { get; set; } = GFColor.Silver;
		public GFColor ButtonHighlightFillColor { get; set; } = GFColor.DarkGray;
		public GFColor ButtonPushFillColor { get; set; } = GFColor.Gray;
		public GFColor ArrowColor { get; set; } = GFColor.Black;
		public GFColor TextColor { get; set; } = GFColor.White;
		public string TextFont { get; set; } = null;
		public double TextSizeScale { get; set; } = 1.0;

		public event EventHandler<OptionSwitchEventArgs> OnSelectedOptionChanged;

		/// <summary>
		/// -1 means no selection; it stays -1 until SetOptions receives a non-empty sequence.
		/// </summary>
		private int selectedIndex = -1;

		/// <summary>
		/// Button visual state: 0 normal, 1 hovered, 2 pressed; Draw maps these to ButtonFillColor,
		/// ButtonHighlightFillColor and ButtonPushFillColor.
		/// </summary>
		private int leftButtonState = 0;
		private int rightButtonState = 0;

		public override void Draw(IGFDrawingContext dc)
		{
			base.Draw(dc);
			// Buttons are squares of side Size.Height at the two ends. A 200x40 view has buttons
			// at x 0–40 and 160–200, leaving 120 for text. Hover, down and draw each rebuild the
			// same rectangles.
			GFRect leftButton = new GFRect(0, 0, Size.Height, Size.Height);
			GFRect rightButton = new GFRect(Size.Width - Size.Height, 0, Size.Height, Size.Height);

			dc.FillRect(this, this.GetViewOriginalRect(), FillColor);
			dc.FillRect(this, leftButton, leftButtonState == 0 ? ButtonFillColor : leftButtonState == 1 ? ButtonHighlightFillColor : ButtonPushFillColor);
			dc.FillRect(this, rightButton, rightButtonState == 0 ? ButtonFillColor : rightButtonState == 1 ? ButtonHighlightFillColor : ButtonPushFillColor);

			// Each arrow is two lines meeting at a tip at mid-height, a fifth of the height in
			// from the outer edge. The open ends are a fifth in from the inner edge and from the
			// top and bottom, so the left arrow points left and the right arrow points right.
			dc.DrawLine(this, new GFPoint(leftButton.Right - Size.Height / 5.0, leftButton.Top + Size.Height / 5.0),
				new GFPoint(leftButton.X + Size.Height / 5.0, leftButton.Size.Height / 2.0), ArrowColor, 2.0);
			dc.DrawLine(this, new GFPoint(leftButton.Right - Size.Height / 5.0, leftButton.Bottom - Size.Height / 5.0),
				new GFPoint(leftButton.X + Size.Height / 5.0, leftButton.Size.Height / 2.0), ArrowColor, 2.0);

			dc.DrawLine(this, new GFPoint(rightButton.X + Size.Height / 5.0, rightButton.Top + Size.Height / 5.0),
				new GFPoint(rightButton.Right - Size.Height / 5.0, rightButton.Size.Height / 2.0), ArrowColor, 2.0);
			dc.DrawLine(this, new GFPoint(rightButton.X + Size.Height / 5.0, rightButton.Bottom - Size.Height / 5.0),
				new GFPoint(rightButton.Right - Size.Height / 5.0, rightButton.Size.Height / 2.0), ArrowColor, 2.0);
			if (BorderWidth > 0.0)
			{
				dc.DrawRect(this, this.GetViewOriginalRect(), BorderColor, BorderWidth);
			}

			IOption op = SelectedOption;
			if (op != null)
			{
				// The text area lies between the buttons, one unit down from the top. Font size is
				// half its height plus one, times TextSizeScale: view height 40 gives (39/2 + 1) =
				// 20.5.
				GFRect textRect = new GFRect(Size.Height, 1, Size.Width - Size.Height * 2.0, Size.Height - 1.0);
				// The clip keeps long text off the buttons; the count PushClip returns is handed
				// to PopTransform to undo it.
				int clipCount = dc.PushClip(textRect);
				dc.DrawTextCenter(this, textRect, op.DisplayText, TextColor, (float)((textRect.Height / 2.0 + 1.0) * TextSizeScale), TextFont, 0);
				dc.PopTransform(clipCount);
			}
		}

		protected override void SPHoverMove(int id, GFPoint p, GFPoint pLast, GFPoint pStart, GFDirection direction)
		{
			GFRect leftButton = new GFRect(0, 0, Size.Height, Size.Height);
			GFRect rightButton = new GFRect(Size.Width - Size.Height, 0, Size.Height, Size.Height);
			// Each hover recomputes both buttons from the pointer position, setting any button not
			// under the pointer back to 0.
			leftButtonState = leftButton.ContainsPointInside(p) ? 1 : 0;
			rightButtonState = rightButton.ContainsPointInside(p) ? 1 : 0;
		}

		protected override bool SPDown(int id, GFPoint p)
		{
			GFRect leftButton = new GFRect(0, 0, Size.Height, Size.Height);
			GFRect rightButton = new GFRect(Size.Width - Size.Height, 0, Size.Height, Size.Height);
			// A press marks the button under the pointer as 2; SPUp acts on that mark, not on the
			// release position. Returning true keeps the pointer tracked.
			leftButtonState = leftButton.ContainsPointInside(p) ? 2 : 0;
			rightButtonState = rightButton.ContainsPointInside(p) ? 2 : 0;
			return true;
		}

		protected override void SPUp(int id, GFPoint p, GFPoint pLast, GFPoint pStart)
		{
			// Nothing happens when nothing is selected or at the list's end in that direction:
			// with 3 options at index 2, the right button does nothing. Left is checked first, so
			// it wins if both buttons are marked.
			if (selectedIndex >= 0)
			{
				if (leftButtonState == 2 && selectedIndex > 0)
				{
					ChangeSelectedIndex(selectedIndex - 1, false);
				}
				else if (rightButtonState == 2 && selectedIndex < optionList.Count - 1)
				{
					ChangeSelectedIndex(selectedIndex + 1, false);
				}
			}
			// Recomputes hover states at the release point, turning a pressed button back to
			// highlighted or normal; SPHoverMove ignores the direction argument.
			SPHoverMove(id, p, p, p, GFDirection.Left);
		}

		protected override void SPLeave(int id, GFPoint p, GFDirection direction)
		{
			// Leaving clears both buttons, so none stays highlighted or pressed.
			leftButtonState = 0;
			rightButtonState = 0;
		}

		public bool SetSelectedOption(IOption op)
		{
			// A negative index means the option is not in the list: the selection is untouched and
			// false is returned. Choosing the current option again raises no event.
			int index = optionList.FindIndex(op);
			if (index < 0)
			{
				return false;
			}
			ChangeSelectedIndex(index, false);
			return true;
		}

		public void SetOptions(IEnumerable<IOption> options)
		{
			// ToList copies the options into a new list, so later changes to the source sequence
			// do not affect the switch.
			optionList = options.ToList();
			// Resets the selection to the first option, or to -1 for an empty list. The event is
			// forced even when the index is unchanged, such as 0 to 0 with a new list.
			ChangeSelectedIndex(optionList.Count > 0 ? 0 : -1, true);
		}

		private void ChangeSelectedIndex(int index, bool forceEvent)
		{
			// Without forceEvent, assigning the current index does nothing and raises no event.
			if (forceEvent || index != selectedIndex)
			{
				selectedIndex = index;
				// Same bounds check as SelectedOption: out-of-range indexes, including -1, report
				// a null option.
				IOption op = selectedIndex < 0 || selectedIndex >= optionList.Count ? null : optionList[selectedIndex];
				OnSelectedOptionChanged?.Invoke(this, new OptionSwitchEventArgs() { SelectedIndex = selectedIndex, SelectedOption = op });
			}
		}

		public GFOptionSwitch(GFRoot root) : base(root, true) { }
		public GFOptionSwitch(GFRoot root, IEnumerable<IOption> options) : this(root)
		{
			SetOptions(options);
		}

		public class OptionSwitchEventArgs : EventArgs
		{
			public int SelectedIndex { get; internal set; }
			public IOption SelectedOption { get; internal set; }
		}

		public interface IOption
		{
			string DisplayText { get; }
		}
	}
}
