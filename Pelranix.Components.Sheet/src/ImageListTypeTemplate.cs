/*
 * Builds an ITypeTemplate for image-list values from an ImageList and ImageListRelations. One
 * ImageListFilterSortMethod object answers both SortMethod and FilterMethod, while output and
 * grouping get their own objects. InputMethod returns null.
 */
using System.Windows.Forms;
namespace Pelranix.Components.Sheet
{
	public class ImageListTypeTemplate : ITypeTemplate
	{
		ImageListFilterSortMethod m_FilterSortMethod;
		ImageListOutputMethod m_OutputMethod;
		ImageListGroupMethod m_GroupMethod;
		
		public ImageListTypeTemplate(ImageList imageList, ImageListRelations relations)
		{
			// The same relations instance is handed to all three method objects; only the output
			// method also gets the image list.
			m_FilterSortMethod = new ImageListFilterSortMethod(relations);
			m_OutputMethod = new ImageListOutputMethod(imageList, relations);
			m_GroupMethod = new ImageListGroupMethod(relations);
		}
		
		IOutputMethod ITypeTemplate.OutputMethod
		{
			get
			{
				return m_OutputMethod;
			}
		}
		
		System.Collections.IComparer ITypeTemplate.SortMethod
		{
			get
			{
				return m_FilterSortMethod;
			}
		}
		
		IGroupMethod ITypeTemplate.GroupMethod
		{
			get
			{
				return m_GroupMethod;
			}
		}
		
		IFilterMethod ITypeTemplate.FilterMethod
		{
			get
			{
				return m_FilterSortMethod;
			}
		}
		
		IInputMethod ITypeTemplate.InputMethod
		{
			get
			{
				return null;
			}
		}
		
		/// <summary>
		/// These typed accessors return the same objects as the explicit interface members, so
		/// callers can reach their concrete types.
		/// </summary>
		public ImageListFilterSortMethod FilterSortMethod
		{
			get
			{
				return m_FilterSortMethod;
			}
		}
		
		public ImageListOutputMethod OutputMethod
		{
			get
			{
				return m_OutputMethod;
			}
		}
		
		public ImageListGroupMethod GroupMethod
		{
			get
			{
				return m_GroupMethod;
			}
		}
	}
}
