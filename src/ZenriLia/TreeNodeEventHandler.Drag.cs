/*
 * Declares a delegate that takes a single TreeNode and returns nothing.
 */
namespace ZenriLia {
    #region Using directives

    using System.Windows.Forms;

    #endregion

    public delegate void TreeNodeEventHandler(TreeNode tn);
}
