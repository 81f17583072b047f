/*
 * Checks a set of ServiceCore helpers: configuration readers and writers that fall back to
 * defaults, JSON through files and streams, ChunkReader paging, a hashtable that gives null for a
 * missing key, AssemblyCache type lookup and the date window of SystemLockAttribute. Each test
 * builds its own inputs, and files go to randomly named temporary paths that are deleted
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ServiceModel;
using ServiceCore;
using ServiceCore.Extensions.Config;
using ServiceCore.Helpers;
using ServiceCore.Logger;
using ServiceCore.WCF.Security;
using Xunit;

namespace MedStaff.Tests.ServiceCore
{
    /// <summary>
    /// Data contract with a list member, so the JSON round trip covers a collection as well as a
    /// string.
    /// </summary>
    [DataContract]
    public class JsonItem
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public List<int> Values { get; set; }
    }

    public class HelpersTests
    {
        [Fact]
        public void ConfigurationHelpersReadDefaultsAndWriteValues()
        {
            var collection = new NameValueCollection { { "count", "12" }, { "bad", "x" }, { "flag", "TRUE" }, { "yes", "1" } };
            Assert.Equal(12, collection.ReadInt32("count"));
            // A value that does not parse and a missing key both give the default, 7.
            Assert.Equal(7, collection.ReadInt32("bad", 7));
            Assert.Equal(7, collection.ReadInt32("missing", 7));
            Assert.True(collection.ReadBoolean("flag"));
            // "1" is not read as a boolean, so the default decides: true here, false on the next
            // line.
            Assert.True(collection.ReadBoolean("yes", true));
            Assert.False(collection.ReadBoolean("yes"));

            var settings = new KeyValueConfigurationCollection();
            Assert.Equal("none", settings.GetValue("port", "none"));
            settings.SetValue("port", 8080);
            // A second SetValue replaces the value instead of adding a key; the int is stored as
            // its text, "8081".
            settings.SetValue("port", 8081);
            Assert.Equal("8081", settings.GetValue("port"));
            Assert.Single(settings.AllKeys);

            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
            // A minimal configuration file, enough for OpenMappedExeConfiguration to open it.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><configuration></configuration>");
            var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            // The "custom" section does not exist yet; GetSection adds it to the configuration,
            // and a second call returns the same object.
            AppSettingsSection section = configuration.GetSection<AppSettingsSection>("custom");
            Assert.Same(section, configuration.Sections["custom"]);
            Assert.Same(section, configuration.GetSection<AppSettingsSection>("custom"));
            File.Delete(file);
        }

        [Fact]
        public void JsonRoundTripsThroughFileAndStream()
        {
            var item = new JsonItem { Name = "Поликлиника", Values = new List<int> { 1, 2, 3 } };
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".json");
            JsonSerializerHelper.Serialize(file, item);
            JsonItem fromFile = JsonSerializerHelper.Deserialize<JsonItem>(file);
            File.Delete(file);

            var stream = new MemoryStream();
            JsonSerializerHelper.Serialize(stream, item);
            // Rewind before reading, or the stream is at its end.
            stream.Position = 0;
            var fromStream = (JsonItem)JsonSerializerHelper.Deserialize(stream, typeof(JsonItem));

            foreach (JsonItem copy in new[] { fromFile, fromStream })
            {
                Assert.Equal("Поликлиника", copy.Name);
                Assert.Equal(new[] { 1, 2, 3 }, copy.Values);
            }
            // The file was deleted above, so reading it throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => JsonSerializerHelper.Deserialize<JsonItem>(file));
        }

        [Fact]
        public void ChunkReaderReadsChunksUntilTheEndAndResets()
        {
            var reader = new ChunkReader<int>(Enumerable.Range(0, 5).ToList(), 2);
            // 5 items in chunks of 2 make 3 chunks: 2, 2 and 1.
            Assert.Equal(3, reader.ChunksCount);

            var chunks = new List<List<int>>();
            List<int> chunk;
            // Read returns false after the last chunk and sets chunk to null at the same time.
            while (reader.Read(out chunk))
                chunks.Add(chunk);
            Assert.Null(chunk);
            Assert.Equal(new[] { 2, 2, 1 }, chunks.Select(c => c.Count));
            // The last chunk holds only the fifth item, 4.
            Assert.Equal(4, chunks[2][0]);

            // Reset starts again from the first chunk.
            reader.Reset();
            Assert.True(reader.Read(out chunk));
            Assert.Equal(new[] { 0, 1 }, chunk);
            // An empty list has no chunks.
            Assert.Equal(0, new ChunkReader<int>(new List<int>()).ChunksCount);
        }

        [Fact]
        public void SmartHashtableGivesNullForAMissingKey()
        {
            // The comparer makes keys case-insensitive, so "KEY" and "key" find "Key".
            var table = new SmartHashtable<string, string>(StringComparer.InvariantCultureIgnoreCase);
            table.Add("Key", "value");
            Assert.Equal("value", table["KEY"]);
            // A missing key gives null instead of throwing KeyNotFoundException.
            Assert.Null(table["other"]);
            Assert.True(table.Remove("key"));
            // Remove reports whether a key was there; the second call finds nothing.
            Assert.False(table.Remove("key"));
        }

        [Fact]
        public void AssemblyCacheFindsInheritedTypes()
        {
            var cache = new AssemblyCache();
            // Adds the assembly that contains BaseLogger to the cache.
            cache.AddAssembly<BaseLogger>();

            var concrete = cache.GetInheritedTypes<BaseLogger>().ToList();
            Assert.Contains(typeof(ConsoleLogger), concrete);
            Assert.Contains(typeof(FileLogger), concrete);
            // The generic form lists types derived from BaseLogger but not BaseLogger itself.
            Assert.DoesNotContain(typeof(BaseLogger), concrete);

            // With both flags set, the result starts with ILogger itself and also includes
            // BaseLogger and EmptyLogger.
            var all = cache.GetInheritedTypes(typeof(BaseLogger).Assembly, typeof(ILogger), true, true).ToList();
            Assert.Equal(typeof(ILogger), all[0]);
            Assert.Contains(typeof(BaseLogger), all);
            Assert.Contains(typeof(EmptyLogger), all);
        }

        [Fact]
        public void SystemLockThrowsInsideThePeriodOnly()
        {
            // Dates are written with the invariant culture so the dotted formats read back the
            // same on any machine.
            string Format(DateTime d, string f) { return d.ToString(f, CultureInfo.InvariantCulture); }
            DateTime now = DateTime.Now;

            var inside = new SystemLockAttribute(SecurityAction.Demand)
            {
                DateBegin = Format(now.AddDays(-1), "dd.MM.yyyy"),
                DateEnd = Format(now.AddDays(1), "dd.MM.yyyy"),
                ErrorMessage = "Метод закрыт"
            };
            // Now lies between yesterday and tomorrow, so CreatePermission throws FaultException
            // carrying ErrorMessage.
            var fault = Assert.Throws<FaultException>(() => inside.CreatePermission());
            Assert.Equal("Метод закрыт", fault.Message);

            // A date-only end locks that whole day.
            var lastDay = new SystemLockAttribute(SecurityAction.Demand) { DateEnd = Format(now, "dd.MM.yyyy") };
            Assert.Throws<FaultException>(() => lastDay.CreatePermission());

            // An end with a time an hour ago is over, so a permission is returned instead.
            var ended = new SystemLockAttribute(SecurityAction.Demand) { DateEnd = Format(now.AddHours(-1), "dd.MM.yyyy HH:mm") };
            Assert.IsType<SecurityPermission>(ended.CreatePermission());

            // A begin two days ahead is not reached yet, so nothing is thrown.
            var notYet = new SystemLockAttribute(SecurityAction.Demand) { DateBegin = Format(now.AddDays(2), "dd.MM.yyyy") };
            Assert.NotNull(notYet.CreatePermission());

            // Text in another format counts as no date, and with no dates the method is locked.
            var unparsed = new SystemLockAttribute(SecurityAction.Demand) { DateEnd = now.AddDays(-1).ToString("yyyy-MM-dd") };
            Assert.Throws<FaultException>(() => unparsed.CreatePermission());
        }
    }
}
