/*
 * Assembles the numeric ITypeTemplate from a NumericOutputMethod, a shared NumericFilterSortMethod
 * instance and a NumericGroupMethod linked to that output method. The Set methods write each
 * string to both the output and group methods, so drawn values and group names use the same
 * strings. Switching the non-numeric mode swaps the shared sort and filter instance. No input
 * method is offered.
 */
using System.Windows.Forms;
namespace Pelranix.Components.Sheet
{
	public class NumericTypeTemplate: ITypeTemplate
	{
		NumericOutputMethod m_OutputMethod;
		NumericFilterSortMethod m_FilterSortMethod;
		NumericGroupMethod m_GroupMethod;
		
		public NumericTypeTemplate()
		:this("{0}")
		{}
		
		public NumericTypeTemplate(string formatStr)
		:this(formatStr,"","",SignMode.Default, true)
		{}
		
		/// <summary>
		/// The group method receives the same format, null and non-numeric strings and mode, and it
		/// is linked to the output method that renders its group names.
		/// </summary>
		public NumericTypeTemplate(string formatStr, string nullStr, string nonNumericStr, SignMode signmode, bool nonNumericToNull)
		{
			m_OutputMethod = new NumericOutputMethod(formatStr, nullStr, nonNumericStr, signmode);
			if(nonNumericToNull)
			{
				m_FilterSortMethod = NumericFilterSortMethod.InstanceNonNumericToNull;
			}
			else
			{
				m_FilterSortMethod = NumericFilterSortMethod.Instance;
			}
			m_GroupMethod = new NumericGroupMethod(m_OutputMethod);
			m_GroupMethod.FormatString = formatStr;
			m_GroupMethod.NullString = nullStr;
			m_GroupMethod.NonNumericString = nonNumericStr;
			m_GroupMethod.NonNumericToNull = nonNumericToNull;
		}
		
		public void SetNullString(string str)
		{
			m_OutputMethod.NullString = str;
			m_GroupMethod.NullString = str;
		}
		
		public void SetNonNumericString(string str)
		{
			m_OutputMethod.NonNumericString = str;
			m_GroupMethod.NonNumericString = str;
		}
		
		public void SetFormatString(string str)
		{
			m_OutputMethod.FormatString = str;
			m_GroupMethod.FormatString = str;
		}
		
		/// <summary>
		/// The shared instances have a fixed mode, so the field is repointed, and a
		/// FilterSortMethod reference taken earlier keeps the old mode. The output method has no
		/// such mode.
		/// </summary>
		public void SetNonNumericToNull(bool toNull)
		{
			if(toNull)
			{
				m_FilterSortMethod = NumericFilterSortMethod.InstanceNonNumericToNull;
			}
			else
			{
				m_FilterSortMethod = NumericFilterSortMethod.Instance;
			}
			m_GroupMethod.NonNumericToNull = toNull;
		}
		
		IOutputMethod ITypeTemplate.OutputMethod
		{
			get
			{
				return m_OutputMethod;
			}
		}
		
		/// <summary>
		/// SortMethod and FilterMethod return the same instance.
		/// </summary>
		System.Collections.IComparer ITypeTemplate.SortMethod
		{
			get
			{
				return m_FilterSortMethod;
			}
		}
		
		IFilterMethod ITypeTemplate.FilterMethod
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
		
		IInputMethod ITypeTemplate.InputMethod
		{
			get
			{
				return null;
			}
		}
		
		public NumericOutputMethod OutputMethod
		{
			get
			{
				return m_OutputMethod;
			}
		}
		
		public NumericFilterSortMethod FilterSortMethod
		{
			get
			{
				return m_FilterSortMethod;
			}
		}
		
		public NumericGroupMethod GroupMethod
		{
			get
			{
				return m_GroupMethod;
			}
		}
	}
}
