using System;

namespace Pelranix.Components.Sheet {
	/// <summary>
	/// A generic connector to base the different implementations on.
	/// </summary>
	public abstract class BaseConnector : IStructureConnector {
		/// <summary>
		/// A collection of column ColumnDefinitions. Only column names mentioned in this collection receive a preset
		/// definition instead of the default initial definitions.
		/// </summary>
		protected ColumnDefinitionCollection		m_PresetDefinitions;
		/// <summary>
		/// If true, only columns referenced in the preset definitions will be returned in the ColumnDefinitions property
		/// </summary>
		protected bool								m_OnlyPresetColumns;
		/// <summary>
		/// If true, the preset collection is placed first in the definitions. If false, a normal order is kept.
		/// </summary>
		protected bool								m_PresetColumnsFirst;
		/// <summary>
		/// If true, unknown preset definitions are ignored silently. If false, an exception is thrown.
		/// </summary>
		protected bool								m_IgnoreUnknownPresets;
		/// <summary>
		/// A preset to apply to unknown columns.
		/// </summary>
		protected ColumnDefinition					m_UnknownDefinition;

		#region Constructors

		/// <summary>
		/// Creates a new instance of the BaseConnector class with an empty preset collection.
		/// </summary>
		public BaseConnector() {
			// By default all source columns are shown, presets come first, presets naming missing
			// columns are skipped, and columns without a preset get the default layout.
			m_PresetDefinitions = new ColumnDefinitionCollection();
			m_OnlyPresetColumns = false;
			m_PresetColumnsFirst = true;
			m_IgnoreUnknownPresets = true;
			m_UnknownDefinition = null;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Returns a ColumnIdCollection describing all available columns in this connector.
		/// </summary>
		protected abstract ColumnIdCollection GetColumnIds();
		#endregion

		#region IStructureConnector implementation and properties

		/// <summary>
		/// The list is rebuilt from GetColumnIds on every read, so changes to the source or to the
		/// presets show up on the next access.
		/// </summary>
		ColumnDefinitionCollection IStructureConnector.ColumnDefinitions {
			get {
				ColumnIdCollection	ids = GetColumnIds();
				ColumnDefinitionCollection	defs = new ColumnDefinitionCollection();
				// Order follows PresetDefinitions, then the remaining source columns in source
				// order. With source A,B,C and presets C,A the result is C,A,B, or only C,A when
				// OnlyPresetColumns is set.
				if(m_PresetColumnsFirst) {
					foreach(ColumnDefinition preset in m_PresetDefinitions) {
						// A preset is used only if the source has a matching column id. Otherwise
						// it is dropped, or an exception is thrown when IgnoreUnknownPresets is
						// false.
						if(ids.IndexOf(preset.ColumnId) >= 0) {
							defs.Add(preset, ids[preset.ColumnId]);
						}
						else if(!m_IgnoreUnknownPresets) {
							throw new Exception();
						}
					}
					if(!m_OnlyPresetColumns) {
						foreach(ColumnId id in ids) {
							// This skips columns already added from a preset, so no column appears
							// twice.
							if(!defs.IsDefined(id)) {
								// m_UnknownDefinition serves as a template for every column
								// without a preset.
								if(m_UnknownDefinition != null) {
									defs.Add(new ColumnDefinition(m_UnknownDefinition, id));
								}
								else {
									defs.Add(id);
								}
							}
						}
					}
				}
				else {
					// Here source order wins and presets only replace the layout. With source
					// A,B,C and presets C,A the result is A,B,C. Presets naming missing columns
					// never throw in this branch.
					foreach(ColumnId id in ids) {
						if(m_PresetDefinitions.IsDefined(id)) {
							defs.Add(m_PresetDefinitions[id], id);
						}
						else if(m_OnlyPresetColumns) {
							// OnlyPresetColumns drops every source column that has no preset.
							continue;
						}
						else if(m_UnknownDefinition != null) {
							defs.Add(new ColumnDefinition(m_UnknownDefinition, id));
						}
						else {
							defs.Add(id);
						}
					}
				}
				return defs;
			}
		}

		/// <summary>
		/// Gets the preset definitions available for this connector
		/// </summary>
		/// <value>The preset ColumnDefinitions definitions</value>
		/// <remarks>
		/// <para>This property returns the internal collection of column definitions that are always applied to the connector.</para>
		/// <para>Note that if a preset is not found in the ColumnIdCollection returned by the connector and the
		/// IgnoreUnknownPresets property is false, an exception will be thrown.</para>
		/// </remarks>
		public ColumnDefinitionCollection PresetDefinitions {
			get { return m_PresetDefinitions; }
		}

		/// <summary>
		/// If true, only columns present in the PresetDefinitions will be used.
		/// </summary>
		/// <value><c>true</c> if only preset columns are returned, otherwise <c>false</c>.</value>
		public bool OnlyPresetColumns {
			get { return m_OnlyPresetColumns; }
			set { m_OnlyPresetColumns = value; }
		}

		/// <summary>
		/// If true, the preset definitions are placed first before the normal definitions.
		/// </summary>
		/// <value><c>true</c> if preset columns come first, otherwise <c>false</c>.</value>
		public bool PresetColumnsFirst {
			get { return m_PresetColumnsFirst; }
			set { m_PresetColumnsFirst = value;	}
		}

		/// <summary>
		/// If true, unknown presets are ignored. If false, an exception is thrown.
		/// </summary>
		/// <value><c>true</c> if unknown presets are to be ignored.</value>
		public bool IgnoreUnknownPresets {
			get { return m_IgnoreUnknownPresets; }
			set { m_IgnoreUnknownPresets = value; }
		}
		#endregion
	}
}
