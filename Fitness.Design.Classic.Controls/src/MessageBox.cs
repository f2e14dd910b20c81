using System.Windows.Forms;

namespace Fitness.Design.Classic.Controls
{
    /// <summary>
    /// 带界面风格的消息框，显示 FormMessageBox 并返回用户的选择
    /// </summary>
    public static class MessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            // Uses no owner, no icon, and Button1 as the default.
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(null, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (FormMessageBox form = new FormMessageBox())
            {
                form.SetMessage(text, caption, buttons, icon, defaultButton);
                // Without an owner, the dialog is shown with no parent window; the using block
                // disposes the form after the result has been read.
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }
    }
}
