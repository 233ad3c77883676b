/*
 * Pulls reference lists from a web service and replaces the local copies one list after another
 * when the button is clicked. The click handler disables the button, runs runUpdate and turns any
 * exception into a logged error box. runUpdate fetches each list, checks it with failed, then
 * truncates and refills the matching table through the shared Program.rdbDao, with showStep moving
 * the progress bar between lists. All of this runs on the UI thread, so the bar repaints only
 * because showStep forces it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dranolix;
using zenrevel;

namespace swc_gui.Enterprize
{
    /// <summary>
    /// Update page of frmUnit: titles, places, postcodes and data fixes from the RD web service,
    /// stored through Program.rdbDao. It needs no current unit.
    /// </summary>
    public class ucUpdateData : UserControl
    {
        /// <summary>
        /// Number of progress stages; showStep divides by it, so stages 0 to 4 map to 0, 25, 50, 75
        /// and 100 percent.
        /// </summary>
        private const int steps = 4;

        public ucUpdateData()
        {
            InitializeComponent();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Disabled while the update runs; the finally block turns it back on after a true
            // result, a false result or an exception alike.
            btnUpdate.Enabled = false;
            try
            {
                // A false result means failed has already shown its own error box, so only true
                // gets the success message.
                if (runUpdate())
                    MessageBoxCus.msgSuccess("ปรับปรุงข้อมูลเรียบร้อยแล้ว");
            }
            catch (Exception ex)
            {
                // An exception ends the run at that point; lists stored before it keep their new
                // contents.
                Logger.Error(ex);
                MessageBoxCus.msgError(ex.Message);
            }
            finally
            {
                btnUpdate.Enabled = true;
            }
        }

        /// <summary>
        /// Stops at the first list that comes back with an error, before storing it.
        /// </summary>
        private bool runUpdate()
        {
            // One service object, built from the configuration file at Program.ConfigXMLPath,
            // serves all four fetches.
            CallWebService service = new CallWebService(new ResourcesFactory(Program.ConfigXMLPath));

            showStep(0, "กำลังปรับปรุงคำนำหน้าชื่อ");
            RDBTitleResModel titles = service.getRDBTitle();
            // Order for each list is fetch, check, truncate, insert row by row, then the update
            // call; the insert loop relies on data being non-null, which failed has ensured.
            if (failed(titles.errorMessage, titles.data))
                return false;
            Program.rdbDao.truncateRDBTitle();
            foreach (RDBTitleModel title in titles.data)
                Program.rdbDao.insRDBTitle(title);
            Program.rdbDao.updateRDBTitle();

            showStep(1, "กำลังปรับปรุงข้อมูลตำบล อำเภอ จังหวัด");
            RDBMOIResModel places = service.getRDBMOI();
            if (failed(places.errorMessage, places.data))
                return false;
            Program.rdbDao.truncateRDBMOI();
            foreach (RDBMOIModel place in places.data)
                Program.rdbDao.insRDBMOI(place);
            Program.rdbDao.updateRDBMOI();

            showStep(2, "กำลังปรับปรุงรหัสไปรษณีย์");
            MOIPOSTCODEResModel postcodes = service.getMOIPOSTCODE();
            if (failed(postcodes.errorMessage, postcodes.data))
                return false;
            Program.rdbDao.truncateMOIPOSTCODE();
            foreach (MOIPOSTCODEModel postcode in postcodes.data)
                Program.rdbDao.insMOIPOSTCODE(postcode);

            showStep(3, "กำลังปรับปรุงข้อมูลอื่น");
            // The service returns SQL text for this application name, and each string goes to
            // updOtherData in order; this stage has no failed check, so only an exception stops
            // it.
            foreach (string sql in service.getOtherData(Program.appName))
                Program.rdbDao.updOtherData(sql);

            // Passing steps itself fills the bar to 100 percent.
            showStep(steps, "ปรับปรุงข้อมูลเรียบร้อยแล้ว");
            return true;
        }

        private void showStep(int step, string text)
        {
            // Integer maths: step 3 gives 3 * 100 / 4 = 75.
            progressBar.Value = step * 100 / steps;
            progressBar.CustomText = text;
            // Forces a repaint because runUpdate holds the UI thread between stages.
            progressBar.Refresh();
        }

        private bool failed(string errorMessage, object data)
        {
            // Passes only when the message is null or empty and data is non-null; an empty list
            // still passes.
            if (string.IsNullOrEmpty(errorMessage) && data != null)
                return false;

            // Clears the stage text but leaves the bar at its last value.
            progressBar.CustomText = string.Empty;
            // With no message but null data, a fixed text stands in.
            MessageBoxCus.msgError(string.IsNullOrEmpty(errorMessage) ? "ไม่ได้รับข้อมูลจากบริการ" : errorMessage);
            return true;
        }

        private IContainer components = null;
        private Label lblDescription;
        private Button btnUpdate;
        private CustomProgressBar.CustomProgressBar progressBar;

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
            this.lblDescription = new Label();
            this.btnUpdate = new Button();
            this.progressBar = new CustomProgressBar.CustomProgressBar();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(20, 20);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(780, 50);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "ปรับปรุงคำนำหน้าชื่อ ข้อมูลตำบล อำเภอ จังหวัด รหัสไปรษณีย์ และข้อมูลอื่นจากบริการของกรมสรรพากร";
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = Color.FromArgb(98, 190, 187);
            this.btnUpdate.FlatStyle = FlatStyle.Flat;
            this.btnUpdate.ForeColor = Color.White;
            this.btnUpdate.Location = new Point(20, 80);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(160, 34);
            this.btnUpdate.TabIndex = 1;
            this.btnUpdate.Text = "ปรับปรุงข้อมูล";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // progressBar
            // 
            this.progressBar.CustomText = "";
            this.progressBar.DisplayStyle = CustomProgressBar.ProgressBarDisplayText.CustomText;
            this.progressBar.Location = new Point(20, 130);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(780, 30);
            this.progressBar.TabIndex = 2;
            // 
            // ucUpdateData
            // 
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.progressBar);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.Name = "ucUpdateData";
            this.Size = new Size(820, 520);
            this.ResumeLayout(false);
        }
    }
}
