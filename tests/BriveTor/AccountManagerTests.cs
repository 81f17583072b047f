/*
 * Checks that AccountManager keeps accounts and per-account user files as encrypted entries of one
 * zip archive, and that its password hashes verify. The first test covers account creation,
 * case-insensitive lookup, repeated saving and reopening; the second covers named user data and
 * per-type settings, which live in the same archive yet are not read back as accounts.
 */
using System.IO;
using System.Linq;
using BriveTor.Accounts;
using Ionic.Zip;
using Xunit;

namespace MedStaff.Tests.BriveTor
{
    /// <summary>
    /// Payload for the user data and settings round trips; a plain class with public properties.
    /// </summary>
    public class UserSettings
    {
        public string Theme { get; set; }
        public int PageSize { get; set; }
    }

    /// <summary>
    /// A second settings type, to show that settings of different types are kept apart.
    /// </summary>
    public class WindowSettings
    {
        public int Width { get; set; }
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own empty temporary
    /// folder, which Dispose deletes with everything in it.
    /// </summary>
    public class AccountManagerTests : System.IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public AccountManagerTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AccountsAreCreatedSavedAndFoundAgainInAnEncryptedZip()
        {
            var manager = new AccountManager { FileName = Path.Combine(folder, "accounts.zip") };
            // A new manager has no file yet, so loading fails until the first save.
            Assert.Throws<FileNotFoundException>(() => manager.LoadAccounts());

            // The default account has login "user" and password "user", as the Verify checks below
            // show.
            Account user = manager.CreateDefaultAccount();
            Account doctor = manager.GetOrCreate("Doctor");
            // Lookup ignores case: asking for "DOCTOR" returns the very object made for "Doctor"
            // instead of adding a second account.
            Assert.Same(doctor, manager.GetOrCreate("DOCTOR"));
            manager.SaveAccounts();
            // Saving again updates the entries that are already there.
            manager.SaveAccounts();

            var reopened = new AccountManager { FileName = manager.FileName };
            reopened.LoadAccounts();
            // Login order in the archive is not fixed, so logins are sorted before comparing.
            Assert.Equal(new[] { "Doctor", "user" }, reopened.Accounts.Select(a => a.Login).OrderBy(l => l));
            Assert.True(PasswordEncoder.Verify("user", reopened["USER"].Password));
            Assert.False(PasswordEncoder.Verify("wrong", reopened["user"].Password));
            // The stored hash comes back unchanged, so reloading never re-encodes a password.
            Assert.Equal(user.Password, reopened["user"].Password);
            // Each hash has a salt of its own; hashes saved in the old unsalted form still verify.
            Assert.NotEqual(PasswordEncoder.Encode("user"), PasswordEncoder.Encode("user"));
            // A 32-hex-digit value with no salt is still accepted by Verify.
            Assert.True(PasswordEncoder.Verify("user", "EEE50D1DD402269903F122AF72DB40BB"));
            Assert.False(PasswordEncoder.Verify("wrong", "ee3ce0a760d849e5015e25ed3bad372b"));

            using (var zip = ZipFile.Read(manager.FileName))
            {
                // One entry per account and none besides, each of them encrypted.
                Assert.Equal(2, zip.Entries.Count);
                Assert.All(zip.Entries, e => Assert.True(e.UsesEncryption));
            }
        }

        [Fact]
        public void UserDataAndSettingsRoundTripPerAccount()
        {
            var manager = new AccountManager { FileName = Path.Combine(folder, "accounts.zip") };
            Assert.Throws<FileNotFoundException>(() => manager.LoadAccounts());
            Account user = manager.CreateDefaultAccount();
            Account other = manager.GetOrCreate("other");
            manager.SaveAccounts();

            // Before anything is saved for the user, both loads return null rather than throwing.
            Assert.Null(manager.LoadUserData<UserSettings>(user));
            Assert.Null(manager.LoadUserSettings<UserSettings>(user));

            manager.SaveUserData(user, new UserSettings { Theme = "Default", PageSize = 20 });
            // Saving again under the same default name replaces the earlier data, so PageSize
            // reads back as 50.
            manager.SaveUserData(user, new UserSettings { Theme = "Default", PageSize = 50 });
            // An explicit entry name keeps this data apart from the default one.
            manager.SaveUserData(user, new UserSettings { Theme = "Named" }, "named.xml");
            // Settings of each type have an entry of their own, the one its user data has.
            manager.SaveUserSettings(user, new WindowSettings { Width = 800 });

            Assert.Equal(50, manager.LoadUserData<UserSettings>(user).PageSize);
            Assert.Equal("Named", manager.LoadUserData<UserSettings>(user, "named.xml").Theme);
            Assert.Equal(50, manager.LoadUserSettings<UserSettings>(user).PageSize);
            Assert.Equal(800, manager.LoadUserSettings<WindowSettings>(user).Width);
            // User data belongs to one account only; another account sees nothing.
            Assert.Null(manager.LoadUserData<UserSettings>(other));

            // The user's own files do not count as accounts.
            var reopened = new AccountManager { FileName = manager.FileName };
            reopened.LoadAccounts();
            // The user's data and settings entries are still in the zip, yet loading counts only
            // the two accounts.
            Assert.Equal(2, reopened.Accounts.Count);
        }
    }
}
