/*
 * Draws a cell value as one picture from a WinForms ImageList. The value is looked up in
 * ImageListRelations to get an image index, with separate fallback indexes for null and for
 * unmatched values. Output resolves the alignment against the defaults and right-to-left setting,
 * applies the margins and draws the image. Measuring uses only the image list's fixed image size
 * plus the margins, so it never depends on the data. Margin and alignment setters raise Changed
 * only when the value actually changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	public class ImageListOutputMethod : IOutputMethod
	{
		private ImageList m_ImageList;
		private ImageListRelations m_Relations;

		private int m_NullImage;
		private int m_UnknownImage;

		private Alignment m_DefaultAlignment = Alignment.Center;
		private VerticalAlignment m_DefaultVerticalAlignment = VerticalAlignment.Center;

		private int m_TopMargin = 0;
		private int m_LeftMargin = 0;
		private int m_BottomMargin = 0;
		private int m_RightMargin = 0;

		public event EventHandler Changed;

		/// <summary>
		/// Uses -1 for both the null and the unknown image, which lies outside the image list's
		/// range, so those cells draw nothing.
		/// </summary>
		public ImageListOutputMethod(ImageList imagelist, ImageListRelations relations) : this(imagelist, relations, -1, -1)
		{
		}

		public ImageListOutputMethod(ImageList imagelist, ImageListRelations relations, int nullImage, int unknownImage)
		{
			m_ImageList = imagelist;
			m_Relations = relations;
			m_NullImage = nullImage;
			m_UnknownImage = unknownImage;
		}

		public bool HasHooverAction { get { return false; } }
		public bool HasToolTips {get{return false;}}

		public int TopMargin
		{
			get
			{
				return m_TopMargin;
			}
			set
			{
				if(m_TopMargin != value)
				{
					m_TopMargin = value;
					OnChanged();
				}
			}
		}
	
		public int LeftMargin
		{
			get
			{
				return m_LeftMargin;
			}
			set
			{
				if(m_LeftMargin != value)
				{
					m_LeftMargin = value;
					OnChanged();
				}
			}
		}

		public int BottomMargin
		{
			get
			{
				return m_BottomMargin;
			}
			set
			{
				if(m_BottomMargin != value)
				{
					m_BottomMargin = value;
					OnChanged();
				}
			}
		}

		public int RigthMargin
		{
			get
			{
				return m_RightMargin;
			}
			set
			{
				if(m_RightMargin != value)
				{
					m_RightMargin = value;
					OnChanged();
				}
			}
		}

		public Alignment DefaultAlignment
		{
			get
			{
				return m_DefaultAlignment;
			}
			set
			{
				if(m_DefaultAlignment != value)
				{
					m_DefaultAlignment = value;
					OnChanged();
				}
			}
		}

		public VerticalAlignment DefaultVerticalAlignment
		{
			get
			{
				return m_DefaultVerticalAlignment;
			}
			set
			{
				if(m_DefaultVerticalAlignment != value)
				{
					m_DefaultVerticalAlignment = value;
					OnChanged();
				}
			}
		}

		private void OnChanged()
		{
			if(Changed != null)
				Changed(this, null);
		}

		public void Output(OutputSettings settings, object data)
		{
			// The image index comes from the matching relation if there is one, otherwise from the
			// null image for null or DBNull, otherwise from the unknown image.
			ImageListRelation ir = m_Relations[data];
			int image;
			if(ir != null)
			{
				image = ir.Image;
			}
			else
			if (data == null || data == System.DBNull.Value)
			{
				image = m_NullImage;
			}
			else
				image = m_UnknownImage;

			// An index outside the image list, including the -1 default, skips drawing entirely.
			if(image >= 0 && image < m_ImageList.Images.Count)
			{
				// A Default cell alignment falls back to the method's default. Near and Far are
				// turned into Left and Right, swapped when right-to-left is on.
				Alignment alignment = settings.Alignment;
				if (alignment == Alignment.Default)
					alignment = m_DefaultAlignment;
				if (settings.RightToLeft)
				{
					if (alignment == Alignment.Near)
						alignment = Alignment.Right;
					else if (alignment == Alignment.Far)
						alignment = Alignment.Left;
				}
				else
				{
					if (alignment == Alignment.Near)
						alignment = Alignment.Left;
					else if (alignment == Alignment.Far)
						alignment = Alignment.Right;
				}

				Point p = settings.Bounds.Location;		
				switch (alignment)
				{
					case Alignment.Left:
						p.X += m_LeftMargin;
						break;
					case Alignment.Default:
					case Alignment.Center:
						// Centers inside the bounds, with the difference between the left and
						// right margins shifting the image. For example, width 100, image 16, left
						// margin 4 and right margin 0 give (100-16+4-0)/2 = 44.
						p.X += (settings.Bounds.Width - m_ImageList.ImageSize.Width + m_LeftMargin - m_RightMargin)/ 2;
						break;
					case Alignment.Right:
						p.X += (settings.Bounds.Width - m_ImageList.ImageSize.Width - m_RightMargin);
						break;
				}	

				VerticalAlignment verticalAlignment = settings.VerticalAlignment;
				if (verticalAlignment == VerticalAlignment.Default)
					verticalAlignment = m_DefaultVerticalAlignment;
				switch (verticalAlignment)
				{
					case VerticalAlignment.Top:
						p.Y += m_TopMargin;
						break;
					case VerticalAlignment.Default:
					case VerticalAlignment.Center:
						p.Y += (settings.Bounds.Height - m_ImageList.ImageSize.Height + m_TopMargin - m_BottomMargin)/ 2;
						break;
					case VerticalAlignment.Bottom:
						p.Y += (settings.Bounds.Height - m_ImageList.ImageSize.Height - m_BottomMargin);
						break;
				}
				settings.Graphics.DrawImage(m_ImageList.Images[image], p);
			}
		}

		public HeightDependency GetHeightDependency()
		{
			return HeightDependency.None;

		}

		/// <summary>
		/// Always the image height plus the top and bottom margins, whatever the data and width.
		/// </summary>
		public int GetHeight(OutputSettings settings, int width, object data)
		{
			return m_ImageList.ImageSize.Height + m_TopMargin + m_BottomMargin;
		}	

		public int GetOptimalWidth(OutputSettings settings, object data)
		{
			return m_ImageList.ImageSize.Width + m_LeftMargin + m_RightMargin; 
		}


    }
}
