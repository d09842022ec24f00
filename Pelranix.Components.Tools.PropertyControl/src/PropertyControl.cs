/*
 * Shows an object's public properties, and optionally all its public members and fields, as
 * name/value rows in a sheet, reading them by reflection into a typed dataset table. The
 * three-argument constructor creates the sheet, then FillDataSet passes each member to a
 * CreateNewValue overload, which adds one row through AddDataSetRow and returns "Name: value" text
 * that can be appended to CompleteObjectAsString. SetSheetConnector then binds the filled table to
 * the sheet, sorted by name. Double-clicking a row copies its name and value to the clipboard.
 * With a null object only the designer setup runs, and no sheet or dataset exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

#region Assemblies

using Pelranix.Components.Sheet;
using Pelranix.Components.Tools.PropertyControl_Internal;

#endregion

namespace Pelranix.Components.Tools
{
  public class PropertyControl : UserControl
  {

    #region Fields (3) 

    /// <summary>
    /// Holds one TblProperties row per reported member; this field and the sheet field stay null
    /// when the constructor gets a null object.
    /// </summary>
    readonly private DatasetPropertyItem m_DS_Props;
    readonly private Pelranix.Components.Sheet.SheetControl m_Sheet_Props;
    /// <summary>
    /// Gets one "Name: value" line per reported member, each ended by "\n", and stays empty unless
    /// createCompleteObjectAsString was true.
    /// </summary>
    private string m_CompleteObjectAsString = string.Empty;

    #endregion Fields 

    #region Properties (1) 

    /// <summary>
    /// Gets, if createCompleteObjectAsString was true, the object as a full stringvalue otherwise an empty string.
    /// </summary>
    public string CompleteObjectAsString
    {
      get { return m_CompleteObjectAsString; }
    }

    #endregion Properties 

    #region Methods (15) 

    // Public Methods (6) 

    public PropertyControl()
    {
      InitializeComponent();
    }

    public PropertyControl(object obj, bool showOnlyProp)
      : this(obj, showOnlyProp, false)
    {
    }

    public PropertyControl(object obj, bool showOnlyProp, bool createCompleteObjectAsString)
      : this()
    {
      // A null object leaves the control blank; the double-click handler copes with the resulting
      // null sheet.
      if (obj != null)
      {
        m_DS_Props = new DatasetPropertyItem();
        m_Sheet_Props = new Pelranix.Components.Sheet.SheetControl();
        m_Sheet_Props.EnableModernGroupStyle();
        m_Sheet_Props.BackColor = ColorBackground;
        m_Sheet_Props.HeaderColorBackground = ColorBackground;

        this.Controls.Add(m_Sheet_Props);
        m_Sheet_Props.Dock = DockStyle.Fill;
        m_Sheet_Props.DoubleClick += Sheet_Props_DoubleClick;


        // The table is filled before SetSheetConnector binds it to the sheet.
        FillDataSet(obj, showOnlyProp, createCompleteObjectAsString);
        SetSheetConnector();
      }
    }

    private void FillDataSet(object obj, bool showOnlyProp, bool createCompleteObjectAsString)
    {
      var memberInfos = obj.GetType().GetMembers();
      var props = obj.GetType().GetProperties();
      foreach (var prop in props)
      {
        // A property Count holding 3 adds the row (Count, "3") and appends "Count: 3\n".
        if (createCompleteObjectAsString) m_CompleteObjectAsString += CreateNewValue(prop, obj) + "\n";
        else CreateNewValue(prop, obj);
      }

      // GetMembers also returns properties and fields, so with showOnlyProp false a property gets
      // both a value row and a "MemberType: Property" row, and fields get a kind row plus a value
      // row.
      if (!showOnlyProp)
      {
        foreach (MemberInfo mi in obj.GetType().GetMembers())
        {
          if (createCompleteObjectAsString) m_CompleteObjectAsString += CreateNewValue(mi, obj) + "\n";
          else CreateNewValue(mi, obj);
        }
        foreach (FieldInfo fi in obj.GetType().GetFields())
        {
          if (createCompleteObjectAsString) m_CompleteObjectAsString += CreateNewValue(fi, obj) + "\n";
          else CreateNewValue(fi, obj);
        }
      }
    }

    /// <summary>
    /// Sets the connector for this control
    /// </summary>
    private void SetSheetConnector()
    {
      // Set Sheet

      Pelranix.Components.Sheet.DataTableConnector tblConnector = new Pelranix.Components.Sheet.DataTableConnector(m_DS_Props.TblProperties);
      // Only the two preset columns are shown, headed "Name" and "Wert".
      tblConnector.OnlyPresetColumns = true;
      tblConnector.PresetDefinitions.Add("PropertyName", "Name");
      var formatStringTypeTemplateValue = new Pelranix.Components.Sheet.FormatStringTypeTemplate("{0}");
      formatStringTypeTemplateValue.OutputMethod.WordWrap = true;
      // Row height follows the line count, so multi-line values from ToString or exception
      // messages wrap fully.
      formatStringTypeTemplateValue.OutputMethod.HeightDependency = Pelranix.Components.Sheet.HeightDependency.LineCount;
      tblConnector.PresetDefinitions.Add("PropertyValue", "Wert", formatStringTypeTemplateValue);

      m_Sheet_Props.SetConnector(tblConnector);

      m_Sheet_Props.SortSequence.Clear();
      // Sorting by name keeps the rows of one member next to each other.
      m_Sheet_Props.SortSequence.Add(m_Sheet_Props.Columns["PropertyName"], SortDirection.Ascending);

      m_Sheet_Props.AutoFitAllColumns();
      m_Sheet_Props.FillUpColumn = m_Sheet_Props.Columns["PropertyValue"];
    }

    /// <summary>
    /// Adds a new row to the dataset
    /// </summary>
    private void AddDataSetRow(string name, string propValue)
    {
      var newPropRow = m_DS_Props.TblProperties.NewTblPropertiesRow();
      newPropRow.PropertyName = name;
      newPropRow.PropertyValue = propValue;
      m_DS_Props.TblProperties.AddTblPropertiesRow(newPropRow);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Forms Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.AutoScroll = true;
      this.Name = "PropertyControl";
      this.Size = new System.Drawing.Size(372, 452);
    }
    #endregion

    // Private Methods (6) 

    /// <summary>
    /// Create string with prop
    /// </summary>
    private string CreateNewValue(PropertyInfo prop, object obj)
    {
      string str = string.Empty;
      try
      {
        // A null index list makes indexed properties throw; that message, like any getter
        // exception, is stored as the value instead of ending the listing.
        object ret = prop.GetValue(obj, null);
        // Null values get a fixed text so the row is never empty.
        if (ret == null) str = "Objekt ist null";
        else str = ret.ToString();
      }
      catch (Exception ex)
      {
        str = ex.Message;
      }
      AddDataSetRow(prop.Name, str);
      return prop.Name + ": " + str;
    }

    /// <summary>
    /// Creat new string from field
    /// </summary>
    private string CreateNewValue(FieldInfo field, object obj)
    {
      string str = string.Empty;
      try
      {
        object ret = field.GetValue(obj);
        if (ret == null) str = "Objekt ist null";
        else str = ret.ToString();
      }
      catch (Exception ex)
      {
        str = ex.Message;
      }
      AddDataSetRow(field.Name, str);
      return field.Name + ": " + str;
    }

    /// <summary>
    /// Create new string from mi
    /// </summary>
    private string CreateNewValue(MemberInfo member, object obj)
    {
      string str = string.Empty;
      try
      {
        // Only the member kind is recorded, not a value, e.g. a method Foo yields (Foo,
        // "MemberType: Method").
        object ret = member.MemberType;
        if (ret == null) str = "Objekt ist null";
        else str = "MemberType: " + ret.ToString();
      }
      catch (Exception ex)
      {
        str = ex.Message;
      }
      AddDataSetRow(member.Name, str);
      return member.Name + ": " + str;
    }

    /// <summary>
    /// Copy double clicked row to clipboard.
    /// </summary>
    private void Sheet_Props_DoubleClick(object sender, EventArgs e)
    {
      // Each link in the selection chain is checked, since the sheet exists only when the
      // constructor got an object.
      if (m_Sheet_Props != null && m_Sheet_Props.Selection != null && m_Sheet_Props.Selection.Current != null && m_Sheet_Props.Selection.Current.Reference != null)
      {
        var row = m_Sheet_Props.Selection.Current.Reference as DatasetPropertyItem.TblPropertiesRow;
        if (row != null)
        {
          string text = string.Empty;
          // The copied text is "Name - Value"; a null part is left out, and nothing is copied if
          // both are null.
          if (!row.IsPropertyNameNull()) text += row.PropertyName;
          if (!row.IsPropertyValueNull()) text += " - " + row.PropertyValue;
          // Passing true keeps the text on the clipboard after the application exits.
          if (text != string.Empty) Clipboard.SetDataObject(text, true);
        }
      }
    }

    #endregion Methods 

    #region Member 

    /// <summary>
    /// Shared by all instances and read only when a sheet is created, so a change affects only
    /// controls built afterwards.
    /// </summary>
    public static Color ColorBackground = Color.FromArgb(194, 217, 247);

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    #endregion
  }
}
