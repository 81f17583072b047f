/*
 * Checks the reflection extensions that read Name, Description and Alias attributes from enum
 * members, types and members, and ConvertTo, which fills an object's properties and
 * Name-attributed fields from a NameValueCollection. The types declared here give each case its
 * own attributes.
 */
using System.Collections.Specialized;
using System.Linq;
using ServiceCore;
using ServiceCore.Extensions.Reflection;
using Xunit;

namespace MedStaff.Tests.ServiceCore
{
    /// <summary>
    /// Flags enum with one member per bit plus None and the combined All.
    /// </summary>
    [System.Flags]
    public enum Rights
    {
        [Name("Нет")]
        None = 0,
        /// <summary>
        /// Alias can be repeated, so Read has two aliases.
        /// </summary>
        [Name("Чтение"), Description("Только чтение"), Alias("R"), Alias("read")]
        Read = 1,
        /// <summary>
        /// No attributes, to test the fallbacks.
        /// </summary>
        Write = 2,
        [Name("Все")]
        All = 3
    }

    /// <summary>
    /// The alias here is a type rather than a string.
    /// </summary>
    [Name("Сотрудник"), Description("Карточка сотрудника"), Alias(typeof(Settings))]
    public class Person
    {
        [Name("Фамилия")]
        public string LastName { get; set; }
    }

    public class Settings
    {
        public int Port { get; set; }
        /// <summary>
        /// ConvertTo looks for this property under "use_proxy" first.
        /// </summary>
        [Name("use_proxy")]
        public bool UseProxy { get; set; }
        [Name("host")]
        public string Host;
        /// <summary>
        /// A public field without a Name attribute, which ConvertTo leaves alone.
        /// </summary>
        public string Unnamed;
        public System.Guid Id { get; set; }
        /// <summary>
        /// Read-only, so ConvertTo cannot set it even when the collection has "Url".
        /// </summary>
        public string Url { get { return "http://" + Host; } }
    }

    public struct Point
    {
        public int X { get; set; }
        [Name("y")]
        public int Y;
    }

    public class ReflectionTests
    {
        [Fact]
        public void EnumValuesGiveNamesDescriptionsAndAliases()
        {
            Assert.Equal("Чтение", Rights.Read.GetName());
            Assert.Equal("Write", Rights.Write.GetName());
            // 8 is not a member of Rights, so there is no name.
            Assert.Null(((Rights)8).GetName());
            Assert.Equal("Только чтение", Rights.Read.GetDescription());
            // Write has no Description attribute, and its member name is used instead.
            Assert.Equal("Write", Rights.Write.GetDescription());
            // Alias order is not fixed, so the aliases are sorted before comparing.
            Assert.Equal(new object[] { "R", "read" }, Rights.Read.GetAliases().OrderBy(e => e.ToString().Length).ThenBy(e => e));
            Assert.Empty(((Rights)8).GetAliases());
            // Only single-bit members are yielded for a combined value; None only for zero.
            Assert.Equal(new[] { "Read", "Write" }, typeof(Rights).GetEnumFlagsFields(Rights.All).Select(f => f.Name));
            Assert.Equal(new[] { "None" }, typeof(Rights).GetEnumFlagsFields(Rights.None).Select(f => f.Name));
        }

        [Fact]
        public void ObjectsAndMembersGiveNamesDescriptionsAndAliases()
        {
            var person = new Person();
            Assert.Equal("Сотрудник", person.GetObjectName());
            Assert.Equal("Карточка сотрудника", person.GetObjectDescription());
            Assert.Equal("Фамилия", typeof(Person).GetProperty("LastName").GetObjectName());
            Assert.Equal("LastName", typeof(Person).GetProperty("LastName").GetObjectDescription());
            // An object with no Name attribute gives the string itself.
            Assert.Equal("text", "text".GetObjectName());
            Assert.Equal("Все", Rights.All.GetObjectName());
            Assert.Same(typeof(Settings), person.GetObjectAlias());
            Assert.Equal("Settings", person.GetObjectStringAlias());
            // Settings has no Alias attribute, so the string alias is null.
            Assert.Null(new Settings().GetObjectStringAlias());
            // A null object gives null rather than throwing.
            Assert.Null(((object)null).GetObjectName());
        }

        [Fact]
        public void ConvertToFillsPropertiesAndNamedFields()
        {
            var collection = new NameValueCollection
            {
                { "Port", "8080" },
                { "use_proxy", "True" },
                { "host", "localhost" },
                { "Unnamed", "ignored" },
                { "Id", "0f8fad5b-d9cb-469f-a165-70867728950e" },
                { "Url", "read-only" }
            };

            // Keys match a member's Name attribute; "host" fills the field Host.
            Settings settings = collection.ConvertTo<Settings>();

            Assert.Equal(8080, settings.Port);
            Assert.True(settings.UseProxy);
            Assert.Equal("localhost", settings.Host);
            Assert.Equal("http://localhost", settings.Url);
            // The field has no Name attribute, so the "Unnamed" key is ignored.
            Assert.Null(settings.Unnamed);
            // No converter is registered for Guid, so it gets null, which leaves the default.
            Assert.Equal(System.Guid.Empty, settings.Id);

            // The property's own name is the fallback when the attribute name is missing.
            var byOwnName = new NameValueCollection { { "UseProxy", "true" } }.ConvertTo<Settings>();
            Assert.True(byOwnName.UseProxy);

            // A struct is filled in place, not through a copy that is then thrown away.
            Point point = new NameValueCollection { { "X", "3" }, { "y", "4" } }.ConvertTo<Point>();
            Assert.Equal(3, point.X);
            Assert.Equal(4, point.Y);
        }
    }
}
