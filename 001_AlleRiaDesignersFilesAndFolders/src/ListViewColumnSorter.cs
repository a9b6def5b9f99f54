using System;
using System.Collections;
using System.Windows.Forms;

namespace AlleRia.Designers.FilesAndFolders
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// The column of the ListView to be sorted.
        /// </summary>
        private int ColumnToSort;

        /// <summary>
        /// The order in which to sort.
        /// </summary>
        private SortOrder OrderOfSort;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ListViewColumnSorter()
        {
            // Defaults to the first column, ascending.
            SortColumn = 0;
            Order = SortOrder.Ascending;
        }

        /// <summary>
        /// This method is inherited from the 'IComparer' interface. 
        /// Compares the objects to be sorted.
        /// </summary>
        /// 
        /// <param name="x">First object to be compared.</param>
        /// <param name="y">Second object to be comapred.</param>
        /// 
        /// <returns>Compare result. If equal, returns zero. 
        /// If 'x' is grater than 'y', returns positive integer.
        /// Otherwise negative.</returns>
        public int Compare(object x, object y)
        {
            int result;
            ListViewItem listViewX = (ListViewItem)x;
            ListViewItem listViewY = (ListViewItem)y;

            // Try to compare as type DateTime.
            try
            {
                // Any parse failure on either side drops both to the size or text comparison, so a
                // column mixing dates and text compares as text.
                DateTime dtX = DateTime.Parse(listViewX.SubItems[ColumnToSort].Text);
                DateTime dtY = DateTime.Parse(listViewY.SubItems[ColumnToSort].Text);
                result = DateTime.Compare(dtX, dtY);
            }
            catch
            {
                // Unable to compare as DateTime. So compare as strings.
                string strX = listViewX.SubItems[ColumnToSort].Text;
                string strY = listViewY.SubItems[ColumnToSort].Text;

                // Convert string to comparable values if file size value.
                if (strX.Contains(" bytes") || strX.Contains(" KB"))
                {
                    string strXValue;
                    string strYValue;

                    // TrimEnd removes any trailing characters from the set, not the exact suffix;
                    // it stops at the digits, so "12 bytes" gives "12".
                    if (strX.Contains(" bytes"))
                        strXValue = strX.TrimEnd(" bytes".ToCharArray());
                    else
                        strXValue = strX.TrimEnd(" KB".ToCharArray());

                    // Each side is checked separately, so a byte value can be compared with a KB
                    // value in the same column.
                    if (strY.Contains(" bytes"))
                        strYValue = strY.TrimEnd(" bytes".ToCharArray());
                    else
                        strYValue = strY.TrimEnd(" KB".ToCharArray());

                    // Calulcuate out the KB / B 
                    decimal xMultiplier = strX.Contains(" bytes") ? 1 : 1024;
                    // Text without " bytes" counts as KB, so "2 KB" becomes 2,048 and ranks above
                    // "1,023 bytes".
                    decimal yMultiplier = strY.Contains(" bytes") ? 1 : 1024;

                    // Thousands separators from the formatter parse under the current culture;
                    // text that is not a number after trimming throws here.
                    decimal dmXFileSize = decimal.Parse(strXValue) * xMultiplier;
                    decimal dmYFileSize = decimal.Parse(strYValue) * yMultiplier;
                    result = decimal.Compare(dmXFileSize, dmYFileSize);
                }
                else
                {
                    // Regular string comparison.
                    result = string.Compare(strX, strY);
                }
            }

            // Descending only negates the ascending result, so equal items stay equal.
            if (OrderOfSort == SortOrder.Descending)
                result *= -1;  // Invert the comparison result.

            return result;
        }

        /// <summary>
        /// Gets or sets the column to sort.
        /// </summary>
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }

        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }
    }
}
