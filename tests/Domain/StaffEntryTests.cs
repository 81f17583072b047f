/*
 * Checks that StaffEntry.SubdivisionTypeFullName walks the Parent IDs through the Subdivision
 * dictionary registered in DictionaryStore and joins the names with " / ". The test registers the
 * dictionary in a try block and clears it in finally, because the store is shared by every test.
 */
using BriveTor;
using MedStaff.ARM.Domain;
using Xunit;

namespace MedStaff.Tests.Domain
{
    public class StaffEntryTests
    {
        [Fact]
        public void SubdivisionFullNameNamesTheParentsFromTheRegisteredDictionary()
        {
            var hospital = new Subdivision { ID = 1, Name = "Стационар" };
            var surgery = new Subdivision { ID = 2, Name = "Хирургия", Parent = 1 };
            var orphan = new Subdivision { ID = 5, Name = "Прочее", Parent = 99 };
            // The entry holds a clone, so the lookup finds the parent by ID and not through the
            // object it was cloned from.
            var entry = new StaffEntry { SubdivisionType = surgery.Clone() };

            // With no Subdivision dictionary registered, only the subdivision's own name is given.
            Assert.Equal("Хирургия", entry.SubdivisionTypeFullName);

            // Parents are found by ID, so it does not matter that surgery is listed before
            // hospital.
            DictionaryStore.Instance[typeof(Subdivision)] = new DictionaryInfo { Data = new[] { surgery, hospital, orphan } };
            try
            {
                Assert.Equal("Стационар / Хирургия", entry.SubdivisionTypeFullName);
                Assert.Equal("Стационар", hospital.GetFullName());
                // Parent 99 is not in the dictionary, so the name stops at the subdivision itself.
                Assert.Equal("Прочее", orphan.GetFullName());

                entry.SubdivisionType = null;
                // With no subdivision at all the full name is null.
                Assert.Null(entry.SubdivisionTypeFullName);
            }
            finally
            {
                // Clearing the registration keeps later tests from seeing these subdivisions.
                DictionaryStore.Instance[typeof(Subdivision)] = null;
            }
        }
    }
}
