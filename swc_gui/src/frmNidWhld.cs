/*
 * Shows a borderless pick list of employees from a DataTable supplied by the caller, and sends the
 * clicked row's EMPLOYEE_NID back to an ucEmployeeInformation through setNidWhld before closing.
 * With no title bar, the header panel moves the window: MouseDown stores the press point and
 * MouseMove shifts the form by the offset from it. Only the two-argument constructor supplies data
 * and a receiver; the parameterless one leaves the grid empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using swc_gui.Enterprize;
using dranolix;
using zenrevel;

namespace swc_gui
{
    public class frmNidWhld : Form
    {
        private ucEmployeeInformation ucemployeeInformation;
        /// <summary>
        /// Kept by reference and bound as the grid's DataSource, so the grid shows this table
        /// itself.
        /// </summary>
        private DataTable EmployeeData;

        public frmNidWhld()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Header-relative press point; it stays (0,0) until the first left-button press.
        /// </summary>
        private Point MouseDownLocation;

        private void pnlHeader_MouseMove(object sender, MouseEventArgs e)
        {
            // Header-relative coordinates work because the header moves with the form, so e.X
            // minus the press point is the drag distance. A press at X=100 followed by a move to
            // e.X=110 shifts Left by 10.
            if (e.Button == MouseButtons.Left)
            {
                //คำนวณ ตำแหน่งที่จะย้าย Form
                this.Left = e.X + this.Left - MouseDownLocation.X;
                this.Top = e.Y + this.Top - MouseDownLocation.Y;
            }
        }

        /// <summary>
        /// Other buttons leave the stored point alone, so a right-click can't disturb a drag in
        /// progress.
        /// </summary>
        private void pnlHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //Log Mouse Position ตอนคลิกก่อนย้าย Form
                MouseDownLocation = e.Location;
            }
        }

        public frmNidWhld(ucEmployeeInformation ucemployeeInformation, DataTable EmployeeData) {
            InitializeComponent();
            this.ucemployeeInformation = ucemployeeInformation;
            this.EmployeeData = EmployeeData;
            // Binding runs after InitializeComponent so the designed columns already exist.
            // AutoGenerateColumns keeps its default, so any table column not matched by a
            // DataPropertyName shows up as an extra grid column.
            dataGridView1.DataSource = this.EmployeeData;
        }

        private void frmNidWhld_Load(object sender, EventArgs e)
        {
            this.setToolTip(btnClose, "", "ปิด");
        }

        /// <summary>
        /// The delays are in milliseconds: the balloon appears after 1 s, stays 5 s, and takes 0.5
        /// s to reshow when moving between controls. An empty tipTitle gives a balloon with no
        /// heading.
        /// </summary>
        private void setToolTip(Control control, string tipTitle, string caption)
        {
            ToolTip tool = new ToolTip();
            tool.ToolTipTitle = tipTitle;
            tool.UseFading = true;
            tool.UseAnimation = true;
            tool.IsBalloon = true;
            tool.ShowAlways = true;

            tool.AutoPopDelay = 5000;
            tool.InitialDelay = 1000;
            tool.ReshowDelay = 500;

            tool.SetToolTip(control, caption);
        }

        /// <summary>
        /// A click on a header, or one that leaves no row selected, does nothing and keeps the
        /// dialog open.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e) {
            // A click on a column header reports RowIndex -1, so the RowIndex check alone filters
            // it out.
            int rowscount = dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Selected);
            if (rowscount > 0 && e.RowIndex >= 0)
            {
                string nidwhld = string.Empty;
                // MultiSelect is off, so this runs at most once. If more rows were selected, the
                // last one would win.
                for (int i = 0; i < rowscount; i++)
                {
                    // Relies on the DataTable bound in the constructor. Column names EMPLOYEE_NID
                    // and EMPLOYEE_NAME must match the grid's DataPropertyName values.
                    DataRowView dr = dataGridView1.SelectedRows[i].DataBoundItem as DataRowView;
                    DataRow row = dr.Row;
                    nidwhld = Helper.obj2str(row["EMPLOYEE_NID"]);
                }
                // Null when opened through the parameterless constructor; the dialog then just
                // closes.
                if (this.ucemployeeInformation != null) {
                    this.ucemployeeInformation.setNidWhld(nidwhld);
                }
                // Runs only after the value has been handed back, so the receiving control is
                // updated before the dialog goes away.
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private IContainer components = null;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn EMPLOYEE_NID;
        private DataGridViewTextBoxColumn EMPLOYEE_NAME;
        private DataGridViewTextBoxColumn BRANCH;
        private Panel pnlHeader;
        private Button btnClose;
        private Label lblUnit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 42-pixel header starts at y=-1 and the grid at y=41, both 475 wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.EMPLOYEE_NID = new DataGridViewTextBoxColumn();
            this.EMPLOYEE_NAME = new DataGridViewTextBoxColumn();
            this.BRANCH = new DataGridViewTextBoxColumn();
            this.pnlHeader = new Panel();
            this.btnClose = new Button();
            this.lblUnit = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.None;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.EMPLOYEE_NID,
                this.EMPLOYEE_NAME,
                this.BRANCH});
            this.dataGridView1.Location = new Point(0, 41);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(475, 344);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellClick += new DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // EMPLOYEE_NID
            // 
            this.EMPLOYEE_NID.DataPropertyName = "EMPLOYEE_NID";
            this.EMPLOYEE_NID.HeaderText = "เลขประจำตัวผู้เสียภาษีอากร";
            this.EMPLOYEE_NID.Name = "EMPLOYEE_NID";
            this.EMPLOYEE_NID.ReadOnly = true;
            this.EMPLOYEE_NID.Resizable = DataGridViewTriState.True;
            this.EMPLOYEE_NID.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // EMPLOYEE_NAME
            // 
            this.EMPLOYEE_NAME.DataPropertyName = "EMPLOYEE_NAME";
            this.EMPLOYEE_NAME.HeaderText = "ชื่อ - นามสกุล";
            this.EMPLOYEE_NAME.MinimumWidth = 150;
            this.EMPLOYEE_NAME.Name = "EMPLOYEE_NAME";
            this.EMPLOYEE_NAME.ReadOnly = true;
            this.EMPLOYEE_NAME.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // BRANCH
            // 
            this.BRANCH.HeaderText = "BRANCH";
            this.BRANCH.Name = "BRANCH";
            this.BRANCH.ReadOnly = true;
            this.BRANCH.Visible = false;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlHeader.BackColor = Color.FromArgb(98, 190, 187);
            this.pnlHeader.BackgroundImage = global::swc_gui.Properties.Resources.banner;
            this.pnlHeader.Controls.Add(this.btnClose);
            this.pnlHeader.Controls.Add(this.lblUnit);
            this.pnlHeader.Location = new Point(0, -1);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(475, 42);
            this.pnlHeader.TabIndex = 52;
            this.pnlHeader.MouseDown += new MouseEventHandler(this.pnlHeader_MouseDown);
            this.pnlHeader.MouseMove += new MouseEventHandler(this.pnlHeader_MouseMove);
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
            this.btnClose.Location = new Point(439, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 31);
            this.btnClose.TabIndex = 47;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = Color.Transparent;
            this.lblUnit.Font = new Font("Century Gothic", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.ForeColor = Color.White;
            this.lblUnit.Location = new Point(3, 6);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(155, 32);
            this.lblUnit.TabIndex = 48;
            this.lblUnit.Text = "ข้อมูลผู้มีเงินได้";
            // 
            // frmNidWhld
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(475, 387);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmNidWhld";
            this.Text = "frmNidWhld";
            this.Load += new EventHandler(this.frmNidWhld_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
