/*
 * Gives the IDictionary interface over a non-generic Hashtable: keys and values are stored as
 * objects and cast back to TKey and TValue when read, and the key, value and entry collections
 * handed out are copies taken at the time of the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ServiceCore
{
    /// <summary>
    /// Typed hashtable
    /// </summary>
    /// <typeparam name="TKey">Key type</typeparam>
    /// <typeparam name="TValue">Value type</typeparam>
    public class SmartHashtable<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private Hashtable hash;
        public SmartHashtable()
        {
            hash = new Hashtable();
        }
        public SmartHashtable(int capacity)
        {
            hash = new Hashtable(capacity);
        }
        public SmartHashtable(IEqualityComparer<TKey> comparer)
        {
            // The generic comparer is passed on only if it also implements the non-generic
            // IEqualityComparer, as StringComparer does; otherwise the table falls back to default
            // key equality.
            hash = new Hashtable(comparer as IEqualityComparer);
        }
        public SmartHashtable(Dictionary<TKey, TValue> dic)
        {
            // Entries are copied, but the dictionary's comparer is not.
            hash = new Hashtable(dic);
        }

        #region IDictionary
        public void Add(TKey key, TValue value)
        {
            // Throws on a duplicate key; the indexer setter overwrites instead.
            hash.Add(key, value);
        }

        public bool ContainsKey(TKey key)
        {
            return hash.ContainsKey(key);
        }

        public ICollection<TKey> Keys
        {
            get { return hash.Keys.Cast<TKey>().ToList(); }
        }

        public bool Remove(TKey key)
        {
            // Checked first because Hashtable.Remove gives no result and ignores a missing key.
            bool b=hash.ContainsKey(key);
            hash.Remove(key);
            return b;
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            if (hash.ContainsKey(key))
            {
                value = (TValue)hash[key];
                return true;
            }
            else
            {
                value = default(TValue);
                return false;
            }
        }

        public ICollection<TValue> Values
        {
            get { return hash.Values.Cast<TValue>().ToList(); }
        }

        public TValue this[TKey key]
        {
            get
            {
                // A missing key reads as null, so for reference types it yields null rather than
                // throwing; FileLogger.GetLogger relies on this to find files that have no cached
                // logger yet.
                return (TValue)hash[key];
            }
            set
            {
                hash[key] = value;
            }
        }
        #endregion
        #region ICollection
        public void Add(KeyValuePair<TKey, TValue> item)
        {
            hash.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            hash.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            TValue value;
            return TryGetValue(item.Key, out value)
                && EqualityComparer<TValue>.Default.Equals(value, item.Value);
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            // Fills from arrayIndex onward in table order, with no bounds or size check.
            foreach (DictionaryEntry entry in hash)
                array[arrayIndex++] = new KeyValuePair<TKey, TValue>((TKey)entry.Key, (TValue)entry.Value);
        }

        public int Count
        {
            get { return hash.Count; }
        }

        public bool IsReadOnly
        {
            get { return hash.IsReadOnly; }
        }

        public bool Remove(KeyValuePair<TKey, TValue> item)
        {
            return Remove(item.Key);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Enumerates a Dictionary copy, so changes made during the loop are not seen.
            return hash
                .Cast<DictionaryEntry>()
                .ToDictionary(e => (TKey)e.Key, e => (TValue)e.Value)
                .GetEnumerator();
        }

        #endregion

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Yields DictionaryEntry items, not KeyValuePair.
            return hash.GetEnumerator();
        }
    }
}
