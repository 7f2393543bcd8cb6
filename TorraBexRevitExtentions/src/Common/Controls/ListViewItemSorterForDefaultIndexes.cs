#region Using directives

using System.Collections.Generic;

#endregion

namespace TorraBex.Revit.Extentions.Common.Controls
{
    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            // Ascending by defaultIndex alone, restoring original order; currentIndex and check
            // play no part.
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }
    }
}
