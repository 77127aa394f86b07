/*
 * Orders ListView rows for a storage view: rows with image index 4 always come after all others.
 * Within a group, the column chosen by SortColumn is compared case-insensitively, ascending or
 * descending per Order, and size cells are turned into byte counts first. The static FirstTime
 * flag picks what can be ordered: when false, only pairs of non-image-4 rows on columns 0, 1 and
 * 2; when true, image-4 pairs on columns 0, 1 and 3, and any pair on column 2.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace com.zenrivex.epackage.outlookplugin.businesslayer
{
   
    public class StorageListviewColSorting : IComparer
    {
        /// <summary>
        /// Set through SortColumn and Order. They start at column 0 with SortOrder.None, so every
        /// compared pair is equal until Order is set.
        /// </summary>
        int ColumnToSort;
        SortOrder OrderOfSort;
        CaseInsensitiveComparer ObjectCompare;
        /// <summary>
        /// Static, so one value is shared by every instance of this comparer.
        /// </summary>
        public static bool FirstTime=false;
        /// <summary>
        /// Keep the last parsed sizes between Compare calls; SizeInBytes returns them unchanged
        /// when a cell matches no unit.
        /// </summary>
        double Str1, Str2;
        public StorageListviewColSorting()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// "bytes" has five letters and the other units two, hence the different lengths cut off.
        /// An empty cell counts as zero bytes; a value matching no unit keeps the previous value.
        /// </summary>
        private static double SizeInBytes(string text, double previous)
        {
            if (text.EndsWith("bytes"))
                previous = Convert.ToDouble(text.Substring(0, text.Length - 5));
            if (text.EndsWith("KB"))
                previous = Convert.ToDouble(text.Substring(0, text.Length - 2)) * 1024;
            if (text.EndsWith("MB"))
                previous = Convert.ToDouble(text.Substring(0, text.Length - 2)) * 1024 * 1024;
            if (text.EndsWith("GB"))
                previous = Convert.ToDouble(text.Substring(0, text.Length - 2)) * 1024 * 1024 * 1024;
            if (text == "")
                previous = 0;
            return previous;
        }

        /// <summary>
        /// Both arguments are cast to ListViewItem, so any other type throws InvalidCastException.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listItem;
            ListViewItem listItem1;
            listItem = (ListViewItem)x;
            listItem1 = (ListViewItem)y;
            // A folder comes before a file (image 4) in either order, so the rules stay consistent.
            if ((listItem.ImageIndex == 4) != (listItem1.ImageIndex == 4))
                return listItem.ImageIndex == 4 ? 1 : -1;
            // The three blocks below test the same image condition and differ only in the column.
            // A column other than 0, 1 or 2 falls through to return 0.
            if (!FirstTime)
            {
                // When FirstTime is false, files (image 4) are never ordered against each other.
                if (listItem.ImageIndex != 4 & listItem1.ImageIndex != 4)
                {
                    // Here Str1 and Str2 are parsed from the size column of both items.
                    if (ColumnToSort == 1)
                    {
                        Str1 = SizeInBytes(listItem.SubItems[ColumnToSort].Text, Str1);
                        Str2 = SizeInBytes(listItem1.SubItems[ColumnToSort].Text, Str2);
                        // The doubles are compared, so 2048 ranks above 900, although as text "2
                        // KB" would sort before "900 bytes".
                        compareResult = ObjectCompare.Compare(Str1, Str2);
                        if (OrderOfSort == SortOrder.Ascending)
                            return compareResult;
                        else if (OrderOfSort == SortOrder.Descending)
                            return (-compareResult);
                        else
                            return 0;
                    }
                }

                if (listItem.ImageIndex != 4 & listItem1.ImageIndex != 4)
                {
                    if (ColumnToSort == 2)
                    {
                        compareResult = ObjectCompare.Compare(listItem.SubItems[ColumnToSort].Text, listItem1.SubItems[ColumnToSort].Text);
                        if (OrderOfSort == SortOrder.Ascending)
                            return compareResult;
                        else if (OrderOfSort == SortOrder.Descending)
                            return (-compareResult);
                        else
                            return 0;
                    }
                }
                if (listItem.ImageIndex != 4 & listItem1.ImageIndex != 4)
                {
                    if (ColumnToSort == 0)
                    {
                        // SubItems[0] holds the item's own Text, so column 0 compares the row
                        // captions.
                        compareResult = ObjectCompare.Compare(listItem.SubItems[ColumnToSort].Text, listItem1.SubItems[ColumnToSort].Text);
                        if (OrderOfSort == SortOrder.Ascending)
                            return compareResult;
                        else if (OrderOfSort == SortOrder.Descending)
                            return (-compareResult);
                        else
                            return 0;
                    }
                }

            }
            else
            {
                // Both items are checked for image 4.
                if (FirstTime && listItem.ImageIndex == 4 && listItem1.ImageIndex == 4)
                {

                    if (ColumnToSort == 0)
                    {
                        // listItem.Text is the same value as SubItems[0], so column 0 behaves as
                        // in the non-FirstTime branch.
                        compareResult = ObjectCompare.Compare(listItem.Text, listItem1.Text);
                        if (OrderOfSort == SortOrder.Ascending)
                            return compareResult;
                        else if (OrderOfSort == SortOrder.Descending)
                            return (-compareResult);
                        else
                            return 0;
                    }
                    if (ColumnToSort == 1)

                    {
                        Str1 = SizeInBytes(listItem.SubItems[ColumnToSort].Text, Str1);
                        Str2 = SizeInBytes(listItem1.SubItems[ColumnToSort].Text, Str2);
                        compareResult = ObjectCompare.Compare(Str1, Str2);
                        if (OrderOfSort == SortOrder.Ascending)
                            return compareResult;
                        else if (OrderOfSort == SortOrder.Descending)
                            return (-compareResult);
                        else
                            return 0;
                    }
                    if (ColumnToSort == 3)
                    {

                        // Only the second item's sub-item count is checked; when it has three or
                        // fewer, the pair counts as equal.
                        if (listItem1.SubItems.Count > 3)
                        {
                            compareResult = ObjectCompare.Compare(listItem.SubItems[ColumnToSort].Text, listItem1.SubItems[ColumnToSort].Text);
                            if (OrderOfSort == SortOrder.Ascending)
                                return compareResult;
                            else if (OrderOfSort == SortOrder.Descending)
                                return (-compareResult);
                            else
                                return 0;
                        }

                    }

                }
                // With FirstTime true, any remaining pair reaches this, including image-4 pairs on
                // column 2.
                if (ColumnToSort == 2)
                {
                    compareResult = ObjectCompare.Compare(listItem.SubItems[ColumnToSort].Text, listItem1.SubItems[ColumnToSort].Text);
                    if (OrderOfSort == SortOrder.Ascending)
                        return compareResult;
                    else if (OrderOfSort == SortOrder.Descending)
                        return (-compareResult);
                    else
                        return 0;
                }

            }
            // Any column and image combination not handled above counts as equal.
            return 0;
        }

        /// <summary>
        /// Set SortColumn and Order before calling Sort; neither setter sorts by itself.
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
        /// Ascending returns the compare result, Descending negates it, and None makes every
        /// handled pair equal.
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

    }
}
