namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Criteria after which the sheet is grouped
	/// </summary>
	public class GroupCriteria
	{
		/// <summary>
		/// Column whose group method decides how values are bucketed and ordered.
		/// </summary>
		SheetColumn m_Column;
		SortDirection m_Direction;
		GroupNodeCollection m_Nodes;

		/// <summary>
		/// Creates a new Group criteria
		/// </summary>
		/// <param name="col">Column to be grouped by</param>
		/// <param name="direction">direction of sorting</param>
		public GroupCriteria(SheetColumn col, SortDirection direction)
		{
			this.m_Column = col;
			this.m_Direction = direction;
			// The node collection takes the column's group method, so each criterion builds its
			// group nodes with that method.
			m_Nodes = new GroupNodeCollection(m_Column.GroupMethod);
		}

		/// <summary>
		/// Gets the related SheetColumn
		/// </summary>
		public SheetColumn Column
		{
			get
			{
				return m_Column;
			}
		}

		/// <summary>
		/// Gets the id of the related SheetColumn
		/// </summary>
		public ColumnId ColumnId
		{
			get
			{
				return m_Column.ColumnId;
			}
		}

		/// <summary>
		/// Gets or sets the direction of sorting
		/// </summary>
		public SortDirection Direction
		{
			get
			{
				return m_Direction;
			}
			set
			{
				m_Direction = value;
			}
		}

		internal GroupNodeCollection Nodes
		{
			get
			{
				return m_Nodes;
			}
			set
			{
				m_Nodes = value;
			}
		}

		/// <summary>
		/// Pairs the column id with the direction, for storing the criterion without its column
		/// object.
		/// </summary>
		public ColumnIdDirection GetColumnIdDirection()
		{
			return new ColumnIdDirection(m_Column.ColumnId, m_Direction);
		}
	}
}
