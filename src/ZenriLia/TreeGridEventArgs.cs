/*
 * Four argument classes, each holding the node given to its constructor and exposing it read-only
 * as Node. ExpandingEventArgs is what TreeGridNode.Expand passes to the grid's NodeExpanding
 * handler. If a handler sets Cancel, Expand returns false and the node stays collapsed.
 */
using System;
using System.ComponentModel;

namespace ZenriLia
{
    /// <summary>
    /// Arguments of the expand and collapse handlers (CollapsableSplitContainer.Events.cs). Each
    /// carries the tree node concerned; the -ing forms can cancel the change.
    /// </summary>
    public class ExpandingEventArgs : CancelEventArgs
    {
        private TreeGridNode node;

        public ExpandingEventArgs(TreeGridNode node)
        {
            this.node = node;
        }

        public TreeGridNode Node
        {
            get { return node; }
        }
    }

    public class ExpandedEventArgs : EventArgs
    {
        private TreeGridNode node;

        public ExpandedEventArgs(TreeGridNode node)
        {
            this.node = node;
        }

        public TreeGridNode Node
        {
            get { return node; }
        }
    }

    /// <summary>
    /// Derives from CancelEventArgs like ExpandingEventArgs, so a handler can ask for the collapse
    /// to be refused.
    /// </summary>
    public class CollapsingEventArgs : CancelEventArgs
    {
        private TreeGridNode node;

        public CollapsingEventArgs(TreeGridNode node)
        {
            this.node = node;
        }

        public TreeGridNode Node
        {
            get { return node; }
        }
    }

    public class CollapsedEventArgs : EventArgs
    {
        private TreeGridNode node;

        public CollapsedEventArgs(TreeGridNode node)
        {
            this.node = node;
        }

        public TreeGridNode Node
        {
            get { return node; }
        }
    }
}
