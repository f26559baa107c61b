// Stand-in for the outside IP address control that AdvancedDlg uses (Sci.Vincent.Controls.IPBox,
// served by no package registry). A small working replacement written from its callers: an IPv4
// entry box whose Text is the dotted address and which, with AllowWarn set, warns in its Language
// when the text left in it is no IPv4 address.
using System;
using System.Windows.Forms;

namespace Sci.Vincent.Controls
{
    public class IPBox : TextBox
    {
        public enum Languages
        {
            CN,
            EN
        }

        public bool AllowWarn { get; set; }

        public Languages Language { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only digits, dots and editing keys are typed into the box.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (AllowWarn && !IsAddress(Text))
            {
                MessageBox.Show(Language == Languages.CN ? "请输入有效的IP地址!" : "Please input a valid IP address!");
            }
        }

        /// <summary>
        /// True for four dot separated numbers from 0 to 255.
        /// </summary>
        private static bool IsAddress(string text)
        {
            string[] parts = text.Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                byte value;
                if (part.Length < 1 || part.Length > 3 || !byte.TryParse(part, System.Globalization.NumberStyles.None, null, out value))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
