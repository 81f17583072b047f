/*
 * Models one entry of a recent-files list as a bindable object: each setter stores its value and
 * raises PropertyChanged with that property's name. Three shared placeholder items, built lazily,
 * stand for a hidden entry, a separator and an entry for opening another file, and IsFile tells
 * them apart from real entries by reference. Key gives the upper-cased full path.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace BriveTor.UI.Controls
{
    public class RecentFileItem : INotifyPropertyChanged
    {
        #region Поля

        private string            _fileName;
        private string            _displayName;
        private string            _toolTip;
        private DateTime          _lastOpened;

        #endregion Поля

        #region Свойства

        public virtual string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                OnPropertyChanged("FileName");
            }
        }

        public virtual string DisplayName
        {
            // Falls back to the file name when no display name was set; for Hidden both are null,
            // so ToString returns null.
            get { return (_displayName ?? _fileName); }
            set
            {
                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

        public virtual string ToolTip
        {
            get { return _toolTip; }
            set
            {
                _toolTip = value;
                OnPropertyChanged("ToolTip");
            }
        }

        public virtual DateTime LastWriteTime
        {
            get { return _lastOpened; }
            set
            {
                _lastOpened = value;
                OnPropertyChanged("LastWriteTime");
            }
        }

        public bool IsFile
        {
            // Reference comparison only: a separately constructed item with a null file name still
            // counts as a file.
            get { return (this != Hidden && this != Separator && this != OpenExistingFile); }
        }

        public string Key
        {
            get
            {
                // A null name gives the text NULL; otherwise a relative name resolves against the
                // current directory, and an invalid path makes GetFullPath throw, which the catch
                // turns into an empty string.
                if (_fileName == null)
                    return "NULL";

                try
                {
                    return (System.IO.Path.GetFullPath(_fileName).ToUpperInvariant());
                }
                catch { return ""; }
            }
        }

        #endregion Свойства

        #region Конструкторы

        public RecentFileItem() { }
        public RecentFileItem(string filename) { _fileName = filename; }
        public RecentFileItem(string filename, string displayName) { _fileName = filename; _displayName = displayName; }

        #endregion Конструкторы

        #region Прочее

        public override string ToString() { return DisplayName; }

        #endregion Прочее

        // Реализация

        #region Реализация INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps a handler removed between the null check and the
            // call from causing a null dereference.
            var handler = PropertyChanged;
            if ( handler != null ) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Реализация INotifyPropertyChanged

        #region Специальные значения неимущих файлов

        static RecentFileItem _hidden;
        static RecentFileItem _separator;
        static RecentFileItem _openExistingFile;

        public static RecentFileItem Hidden
        {
            // Built on first access and then returned every time, which keeps the reference checks
            // in IsFile working.
            get { return (_hidden ?? (_hidden = new RecentFileItem())); }
        }

        public static RecentFileItem Separator
        {
            get { return (_separator ?? (_separator = new RecentFileItem(null, "-"))); }
        }

        public static RecentFileItem OpenExistingFile
        {
            get
            {
                return (
                    _openExistingFile ??
                    (_openExistingFile = new RecentFileItem(null, "Другой файл…"))
                );
            }
        }

        #endregion Специальные значения неимущих файлов
    }
}
