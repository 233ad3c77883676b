/*
 * Checks library code without the GUI: parsing of '|'-separated record lines into named fields,
 * the sender ID check, UTF-8 detection, the SQLite helper and the log database. Record tests set
 * LINE to the split line and call one mapping method, so each expected value follows from its
 * field index, counting the leading letter as field 0. File tests share a per-instance temporary
 * folder that Dispose deletes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using log4net;
using log4net.Appender;
using solmetix;
using Xunit;
using zenrevel;

namespace swc_tests
{
    public class RecordTests
    {
        [Fact]
        public void Pnd1HeaderAndDetailLinesFillTheirFields()
        {
            // Of the 22 fields, the sender ID is field 2, the name field 8 and the year field 11.
            PND1File header = new PND1File { LINE = "H|S01|0105551234567|000000|1|01|0994000123456|000001|บริษัท ทดสอบ|0|06|2569|1|00|2|30000.00|1500.00|0.00|1500.00|0.00|USER1|0".Split('|') };
            header.LineToMaster();
            Assert.Equal("0105551234567", header.SENDER_NID);
            Assert.Equal("บริษัท ทดสอบ", header.DEPT_NAME);
            Assert.Equal("2569", header.TAX_YEAR);
            Assert.Equal("0", header.FORM_FLAG);

            // The leading and trailing '|' join this fragment to its neighbours without adding
            // empty fields, so both detail lines get the same seven address fields at the same
            // places.
            string address = "|อาคาร|10|2|หมู่บ้าน|99|3|ซอย 1|";
            // The title " นาย " carries spaces and is expected back trimmed. In this older layout
            // the street is field 21 and the postal code field 25, the last of 26.
            PND1File detail = new PND1File { LINE = ("D|1|000000|3100100123456|| นาย |สมชาย|ใจดี|30/06/2569|5|10000.00|500.00|1|1" + address + "ถนน|ตำบล|อำเภอ|จังหวัด|10200").Split('|') };
            detail.LineToDetailOld();
            Assert.Equal("นาย", detail.TITLE_NAME);
            Assert.Equal("ถนน", detail.STREET_NAME);
            Assert.Equal("10200", detail.POSTAL_CODE);
            // The older layout has no such field, and it is expected to read as an empty string,
            // not null.
            Assert.Equal("", detail.YAEK);

            // The newer layout adds one field after the address fragment, moving the street to
            // field 22 and the postal code to field 26. The same object is reused with a new LINE.
            detail.LINE = ("D|1|000000|3100100123456||นาย|สมชาย|ใจดี|30/06/2569|5|10000.00|500.00|1|1" + address + "แยก 2|ถนน|ตำบล|อำเภอ|จังหวัด|10200").Split('|');
            detail.LineToDetailNew();
            Assert.Equal("แยก 2", detail.YAEK);
            Assert.Equal("ถนน", detail.STREET_NAME);
            Assert.Equal("จังหวัด", detail.PROVINCE);
            Assert.Equal("10200", detail.POSTAL_CODE);
        }

        [Fact]
        public void Pnd3DetailLineReadsThreePaymentGroups()
        {
            // Each payment group has six fields: date, rate, paid amount, tax, a 40(...) code and
            // a condition number. The address starts at field 26. Tax is rate times amount: 3% of
            // 1000.00 is 30.00 and 5% of 2000.00 is 100.00.
            PND3File detail = new PND3File { LINE = ("D|1|000000|3100100123456||นาย|สมชาย|ใจดี"
                + "|01/06/2569|3|1000.00|30.00|40(8)|1"
                + "|02/06/2569|5|2000.00|100.00|40(2)|2"
                + "|03/06/2569|1|3000.00|30.00|40(8)|3"
                + "|อาคาร|10|2|หมู่บ้าน|99|3|ซอย 1|ถนน|ตำบล|อำเภอ|จังหวัด|10200").Split('|') };
            detail.LineToDetailOld();
            Assert.Equal("01/06/2569", detail.PAID_DATE1);
            Assert.Equal("30.00", detail.TAX_AMT1);
            Assert.Equal("5", detail.TAX_RATE2);
            Assert.Equal("40(2)", detail.INC_TYPE_PND2);
            Assert.Equal("3000.00", detail.PAID_AMT3);
            Assert.Equal("3", detail.PAY_CON3);
            Assert.Equal("อาคาร", detail.BUILD_NAME);
            Assert.Equal("10200", detail.POSTAL_CODE);
        }

        [Fact]
        public void Db01HeaderAndDetailLinesFillTheirFields()
        {
            // The year is field 9 and the total tax field 14, the last. The same object then
            // parses a detail line with its own layout.
            DB01File record = new DB01File { LINE = "H|REF001|0105551234567|000000|01|0105551234567|000000|1|06|2569|00|2|50000.00|1200.00|180.00".Split('|') };
            record.LineToMaster();
            Assert.Equal("REF001", record.REG_REF_NO);
            Assert.Equal("2569", record.YEAR);
            Assert.Equal("180.00", record.TOT_TAX);

            record.LINE = "D|000000|3100100123456|123-4-56789-0|นาง|สมหญิง|ใจงาม|25000.00|600.00|90.00".Split('|');
            record.LineToDetail();
            Assert.Equal("123-4-56789-0", record.ACC_NO);
            Assert.Equal("ใจงาม", record.SNAME);
            Assert.Equal("90.00", record.TAX_AMT);
        }
    }

    public class ValidateHelperTests
    {
        [Fact]
        public void SenderNidNeedsThirteenDigitsEndingInTheCheckDigit()
        {
            // The first twelve digits, weighted 13 down to 2, sum to 224, and 11 - (224 mod 11) =
            // 7, the last digit. Changing only that digit to 8 is refused.
            Assert.True(ValidateHelper.chkSenderNid("0105551234567"));
            Assert.False(ValidateHelper.chkSenderNid("0105551234568"));
            Assert.False(ValidateHelper.chkSenderNid("010555123456"));
            Assert.False(ValidateHelper.chkSenderNid("01055512345a7"));
            Assert.False(ValidateHelper.chkSenderNid(null));
        }
    }

    public class FileAndDatabaseTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "swc_tests_" + Guid.NewGuid().ToString("N"));

        public FileAndDatabaseTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CheckUtf8AcceptsUtf8AndRefusesTis620()
        {
            string text = "H|0105551234567|บริษัท ทดสอบ\n";
            string bom = Path.Combine(folder, "bom.txt");
            string noBom = Path.Combine(folder, "nobom.txt");
            string tis = Path.Combine(folder, "tis.txt");
            File.WriteAllText(bom, text, new UTF8Encoding(true));
            File.WriteAllText(noBom, text, new UTF8Encoding(false));
            // Here the Thai text becomes single bytes above 0x7F that are not valid UTF-8. Both
            // UTF-8 files, with and without a BOM, must still be accepted.
            File.WriteAllText(tis, text, Encoding.GetEncoding("TIS-620"));

            Assert.IsType<UTF8Encoding>(FileUtil.checkUTF8(bom));
            Assert.IsType<UTF8Encoding>(FileUtil.checkUTF8(noBom));
            SWCException ex = Assert.Throws<SWCException>(() => FileUtil.checkUTF8(tis));
            Assert.Equal("E00E1", ex.errorCode);
        }

        [Fact]
        public void SqliteHelperExecutesAndSelects()
        {
            string conn = "Data Source=" + Path.Combine(folder, "t.db") + ";Version=3;";
            SQLiteHelper.Execute(conn, "CREATE TABLE T (ID INTEGER, NAME TEXT)");
            Assert.Equal(1, SQLiteHelper.Execute(conn, "INSERT INTO T VALUES (@ID, @NAME)", new SQLiteParameter("@ID", 7), new SQLiteParameter("@NAME", "ทดสอบ")));

            DataTable dt = SQLiteHelper.Select(conn, "SELECT NAME FROM T WHERE ID = @ID", new SQLiteParameter("@ID", 7));
            Assert.Equal("ทดสอบ", Helper.obj2str(dt.Rows[0]["NAME"]));
            // Assert.Throws matches the exact type, so a query on a missing table must surface as
            // a plain Exception, not a SQLiteException.
            Assert.Throws<Exception>(() => SQLiteHelper.Select(conn, "SELECT * FROM MISSING"));
        }

        [Fact]
        public void ConvertProcessStatusIsReadFromTheLogDbItWasWrittenTo()
        {
            // log.db sits in the parent of the folder that holds LogUtils' assembly, and the FILE
            // table is created there first.
            string logDb = new DirectoryInfo(Path.GetDirectoryName(typeof(LogUtils).Assembly.Location) + "\\").Parent.FullName + "\\log.db";
            SQLiteHelper.Execute("Data Source=" + logDb + ";Version=3;", "CREATE TABLE IF NOT EXISTS FILE (FILENAME text, FILEPARTNAME text, FILESIGN text, FILESIZE text, FILESTATUS text)");
            string start = Directory.GetCurrentDirectory();
            // The calls run with the empty temp folder as the working directory, while the table
            // exists only in that log.db.
            Directory.SetCurrentDirectory(folder);
            try
            {
                LogUtils.InsertConvertProcess("PND1_0105551234567_000000_2569_06_00.txt", "S");
                // After "S" and then "F" are written for the same name, the later status is
                // expected.
                LogUtils.InsertConvertProcess("PND1_0105551234567_000000_2569_06_00.txt", "F");
                Assert.Equal("F", LogUtils.getFileStatus("PND1_0105551234567_000000_2569_06_00.txt"));
                Assert.Equal("1", LogUtils.getFile("PND1", "0105551234567", "000000", "2569", "06", "00", "1"));
            }
            finally
            {
                Directory.SetCurrentDirectory(start);
                // Pooled connections keep log.db open. Clearing them, after the working directory
                // is restored, lets File.Delete remove the file.
                SQLiteConnection.ClearAllPools();
                File.Delete(logDb);
            }
        }

        [Fact]
        public void LoggingKeepsNoEventsInMemory()
        {
            LoggerConvert.Info("convert");
            Logger.Info("program");
            MemoryAppender[] memories = LogManager.GetRepository().GetAppenders().OfType<MemoryAppender>().ToArray();
            Assert.NotEmpty(memories);
            // Both loggers write first. At least one MemoryAppender must exist, and every one must
            // hold no events.
            Assert.All(memories, memory => Assert.Empty(memory.GetEvents()));
        }
    }
}
