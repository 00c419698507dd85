/*
 * Draws one frame of a sprite-sheet animation. The frame index comes from elapsed time, the
 * frame's cell is located in a grid on the texture, and the cell is drawn centred on a point at a
 * scaled size. SequenceFrameAnimationInfo holds the sheet layout and timing. The context's blend
 * mode is swapped for the animation's and restored afterwards.
 */
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.GF.InternalServices;

namespace WELRANIA.GF.Common
{
	public static class SequenceFrameAnimation
	{
		public static void DrawSequenceFrameAnimation(this IGFDrawingContext dc, IGFView context, GFPoint point,
			SequenceFrameAnimationInfo animationInfo, double elapsedTime, GFColor color)
		{
			var origBlend = dc.BlendMode;
			dc.BlendMode = animationInfo.BlendMode;
			// Frame is elapsed time divided by the interval, held at the last frame once the run
			// ends. With interval 50 and 12 frames, elapsed 130 gives frame 2 and elapsed 900
			// gives frame 11.
			int frame = (int)(elapsedTime / animationInfo.FrameInterval);
			if (frame >= animationInfo.TotalFrames)
			{
				frame = animationInfo.TotalFrames - 1;
			}
			// Cells run left to right, then row by row from Origin: with 4 per row, frame 6 is
			// column 2, row 1, at offset (2·w, 1·h).
			GFPoint o = animationInfo.Origin.CalcOffset(frame % animationInfo.FramesPerRow * animationInfo.FrameSize.Width,
				frame / animationInfo.FramesPerRow * animationInfo.FrameSize.Height);
			GFSize fs = animationInfo.FrameSize.CalcScale(animationInfo.FrameScale);
			dc.DrawImage(context, animationInfo.Texture,
				new GFRect(point.CalcOffset(fs.Width / -2.0, fs.Height / -2.0), fs), color, new GFRect(o, animationInfo.FrameSize));
			dc.BlendMode = origBlend;
		}
	}

	public class SequenceFrameAnimationInfo
	{
		public IGFImage Texture { get; set; }
		public DCBlendMode BlendMode { get; set; }
		public GFPoint Origin { get; set; }
		public GFSize FrameSize { get; set; }
		public GFSize FrameScale { get; set; }
		public int FramesPerRow { get; set; }
		public int TotalFrames { get; set; }
		public double FrameInterval { get; set; }
		/// <summary>
		/// Interval times frame count; 50 × 12 = 600, when the last frame's slot ends.
		/// </summary>
		public double TotalPlayTime => FrameInterval * TotalFrames;
	}
}
