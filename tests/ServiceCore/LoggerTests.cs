/*
 * Checks the loggers: FileLogger keeps one instance per file path, creates the folder and appends
 * lines; ConsoleLogger writes each value as a dated line; EmptyLogger writes nothing. Console
 * output is captured by swapping Console.Out and restoring it in a finally block.
 */
using System;
using System.IO;
using ServiceCore.Logger;
using Xunit;

namespace MedStaff.Tests.ServiceCore
{
    public class LoggerTests
    {
        [Fact]
        public void FileLoggerIsOnePerPathCreatesFolderAndAppends()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "logs");
            string file = Path.Combine(folder, "App.log");

            FileLogger logger = FileLogger.GetLogger(file);
            // Paths are trimmed and compared without case, so this odd spelling returns the same
            // logger; getting it already created the folder.
            Assert.Same(logger, FileLogger.GetLogger(" " + Path.Combine(folder, "APP.LOG") + " "));
            Assert.True(Directory.Exists(folder));
            logger.Write("first message");
            // After Dispose the path is free, and the next GetLogger call makes a new instance.
            logger.Dispose();

            FileLogger second = FileLogger.GetLogger(file);
            Assert.NotSame(logger, second);
            second.Write("second message");
            second.Dispose();

            string[] lines = File.ReadAllLines(file);
            // The second logger appends: both messages are in the file, one line each, with a
            // prefix before the text.
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(" first message", lines[0]);
            Assert.EndsWith(" second message", lines[1]);
            // Deletes the random parent folder, not just "logs".
            Directory.Delete(Path.GetDirectoryName(folder), true);

            // A plain file name is a file in the current folder.
            string plain = Path.GetRandomFileName() + ".log";
            FileLogger here = FileLogger.GetLogger(plain);
            here.Write("here");
            here.Dispose();
            // The file lands in the current directory, which is where File.ReadAllText looks for a
            // bare name.
            Assert.EndsWith(" here", File.ReadAllText(plain).TrimEnd());
            File.Delete(plain);
        }

        [Fact]
        public void FileLoggerRejectsWrongTypesAndBlankNames()
        {
            // The type argument must be one FileLogger accepts: a wrong type throws
            // ArgumentException, and null throws ArgumentNullException.
            Assert.Throws<ArgumentException>(() => FileLogger.GetLogger("a.log", typeof(ConsoleLogger)));
            Assert.Throws<ArgumentNullException>(() => FileLogger.GetLogger("a.log", null));
            // A blank name gives null instead of a logger.
            Assert.Null(FileLogger.GetLogger("  "));
        }

        [Fact]
        public void ConsoleLoggerWritesEachMessageAsADatedLineAndEmptyLoggerDropsAll()
        {
            TextWriter original = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Two values give two lines.
                new ConsoleLogger().Write("one", 2);
                EmptyLogger.Instance.Write("dropped");
                // EmptyLogger accepts null as well and writes nothing.
                EmptyLogger.Instance.Write(null);
            }
            finally
            {
                Console.SetOut(original);
            }

            string[] lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            // A line is the date as dd.MM.yyyy HH:mm:ss, a space and then the message.
            Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d one$", lines[0]);
            Assert.EndsWith(" 2", lines[1]);
        }
    }
}
