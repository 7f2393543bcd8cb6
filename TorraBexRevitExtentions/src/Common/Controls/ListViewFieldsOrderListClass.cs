/*
 * Pairs a ListViewItem with its current position, its default position and a flag, so the rows can
 * be reordered and later sorted back by defaultIndex.
 */
#region Using directives

using System.Windows.Forms;

#endregion

namespace TorraBex.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsOrderListClass
    {
        public ListViewItem clone;
        public int currentIndex;
        public int defaultIndex;
        public bool check;

        public ListViewFieldsOrderListClass(ListViewItem clone, int currentIndex, int defaultIndex, bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }
}
