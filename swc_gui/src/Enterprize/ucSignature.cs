/*
 * Lists, edits, saves and deletes the signatories of the unit in Program.Current_Unit, each with a
 * signature image. loadData binds the titles, fills cboSignature through loadSignatures and starts
 * a blank record. Picking a signatory loads its row into the form, while index 0 starts a new one.
 * Between events the fields signId, signImage, filePath, fileName and fileSize hold the record
 * being edited, and the image fields change only through showImage. Saving and deleting act on
 * signId and then rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dranolix;
using zenrevel;

namespace swc_gui.Enterprize
{
    /// <summary>
    /// Signatories page of frmUnit: the current unit's SIGNATUREINFO rows of log.db, each with its
    /// signature image.
    /// </summary>
    public class ucSignature : UserControl
    {
        /// <summary>
        /// Id of the record on the form. It comes from getNewSignId for a new record or from
        /// SIGN_ID for a loaded one; save writes under it and delete removes it.
        /// </summary>
        private int signId;
        private byte[] signImage;
        private string filePath;
        private string fileName;
        private string fileSize;

        public ucSignature()
        {
            InitializeComponent();
            // Set before loadData binds the titles, so SelectedValue holds titleCode and can be
            // matched against the TITLE_CODE column.
            cboTitle.DisplayMember = "titleName";
            cboTitle.ValueMember = "titleCode";
        }

        /// <summary>
        /// Called each time the page is shown: titles and signatories read again, a new record
        /// started.
        /// </summary>
        public void loadData()
        {
            cboTitle.DataSource = Program.unitDao.getAllTitle();
            loadSignatures(0);
            newSignature();
        }

        /// <summary>
        /// Lists the signatories with the one numbered selectId chosen, or the placeholder.
        /// </summary>
        private void loadSignatures(int selectId)
        {
            // Detached while rebinding, because setting DataSource and SelectedIndex would
            // otherwise load a row or start a new record over what is on the form.
            cboSignature.SelectedIndexChanged -= cboSignature_SelectedIndexChanged;
            List<ComboboxItem> signatures = Program.unitDao.getAllSignature(Program.Current_Unit.unitId.ToString());
            cboSignature.DataSource = signatures;
            // FindIndex gives -1 when no item has the value selectId, and Math.Max turns that into
            // 0. For example, a saved id found at index 3 selects index 3, and an absent id
            // selects index 0.
            cboSignature.SelectedIndex = Math.Max(0, signatures.FindIndex(item => Helper.obj2int(item.Value) == selectId));
            cboSignature.SelectedIndexChanged += cboSignature_SelectedIndexChanged;
        }

        private void newSignature()
        {
            // The id for a new record is fetched when the blank form starts, so btnSave_Click
            // always has one to pass on.
            signId = Program.unitDao.getNewSignId(Program.Current_Unit.unitId);
            cboTitle.SelectedIndex = -1;
            txtFirstName.Text = string.Empty;
            txtSurName.Text = string.Empty;
            txtJobPosition.Text = string.Empty;
            txtIssueDay.Text = string.Empty;
            txtIssueMonth.Text = string.Empty;
            txtIssueYear.Text = string.Empty;
            chkActive.Checked = true;
            showImage(null, string.Empty, string.Empty, string.Empty);
        }

        private void showImage(byte[] image, string path, string name, string size)
        {
            signImage = image;
            filePath = path;
            fileName = name;
            fileSize = size;
            picSignature.Image = image == null ? null : Image.FromStream(new MemoryStream(ImageHelper.CreateThumbnail(image, 200)));
        }

        private void cboSignature_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and -1 (no selection) both start a blank new record instead of a lookup.
            if (cboSignature.SelectedIndex <= 0)
            {
                newSignature();
                return;
            }

            // Each returned row overwrites the form, so the last row wins. With no rows, the form
            // keeps its previous contents and signId.
            foreach (DataRow row in Program.unitDao.getSignatureInfo(Helper.obj2int(((ComboboxItem)cboSignature.SelectedItem).Value)).Rows)
            {
                signId = Helper.obj2int(row["SIGN_ID"]);
                cboTitle.SelectedIndex = -1;
                cboTitle.SelectedValue = Helper.obj2str(row["TITLE_CODE"]);
                txtFirstName.Text = Helper.obj2str(row["FIRSTNAME"]);
                txtSurName.Text = Helper.obj2str(row["SURNAME"]);
                txtJobPosition.Text = Helper.obj2str(row["JOB_POSITION"]);
                txtIssueDay.Text = Helper.obj2str(row["ISSUE_DATE"]);
                txtIssueMonth.Text = Helper.obj2str(row["ISSUE_MONTH"]);
                txtIssueYear.Text = Helper.obj2str(row["ISSUE_YEAR"]);
                chkActive.Checked = Helper.obj2int(row["ACTIVE"]) == 1;
                showImage(row["SIGNATURE_IMAGE"] as byte[], Helper.obj2str(row["FILE_PATH"]), Helper.obj2str(row["FILE_NAME"]), Helper.obj2str(row["FILE_SIZE"]));
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Moving to index 0 fires the handler, which already starts a new record. The explicit
            // call covers the case where index 0 was already selected and no event fires.
            cboSignature.SelectedIndex = 0;
            newSignature();
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "รูปภาพ|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dialog.ShowDialog() == DialogResult.OK)
                    loadImage(dialog.FileName);
            }
        }

        private void loadImage(string file)
        {
            // The stored bytes are the resized result, but fileSize is the length of the file on
            // disk. The folder keeps a trailing separator: C:\sig\a.png gives path C:\sig\ and
            // name a.png.
            showImage(ImageHelper.Resize2Max50Kbytes(File.ReadAllBytes(file)), Path.GetDirectoryName(file) + Path.DirectorySeparatorChar, Path.GetFileName(file), new FileInfo(file).Length.ToString());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFirstName.Text.Trim()))
            {
                MessageBoxCus.msgWarning("กรุณาระบุชื่อผู้ลงนาม");
                return;
            }

            SignatureInfo signInfo = new SignatureInfo();
            signInfo.unitId = Program.Current_Unit.unitId;
            signInfo.signId = signId;
            signInfo.signTitleCode = Helper.obj2str(cboTitle.SelectedValue);
            signInfo.signTitleName = Program.unitDao.getTitleName(signInfo.signTitleCode);
            signInfo.signFirstName = txtFirstName.Text.Trim();
            signInfo.signSurName = txtSurName.Text.Trim();
            signInfo.signJobPostion = txtJobPosition.Text.Trim();
            signInfo.signDayIssue = txtIssueDay.Text.Trim();
            signInfo.signMonthIssue = txtIssueMonth.Text.Trim();
            signInfo.signYearIssue = txtIssueYear.Text.Trim();
            signInfo.signFilePath = filePath;
            signInfo.signFileName = fileName;
            signInfo.signFileSize = fileSize;
            signInfo.signFileStatus = "1";
            signInfo.activeStatus = chkActive.Checked ? 1 : 0;
            signInfo.signImage = signImage;

            if (Program.unitDao.insertSignatureInfo(signInfo))
                MessageBoxCus.msgSuccess("บันทึกข้อมูลผู้ลงนามเรียบร้อยแล้ว");
            else
                MessageBoxCus.msgError("บันทึกข้อมูลผู้ลงนามไม่สำเร็จ");
            // Reselects the saved record without firing the handler, so the entered values and
            // signId stay on the form for a further save.
            loadSignatures(signId);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBoxCus.msgQuestion("ต้องการลบข้อมูลผู้ลงนามใช่หรือไม่") != DialogResult.Yes)
                return;

            // Deletes by the signId on the form, then returns the list to index 0 and starts a new
            // record, so the deleted values leave the screen.
            Program.unitDao.deleteSignatureByID(signId);
            loadSignatures(0);
            newSignature();
        }

        private IContainer components = null;
        private Label lblSignature;
        private ComboBox cboSignature;
        private Button btnNew;
        private Label lblTitle;
        private ComboBox cboTitle;
        private Label lblFirstName;
        private TextBox txtFirstName;
        private Label lblSurName;
        private TextBox txtSurName;
        private Label lblJobPosition;
        private TextBox txtJobPosition;
        private Label lblIssueDay;
        private TextBox txtIssueDay;
        private Label lblIssueMonth;
        private TextBox txtIssueMonth;
        private Label lblIssueYear;
        private TextBox txtIssueYear;
        private CheckBox chkActive;
        private Label lblImage;
        private Button btnImage;
        private PictureBox picSignature;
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
            this.lblSignature = new Label();
            this.cboSignature = new ComboBox();
            this.btnNew = new Button();
            this.lblTitle = new Label();
            this.cboTitle = new ComboBox();
            this.lblFirstName = new Label();
            this.txtFirstName = new TextBox();
            this.lblSurName = new Label();
            this.txtSurName = new TextBox();
            this.lblJobPosition = new Label();
            this.txtJobPosition = new TextBox();
            this.lblIssueDay = new Label();
            this.txtIssueDay = new TextBox();
            this.lblIssueMonth = new Label();
            this.txtIssueMonth = new TextBox();
            this.lblIssueYear = new Label();
            this.txtIssueYear = new TextBox();
            this.chkActive = new CheckBox();
            this.lblImage = new Label();
            this.btnImage = new Button();
            this.picSignature = new PictureBox();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            ((ISupportInitialize)(this.picSignature)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSignature
            // 
            this.lblSignature.Location = new Point(20, 23);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.Size = new Size(155, 20);
            this.lblSignature.TabIndex = 0;
            this.lblSignature.Text = "ผู้ลงนาม";
            // 
            // cboSignature
            // 
            this.cboSignature.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSignature.Location = new Point(180, 20);
            this.cboSignature.Name = "cboSignature";
            this.cboSignature.Size = new Size(230, 24);
            this.cboSignature.TabIndex = 1;
            this.cboSignature.SelectedIndexChanged += new EventHandler(this.cboSignature_SelectedIndexChanged);
            // 
            // btnNew
            // 
            this.btnNew.BackColor = Color.FromArgb(98, 190, 187);
            this.btnNew.FlatStyle = FlatStyle.Flat;
            this.btnNew.ForeColor = Color.White;
            this.btnNew.Location = new Point(440, 17);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(120, 30);
            this.btnNew.TabIndex = 2;
            this.btnNew.Text = "เพิ่มผู้ลงนาม";
            this.btnNew.UseVisualStyleBackColor = false;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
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
            // lblSurName
            // 
            this.lblSurName.Location = new Point(440, 95);
            this.lblSurName.Name = "lblSurName";
            this.lblSurName.Size = new Size(155, 20);
            this.lblSurName.TabIndex = 7;
            this.lblSurName.Text = "นามสกุล";
            // 
            // txtSurName
            // 
            this.txtSurName.Location = new Point(600, 92);
            this.txtSurName.Name = "txtSurName";
            this.txtSurName.Size = new Size(200, 24);
            this.txtSurName.TabIndex = 8;
            // 
            // lblJobPosition
            // 
            this.lblJobPosition.Location = new Point(20, 131);
            this.lblJobPosition.Name = "lblJobPosition";
            this.lblJobPosition.Size = new Size(155, 20);
            this.lblJobPosition.TabIndex = 9;
            this.lblJobPosition.Text = "ตำแหน่ง";
            // 
            // txtJobPosition
            // 
            this.txtJobPosition.Location = new Point(180, 128);
            this.txtJobPosition.Name = "txtJobPosition";
            this.txtJobPosition.Size = new Size(230, 24);
            this.txtJobPosition.TabIndex = 10;
            // 
            // lblIssueDay
            // 
            this.lblIssueDay.Location = new Point(20, 167);
            this.lblIssueDay.Name = "lblIssueDay";
            this.lblIssueDay.Size = new Size(155, 20);
            this.lblIssueDay.TabIndex = 11;
            this.lblIssueDay.Text = "วันที่";
            // 
            // txtIssueDay
            // 
            this.txtIssueDay.Location = new Point(180, 164);
            this.txtIssueDay.Name = "txtIssueDay";
            this.txtIssueDay.Size = new Size(230, 24);
            this.txtIssueDay.TabIndex = 12;
            // 
            // lblIssueMonth
            // 
            this.lblIssueMonth.Location = new Point(440, 167);
            this.lblIssueMonth.Name = "lblIssueMonth";
            this.lblIssueMonth.Size = new Size(155, 20);
            this.lblIssueMonth.TabIndex = 13;
            this.lblIssueMonth.Text = "เดือน";
            // 
            // txtIssueMonth
            // 
            this.txtIssueMonth.Location = new Point(600, 164);
            this.txtIssueMonth.Name = "txtIssueMonth";
            this.txtIssueMonth.Size = new Size(200, 24);
            this.txtIssueMonth.TabIndex = 14;
            // 
            // lblIssueYear
            // 
            this.lblIssueYear.Location = new Point(20, 203);
            this.lblIssueYear.Name = "lblIssueYear";
            this.lblIssueYear.Size = new Size(155, 20);
            this.lblIssueYear.TabIndex = 15;
            this.lblIssueYear.Text = "ปี พ.ศ.";
            // 
            // txtIssueYear
            // 
            this.txtIssueYear.Location = new Point(180, 200);
            this.txtIssueYear.Name = "txtIssueYear";
            this.txtIssueYear.Size = new Size(230, 24);
            this.txtIssueYear.TabIndex = 16;
            // 
            // chkActive
            // 
            this.chkActive.Location = new Point(600, 200);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new Size(200, 24);
            this.chkActive.TabIndex = 17;
            this.chkActive.Text = "ใช้งาน";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // lblImage
            // 
            this.lblImage.Location = new Point(20, 239);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new Size(155, 20);
            this.lblImage.TabIndex = 18;
            this.lblImage.Text = "รูปลายมือชื่อ";
            // 
            // btnImage
            // 
            this.btnImage.BackColor = Color.FromArgb(98, 190, 187);
            this.btnImage.FlatStyle = FlatStyle.Flat;
            this.btnImage.ForeColor = Color.White;
            this.btnImage.Location = new Point(180, 233);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new Size(120, 30);
            this.btnImage.TabIndex = 19;
            this.btnImage.Text = "เลือกรูป";
            this.btnImage.UseVisualStyleBackColor = false;
            this.btnImage.Click += new EventHandler(this.btnImage_Click);
            // 
            // picSignature
            // 
            this.picSignature.BorderStyle = BorderStyle.FixedSingle;
            this.picSignature.Location = new Point(600, 236);
            this.picSignature.Name = "picSignature";
            this.picSignature.Size = new Size(200, 100);
            this.picSignature.SizeMode = PictureBoxSizeMode.Zoom;
            this.picSignature.TabIndex = 20;
            this.picSignature.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(98, 190, 187);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(180, 366);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(110, 32);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "บันทึก";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(98, 190, 187);
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(300, 366);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(110, 32);
            this.btnDelete.TabIndex = 22;
            this.btnDelete.Text = "ลบ";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // ucSignature
            // 
            this.Controls.Add(this.lblSignature);
            this.Controls.Add(this.cboSignature);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.cboTitle);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblSurName);
            this.Controls.Add(this.txtSurName);
            this.Controls.Add(this.lblJobPosition);
            this.Controls.Add(this.txtJobPosition);
            this.Controls.Add(this.lblIssueDay);
            this.Controls.Add(this.txtIssueDay);
            this.Controls.Add(this.lblIssueMonth);
            this.Controls.Add(this.txtIssueMonth);
            this.Controls.Add(this.lblIssueYear);
            this.Controls.Add(this.txtIssueYear);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.picSignature);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Name = "ucSignature";
            this.Size = new Size(820, 520);
            ((ISupportInitialize)(this.picSignature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
