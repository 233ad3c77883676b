/*
 * Builds a modal, borderless dialog whose buttons are created at run time from a MessageBoxButtons
 * value. Show and ShowTH construct it, show it modally and dispose of it, returning the
 * DialogResult of whichever button closed it. The constructor fills the caption, text and icon,
 * attaches HeaderDrag to the header, and calls addButtons, which maps the enum to a list of
 * results and uses buttonText for their labels. Its controls are protected so that derived input
 * boxes can resize and move them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace swc_gui.JalmeTix
{
    /// <summary>
    /// Borderless message box in frmNidWhld's style: a banner header with the caption and a close
    /// button, the icon of ImageHelper.getIcon, the text, and the buttons that MessageBoxButtons
    /// names. The close button answers Cancel.
    /// </summary>
    public class RJMessageBox : Form
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, InputBox.Icon icon)
        {
            // The using block disposes of the form after ShowDialog returns, since closing a modal
            // form only hides it.
            using (RJMessageBox box = new RJMessageBox(text, caption, buttons, icon))
            {
                return box.ShowDialog();
            }
        }

        /// <summary>
        /// Same as Show, with the text in a Thai font.
        /// </summary>
        public static DialogResult ShowTH(string text, string caption, MessageBoxButtons buttons, InputBox.Icon icon)
        {
            using (RJMessageBox box = new RJMessageBox(text, caption, buttons, icon))
            {
                // Set after construction and before ShowDialog, so the new font applies from the
                // first paint.
                box.lblText.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
                return box.ShowDialog();
            }
        }

        public RJMessageBox(string text, string caption, MessageBoxButtons buttons, InputBox.Icon icon)
        {
            InitializeComponent();
            // Lets the user drag the borderless box by its header.
            HeaderDrag.Attach(pnlHeader);
            lblCaption.Text = caption;
            lblText.Text = text;
            picIcon.Image = ImageHelper.getIcon(icon);
            // Called last, after InitializeComponent has created pnlButtons.
            addButtons(buttons);
        }

        private void addButtons(MessageBoxButtons buttons)
        {
            DialogResult[] results;
            // Any value not listed, OK included, falls to the default single OK button.
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    results = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    results = new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    break;
                case MessageBoxButtons.YesNoCancel:
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    break;
                case MessageBoxButtons.YesNo:
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                    break;
                case MessageBoxButtons.RetryCancel:
                    results = new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                    break;
                default:
                    results = new DialogResult[] { DialogResult.OK };
                    break;
            }
            // The panel flows right to left, so the buttons are added last first.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                // With YesNoCancel, Cancel is added first and Yes last, so Yes ends up leftmost.
                Button button = new Button();
                button.BackColor = Color.FromArgb(98, 190, 187);
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = Color.White;
                button.Size = new Size(90, 30);
                button.Text = buttonText(results[i]);
                // Setting DialogResult makes a click close the modal box and return this value
                // from ShowDialog.
                button.DialogResult = results[i];
                button.UseVisualStyleBackColor = false;
                pnlButtons.Controls.Add(button);
                // Index 0 holds the first result of each list (OK, Abort, Yes or Retry), which
                // becomes the Enter button; CancelButton stays btnClose, so Escape answers Cancel.
                if (i == 0)
                    this.AcceptButton = button;
            }
        }

        /// <summary>
        /// Anything not listed gets the default label, and among the results addButtons uses, only
        /// No reaches it.
        /// </summary>
        private static string buttonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return "ตกลง";
                case DialogResult.Cancel: return "ยกเลิก";
                case DialogResult.Abort: return "หยุด";
                case DialogResult.Retry: return "ลองใหม่";
                case DialogResult.Ignore: return "ข้าม";
                case DialogResult.Yes: return "ใช่";
                default: return "ไม่ใช่";
            }
        }

        private IContainer components = null;
        /// <summary>
        /// Protected so that frmInputBox and frm2InputBox can move and resize these controls in
        /// their own InitializeComponent.
        /// </summary>
        protected Panel pnlHeader;
        protected Button btnClose;
        protected Label lblCaption;
        protected PictureBox picIcon;
        protected Label lblText;
        protected FlowLayoutPanel pnlButtons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 420 by 200 client area: a 42-pixel header, the icon and text in the middle,
        /// and the button panel anchored to the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new Panel();
            this.btnClose = new Button();
            this.lblCaption = new Label();
            this.picIcon = new PictureBox();
            this.lblText = new Label();
            this.pnlButtons = new FlowLayoutPanel();
            this.pnlHeader.SuspendLayout();
            ((ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlHeader.BackColor = Color.FromArgb(98, 190, 187);
            this.pnlHeader.BackgroundImage = global::swc_gui.Properties.Resources.banner;
            this.pnlHeader.Controls.Add(this.btnClose);
            this.pnlHeader.Controls.Add(this.lblCaption);
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(420, 42);
            this.pnlHeader.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = global::swc_gui.Properties.Resources.btn_close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Century Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(384, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(30, 31);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = Color.Transparent;
            this.lblCaption.Font = new Font("Century Gothic", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = Color.White;
            this.lblCaption.Location = new Point(8, 9);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(80, 23);
            this.lblCaption.TabIndex = 0;
            // 
            // picIcon
            // 
            this.picIcon.Location = new Point(16, 60);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(48, 48);
            this.picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            // 
            // lblText
            // 
            this.lblText.Font = new Font("Century Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new Point(76, 56);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(330, 90);
            this.lblText.TabIndex = 2;
            this.lblText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Location = new Point(0, 154);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Padding = new Padding(8, 0, 8, 0);
            this.pnlButtons.Size = new Size(420, 40);
            this.pnlButtons.TabIndex = 3;
            // 
            // RJMessageBox
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "RJMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RJMessageBox";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
