using System.Collections.Generic;

namespace BriveTor
{
    /// <summary>
    /// Хранилище справочников приложения. Ключ - любой объект: тип элементов, имя и т.п.
    /// </summary>
    public sealed class DictionaryStore
    {
        private static readonly DictionaryStore _instance = new DictionaryStore();

        private readonly Dictionary<object, DictionaryInfo> dictionaries = new Dictionary<object, DictionaryInfo>();

        private DictionaryStore()
        {
        }

        public static DictionaryStore Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Справочник по ключу или null, если такой не зарегистрирован
        /// </summary>
        public DictionaryInfo this[object key]
        {
            get
            {
                DictionaryInfo info;
                lock (dictionaries)
                    return dictionaries.TryGetValue(key, out info) ? info : null;
            }
            set
            {
                lock (dictionaries)
                    dictionaries[key] = value;
            }
        }
    }
}
