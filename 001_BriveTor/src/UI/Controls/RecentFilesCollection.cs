/*
 * Holds the items of the recent-files drop-down in a fixed layout: file entries newest first, then
 * a Separator, then the OpenExistingFile entry, with the Hidden entry last. AddRecentFile keeps
 * that layout while it moves a file to the front and trims the list to Capacity. IsChanged tells
 * the owner that the list needs saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace BriveTor.UI.Controls
{
    #region RecentFilesCollection

    public class RecentFilesCollection : ObservableCollection<RecentFileItem>
    {
        private const int DEFAULT_CAPACITY = 10;

        private bool _isChanged;
        private int _capacity;

        public bool IsChanged
        {
            get { return _isChanged; }
            set
            {
                _isChanged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsChanged"));
            }
        }

        public int Capacity
        {
            get { return _capacity; }
            set
            {
                _capacity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Capacity"));
            }
        }

        public RecentFilesCollection() : this(null)
        {
        }

        public RecentFilesCollection(IEnumerable<RecentFileItem> collection)
            : base()
        {
            // Capacity limits only the initial copy and later additions; changing it afterwards
            // does not trim the list.
            _capacity = DEFAULT_CAPACITY;

            if (collection != null)
            {
                int index = 0;
                foreach (RecentFileItem item in collection)
                {
                    if (index == _capacity)
                        break;

                    Add(item);
                    index++;
                }

                // The Separator is added only when at least one file was copied.
                if (index != 0)
                    Add(RecentFileItem.Separator);
            }

            Add(RecentFileItem.OpenExistingFile);
            Add(RecentFileItem.Hidden);
        }

        public IEnumerable<RecentFileItem> GetRecentFiles()
        {
            return this.Where(e => e.IsFile);
        }

        public void AddRecentFile(string filename, RecentFileItem item)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");
            if (item == null)
                throw new ArgumentNullException("recentFileItem");

            if (item.LastWriteTime == DateTime.MinValue)
            {
                try
                {
                    // An unknown time is read from disk. Any failure, such as a missing file,
                    // falls back to the current time.
                    item.LastWriteTime = System.IO.File.GetLastWriteTime(filename);
                }
                catch
                {
                    item.LastWriteTime = DateTime.Now;
                }
            }

            item.FileName = filename;

            string key = item.Key;

            // Поиск такого же
            RecentFileItem same = this.Where(e => e.Key == key).FirstOrDefault();

            // Не найден
            if (same == null)
            {
                Insert(0, item);
                // Первый файл в списке отделяется от "Другой файл…"
                if (!Contains(RecentFileItem.Separator))
                    Insert(1, RecentFileItem.Separator);

                // Удаляем последний, если список переполнен
                for (int i = Count, j = _capacity; j < i; i--)
                {
                    // Only file entries beyond Capacity are removed, and the first entry that is
                    // not a file stops the loop. With Capacity 10 and ten files, adding an
                    // eleventh pushes the old tenth file to index 10, and it is removed. Index 10
                    // then holds the Separator, so the loop ends.
                    if (!this[j].IsFile)
                        break;
                    RemoveAt(j);
                }
            }
            // Найден дубликат
            else
            {
                // A matching Key means the same file. The old entry is dropped and the new item
                // goes to the front, so the count does not change.
                Remove(same);
                Insert(0, item);
            }

            IsChanged = true;
        }

        public void RemoveRecentFile(RecentFileItem item)
        {
            Remove(item);
            IsChanged = true;
        }
    }

    #endregion
}
