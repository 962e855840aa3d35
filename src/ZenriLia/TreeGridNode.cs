using System.ComponentModel;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// A row of a TreeGridView that is also a tree node: it has child nodes, which are rows of
    /// the grid only while the node is expanded (and shown itself). The grid's top-level nodes
    /// hang under a hidden root node (IsRoot), which is their Parent.
    /// </summary>
    public class TreeGridNode : DataGridViewRow
    {
        public enum NodeStyleType
        {
            Default,
            Selected,
            Invalid,
            SelectedInvalid
        }

        internal TreeGridView _grid;
        internal TreeGridNode _parent;
        internal bool _isRoot;
        internal int _index = -1;
        private TreeGridNodeCollection nodes;
        private bool expanded;
        private bool isLeaf;
        private NodeStyleType nodeStyle = NodeStyleType.Default;

        public TreeGridNode()
        {
        }

        /// <summary>
        /// The hidden root of a grid: always expanded, never a row.
        /// </summary>
        internal TreeGridNode(TreeGridView grid)
        {
            _grid = grid;
            _isRoot = true;
            expanded = true;
        }

        [Browsable(false)]
        public TreeGridNodeCollection Nodes
        {
            get
            {
                if (nodes == null)
                    nodes = new TreeGridNodeCollection(this);
                return nodes;
            }
        }

        [Browsable(false)]
        public TreeGridNode Parent
        {
            get { return _parent; }
        }

        [Browsable(false)]
        public bool IsRoot
        {
            get { return _isRoot; }
        }

        /// <summary>
        /// Depth in the tree: 1 for the top-level nodes, 2 for their children, and so on.
        /// </summary>
        [Browsable(false)]
        public int Level
        {
            get
            {
                int level = 0;
                for (TreeGridNode n = this; n != null && !n._isRoot; n = n._parent)
                    level++;
                return level;
            }
        }

        /// <summary>
        /// A leaf has no expand glyph and does not expand. A node is a leaf when set so, or when
        /// it has no children and the grid does not use VirtualNodes (children loaded on demand
        /// in NodeExpanding).
        /// </summary>
        [Browsable(false)]
        public bool IsLeaf
        {
            get { return isLeaf || ((nodes == null || nodes.Count == 0) && (_grid == null || !_grid.VirtualNodes)); }
            set { isLeaf = value; InvalidateNode(); }
        }

        [Browsable(false)]
        public bool IsExpanded
        {
            get { return expanded; }
        }

        /// <summary>
        /// Position of the node among its parent's nodes. Setting it before adding the node to a
        /// collection chooses where the node goes (see TreeGridNodeCollection.Add).
        /// </summary>
        [Browsable(false)]
        public new int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Picks the grid's style for the node's cells: the grid's default look, or its
        /// SelectedCellStyle, InvalidCellStyle or SelectedInvalidCellStyle.
        /// </summary>
        [Browsable(false)]
        public NodeStyleType NodeStyle
        {
            get { return nodeStyle; }
            set { nodeStyle = value; InvalidateNode(); }
        }

        /// <summary>
        /// Shows the child nodes below this one. NodeExpanding is raised first, on every expand,
        /// so children can be loaded then; cancelling it leaves the node collapsed.
        /// </summary>
        public bool Expand()
        {
            if (expanded)
                return true;
            if (IsLeaf)
                return false;
            if (_grid != null && !_grid.RaiseNodeExpanding(this))
                return false;
            expanded = true;
            if (_grid != null && IsShown && nodes != null)
            {
                int row = RowIndex + 1;
                foreach (TreeGridNode child in nodes._list)
                    row = _grid.SiteNode(child, row);
            }
            InvalidateNode();
            return true;
        }

        /// <summary>
        /// Hides the child nodes (their rows leave the grid); they stay in Nodes.
        /// </summary>
        public bool Collapse()
        {
            if (_isRoot)
                return false;
            if (!expanded)
                return true;
            if (_grid != null && IsShown && nodes != null)
            {
                _grid.BeforeRemove(this);
                foreach (TreeGridNode child in nodes._list)
                    _grid.UnsiteNode(child);
            }
            expanded = false;
            InvalidateNode();
            return true;
        }

        /// <summary>
        /// The node is a row of its grid now (the root counts as shown).
        /// </summary>
        internal bool IsShown
        {
            get { return _isRoot || (_grid != null && DataGridView == _grid); }
        }

        internal int RowIndex
        {
            get { return base.Index; }
        }

        internal void SetGrid(TreeGridView grid)
        {
            _grid = grid;
            if (nodes != null)
                foreach (TreeGridNode child in nodes._list)
                    child.SetGrid(grid);
        }

        internal void InvalidateNode()
        {
            if (!_isRoot && _grid != null && DataGridView == _grid)
                _grid.InvalidateRow(RowIndex);
        }
    }
}
