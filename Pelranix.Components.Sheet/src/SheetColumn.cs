/*
 * Models one sheet column: its size and position, its header texts and image, and its flags. It
 * also holds the strategy objects used for output, sorting, grouping, filtering and input. Width
 * changes pass through SetWidth, which applies the minimum width and raises Resize only when the
 * width really changes. Header-related setters raise HeaderChange only when the value differs.
 * Constructors assign the strategies through their property setters, so null output, sort, group
 * or filter methods are replaced by defaults. This happens before GetHeightDependency is called on
 * the output method. Row heights come from the output method: CalcCurrentHeight caches a fixed
 * height, and GetVariableHeight computes one per data item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelranix.Components.Sheet
{
	public class SheetColumn
	{
		/// <summary>
		/// Bit flags for the column's abilities; All sets every low bit, so a new column starts
		/// resizable, sortable and filterable.
		/// </summary>
		[Flags]
		private enum Options : int
		{
			None = 0,
			Resizable = 1,
			AutoFilter = 2,
			Sortable = 4,
			All = 65535
		}

		public delegate void ResizeHandler(SheetColumn column, bool redraw, bool fillup);

		public delegate void ChangeHandler(SheetColumn column);

		/// <summary>
		/// The owning sheet supplies the global minimum width and the default width, and it
		/// performs Show and Hide.
		/// </summary>
		protected SheetControl m_Sheet;

		protected internal int m_Width;

		private int m_MinimumWidth;

		private SheetColumn.Options m_Options = SheetColumn.Options.All;

		protected internal int m_Left;

		private string m_Name;

		private string m_Caption;

		private string[] m_ShorterCaptions;

		private string m_Description;

		private ColumnId m_ColumnId;

		private Image m_Image;

		/// <summary>
		/// Size.Empty here means "use the image's own size"; see ImageSize.
		/// </summary>
		private Size m_szImage;

		private bool m_ImageScaled = true;

		private bool m_Hidden;

		private bool m_CaptionOnGroupNode = true;

		private bool m_CaptionOnCards = true;

		private bool m_HideEmptyOnCards = true;

		private bool m_ShowAsDetails;

		protected internal ArrayList m_Buffer;

		private IOutputMethod m_OutputMethod;

		private IComparer m_SortMethod;

		private IGroupMethod m_GroupMethod;

		private IFilterMethod m_FilterMethod;

		private IInputMethod m_InputMethod;

		private Pelranix.Components.Sheet.Alignment m_Alignment;

		private Pelranix.Components.Sheet.Alignment m_CardsAlignment = Pelranix.Components.Sheet.Alignment.Left;

		private VerticalAlignment m_VerticalAlignment;

		private HeightDependency m_HeightDependency;

		/// <summary>
		/// Written only by CalcCurrentHeight, and only for Constant or OnWidth height dependency;
		/// otherwise it keeps its last value.
		/// </summary>
		private int m_CurrentHeight;

		public event SheetColumn.ResizeHandler Resize;

		public event SheetColumn.ChangeHandler HeaderChange;

		public event SheetColumn.ChangeHandler DataChange;

		public int Width
		{
			get
			{
				return this.m_Width;
			}
			set
			{
				this.SetWidth(value, true, true);
			}
		}

		public int Left
		{
			get
			{
				return this.m_Left;
			}
		}

		public int Right
		{
			get
			{
				return this.m_Left + this.m_Width;
			}
		}

		/// <summary>
		/// The effective minimum is the larger of the sheet's and the column's own; for example, a
		/// sheet minimum of 20 and a column minimum of 40 give 40.
		/// </summary>
		public int MinimumWidth
		{
			get
			{
				return Math.Max(this.m_Sheet.MinimumColumnWidth, this.m_MinimumWidth);
			}
			set
			{
				this.m_MinimumWidth = value;
				// Re-applies the current width so it is clamped at once: a width of 30 becomes 40
				// under a 40 minimum, and Resize fires.
				this.SetWidth(this.Width, true, true);
			}
		}

		public bool HasMinimumWidth
		{
			get
			{
				return this.m_Width == this.MinimumWidth;
			}
		}

		public string Name
		{
			get
			{
				return this.m_Name;
			}
			// A caption still equal to the old name follows the rename. With name and caption both
			// "Qty", setting Name to "Count" also sets Caption to "Count" and raises HeaderChange.
			// A caption that differs is left alone.
			set
			{
				if (this.m_Name == this.m_Caption)
				{
					this.Caption = value;
				}
				this.m_Name = value;
			}
		}

		public string Caption
		{
			get
			{
				return this.m_Caption;
			}
			set
			{
				if (value != this.m_Caption)
				{
					this.m_Caption = value;
					this.OnHeaderChange();
				}
			}
		}

		public string[] ShorterCaptions
		{
			get
			{
				return this.m_ShorterCaptions;
			}
			set
			{
				if (value != this.m_ShorterCaptions)
				{
					this.m_ShorterCaptions = value;
					this.OnHeaderChange();
				}
			}
		}

		public ColumnId ColumnId
		{
			get
			{
				return this.m_ColumnId;
			}
		}

		public string FieldName
		{
			get
			{
				return this.m_ColumnId.String;
			}
		}

		public Image Image
		{
			get
			{
				return this.m_Image;
			}
			set
			{
				// Compared by reference, so assigning a different Image object with the same
				// pixels still raises HeaderChange.
				if ((object)value != (object)this.m_Image)
				{
					this.m_Image = value;
					this.OnHeaderChange();
				}
			}
		}

		public Size ImageSize
		{
			get
			{
				// When no explicit size is set, the image's own size is used, or Size.Empty when
				// there is no image.
				if (this.m_szImage == Size.Empty)
				{
					if (this.m_Image != null)
					{
						return this.m_Image.Size;
					}
					return Size.Empty;
				}
				return this.m_szImage;
			}
			set
			{
				if (value != this.m_szImage)
				{
					this.m_szImage = value;
					this.OnHeaderChange();
				}
			}
		}

		public bool ImageScaled
		{
			get
			{
				return this.m_ImageScaled;
			}
			set
			{
				if (value != this.m_ImageScaled)
				{
					this.m_ImageScaled = value;
					this.OnHeaderChange();
				}
			}
		}

		public bool Resizable
		{
			get
			{
				return (this.m_Options & SheetColumn.Options.Resizable) != SheetColumn.Options.None;
			}
			set
			{
				if (value)
				{
					this.m_Options |= SheetColumn.Options.Resizable;
				}
				else
				{
					// Clears only the Resizable bit; -2 is the complement of 1. The other setters
					// clear bit 4 (with -5) and bit 2 (with -3) the same way.
					this.m_Options &= (SheetColumn.Options)(-2);
				}
			}
		}

		public bool Sortable
		{
			get
			{
				return (this.m_Options & SheetColumn.Options.Sortable) != SheetColumn.Options.None;
			}
			set
			{
				if (value)
				{
					this.m_Options |= SheetColumn.Options.Sortable;
				}
				else
				{
					this.m_Options &= (SheetColumn.Options)(-5);
				}
			}
		}

		public bool AutoFilter
		{
			get
			{
				return (this.m_Options & SheetColumn.Options.AutoFilter) != SheetColumn.Options.None;
			}
			set
			{
				if (value)
				{
					this.m_Options |= SheetColumn.Options.AutoFilter;
				}
				else
				{
					this.m_Options &= (SheetColumn.Options)(-3);
				}
			}
		}

		/// <summary>
		/// Setting this only stores the flag; Show and Hide go through the sheet.
		/// </summary>
		public bool Hidden
		{
			get
			{
				return this.m_Hidden;
			}
			set
			{
				this.m_Hidden = value;
			}
		}

		public bool CaptionOnGroupNode
		{
			get
			{
				return this.m_CaptionOnGroupNode;
			}
			set
			{
				if (value != this.m_CaptionOnGroupNode)
				{
					this.m_CaptionOnGroupNode = value;
					this.OnHeaderChange();
				}
			}
		}

		public bool CaptionOnCards
		{
			get
			{
				return this.m_CaptionOnCards;
			}
		}

		public bool HideEmptyOnCards
		{
			get
			{
				return this.m_HideEmptyOnCards;
			}
		}

		public bool ShowAsDetails
		{
			get
			{
				return this.m_ShowAsDetails;
			}
		}

		public int CurrentHeight
		{
			get
			{
				return this.m_CurrentHeight;
			}
		}

		public IOutputMethod OutputMethod
		{
			get
			{
				return this.m_OutputMethod;
			}
			// A null value installs DefaultOutput, so the height calculations never see a null
			// output method. The sort, group and filter setters likewise replace null with their
			// defaults; InputMethod accepts null.
			set
			{
				if (value != null)
				{
					this.m_OutputMethod = value;
					return;
				}
				this.m_OutputMethod = new DefaultOutput();
			}
		}

		public IComparer SortMethod
		{
			get
			{
				return this.m_SortMethod;
			}
			set
			{
				if (value != null)
				{
					this.m_SortMethod = value;
					return;
				}
				this.m_SortMethod = CaseInsensitiveComparer.Default;
			}
		}

		public IGroupMethod GroupMethod
		{
			get
			{
				return this.m_GroupMethod;
			}
			set
			{
				if (value != null)
				{
					this.m_GroupMethod = value;
					return;
				}
				this.m_GroupMethod = DefaultGroupMethod.Default;
			}
		}

		public IFilterMethod FilterMethod
		{
			get
			{
				return this.m_FilterMethod;
			}
			set
			{
				if (value != null)
				{
					this.m_FilterMethod = value;
					return;
				}
				this.m_FilterMethod = new FormatStringFilterSortMethod("{0}");
			}
		}

		public IInputMethod InputMethod
		{
			get
			{
				return this.m_InputMethod;
			}
			set
			{
				this.m_InputMethod = value;
			}
		}

		public Pelranix.Components.Sheet.Alignment Alignment
		{
			get
			{
				return this.m_Alignment;
			}
			set
			{
				this.m_Alignment = value;
			}
		}

		public Pelranix.Components.Sheet.Alignment CardsAlignment
		{
			get
			{
				return this.m_CardsAlignment;
			}
			set
			{
				this.m_CardsAlignment = value;
			}
		}

		public VerticalAlignment VerticalAlignment
		{
			get
			{
				return this.m_VerticalAlignment;
			}
			set
			{
				this.m_VerticalAlignment = value;
			}
		}

		/// <summary>
		/// Name and caption both start as the id's string. The width is stored as given, without
		/// the minimum clamp, and no Resize is raised.
		/// </summary>
		protected internal SheetColumn(SheetControl parent, int width, int pos, ColumnId columnid, IOutputMethod output, IComparer sortmethod, IGroupMethod groupmethod, IFilterMethod filtermethod, IInputMethod inputmethod, Pelranix.Components.Sheet.Alignment align, VerticalAlignment verticalalign)
		{
			this.m_Sheet = parent;
			this.m_Name = columnid.String;
			this.m_Caption = columnid.String;
			this.m_Width = width;
			this.m_Left = pos;
			this.m_ColumnId = columnid;
			this.OutputMethod = output;
			this.SortMethod = sortmethod;
			this.GroupMethod = groupmethod;
			this.FilterMethod = filtermethod;
			this.InputMethod = inputmethod;
			this.m_Alignment = align;
			this.m_VerticalAlignment = verticalalign;
			this.m_HeightDependency = this.OutputMethod.GetHeightDependency();
		}

		/// <summary>
		/// Name falls back to the id string when the definition's name is empty. Caption falls back
		/// to the name, then to the id string. A negative DefaultWidth means "use the sheet's
		/// default width".
		/// </summary>
		protected internal SheetColumn(SheetControl parent, ColumnDefinition def, int pos)
		{
			this.m_Sheet = parent;
			if (def.Name != "")
			{
				this.m_Name = def.Name;
			}
			else
			{
				this.m_Name = def.ColumnId.String;
			}
			if (def.Caption != "")
			{
				this.m_Caption = def.Caption;
			}
			else if (def.Name != "")
			{
				this.m_Caption = this.m_Name;
			}
			else
			{
				this.m_Caption = def.ColumnId.String;
			}
			this.m_ShorterCaptions = def.ShorterCaptions;
			if (def.DefaultWidth >= 0)
			{
				this.m_Width = def.DefaultWidth;
			}
			else
			{
				this.m_Width = parent.DefaultColumnWidth;
			}
			this.m_Description = def.Description;
			this.m_Left = pos;
			this.m_ColumnId = def.ColumnId;
			this.m_Hidden = def.Hidden;
			this.m_CaptionOnGroupNode = def.CaptionOnGroupNode;
			this.m_CaptionOnCards = def.CaptionOnCards;
			this.m_HideEmptyOnCards = def.HideEmptyOnCards;
			this.m_ShowAsDetails = def.ShowAsDetails;
			this.OutputMethod = def.OutputMethod;
			this.SortMethod = def.SortMethod;
			this.GroupMethod = def.GroupMethod;
			this.FilterMethod = def.FilterMethod;
			this.InputMethod = def.InputMethod;
			this.m_Alignment = def.Alignment;
			this.m_CardsAlignment = def.CardsAlignment;
			this.m_VerticalAlignment = def.VerticalAlignment;
			// Read once here, so a later OutputMethod change keeps the old height dependency.
			this.m_HeightDependency = this.OutputMethod.GetHeightDependency();
		}

		protected void OnResize(bool redraw, bool fillup)
		{
			if (this.Resize != null)
			{
				this.Resize(this, redraw, fillup);
			}
		}

		protected void OnDataChange()
		{
			if (this.DataChange != null)
			{
				this.DataChange(this);
			}
		}

		protected void OnHeaderChange()
		{
			if (this.HeaderChange != null)
			{
				this.HeaderChange(this);
			}
		}

		/// <summary>
		/// Returns whether the width changed. For example, a request for 10 under a minimum of 25
		/// stores 25 and returns true when the old width was 60, but false when it was already 25.
		/// </summary>
		internal protected bool SetWidth(int cxNew, bool redraw, bool fillup)
		{
			int oldWidth = this.m_Width;
			this.m_Width = Math.Max(this.MinimumWidth, cxNew);
			if (this.m_Width != oldWidth)
			{
				this.OnResize(redraw, fillup);
			}
			return this.m_Width != oldWidth;
		}

		internal void CalcCurrentHeight(OutputSettings settings)
		{
			if (this.m_HeightDependency == HeightDependency.Constant || this.m_HeightDependency == HeightDependency.OnWidth)
			{
				// Null data is passed because these dependencies don't vary per record.
				this.m_CurrentHeight = this.m_OutputMethod.GetHeight(settings, this.m_Width, null);
			}
		}

		/// <summary>
		/// A negative height from the output method counts lines: -3 with a line height of 16 gives
		/// 48. With minimumLineHeight set, results below one line are raised to the line height, so
		/// 10 becomes 16.
		/// </summary>
		internal int GetVariableHeight(OutputSettings settings, int width, int lineHeight, bool minimumLineHeight, object data)
		{
			int num = this.m_OutputMethod.GetHeight(settings, width, data);
			if (num < 0)
			{
				num = lineHeight * num * -1;
			}
			if (minimumLineHeight && num < lineHeight)
			{
				num = lineHeight;
			}
			return num;
		}

		/// <summary>
		/// Uses the column's own width, as the grid layout does.
		/// </summary>
		internal int GetGridVariableHeight(OutputSettings settings, int lineHeight, bool minimumLineHeight, object data)
		{
			return this.GetVariableHeight(settings, this.m_Width, lineHeight, minimumLineHeight, data);
		}

		internal protected void SetLeft(int left)
		{
			this.m_Left = left;
		}

		public ColumnLayout GetLayout()
		{
			return new ColumnLayout(this.m_ColumnId, this.m_Width);
		}

		/// <summary>
		/// The ids must match or an exception is thrown. The width is written directly, skipping
		/// the minimum clamp and the Resize event.
		/// </summary>
		public void SetLayout(ColumnLayout layout)
		{
			if (this.m_ColumnId != layout.ColumnId)
			{
				throw new System.Exception();
			}
			this.m_Width = layout.Width;
		}

		public void Show()
		{
			this.m_Sheet.ShowColumn(this);
		}

		public void Hide()
		{
			this.m_Sheet.HideColumn(this);
		}

		public override string ToString()
		{
			return this.m_Name;
		}
	}
}
