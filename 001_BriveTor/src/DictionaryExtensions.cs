using System.Collections.Generic;
using System.Linq;

namespace BriveTor
{
    /// <summary>
    /// Расширения для элементов справочников
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Полное название: названия родителей, начиная с корня, и самого элемента через " / ".
        /// Родители ищутся в справочнике, зарегистрированном в DictionaryStore под типом элемента.
        /// </summary>
        public static string GetFullName(this IDictionary item)
        {
            if (item == null)
                return null;

            var names = new List<string> { item.Name };
            var info = DictionaryStore.Instance[item.GetType()];
            var current = item as IHierarchicalDictionary;
            if (info != null && info.Data != null && current != null)
            {
                var items = info.Data.OfType<IDictionary>().ToList();
                var visited = new HashSet<long> { item.ItemID };
                // The visited set stops at a parent chain that loops back on itself.
                while (current != null && current.ParentID.HasValue && visited.Add(current.ParentID.Value))
                {
                    var parentID = current.ParentID.Value;
                    var parent = items.FirstOrDefault(e => e.ItemID == parentID);
                    if (parent == null)
                        break;
                    names.Insert(0, parent.Name);
                    current = parent as IHierarchicalDictionary;
                }
            }
            return string.Join(" / ", names);
        }
    }
}
