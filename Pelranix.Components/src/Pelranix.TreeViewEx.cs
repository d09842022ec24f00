/*
 * Adds node drag-and-drop to a TreeView, with a floating image of the dragged node drawn through
 * the comctl32 drag functions. OnItemDrag draws the node's icon and text into a bitmap, starts the
 * native image drag and then blocks in DoDragDrop. While it blocks, OnDragEnter and OnDragLeave
 * show or hide the image and switch a timer on or off, and OnDragOver moves the image, asks
 * GiveNodeDropEffect handlers for an effect and then vetoes drops that would be invalid.
 * OnDragDrop raises NodeDropped, and the timer scrolls near the edges and expands a collapsed node
 * the cursor rests on. m_DoNodeDragDrop and m_DragNode are set only for the length of a drag and
 * are shared by all these handlers.
 */
namespace Pelranix.Components;

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class TreeViewEx : TreeView
{
    #region Backing fields

    /// <summary>
    /// Read only by OnItemDrag, so node dragging stays off until NodeDragDrop is set to true.
    /// </summary>
    private bool m_NodeDragDrop = false;

    /// <summary>
    /// Set from the ItemDrag item when a drag starts and cleared to null in the finally block, so
    /// it is null outside a drag.
    /// </summary>
    protected TreeNode m_DragNode;

    /// <summary>
    /// Enabled only while the cursor is inside the control during a node drag; its 200 ms interval
    /// sets the scroll speed and the delay before a node is expanded.
    /// </summary>
    private Timer m_DragTimer;
    private ImageList m_ImageListDrag;

    /// <summary>
    /// True only after ImageList_BeginDrag succeeds, so the drag handlers ignore drags that come
    /// from other sources.
    /// </summary>
    protected bool m_DoNodeDragDrop = false;

    /// <summary>
    /// Together with the counter, tracks how many ticks in a row the cursor has rested on the same
    /// collapsed node.
    /// </summary>
    private TreeNode m_LastTargetNode = null;
    private int m_LastTargetNodeCounter = 0;

    /// <summary>
    /// Passed to GiveNodeDropEffect handlers as the starting Effect, which they may overwrite.
    /// </summary>
    private DragDropEffects m_DefaultNodeDropEffect = DragDropEffects.Move;

    #endregion

    #region Native declarations

    /// <summary>
    /// The ImageList_* functions manage one drag image for the whole process: BeginDrag must come
    /// before DragEnter and DragMove, and EndDrag releases it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("comctl32.dll")]
    private static extern void InitCommonControls();

    [System.Runtime.InteropServices.DllImport(
        "comctl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

    [System.Runtime.InteropServices.DllImport(
        "comctl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern bool ImageList_DragMove(int x, int y);

    [System.Runtime.InteropServices.DllImport(
        "comctl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern void ImageList_EndDrag();

    [System.Runtime.InteropServices.DllImport(
        "comctl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern bool ImageList_DragEnter(IntPtr hwndLock, int x, int y);

    [System.Runtime.InteropServices.DllImport(
        "comctl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern bool ImageList_DragLeave(IntPtr hwndLock);

    [System.Runtime.InteropServices.DllImport(
        "comctl32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern bool ImageList_DragShowNolock(bool fShow);


    #endregion

    #region Events
    /// <summary>
    /// Fires when a node is dragged over another node
    /// </summary>
    public event NodeDragDropEventHandler GiveNodeDropEffect;

    /// <summary>
    /// Fires when a dragop operation should happen
    /// </summary>
    public event NodeDragDropEventHandler NodeDropped;
    #endregion

    static TreeViewEx()
    {
        // comctl32.dll exists on Windows only (not under Mono).
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            InitCommonControls();
    }

    public TreeViewEx()
    {
        m_ImageListDrag = new ImageList();

        m_DragTimer = new Timer();
        m_DragTimer.Enabled = false;
        m_DragTimer.Interval = 200;
        m_DragTimer.Tick += new EventHandler(this.DragTimer_Tick);
    }

    #region Public properties

    /// <summary>
    /// Enables or disables node drag and drop operations
    /// </summary>
    [Browsable(true)]
    public bool NodeDragDrop
    {
        get { return m_NodeDragDrop; }
        set { m_NodeDragDrop = value; }
    }

    /// <summary>
    /// Returns the node current being dragged
    /// </summary>
    [Browsable(false)]
    public TreeNode DragNode
    {
        get { return m_DragNode; }
    }

    /// <summary>
    /// Gets or sets the default drop DragDropEffect
    /// </summary>
    [Browsable(true)]
    public DragDropEffects DefaultNodeDropEffect
    {
        get
        {
            return m_DefaultNodeDropEffect;
        }
        set
        {
            m_DefaultNodeDropEffect = value;
        }
    }

    #endregion

    /// <summary>
    /// Runs every 200 ms during a node drag to scroll the tree and to expand a node the cursor
    /// rests on.
    /// </summary>
    private void DragTimer_Tick(
        object sender, 
        EventArgs e)
    {
        if (m_DoNodeDragDrop) {
            var pt = PointToClient(Control.MousePosition);
            var node = GetNodeAt(pt);
            if (node != null) {
                // The scroll zone is one node high, capped at half the control height. For
                // example, with a height of 300 and nodes 18 px high it is min(150, 18) = 18, so
                // the top and bottom 18 px each scroll by one node per tick.
                int nodeOver = Math.Min(this.Height / 2, node.Bounds.Height);
                if (pt.Y < nodeOver)
                {
                    var prevNode = node.PrevVisibleNode;
                    if (prevNode != null)
                    {
                        // The drag image is hidden around EnsureVisible and Refresh so the repaint
                        // does not draw over it.
                        ImageList_DragShowNolock(false);
                        prevNode.EnsureVisible();
                        this.Refresh();
                        ImageList_DragShowNolock(true);
                    }
                }
                else if (pt.Y > this.Height - nodeOver)
                {
                    var nextNode = node.NextVisibleNode;
                    if (nextNode != null)
                    {
                        ImageList_DragShowNolock(false);
                        nextNode.EnsureVisible();
                        this.Refresh();
                        ImageList_DragShowNolock(true);
                    }
                }

                // On the first tick over a new node the counter is reset to 0. It then climbs 1,
                // 2, 3 on the following ticks, and at 3 the node expands, about 600 ms after it
                // was first seen. Once the node is expanded, the else branch resets tracking.
                if ((node == m_LastTargetNode) && !node.IsExpanded) {
                    m_LastTargetNodeCounter++;
                    if (m_LastTargetNodeCounter > 2) {
                        ImageList_DragShowNolock(false);
                        m_LastTargetNode.Expand();
                        this.Refresh();
                        ImageList_DragShowNolock(true);
                    }
                }
                else {
                    m_LastTargetNode = node;
                    m_LastTargetNodeCounter = 0;
                }
            }
            else {
                m_LastTargetNode = null;
                m_LastTargetNodeCounter = 0;
            }
        }
    }


    protected override void OnItemDrag(ItemDragEventArgs e)
    {
        base.OnItemDrag(e);

        if (m_NodeDragDrop)
        {
            var pt = PointToClient(Control.MousePosition);
            m_DragNode = (TreeNode)e.Item;

            // The bitmap starts Indent pixels left of the node bounds so the icon fits before the
            // text, and each side is capped at 256. A node 120 px wide with an Indent of 19 gives
            // a bitmap 139 px wide.
            int nodeBitmapWidth = Math.Min(m_DragNode.Bounds.Size.Width + this.Indent, 256);
            int nodeBitmapheight = Math.Min(m_DragNode.Bounds.Height, 256);
            m_ImageListDrag.Images.Clear();
            m_ImageListDrag.ImageSize = new Size(nodeBitmapWidth, nodeBitmapheight);

            var nodeBitmap = new Bitmap(nodeBitmapWidth, nodeBitmapheight);
            var gfx = Graphics.FromImage(nodeBitmap);
            using (var bkBrush = new SolidBrush(this.BackColor)) 
                gfx.FillRectangle(bkBrush,
                    0, 0, nodeBitmapWidth, nodeBitmapheight);
            // A negative node ImageIndex falls back to the tree's ImageIndex, and the image is
            // drawn only if that index is inside the ImageList.
            int ImageIndex;
            if (m_DragNode.ImageIndex < 0)
            {
                ImageIndex = this.ImageIndex;
            }
            else
            {
                ImageIndex = m_DragNode.ImageIndex;
            }
            if ((this.ImageList != null)
                    && ImageIndex >= 0
                    && ImageIndex < this.ImageList.Images.Count)
            {
                this.ImageList.Draw(gfx, 0, 0, ImageIndex);
            }

            using (var brush = new SolidBrush(this.ForeColor)) 
                gfx.DrawString(m_DragNode.Text, this.Font, brush,
                                this.Indent, 1);

            m_ImageListDrag.Images.Add(nodeBitmap);

            // The hotspot is the cursor's offset inside the bitmap, whose left edge lies at
            // Bounds.Left - Indent. With pt.X = 60, Bounds.Left = 40 and Indent = 19, dragx is 39.
            int dragx = pt.X + this.Indent - m_DragNode.Bounds.Left;
            int dragy = pt.Y - m_DragNode.Bounds.Top;

            // If BeginDrag fails, no drag starts and the drag state is left untouched.
            if (ImageList_BeginDrag(m_ImageListDrag.Handle, 0, dragx, dragy) == true)
            {
                m_LastTargetNode = null;
                m_LastTargetNodeCounter = 0;
                m_DoNodeDragDrop = true;
                try
                {
                    // DoDragDrop blocks until the drop or cancel, and OnDragEnter, OnDragOver and
                    // OnDragDrop run inside it.
                    this.DoDragDrop(e.Item, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Scroll);
                    ImageList_EndDrag();
                }
                catch (Exception _e_)
                {
                    throw _e_;
                }
                finally  // should always execute, with or without error
                {
                    // OnDragOver moves SelectedNode while hovering, so selection is given back to
                    // the dragged node here. When it is already selected, AfterSelect is raised by
                    // hand so listeners still see a selection event.
                    m_DragTimer.Enabled = false;
                    var prevNode = m_DragNode;
                    m_DragNode = null;
                    m_DoNodeDragDrop = false;
                    if (this.SelectedNode != prevNode)
                    {
                        this.SelectedNode = prevNode;
                    }
                    else
                    {
                        this.OnAfterSelect(new TreeViewEventArgs(prevNode, TreeViewAction.Unknown));
                    }

                    this.Refresh();
                }
            }
        }
    }

    protected override void OnDragEnter(DragEventArgs e)
    {
        base.OnDragEnter(e);

        if (m_DoNodeDragDrop == true)
        {
            // Shows the drag image locked to this control's window and starts the auto-scroll
            // timer.
            ImageList_DragEnter(Handle, e.X - Left, e.Y - Top);
            m_DragTimer.Enabled = true;
        }
    }

    protected override void OnDragLeave(EventArgs e)
    {
        base.OnDragLeave(e);

        if (m_DoNodeDragDrop == true)
        {
            // Hides the image and stops the timer so nothing scrolls or expands while the cursor
            // is outside.
            ImageList_DragLeave(this.Handle);
            m_DragTimer.Enabled = false;
        }
    }


    protected override void OnDragOver(DragEventArgs e)
    {
        base.OnDragOver(e);

        if (m_DoNodeDragDrop == true)  // only if we are dragging a node
        {
            var cpt = new Point(e.X, e.Y);
            // The screen point is converted to the parent's client coordinates and then offset by
            // Left and Top, which gives a position relative to this control's outer bounds, the
            // frame the locked drag image uses.
            var tpt = this.Parent.PointToClient(cpt);
            ImageList_DragMove(tpt.X - this.Left, tpt.Y - this.Top);

            var node = GetNodeAt(PointToClient(cpt));
            if (node != null) {
                // Handlers get the hovered node as the target.
                // They may overwrite Effect, and DefaultNodeDropEffect is the starting value.
                var nd = new NodeDragDropEventArgs(
                            m_DragNode, node, m_DefaultNodeDropEffect);
                OnGiveNodeDropEffect(nd);
                e.Effect = nd.Effect;
                if (e.Effect != DragDropEffects.None) {
                    // The hovered node becomes selected as the visible drop target, before the
                    // vetoes below, so a target that is then refused still shows as highlighted.
                    if (SelectedNode != node) {
                        ImageList_DragShowNolock(false);
                        SelectedNode = node;  // this causes a flicker...
                        this.Refresh();
                        ImageList_DragShowNolock(true);
                    }

                    // These checks run after the handlers, so handlers cannot allow a Move onto
                    // the node's own parent, a drop onto the node itself, or a drop onto any of
                    // its descendants.
                    if ((e.Effect == DragDropEffects.Move)
                        && (m_DragNode.Parent == node)) {
                        e.Effect = DragDropEffects.None;
                    }

                    if (m_DragNode == node) {
                        e.Effect = DragDropEffects.None;
                    }

                    if (IsChildNode(m_DragNode, node)) {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }
    }

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
        // The event is raised without checking m_DoNodeDragDrop, so for a drag from outside,
        // DragNode is null. The class moves no nodes itself; handlers can call MoveNode.
        var node = GetNodeAt(PointToClient(new Point(drgevent.X,drgevent.Y)));                
        OnNodeDropped(new NodeDragDropEventArgs(m_DragNode, node, drgevent.Effect));
        base.OnDragDrop(drgevent);
    }


    protected virtual void OnGiveNodeDropEffect(NodeDragDropEventArgs ea) {
        GiveNodeDropEffect?.Invoke(this, ea);
    }

    protected virtual void OnNodeDropped(NodeDragDropEventArgs ea) {
        NodeDropped?.Invoke(this, ea);
    }

    /// <summary>
    /// Walks up from child through every ancestor. For A &gt; B &gt; C, IsChildNode(A, C) is true,
    /// while IsChildNode(C, C) is false.
    /// </summary>
    public bool IsChildNode(TreeNode parent, TreeNode child) {
        while (child.Parent != null) {
            if (child.Parent == parent) {
                return true;
            }
            child = child.Parent;
        }
        return false;
    }

    /// <summary>
    /// Inserting at index 0 orders the result from the root downward. For A &gt; B &gt; C, passing
    /// C returns [A, B], and passing a root node returns an empty array.
    /// </summary>
    public TreeNode[] GetParentNodes(TreeNode node) {
        var parents = new ArrayList(); // nested hierarchy of parents
        while (node.Parent != null) {
            parents.Insert(0, node.Parent);
            node = node.Parent;
        }

        var parts = new TreeNode[parents.Count];
        parents.CopyTo(parts);

        return parts;
    }

    /// <summary>
    /// Detaches node and appends it as the last child of target, and throws when target is node
    /// itself or one of its descendants.
    /// </summary>
    public void MoveNode(TreeNode node, TreeNode target)
    {
        if ((!this.IsChildNode(node, target)) && (node != target))
        {
            node.Remove();
            target.Nodes.Add(node);
        }
        else
        {
            throw new ArgumentException("Target is child of the moving node or target and node are the same", "node");
        }
    }
}

/// <summary>
/// Only Effect is settable, so GiveNodeDropEffect handlers send their decision back through it, and
/// OnDragOver reads it after the call.
/// </summary>
public class NodeDragDropEventArgs
{
    private TreeNode m_DragNode;
    private TreeNode m_TargetNode;
    private DragDropEffects m_Effect;

    public NodeDragDropEventArgs(
        TreeNode dragNode, 
        TreeNode targetNode, 
        DragDropEffects effect)
    {
        m_DragNode = dragNode;
        m_TargetNode = targetNode;
        m_Effect = effect;
    }

    public TreeNode DragNode
    {
        get
        {
            return m_DragNode;
        }
    }

    public TreeNode TargetNode
    {
        get
        {
            return m_TargetNode;
        }
    }

    public DragDropEffects Effect
    {
        get
        {
            return m_Effect;
        }
        set
        {
            m_Effect = value;
        }
    }
}

/// <summary>
/// Signature shared by GiveNodeDropEffect and NodeDropped.
/// </summary>
public delegate void NodeDragDropEventHandler(object sender, NodeDragDropEventArgs ea);
