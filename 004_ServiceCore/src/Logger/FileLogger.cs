using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ServiceCore.Logger
{
    /// <summary>
    /// One logger per file path for the whole process. Instances are meant to come from GetLogger,
    /// which sets FileName and opens the writer before registering the logger.
    /// </summary>
    public class FileLogger : BaseLogger, IDisposable
    {
        #region Static
        private static SmartHashtable<string, FileLogger> _loggers;
        private static object hashLocker;
        static FileLogger()
        {
            hashLocker = new object();
            // Keys compare case-insensitively, so "App.log" and "app.log" share one logger.
            _loggers = new SmartHashtable<string, FileLogger>(StringComparer.InvariantCultureIgnoreCase);
        }
        /// <summary>
        /// Возвращает файловый логгер для указанного файла
        /// </summary>
        /// <param name="filename">Файл для записи. Если файл не существует, он будет создан.
        /// Если же нет, то записи будут добавляться в конец.</param>
        /// <returns>Файловый логгер или null, если имя файла пустое.</returns>
        public static FileLogger GetLogger(string filename)
        {
            return GetLogger(filename, typeof(FileLogger));
        }
        /// <summary>
        /// Возвращает файловый логгер указанного типа для указанного файла
        /// </summary>
        /// <param name="filename">Файл для записи. Если файл не существует, он будет создан.
        /// Если же нет, то записи будут добавляться в конец.</param>
        /// <returns>Файловый логгер или null, если имя файла пустое.</returns>
        public static FileLogger GetLogger<T>(string filename) where T : FileLogger, new()
        {
            return GetLogger(filename, typeof(T));
        }
        /// <summary>
        /// Возвращает файловый логгер указанного типа для указанного файла
        /// </summary>
        /// <param name="filename">Файл для записи. Если файл не существует, он будет создан.
        /// Если же нет, то записи будут добавляться в конец.</param>
        /// <param name="loggerType">Тип логгера для создания в случае добавления записи в новый файл</param>
        /// <returns>Файловый логгер или null, если имя файла пустое.</returns>
        public static FileLogger GetLogger(string filename, Type loggerType)
        {
            if (loggerType == null)
                throw new ArgumentNullException("loggerType");
            // The type checks run before the blank-name check, so a bad type throws even when
            // filename is blank.
            if (!typeof(FileLogger).IsAssignableFrom(loggerType))
                throw new ArgumentException(
                    string.Format("{0} is not the FileLogger class",
                        loggerType.FullName),
                    "loggerType");
            if (loggerType.IsAbstract)
                throw new ArgumentException(
                    string.Format("{0} is abstract class",
                        loggerType.FullName),
                    "loggerType");
            if (string.IsNullOrWhiteSpace(filename))
                return null;
            // Trimming makes " a.log" and "a.log" map to the same entry.
            filename = filename.Trim();
            lock (hashLocker)
            {
                // The indexer returns null for a missing key instead of throwing.
                FileLogger logger = _loggers[filename];
                if (logger == null)
                {
                    // Activator.CreateInstance throws if loggerType has no public parameterless
                    // constructor.
                    logger = Activator.CreateInstance(loggerType) as FileLogger;
                    logger.FileName = filename;
                    // The logger is opened before it is added. If Open throws, nothing is
                    // registered and the next call tries again.
                    logger.Open();
                    _loggers.Add(filename, logger);
                    return logger;
                }
                else
                {
                    return logger;
                }
            }
        }
        #endregion

        //Имя файла для записи
        private string filename;
        /// <summary>
        /// Имя файла для записи
        /// </summary>
        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }
        //Кодировка записи(по умолчанию Encoding.Default)
        private Encoding encoding;
        /// <summary>
        /// Кодировка записи
        /// </summary>
        public Encoding Encoding
        {
            get { return encoding; }
            set
            {
                // Before the first Open the encoding is only stored. Afterwards the writer is
                // reopened in append mode with the new encoding.
                if (encoding != value)
                {
                    encoding = value;
                    if (writer != null)
                        Open();
                }
            }
        }

        public FileLogger()
        {
            disposed = false;
            locker = new object();
        }
        ~FileLogger()
        {
            Dispose(false);
        }
        #region Logger

        protected override void WriteLog(string message)
        {
            // Open and Close take the same lock, so a line never goes to a writer that is being
            // replaced.
            lock (locker)
                writer.WriteLine(message);
        }

        #endregion

        #region Обертка над StreamWriter
        //Был ли родительский Dispose уже вызван?
        private bool disposed;
        //Поток записи
        protected StreamWriter writer;
        //Лок для записи лога
        private object locker;

        
        /// <summary>
        /// Создает поток записи указанного файла
        /// </summary>
        protected virtual void Open()
        {
            lock (locker)
            {
                // Any previous writer is closed first, so the file is never held open twice by
                // this logger.
                if (writer != null)
                    Close();
                if (!File.Exists(filename))
                {
                    string folder = Path.GetDirectoryName(filename);
                    // A plain file name has no folder part: the file goes to the current folder.
                    if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    {
                        try
                        {
                            Directory.CreateDirectory(folder);
                        }
                        catch (Exception ex)
                        {
                            // Callers see DirectoryNotFoundException, with the original error as
                            // the inner exception.
                            throw new DirectoryNotFoundException(folder, ex);
                        }
                    }
                }
                // Append mode keeps existing content. A null encoding falls back to
                // Encoding.Default.
                writer = new StreamWriter(filename, true, encoding ?? Encoding.Default);
                // Each line reaches the file as soon as it is written.
                writer.AutoFlush = true;
            }
        }
        /// <summary>
        /// Уничтожает поток записи
        /// </summary>
        protected virtual void Close()
        {
            lock (locker)
            {
                if (writer != null)
                {
                    try
                    {
                        writer.Close();
                        writer.Dispose();
                    }
                    catch { }
                    // Close errors are swallowed, so the writer is always cleared.
                    writer = null;
                }
            }
        }
        /// <summary>
        ///  Выполняет определяемые приложением задачи, связанные с удалением, высвобождением или сбросом неуправляемых ресурсов.
        /// </summary>
        /// <param name="disposing">Для реализации IDisposable</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The writer is closed only when disposing. From the finalizer, only the registry
                // entry is removed.
                if (disposing)
                {
                    Close();
                }

                // The entry is removed only if it is this instance, so disposing an older logger
                // keeps a newer one for the same path. Later GetLogger calls then create a new
                // logger.
                lock (hashLocker)
                    if (_loggers[filename] == this)
                        _loggers.Remove(filename);
                disposed = true;
            }
        }
        /// <summary>
        /// Выполняет определяемые приложением задачи, связанные с удалением, высвобождением или сбросом неуправляемых ресурсов.
        /// </summary>
        public virtual void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Очищает буферы для текущего сохранителя и заставляет все буферизованные данные сохраняться в резервном хранилище.
        /// </summary>
        public virtual void Flush()
        {
            lock (locker)
                writer.Flush();
        }

        #endregion
    }
}
