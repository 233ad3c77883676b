/*
 * Shows the one-field or two-field input form modally and keeps what the user typed in public
 * static fields that callers read after the call returns. Values are copied only when the form
 * returns OK or Yes; any other result leaves them empty. The fields are shared, so each dialog
 * replaces the values from the previous one.
 */
using System;
using System.Windows.Forms;

namespace swc_gui
{
    public static class InputBox
    {
        public enum Type
        {
            ComboBox, TextBox, Nothing
        }

        public enum Icon
        {
            Announcement, Error, Information, Nothing, Question, Success, Warning, User, Password,
            Passphrase, Company, Delete, Login
        }

        /// <summary>
        /// Holds the text from ShowDialog, while ResultValue1 and ResultValue2 hold the two fields
        /// from Show2Dialog.
        /// </summary>
        public static string ResultValue;
        public static string ResultValue1;
        public static string ResultValue2;
        private static DialogResult DialogRes;
        private static string[] buttonTextArray = new string[4];

        public static DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons, Icon icon)
        {
            // The field is cleared before the form is created, so if construction fails it holds
            // an empty string rather than the last value.
            ResultValue = "";
                using (frmInputBox form = new frmInputBox(text, caption, buttons, icon))
                {
                    // Blocks until the form closes. The using block disposes the form only after
                    // ReturnValue has been read.
                    DialogRes = form.ShowDialog();
                    if (DialogRes == DialogResult.OK || DialogRes == DialogResult.Yes)
                    {
                        ResultValue = form.ReturnValue;
                    }
                    else
                    {
                        ResultValue = "";
                    }
                }
            return DialogRes;
        }

        public static DialogResult Show2Dialog(string text1, string text2, string caption, MessageBoxButtons buttons, Icon icon)
        {
            ResultValue1 = "";
            ResultValue2 = "";
                using (frm2InputBox form = new frm2InputBox(text1, text2, caption, buttons, icon))
                {
                    DialogRes = form.ShowDialog();
                    if (DialogRes == DialogResult.OK || DialogRes == DialogResult.Yes)
                    {
                        ResultValue1 = form.ReturnValue1;
                        ResultValue2 = form.ReturnValue2;
                    }
                    else
                    {
                        ResultValue1 = "";
                        ResultValue2 = "";
                    }
                }
            return DialogRes;
        }
    }
}
