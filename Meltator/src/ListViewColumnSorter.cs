using System.Collections;
using System.Windows.Forms;
using System;

namespace Meltator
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
		/// Chooses between numeric and text comparison for every pair.
		/// </summary>
		private bool _numericSort;
		public ListViewColumnSorter(bool numericSort)
		{
			NumericSort = numericSort;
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
		/// 
		public int Compare(object x, object y)
		{
			if (NumericSort)
			{
				return CompareNumbers(x,y);
			}
			else
			{
				return CompareText(x, y);
			}
		}

		/// <summary>
		/// With SortOrder.None every pair compares as equal, so the sort imposes no order.
		/// </summary>
		private int CompareText(object x, object y)
		{
			int CompareResult;
			ListViewItem listviewX, listviewY;

			// Cast the objects to be compared to ListViewItem objects
			listviewX = (ListViewItem)x;
			// Items that are not ListViewItem throw InvalidCastException. A SortColumn past a
			// row's subitems throws ArgumentOutOfRangeException.
			listviewY = (ListViewItem)y;

			// Compare the two items
			CompareResult = ObjectCompare.Compare(
				 listviewX.SubItems[ColumnToSort].Text,
				 listviewY.SubItems[ColumnToSort].Text);

			// Calculate correct return value based on object comparison
			if (OrderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation
				return CompareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				// Descending sort is selected, return negative result of compare operation
				return (-CompareResult);
			}
			else
			{
				// Return '0' to indicate they are equal
				return 0;
			}
		}

		/// <summary>
		/// Both cells must parse as Int64 for a numeric comparison. If either is empty, non-numeric
		/// or out of range, the pair is compared as text, e.g. "10" against "abc".
		/// </summary>
		private int CompareNumbers(object x, object y)
		{
			int CompareResult;
			ListViewItem listviewX, listviewY;

			// Cast the objects to be compared to ListViewItem objects
			listviewX = (ListViewItem)x;
			listviewY = (ListViewItem)y;

			long iX =0 ;
			long iY = 0;
			bool isText=false;

			try
			{
				iX = Convert.ToInt64(listviewX.SubItems[ColumnToSort].Text);
			}
			catch (Exception ex)
			{
				isText = true;
			}
			
			try
			{
				iY = Convert.ToInt64(listviewY.SubItems[ColumnToSort].Text);
			}
			catch (Exception ex)
			{
				isText = true;
			}
			

			// A single failed parse sends the whole pair to text comparison, even if the other
			// cell is a valid number.
			if (isText)
			{
				return CompareText(x, y);
			}
			else if (iX < iY)
			{
				CompareResult = -1;
			}
			else if (iX > iY)
			{
				CompareResult = 1;
			}
			else
			{
				CompareResult = 0;
			}


			// Calculate correct return value based on object comparison
			if (CompareResult != 0 && OrderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation
				return CompareResult;
			}
			else if (CompareResult != 0 && OrderOfSort == SortOrder.Descending)
			{
				// Descending sort is selected, return negative result of compare operation
				return (-CompareResult);
			}
			else
			{
				// Return '0' to indicate they are equal
				return 0;
			}
		}
		/// <summary>
		/// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
		/// </summary>
		public int SortColumn
		{
			// The value is not range-checked here. It must be a valid subitem index for every row
			// that gets compared.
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

		public bool NumericSort
		{
			get { return _numericSort; }
			set { _numericSort = value; }
		}

	}
}
