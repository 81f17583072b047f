/*
 * Keeps user accounts and per-user XML data inside one password-protected zip archive at FileName.
 * LoadAccounts must run first: it creates the Accounts list that the indexer, GetOrCreate and
 * SaveAccounts rely on, and it fills that list from every user.xml entry. Each account's files sit
 * under a folder named by its login, such as 'login/Settings.xml'. Every public operation opens
 * its own ZipFile, and its changes reach disk only when that operation calls Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using ServiceCore.Helpers;
using ServiceCore.Extensions;
using Ionic.Zip;

namespace BriveTor.Accounts
{
    /// <summary>
    /// Менеджер пользователей
    /// </summary>
    public class AccountManager
    {
        private const string PASSWORD = "ZIP_PASSWORD_PLACEHOLDER";
        private const string USER_FILE = "user.xml";

        /// <summary>
        /// One serializer for Account, reused for reading and writing user.xml entries.
        /// </summary>
        private XmlSerializer accSerializer;

        /// <summary>
        /// Имя файла учетных записей
        /// </summary>
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// Список учетных записей
        /// </summary>
        public List<Account> Accounts
        {
            get;
            private set;
        }

        /// <summary>
        /// Case-insensitive login lookup that returns the first match or null. Accounts is null
        /// until LoadAccounts runs, so an earlier call throws.
        /// </summary>
        public Account this[string login]
        {
            get
            {
                return Accounts.Where(e => string.Equals(e.Login, login, StringComparison.InvariantCultureIgnoreCase))
                               .FirstOrDefault();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AccountManager()
        {
            accSerializer = new XmlSerializer(typeof(Account));
        }

        /// <summary>
        /// Builds the entry path inside the archive. With an account the login becomes a folder, so
        /// login 'user' and 'user.xml' give 'user/user.xml'; without one the name stays at the
        /// root.
        /// </summary>
        private string GetEntryFileName(string filename, Account acc = null)
        {
            if (acc != null)
                return string.Format(@"{0}/{1}", acc.Login, filename);

            return filename;
        }

        private ZipFile OpenZip()
        {
            return new ZipFile(FileName, Encoding.UTF8) { Password = PASSWORD };
        }

        /// <summary>
        /// Finds the account's user.xml entry by exact, case-sensitive name. A missing entry is
        /// added, and with update set an existing one is replaced. In both cases the serializer
        /// runs through a write delegate only when the archive is saved, so it writes the account's
        /// state at Save time.
        /// </summary>
        private ZipEntry GetAccountEntry(ZipFile zip, Account acc, bool update = false)
        {
            ZipEntry entry;

            string entryFileName = GetEntryFileName(USER_FILE, acc);
            entry = zip.Entries
                .Where(e => string.Equals(e.FileName, entryFileName))
                .FirstOrDefault();

            if (entry == null)
            {
                entry = zip.AddEntry(entryFileName, (entryName, stream) => { accSerializer.Serialize(stream, acc); });
            }
            else if (update)
            {
                zip
                .UpdateEntry(entry.FileName, (entryName, stream) => { accSerializer.Serialize(stream, acc); });
            }

            return entry;
        }

        private ZipEntry FindEntry(ZipFile zip, string entryFileName)
        {
            return zip.Entries.Where(e => string.Equals(e.FileName, entryFileName, StringComparison.InvariantCultureIgnoreCase))
                            .FirstOrDefault();
        }

        /// <summary>
        /// Загрузка учетных записей
        /// </summary>
        public void LoadAccounts()
        {
            // The list is reset before the existence check, so a missing file leaves Accounts
            // empty rather than null when the exception is thrown.
            Accounts = new List<Account>();

            if (!File.Exists(FileName))
                throw new FileNotFoundException("Файл со списком аккаунтов не найден", FileName);

            using (ZipFile zip = OpenZip())
            {
                // Any entry ending in user.xml, in any folder and in any case, is read as an
                // account.
                foreach (ZipEntry entry in
                            zip.Entries.Where(e => e.FileName.EndsWith(USER_FILE, StringComparison.InvariantCultureIgnoreCase)))
                {
                    using (Stream dataStream = entry.OpenReader())
                    {
                        Account account = accSerializer.Deserialize(dataStream) as Account;
                        Accounts.Add(account);
                    }
                }
            }
        }

        /// <summary>
        /// Сохранение учетных записей
        /// </summary>
        public void SaveAccounts()
        {
            using (ZipFile zip = OpenZip())
            {
                // Entries are only added or replaced here; nothing is removed from the archive.
                foreach (Account account in Accounts)
                {
                    GetAccountEntry(zip, account, true);
                }

                zip.Save();
            }
        }

        /// <summary>
        /// Создание или возврат учетной записи по логину
        /// </summary>
        /// <param name="login">Логин</param>
        /// <returns></returns>
        public Account GetOrCreate(string login)
        {
            Account acc = this[login];
            if (acc == null)
            {
                // A new account gets its login as its password, which the Account constructor
                // encodes. It exists only in memory until SaveAccounts runs.
                acc = new Account(login, login);
                Accounts.Add(acc);
            }

            return acc;
        }

        public Account CreateDefaultAccount()
        {
            return GetOrCreate("user");
        }

        public T LoadUserData<T>(Account acc, string filename = null)
            where T : class
        {
            // Without a file name the type name is used, so T = Settings with login 'user' reads
            // 'user/Settings.xml'.
            if (filename == null)
                filename = string.Format("{0}.xml", typeof(T).Name);

            string entryFileName = GetEntryFileName(filename, acc);

            using (ZipFile zip = OpenZip())
            {
                ZipEntry entry = FindEntry(zip, entryFileName);
                // A missing entry gives null rather than an exception.
                if (entry == null)
                    return null;

                using (Stream stream = entry.OpenReader())
                {
                    return XmlSerializerHelper.Deserialize<T>(stream);
                }
            }
        }

        public void SaveUserData<T>(Account acc, T data, string filename = null)
            where T : class
        {
            if (filename == null)
                filename = string.Format("{0}.xml", typeof(T).Name);

            string entryFileName = GetEntryFileName(filename, acc);

            using (ZipFile zip = OpenZip())
            {
                ZipEntry entry = FindEntry(zip, entryFileName);
                // Any existing entry is removed first so that AddEntry adds a fresh one under the
                // same name. The data is serialized by the delegate during Save.
                if (entry != null)
                    zip.RemoveEntry(entry);

                zip.AddEntry(entryFileName, (entryName, stream) => { XmlSerializerHelper.Serialize(stream, data); });
                zip.Save();
            }
        }

        public T LoadUserSettings<T>(Account acc)
            where T : class
        {
            // Shortcut for LoadUserData with the type-named default file.
            return LoadUserData<T>(acc);
        }

        public void SaveUserSettings<T>(Account acc, T settings)
            where T : class
        {
            SaveUserData(acc, settings);
        }
    }
}
