/*
 * Lists tree view selection modes: single select, or multi-select optionally limited by root
 * branch, level or parent.
 */
namespace ZenriLia {
    #region Using directives

    using System.Windows.Forms;

    #endregion

    public enum TreeViewSelectionMode {

        SingleSelect,

        MultiSelect,
        MultiSelectSameRootBranch,
        MultiSelectSameLevel,
        MultiSelectSameLevelAndRootBranch,
        MultiSelectSameParent

    }
}
