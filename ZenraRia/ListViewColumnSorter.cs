using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZenraRia
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        private int ColumnToSort;
        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
        private SortOrder OrderOfSort;
        /// <summary>
        /// Case insensitive comparer object
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        // lista przechowujaca numery kolumny do sortowania numerycznego
        private List<int> numericColumns = new List<int>();

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialize the column to '0'
            ColumnToSort = 0;

            // Initialize the sort order to 'none'
            OrderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            // Column mode is picked per compare: numeric when ColumnToSort is in the numeric list,
            // otherwise case-insensitive text.
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;


            // Check if Column of sort is set to numeric number
            if (numericColumns.Contains(ColumnToSort))
            {
                // Parsing uses the current culture, so decimal separators must match it; every
                // compare reparses both cells.
                double dX, dY;
                bool okX = double.TryParse(listviewX.SubItems[ColumnToSort].Text, out dX);
                bool okY = double.TryParse(listviewY.SubItems[ColumnToSort].Text, out dY);
                if (okX && okY)
                    compareResult = dX.CompareTo(dY);
                else if (okX != okY)
                    // A cell that does not parse sorts before any numeric cell.
                    compareResult = okX ? 1 : -1;
                else
                    compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
            }
            else
                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);


            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
                return compareResult;
            else if (OrderOfSort == SortOrder.Descending)
                return (-compareResult);
            else
                return 0;
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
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

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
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

        /// <summary>
        /// Add Column to numeric columns List. Column added to the list will be sorted numericaly.
        /// </summary>
        /// <param name="nColumn">Column number.</param>
        public void AddNumericColumn(int nColumn)
        {
            // Duplicates are skipped so the list holds each column index at most once.
            if (!numericColumns.Contains(nColumn))
                numericColumns.Add(nColumn);
        }

        /// <summary>
        /// Remove column from numeric columns.
        /// </summary>
        /// <param name="nColumn">Column number.</param>
        public void RemoveNumericColumn(int nColumn)
        {
            // Removing a column that is not in the list does nothing.
            numericColumns.Remove(nColumn);
        }

        /// <summary>
        /// Clear the numeric columns List.
        /// </summary>
        public void ClearNumericColumns()
        {
            numericColumns.Clear();
        }

        public bool IsNumericColumn(int nColumn)
        {
            return numericColumns.Contains(nColumn);
        }
    }
}
