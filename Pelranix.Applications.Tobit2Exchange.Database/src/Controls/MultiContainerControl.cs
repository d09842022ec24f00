/*
 * Hosts named groups of child controls and shows one group at a time. CreateControlCollection
 * registers a group under a new description object. AddControl and AddSplitter append
 * ControlContainers to that group: each wraps a control in a titled ExpandablePanel or holds a
 * bare splitter. ActivateControlCollection replaces the visible children with the chosen group's
 * items, in top-to-bottom order. Content controls that implement IMultiContainerContentControl
 * report pending changes. Their ChangesExistChanged events are relayed, the asterisks in the
 * active group's headlines are refreshed, and SaveChanges and RejectChanges are forwarded to the
 * active group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
{
  public class MultiContainerControl : UserControl
  {
    #region Member

    /// <summary>
    /// Keyed by the description instance itself. ControlCollectionDescription does not override
    /// Equals or GetHashCode, so lookups compare references, and two groups created with the same
    /// name stay separate.
    /// </summary>
    private Dictionary<ControlCollectionDescription, ControlContainerCollection> m_ControlCollectionDictionary;
    /// <summary>
    /// Set only by ActivateControlCollection and null before the first activation. ChangesExist and
    /// the headline refresh treat null as an empty group.
    /// </summary>
    private ControlContainerCollection m_ActiveControlContainerCollection;

    #endregion // Member

    #region ChangesExistChanged event + helper method

    /// <summary>
    /// Raised when any content control in any group reports a change, because AddControl subscribes
    /// regardless of which group is active.
    /// </summary>
    public event EventHandler ChangesExistChanged;

    /// <summary>
    /// Headlines are refreshed before subscribers run, so the asterisks are current when they read
    /// ChangesExist. Only the active group is refreshed, and no headline is refreshed if
    /// no group has been activated yet.
    /// </summary>
    protected void OnChangesExistChanged()
    {
      if (m_ActiveControlContainerCollection != null)
        foreach (ControlContainer cc in m_ActiveControlContainerCollection)
          cc.SetHeadline();

      // The handler is copied to a local so the list of subscribers cannot change between the null
      // check and the call.
      var handler = ChangesExistChanged;
      if (handler != null)
        handler(this, new EventArgs());
    }

    #endregion // ChangesExistChanged event

    public MultiContainerControl()
    {
      // Runs first because ControlContainer reads m_ImageList, which exists only once
      // InitializeComponent has run.
      InitializeComponent();

      m_ControlCollectionDictionary = new Dictionary<ControlCollectionDescription, ControlContainerCollection>();
    }

    // Erstellt auf Wunsch eine neue Gruppe an Kontrollern
    public ControlCollectionDescription CreateControlCollection(string name)
    {
      ControlCollectionDescription ccd = new ControlCollectionDescription(name, this);
      // Each call builds a new description, so Add never meets a duplicate key.
      m_ControlCollectionDictionary.Add(ccd, new ControlContainerCollection(this, ccd));
      return ccd;
    }

    // Fuegt den ControlContainerCollection ein weiteres Control hinzu
    public void AddControl(ControlCollectionDescription ccd, Control control, string headline, int iconIndex, bool expanded)
    {
      // The dictionary indexer throws KeyNotFoundException for a description that was not created
      // by this instance's CreateControlCollection.
      ControlContainerCollection c = m_ControlCollectionDictionary[ccd];
      if (c != null)
      {
        // createExpanded is true, so the control is wrapped in an expandable panel, and iconIndex
        // must be a valid index into m_ImageList. Containers are appended in call order, and that
        // order decides the layout at activation.
        ControlContainer cc = new ControlContainer(this, control, headline, iconIndex, true, expanded);
        c.Add(cc);

        // MultiSelect Changes stehen hier an
        if (cc.IMultiSelectDetails != null)
          cc.IMultiSelectDetails.ChangesExistChanged += IMultiSelectDetails_ChangesExistChanged;
      }
    }

    public void AddSplitter(ControlCollectionDescription ccd)
    {
      ControlContainerCollection c = m_ControlCollectionDictionary[ccd];
      if (c != null)
      {
        // createExpanded is false, so no panel or image lookup is made. The -1 icon and the
        // "Splitter" headline are therefore never used, and the splitter is added directly with
        // its own Top docking.
        ControlContainer cc = new ControlContainer(this, CreateSplitter(), "Splitter", -1, false, true);
        c.Add(cc);
      }
    }

    /// <summary>
    /// Builds a 6-pixel Office2007-style splitter docked to the top. ExpandActionClick is false and
    /// TabStop is off, so it cannot take keyboard focus.
    /// </summary>
    private DevComponents.DotNetBar.ExpandableSplitter CreateSplitter()
    {
      DevComponents.DotNetBar.ExpandableSplitter expdSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
      expdSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
      expdSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      expdSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      expdSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
      expdSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      expdSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      expdSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      expdSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      expdSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      expdSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      expdSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
      expdSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
      expdSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
      expdSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
      expdSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
      expdSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
      expdSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      expdSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      expdSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
      expdSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
      expdSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      expdSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
      expdSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
      expdSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
      expdSplitter1.TabStop = false;
      expdSplitter1.Dock = DockStyle.Top;
      expdSplitter1.Height = 6;
      expdSplitter1.ExpandActionClick = false;
      return expdSplitter1;
    }

    // MultiSelect Changes stehen hier an
    private void IMultiSelectDetails_ChangesExistChanged(object sender, EventArgs e)
    {
      // Relays a content control's change notification so headlines are refreshed and this
      // control's own subscribers are told.
      OnChangesExistChanged();
    }

    public void SetPanelExpanded(Control control, bool expanded)
    {
      // Searches every group, not only the active one, and matches by reference, so every
      // container that wraps this control instance is changed. Containers without a panel ignore
      // the value.
      foreach (ControlContainerCollection cc in m_ControlCollectionDictionary.Values)
        foreach (ControlContainer c in cc)
          if (c.Control == control)
            c.ExpandablePanelIsExpanded = expanded;
    }

    // Aktiviert die ControlCollection mit dem gewuenschten Namen
    public void ActivateControlCollection(ControlCollectionDescription ccd)
    {
      ControlContainerCollection c = m_ControlCollectionDictionary[ccd];
      if (c != null)
      {
        // Layout is suspended so docking is computed once, after all children are added, rather
        // than after each Add.
        this.SuspendLayout();

        m_ActiveControlContainerCollection = c;

        // Clear detaches the previous group's panels without disposing them. They stay in their
        // own collection and can be added again on a later activation.
        this.Controls.Clear();

        // Einfuegen in Umgekehrter Reihenfolge, damit die Docking Layouts korrekt mappen
        for (int i = c.Count - 1; i >= 0; i--)
        {
          // Items are added last to first because WinForms docks children in reverse z-order,
          // which leaves the first-added item at the top. For a group [A, splitter, B], the order
          // is B (Fill), then splitter (Top), then A (Top). On screen A sits at the top, the
          // splitter below it, and B fills the rest. If the group's last item is a splitter, no
          // panel gets Fill.
          ControlContainer cc = c[i];

          // Wer hat keine ExpandablePanel, dockt einfach an eine Control
          if (cc.ExpandablePanel != null)
          {
            // Das erste Panel soll Fill sein
            if (i == c.Count - 1)
              cc.ExpandablePanel.Dock = DockStyle.Fill;
            else
              cc.ExpandablePanel.Dock = DockStyle.Top;

            Controls.Add(cc.ExpandablePanel);
          }
          else
          {
            Controls.Add(cc.Control);
          }
        }
 
        // Resumes layout and applies the docking of all children in one pass.
        this.ResumeLayout();
      }
    }

    public bool ChangesExist
    {
      get
      {
        // True as soon as one container in the active group reports changes. Inactive groups are
        // not consulted, and with no active group the result is false.
        bool changesExist = false;
        if (m_ActiveControlContainerCollection != null)
          foreach (ControlContainer cc in m_ActiveControlContainerCollection)
            if (cc.IMultiSelectDetails != null && cc.IMultiSelectDetails.ChangesExist)
            {
              changesExist = true;
              break;
            }
        return changesExist;
      }
    }

    public void SaveChanges()
    {
      // Only containers that report changes are asked to save, and only those in the active group.
      foreach (ControlContainer cc in m_ActiveControlContainerCollection)
        if (cc.IMultiSelectDetails != null && cc.IMultiSelectDetails.ChangesExist)
          cc.IMultiSelectDetails.SaveChanges();
    }

    public void RejectChanges()
    {
      // Mirrors SaveChanges: only containers in the active group that report changes are asked to
      // reject them.
      foreach (ControlContainer cc in m_ActiveControlContainerCollection)
        if (cc.IMultiSelectDetails != null && cc.IMultiSelectDetails.ChangesExist)
          cc.IMultiSelectDetails.RejectChanges();
    }

    #region Windows Form Designer Support

    /// <summary>
    /// Holds the icons that ControlContainer reads through parent.m_ImageList. The iconIndex passed
    /// to AddControl must lie within the five images loaded in InitializeComponent.
    /// </summary>
    private ImageList m_ImageList;
    private IContainer components;

    #region Dispose

    /// <summary>
    /// components owns m_ImageList, so disposing it releases the icons. Child controls currently in
    /// Controls are disposed by the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();

      base.Dispose(disposing);
    }

    #endregion // Dispose

    #region InitializeComponent

    /// <summary>
    /// Loads the image strip from the form resources and names slots 0 to 4. AddControl callers
    /// refer to these slots by index, not by name.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiContainerControl));
      this.components = new System.ComponentModel.Container();

      this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
      this.SuspendLayout();

      // images

      this.m_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList.ImageStream")));
      this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.m_ImageList.Images.SetKeyName(0, "Server.png");
      this.m_ImageList.Images.SetKeyName(1, "Table.png");
      this.m_ImageList.Images.SetKeyName(2, "TaskBoard.png");
      this.m_ImageList.Images.SetKeyName(3, "Reportbook.png");
      this.m_ImageList.Images.SetKeyName(4, "Atom.png");

      // control

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "MultiContainerControl";
      this.Size = new System.Drawing.Size(439, 331);
      this.ResumeLayout(false);
    }

    #endregion // InitializeComponent

    #endregion // Windows Form Designer Support

    #region ControlCollection

    /// <summary>
    /// Keeps containers in the order they were added. ActivateControlCollection relies on that
    /// order for stacking and for choosing the Fill panel.
    /// </summary>
    public class ControlContainerCollection : IEnumerable<ControlContainer>
    {
      private readonly MultiContainerControl m_Parent;
      private readonly ControlCollectionDescription m_ControlCollectionDescription;
      private List<ControlContainer> m_ControlContainerList;

      public MultiContainerControl.ControlCollectionDescription ControlCollectionDescription { get { return m_ControlCollectionDescription; } }

      public MultiContainerControl Parent
      {
        get { return m_Parent; }
      }

      public int Count
      {
        get { return m_ControlContainerList.Count; }
      }

      /// <summary>
      /// Read-only positional access backed by the list, so an index outside 0 to Count-1 throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      public ControlContainer this[int index]
      {
        get
        {
          return m_ControlContainerList[index];
        }
      }

      public ControlContainerCollection(MultiContainerControl parent, ControlCollectionDescription ccd)
      {
        m_ControlCollectionDescription = ccd;
        m_Parent = parent;
        m_ControlContainerList = new List<ControlContainer>();
      }

      public void Add(ControlContainer cc)
      {
        m_ControlContainerList.Add(cc);
      }

      #region IEnumerable<ControlContainer> Members

      public IEnumerator<ControlContainer> GetEnumerator()
      {
        return m_ControlContainerList.GetEnumerator();
      }
      
      #endregion // IEnumerable<ControlContainer> Members

      #region IEnumerable Members

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
      {
        return GetEnumerator();
      }
      
      #endregion // IEnumerable Members
    }

    #endregion // ControlCollection

    #region ControlCollectionDescription

    /// <summary>
    /// The handle callers use to refer to a group. Because lookups compare references, changing
    /// Name later does not affect which group it finds.
    /// </summary>
    public class ControlCollectionDescription
    {
      private readonly MultiContainerControl m_Parent;
      private string m_Name;

      public MultiContainerControl Parent { get { return m_Parent; } }

      public string Name
      {
        get { return m_Name; }
        set { m_Name = value; }
      }

      /// <summary>
      /// Internal, so instances are made through CreateControlCollection. parent is required
      /// because every method here delegates to it.
      /// </summary>
      internal ControlCollectionDescription(string name, MultiContainerControl parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent", " = MultiContainerControl darf bei ControlCollectionDescription.constructor nicht null sein");

        m_Name = name;
        m_Parent = parent;
      }

      public void Activate()
      {
        m_Parent.ActivateControlCollection(this);
      }

      /// <summary>
      /// expanded defaults to true, so panels start open unless the caller says otherwise.
      /// </summary>
      public void AddControl(Control control, string headline, int iconIndex, bool expanded = true)
      {
        m_Parent.AddControl(this, control, headline, iconIndex, expanded);
      }

      public void SetPanelExpanded(Control control, bool expanded)
      {
        // Acts on every group of the parent, not only this one, because the parent searches all
        // groups.
        m_Parent.SetPanelExpanded(control, expanded);
      }

      public void AddSplitter()
      {
        m_Parent.AddSplitter(this);
      }
    }

    #endregion // ControlCollectionDescription

    #region ControlContainer

    /// <summary>
    /// Wraps one content control. When built with createExpanded, it also owns the ExpandablePanel
    /// and client PanelEx that frame the control. Otherwise the control is shown as is.
    /// </summary>
    public class ControlContainer
    {
      #region Fields

      // Der Inhalt
      private Control m_Control;

      // Optional
      private DevComponents.DotNetBar.ExpandablePanel m_ExpandablePanel;
      private DevComponents.DotNetBar.PanelEx m_PanelClient;
      private string m_Headline;
      private int m_IconIndex;

      #endregion // Fields

      #region Properties

      public DevComponents.DotNetBar.PanelEx PanelClient
      {
        get { return m_PanelClient; }
        set { m_PanelClient = value; }
      }

      public DevComponents.DotNetBar.ExpandablePanel ExpandablePanel
      {
        get { return m_ExpandablePanel; }
      }

      /// <summary>
      /// Null when the control does not implement IMultiContainerContentControl. Such containers
      /// never count towards ChangesExist and are skipped by save and reject.
      /// </summary>
      public IMultiContainerContentControl IMultiSelectDetails
      {
        get { return m_Control as IMultiContainerContentControl; }
      }

      public Control Control
      {
        get { return m_Control; }
      }

      public int IconIndex
      {
        get { return m_IconIndex; }
        set { m_IconIndex = value; }
      }

      public string Headline
      {
        get { return m_Headline; }
        set
        {
          m_Headline = value;
          SetHeadline();
        }
      }

      /// <summary>
      /// Reads as true when there is no panel, so unwrapped items count as expanded. Setting it on
      /// such an item does nothing.
      /// </summary>
      internal bool ExpandablePanelIsExpanded
      {
        get { return m_ExpandablePanel == null || m_ExpandablePanel.Expanded; }
        set
        {
          if (m_ExpandablePanel != null)
            m_ExpandablePanel.Expanded = value;
        }
      }

      #endregion // Properties

      internal ControlContainer(MultiContainerControl parent, Control control, string headline, int iconIndex, bool createExpanded, bool expanded)
      {
        m_Control = control;
        m_Headline = headline;
        m_IconIndex = iconIndex;

        if (createExpanded)
        {
          // ExpandablePanel + PanelClient. Der Inhalt ist die Control

          this.m_ExpandablePanel = new DevComponents.DotNetBar.ExpandablePanel();
          this.m_PanelClient = new DevComponents.DotNetBar.PanelEx();

          this.m_ExpandablePanel.CanvasColor = System.Drawing.SystemColors.Control;
          this.m_ExpandablePanel.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.Black;

          this.m_ExpandablePanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
          this.m_ExpandablePanel.Controls.Add(this.m_PanelClient);
          this.m_ExpandablePanel.Dock = System.Windows.Forms.DockStyle.Top;
          this.m_ExpandablePanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.m_ExpandablePanel.Location = new System.Drawing.Point(0, 0);
          this.m_ExpandablePanel.Name = "m_ExpandablePanel";
          // Adds 30 pixels to the content height to make room for the title bar. A control 100
          // pixels high gives a panel 130 pixels high.
          this.m_ExpandablePanel.Size = new System.Drawing.Size(617, control.Height + 30);
          this.m_ExpandablePanel.Style.Alignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment.Center | System.Drawing.StringAlignment.Near)));
          this.m_ExpandablePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
          this.m_ExpandablePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
          this.m_ExpandablePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
          this.m_ExpandablePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
          this.m_ExpandablePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
          this.m_ExpandablePanel.Style.GradientAngle = 90;
          this.m_ExpandablePanel.TabIndex = 0;

          m_ExpandablePanel.TitleStyle.BackColor1.Color = Color.FromArgb(89, 135, 214);
          m_ExpandablePanel.TitleStyle.BackColor2.Color = Color.FromArgb(3, 56, 148);
          m_ExpandablePanel.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
          m_ExpandablePanel.TitleStyle.BorderColor.Color = Color.FromArgb(0, 45, 150);
          m_ExpandablePanel.TitleStyle.ForeColor.Color = Color.White;
          m_ExpandablePanel.TitleStyle.GradientAngle = 90;

          m_ExpandablePanel.Expanded = expanded;
          // The same icon is used in both states. This indexer throws if iconIndex is outside the
          // image list, which is why only panel-backed containers look it up.
          m_ExpandablePanel.ButtonImageCollapse = parent.m_ImageList.Images[iconIndex];
          m_ExpandablePanel.ButtonImageExpand = parent.m_ImageList.Images[iconIndex];

          // Goes through the property rather than the field so SetHeadline runs now, once the
          // panel exists, and writes the initial title.
          Headline = headline;

          this.m_PanelClient.CanvasColor = System.Drawing.SystemColors.Control;
          this.m_PanelClient.Dock = System.Windows.Forms.DockStyle.Fill;
          this.m_PanelClient.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.m_PanelClient.Location = new System.Drawing.Point(0, 26);
          this.m_PanelClient.Name = "m_PanelClient";
          this.m_PanelClient.Size = new System.Drawing.Size(617, 96);
          this.m_PanelClient.Style.Alignment = System.Drawing.StringAlignment.Center;
          this.m_PanelClient.Style.BackColor1.Color = System.Drawing.Color.FromArgb(227, 239, 255);
          this.m_PanelClient.Style.BackColor2.Color = System.Drawing.Color.FromArgb(175, 210, 255);
          this.m_PanelClient.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
          this.m_PanelClient.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
          this.m_PanelClient.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
          this.m_PanelClient.Style.GradientAngle = 90;
          this.m_PanelClient.TabIndex = 3;

          // add control

          m_PanelClient.Controls.Add(control);
          // Fill docking makes the content take up the whole client panel, whatever its original
          // size.
          control.Dock = DockStyle.Fill;
        }
      }

      /// <summary>
      /// Writes the title with a leading space and adds an asterisk when the content reports
      /// changes. For the headline "Server", this gives " Server*" when changes exist and " Server"
      /// otherwise. Containers without a panel return early.
      /// </summary>
      internal void SetHeadline()
      {
        if (m_ExpandablePanel == null)
          return;

        bool changesExist = IMultiSelectDetails != null && IMultiSelectDetails.ChangesExist;
        m_ExpandablePanel.TitleText = " " + m_Headline + (changesExist ? "*" : "");
      }
    }

    #endregion // ControlContainer
  }
}
