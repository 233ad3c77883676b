/*
 * Asks for two strings in one modal dialog. The base constructor builds the message box first, and
 * then this class's InitializeComponent shrinks lblText to one line, adds the second label and
 * both boxes, and moves pnlButtons down to make room.
 */
using System.Drawing;
using System.Windows.Forms;

namespace swc_gui
{
    /// <summary>
    /// RJMessageBox with two labelled entry fields; both are masked for the Password and
    /// Passphrase icons.
    /// </summary>
    public class frm2InputBox : JalmeTix.RJMessageBox
    {
        public frm2InputBox(string text1, string text2, string caption, MessageBoxButtons buttons, InputBox.Icon icon)
            : base(text1, caption, buttons, icon)
        {
            InitializeComponent();
            lblText2.Text = text2;
            // Both boxes are masked or neither is.
            bool masked = icon == InputBox.Icon.Password || icon == InputBox.Icon.Passphrase;
            txtValue1.UseSystemPasswordChar = masked;
            txtValue2.UseSystemPasswordChar = masked;
            this.ActiveControl = txtValue1;
        }

        /// <summary>
        /// Reads the live text, so the value is whatever the box holds when read.
        /// </summary>
        public string ReturnValue1
        {
            get { return txtValue1.Text; }
        }

        public string ReturnValue2
        {
            get { return txtValue2.Text; }
        }

        private TextBox txtValue1;
        private Label lblText2;
        private TextBox txtValue2;

        private void InitializeComponent()
        {
            this.txtValue1 = new TextBox();
            this.lblText2 = new Label();
            this.txtValue2 = new TextBox();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Size = new Size(330, 24);
            // 
            // txtValue1
            // 
            this.txtValue1.Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValue1.Location = new Point(76, 82);
            this.txtValue1.Name = "txtValue1";
            this.txtValue1.Size = new Size(330, 24);
            this.txtValue1.TabIndex = 0;
            // 
            // lblText2
            // 
            this.lblText2.Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblText2.Location = new Point(76, 114);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new Size(330, 24);
            this.lblText2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtValue2
            // 
            this.txtValue2.Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValue2.Location = new Point(76, 140);
            this.txtValue2.Name = "txtValue2";
            this.txtValue2.Size = new Size(330, 24);
            this.txtValue2.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new Point(0, 180);
            // 
            // frm2InputBox
            // 
            this.ClientSize = new Size(420, 226);
            this.Controls.Add(this.txtValue1);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.txtValue2);
            this.Name = "frm2InputBox";
            this.Text = "frm2InputBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
