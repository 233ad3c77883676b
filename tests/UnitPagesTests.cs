/*
 * Checks two unit pages hosted in a form. The settings page must refuse a sender ID with a wrong
 * check digit and then persist its fields. The offline registration page must add on its first
 * save and update on its second. Both pages must also refresh Program.Current_Unit.
 */
using System.Windows.Forms;
using dranolix;
using swc_gui;
using swc_gui.Enterprize;
using Xunit;

namespace swc_tests
{
    public class UnitPagesTests : ProgramFolder
    {
        [Fact]
        public void SettingsSaveRefusesAWrongCheckDigitThenWritesConfig()
        {
            Program.Current_Unit = createUnit();
            using (Form host = new Form())
            {
                ucUnitConfig page = showPage<ucUnitConfig>(host);
                page.loadData();
                Button save = field<Button>(page, "btnSave");
                field<TextBox>(page, "txtUnitName").Text = "หน่วยงาน ข";
                // By the rule in ValidateHelper.chkSenderNid, the first twelve digits weighted 13
                // down to 2 sum to 224. 224 mod 11 is 4, and (11 - 4) mod 10 is 7, so ending in 8
                // is wrong and 0105551234567 below is right.
                field<TextBox>(page, "txtSenderNid").Text = "0105551234568";
                Assert.Single(answer(DialogResult.OK, save.PerformClick));
                // The refused save leaves the stored unit name at its earlier value.
                Assert.Equal("หน่วยงาน ก", Program.unitDao.getUnit(Program.Current_Unit.unitId).unitName);

                field<TextBox>(page, "txtSenderNid").Text = "0105551234567";
                field<CheckBox>(page, "chkUseProxy").Checked = true;
                field<TextBox>(page, "txtProxyPort").Text = "8080";
                field<TextBox>(page, "txtSvsPassword").Text = "p@ss";
                answer(DialogResult.OK, save.PerformClick);
            }
            UnitModel unit = Program.unitDao.getUnit(Program.Current_Unit.unitId);
            Assert.Equal("หน่วยงาน ข", unit.unitName);
            Assert.Equal("0105551234567", unit.data.senderNid);
            Assert.Equal("Y", unit.data.useSystemProxies);
            // Only the proxy checkbox was set, so the authentication flag is expected to stay N.
            Assert.Equal("N", unit.data.proxyAuthenticationRequired);
            Assert.Equal("8080", unit.data.proxyPort);
            Assert.Equal("p@ss", unit.data.password);
            // The in-memory unit must match the database after the save.
            Assert.Equal("หน่วยงาน ข", Program.Current_Unit.unitName);
        }

        [Fact]
        public void OfflineRegistrationSaveAddsThenUpdates()
        {
            Program.Current_Unit = createUnit();
            using (Form host = new Form())
            {
                ucOfflineRegInfo page = showPage<ucOfflineRegInfo>(host);
                page.loadData();
                Button save = field<Button>(page, "btnSave");
                field<TextBox>(page, "txtRegRefNo").Text = "REG001";
                field<TextBox>(page, "txtFirstName").Text = "สมชาย";
                field<TextBox>(page, "txtRoomNo").Text = "12";
                field<TextBox>(page, "txtMooNo").Text = "3";
                Assert.Contains("เพิ่ม", Assert.Single(answer(DialogResult.OK, save.PerformClick)));

                field<TextBox>(page, "txtPostCode").Text = "10200";
                // The second save on the same page must report an update, matching the test's
                // name, rather than another add.
                Assert.Contains("ปรับปรุง", Assert.Single(answer(DialogResult.OK, save.PerformClick)));
            }
            OfflineRegInfo info = Program.unitDao.getUnit(Program.Current_Unit.unitId).offlineRegInfo;
            Assert.Equal("REG001", info.regRefNo);
            Assert.Equal("สมชาย", info.firstName);
            Assert.Equal("12", info.roomNo);
            Assert.Equal("3", info.mooNo);
            Assert.Equal("10200", info.postCode);
            Assert.Equal("10200", Program.Current_Unit.offlineRegInfo.postCode);
        }
    }
}
