using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Calculator
{
    /** 
     <summary>
     
     ClassItemCompare
    
     - Sorter of a ListView by a chosen column, numbers as numbers, else text
     
    </summary>
    */
    public class ClassItemCompare : IComparer
    {
        /** Column to compare */
        public int SortColumn { get; set; }

        /** Ascending or descending */
        public SortOrder Order { get; set; } = SortOrder.Ascending;

        /** 
         <summary>
         Compare two list view items
         </summary>
         */
        public int Compare(object tItemX, object tItemY)
        {
            string sX = GetColumnText((ListViewItem)tItemX);
            string sY = GetColumnText((ListViewItem)tItemY);
            double dX, dY;
            int iResult;

            // Either decimal separator is taken for a number
            if (double.TryParse(sX.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out dX) &&
                double.TryParse(sY.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out dY))
                iResult = dX.CompareTo(dY);
            else
                iResult = String.Compare(sX, sY, StringComparison.CurrentCultureIgnoreCase);

            return (Order == SortOrder.Descending) ? -iResult : iResult;
        }

        /** 
         <summary>
         Text of the sort column, "" where the item has none
         </summary>
         */
        private string GetColumnText(ListViewItem tItem)
        {
            // A missing column gives "", which never parses and so sorts as text.
            return (SortColumn < tItem.SubItems.Count) ? tItem.SubItems[SortColumn].Text : "";
        }
    }
}
