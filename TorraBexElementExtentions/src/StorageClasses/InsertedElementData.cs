/*
 * Keeps a list of pairs, each linking an inserted Revit element to a related element. Pairs can be
 * added, and the first pair whose inserted element matches by UniqueId can be removed. Items is
 * public and may be null, so adding recreates the list and deleting skips a null list.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorraBex.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        public List<InsertedElementDataItem> Items;

        public InsertedElementData()
        {
            Items = new List<InsertedElementDataItem>();
        }

        /// <summary>
        /// 要素を登録
        /// </summary>
        public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement)
        {
            InsertedElementDataItem item = new InsertedElementDataItem();
            item.RelatedElement = RelatedElement;
            item.InsertedElement = InsertedElement;
            // Goes through the other overload, so its null check on Items also applies here.
            AddItem(item);

            return item;
        }

        /// <summary>
        /// 要素を登録
        /// </summary>
        public void AddItem(InsertedElementDataItem item)
        {
            if (Items == null)
            {
                Items = new List<InsertedElementDataItem>();
            }
            Items.Add(item);
        }

        /// <summary>
        /// 要素を削除
        /// </summary>
        public void Delete(Element Inserted)
        {
            if (Items != null)
            {
                foreach (InsertedElementDataItem item in Items)
                {
                    // Matches by UniqueId rather than by reference, so a different Element object
                    // for the same model element still matches.
                    if (item.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove(item);
                        // Returning right after Remove ends the loop before it reads the changed
                        // list, and leaves any later duplicates in place.
                        return;
                    }
                }
            }
        }
    }
}
