using System.Collections;
using System.Collections.Generic;

namespace ZenriLia
{
    /// <summary>
    /// The child nodes of one TreeGridNode (or the top-level nodes of a TreeGridView). Nodes
    /// added under an expanded node that is shown in the grid appear in the grid at once, in
    /// their place under it.
    /// </summary>
    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        internal List<TreeGridNode> _list = new List<TreeGridNode>();
        private TreeGridNode owner;

        internal TreeGridNodeCollection(TreeGridNode owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Makes a new node with one value per column of the grid and adds it at the end.
        /// </summary>
        public TreeGridNode Add(params object[] values)
        {
            TreeGridNode node = new TreeGridNode();
            node.CreateCells(owner._grid, values);
            return Add(node);
        }

        /// <summary>
        /// Adds the node (with its own children) at the position its Index names when that lies
        /// within 0..Count, otherwise at the end.
        /// </summary>
        public TreeGridNode Add(TreeGridNode node)
        {
            int pos = node._index >= 0 && node._index <= _list.Count ? node._index : _list.Count;

            node._parent = owner;
            node.SetGrid(owner._grid);

            TreeGridView grid = owner._grid;
            bool shown = grid != null && owner.IsExpanded && owner.IsShown;
            int row = 0;
            if (shown)
                row = pos == 0 ? (owner._isRoot ? 0 : owner.RowIndex + 1) : grid.RowAfter(_list[pos - 1]);

            _list.Insert(pos, node);
            for (int i = pos; i < _list.Count; i++)
                _list[i]._index = i;

            if (shown)
                grid.SiteNode(node, row);
            owner.InvalidateNode();
            return node;
        }

        /// <summary>
        /// Removes all child nodes (and their rows); the nodes keep their Index.
        /// </summary>
        public void Clear()
        {
            TreeGridView grid = owner._grid;
            bool shown = grid != null && owner.IsExpanded && owner.IsShown;
            if (shown)
                grid.BeforeRemove(owner);
            foreach (TreeGridNode node in _list)
            {
                if (shown)
                    grid.UnsiteNode(node);
                node._parent = null;
            }
            _list.Clear();
            owner.InvalidateNode();
        }

        public IEnumerator<TreeGridNode> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
