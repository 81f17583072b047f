/*
 * Checks the SpreadsheetML that XmlExcelHelper writes: the style list, a worksheet named by the
 * class attribute, a header row built from the column attributes, and cells typed from their .NET
 * types. It also checks that the sheet indexer adds rows and cells as needed and refuses a column
 * that is too large.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ServiceCore.Excel.Data;
using ServiceCore.Excel.Spreadsheet;
using Xunit;

namespace MedStaff.Tests.ServiceCore
{
    [ExcelDataClass("Штат")]
    public class ExportRow
    {
        [ExcelDataColumn("Должность")]
        public string Post { get; set; }

        [ExcelDataColumn("Ставки")]
        public double Wage { get; set; }

        /// <summary>
        /// It has no column attribute, so it gets no column: the header has only two cells.
        /// </summary>
        public string NotExported { get; set; }
    }

    public class ExcelExportTests
    {
        /// <summary>
        /// Every element and attribute in the saved book lives in this namespace, so each lookup
        /// below is qualified with it.
        /// </summary>
        private static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";

        [Fact]
        public void SavedBookHoldsStylesSheetHeaderAndRows()
        {
            var helper = new XmlExcelHelper();
            var book = helper.BeginBook();
            var sheet = helper.BeginSheet<ExportRow>();
            var row = sheet.NewRow();
            row.Cells.Add(new XmlExcelCell(typeof(string), "Врач", helper.CellStyle.ID));
            // The cell's .NET type chooses its Data Type, String for string and Number for double,
            // while the text is written as given.
            row.Cells.Add(new XmlExcelCell(typeof(double), "1.5", helper.CellStyle.ID));

            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            book.Save(file);
            var doc = XDocument.Load(file);
            // The file is parsed before it is deleted; all further checks run on the XDocument.
            File.Delete(file);

            var styles = doc.Root.Element(ss + "Styles").Elements(ss + "Style").ToList();
            // Exactly two styles, "Default" and then "sHeader".
            Assert.Equal(new[] { "Default", "sHeader" }, styles.Select(e => (string)e.Attribute(ss + "ID")));
            // Both styles are Arial 12, the header one bold.
            Assert.All(styles, e => Assert.Equal("12", (string)e.Element(ss + "Font").Attribute(ss + "Size")));
            Assert.Equal("1", (string)styles[1].Element(ss + "Font").Attribute(ss + "Bold"));

            var worksheet = doc.Root.Element(ss + "Worksheet");
            Assert.Equal("Штат", (string)worksheet.Attribute(ss + "Name"));
            var rows = worksheet.Element(ss + "Table").Elements(ss + "Row").ToList();
            // The header row from BeginSheet plus the one data row.
            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "Должность", "Ставки" }, rows[0].Elements(ss + "Cell").Select(e => e.Value));
            Assert.All(rows[0].Elements(ss + "Cell"), e => Assert.Equal("sHeader", (string)e.Attribute(ss + "StyleID")));
            var data = rows[1].Elements(ss + "Cell").Select(e => e.Element(ss + "Data")).ToList();
            Assert.Equal("String", (string)data[0].Attribute(ss + "Type"));
            Assert.Equal("Number", (string)data[1].Attribute(ss + "Type"));
            Assert.Equal("1.5", data[1].Value);
        }

        [Fact]
        public void ReadingACellGrowsRowsAndCells()
        {
            var sheet = new XmlExcelSheet();
            // Touching row 2, column 3 creates rows 0 to 2 and cells 0 to 3 in row 2.
            sheet[2, 3].Value = "x";

            Assert.Equal(3, sheet.Rows.Count);
            Assert.Equal(4, sheet.Rows[2].Cells.Count);
            // Column 65536 throws ArgumentException.
            Assert.Throws<System.ArgumentException>(() => sheet[0, 65536]);
            // The failed access adds no rows.
            Assert.Equal(3, sheet.Rows.Count);
        }
    }
}
