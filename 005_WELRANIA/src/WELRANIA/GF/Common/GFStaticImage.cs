/*
 * Draws Image into the whole view rectangle, passing a white tint and a null source rectangle; the
 * image can be given to the constructor or set later.
 */
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;
using WELRANIA.GF.InternalServices;

namespace WELRANIA.GF.Common
{
	public class GFStaticImage : GFInteractiveView
	{
		public IGFImage Image { get; set; }

		public override void Draw(IGFDrawingContext dc)
		{
			base.Draw(dc);
			dc.DrawImage(this, Image, this.GetViewOriginalRect(), GFColor.White, null);
		}

		public GFStaticImage(GFRoot root) : base(root) { }
		public GFStaticImage(GFRoot root, IGFImage image) : this(root)
		{
			Image = image;
		}
	}
}
