using System;

namespace Pelranix.Components.Sheet
{
	/// <summary>
	/// Basisklasse aller Filter der FilterSequence.
	/// </summary>
	public abstract class Filter
	{
		private bool m_Permanent;
		internal bool m_IsAutoFilter;

		/// <summary>
		/// Wird ausgelöst, wenn sich der Filter verändert hat.
		/// </summary>
		public event EventHandler Changed;

		protected void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Permanente Filter bleiben beim Löschen der nicht-permanenten Filter erhalten.
		/// </summary>
		public bool Permanent
		{
			get { return m_Permanent; }
			set { m_Permanent = value; }
		}

		/// <summary>
		/// Gibt an, ob der Filter über das AutoFilter-Menü der Titelleiste gesetzt wurde.
		/// </summary>
		public bool IsAutoFilter
		{
			get { return m_IsAutoFilter; }
		}

		/// <summary>
		/// Prüft, ob der Datensatz den Filter passiert; Bedingungen auf excludeColumn gelten als erfüllt.
		/// </summary>
		public abstract bool DoFilter(SheetRecord record, SheetColumn excludeColumn);

		/// <summary>
		/// Gibt an, ob der Filter von der Spalte abhängt.
		/// </summary>
		public abstract bool DependsOn(SheetColumn column, bool includePermanent);

		/// <summary>
		/// Gibt an, ob der Filter wegen der Spalte entfernt werden muss.
		/// </summary>
		protected internal virtual bool RemoveDepending(SheetColumn column, bool includePermanent)
		{
			return DependsOn(column, includePermanent);
		}
	}

	/// <summary>
	/// Filter auf den Wert einer Spalte.
	/// </summary>
	public class ColumnFilter : Filter
	{
		private SheetColumn m_Column;
		private QueryTypes m_QueryType;
		private object m_Compare;
		private AutoFilterEntry m_AutoFilterEntry = AutoFilterEntry.Empty;

		public ColumnFilter(SheetColumn column, QueryTypes type, object compareValue, bool permanent)
		{
			if (column == null) throw new ArgumentNullException("column");
			m_Column = column;
			m_QueryType = type;
			m_Compare = compareValue;
			Permanent = permanent;
		}

		/// <summary>
		/// Erzeugt einen Filter aus einem Eintrag des AutoFilter-Menüs.
		/// </summary>
		public static ColumnFilter AutoFilter(SheetColumn column, QueryTypes type, object compareValue, AutoFilterEntry entry)
		{
			ColumnFilter filter = new ColumnFilter(column, type, compareValue, false);
			filter.m_IsAutoFilter = true;
			filter.m_AutoFilterEntry = entry;
			return filter;
		}

		public SheetColumn Column { get { return m_Column; } }

		public QueryTypes QueryType { get { return m_QueryType; } }

		public AutoFilterEntry AutoFilterEntry { get { return m_AutoFilterEntry; } }

		/// <summary>
		/// Der Vergleichswert; eine Änderung löst Changed aus.
		/// </summary>
		public object Compare
		{
			get { return m_Compare; }
			set { m_Compare = value; OnChanged(); }
		}

		public override bool DoFilter(SheetRecord record, SheetColumn excludeColumn)
		{
			return m_Column == excludeColumn || m_Column.FilterMethod.FilterResult(m_QueryType, record.GetData(m_Column), m_Compare);
		}

		public override bool DependsOn(SheetColumn column, bool includePermanent)
		{
			return m_Column == column && (includePermanent || !Permanent);
		}
	}

	/// <summary>
	/// Fasst mehrere Filter zusammen.
	/// </summary>
	public abstract class BaseCombinedFilter : Filter
	{
		private FilterCollection m_SubFilters = new FilterCollection();

		protected BaseCombinedFilter()
		{
			m_SubFilters.Changed += delegate { OnChanged(); };
		}

		public FilterCollection SubFilters { get { return m_SubFilters; } }

		public override bool DependsOn(SheetColumn column, bool includePermanent)
		{
			if (Permanent && !includePermanent) return false;
			foreach (Filter filter in m_SubFilters)
			{
				if (filter.DependsOn(column, true)) return true;
			}
			return false;
		}

		/// <summary>
		/// Entfernt nur die betroffenen Unterfilter; der kombinierte Filter selbst bleibt bestehen.
		/// </summary>
		protected internal override bool RemoveDepending(SheetColumn column, bool includePermanent)
		{
			if (!Permanent || includePermanent) m_SubFilters.RemoveDepending(column, true);
			return false;
		}
	}

	/// <summary>
	/// Ein Datensatz passiert, wenn er alle Unterfilter passiert.
	/// </summary>
	public class AndCombinedFilter : BaseCombinedFilter
	{
		public override bool DoFilter(SheetRecord record, SheetColumn excludeColumn)
		{
			foreach (Filter filter in SubFilters)
			{
				if (!filter.DoFilter(record, excludeColumn)) return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Ein Datensatz passiert, wenn er einen der Unterfilter passiert; ohne Unterfilter passiert jeder.
	/// </summary>
	public class OrCombinedFilter : BaseCombinedFilter
	{
		public override bool DoFilter(SheetRecord record, SheetColumn excludeColumn)
		{
			if (SubFilters.Count == 0) return true;
			foreach (Filter filter in SubFilters)
			{
				if (filter.DoFilter(record, excludeColumn)) return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Ein Eintrag im AutoFilter-Menü einer Spalte.
	/// </summary>
	public class AutoFilterEntry
	{
		private string m_Text;
		private object m_CompareValue;
		private AutoFilterType m_Type;

		public static readonly AutoFilterEntry Empty = new AutoFilterEntry(AutoFilterType.None, "", null);
		public static readonly AutoFilterEntry All = new AutoFilterEntry(AutoFilterType.All, "(Alle)", null);

		public AutoFilterEntry(string text, object compareValue) : this(AutoFilterType.Value, text, compareValue)
		{
		}

		public AutoFilterEntry(AutoFilterType type, string text, object compareValue)
		{
			m_Type = type;
			m_Text = text;
			m_CompareValue = compareValue;
		}

		public string Text { get { return m_Text; } }

		public object CompareValue { get { return m_CompareValue; } }

		public AutoFilterType Type { get { return m_Type; } }

		public override string ToString()
		{
			return m_Text;
		}
	}

	/// <summary>
	/// Typangaben zum Vergleichswert einer Abfrage.
	/// </summary>
	public class CompareValueTypeInfo
	{
	}

	/// <summary>
	/// Wird ausgelöst, wenn ein Vergleichswert nicht zum Abfragetyp passt.
	/// </summary>
	public class CompareValueValidationException : Exception
	{
		public CompareValueValidationException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// Trägt den typisierten Delegaten für IEventList.
	/// </summary>
	public static class EventList<T>
	{
		public delegate void SheetDataAddRemoveHandlerGeneric(object sender, T[] references);
	}
}
