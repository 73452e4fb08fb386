/*
 * Tests where LogFile writes: the console gets each line with a timestamp, the main window without
 * one, and ExecutionLog.log too. Also covers exception logging, removing the file, and the
 * EnZip/UnZip byte helpers.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PelbeVio.Tests
{
    public class LogFileTests : Host
    {
        /// <summary>
        /// Timestamp prefix [yyyy.MM.dd HH:mm:ss.fff] followed by a space.
        /// </summary>
        const string Time = @"\[\d{4}\.\d{2}\.\d{2} \d{2}:\d{2}:\d{2}\.\d{3}\] ";

        static string CloseAndRead()
        {
            // The log is closed before the file is read.
            LogFile.Close();
            return File.ReadAllText(LogFile.LogFilePath);
        }

        [Fact]
        public void Log_WritesLineToFileConsoleAndWindow()
        {
            // Creating Form1 sets Form1.inst, which gives the log a window to write to.
            using (var main = new Form1())
            {
                var console = new StringWriter();
                var stdout = Console.Out;
                Console.SetOut(console);
                try
                {
                    // Log returns the text it was given.
                    Assert.Equal("installed", "installed".Log("LogFileTests"));
                }
                finally
                {
                    Console.SetOut(stdout);
                }
                Assert.Matches("^" + Time + @"\(LogFileTests\) installed\s*$", console.ToString());
                Assert.Equal("(LogFileTests) installed", main.logwnd.Text.Trim());
                Assert.Equal(Path.Combine(Path.GetFullPath("."), "ExecutionLog.log"), LogFile.LogFilePath);
                Assert.Matches(Time + @"\(LogFileTests\) installed\s*$", CloseAndRead());
            }
        }

        [Fact]
        public void Log_ExceptionWithItsStackTrace()
        {
            try
            {
                throw new InvalidOperationException("no store");
            }
            catch (Exception ex)
            {
                ex.Log("LogFileTests");
            }
            // The message is followed by CRLF and the stack trace, whose first frame is this test
            // method.
            Assert.Matches(Time + @"\(LogFileTests\) no store\r\n\s*at PelbeVio\.Tests\.LogFileTests\.Log_ExceptionWithItsStackTrace", CloseAndRead());
        }

        [Fact]
        public void CloseAndRemove_DeletesLogFile()
        {
            "removing".Log("LogFileTests");
            Assert.True(File.Exists(LogFile.LogFilePath));
            LogFile.CloseAndRemove();
            Assert.False(File.Exists(LogFile.LogFilePath));
        }

        [Fact]
        public void EnZipThenUnZip_GivesBytesBack_FailureGivesEmptyArray()
        {
            var raw = Encoding.UTF8.GetBytes("PelbeVio " + new string('x', 1000));
            var zipped = raw.EnZip();
            // 0x1f 0x8b are the gzip magic bytes; the 1000 repeated x's make the compressed output
            // shorter.
            Assert.Equal(new byte[] { 0x1f, 0x8b }, zipped.Take(2).ToArray());
            Assert.True(zipped.Length < raw.Length);
            Assert.Equal(raw, zipped.UnZip());

            // Non-gzip bytes unzip to an empty array, and null zips to one, instead of throwing.
            Assert.Empty(raw.UnZip());
            Assert.Empty(((byte[])null).EnZip());
        }
    }
}
