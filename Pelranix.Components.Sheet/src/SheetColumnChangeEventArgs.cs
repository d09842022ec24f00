/*
 * Pairs a column change action with the column definitions it applies to; both stay writable for
 * handlers.
 */
using System;

namespace Pelranix.Components.Sheet
{
	public class SheetColumnChangeEventArgs : EventArgs
	{
		private SheetColumnChangeAction m_Action;

		private ColumnDefinition[] m_Elements;

		public SheetColumnChangeAction Action
		{
			get
			{
				return this.m_Action;
			}
			set
			{
				this.m_Action = value;
			}
		}

		public ColumnDefinition[] Elements
		{
			get
			{
				return this.m_Elements;
			}
			set
			{
				this.m_Elements = value;
			}
		}

		public SheetColumnChangeEventArgs(SheetColumnChangeAction action, ColumnDefinition[] elements)
		{
			this.m_Action = action;
			this.m_Elements = elements;
		}
	}
}
