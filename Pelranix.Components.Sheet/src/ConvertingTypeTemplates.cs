using System;
using System.Collections;
using System.Data;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
    #region SubTable converting objects

    /// <summary>
    /// Converts the data to the value of the column in a DataTable.
    /// Used for sub tables in a SheetRow.
    /// </summary>
    public class SubTableConverter : IDataConverter
    {
        /// <summary>
        /// The converter treats the incoming cell value as a primary-key value of this table and
        /// returns the given column of the matching row.
        /// </summary>
        private DataTable m_DataTable;
        private DataColumn m_Column;

        #region Public Constructors

        public SubTableConverter(DataTable table, DataColumn column)
        {
            m_DataTable = table;
            m_Column = column;
        }

        #endregion

        #region IDataConverter Members

        /// <summary>
        /// Converts the data to the value of the column in a DataTable.
        /// </summary>
        /// <param name="data">Data to convert.</param>
        /// <returns>Value of the column in a DataTable.</returns>
        public object ConvertData(object data)
        {
            // Rows.Find requires the table to have a primary key; without one, Find throws. The
            // data must match the key type, such as a single value for a one-column key.
            DataRow row = m_DataTable.Rows.Find(data);

            if (row != null) return row[m_Column];
            // A key with no matching row gives null, so the inner methods treat it as an empty
            // value.
            return null;
        }

        #endregion
    }
    
    #endregion

    #region SubTable Methods to convert data automatically

    #region SortMethod

    /// <summary>
    /// This compares cells by their looked-up values, not by their keys. For example, keys 1 and 2
    /// that map to "B" and "A" sort as 2 before 1.
    /// </summary>
    public class ConverterSortMethod : IComparer
    {
        public ConverterSortMethod(IDataConverter converter, IComparer inner)
        {
            m_Converter = converter;
            m_InnerComparer = inner;
        }
        #region IComparer Members

        public int Compare(object x, object y)
        {
            // This shortcut on reference equality skips two lookups when the same object is passed
            // twice. Keys that are equal but boxed separately are still converted.
            if (x == y)
                return 0;

            return m_InnerComparer.Compare(m_Converter.ConvertData(x), m_Converter.ConvertData(y));
        }

        #endregion

        private IDataConverter m_Converter;
        private IComparer m_InnerComparer;
    }

    #endregion

    #region FilterMethod

    public class ConverterFilterMethod : IFilterMethod
    {
        public ConverterFilterMethod(IDataConverter converter, IFilterMethod inner)
        {
            m_Converter = converter;
            m_InnerMethod = inner;
        }

        #region IFilterMethod Members

        public QueryTypes SupportedQueryTypes
        {
            get
            {
                return m_InnerMethod.SupportedQueryTypes;
            }
        }

        /// <summary>
        /// Only the source cell is converted. The compare value is passed on unchanged, so it must
        /// already be in the looked-up form, such as a name and not a key.
        /// </summary>
        public bool FilterResult(QueryTypes type, object source, object compare)
        {
            return m_InnerMethod.FilterResult(type, m_Converter.ConvertData(source), compare);
        }

        public AutoFilterEntry[] GetAutoFilterEntries(IEnumerable source)
        {
            return null;
        }

        public Filter CreateAutoFilter(SheetColumn column, AutoFilterEntry entry)
        {
            return null;
        }

        public CompareValueTypeInfo GetCompareValueType(QueryTypes queryType)
        {
            return null;
        }

        public object ConvertAndValidate(object source, QueryTypes queryType)
        {
            return null;
        }

        public string CompareValueToString(object compareValue)
        {
            return "";
        }

        public object StringToCompareValue(string compareString)
        {
            return null;
        }
        #endregion

        #region Attributes

        private IDataConverter m_Converter;
        private IFilterMethod m_InnerMethod;

        #endregion
    }

    #endregion

    #region OutputMethod

    /// <summary>
    /// Outputmethod which converts the data with an IDataConverter object before the data is really outputted.
    /// This is used for the columns of a sub table.
    /// </summary>
    public class ConverterOutputMethod : IOutputMethod
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new ConverterOutputMethod with the specified <paramref name="converter"/> and the outputmethod <paramref name="inner"/>.
        /// Converts the data before its outputted with the converter and than forwards the data to the inner method
        /// </summary>
        /// <param name="converter">The IDataConverter used for converting the data.</param>
        /// <param name="inner">The IOutputMethod used for outputting the converted data.</param>
        public ConverterOutputMethod(IDataConverter converter, IOutputMethod inner)
        {
            m_Converter = converter;
            m_InnerOutput = inner;
            // The constructor subscribes to the inner method's Changed event. This requires inner
            // to be non-null, and the inner method keeps a reference to this wrapper for as long
            // as it lives.
            inner.Changed += new EventHandler(InnerMethod_Changed);
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Occurs when the settings of this output method are changed.
        /// This event is only forwarded.
        /// </summary>
        public event EventHandler Changed;

        #endregion

        #region Public Methods

        /// <summary>
        /// Converts the data and than outputs it calling the Output-method of the inner method.
        /// </summary>
        /// <param name="settings">Settings for output.</param>
        /// <param name="data">Data to output.</param>
        public void Output(OutputSettings settings, object data)
        {
            m_InnerOutput.Output(settings, m_Converter.ConvertData(data));
        }

        #endregion

        #region Private helpers

        private void InnerMethod_Changed(object sender, EventArgs e)
        {
            // The event is re-raised with this object as sender, so listeners see the wrapper and
            // not the inner method.
            if (Changed != null)
                Changed(this, null);
        }

        #endregion

        #region IOutputMethod Members

        public virtual bool HasHooverAction
        {
            get
            {
                return m_InnerOutput.HasHooverAction;
            }
        }

        public virtual bool HasToolTips
        {
            get
            {
                return m_InnerOutput.HasToolTips;
            }
        }

        /// <summary>
        /// The dependency is taken from the inner method, although the data that method measures is
        /// the looked-up value and not the key.
        /// </summary>
        public HeightDependency GetHeightDependency()
        {
            return m_InnerOutput.GetHeightDependency();
        }

        public int GetHeight(OutputSettings settings, int width, object data)
        {
            return m_InnerOutput.GetHeight(settings, width, m_Converter.ConvertData(data));
        }

        public int GetOptimalWidth(OutputSettings settings, object data)
        {
            return m_InnerOutput.GetOptimalWidth(settings, m_Converter.ConvertData(data));
        }
        #endregion

        #region Attributes

        private IDataConverter m_Converter;
        private IOutputMethod m_InnerOutput;

        #endregion
    }

    #endregion

    #region GroupMethod

    /// <summary>
    /// Groupmethod which converts data with a converter before it is grouped. 
    /// This basically means, that it forwards the converted data to the inner group method.
    /// </summary>
    public class ConverterGroupMethod : IGroupMethod, IComparer
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new ConverterGroupMethod with the specified parameters.
        /// </summary>
        /// <param name="converter">The IDataConverter object used for converting the data.</param>
        /// <param name="inner">The IGroupMethod object directly used for grouping the converted data.</param>
        public ConverterGroupMethod(IDataConverter converter, IGroupMethod inner)
        {
            m_Converter = converter;
            m_InnerMethod = inner;
        }
        #endregion


        #region IGroupMethod Members

        public IComparer GetComparer()
        {
            return this;
        }

        public string GetGroupName(object data)
        {
            return m_InnerMethod.GetGroupName(m_Converter.ConvertData(data));
        }

        #endregion

        #region IComparer Members

        public int Compare(object x, object y)
        {
            // GetComparer on the inner method is called on every comparison, so a sort with n
            // items calls it about n log n times.
            return m_InnerMethod.GetComparer().Compare(
                m_Converter.ConvertData(x), m_Converter.ConvertData(y));
        }

        #endregion

        #region Attributes

        private IDataConverter m_Converter;
        private IGroupMethod m_InnerMethod;
        #endregion

    }
    #endregion

    #region Complete TypeTemplate

    /// <summary>
    /// Converts the formats of a ITypeTemplate with a IDataConverter before these
    /// formats are used on the data.
    /// </summary>
    /// <remarks>
    /// Derive of this class to define a specialized TypeTemplate, e.g. see SubTableTypeTemplate.
    /// </remarks>
    public class ConverterTypeTemplate : ITypeTemplate
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new ConverterTypeTemplate with the specified parameters.
        /// </summary>
        /// <param name="converter">The IDataConverter to convert the data with.</param>
        /// <param name="output">IOutputMethod to output the converted data.</param>
        /// <param name="sort">IComparer to sort the converted data.</param>
        /// <param name="filter">IFilterMethod to filter the converted data.</param>
        /// <param name="group">IGroupMethod to group the converted data.</param>
        public ConverterTypeTemplate(IDataConverter converter,IOutputMethod output,
            IComparer sort,IFilterMethod filter,IGroupMethod group)
        {
            // Each wrapper is created once here, and all four wrappers share the same converter
            // instance.
            m_OutputMethod = new ConverterOutputMethod(converter, output);
            m_SortMethod = new ConverterSortMethod(converter, sort);
            m_FilterMethod = new ConverterFilterMethod(converter, filter);
            m_GroupMethod = new ConverterGroupMethod(converter, group);
        }

        /// <summary>
        /// Creates a new ConverterTypeTemplate with the specified parameters and using a the
        /// formats from the specified <paramref name="template"/>.
        /// </summary>
        /// <param name="converter">The IDataConverter to convert the data with.</param>
        /// <param name="template">ITypeTemplate to use the formats from.</param>
        public ConverterTypeTemplate(IDataConverter converter, ITypeTemplate template)
            :this(converter, template.OutputMethod, template.SortMethod, 
                  template.FilterMethod, template.GroupMethod)
        {
        }

        #endregion

        #region ITypeTemplate Members

        /// <summary>
        /// Gets the ConverterOutputMethod object.
        /// </summary>
        public IOutputMethod OutputMethod
        {
            get { return m_OutputMethod; }
        }

        /// <summary>
        /// Gets the ConverterSortMethod object.
        /// </summary>
        public IComparer SortMethod
        {
            get { return m_SortMethod; }
        }

        /// <summary>
        /// Gets the ConverterGroupMethod object.
        /// </summary>
        public IGroupMethod GroupMethod
        {
            get { return m_GroupMethod; }
        }

        /// <summary>
        /// Gets the ConverterFilterMethod object.
        /// </summary>
        public IFilterMethod FilterMethod
        {
            get { return m_FilterMethod; }
        }

        /// <summary>
        /// Returns always null, because the data cannot be converted back for editing
        /// a sub table value.
        /// </summary>
        public IInputMethod InputMethod
        {
            // A looked-up value cannot be mapped back to its key, so cells using this template
            // cannot be edited.
            get { return null; }
        }

        #endregion

        #region Private Overrideables and Attributes

        private ConverterOutputMethod m_OutputMethod;
        private ConverterSortMethod m_SortMethod;
        private ConverterFilterMethod m_FilterMethod;
        private ConverterGroupMethod m_GroupMethod;

        #endregion

    }
    #endregion

    #endregion

    #region Complete SubTable TypeTemplate

    /// <summary>
    /// TypeTemplate used for a SubTable of a SheetRow.
    /// </summary>
    public class SubTableTypeTemplate : ConverterTypeTemplate
    {
        #region Public Constructors

        /// <summary>
        /// Creates a new SubTableTypeTemplate object.
        /// </summary>
        /// <param name="table">The DataTable related to the parent SheetRow object.</param>
        /// <param name="column">DataColumn of the column to show.</param>
        /// <param name="output">IOutputMethod to output the data.</param>
        /// <param name="sort">ISortMethod to sort the data.</param>
        /// <param name="filter">IFilterMethod to filter the data.</param>
        /// <param name="group">IGroupMethod to group the data.</param>
        public SubTableTypeTemplate(DataTable table, DataColumn column,
            IOutputMethod output, IComparer sort, IFilterMethod filter, IGroupMethod group)
            : base(new SubTableConverter(table, column),output,sort,filter,group)
        {
        }
        /// <summary>
        /// Creates a new SubTableTypeTemplate object using the specified TypeTemplate for the Sort-, Filter-, Output- and GroupMethod.
        /// </summary>
        /// <param name="table">The DataTable related to the parent SheetRow object.</param>
        /// <param name="column">DataColumn of the column to show.</param>
        /// <param name="template">The TypeTemplate to use the Methods from.</param>
        public SubTableTypeTemplate(DataTable table, DataColumn column,ITypeTemplate template)
            :base(new SubTableConverter(table,column),template)
        {
        }
        #endregion


    }
    #endregion
}
