/*
 * Holds the program-wide choice of unit and guards the pages that need it. The Units page lists
 * records from Program.unitDao; clicking a row loads that unit into Program.Current_Unit, and
 * adding or deleting goes through dialogs and then reloads the grid. tabMain_Selected refreshes
 * the header on every page change, sends the user back to Units when no unit is chosen, and
 * otherwise tells the chosen page's control to loadData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dranolix;
using swc_gui.Enterprize;
using zenrevel;

namespace swc_gui
{
    /// <summary>
    /// Main window: borderless like frmNidWhld, its header showing the current unit, and one page
    /// of the tab control for each job. Every page but Units and Update works on
    /// Program.Current_Unit.
    /// </summary>
    public class frmUnit : Form
    {
        public frmUnit()
        {
            InitializeComponent();
            JalmeTix.HeaderDrag.Attach(pnlHeader);
            this.Text = Program.ProductName + " " + Program.ProductVersionNumber;
            // The grid is filled at construction, before any unit is chosen, so lblUnit keeps its
            // designer text until a row is clicked.
            loadUnits();
        }

        private void loadUnits()
        {
            gridUnit.DataSource = Program.unitDao.getAllUnit();
        }

        private void showCurrentUnit()
        {
            lblUnit.Text = Program.Current_Unit == null ? "กรุณาเลือกหน่วยงาน" : Program.Current_Unit.unitName;
        }

        private UnitModel selectedUnit()
        {
            // Null when the grid has no current row or its bound item is not a UnitModel.
            return gridUnit.CurrentRow == null ? null : gridUnit.CurrentRow.DataBoundItem as UnitModel;
        }

        private void gridUnit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1 and are ignored.
            if (e.RowIndex < 0)
                return;
            // Current_Unit comes from a new unitDao.getUnit lookup by the row's id, not from the
            // grid's bound object.
            Program.Current_Unit = Program.unitDao.getUnit(((UnitModel)gridUnit.Rows[e.RowIndex].DataBoundItem).unitId);
            showCurrentUnit();
        }

        private void btnAddUnit_Click(object sender, EventArgs e)
        {
            // The two entries are read from InputBox.ResultValue1 and ResultValue2 only after an
            // OK result.
            if (MessageBoxCus.msg2TextBox("ชื่อหน่วยงาน", "ที่เก็บไฟล์แบบ (RD form path)", InputBox.Icon.Company) != DialogResult.OK)
                return;

            UnitModel unit = new UnitModel();
            unit.unitName = InputBox.ResultValue1.Trim();
            unit.rdform_path = InputBox.ResultValue2.Trim();
            // Checked after trimming, so a name of only spaces is refused; an empty path is
            // allowed.
            if (string.IsNullOrEmpty(unit.unitName))
            {
                MessageBoxCus.msgWarning("กรุณาระบุชื่อหน่วยงาน");
                return;
            }

            try
            {
                Program.unitDao.create(unit);
                // The new id is looked up by name after create, and a config is created for it;
                // both calls share one try, so a failure in either shows one error and the grid is
                // still reloaded.
                Program.unitDao.createConfig(Program.unitDao.getUnitId(unit.unitName));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                MessageBoxCus.msgError(ex.Message);
            }
            loadUnits();
        }

        private void btnDeleteUnit_Click(object sender, EventArgs e)
        {
            UnitModel unit = selectedUnit();
            // No selected row, or any answer but Yes, stops here.
            if (unit == null || MessageBoxCus.msgQuestion("ต้องการลบหน่วยงาน " + unit.unitName + " ใช่หรือไม่") != DialogResult.Yes)
                return;

            Program.unitDao.delete(unit.unitId);
            // If the deleted unit was the current one, the choice is cleared, so the other pages
            // stay blocked until a new unit is picked.
            if (Program.Current_Unit != null && Program.Current_Unit.unitId == unit.unitId)
            {
                Program.Current_Unit = null;
                showCurrentUnit();
            }
            loadUnits();
        }

        private void tabMain_Selected(object sender, TabControlEventArgs e)
        {
            showCurrentUnit();
            // The Units page reloads its grid on each visit to pick up changes.
            if (e.TabPage == tabUnit)
            {
                loadUnits();
                return;
            }
            // The Update page needs no current unit.
            if (e.TabPage == tabUpdate)
                return;

            if (Program.Current_Unit == null)
            {
                MessageBoxCus.msgWarning("กรุณาเลือกหน่วยงานก่อน");
                // Posted, so that the selection under way ends before Units is selected.
                BeginInvoke(new MethodInvoker(() => tabMain.SelectedTab = tabUnit));
                return;
            }

            // Each page loads its data on every visit, after the unit check, so it reads the
            // Current_Unit chosen at that moment.
            if (e.TabPage == tabEmployee)
                ucEmployee.loadData();
            else if (e.TabPage == tabConfig)
                ucConfig.loadData();
            else if (e.TabPage == tabOfflineReg)
                ucOfflineReg.loadData();
            else if (e.TabPage == tabSignature)
                ucSignature.loadData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private IContainer components = null;
        private Panel pnlHeader;
        private Button btnClose;
        private Label lblUnit;
        private DotNetBarTabControl tabMain;
        private TabPage tabUnit;
        private DataGridView gridUnit;
        private DataGridViewTextBoxColumn UNIT_ID;
        private DataGridViewTextBoxColumn UNIT_NAME;
        private DataGridViewTextBoxColumn RDFORM_PATH;
        private Button btnAddUnit;
        private Button btnDeleteUnit;
        private TabPage tabEmployee;
        private ucEmployeeInformation ucEmployee;
        private TabPage tabConfig;
        private ucUnitConfig ucConfig;
        private TabPage tabOfflineReg;
        private ucOfflineRegInfo ucOfflineReg;
        private TabPage tabSignature;
        private ucSignature ucSignature;
        private TabPage tabUpdate;
        private ucUpdateData ucUpdate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All six pages are 836 by 570 and each user control fills its page; gridUnit has
        /// AutoGenerateColumns off and binds its three columns to unitId, unitName and rdform_path
        /// through DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new Panel();
            this.btnClose = new Button();
            this.lblUnit = new Label();
            this.tabMain = new DotNetBarTabControl();
            this.tabUnit = new TabPage();
            this.gridUnit = new DataGridView();
            this.UNIT_ID = new DataGridViewTextBoxColumn();
            this.UNIT_NAME = new DataGridViewTextBoxColumn();
            this.RDFORM_PATH = new DataGridViewTextBoxColumn();
            this.btnAddUnit = new Button();
            this.btnDeleteUnit = new Button();
            this.tabEmployee = new TabPage();
            this.ucEmployee = new ucEmployeeInformation();
            this.tabConfig = new TabPage();
            this.ucConfig = new ucUnitConfig();
            this.tabOfflineReg = new TabPage();
            this.ucOfflineReg = new ucOfflineRegInfo();
            this.tabSignature = new TabPage();
            this.ucSignature = new ucSignature();
            this.tabUpdate = new TabPage();
            this.ucUpdate = new ucUpdateData();
            this.pnlHeader.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabUnit.SuspendLayout();
            ((ISupportInitialize)(this.gridUnit)).BeginInit();
            this.tabEmployee.SuspendLayout();
            this.tabConfig.SuspendLayout();
            this.tabOfflineReg.SuspendLayout();
            this.tabSignature.SuspendLayout();
            this.tabUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlHeader.BackColor = Color.FromArgb(98, 190, 187);
            this.pnlHeader.BackgroundImage = global::swc_gui.Properties.Resources.banner;
            this.pnlHeader.Controls.Add(this.btnClose);
            this.pnlHeader.Controls.Add(this.lblUnit);
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(980, 42);
            this.pnlHeader.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = global::swc_gui.Properties.Resources.btn_close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Century Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(944, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 31);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = Color.Transparent;
            this.lblUnit.Font = new Font("Century Gothic", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.ForeColor = Color.White;
            this.lblUnit.Location = new Point(3, 6);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(200, 29);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "กรุณาเลือกหน่วยงาน";
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabUnit);
            this.tabMain.Controls.Add(this.tabEmployee);
            this.tabMain.Controls.Add(this.tabConfig);
            this.tabMain.Controls.Add(this.tabOfflineReg);
            this.tabMain.Controls.Add(this.tabSignature);
            this.tabMain.Controls.Add(this.tabUpdate);
            this.tabMain.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tabMain.Location = new Point(0, 42);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new Size(980, 578);
            this.tabMain.TabIndex = 1;
            this.tabMain.Selected += new TabControlEventHandler(this.tabMain_Selected);
            // 
            // tabUnit
            // 
            this.tabUnit.Controls.Add(this.gridUnit);
            this.tabUnit.Controls.Add(this.btnAddUnit);
            this.tabUnit.Controls.Add(this.btnDeleteUnit);
            this.tabUnit.Location = new Point(140, 4);
            this.tabUnit.Name = "tabUnit";
            this.tabUnit.Size = new Size(836, 570);
            this.tabUnit.TabIndex = 0;
            this.tabUnit.Text = "หน่วยงาน";
            // 
            // gridUnit
            // 
            this.gridUnit.AllowUserToAddRows = false;
            this.gridUnit.AllowUserToDeleteRows = false;
            this.gridUnit.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gridUnit.AutoGenerateColumns = false;
            this.gridUnit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridUnit.BackgroundColor = Color.White;
            this.gridUnit.Columns.AddRange(new DataGridViewColumn[] {
                this.UNIT_ID,
                this.UNIT_NAME,
                this.RDFORM_PATH});
            this.gridUnit.Location = new Point(10, 10);
            this.gridUnit.MultiSelect = false;
            this.gridUnit.Name = "gridUnit";
            this.gridUnit.ReadOnly = true;
            this.gridUnit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridUnit.Size = new Size(816, 500);
            this.gridUnit.TabIndex = 0;
            this.gridUnit.CellClick += new DataGridViewCellEventHandler(this.gridUnit_CellClick);
            // 
            // UNIT_ID
            // 
            this.UNIT_ID.DataPropertyName = "unitId";
            this.UNIT_ID.FillWeight = 20F;
            this.UNIT_ID.HeaderText = "รหัส";
            this.UNIT_ID.Name = "UNIT_ID";
            this.UNIT_ID.ReadOnly = true;
            // 
            // UNIT_NAME
            // 
            this.UNIT_NAME.DataPropertyName = "unitName";
            this.UNIT_NAME.HeaderText = "ชื่อหน่วยงาน";
            this.UNIT_NAME.Name = "UNIT_NAME";
            this.UNIT_NAME.ReadOnly = true;
            // 
            // RDFORM_PATH
            // 
            this.RDFORM_PATH.DataPropertyName = "rdform_path";
            this.RDFORM_PATH.HeaderText = "ที่เก็บไฟล์แบบ";
            this.RDFORM_PATH.Name = "RDFORM_PATH";
            this.RDFORM_PATH.ReadOnly = true;
            // 
            // btnAddUnit
            // 
            this.btnAddUnit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAddUnit.BackColor = Color.FromArgb(98, 190, 187);
            this.btnAddUnit.FlatStyle = FlatStyle.Flat;
            this.btnAddUnit.ForeColor = Color.White;
            this.btnAddUnit.Location = new Point(10, 522);
            this.btnAddUnit.Name = "btnAddUnit";
            this.btnAddUnit.Size = new Size(130, 34);
            this.btnAddUnit.TabIndex = 1;
            this.btnAddUnit.Text = "เพิ่มหน่วยงาน";
            this.btnAddUnit.UseVisualStyleBackColor = false;
            this.btnAddUnit.Click += new EventHandler(this.btnAddUnit_Click);
            // 
            // btnDeleteUnit
            // 
            this.btnDeleteUnit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDeleteUnit.BackColor = Color.FromArgb(98, 190, 187);
            this.btnDeleteUnit.FlatStyle = FlatStyle.Flat;
            this.btnDeleteUnit.ForeColor = Color.White;
            this.btnDeleteUnit.Location = new Point(150, 522);
            this.btnDeleteUnit.Name = "btnDeleteUnit";
            this.btnDeleteUnit.Size = new Size(130, 34);
            this.btnDeleteUnit.TabIndex = 2;
            this.btnDeleteUnit.Text = "ลบหน่วยงาน";
            this.btnDeleteUnit.UseVisualStyleBackColor = false;
            this.btnDeleteUnit.Click += new EventHandler(this.btnDeleteUnit_Click);
            // 
            // tabEmployee
            // 
            this.tabEmployee.Controls.Add(this.ucEmployee);
            this.tabEmployee.Location = new Point(140, 4);
            this.tabEmployee.Name = "tabEmployee";
            this.tabEmployee.Size = new Size(836, 570);
            this.tabEmployee.TabIndex = 1;
            this.tabEmployee.Text = "ผู้มีเงินได้";
            // 
            // ucEmployee
            // 
            this.ucEmployee.Dock = DockStyle.Fill;
            this.ucEmployee.Location = new Point(0, 0);
            this.ucEmployee.Name = "ucEmployee";
            this.ucEmployee.Size = new Size(836, 570);
            this.ucEmployee.TabIndex = 0;
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.ucConfig);
            this.tabConfig.Location = new Point(140, 4);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Size = new Size(836, 570);
            this.tabConfig.TabIndex = 2;
            this.tabConfig.Text = "ตั้งค่า";
            // 
            // ucConfig
            // 
            this.ucConfig.Dock = DockStyle.Fill;
            this.ucConfig.Location = new Point(0, 0);
            this.ucConfig.Name = "ucConfig";
            this.ucConfig.Size = new Size(836, 570);
            this.ucConfig.TabIndex = 0;
            // 
            // tabOfflineReg
            // 
            this.tabOfflineReg.Controls.Add(this.ucOfflineReg);
            this.tabOfflineReg.Location = new Point(140, 4);
            this.tabOfflineReg.Name = "tabOfflineReg";
            this.tabOfflineReg.Size = new Size(836, 570);
            this.tabOfflineReg.TabIndex = 3;
            this.tabOfflineReg.Text = "ข้อมูลลงทะเบียน";
            // 
            // ucOfflineReg
            // 
            this.ucOfflineReg.Dock = DockStyle.Fill;
            this.ucOfflineReg.Location = new Point(0, 0);
            this.ucOfflineReg.Name = "ucOfflineReg";
            this.ucOfflineReg.Size = new Size(836, 570);
            this.ucOfflineReg.TabIndex = 0;
            // 
            // tabSignature
            // 
            this.tabSignature.Controls.Add(this.ucSignature);
            this.tabSignature.Location = new Point(140, 4);
            this.tabSignature.Name = "tabSignature";
            this.tabSignature.Size = new Size(836, 570);
            this.tabSignature.TabIndex = 4;
            this.tabSignature.Text = "ผู้ลงนาม";
            // 
            // ucSignature
            // 
            this.ucSignature.Dock = DockStyle.Fill;
            this.ucSignature.Location = new Point(0, 0);
            this.ucSignature.Name = "ucSignature";
            this.ucSignature.Size = new Size(836, 570);
            this.ucSignature.TabIndex = 0;
            // 
            // tabUpdate
            // 
            this.tabUpdate.Controls.Add(this.ucUpdate);
            this.tabUpdate.Location = new Point(140, 4);
            this.tabUpdate.Name = "tabUpdate";
            this.tabUpdate.Size = new Size(836, 570);
            this.tabUpdate.TabIndex = 5;
            this.tabUpdate.Text = "ปรับปรุงข้อมูล";
            // 
            // ucUpdate
            // 
            this.ucUpdate.Dock = DockStyle.Fill;
            this.ucUpdate.Location = new Point(0, 0);
            this.ucUpdate.Name = "ucUpdate";
            this.ucUpdate.Size = new Size(836, 570);
            this.ucUpdate.TabIndex = 0;
            // 
            // frmUnit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(980, 620);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tabMain);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmUnit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmUnit";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabUnit.ResumeLayout(false);
            ((ISupportInitialize)(this.gridUnit)).EndInit();
            this.tabEmployee.ResumeLayout(false);
            this.tabConfig.ResumeLayout(false);
            this.tabOfflineReg.ResumeLayout(false);
            this.tabSignature.ResumeLayout(false);
            this.tabUpdate.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
