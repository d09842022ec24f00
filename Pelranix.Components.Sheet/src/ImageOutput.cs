/*
 * Draws an Image value scaled to the cell width with its aspect ratio kept. It reports its height
 * as depending on value and width, and gives the image's own width as the optimal width. Non-image
 * data draws nothing and measures as zero.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Pelranix.Components.Sheet
{
	#region Klasse: ImageOutput

	public class ImageOutput : IOutputMethod
	{
		public event EventHandler Changed;

		public virtual bool HasHooverAction
		{
			get { return false; }
		}

		public virtual bool HasToolTips
		{
			get { return false; }
		}

		public void Output(OutputSettings settings, object data)
		{
			Image image = data as Image;
			if (image != null)
			{
				// The drawn height is the smaller of the bounds height and the aspect-scaled
				// height. For example, a 200x100 image in bounds 50 wide gets height 25.
				settings.Bounds.Height = Math.Min(settings.Bounds.Height, (int)Math.Ceiling(image.Height * ((double)settings.Bounds.Width / image.Width)));
				settings.Graphics.DrawImage(image, settings.Bounds);
			}
		}

		public HeightDependency GetHeightDependency()
		{
			return HeightDependency.OnValueAndWidth;
		}

		public int GetHeight(OutputSettings settings, int width, object data)
		{
			Image image = data as Image;
			if (image != null)
				return (int)Math.Ceiling(image.Height * ((double) width / image.Width));
			return 0;
		}

		public int GetOptimalWidth(OutputSettings settings, object data)
		{
			Image image = data as Image;
			if (image != null)
				return image.Width;
			return 0;
		}

		protected void OnChanged()
		{
			if (Changed != null)
				Changed(this, new EventArgs());
		}
	}

	#endregion
}
