/*
 * Orders two ListView items by the text in one column, column 0 unless another index is given.
 */
using System.Collections;
using System.Windows.Forms;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
	/// <summary>
	/// This class compare two listview item.
	/// </summary>
	internal class ListViewItemComparer : IComparer 
	{
		private int col;
		public ListViewItemComparer() 
		{
			col = 0;
		}

		public ListViewItemComparer(int column) 
		{
			col = column;
		}

		public int Compare(object x, object y) 
		{
			int returnVal= -1;
			// Uses a culture-sensitive string comparison; a column index beyond either item's
			// subitems throws.
			returnVal = System.String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
			return returnVal;
		}
	}
}
