/*
 * A page that edits one income earner's profile. Its fields are filled by hand, or from the row
 * picked in frmNidWhld, which is opened by btnSearch_Click and hands the pick back through
 * setNidWhld. getData then packs them, with the open unit's sender NID and branch, into an
 * EmployeeProfileModel for empDao to save or delete. The MOI code has no box of its own: it lives
 * in moiCode. setNidWhld and the tambon search set it, and clearData empties it, so it stays in
 * step with the address boxes. loadData binds the title list that cboTitle's lookups by code rely
 * on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using dranolix;
using zenrevel;

namespace swc_gui.Enterprize
{
    /// <summary>
    /// Income earners page of frmUnit: one EMPLOYEE_PROFILE row of log.db under the current unit's
    /// sender NID and branch.
    /// </summary>
    public class ucEmployeeInformation : UserControl
    {
        /// <summary>
        /// Static, so every instance and the static searchTambon share one DAO object.
        /// </summary>
        private static Util.ProvinceDao provinceDao = new Util.ProvinceDao();
        /// <summary>
        /// MOI code of the address on screen, sent as MOI_CODE by getData. It is empty until a row
        /// or tambon is picked, and clearData empties it again.
        /// </summary>
        private string moiCode = string.Empty;

        public ucEmployeeInformation()
        {
            InitializeComponent();
            // Set once here so that each DataSource assigned later in loadData shows titleName and
            // gives titleCode as SelectedValue.
            cboTitle.DisplayMember = "titleName";
            cboTitle.ValueMember = "titleCode";
        }

        /// <summary>
        /// Called each time the page is shown: titles read again, fields emptied.
        /// </summary>
        public void loadData()
        {
            cboTitle.DataSource = Program.unitDao.getAllTitle();
            clearData();
        }

        private void clearData()
        {
            // Only direct children that are TextBoxes are emptied. Labels keep their text, and the
            // title combo is reset on its own below.
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                    control.Text = string.Empty;
            }
            cboTitle.SelectedIndex = -1;
            moiCode = string.Empty;
        }

        /// <summary>
        /// Called by frmNidWhld with the income earner picked there.
        /// </summary>
        public void setNidWhld(string nidWhld)
        {
            // Only the first row is used, because of the break at the end. With no rows, every
            // field keeps what it showed before.
            foreach (DataRow row in Program.empDao.getNidWhldDataByNidWhld(nidWhld).Rows)
            {
                txtEmployeeNid.Text = Helper.obj2str(row["EMPLOYEE_NID"]);
                cboTitle.SelectedIndex = -1;
                cboTitle.SelectedValue = Helper.obj2str(row["TITLE_CODE"]);
                txtFirstName.Text = Helper.obj2str(row["FIRST_NAME"]);
                txtLastName.Text = Helper.obj2str(row["LAST_NAME"]);
                txtBuildName.Text = Helper.obj2str(row["BUILD_NAME"]);
                txtRoomNo.Text = Helper.obj2str(row["ROOM_NO"]);
                txtFloorNo.Text = Helper.obj2str(row["FLOOR_NO"]);
                txtVillageName.Text = Helper.obj2str(row["VILLAGE_NAME"]);
                txtAddNo.Text = Helper.obj2str(row["ADD_NO"]);
                txtMooNo.Text = Helper.obj2str(row["MOO_NO"]);
                txtSoi.Text = Helper.obj2str(row["SOI"]);
                txtStreetName.Text = Helper.obj2str(row["STREET_NAME"]);
                // Kept in the field rather than a box, so a later save sends the MOI code of this
                // row.
                moiCode = Helper.obj2str(row["MOI_CODE"]);
                txtTambon.Text = Helper.obj2str(row["TAMBON_NAME"]);
                txtDistrict.Text = Helper.obj2str(row["DISTRICT_NAME"]);
                txtProvince.Text = Helper.obj2str(row["PROVINCE_NAME"]);
                txtPostalCode.Text = Helper.obj2str(row["POSTAL_CODE"]);
                break;
            }
        }

        private EmployeeProfileModel getData()
        {
            EmployeeProfileModel data = new EmployeeProfileModel();
            // NID and BRANCH come from the unit open in Program.Current_Unit, not from the page,
            // so the same earner saved under two units gives two keys.
            data.NID = Program.Current_Unit.data.senderNid;
            data.BRANCH = Program.Current_Unit.data.senderBranch;
            data.EMPLOYEE_NID = txtEmployeeNid.Text.Trim();
            // Because ValueMember is titleCode, this is the code of the chosen title, not the text
            // shown.
            data.TITLE_CODE = Helper.obj2str(cboTitle.SelectedValue);
            data.FIRST_NAME = txtFirstName.Text.Trim();
            data.LAST_NAME = txtLastName.Text.Trim();
            data.BUILD_NAME = txtBuildName.Text.Trim();
            data.ROOM_NO = txtRoomNo.Text.Trim();
            data.FLOOR_NO = txtFloorNo.Text.Trim();
            data.VILLAGE_NAME = txtVillageName.Text.Trim();
            data.ADD_NO = txtAddNo.Text.Trim();
            data.MOO_NO = txtMooNo.Text.Trim();
            data.SOI = txtSoi.Text.Trim();
            data.STREET_NAME = txtStreetName.Text.Trim();
            data.MOI_CODE = moiCode;
            data.TAMBON_NAME = txtTambon.Text.Trim();
            data.DISTRICT_NAME = txtDistrict.Text.Trim();
            data.PROVINCE_NAME = txtProvince.Text.Trim();
            data.POSTAL_CODE = txtPostalCode.Text.Trim();
            return data;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The NID text goes to the search untrimmed, unlike in getData. ShowDialog blocks
            // until the dialog closes, and using then disposes it.
            using (frmNidWhld frm = new frmNidWhld(this, Program.empDao.getNidWhldData(txtEmployeeNid.Text)))
            {
                frm.ShowDialog();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            EmployeeProfileModel data = getData();
            // This check runs before any empDao call, so a NID that fails it is never looked up,
            // inserted or updated.
            if (!data.EMPLOYEE_NID.IsNumbers() || !data.EMPLOYEE_NID.chkLength(13))
            {
                MessageBoxCus.msgWarning("เลขประจำตัวผู้เสียภาษีอากรต้องเป็นตัวเลข 13 หลัก");
                return;
            }

            // The th-TH culture formats with the Thai Buddhist calendar, so the year written is
            // the Gregorian year plus 543; a Gregorian year Y becomes Y+543.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("th-TH"));
            bool saved;
            // The existence check picks update or insert. An update stamps only the UPD fields and
            // an insert only the CREATE fields, so this code never rewrites the creation stamps of
            // an existing row.
            if (Program.empDao.chkEmployeeExists(data))
            {
                data.UPD_USERID = Environment.UserName;
                data.UPD_DATE = now;
                saved = Program.empDao.updEmployee(data);
            }
            else
            {
                data.CREATE_USERID = Environment.UserName;
                data.CREATE_DATE = now;
                saved = Program.empDao.insEmployee(data);
            }

            if (saved)
                MessageBoxCus.msgSuccess("บันทึกข้อมูลเรียบร้อยแล้ว");
            else
                MessageBoxCus.msgError("บันทึกข้อมูลไม่สำเร็จ");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBoxCus.msgQuestion("ต้องการลบข้อมูลผู้มีเงินได้รายนี้ใช่หรือไม่") != DialogResult.Yes)
                return;

            // The key comes from what is on screen now, so an NID typed after loading deletes that
            // NID's row, not the one loaded. The fields are cleared only when empDao reports
            // success.
            if (Program.empDao.delEmployee(getData()))
            {
                clearData();
                MessageBoxCus.msgSuccess("ลบข้อมูลเรียบร้อยแล้ว");
            }
            else
            {
                MessageBoxCus.msgError("ไม่พบข้อมูลที่จะลบ");
            }
        }

        private void btnSearchTambon_Click(object sender, EventArgs e)
        {
            // The callback writes the tambon, district, province, MOI code and postcode together,
            // so the five values always come from the same pick.
            searchTambon(btnSearchTambon, txtTambon.Text, (address, moi, postCode) =>
            {
                txtTambon.Text = address.TUMBON;
                txtDistrict.Text = address.AMPHUR;
                txtProvince.Text = address.PROVINCE;
                moiCode = moi;
                txtPostalCode.Text = postCode;
            });
        }

        /// <summary>
        /// Lists the tambons whose name holds the text under the anchor; the one picked is handed
        /// on with its MOI code and postcode. Also used by the offline registration page.
        /// </summary>
        public static void searchTambon(Control anchor, string tambonName, Action<AddressModel, string, string> picked)
        {
            // A new menu is built on every call. Each item's handler captures its own address
            // string.
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (DataRow row in provinceDao.getPovinceData(tambonName.Trim(), true).Rows)
            {
                // Tumbon, amphur and province are joined by single spaces, for example "A B C".
                // That same text is shown as the item and later passed to getProvinceByPostCode
                // when the item is clicked.
                string address = Helper.obj2str(row["tumbon"]) + " " + Helper.obj2str(row["amphur"]) + " " + Helper.obj2str(row["province"]);
                menu.Items.Add(address, null, (sender, e) =>
                {
                    AddressModel model = provinceDao.getProvinceByPostCode(address);
                    // One click runs three lookups: the address text gives the model, its three
                    // names give the MOI code, and the MOI code gives the postcode passed to
                    // picked.
                    string moi = provinceDao.getMoiCode(model.TUMBON, model.AMPHUR, model.PROVINCE);
                    picked(model, moi, provinceDao.getPastalCode(moi));
                });
            }

            // With no match, a warning is shown instead of an empty menu. Otherwise the menu opens
            // just under the anchor, at y equal to the anchor's height.
            if (menu.Items.Count == 0)
                MessageBoxCus.msgWarning("ไม่พบตำบลที่ค้นหา");
            else
                menu.Show(anchor, 0, anchor.Height);
        }

        private IContainer components = null;
        private Label lblEmployeeNid;
        private TextBox txtEmployeeNid;
        private Button btnSearch;
        private Label lblTitle;
        private ComboBox cboTitle;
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
        private Label lblTambon;
        private TextBox txtTambon;
        private Button btnSearchTambon;
        private Label lblDistrict;
        private TextBox txtDistrict;
        private Label lblProvince;
        private TextBox txtProvince;
        private Label lblPostalCode;
        private TextBox txtPostalCode;
        private Button btnSave;
        private Button btnDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblEmployeeNid = new Label();
            this.txtEmployeeNid = new TextBox();
            this.btnSearch = new Button();
            this.lblTitle = new Label();
            this.cboTitle = new ComboBox();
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
            this.lblTambon = new Label();
            this.txtTambon = new TextBox();
            this.btnSearchTambon = new Button();
            this.lblDistrict = new Label();
            this.txtDistrict = new TextBox();
            this.lblProvince = new Label();
            this.txtProvince = new TextBox();
            this.lblPostalCode = new Label();
            this.txtPostalCode = new TextBox();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();
            // 
            // lblEmployeeNid
            // 
            this.lblEmployeeNid.Location = new Point(20, 23);
            this.lblEmployeeNid.Name = "lblEmployeeNid";
            this.lblEmployeeNid.Size = new Size(155, 20);
            this.lblEmployeeNid.TabIndex = 0;
            this.lblEmployeeNid.Text = "เลขประจำตัวผู้เสียภาษีอากร";
            // 
            // txtEmployeeNid
            // 
            this.txtEmployeeNid.Location = new Point(180, 20);
            this.txtEmployeeNid.Name = "txtEmployeeNid";
            this.txtEmployeeNid.Size = new Size(230, 24);
            this.txtEmployeeNid.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.FromArgb(98, 190, 187);
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(440, 17);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(120, 30);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "ค้นหา";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(20, 59);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(155, 20);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "คำนำหน้าชื่อ";
            // 
            // cboTitle
            // 
            this.cboTitle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTitle.Location = new Point(180, 56);
            this.cboTitle.Name = "cboTitle";
            this.cboTitle.Size = new Size(230, 24);
            this.cboTitle.TabIndex = 4;
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new Point(20, 95);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new Size(155, 20);
            this.lblFirstName.TabIndex = 5;
            this.lblFirstName.Text = "ชื่อ";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new Point(180, 92);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(230, 24);
            this.txtFirstName.TabIndex = 6;
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new Point(440, 95);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new Size(155, 20);
            this.lblLastName.TabIndex = 7;
            this.lblLastName.Text = "นามสกุล";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new Point(600, 92);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new Size(200, 24);
            this.txtLastName.TabIndex = 8;
            // 
            // lblBuildName
            // 
            this.lblBuildName.Location = new Point(20, 131);
            this.lblBuildName.Name = "lblBuildName";
            this.lblBuildName.Size = new Size(155, 20);
            this.lblBuildName.TabIndex = 9;
            this.lblBuildName.Text = "อาคาร";
            // 
            // txtBuildName
            // 
            this.txtBuildName.Location = new Point(180, 128);
            this.txtBuildName.Name = "txtBuildName";
            this.txtBuildName.Size = new Size(230, 24);
            this.txtBuildName.TabIndex = 10;
            // 
            // lblRoomNo
            // 
            this.lblRoomNo.Location = new Point(440, 131);
            this.lblRoomNo.Name = "lblRoomNo";
            this.lblRoomNo.Size = new Size(155, 20);
            this.lblRoomNo.TabIndex = 11;
            this.lblRoomNo.Text = "ห้องเลขที่";
            // 
            // txtRoomNo
            // 
            this.txtRoomNo.Location = new Point(600, 128);
            this.txtRoomNo.Name = "txtRoomNo";
            this.txtRoomNo.Size = new Size(200, 24);
            this.txtRoomNo.TabIndex = 12;
            // 
            // lblFloorNo
            // 
            this.lblFloorNo.Location = new Point(20, 167);
            this.lblFloorNo.Name = "lblFloorNo";
            this.lblFloorNo.Size = new Size(155, 20);
            this.lblFloorNo.TabIndex = 13;
            this.lblFloorNo.Text = "ชั้นที่";
            // 
            // txtFloorNo
            // 
            this.txtFloorNo.Location = new Point(180, 164);
            this.txtFloorNo.Name = "txtFloorNo";
            this.txtFloorNo.Size = new Size(230, 24);
            this.txtFloorNo.TabIndex = 14;
            // 
            // lblVillageName
            // 
            this.lblVillageName.Location = new Point(440, 167);
            this.lblVillageName.Name = "lblVillageName";
            this.lblVillageName.Size = new Size(155, 20);
            this.lblVillageName.TabIndex = 15;
            this.lblVillageName.Text = "หมู่บ้าน";
            // 
            // txtVillageName
            // 
            this.txtVillageName.Location = new Point(600, 164);
            this.txtVillageName.Name = "txtVillageName";
            this.txtVillageName.Size = new Size(200, 24);
            this.txtVillageName.TabIndex = 16;
            // 
            // lblAddNo
            // 
            this.lblAddNo.Location = new Point(20, 203);
            this.lblAddNo.Name = "lblAddNo";
            this.lblAddNo.Size = new Size(155, 20);
            this.lblAddNo.TabIndex = 17;
            this.lblAddNo.Text = "เลขที่";
            // 
            // txtAddNo
            // 
            this.txtAddNo.Location = new Point(180, 200);
            this.txtAddNo.Name = "txtAddNo";
            this.txtAddNo.Size = new Size(230, 24);
            this.txtAddNo.TabIndex = 18;
            // 
            // lblMooNo
            // 
            this.lblMooNo.Location = new Point(440, 203);
            this.lblMooNo.Name = "lblMooNo";
            this.lblMooNo.Size = new Size(155, 20);
            this.lblMooNo.TabIndex = 19;
            this.lblMooNo.Text = "หมู่ที่";
            // 
            // txtMooNo
            // 
            this.txtMooNo.Location = new Point(600, 200);
            this.txtMooNo.Name = "txtMooNo";
            this.txtMooNo.Size = new Size(200, 24);
            this.txtMooNo.TabIndex = 20;
            // 
            // lblSoi
            // 
            this.lblSoi.Location = new Point(20, 239);
            this.lblSoi.Name = "lblSoi";
            this.lblSoi.Size = new Size(155, 20);
            this.lblSoi.TabIndex = 21;
            this.lblSoi.Text = "ซอย";
            // 
            // txtSoi
            // 
            this.txtSoi.Location = new Point(180, 236);
            this.txtSoi.Name = "txtSoi";
            this.txtSoi.Size = new Size(230, 24);
            this.txtSoi.TabIndex = 22;
            // 
            // lblStreetName
            // 
            this.lblStreetName.Location = new Point(440, 239);
            this.lblStreetName.Name = "lblStreetName";
            this.lblStreetName.Size = new Size(155, 20);
            this.lblStreetName.TabIndex = 23;
            this.lblStreetName.Text = "ถนน";
            // 
            // txtStreetName
            // 
            this.txtStreetName.Location = new Point(600, 236);
            this.txtStreetName.Name = "txtStreetName";
            this.txtStreetName.Size = new Size(200, 24);
            this.txtStreetName.TabIndex = 24;
            // 
            // lblTambon
            // 
            this.lblTambon.Location = new Point(20, 275);
            this.lblTambon.Name = "lblTambon";
            this.lblTambon.Size = new Size(155, 20);
            this.lblTambon.TabIndex = 25;
            this.lblTambon.Text = "ตำบล/แขวง";
            // 
            // txtTambon
            // 
            this.txtTambon.Location = new Point(180, 272);
            this.txtTambon.Name = "txtTambon";
            this.txtTambon.Size = new Size(230, 24);
            this.txtTambon.TabIndex = 26;
            // 
            // btnSearchTambon
            // 
            this.btnSearchTambon.BackColor = Color.FromArgb(98, 190, 187);
            this.btnSearchTambon.FlatStyle = FlatStyle.Flat;
            this.btnSearchTambon.ForeColor = Color.White;
            this.btnSearchTambon.Location = new Point(440, 269);
            this.btnSearchTambon.Name = "btnSearchTambon";
            this.btnSearchTambon.Size = new Size(120, 30);
            this.btnSearchTambon.TabIndex = 27;
            this.btnSearchTambon.Text = "ค้นหาตำบล";
            this.btnSearchTambon.UseVisualStyleBackColor = false;
            this.btnSearchTambon.Click += new EventHandler(this.btnSearchTambon_Click);
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new Point(20, 311);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new Size(155, 20);
            this.lblDistrict.TabIndex = 28;
            this.lblDistrict.Text = "อำเภอ/เขต";
            // 
            // txtDistrict
            // 
            this.txtDistrict.Location = new Point(180, 308);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Size = new Size(230, 24);
            this.txtDistrict.TabIndex = 29;
            // 
            // lblProvince
            // 
            this.lblProvince.Location = new Point(440, 311);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new Size(155, 20);
            this.lblProvince.TabIndex = 30;
            this.lblProvince.Text = "จังหวัด";
            // 
            // txtProvince
            // 
            this.txtProvince.Location = new Point(600, 308);
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new Size(200, 24);
            this.txtProvince.TabIndex = 31;
            // 
            // lblPostalCode
            // 
            this.lblPostalCode.Location = new Point(20, 347);
            this.lblPostalCode.Name = "lblPostalCode";
            this.lblPostalCode.Size = new Size(155, 20);
            this.lblPostalCode.TabIndex = 32;
            this.lblPostalCode.Text = "รหัสไปรษณีย์";
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Location = new Point(180, 344);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Size = new Size(230, 24);
            this.txtPostalCode.TabIndex = 33;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(98, 190, 187);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(180, 390);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(110, 32);
            this.btnSave.TabIndex = 34;
            this.btnSave.Text = "บันทึก";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(98, 190, 187);
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(300, 390);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(110, 32);
            this.btnDelete.TabIndex = 35;
            this.btnDelete.Text = "ลบ";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // ucEmployeeInformation
            // 
            this.Controls.Add(this.lblEmployeeNid);
            this.Controls.Add(this.txtEmployeeNid);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.cboTitle);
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
            this.Controls.Add(this.lblTambon);
            this.Controls.Add(this.txtTambon);
            this.Controls.Add(this.btnSearchTambon);
            this.Controls.Add(this.lblDistrict);
            this.Controls.Add(this.txtDistrict);
            this.Controls.Add(this.lblProvince);
            this.Controls.Add(this.txtProvince);
            this.Controls.Add(this.lblPostalCode);
            this.Controls.Add(this.txtPostalCode);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Name = "ucEmployeeInformation";
            this.Size = new Size(820, 520);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
