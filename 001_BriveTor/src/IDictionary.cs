using System.Collections.Generic;

namespace BriveTor
{
    /// <summary>
    /// Интерфейс для сохраняемого объекта
    /// </summary>
    public interface IDictionary
    {
        /// <summary>
        /// Ид
        /// </summary>
        long ItemID { get; }
        /// <summary>
        /// Строка ду
        /// </summary>
        string StringID { get; }
        /// <summary>
        /// Алиас
        /// </summary>
        string Name { get; }
    }
    /// <summary>
    /// Интерфейс для сохраняемого иерархического объекта
    /// </summary>
    public interface IHierarchicalDictionary : IDictionary
    {
        /// <summary>
        /// Ид родителя
        /// </summary>
        long? ParentID { get; }
    }
}
