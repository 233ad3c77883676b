/*
 * Shows and edits the offline registration details of the unit held in Program.Current_Unit.
 * loadData copies each field of that unit's offlineRegInfo into a text box. btnSave_Click builds a
 * new OfflineRegInfo from the trimmed box texts and passes it to
 * Program.unitDao.createOrUpdateOfflineRegInfo. It then reloads Program.Current_Unit, so the next
 * loadData shows what was saved. Program.Current_Unit must be set before the page is shown or
 * saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dranolix;

namespace swc_gui.Enterprize
{
    /// <summary>
    /// Offline registration page of frmUnit: the current unit's OFFLINEREGINFO row.
    /// </summary>
    public class ucOfflineRegInfo : UserControl
    {
        public ucOfflineRegInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called each time the page is shown.
        /// </summary>
        public void loadData()
        {
            // Reads the cached unit rather than the DAO, so it shows whatever Program.Current_Unit
            // held when it was last set; btnSave_Click refreshes that cache after each save.
            OfflineRegInfo info = Program.Current_Unit.offlineRegInfo;
            txtRegRefNo.Text = info.regRefNo;
            txtNid.Text = info.nid;
            txtBranchNo.Text = info.branchNo;
            txtTitleName.Text = info.titleName;
            txtFirstName.Text = info.firstName;
            txtLastName.Text = info.lastName;
            txtDeptName.Text = info.deptName;
            txtBuildName.Text = info.buildName;
            txtVillageName.Text = info.villageName;
            txtFloorNo.Text = info.floorNo;
            txtRoomNo.Text = info.roomNo;
            txtAddNo.Text = info.addNo;
            txtMooNo.Text = info.mooNo;
            txtSoi.Text = info.soi;
            txtStreetName.Text = info.streetName;
            txtProvince.Text = info.province;
            txtAmphur.Text = info.amphur;
            txtTumbon.Text = info.tumbon;
            txtPostCode.Text = info.postCode;
            txtTelephone.Text = info.telephone;
            txtEmail.Text = info.email;
        }

        private void btnSearchTambon_Click(object sender, EventArgs e)
        {
            // The callback overwrites four boxes at once: tambon, amphur and province come from
            // the chosen address, and the post code from the callback's own argument. Nothing is
            // saved until btnSave_Click.
            ucEmployeeInformation.searchTambon(btnSearchTambon, txtTumbon.Text, (address, moiCode, postCode) =>
            {
                txtTumbon.Text = address.TUMBON;
                txtAmphur.Text = address.AMPHUR;
                txtProvince.Text = address.PROVINCE;
                txtPostCode.Text = postCode;
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A fresh object is filled from the form instead of editing the cached one. Every text
            // is trimmed, so a box holding only spaces is saved as an empty string.
            OfflineRegInfo info = new OfflineRegInfo();
            // The unit id comes from the current unit, not from a box, so the row is tied to the
            // unit being edited.
            info.unitId = Program.Current_Unit.unitId;
            info.regRefNo = txtRegRefNo.Text.Trim();
            info.nid = txtNid.Text.Trim();
            info.branchNo = txtBranchNo.Text.Trim();
            info.titleName = txtTitleName.Text.Trim();
            info.firstName = txtFirstName.Text.Trim();
            info.lastName = txtLastName.Text.Trim();
            info.deptName = txtDeptName.Text.Trim();
            info.buildName = txtBuildName.Text.Trim();
            info.villageName = txtVillageName.Text.Trim();
            info.floorNo = txtFloorNo.Text.Trim();
            info.roomNo = txtRoomNo.Text.Trim();
            info.addNo = txtAddNo.Text.Trim();
            info.mooNo = txtMooNo.Text.Trim();
            info.soi = txtSoi.Text.Trim();
            info.streetName = txtStreetName.Text.Trim();
            info.province = txtProvince.Text.Trim();
            info.amphur = txtAmphur.Text.Trim();
            info.tumbon = txtTumbon.Text.Trim();
            info.postCode = txtPostCode.Text.Trim();
            info.telephone = txtTelephone.Text.Trim();
            info.email = txtEmail.Text.Trim();

            // Either result shows a success message; the returned flag only picks which text
            // appears.
            if (Program.unitDao.createOrUpdateOfflineRegInfo(info))
                MessageBoxCus.msgSuccess("ปรับปรุงข้อมูลลงทะเบียนเรียบร้อยแล้ว");
            else
                MessageBoxCus.msgSuccess("เพิ่มข้อมูลลงทะเบียนเรียบร้อยแล้ว");
            // Reloads the unit so that Program.Current_Unit.offlineRegInfo matches the saved row,
            // since loadData reads only that cache.
            Program.Current_Unit = Program.unitDao.getUnit(info.unitId);
        }

        private IContainer components = null;
        private Label lblRegRefNo;
        private TextBox txtRegRefNo;
        private Label lblNid;
        private TextBox txtNid;
        private Label lblBranchNo;
        private TextBox txtBranchNo;
        private Label lblTitleName;
        private TextBox txtTitleName;
        private Label lblDeptName;
        private TextBox txtDeptName;
        private Label lblFirstName;
        private TextBox txtFirstName;
        private Label lblLastName;
        private TextBox txtLastName;
        private Label lblBuildName;
        private TextBox txtBuildName;
        private Label lblRoomNo;
        private TextBox txtRoomNo;
        private Label lblFloorNo;
        private TextBox txtFloorNo;
        private Label lblVillageName;
        private TextBox txtVillageName;
        private Label lblAddNo;
        private TextBox txtAddNo;
        private Label lblMooNo;
        private TextBox txtMooNo;
        private Label lblSoi;
        private TextBox txtSoi;
        private Label lblStreetName;
        private TextBox txtStreetName;
        private Label lblTumbon;
        private TextBox txtTumbon;
        private Button btnSearchTambon;
        private Label lblAmphur;
        private TextBox txtAmphur;
        private Label lblProvince;
        private TextBox txtProvince;
        private Label lblPostCode;
        private TextBox txtPostCode;
        private Label lblTelephone;
        private TextBox txtTelephone;
        private Label lblEmail;
        private TextBox txtEmail;
        private Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the fields out in two columns. Labels sit at x 20 and 440 and boxes at 180 and 600,
        /// with rows 36 pixels apart; tab indexes run left then right, row by row.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRegRefNo = new Label();
            this.txtRegRefNo = new TextBox();
            this.lblNid = new Label();
            this.txtNid = new TextBox();
            this.lblBranchNo = new Label();
            this.txtBranchNo = new TextBox();
            this.lblTitleName = new Label();
            this.txtTitleName = new TextBox();
            this.lblDeptName = new Label();
            this.txtDeptName = new TextBox();
            this.lblFirstName = new Label();
            this.txtFirstName = new TextBox();
            this.lblLastName = new Label();
            this.txtLastName = new TextBox();
            this.lblBuildName = new Label();
            this.txtBuildName = new TextBox();
            this.lblRoomNo = new Label();
            this.txtRoomNo = new TextBox();
            this.lblFloorNo = new Label();
            this.txtFloorNo = new TextBox();
            this.lblVillageName = new Label();
            this.txtVillageName = new TextBox();
            this.lblAddNo = new Label();
            this.txtAddNo = new TextBox();
            this.lblMooNo = new Label();
            this.txtMooNo = new TextBox();
            this.lblSoi = new Label();
            this.txtSoi = new TextBox();
            this.lblStreetName = new Label();
            this.txtStreetName = new TextBox();
            this.lblTumbon = new Label();
            this.txtTumbon = new TextBox();
            this.btnSearchTambon = new Button();
            this.lblAmphur = new Label();
            this.txtAmphur = new TextBox();
            this.lblProvince = new Label();
            this.txtProvince = new TextBox();
            this.lblPostCode = new Label();
            this.txtPostCode = new TextBox();
            this.lblTelephone = new Label();
            this.txtTelephone = new TextBox();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.btnSave = new Button();
            this.SuspendLayout();
            // 
            // lblRegRefNo
            // 
            this.lblRegRefNo.Location = new Point(20, 23);
            this.lblRegRefNo.Name = "lblRegRefNo";
            this.lblRegRefNo.Size = new Size(155, 20);
            this.lblRegRefNo.TabIndex = 0;
            this.lblRegRefNo.Text = "เลขอ้างอิงการลงทะเบียน";
            // 
            // txtRegRefNo
            // 
            this.txtRegRefNo.Location = new Point(180, 20);
            this.txtRegRefNo.Name = "txtRegRefNo";
            this.txtRegRefNo.Size = new Size(230, 24);
            this.txtRegRefNo.TabIndex = 1;
            // 
            // lblNid
            // 
            this.lblNid.Location = new Point(20, 59);
            this.lblNid.Name = "lblNid";
            this.lblNid.Size = new Size(155, 20);
            this.lblNid.TabIndex = 2;
            this.lblNid.Text = "เลขประจำตัวผู้เสียภาษีอากร";
            // 
            // txtNid
            // 
            this.txtNid.Location = new Point(180, 56);
            this.txtNid.Name = "txtNid";
            this.txtNid.Size = new Size(230, 24);
            this.txtNid.TabIndex = 3;
            // 
            // lblBranchNo
            // 
            this.lblBranchNo.Location = new Point(440, 59);
            this.lblBranchNo.Name = "lblBranchNo";
            this.lblBranchNo.Size = new Size(155, 20);
            this.lblBranchNo.TabIndex = 4;
            this.lblBranchNo.Text = "สาขา";
            // 
            // txtBranchNo
            // 
            this.txtBranchNo.Location = new Point(600, 56);
            this.txtBranchNo.Name = "txtBranchNo";
            this.txtBranchNo.Size = new Size(200, 24);
            this.txtBranchNo.TabIndex = 5;
            // 
            // lblTitleName
            // 
            this.lblTitleName.Location = new Point(20, 95);
            this.lblTitleName.Name = "lblTitleName";
            this.lblTitleName.Size = new Size(155, 20);
            this.lblTitleName.TabIndex = 6;
            this.lblTitleName.Text = "คำนำหน้าชื่อ";
            // 
            // txtTitleName
            // 
            this.txtTitleName.Location = new Point(180, 92);
            this.txtTitleName.Name = "txtTitleName";
            this.txtTitleName.Size = new Size(230, 24);
            this.txtTitleName.TabIndex = 7;
            // 
            // lblDeptName
            // 
            this.lblDeptName.Location = new Point(440, 95);
            this.lblDeptName.Name = "lblDeptName";
            this.lblDeptName.Size = new Size(155, 20);
            this.lblDeptName.TabIndex = 8;
            this.lblDeptName.Text = "ชื่อหน่วยงาน";
            // 
            // txtDeptName
            // 
            this.txtDeptName.Location = new Point(600, 92);
            this.txtDeptName.Name = "txtDeptName";
            this.txtDeptName.Size = new Size(200, 24);
            this.txtDeptName.TabIndex = 9;
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new Point(20, 131);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new Size(155, 20);
            this.lblFirstName.TabIndex = 10;
            this.lblFirstName.Text = "ชื่อ";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new Point(180, 128);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(230, 24);
            this.txtFirstName.TabIndex = 11;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new Point(440, 131);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new Size(155, 20);
            this.lblLastName.TabIndex = 12;
            this.lblLastName.Text = "นามสกุล";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new Point(600, 128);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new Size(200, 24);
            this.txtLastName.TabIndex = 13;
            // 
            // lblBuildName
            // 
            this.lblBuildName.Location = new Point(20, 167);
            this.lblBuildName.Name = "lblBuildName";
            this.lblBuildName.Size = new Size(155, 20);
            this.lblBuildName.TabIndex = 14;
            this.lblBuildName.Text = "อาคาร";
            // 
            // txtBuildName
            // 
            this.txtBuildName.Location = new Point(180, 164);
            this.txtBuildName.Name = "txtBuildName";
            this.txtBuildName.Size = new Size(230, 24);
            this.txtBuildName.TabIndex = 15;
            // 
            // lblRoomNo
            // 
            this.lblRoomNo.Location = new Point(440, 167);
            this.lblRoomNo.Name = "lblRoomNo";
            this.lblRoomNo.Size = new Size(155, 20);
            this.lblRoomNo.TabIndex = 16;
            this.lblRoomNo.Text = "ห้องเลขที่";
            // 
            // txtRoomNo
            // 
            this.txtRoomNo.Location = new Point(600, 164);
            this.txtRoomNo.Name = "txtRoomNo";
            this.txtRoomNo.Size = new Size(200, 24);
            this.txtRoomNo.TabIndex = 17;
            // 
            // lblFloorNo
            // 
            this.lblFloorNo.Location = new Point(20, 203);
            this.lblFloorNo.Name = "lblFloorNo";
            this.lblFloorNo.Size = new Size(155, 20);
            this.lblFloorNo.TabIndex = 18;
            this.lblFloorNo.Text = "ชั้นที่";
            // 
            // txtFloorNo
            // 
            this.txtFloorNo.Location = new Point(180, 200);
            this.txtFloorNo.Name = "txtFloorNo";
            this.txtFloorNo.Size = new Size(230, 24);
            this.txtFloorNo.TabIndex = 19;
            // 
            // lblVillageName
            // 
            this.lblVillageName.Location = new Point(440, 203);
            this.lblVillageName.Name = "lblVillageName";
            this.lblVillageName.Size = new Size(155, 20);
            this.lblVillageName.TabIndex = 20;
            this.lblVillageName.Text = "หมู่บ้าน";
            // 
            // txtVillageName
            // 
            this.txtVillageName.Location = new Point(600, 200);
            this.txtVillageName.Name = "txtVillageName";
            this.txtVillageName.Size = new Size(200, 24);
            this.txtVillageName.TabIndex = 21;
            // 
            // lblAddNo
            // 
            this.lblAddNo.Location = new Point(20, 239);
            this.lblAddNo.Name = "lblAddNo";
            this.lblAddNo.Size = new Size(155, 20);
            this.lblAddNo.TabIndex = 22;
            this.lblAddNo.Text = "เลขที่";
            // 
            // txtAddNo
            // 
            this.txtAddNo.Location = new Point(180, 236);
            this.txtAddNo.Name = "txtAddNo";
            this.txtAddNo.Size = new Size(230, 24);
            this.txtAddNo.TabIndex = 23;
            // 
            // lblMooNo
            // 
            this.lblMooNo.Location = new Point(440, 239);
            this.lblMooNo.Name = "lblMooNo";
            this.lblMooNo.Size = new Size(155, 20);
            this.lblMooNo.TabIndex = 24;
            this.lblMooNo.Text = "หมู่ที่";
            // 
            // txtMooNo
            // 
            this.txtMooNo.Location = new Point(600, 236);
            this.txtMooNo.Name = "txtMooNo";
            this.txtMooNo.Size = new Size(200, 24);
            this.txtMooNo.TabIndex = 25;
            // 
            // lblSoi
            // 
            this.lblSoi.Location = new Point(20, 275);
            this.lblSoi.Name = "lblSoi";
            this.lblSoi.Size = new Size(155, 20);
            this.lblSoi.TabIndex = 26;
            this.lblSoi.Text = "ซอย";
            // 
            // txtSoi
            // 
            this.txtSoi.Location = new Point(180, 272);
            this.txtSoi.Name = "txtSoi";
            this.txtSoi.Size = new Size(230, 24);
            this.txtSoi.TabIndex = 27;
            // 
            // lblStreetName
            // 
            this.lblStreetName.Location = new Point(440, 275);
            this.lblStreetName.Name = "lblStreetName";
            this.lblStreetName.Size = new Size(155, 20);
            this.lblStreetName.TabIndex = 28;
            this.lblStreetName.Text = "ถนน";
            // 
            // txtStreetName
            // 
            this.txtStreetName.Location = new Point(600, 272);
            this.txtStreetName.Name = "txtStreetName";
            this.txtStreetName.Size = new Size(200, 24);
            this.txtStreetName.TabIndex = 29;
            // 
            // lblTumbon
            // 
            this.lblTumbon.Location = new Point(20, 311);
            this.lblTumbon.Name = "lblTumbon";
            this.lblTumbon.Size = new Size(155, 20);
            this.lblTumbon.TabIndex = 30;
            this.lblTumbon.Text = "ตำบล/แขวง";
            // 
            // txtTumbon
            // 
            this.txtTumbon.Location = new Point(180, 308);
            this.txtTumbon.Name = "txtTumbon";
            this.txtTumbon.Size = new Size(230, 24);
            this.txtTumbon.TabIndex = 31;
            // 
            // btnSearchTambon
            // 
            this.btnSearchTambon.BackColor = Color.FromArgb(98, 190, 187);
            this.btnSearchTambon.FlatStyle = FlatStyle.Flat;
            this.btnSearchTambon.ForeColor = Color.White;
            this.btnSearchTambon.Location = new Point(440, 305);
            this.btnSearchTambon.Name = "btnSearchTambon";
            this.btnSearchTambon.Size = new Size(120, 30);
            this.btnSearchTambon.TabIndex = 32;
            this.btnSearchTambon.Text = "ค้นหาตำบล";
            this.btnSearchTambon.UseVisualStyleBackColor = false;
            this.btnSearchTambon.Click += new EventHandler(this.btnSearchTambon_Click);
            // 
            // lblAmphur
            // 
            this.lblAmphur.Location = new Point(20, 347);
            this.lblAmphur.Name = "lblAmphur";
            this.lblAmphur.Size = new Size(155, 20);
            this.lblAmphur.TabIndex = 33;
            this.lblAmphur.Text = "อำเภอ/เขต";
            // 
            // txtAmphur
            // 
            this.txtAmphur.Location = new Point(180, 344);
            this.txtAmphur.Name = "txtAmphur";
            this.txtAmphur.Size = new Size(230, 24);
            this.txtAmphur.TabIndex = 34;
            // 
            // lblProvince
            // 
            this.lblProvince.Location = new Point(440, 347);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new Size(155, 20);
            this.lblProvince.TabIndex = 35;
            this.lblProvince.Text = "จังหวัด";
            // 
            // txtProvince
            // 
            this.txtProvince.Location = new Point(600, 344);
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new Size(200, 24);
            this.txtProvince.TabIndex = 36;
            // 
            // lblPostCode
            // 
            this.lblPostCode.Location = new Point(20, 383);
            this.lblPostCode.Name = "lblPostCode";
            this.lblPostCode.Size = new Size(155, 20);
            this.lblPostCode.TabIndex = 37;
            this.lblPostCode.Text = "รหัสไปรษณีย์";
            // 
            // txtPostCode
            // 
            this.txtPostCode.Location = new Point(180, 380);
            this.txtPostCode.Name = "txtPostCode";
            this.txtPostCode.Size = new Size(230, 24);
            this.txtPostCode.TabIndex = 38;
            // 
            // lblTelephone
            // 
            this.lblTelephone.Location = new Point(440, 383);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new Size(155, 20);
            this.lblTelephone.TabIndex = 39;
            this.lblTelephone.Text = "โทรศัพท์";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new Point(600, 380);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new Size(200, 24);
            this.txtTelephone.TabIndex = 40;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new Point(20, 419);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(155, 20);
            this.lblEmail.TabIndex = 41;
            this.lblEmail.Text = "อีเมล";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(180, 416);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(230, 24);
            this.txtEmail.TabIndex = 42;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(98, 190, 187);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(180, 462);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(110, 32);
            this.btnSave.TabIndex = 43;
            this.btnSave.Text = "บันทึก";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // ucOfflineRegInfo
            // 
            this.Controls.Add(this.lblRegRefNo);
            this.Controls.Add(this.txtRegRefNo);
            this.Controls.Add(this.lblNid);
            this.Controls.Add(this.txtNid);
            this.Controls.Add(this.lblBranchNo);
            this.Controls.Add(this.txtBranchNo);
            this.Controls.Add(this.lblTitleName);
            this.Controls.Add(this.txtTitleName);
            this.Controls.Add(this.lblDeptName);
            this.Controls.Add(this.txtDeptName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblBuildName);
            this.Controls.Add(this.txtBuildName);
            this.Controls.Add(this.lblRoomNo);
            this.Controls.Add(this.txtRoomNo);
            this.Controls.Add(this.lblFloorNo);
            this.Controls.Add(this.txtFloorNo);
            this.Controls.Add(this.lblVillageName);
            this.Controls.Add(this.txtVillageName);
            this.Controls.Add(this.lblAddNo);
            this.Controls.Add(this.txtAddNo);
            this.Controls.Add(this.lblMooNo);
            this.Controls.Add(this.txtMooNo);
            this.Controls.Add(this.lblSoi);
            this.Controls.Add(this.txtSoi);
            this.Controls.Add(this.lblStreetName);
            this.Controls.Add(this.txtStreetName);
            this.Controls.Add(this.lblTumbon);
            this.Controls.Add(this.txtTumbon);
            this.Controls.Add(this.btnSearchTambon);
            this.Controls.Add(this.lblAmphur);
            this.Controls.Add(this.txtAmphur);
            this.Controls.Add(this.lblProvince);
            this.Controls.Add(this.txtProvince);
            this.Controls.Add(this.lblPostCode);
            this.Controls.Add(this.txtPostCode);
            this.Controls.Add(this.lblTelephone);
            this.Controls.Add(this.txtTelephone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.btnSave);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Name = "ucOfflineRegInfo";
            this.Size = new Size(820, 520);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
