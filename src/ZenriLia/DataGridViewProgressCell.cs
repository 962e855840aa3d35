/*
 * Shows an integer from 0 to 100 in a grid cell as a progress bar with a right-aligned percent
 * label. Each time a value is formatted, a ProgressBar control is drawn into one bitmap, and that
 * bitmap is then used as a Label's image. The Label is drawn into a second bitmap, which the image
 * cell displays.
 */
namespace ZenriLia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    class DataGridViewProgressCell : System.Windows.Forms.DataGridViewImageCell
    {
        /// <summary>
        /// One bar per cell object, set up again on every format call.
        /// </summary>
        ProgressBar mProgressBar = new ProgressBar();

        public DataGridViewProgressCell()
            : base()
        {
            this.ValueType = typeof(int);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Null becomes 0, and the result is clamped, so 150 shows as 100% and -5 as 0%.
            int progressValue = Math.Min(Math.Max((int)(value ?? 0), 0), 100);

            Bitmap ProgressBitmap = new Bitmap(this.OwningColumn.Width - 1, this.OwningRow.Height - 1);
            Bitmap retBitmap = new Bitmap(this.OwningColumn.Width - 1, this.OwningRow.Height - 1);

            Label CellText = new Label();

            mProgressBar.Height = ProgressBitmap.Height - 4;
            mProgressBar.Width = ProgressBitmap.Width - 4;
            mProgressBar.BackColor = cellStyle.BackColor;
            mProgressBar.Style = ProgressBarStyle.Continuous;
            mProgressBar.Value = progressValue;

            mProgressBar.Update();

            mProgressBar.DrawToBitmap(ProgressBitmap, new Rectangle(2, 2, ProgressBitmap.Width - 4, ProgressBitmap.Height - 4));

            CellText.AutoSize = false;
            CellText.TextAlign = ContentAlignment.MiddleRight;
            CellText.Height = retBitmap.Height - 4;
            CellText.Width = retBitmap.Width - 4;
            // The bar image sits under the label text, so the percent is drawn over the bar.
            CellText.Image = ProgressBitmap;
            CellText.BackColor = cellStyle.BackColor;
            CellText.Text = string.Format("{0}%", progressValue);

            CellText.DrawToBitmap(retBitmap, new Rectangle(2, 2, ProgressBitmap.Width - 4, ProgressBitmap.Height - 4));
            CellText.Dispose();

            return retBitmap;
        }
    }

    class DataGridViewProgressColumn : System.Windows.Forms.DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
            : base()
        {
            // New cells in this column are built from this template.
            this.CellTemplate = new DataGridViewProgressCell();
        }
    }
}
