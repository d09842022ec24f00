#region Using directives

using System.Collections;

#endregion

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// A template class for defining the properties of a column. After SheetControl.AddColumn() was called, the changes are taken
	/// over by the SheetControl.
	/// </summary>
	public class ColumnDefinition
	{
		// members set by App
		//
		ColumnId           m_ColumnId;
		string             m_Name  = "";
		string             m_Caption = "";
		string[]           m_ShorterCaptions;
		string             m_Description  = "";
		bool               m_StartVisible = true;
		bool               m_Hidden = false;
		bool               m_CaptionOnGroupNode = true;
		/// <summary>
		/// Both default to true: captions show on cards, and empty cells are left off cards, unless
		/// turned off.
		/// </summary>
		bool			   m_CaptionOnCards     = true; 
		bool			   m_HideEmptyOnCards   = true;
		bool               m_ShowAsDetails;
		IOutputMethod      m_OutputMethod;
		IComparer          m_SortMethod;
		IGroupMethod       m_GroupMethod;
		IFilterMethod      m_FilterMethod;
		Alignment		   m_Alignment;
		Alignment		   m_CardsAlignment       = Alignment.Left;
		VerticalAlignment  m_VerticalAlignment;
		IInputMethod	   m_InputMethod;
		/// <summary>
		/// -1 means no width was given.
		/// </summary>
		int                m_DefaultWidth         = -1;
		int                m_MinimumWidth         = -1;
		


		/// <summary>
		/// minimum constructor 
		/// </summary>
		/// <param name="columnid">the user-generic ColumnId</param>
		public ColumnDefinition (ColumnId columnid)
		{
			m_ColumnId = columnid;
		}

		/// <summary>
		/// constructor for user-generic column 
		/// </summary>
		/// <param name="id">the user-generic ColumnId</param>
		/// <param name="name">the name used to identify this column whithin the project of the application-programmer (i.e the hardcoded name)</param>
		public ColumnDefinition (ColumnId id, string name)
		{
			m_ColumnId = id;
			m_Name     = name;
		}

		/// <summary>
		/// constructor for user-generic column 
		/// </summary>
		/// <param name="id">the user-generic ColumnId</param>
		/// <param name="name">the name used to identify this column whithin the project of the application-programmer (i.e the hardcoded name)</param>
		/// <param name="caption">header caption for this column</param>
		public ColumnDefinition (ColumnId id, string name, string caption)
		{
			m_ColumnId = id;
			m_Name     = name;
			m_Caption  = caption;
		}

		/// <summary>
		/// constructor for user-generic column 
		/// </summary>
		/// <param name="id">the user-generic ColumnId</param>
		/// <param name="defaultwidth">the default width of the column</param>
		/// <param name="output">output method for this column</param>
		public ColumnDefinition (ColumnId id, int defaultwidth, IOutputMethod output)
		{
			m_ColumnId     = id;
			m_DefaultWidth = defaultwidth;
			m_OutputMethod = output;
		}

		/// <summary>
		/// constructor for user-generic column 
		/// </summary>
		/// <param name="id">the user-generic ColumnId</param>
		/// <param name="name">the name used to identify this column whithin the project of the application-programmer (i.e the hardcoded name)</param>
		/// <param name="type">the ITypeTemplate which defines how the column is treated</param>
		public ColumnDefinition (ColumnId id, string name, ITypeTemplate type)
		{
			m_ColumnId      = id;
			m_Name          = name;
			m_OutputMethod  = type.OutputMethod;
			m_SortMethod    = type.SortMethod;
			m_GroupMethod   = type.GroupMethod;
			m_FilterMethod  = type.FilterMethod;
			m_InputMethod   = type.InputMethod;
		}

		/// <summary>
		///  new ColumnDefintion from a template (using the same name), but with a different column id
		/// </summary>
		/// <param name="template">a column definitino to use as the template</param>
		/// <param name="newid">the column id for the new column</param>
		public ColumnDefinition (ColumnDefinition template, ColumnId newid)
		{
			CopyFrom (template);
			m_ColumnId = newid;
		}
				

		public ColumnId ColumnId
		{
			get {return m_ColumnId;}
			set {m_ColumnId = value;}
		}

		
		/// <summary>
		/// returns the name used to identify this column whithin the project of the application-programmer (i.e the hardcoded name)
		/// </summary>
		public string Name 
		{ 
			get {return m_Name;} 
			set {m_Name = value;}
		}
		
		/// <summary>
		/// a caption for the header of the column
		/// </summary>
		public string Caption 
		{
			get {return m_Caption;}
			set {m_Caption = value;}
		}
		
		/// <summary>
		/// Other captions to try in order when Caption does not fit on a card; null means captions
		/// are only cut off.
		/// </summary>
		public string[] ShorterCaptions 
		{
			get {return m_ShorterCaptions;}
			set {m_ShorterCaptions = value;}
		}
		
		/// <summary>
		/// if <value>true</value> then this column has an caption in Cards-appearance
		/// </summary>
		public bool CaptionOnCards
		{
			get {return m_CaptionOnCards;}
			set {m_CaptionOnCards = value;}
		}

		/// <summary>
		/// if <value>true</value> then this column is not displayed in Cards-appearance, if the cell is empty
		/// </summary>
		public bool HideEmptyOnCards
		{
			get {return m_HideEmptyOnCards;}
			set {m_HideEmptyOnCards = value;}
		}
		
		/// <summary>
		/// a user defined description of this column (not used in this library, i.e. only supplied for applications)
		/// </summary>
		public string Description
		{
			get {return m_Description;}
			set {m_Description = value;}
		}

		/// <summary>
		/// if set to <value>true</value> then this column will be visible at startup (of the control)
		/// </summary>
		public bool StartVisible
		{
			get {return m_StartVisible;}
			set {m_StartVisible = value;}
		}

		/// <summary>
		/// if <value>true</value> then this column can not be displayed in Details appearance
		/// </summary>
		public bool Hidden
		{
			get {return m_Hidden;}
			set {m_Hidden = value;}
		}

		/// <summary>
		/// if <value>true</value> then the values from this column are displayed on group-nodes
		/// </summary>
		public bool CaptionOnGroupNode
		{
			get {return m_CaptionOnGroupNode;}
			set {m_CaptionOnGroupNode = value;}
		}
		
		/// <summary>
		/// if <value>true</value> then this column is present in details-appearance 
		/// </summary>
		public bool ShowAsDetails
		{
			get {return m_ShowAsDetails;}
			set {m_ShowAsDetails = value;}
		}

		/// <summary>
		/// a reference to the methods which provide the human-readable output for this column
		/// </summary>
		public IOutputMethod OutputMethod
		{
			get {return m_OutputMethod;}
			set {m_OutputMethod = value;}
		}
		
		/// <summary>
		/// a reference to the methods which sort the values in the column
		/// </summary>
		public IComparer SortMethod
		{
			get {return m_SortMethod;}
			set {m_SortMethod = value;}
		}
		
		/// <summary>
		/// a reference to the methods which group the values in the column
		/// </summary>
		public IGroupMethod GroupMethod
		{
			get {return m_GroupMethod;}
			set {m_GroupMethod = value;}
		}
		
		/// <summary>
		/// a reference to the methods which filter the values in the column
		/// </summary>
		public IFilterMethod FilterMethod
		{
			get {return m_FilterMethod;}
			set {m_FilterMethod = value;}
		}
		
		/// <summary>
		/// a reference to a class which is able to edit inputs for this column
		/// </summary>
		public IInputMethod InputMethod
		{
			get {return m_InputMethod;}
			set {m_InputMethod = value;}
		}
		
		public Alignment Alignment
		{
			get {return m_Alignment;}
			set {m_Alignment = value;}
		}

		public Alignment CardsAlignment
		{
			get {return m_CardsAlignment;}
			set {m_CardsAlignment = value;}
		}

		public VerticalAlignment VerticalAlignment
		{
			get {return m_VerticalAlignment;}
			set {m_VerticalAlignment = value;}
		}


		public int DefaultWidth
		{
			get {return m_DefaultWidth;}
			set {m_DefaultWidth = value;}
		}

		public int MinimumWidth
		{
			get {return m_MinimumWidth;}
			set {m_MinimumWidth = value;}
		}


		/// <summary>
		/// copies the non-runtime properties of the given definition to this ColumnDefinition.
		/// </summary>
		/// <param name="template">column definition to clone</param>
		public void CopyFrom (ColumnDefinition template)
		{
			// take over template settings
			//
			m_ColumnId          = template.m_ColumnId;
			m_Name              = template.m_Name;
			m_Caption           = template.m_Caption;
			m_ShorterCaptions   = template.m_ShorterCaptions;
			m_CaptionOnGroupNode = template.m_CaptionOnGroupNode;
			m_CaptionOnCards    = template.m_CaptionOnCards;
			m_HideEmptyOnCards  = template.m_HideEmptyOnCards;
			m_Description       = template.m_Description;
			m_Hidden            = template.m_Hidden;
			m_StartVisible      = template.m_StartVisible;
			m_ShowAsDetails     = template.m_ShowAsDetails;
			m_OutputMethod      = template.m_OutputMethod;
			m_SortMethod        = template.m_SortMethod;
			m_GroupMethod       = template.m_GroupMethod;
			m_FilterMethod      = template.m_FilterMethod;
			m_InputMethod       = template.m_InputMethod;
			m_Alignment         = template.m_Alignment;
			m_CardsAlignment    = template.m_CardsAlignment;
			m_VerticalAlignment = template.m_VerticalAlignment;
			m_DefaultWidth      = template.m_DefaultWidth;
			m_MinimumWidth      = template.m_MinimumWidth;
		}

		/// <summary>
		/// uses the methods etc. of the supplied type template
		/// </summary>
		/// <param name="template">type template to use</param>
		public void SetTypeTemplate (ITypeTemplate template)
		{
			// take over template settings
			//
			m_OutputMethod      = template.OutputMethod;
			m_SortMethod        = template.SortMethod;
			m_GroupMethod       = template.GroupMethod;
			m_FilterMethod      = template.FilterMethod;
			m_InputMethod       = template.InputMethod;
		}
	}
}
