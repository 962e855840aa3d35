/*
 * Defines a DataGridView text column whose cells are TreeGridCell instances and which carries a
 * default node image.
 */
using System.Drawing;

using System.Windows.Forms;



namespace ZenriLia {
    // Columns for the DataGridView behaving like a TreeView.



    public class TreeGridColumn : DataGridViewTextBoxColumn {



        internal Image _defaultNodeImage;



        public TreeGridColumn() : base() {

            this.CellTemplate = new TreeGridCell();

        }



        /// <summary>
        /// The base Clone builds the new column with only the base column's settings, so the image
        /// field is copied here by hand.
        /// </summary>
        public override object Clone() {

            TreeGridColumn clone = (TreeGridColumn)base.Clone();

            clone._defaultNodeImage = _defaultNodeImage;

            return clone;

        }



        public Image DefaultNodeImage {

            get { return _defaultNodeImage; }

            set { _defaultNodeImage = value; }

        }

    }

}
