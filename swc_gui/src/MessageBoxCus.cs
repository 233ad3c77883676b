/*
 * Shows the application's message and input dialogs. Each helper first passes its argument through
 * Util.MessageDoa.getMessage, then shows the result with Program.ProductName as the caption and a
 * fixed button set and icon. The notification helpers offer OK only, the question helpers offer
 * Yes and No, and the text box helpers offer OK and Cancel through InputBox. The returned
 * DialogResult tells which button was pressed.
 */
using System.Windows.Forms;

namespace swc_gui
{
    public static class MessageBoxCus
    {
        #region msg

        public static DialogResult msgError(string msg)
        {
            msg =  Util.MessageDoa.getMessage(msg);
            return JalmeTix.RJMessageBox.Show(msg, Program.ProductName, MessageBoxButtons.OK, InputBox.Icon.Error);
        }


        public static DialogResult msgInfoTH(string msg)
        {
            msg = Util.MessageDoa.getMessage(msg);
            return JalmeTix.RJMessageBox.ShowTH(msg, Program.ProductName, MessageBoxButtons.OK, InputBox.Icon.Information);
        }


        public static DialogResult msgInfo(string msg)
        {
            msg =Util.MessageDoa.getMessage(msg);
            return JalmeTix.RJMessageBox.Show(msg, Program.ProductName, MessageBoxButtons.OK, InputBox.Icon.Information);
        }

        public static DialogResult msgSuccess(string msg)
        {
            msg = Util.MessageDoa.getMessage(msg);
            return JalmeTix.RJMessageBox.Show(msg, Program.ProductName, MessageBoxButtons.OK, InputBox.Icon.Success);
        }


        public static DialogResult msgAnnouncement(string msg)
        {
            msg = Util.MessageDoa.getMessage(msg);
            return JalmeTix.RJMessageBox.Show(msg, Program.ProductName, MessageBoxButtons.OK, InputBox.Icon.Announcement);
        }


        public static DialogResult msgWarning(string msg)
        {
            msg = Util.MessageDoa.getMessage(msg);
            return JalmeTix.RJMessageBox.Show(msg, Program.ProductName, MessageBoxButtons.OK, InputBox.Icon.Warning);
        }


        /// <summary>
        /// Only the code is looked up; the second argument is appended unchanged after the
        /// looked-up text.
        /// </summary>
        public static DialogResult msgWarning(string code ,string msg)
        {
            msg =  Util.MessageDoa.getMessage(code) + msg;
            return JalmeTix.RJMessageBox.Show(msg, Program.ProductName, MessageBoxButtons.OK, InputBox.Icon.Warning);
        }


        public static DialogResult msgQuestion(string msg)
        {
            msg = Util.MessageDoa.getMessage(msg);
            return JalmeTix.RJMessageBox.Show(msg, Program.ProductName, MessageBoxButtons.YesNo, InputBox.Icon.Question);
        }

        /// <summary>
        /// The first argument is looked up and its result is looked up a second time in the next
        /// line. That text is then the format string for string.Format, with msg filling its {0}.
        /// </summary>
        public static DialogResult msgQuestionFormat(string msgFormat ,string msg)
        {
            msgFormat = Util.MessageDoa.getMessage(msgFormat);
            return JalmeTix.RJMessageBox.Show( string.Format(  Util.MessageDoa.getMessage(msgFormat) , msg ), Program.ProductName, MessageBoxButtons.YesNo, InputBox.Icon.Question);
        }

        #endregion msg

        #region textbox

        /// <summary>
        /// The returned DialogResult only tells OK from Cancel. The typed text has to be read from
        /// InputBox.ResultValue afterwards.
        /// </summary>
        public static DialogResult msgTextBox(string msg, InputBox.Icon icon)
        {
            DialogResult result = ShowDialogCus(msg, MessageBoxButtons.OKCancel, icon);
          
            return result;
        }

        /// <summary>
        /// The two prompts are looked up separately, and the answers land in InputBox.ResultValue1
        /// and ResultValue2.
        /// </summary>
        public static DialogResult msg2TextBox(string msg1, string msg2 , InputBox.Icon icon)
        {
            DialogResult result = Show2DialogCus(msg1, msg2,  MessageBoxButtons.OKCancel, icon);

            return result;
        }

        #endregion


        #region private func
        private static DialogResult ShowDialogCus(string msg , MessageBoxButtons btn, InputBox.Icon icon)
        {
           DialogResult result =  InputBox.ShowDialog(  Util.MessageDoa.getMessage(msg), Program.ProductName, btn, icon);

            return result;
        }

        private static DialogResult Show2DialogCus(string msg1 , string msg2 , MessageBoxButtons btn, InputBox.Icon icon)
        {
            DialogResult result = InputBox.Show2Dialog(Util.MessageDoa.getMessage(msg1), Util.MessageDoa.getMessage(msg2), Program.ProductName, btn, icon);

            return result;
        }

        #endregion private func
    }
}
