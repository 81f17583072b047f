/*
 * Writes a sample staff table three ways into one output folder: it logs progress to the console
 * and a log file, then prepares an accounts file, builds staff entries on a registered subdivision
 * dictionary, and round-trips them through JSON before exporting an XML spreadsheet. The order
 * matters: the subdivision dictionary has to be registered before any full subdivision name is
 * read, and the spreadsheet rows are built from the JSON copy rather than the originals, so a
 * field lost in serialization would show up in the sheet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BriveTor;
using BriveTor.Accounts;
using MedStaff.ARM.Domain;
using ServiceCore.Excel.Data;
using ServiceCore.Excel.Spreadsheet;
using ServiceCore.Helpers;
using ServiceCore.Logger;

[assembly: AssemblyHeader("Штатное расписание: пример")]

namespace Example
{
    /// <summary>
    /// Flat row for the spreadsheet; the class attribute names the worksheet, and each column
    /// attribute gives the header text of one exported property.
    /// </summary>
    [ExcelDataClass("Штатное расписание")]
    public class StaffRow
    {
        [ExcelDataColumn("Должность")]
        public string Post { get; set; }
        [ExcelDataColumn("Подразделение")]
        public string Subdivision { get; set; }
        [ExcelDataColumn("Ставки")]
        public double TotalWage { get; set; }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            // The output folder is the first argument or "out" beside the current directory, made
            // absolute so every logged path is complete.
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "out");
            Directory.CreateDirectory(folder);
            Console.WriteLine("{0} / {1} / {2}", AssemblyInfo.Title, AssemblyInfo.Header, AssemblyInfo.Version);
            ILogger console = new ConsoleLogger(), file = FileLogger.GetLogger(Path.Combine(folder, "example.log"));
            // Every message goes to both loggers, so the log file holds the same lines as the
            // console.
            Action<string> log = text => { console.Write(text); file.Write(text); };

            var accounts = new AccountManager { FileName = Path.Combine(folder, "accounts.zip") };
            // LoadAccounts throws FileNotFoundException when the zip does not exist yet; only that
            // case creates the default account, and any other failure ends the program.
            try { accounts.LoadAccounts(); log("Accounts file found"); }
            catch (FileNotFoundException) { accounts.CreateDefaultAccount(); log("Accounts file created with the default account"); }
            // Saved in both cases, so a freshly created default account is on disk before anything
            // else runs.
            accounts.SaveAccounts();
            log("Accounts: " + string.Join(", ", accounts.Accounts));

            var hospital = new Subdivision { ID = 1, Name = "Стационар" };
            var surgery = new Subdivision { ID = 2, Name = "Хирургическое отделение", Parent = 1 };
            // Registering the subdivisions lets SubdivisionTypeFullName look up parents by ID; for
            // surgery (Parent = 1) it gives "Стационар / Хирургическое отделение".
            DictionaryStore.Instance[typeof(Subdivision)] = new DictionaryInfo { Header = "Подразделения", Data = new[] { hospital, surgery } };
            var records = new List<StaffEntry>
            {
                new StaffEntry { Post = new Post { ID = 1, Name = "Главный врач" }, SubdivisionType = hospital, TotalWage = 1 },
                new StaffEntry { Post = new Post { ID = 2, Name = "Врач-хирург" }, SubdivisionType = surgery, TotalWage = 2.5 },
                new StaffEntry { Post = new Post { ID = 3, Name = "Медицинская сестра" }, SubdivisionType = surgery, TotalWage = 4 }
            };
            foreach (var record in records)
                log(record.Post.Name + ": " + record.SubdivisionTypeFullName);

            string json = Path.Combine(folder, "staff.json");
            JsonSerializerHelper.Serialize(json, records);
            // Reading the file back proves the data contract round trip; the export below uses
            // this copy.
            var read = JsonSerializerHelper.Deserialize<List<StaffEntry>>(json);
            log(string.Format("JSON: {0} records written to {1} and read back", read.Count, json));

            var excel = new XmlExcelHelper();
            var book = excel.BeginBook();
            // BeginSheet reads StaffRow's attributes into ClassInfo and adds the header row, so it
            // must come after BeginBook and before any data row.
            var sheet = excel.BeginSheet<StaffRow>();
            foreach (var record in read)
            {
                var data = new StaffRow { Post = record.Post.Name, Subdivision = record.SubdivisionTypeFullName, TotalWage = record.TotalWage };
                var row = sheet.NewRow();
                // Cells follow the ClassInfo column order so that each value sits under its
                // header; invariant culture writes 2.5 as "2.5" whatever the machine's locale.
                foreach (ExcelDataColumn column in excel.ClassInfo.Columns)
                    row.Cells.Add(new XmlExcelCell(column.Type, Convert.ToString(column.Property.GetValue(data, null), CultureInfo.InvariantCulture), excel.CellStyle.ID));
            }
            string spreadsheet = Path.Combine(folder, "staff.xml");
            // Save writes the whole book, styles and sheet included, as one SpreadsheetML XML
            // file.
            book.Save(spreadsheet);
            log("Spreadsheet: " + spreadsheet);
        }
    }
}
