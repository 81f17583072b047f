/*
 * Checks CardRecord: that Clone copies the nested dictionary items, the rules behind IsVacation
 * and IsActual, and that a record survives the JSON data-contract round trip with every field
 * intact.
 */
using System;
using System.IO;
using MedStaff.ARM.Domain;
using ServiceCore.Helpers;
using Xunit;

namespace MedStaff.Tests.Domain
{
    public class CardRecordTests
    {
        /// <summary>
        /// TypeIn ID 8, move ID 2 and no DateEnd make this a current vacation record, which the
        /// tests use as their starting point.
        /// </summary>
        private static CardRecord CreateRecord()
        {
            return new CardRecord
            {
                Post = new Post { ID = 12, Name = "Врач-терапевт" },
                SubdivisionType = new Subdivision { ID = 3, Name = "Терапевтическое отделение", Parent = 1 },
                TypeIn = new RecordTypeIn { ID = 8, Name = "Выход из отпуска" },
                TypeInGoIn = new RecordTypeMoveInOrg { ID = 2, Name = "Перевод" },
                DateBegin = new DateTime(2020, 3, 1),
                OrderIn = "15-к",
                Wage = 0.5
            };
        }

        [Fact]
        public void CloneIsDeep()
        {
            CardRecord source = CreateRecord();
            // Deep clone: nested objects are new instances holding the same values.
            CardRecord copy = source.Clone();

            Assert.NotSame(source.Post, copy.Post);
            Assert.NotSame(source.SubdivisionType, copy.SubdivisionType);
            Assert.Equal(12, copy.Post.ID);
            Assert.Equal("Врач-терапевт", copy.Post.Name);
            Assert.Equal(1, copy.SubdivisionType.Parent);
            Assert.Equal(0.5, copy.Wage);
            // A null reference stays null in the copy.
            Assert.Null(copy.TypeOut);

            copy.Post.Name = "Другая";
            copy.SubdivisionType.Parent = null;
            // Changing the copy's TypeIn ID must not touch the source, which stays a vacation
            // record because its own TypeIn keeps ID 8.
            copy.TypeIn.ID = 1;
            Assert.Equal("Врач-терапевт", source.Post.Name);
            Assert.Equal(1, source.SubdivisionType.Parent);
            Assert.True(source.IsVacation);
        }

        [Fact]
        public void VacationIsACurrentReturnWithTypeEightAndMoveOneToThree()
        {
            CardRecord record = CreateRecord();
            // Move IDs 1, 2 and 3 all count as vacation; 4 does not.
            foreach (long move in new long[] { 1, 2, 3 })
            {
                record.TypeInGoIn.ID = move;
                Assert.True(record.IsVacation);
            }
            record.TypeInGoIn.ID = 4;
            Assert.False(record.IsVacation);
            record.TypeInGoIn.ID = 1;

            record.TypeIn = new RecordTypeIn { ID = 7 };
            Assert.False(record.IsVacation);
            // A missing TypeIn or a missing move type gives false rather than throwing.
            record.TypeIn = null;
            Assert.False(record.IsVacation);
            record.TypeIn = new RecordTypeIn { ID = 8 };
            record.TypeInGoIn = null;
            Assert.False(record.IsVacation);

            record = CreateRecord();
            Assert.True(record.IsActual);
            // Setting DateEnd ends the record, so it is no longer actual and therefore no longer a
            // vacation.
            record.DateEnd = new DateTime(2021, 1, 1);
            Assert.False(record.IsActual);
            Assert.False(record.IsVacation);
        }

        [Fact]
        public void RecordSurvivesADataContractRoundTrip()
        {
            var stream = new MemoryStream();
            JsonSerializerHelper.Serialize(stream, CreateRecord());
            // The stream is rewound after writing; otherwise reading would start at the end.
            stream.Position = 0;
            CardRecord copy = JsonSerializerHelper.Deserialize<CardRecord>(stream);

            Assert.Equal("Врач-терапевт", copy.Post.Name);
            Assert.Equal(3, copy.SubdivisionType.ID);
            Assert.Equal(1, copy.SubdivisionType.Parent);
            Assert.Equal(new DateTime(2020, 3, 1), copy.DateBegin);
            Assert.Equal("15-к", copy.OrderIn);
            Assert.Equal(0.5, copy.Wage);
            // A null DateEnd stays null, so the copy still counts as a current vacation.
            Assert.Null(copy.DateEnd);
            Assert.True(copy.IsVacation);
        }
    }
}
