/*
 * Draws the paths of a chosen directory's entries as a vertical list of white text. The listing is
 * fetched lazily from IOHost during Draw and cached until the root folder changes.
 */
using System.Collections.Generic;
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.ExternalServices;

namespace WELRANIA.GF.Common
{
	public class GFFileListView : GFExtendedInteractiveView
	{
		public IGFFileInfo RootFolder
		{
			get => rootFolder;
			set
			{
				// A value that is not a directory is ignored and keeps the previous folder; null
				// clears the folder.
				if (value == null || value.IsDirectory)
				{
					rootFolder = value;
					currentFiles = null;
				}
			}
		}

		private IGFFileInfo rootFolder = null;

		private IList<IGFFileInfo> currentFiles = null;

		public override void Draw(IGFDrawingContext dc)
		{
			base.Draw(dc);

			// The listing is fetched once per root assignment; if IOHost returns null, the fetch
			// is tried again on the next draw.
			if (currentFiles == null)
			{
				currentFiles = IOHost.GetFilesInDirectory(rootFolder);
			}

			if (currentFiles != null)
			{
				int x = 10;
				int y = 10;
				foreach (IGFFileInfo file in currentFiles)
				{
					// Rows start at (10, 10) and step 24 units down, so the third entry is drawn
					// at y = 58.
					dc.DrawText(this, new GFPoint(x, y), file.Path, GFColor.White, 14.0f, null, 0);
					y += 24;
				}
			}
		}

		public GFFileListView(GFRoot root) : base(root, true) { }
	}
}
