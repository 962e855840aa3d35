using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// DataGridView that shows a tree: its rows are TreeGridNodes, the first TreeGridColumn draws
    /// each node indented by its level with a +/- glyph, and clicking the glyph (or double-clicking
    /// the cell) expands or collapses the node. Selected rows can be dragged out of the grid as a
    /// DataGridViewSelectedRowCollection.
    /// </summary>
    public class TreeGridView : DataGridView
    {
        private TreeGridNode root;
        private int updateCount = 0;
        private ImageList imageList;
        private DataGridViewCellStyle invalidCellStyle;
        private DataGridViewCellStyle selectedCellStyle;
        private DataGridViewCellStyle selectedInvalidCellStyle;
        private bool virtualNodes = false;
        private Rectangle dragBox = Rectangle.Empty;
        private MouseEventArgs pendingMouseDown;

        public TreeGridView()
        {
            root = new TreeGridNode(this);
            AllowUserToAddRows = false;
        }

        public event ExpandingEventHandler NodeExpanding;

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeGridNodeCollection Nodes
        {
            get { return root.Nodes; }
        }

        /// <summary>
        /// The node of the current row; setting it makes that node's row current and the only
        /// selected one (a node that is not a shown row is ignored).
        /// </summary>
        [Browsable(false)]
        public TreeGridNode CurrentNode
        {
            get { return base.CurrentRow as TreeGridNode; }
            set
            {
                if (value == null)
                {
                    if (CurrentCell != null)
                        CurrentCell = null;
                    return;
                }
                if (value.DataGridView != this || !value.Visible)
                    return;
                DataGridViewColumn col = null;
                foreach (DataGridViewColumn c in Columns)
                    if (c.Visible && (col == null || c.DisplayIndex < col.DisplayIndex))
                        col = c;
                if (col == null)
                    return;
                CurrentCell = value.Cells[col.Index];
                if (SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    ClearSelection();
                    value.Selected = true;
                }
            }
        }

        [Browsable(false)]
        public new TreeGridNode CurrentRow
        {
            get { return CurrentNode; }
            set { CurrentNode = value; }
        }

        [Category("Appearance"), DefaultValue(null)]
        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; }
        }

        /// <summary>
        /// Style of nodes whose NodeStyle is Invalid; set parts override the grid's default style.
        /// </summary>
        [Category("Appearance")]
        public DataGridViewCellStyle InvalidCellStyle
        {
            get { return invalidCellStyle; }
            set { invalidCellStyle = value; Invalidate(); }
        }

        [Category("Appearance")]
        public DataGridViewCellStyle SelectedCellStyle
        {
            get { return selectedCellStyle; }
            set { selectedCellStyle = value; Invalidate(); }
        }

        [Category("Appearance")]
        public DataGridViewCellStyle SelectedInvalidCellStyle
        {
            get { return selectedInvalidCellStyle; }
            set { selectedInvalidCellStyle = value; Invalidate(); }
        }

        /// <summary>
        /// When set, nodes without children still show a + glyph (unless marked IsLeaf), so their
        /// children can be loaded in NodeExpanding.
        /// </summary>
        [Category("Behavior"), DefaultValue(false)]
        public bool VirtualNodes
        {
            get { return virtualNodes; }
            set { virtualNodes = value; Invalidate(); }
        }

        #endregion Properties

        /// <summary>
        /// Holds back layout and painting until the matching EndUpdate (calls nest).
        /// </summary>
        public void BeginUpdate()
        {
            if (updateCount++ == 0)
                SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                ResumeLayout();
                Invalidate();
            }
        }

        #region Rows of the nodes

        internal bool RaiseNodeExpanding(TreeGridNode node)
        {
            ExpandingEventHandler ev = NodeExpanding;
            if (ev == null)
                return true;
            ExpandingEventArgs e = new ExpandingEventArgs(node);
            ev(this, e);
            return !e.Cancel;
        }

        /// <summary>
        /// Inserts the node's row at row, followed by the rows of its children if it is expanded.
        /// Returns the row after the last one inserted.
        /// </summary>
        internal int SiteNode(TreeGridNode node, int row)
        {
            Rows.Insert(row++, node);
            if (node.IsExpanded)
                foreach (TreeGridNode child in node.Nodes._list)
                    row = SiteNode(child, row);
            return row;
        }

        /// <summary>
        /// Takes the node's row, and those of its shown children, out of the grid.
        /// </summary>
        internal void UnsiteNode(TreeGridNode node)
        {
            if (node.IsExpanded)
                foreach (TreeGridNode child in node.Nodes._list)
                    UnsiteNode(child);
            if (node.DataGridView == this)
                Rows.Remove(node);
        }

        /// <summary>
        /// The row just below the node and all its shown descendants.
        /// </summary>
        internal int RowAfter(TreeGridNode node)
        {
            TreeGridNode last = node;
            while (last.IsExpanded && last.Nodes.Count > 0)
                last = last.Nodes._list[last.Nodes.Count - 1];
            return last._isRoot ? 0 : last.RowIndex + 1;
        }

        /// <summary>
        /// Before the rows under node go, moves the current row off them onto node itself.
        /// </summary>
        internal void BeforeRemove(TreeGridNode node)
        {
            TreeGridNode cur = CurrentNode;
            for (TreeGridNode n = cur == null ? null : cur.Parent; n != null; n = n.Parent)
            {
                if (n == node)
                {
                    CurrentNode = node.IsRoot ? null : node;
                    return;
                }
            }
        }

        #endregion Rows of the nodes

        private DataGridViewCellStyle style_of(TreeGridNode.NodeStyleType type)
        {
            switch (type)
            {
                case TreeGridNode.NodeStyleType.Selected: return selectedCellStyle;
                case TreeGridNode.NodeStyleType.Invalid: return invalidCellStyle;
                case TreeGridNode.NodeStyleType.SelectedInvalid: return selectedInvalidCellStyle;
            }
            return null;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count)
                return;
            TreeGridNode node = Rows.SharedRow(e.RowIndex) as TreeGridNode;
            DataGridViewCellStyle style = node == null ? null : style_of(node.NodeStyle);
            if (style != null)
                e.CellStyle.ApplyStyle(style);
        }

        #region Mouse: glyph clicks and dragging

        /// <summary>
        /// The node whose expand glyph is at (x, y), or null.
        /// </summary>
        private TreeGridNode glyph_node_at(int x, int y, out bool on_glyph)
        {
            on_glyph = false;
            HitTestInfo hit = HitTest(x, y);
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < 0 || hit.ColumnIndex < 0)
                return null;
            TreeGridNode node = Rows[hit.RowIndex] as TreeGridNode;
            if (node == null || !(node.Cells[hit.ColumnIndex] is TreeGridCell))
                return null;
            Rectangle rc = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
            int left = rc.X + TreeGridCell.GlyphOffset(node);
            on_glyph = !node.IsLeaf && x >= left && x < left + TreeGridCell.IndentWidth;
            return node;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragBox = Rectangle.Empty;
            pendingMouseDown = null;
            if (e.Button == MouseButtons.Left)
            {
                bool on_glyph;
                TreeGridNode node = glyph_node_at(e.X, e.Y, out on_glyph);
                if (on_glyph)
                {
                    if (node.IsExpanded)
                        node.Collapse();
                    else
                        node.Expand();
                    Focus();
                    CurrentNode = node;
                    return;
                }
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0)
                {
                    Size ds = SystemInformation.DragSize;
                    dragBox = new Rectangle(e.X - ds.Width / 2, e.Y - ds.Height / 2, ds.Width, ds.Height);
                    // A plain press on a row of a multiple selection keeps the selection, so it
                    // can be dragged; without a drag the press takes effect on release.
                    if (Rows[hit.RowIndex].Selected && ModifierKeys == Keys.None && SelectedRows.Count > 1)
                    {
                        pendingMouseDown = e;
                        Focus();
                        return;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left && dragBox != Rectangle.Empty && !dragBox.Contains(e.Location))
            {
                dragBox = Rectangle.Empty;
                pendingMouseDown = null;
                if (SelectedRows.Count > 0)
                {
                    DoDragDrop(SelectedRows, DragDropEffects.Copy);
                    // The drag took the button release; end the press the grid still holds, or
                    // the next click is lost.
                    base.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, e.X, e.Y, 0));
                    return;
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (pendingMouseDown != null)
                base.OnMouseDown(pendingMouseDown);
            pendingMouseDown = null;
            dragBox = Rectangle.Empty;
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            bool on_glyph;
            TreeGridNode node = glyph_node_at(e.X, e.Y, out on_glyph);
            if (node != null && !on_glyph && !node.IsLeaf)
            {
                if (node.IsExpanded)
                    node.Collapse();
                else
                    node.Expand();
            }
        }

        #endregion Mouse: glyph clicks and dragging
    }
}
