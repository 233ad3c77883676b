/*
 * Tests the data-update page and CallWebService in three setups: against the stub process, against
 * an address with nothing listening, and against an in-test HttpListener with empty answers. It
 * then checks the reference tables in the log database.
 */
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using dranolix;
using swc_gui;
using swc_gui.Enterprize;
using swc_gui.Util;
using Xunit;
using zenrevel;

namespace swc_tests
{
    public class UpdateTests : ProgramFolder
    {
        /// <summary>
        /// Counts all rows of a table. The name is joined straight into the SQL, and only fixed
        /// table names are passed here.
        /// </summary>
        private static int count(string table)
        {
            return SQLiteHelper.Select(Program.logConnectionString, "SELECT * FROM " + table).Rows.Count;
        }

        /// <summary>
        /// Clicks Update on a freshly hosted page and returns its one message, failing unless
        /// exactly one appears.
        /// </summary>
        private static string runUpdatePage()
        {
            using (Form host = new Form())
            {
                ucUpdateData page = showPage<ucUpdateData>(host);
                return Assert.Single(answer(DialogResult.OK, field<Button>(page, "btnUpdate").PerformClick));
            }
        }

        [Fact]
        public void UpdatePageFillsTitlesPlacesAndPostcodesFromTheStandIn()
        {
            using (StubService stub = new StubService())
            {
                Program.ConfigXMLPath = StubService.writeConfig(folder, stub.Url);
                Assert.Equal("ปรับปรุงข้อมูลเรียบร้อยแล้ว", runUpdatePage());
            }
            // The counts are those the running stub is expected to deliver.
            Assert.Equal(7, count("RDBTITLE"));
            Assert.Equal(10, count("RDBMOI"));
            Assert.Equal(6, count("MOIPOSTCODE"));
            Assert.Equal("นาย", Program.unitDao.getTitleName("003"));
            ProvinceDao provinceDao = new ProvinceDao();
            // Place names resolve to a MOI code, which in turn resolves to the postcode 10200.
            Assert.Equal("10200", provinceDao.getPastalCode(provinceDao.getMoiCode("เสาชิงช้า", "พระนคร", "กรุงเทพมหานคร")));
            // The update also refreshes the message table, read back through MessageDoa.
            Assert.Equal("โปรแกรมรองรับเฉพาะไฟล์ที่เข้ารหัสแบบ UTF-8", MessageDoa.getMessage("E00E1"));
        }

        [Fact]
        public void UpdatePageStoresNothingWhenTheServiceCannotBeReached()
        {
            Program.rdbDao.insRDBTitle(new RDBTitleModel { TITLE_CODE = "003", TAXPAYER_TYPE = "1", DESCRIPTION = "นาย" });
            // Nothing listens on this fresh port, so every request is refused.
            Program.ConfigXMLPath = StubService.writeConfig(folder, "http://127.0.0.1:" + StubService.freePort());
            Assert.NotEqual("ปรับปรุงข้อมูลเรียบร้อยแล้ว", runUpdatePage());
            // The title inserted before the failed update survives as the only row.
            Assert.Equal(1, count("RDBTITLE"));
        }

        [Fact]
        public void CallWebServiceReturnsTheStandInsErrorCodes()
        {
            using (StubService stub = new StubService())
            {
                CallWebService service = new CallWebService(new ResourcesFactory(StubService.writeConfig(folder, stub.Url)));
                Assert.Equal("สมชาย", service.getTalrotoNidData("3100100123451", "1", "000000").firstName);
                // Only 3100100123451 passes the check-digit rule, with weighted sum 110 and (11 -
                // 0) mod 10 = 1. The other ID draws WS001.
                Assert.Equal("WS001", service.getTalrotoNidData("3100100123452", "1", "000000").errorCode);
                Assert.Equal("บริษัท ตัวอย่าง จำกัด", service.getRegisterInfo("REG0001", "swcuser", "swcpass").deptName);
                Assert.Equal("WS003", service.getRegisterInfo("REG0001", "swcuser", "wrong").errorCode);
            }
        }

        [Fact]
        public void CallWebServiceListsGiveAnErrorModelForAnEmptyAnswer()
        {
            string home = "http://127.0.0.1:" + StubService.freePort();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(home + "/");
                listener.Start();
                // Serves until the listener stops. Paths containing geturlservice get JSON naming
                // /empty, and every other request gets an empty body.
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath.Contains("geturlservice") ? "{\"str\":\"/empty\"}" : "");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });
                CallWebService service = new CallWebService(new ResourcesFactory(StubService.writeConfig(folder, home)));
                // Each list call must turn an empty answer into a model with a non-empty
                // errorMessage.
                Assert.NotEmpty(service.getRDBTitle().errorMessage);
                Assert.NotEmpty(service.getRDBMOI().errorMessage);
                Assert.NotEmpty(service.getMOIPOSTCODE().errorMessage);
                Assert.NotEmpty(service.getWHTCCodeByCondition("", "", "", "", "", "", "", "", "").errorMessage);
            }
        }
    }
}
