/*
 * Compares field entries by ascending defaultIndex, so sorting with it restores the default field
 * order.
 */
#region Using directives

using System.Collections.Generic;

#endregion

namespace TorraBex.Revit.Extentions.Common.Controls
{
    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass item1, ListViewFieldsOrderListClass item2)
        {
            return item1.defaultIndex.CompareTo(item2.defaultIndex);
        }
    }
}
