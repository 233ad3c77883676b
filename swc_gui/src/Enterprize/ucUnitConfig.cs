/*
 * Shows and edits the settings of the unit held in Program.Current_Unit. loadData copies the unit
 * name, form path and the fields of unit.data into text boxes and check boxes. The save button
 * checks the sender id, builds a new UnitModel from the controls and writes it through
 * Program.unitDao. It then reloads Program.Current_Unit from the DAO, so a later loadData shows
 * the stored row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dranolix;

namespace swc_gui.Enterprize
{
    /// <summary>
    /// Settings page of frmUnit: the current unit's name and RD form path and its CONFIG row.
    /// </summary>
    public class ucUnitConfig : UserControl
    {
        public ucUnitConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called each time the page is shown; the Y/N flags show as check boxes.
        /// </summary>
        public void loadData()
        {
            // Program.Current_Unit and its data object must be set before this runs; if either is
            // null, reading the fields throws.
            UnitModel unit = Program.Current_Unit;
            txtUnitName.Text = unit.unitName;
            txtRdformPath.Text = unit.rdform_path;
            txtPrivateKey.Text = unit.data.clientPriKeyName;
            txtPublicKey.Text = unit.data.clientPubKeyName;
            txtPassphase.Text = unit.data.passphase;
            txtSenderNid.Text = unit.data.senderNid;
            txtSenderBranch.Text = unit.data.senderBranch;
            txtRegRefNo.Text = unit.data.regRefNo;
            // Only the exact string "Y" checks a box; "y", "N", an empty string or null leave it
            // unchecked.
            chkUseProxy.Checked = "Y".Equals(unit.data.useSystemProxies);
            txtProxyHost.Text = unit.data.proxyHost;
            txtProxyPort.Text = unit.data.proxyPort;
            chkProxyAuthen.Checked = "Y".Equals(unit.data.proxyAuthenticationRequired);
            txtProxyUser.Text = unit.data.proxyUser;
            txtProxyPassword.Text = unit.data.proxyPassword;
            txtSvsUser.Text = unit.data.username;
            txtSvsPassword.Text = unit.data.password;
            chkUseJavaCustomEnv.Checked = "Y".Equals(unit.data.useJavaCustomEnv);
            txtJavaPath.Text = unit.data.javaPath;
            chkUseVmOptions.Checked = "Y".Equals(unit.data.useVmOptions);
            txtVmOptions.Text = unit.data.vmOptions;
        }

        /// <summary>
        /// Turns a box back into the "Y"/"N" form that loadData reads, so a checked box saves "Y"
        /// and shows as checked again on reload.
        /// </summary>
        private static string flag(CheckBox checkBox)
        {
            return checkBox.Checked ? "Y" : "N";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The sender id is trimmed before it is checked. If the check fails, a warning is
            // shown and nothing is built or written.
            if (!txtSenderNid.Text.Trim().isSenderNid())
            {
                MessageBoxCus.msgWarning("เลขประจำตัวผู้ส่งไม่ถูกต้อง");
                return;
            }

            // A fresh model is filled instead of editing Current_Unit, so the in-memory unit keeps
            // its old values until the reload below. Only unitId is carried over, and it picks the
            // row to update.
            UnitModel unit = new UnitModel();
            unit.unitId = Program.Current_Unit.unitId;
            unit.unitName = txtUnitName.Text.Trim();
            unit.rdform_path = txtRdformPath.Text.Trim();
            unit.data = new Data();
            unit.data.clientPriKeyName = txtPrivateKey.Text.Trim();
            unit.data.clientPubKeyName = txtPublicKey.Text.Trim();
            // The passphrase and both passwords are stored untrimmed, unlike the other text
            // fields, so their leading and trailing spaces are kept.
            unit.data.passphase = txtPassphase.Text;
            unit.data.senderNid = txtSenderNid.Text.Trim();
            unit.data.senderBranch = txtSenderBranch.Text.Trim();
            unit.data.regRefNo = txtRegRefNo.Text.Trim();
            unit.data.useSystemProxies = flag(chkUseProxy);
            unit.data.proxyHost = txtProxyHost.Text.Trim();
            unit.data.proxyPort = txtProxyPort.Text.Trim();
            unit.data.proxyAuthenticationRequired = flag(chkProxyAuthen);
            unit.data.proxyUser = txtProxyUser.Text.Trim();
            unit.data.proxyPassword = txtProxyPassword.Text;
            unit.data.username = txtSvsUser.Text.Trim();
            unit.data.password = txtSvsPassword.Text;
            unit.data.useJavaCustomEnv = flag(chkUseJavaCustomEnv);
            unit.data.javaPath = txtJavaPath.Text.Trim();
            unit.data.useVmOptions = flag(chkUseVmOptions);
            unit.data.vmOptions = txtVmOptions.Text.Trim();

            Program.unitDao.update(unit);
            MessageBoxCus.msgSuccess("บันทึกการตั้งค่าเรียบร้อยแล้ว");
            // Reloading replaces Current_Unit with what the DAO stored, not with the model built
            // above.
            Program.Current_Unit = Program.unitDao.getUnit(unit.unitId);
        }

        private IContainer components = null;
        private Label lblUnitName;
        private TextBox txtUnitName;
        private Label lblRdformPath;
        private TextBox txtRdformPath;
        private Label lblSenderNid;
        private TextBox txtSenderNid;
        private Label lblSenderBranch;
        private TextBox txtSenderBranch;
        private Label lblRegRefNo;
        private TextBox txtRegRefNo;
        private Label lblPrivateKey;
        private TextBox txtPrivateKey;
        private Label lblPublicKey;
        private TextBox txtPublicKey;
        private Label lblPassphase;
        private TextBox txtPassphase;
        private Label lblSvsUser;
        private TextBox txtSvsUser;
        private Label lblSvsPassword;
        private TextBox txtSvsPassword;
        private CheckBox chkUseProxy;
        private CheckBox chkProxyAuthen;
        private Label lblProxyHost;
        private TextBox txtProxyHost;
        private Label lblProxyPort;
        private TextBox txtProxyPort;
        private Label lblProxyUser;
        private TextBox txtProxyUser;
        private Label lblProxyPassword;
        private TextBox txtProxyPassword;
        private CheckBox chkUseJavaCustomEnv;
        private CheckBox chkUseVmOptions;
        private Label lblJavaPath;
        private TextBox txtJavaPath;
        private Label lblVmOptions;
        private TextBox txtVmOptions;
        private Button btnSave;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), then lets the base
        /// control release itself and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out in two columns, with labels at x 20 and 440 and inputs at 180 and
        /// 600, in rows 36 pixels apart. Tab order runs left then right, row by row. The three
        /// secret fields mask their input, and btnSave is the only control wired to a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUnitName = new Label();
            this.txtUnitName = new TextBox();
            this.lblRdformPath = new Label();
            this.txtRdformPath = new TextBox();
            this.lblSenderNid = new Label();
            this.txtSenderNid = new TextBox();
            this.lblSenderBranch = new Label();
            this.txtSenderBranch = new TextBox();
            this.lblRegRefNo = new Label();
            this.txtRegRefNo = new TextBox();
            this.lblPrivateKey = new Label();
            this.txtPrivateKey = new TextBox();
            this.lblPublicKey = new Label();
            this.txtPublicKey = new TextBox();
            this.lblPassphase = new Label();
            this.txtPassphase = new TextBox();
            this.lblSvsUser = new Label();
            this.txtSvsUser = new TextBox();
            this.lblSvsPassword = new Label();
            this.txtSvsPassword = new TextBox();
            this.chkUseProxy = new CheckBox();
            this.chkProxyAuthen = new CheckBox();
            this.lblProxyHost = new Label();
            this.txtProxyHost = new TextBox();
            this.lblProxyPort = new Label();
            this.txtProxyPort = new TextBox();
            this.lblProxyUser = new Label();
            this.txtProxyUser = new TextBox();
            this.lblProxyPassword = new Label();
            this.txtProxyPassword = new TextBox();
            this.chkUseJavaCustomEnv = new CheckBox();
            this.chkUseVmOptions = new CheckBox();
            this.lblJavaPath = new Label();
            this.txtJavaPath = new TextBox();
            this.lblVmOptions = new Label();
            this.txtVmOptions = new TextBox();
            this.btnSave = new Button();
            this.SuspendLayout();
            // 
            // lblUnitName
            // 
            this.lblUnitName.Location = new Point(20, 23);
            this.lblUnitName.Name = "lblUnitName";
            this.lblUnitName.Size = new Size(155, 20);
            this.lblUnitName.TabIndex = 0;
            this.lblUnitName.Text = "ชื่อหน่วยงาน";
            // 
            // txtUnitName
            // 
            this.txtUnitName.Location = new Point(180, 20);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new Size(230, 24);
            this.txtUnitName.TabIndex = 1;
            // 
            // lblRdformPath
            // 
            this.lblRdformPath.Location = new Point(440, 23);
            this.lblRdformPath.Name = "lblRdformPath";
            this.lblRdformPath.Size = new Size(155, 20);
            this.lblRdformPath.TabIndex = 2;
            this.lblRdformPath.Text = "ที่เก็บไฟล์แบบ";
            // 
            // txtRdformPath
            // 
            this.txtRdformPath.Location = new Point(600, 20);
            this.txtRdformPath.Name = "txtRdformPath";
            this.txtRdformPath.Size = new Size(200, 24);
            this.txtRdformPath.TabIndex = 3;
            // 
            // lblSenderNid
            // 
            this.lblSenderNid.Location = new Point(20, 59);
            this.lblSenderNid.Name = "lblSenderNid";
            this.lblSenderNid.Size = new Size(155, 20);
            this.lblSenderNid.TabIndex = 4;
            this.lblSenderNid.Text = "เลขประจำตัวผู้ส่ง";
            // 
            // txtSenderNid
            // 
            this.txtSenderNid.Location = new Point(180, 56);
            this.txtSenderNid.Name = "txtSenderNid";
            this.txtSenderNid.Size = new Size(230, 24);
            this.txtSenderNid.TabIndex = 5;
            // 
            // lblSenderBranch
            // 
            this.lblSenderBranch.Location = new Point(440, 59);
            this.lblSenderBranch.Name = "lblSenderBranch";
            this.lblSenderBranch.Size = new Size(155, 20);
            this.lblSenderBranch.TabIndex = 6;
            this.lblSenderBranch.Text = "สาขาผู้ส่ง";
            // 
            // txtSenderBranch
            // 
            this.txtSenderBranch.Location = new Point(600, 56);
            this.txtSenderBranch.Name = "txtSenderBranch";
            this.txtSenderBranch.Size = new Size(200, 24);
            this.txtSenderBranch.TabIndex = 7;
            // 
            // lblRegRefNo
            // 
            this.lblRegRefNo.Location = new Point(20, 95);
            this.lblRegRefNo.Name = "lblRegRefNo";
            this.lblRegRefNo.Size = new Size(155, 20);
            this.lblRegRefNo.TabIndex = 8;
            this.lblRegRefNo.Text = "เลขอ้างอิงการลงทะเบียน";
            // 
            // txtRegRefNo
            // 
            this.txtRegRefNo.Location = new Point(180, 92);
            this.txtRegRefNo.Name = "txtRegRefNo";
            this.txtRegRefNo.Size = new Size(230, 24);
            this.txtRegRefNo.TabIndex = 9;
            // 
            // lblPrivateKey
            // 
            this.lblPrivateKey.Location = new Point(20, 131);
            this.lblPrivateKey.Name = "lblPrivateKey";
            this.lblPrivateKey.Size = new Size(155, 20);
            this.lblPrivateKey.TabIndex = 10;
            this.lblPrivateKey.Text = "ชื่อกุญแจส่วนตัว";
            // 
            // txtPrivateKey
            // 
            this.txtPrivateKey.Location = new Point(180, 128);
            this.txtPrivateKey.Name = "txtPrivateKey";
            this.txtPrivateKey.Size = new Size(230, 24);
            this.txtPrivateKey.TabIndex = 11;
            // 
            // lblPublicKey
            // 
            this.lblPublicKey.Location = new Point(440, 131);
            this.lblPublicKey.Name = "lblPublicKey";
            this.lblPublicKey.Size = new Size(155, 20);
            this.lblPublicKey.TabIndex = 12;
            this.lblPublicKey.Text = "ชื่อกุญแจสาธารณะ";
            // 
            // txtPublicKey
            // 
            this.txtPublicKey.Location = new Point(600, 128);
            this.txtPublicKey.Name = "txtPublicKey";
            this.txtPublicKey.Size = new Size(200, 24);
            this.txtPublicKey.TabIndex = 13;
            // 
            // lblPassphase
            // 
            this.lblPassphase.Location = new Point(20, 167);
            this.lblPassphase.Name = "lblPassphase";
            this.lblPassphase.Size = new Size(155, 20);
            this.lblPassphase.TabIndex = 14;
            this.lblPassphase.Text = "รหัสผ่านกุญแจ";
            // 
            // txtPassphase
            // 
            this.txtPassphase.Location = new Point(180, 164);
            this.txtPassphase.Name = "txtPassphase";
            this.txtPassphase.Size = new Size(230, 24);
            this.txtPassphase.TabIndex = 15;
            this.txtPassphase.UseSystemPasswordChar = true;
            // 
            // lblSvsUser
            // 
            this.lblSvsUser.Location = new Point(20, 203);
            this.lblSvsUser.Name = "lblSvsUser";
            this.lblSvsUser.Size = new Size(155, 20);
            this.lblSvsUser.TabIndex = 16;
            this.lblSvsUser.Text = "ชื่อผู้ใช้บริการ";
            // 
            // txtSvsUser
            // 
            this.txtSvsUser.Location = new Point(180, 200);
            this.txtSvsUser.Name = "txtSvsUser";
            this.txtSvsUser.Size = new Size(230, 24);
            this.txtSvsUser.TabIndex = 17;
            // 
            // lblSvsPassword
            // 
            this.lblSvsPassword.Location = new Point(440, 203);
            this.lblSvsPassword.Name = "lblSvsPassword";
            this.lblSvsPassword.Size = new Size(155, 20);
            this.lblSvsPassword.TabIndex = 18;
            this.lblSvsPassword.Text = "รหัสผ่านบริการ";
            // 
            // txtSvsPassword
            // 
            this.txtSvsPassword.Location = new Point(600, 200);
            this.txtSvsPassword.Name = "txtSvsPassword";
            this.txtSvsPassword.Size = new Size(200, 24);
            this.txtSvsPassword.TabIndex = 19;
            this.txtSvsPassword.UseSystemPasswordChar = true;
            // 
            // chkUseProxy
            // 
            this.chkUseProxy.Location = new Point(180, 236);
            this.chkUseProxy.Name = "chkUseProxy";
            this.chkUseProxy.Size = new Size(230, 24);
            this.chkUseProxy.TabIndex = 20;
            this.chkUseProxy.Text = "ใช้ Proxy";
            this.chkUseProxy.UseVisualStyleBackColor = true;
            // 
            // chkProxyAuthen
            // 
            this.chkProxyAuthen.Location = new Point(600, 236);
            this.chkProxyAuthen.Name = "chkProxyAuthen";
            this.chkProxyAuthen.Size = new Size(200, 24);
            this.chkProxyAuthen.TabIndex = 21;
            this.chkProxyAuthen.Text = "Proxy ต้องยืนยันตัวตน";
            this.chkProxyAuthen.UseVisualStyleBackColor = true;
            // 
            // lblProxyHost
            // 
            this.lblProxyHost.Location = new Point(20, 275);
            this.lblProxyHost.Name = "lblProxyHost";
            this.lblProxyHost.Size = new Size(155, 20);
            this.lblProxyHost.TabIndex = 22;
            this.lblProxyHost.Text = "Proxy host";
            // 
            // txtProxyHost
            // 
            this.txtProxyHost.Location = new Point(180, 272);
            this.txtProxyHost.Name = "txtProxyHost";
            this.txtProxyHost.Size = new Size(230, 24);
            this.txtProxyHost.TabIndex = 23;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.Location = new Point(440, 275);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new Size(155, 20);
            this.lblProxyPort.TabIndex = 24;
            this.lblProxyPort.Text = "Proxy port";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new Point(600, 272);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new Size(200, 24);
            this.txtProxyPort.TabIndex = 25;
            // 
            // lblProxyUser
            // 
            this.lblProxyUser.Location = new Point(20, 311);
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Size = new Size(155, 20);
            this.lblProxyUser.TabIndex = 26;
            this.lblProxyUser.Text = "ชื่อผู้ใช้ Proxy";
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Location = new Point(180, 308);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new Size(230, 24);
            this.txtProxyUser.TabIndex = 27;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.Location = new Point(440, 311);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new Size(155, 20);
            this.lblProxyPassword.TabIndex = 28;
            this.lblProxyPassword.Text = "รหัสผ่าน Proxy";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new Point(600, 308);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Size = new Size(200, 24);
            this.txtProxyPassword.TabIndex = 29;
            this.txtProxyPassword.UseSystemPasswordChar = true;
            // 
            // chkUseJavaCustomEnv
            // 
            this.chkUseJavaCustomEnv.Location = new Point(180, 344);
            this.chkUseJavaCustomEnv.Name = "chkUseJavaCustomEnv";
            this.chkUseJavaCustomEnv.Size = new Size(230, 24);
            this.chkUseJavaCustomEnv.TabIndex = 30;
            this.chkUseJavaCustomEnv.Text = "กำหนด Java เอง";
            this.chkUseJavaCustomEnv.UseVisualStyleBackColor = true;
            // 
            // chkUseVmOptions
            // 
            this.chkUseVmOptions.Location = new Point(600, 344);
            this.chkUseVmOptions.Name = "chkUseVmOptions";
            this.chkUseVmOptions.Size = new Size(200, 24);
            this.chkUseVmOptions.TabIndex = 31;
            this.chkUseVmOptions.Text = "ใช้ VM options";
            this.chkUseVmOptions.UseVisualStyleBackColor = true;
            // 
            // lblJavaPath
            // 
            this.lblJavaPath.Location = new Point(20, 383);
            this.lblJavaPath.Name = "lblJavaPath";
            this.lblJavaPath.Size = new Size(155, 20);
            this.lblJavaPath.TabIndex = 32;
            this.lblJavaPath.Text = "ที่อยู่ Java";
            // 
            // txtJavaPath
            // 
            this.txtJavaPath.Location = new Point(180, 380);
            this.txtJavaPath.Name = "txtJavaPath";
            this.txtJavaPath.Size = new Size(230, 24);
            this.txtJavaPath.TabIndex = 33;
            // 
            // lblVmOptions
            // 
            this.lblVmOptions.Location = new Point(440, 383);
            this.lblVmOptions.Name = "lblVmOptions";
            this.lblVmOptions.Size = new Size(155, 20);
            this.lblVmOptions.TabIndex = 34;
            this.lblVmOptions.Text = "VM options";
            // 
            // txtVmOptions
            // 
            this.txtVmOptions.Location = new Point(600, 380);
            this.txtVmOptions.Name = "txtVmOptions";
            this.txtVmOptions.Size = new Size(200, 24);
            this.txtVmOptions.TabIndex = 35;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(98, 190, 187);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(180, 426);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(110, 32);
            this.btnSave.TabIndex = 36;
            this.btnSave.Text = "บันทึก";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // ucUnitConfig
            // 
            this.Controls.Add(this.lblUnitName);
            this.Controls.Add(this.txtUnitName);
            this.Controls.Add(this.lblRdformPath);
            this.Controls.Add(this.txtRdformPath);
            this.Controls.Add(this.lblSenderNid);
            this.Controls.Add(this.txtSenderNid);
            this.Controls.Add(this.lblSenderBranch);
            this.Controls.Add(this.txtSenderBranch);
            this.Controls.Add(this.lblRegRefNo);
            this.Controls.Add(this.txtRegRefNo);
            this.Controls.Add(this.lblPrivateKey);
            this.Controls.Add(this.txtPrivateKey);
            this.Controls.Add(this.lblPublicKey);
            this.Controls.Add(this.txtPublicKey);
            this.Controls.Add(this.lblPassphase);
            this.Controls.Add(this.txtPassphase);
            this.Controls.Add(this.lblSvsUser);
            this.Controls.Add(this.txtSvsUser);
            this.Controls.Add(this.lblSvsPassword);
            this.Controls.Add(this.txtSvsPassword);
            this.Controls.Add(this.chkUseProxy);
            this.Controls.Add(this.chkProxyAuthen);
            this.Controls.Add(this.lblProxyHost);
            this.Controls.Add(this.txtProxyHost);
            this.Controls.Add(this.lblProxyPort);
            this.Controls.Add(this.txtProxyPort);
            this.Controls.Add(this.lblProxyUser);
            this.Controls.Add(this.txtProxyUser);
            this.Controls.Add(this.lblProxyPassword);
            this.Controls.Add(this.txtProxyPassword);
            this.Controls.Add(this.chkUseJavaCustomEnv);
            this.Controls.Add(this.chkUseVmOptions);
            this.Controls.Add(this.lblJavaPath);
            this.Controls.Add(this.txtJavaPath);
            this.Controls.Add(this.lblVmOptions);
            this.Controls.Add(this.txtVmOptions);
            this.Controls.Add(this.btnSave);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Name = "ucUnitConfig";
            this.Size = new Size(820, 520);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
