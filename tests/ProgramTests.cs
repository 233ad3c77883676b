/*
 * Exercises the GUI program in the fresh working folder that ProgramFolder prepares, through
 * Program's static DAOs and its forms and pages. GUI tests show a form, reach private controls
 * with field, fire protected handlers with raise, and answer each RJMessageBox through answer,
 * whose timer closes boxes while the click runs. One test instead launches the built executable
 * and waits for the tables it creates. Data written by a test stays in that test's folder, which
 * Dispose deletes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using dranolix;
using swc_gui;
using swc_gui.Enterprize;
using swc_gui.JalmeTix;
using swc_gui.Util;
using Xunit;
using zenrevel;

namespace swc_tests
{
    public class ProgramTests : ProgramFolder
    {
        /// <summary>
        /// The sender values are set only on the returned object and are not saved. Tests put this
        /// object in Program.Current_Unit, and saved employees take NID and BRANCH from it.
        /// </summary>
        private static UnitModel unitWithSender()
        {
            UnitModel unit = createUnit();
            unit.data.senderNid = "0105551234567";
            unit.data.senderBranch = "000000";
            return unit;
        }

        [Fact]
        public void StartsFromItsFolderWithBothDatabasesAndTheMainWindow()
        {
            string start = Path.Combine(folder, "start");
            Directory.CreateDirectory(start);
            // The built executable runs under mono from the test output folder, with a temp
            // subfolder as its working directory.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "swc_gui.exe") + "\"")
            {
                WorkingDirectory = start,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(info))
            {
                // Both redirected streams are drained asynchronously so the child never blocks on
                // a full pipe.
                process.OutputDataReceived += (sender, e) => { };
                process.ErrorDataReceived += (sender, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                try
                {
                    string logDb = "Data Source=" + Path.Combine(start, "..\\log.db") + ";Version=3;";
                    string guiDb = "Data Source=" + Path.Combine(start, "gui-db.db") + ";Version=3;";
                    // The five names are counted across both files together, so all five must
                    // exist, but either file may hold any of them.
                    string tables = "SELECT name FROM sqlite_master WHERE type='table' AND name IN ('UNIT', 'CONFIG', 'EMPLOYEE_PROFILE', 'SIGNATUREINFO', 'RDBTITLE')";
                    int found = 0;
                    // The loop polls up to 120 times, 250 ms apart, about 30 s in all. Errors
                    // raised while the files are still being made are ignored.
                    for (int i = 0; i < 120 && found < 5; i++)
                    {
                        Thread.Sleep(250);
                        try
                        {
                            found = SQLiteHelper.Select(guiDb, tables).Rows.Count + SQLiteHelper.Select(logDb, tables).Rows.Count;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Assert.Equal(5, found);
                    // The process must still be running two seconds later, which shows the main
                    // window stayed open.
                    Thread.Sleep(2000);
                    Assert.False(process.HasExited, "the main window closed");
                }
                finally
                {
                    if (!process.HasExited)
                        process.Kill();
                }
            }
        }

        [Fact]
        public void MainWindowListsTheUnitsAndChoosesOne()
        {
            UnitModel unit = unitWithSender();
            using (frmUnit form = new frmUnit())
            {
                form.Show();
                Application.DoEvents();
                DataGridView grid = field<DataGridView>(form, "gridUnit");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("หน่วยงาน ก", grid.Rows[0].Cells["UNIT_NAME"].Value);

                // A click on column 1 of row 0 is expected to choose the unit and show its name in
                // the label.
                raise(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 0));
                Assert.Equal(unit.unitId, Program.Current_Unit.unitId);
                Assert.Equal("หน่วยงาน ก", field<Label>(form, "lblUnit").Text);
            }
        }

        [Fact]
        public void UnitsPageAddsRefusesAnEmptyOrTakenNameAndDeletes()
        {
            using (frmUnit form = new frmUnit())
            {
                form.Show();
                Button add = field<Button>(form, "btnAddUnit");
                // frm2InputBox is an RJMessageBox too, so an empty add shows two boxes: the input
                // box, answered OK while blank, and a refusal. Nothing is stored.
                Assert.Equal(2, answer(DialogResult.OK, add.PerformClick).Count);
                Assert.Empty(Program.unitDao.getAllUnit());

                Action<RJMessageBox> fill = box =>
                {
                    if (box is frm2InputBox)
                    {
                        field<TextBox>(box, "txtValue1").Text = "หน่วยงาน ก";
                        field<TextBox>(box, "txtValue2").Text = "/tmp/rd";
                    }
                };
                // With both inputs filled, only the input box appears, and the new unit gets
                // vmOptions "-Xms256m -Xmx1g".
                Assert.Single(answer(DialogResult.OK, add.PerformClick, fill));
                UnitModel unit = Assert.Single(Program.unitDao.getAllUnit());
                Assert.Equal("-Xms256m -Xmx1g", Program.unitDao.getUnit(unit.unitId).data.vmOptions);
                // Adding the same name again brings a refusal and no second unit.
                Assert.Equal(2, answer(DialogResult.OK, add.PerformClick, fill).Count);
                Assert.Single(Program.unitDao.getAllUnit());

                DataGridView grid = field<DataGridView>(form, "gridUnit");
                raise(grid, "OnCellClick", new DataGridViewCellEventArgs(1, 0));
                // Deleting the chosen unit after a Yes answer also clears Program.Current_Unit.
                answer(DialogResult.Yes, field<Button>(form, "btnDeleteUnit").PerformClick);
                Assert.Empty(Program.unitDao.getAllUnit());
                Assert.Null(Program.Current_Unit);
            }
        }

        [Fact]
        public void MainWindowTabStripPaintsWithoutPages()
        {
            // The tab strip type is found by name and created bare, with no pages. Painting it
            // into a bitmap of its default size passes if nothing throws.
            Control strip = (Control)Activator.CreateInstance(typeof(frmUnit).Assembly.GetType("swc_gui.DotNetBarTabControl"));
            using (Bitmap bitmap = new Bitmap(strip.Width, strip.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                raise(strip, "OnPaint", new PaintEventArgs(graphics, strip.ClientRectangle));
        }

        [Fact]
        public void PagesWithoutAChosenUnitWarnAndGoBackToUnits()
        {
            using (frmUnit form = new frmUnit())
            {
                form.Show();
                TabControl tabs = field<TabControl>(form, "tabMain");
                // With no unit chosen, selecting the employee tab shows one warning, and after
                // DoEvents the units tab is selected again.
                Assert.Single(answer(DialogResult.OK, () => tabs.SelectedTab = field<TabPage>(form, "tabEmployee")));
                Application.DoEvents();
                Assert.Same(field<TabPage>(form, "tabUnit"), tabs.SelectedTab);
            }
        }

        [Fact]
        public void NidWhldRowClickFillsTheIncomeEarnerPage()
        {
            Program.Current_Unit = unitWithSender();
            Program.empDao.insEmployee(new EmployeeProfileModel { NID = "0105551234567", BRANCH = "000000", EMPLOYEE_NID = "3100100123456", FIRST_NAME = "สมชาย", LAST_NAME = "ใจดี", POSTAL_CODE = "10200" });
            using (Form host = new Form())
            {
                ucEmployeeInformation page = showPage<ucEmployeeInformation>(host);
                page.loadData();
                // The search "3100-100" is expected to find the stored ID 3100100123456.
                using (frmNidWhld picker = new frmNidWhld(page, Program.empDao.getNidWhldData("3100-100")))
                {
                    picker.Show();
                    Application.DoEvents();
                    DataGridView grid = field<DataGridView>(picker, "dataGridView1");
                    grid.Rows[0].Selected = true;
                    // A plain click with a row selected must not pick that row: the picker stays
                    // open and the ID box stays empty. Only a cell click picks the row and hides
                    // the picker.
                    raise(grid, "OnClick", EventArgs.Empty);
                    Assert.True(picker.Visible, "a header click picked the selected row");
                    Assert.Equal("", field<TextBox>(page, "txtEmployeeNid").Text);

                    raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                    Assert.False(picker.Visible);
                }
                Assert.Equal("3100100123456", field<TextBox>(page, "txtEmployeeNid").Text);
                Assert.Equal("ใจดี", field<TextBox>(page, "txtLastName").Text);
                Assert.Equal("10200", field<TextBox>(page, "txtPostalCode").Text);
            }
        }

        [Fact]
        public void IncomeEarnerSaveRefusesAShortNidThenInsertsAndUpdates()
        {
            Program.Current_Unit = unitWithSender();
            using (Form host = new Form())
            {
                ucEmployeeInformation page = showPage<ucEmployeeInformation>(host);
                page.loadData();
                Button save = field<Button>(page, "btnSave");
                field<TextBox>(page, "txtEmployeeNid").Text = "310010012345";
                field<TextBox>(page, "txtFirstName").Text = "สมชาย";
                // A 12-digit ID gives one message that mentions 13, and nothing is stored.
                Assert.Contains("13", Assert.Single(answer(DialogResult.OK, save.PerformClick)));
                Assert.Equal(0, Program.empDao.getNidWhldData("").Rows.Count);

                field<TextBox>(page, "txtEmployeeNid").Text = "3100100123456";
                // The first valid save inserts the record. The second, with a new first name,
                // updates it, so row 0 holds "สมหญิง".
                answer(DialogResult.OK, save.PerformClick);
                field<TextBox>(page, "txtFirstName").Text = "สมหญิง";
                answer(DialogResult.OK, save.PerformClick);
            }
            // EMPLOYEE_PROFILE is read through Program.logConnectionString, the log.db connection.
            DataRow row = SQLiteHelper.Select(Program.logConnectionString, "SELECT * FROM EMPLOYEE_PROFILE").Rows[0];
            Assert.Equal("0105551234567", row["NID"]);
            Assert.Equal("000000", row["BRANCH"]);
            Assert.Equal("สมหญิง", row["FIRST_NAME"]);
            Assert.NotEqual("", Helper.obj2str(row["CREATE_DATE"]));
            Assert.NotEqual("", Helper.obj2str(row["UPD_DATE"]));
        }

        [Fact]
        public void EmployeeDaoInsertsFindsUpdatesAndDeletes()
        {
            EmployeeProfileModel data = new EmployeeProfileModel { NID = "0105551234567", BRANCH = "000000", EMPLOYEE_NID = "3100100123456", FIRST_NAME = "สมชาย" };
            Assert.False(Program.empDao.chkEmployeeExists(data));
            Assert.True(Program.empDao.insEmployee(data));
            Assert.True(Program.empDao.chkEmployeeExists(data));
            // Inserting the same record a second time returns false.
            Assert.False(Program.empDao.insEmployee(data));

            // The apostrophe in the surname must pass through the update and the read unchanged.
            data.LAST_NAME = "O'Neil";
            Assert.True(Program.empDao.updEmployee(data));
            Assert.Equal("O'Neil", Program.empDao.getNidWhldDataByNidWhld("3100100123456").Rows[0]["LAST_NAME"]);

            Assert.True(Program.empDao.delEmployee(data));
            Assert.False(Program.empDao.chkEmployeeExists(data));
        }

        [Fact]
        public void TambonLookupGivesMoiCodeAndPostcode()
        {
            // The three codes name a province, an amphur and a tambon, and only the tambon gets a
            // postcode.
            Program.rdbDao.insRDBMOI(new RDBMOIModel { MOI_CODE = "100000", MOI_NAME = "กรุงเทพมหานคร" });
            Program.rdbDao.insRDBMOI(new RDBMOIModel { MOI_CODE = "100100", MOI_NAME = "พระนคร" });
            Program.rdbDao.insRDBMOI(new RDBMOIModel { MOI_CODE = "100101", MOI_NAME = "พระบรมมหาราชวัง" });
            Program.rdbDao.insMOIPOSTCODE(new MOIPOSTCODEModel { MOI_CODE = "100101", POSTAL_CODE = "10200" });
            ProvinceDao provinceDao = new ProvinceDao();

            // Part of the tambon name finds one row, which carries the names of its amphur and
            // province.
            DataRow row = Assert.Single(provinceDao.getPovinceData("บรม", true).Rows.Cast<DataRow>());
            Assert.Equal("พระนคร", row["amphur"]);
            Assert.Equal("กรุงเทพมหานคร", row["province"]);
            // The province is passed in its short form, not as stored, and the code is still
            // found.
            string moiCode = provinceDao.getMoiCode("พระบรมมหาราชวัง", "พระนคร", "กรุงเทพฯ");
            Assert.Equal("100101", moiCode);
            Assert.Equal("10200", provinceDao.getPastalCode(moiCode));
            // An empty tambon name gives "999999".
            Assert.Equal("999999", provinceDao.getMoiCode("", "พระนคร", "กรุงเทพมหานคร"));
        }
    }
}
