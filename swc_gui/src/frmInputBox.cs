/*
 * Asks for one string in the base message box; InitializeComponent, run after the base
 * constructor, shortens lblText to 56 pixels and places txtValue below it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace swc_gui
{
    /// <summary>
    /// RJMessageBox with one entry field; the entry is masked for the Password and Passphrase
    /// icons.
    /// </summary>
    public class frmInputBox : JalmeTix.RJMessageBox
    {
        public frmInputBox(string text, string caption, MessageBoxButtons buttons, InputBox.Icon icon)
            : base(text, caption, buttons, icon)
        {
            InitializeComponent();
            txtValue.UseSystemPasswordChar = icon == InputBox.Icon.Password || icon == InputBox.Icon.Passphrase;
            // Focus starts in the entry box, so typing goes there at once.
            this.ActiveControl = txtValue;
        }

        public string ReturnValue
        {
            get { return txtValue.Text; }
        }

        private TextBox txtValue;

        private void InitializeComponent()
        {
            this.txtValue = new TextBox();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Size = new Size(330, 56);
            // 
            // txtValue
            // 
            this.txtValue.Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValue.Location = new Point(76, 118);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(330, 24);
            this.txtValue.TabIndex = 0;
            // 
            // frmInputBox
            // 
            this.Controls.Add(this.txtValue);
            this.Name = "frmInputBox";
            this.Text = "frmInputBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
