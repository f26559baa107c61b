/*
 * Lets the user enter a serial number and activate the device by running TouchWinService.exe with
 * device command 1 and that serial. On load it fills the ID box from data/Message.xml, and fills
 * the SN box only when the file marks the device as already active. A failed activation shows an
 * error and keeps the dialog open. A successful one closes it, and in PVSELECT mode it first
 * signals the caller's event handle.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using PInvoke;
using Common_Ctrl;

namespace TouchWinConfig
{
    public partial class Form_Active : Form
    {
        /// <summary>
        /// Mode passed in by the caller. Only TOUCHWIN_MODE_PVSELECT changes what a successful
        /// activation does.
        /// </summary>
        int m_touchWinMode = 0;
        /// <summary>
        /// Event handle from the caller. It is signalled after a successful activation in PVSELECT
        /// mode and skipped when zero; this form never closes it.
        /// </summary>
        IntPtr m_hEvent = IntPtr.Zero;

        public Form_Active(int mode, IntPtr hEvent)
        {
            m_touchWinMode = mode;
            m_hEvent = hEvent;
            InitializeComponent();
        }

        private void Form_Active_Load(object sender, EventArgs e)
        {
            // Captions are set before the file is read, so they are localized even when reading
            // fails.
            InitialLang();
            // Any failure while loading or reading the file is swallowed, leaving both boxes
            // empty.
            try
            {
                XMLInfo.Load("data/Message.xml");
                string ID = XMLInfo.GetInfo("INFO:PRODUCTID");
                string Sn = XMLInfo.GetInfo("INFO:PRODUCTSN");
                // The SN is shown only when ACTIVESTATE is exactly "1"; otherwise the box stays
                // empty for the user to type one.
                bool bActived = (XMLInfo.GetInfo("INFO:MSG:ACTIVESTATE") == "1");
                this.Txb_ID.Text = ID;
                if (bActived)
                {
                    this.Txb_SN.Text = Sn;
                }
            }
            catch
            {
            }
        }

        private void InitialLang()
        {
            // g_langAry is a shared array. Each pair overwrites slot 0 (Chinese) and slot 1
            // (English), then GetLaugText picks one, so every write must come right before its
            // call.
            AppInfo.g_langAry[0] = "激活";
            AppInfo.g_langAry[1] = "Activate";
            this.Text = Language.GetLaugText(AppInfo.g_langAry);
            Btn_Active.Text = Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "取消";
            AppInfo.g_langAry[1] = "Cancel";
            Btn_Cancel.Text = Language.GetLaugText(AppInfo.g_langAry);
        }

        private void Btn_Active_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Txb_SN.Text.Length < 1)
                {
                    AppInfo.g_langAry[0] = "请输入您的SN!";
                    AppInfo.g_langAry[1] = "Please input your sn!";
                    MessageBox.Show(Language.GetLaugText(AppInfo.g_langAry));
                    return;
                }

                TWinExecute.SetExe("TouchWinService.exe");
                // Strips quotes and trailing backslashes, then wraps the result in quotes. For
                // example, ab"c\\ becomes "abc", so no backslash sits just before the closing
                // quote.
                string sn = "\"" + Txb_SN.Text.Replace("\"", "").TrimEnd('\\') + "\"";
                if (!TWinExecute.Run(ProcessWindowStyle.Hidden, "/DeviceCommand " + 1 + " " + sn, true, AppInfo.g_echoTime))
                {
                    // Throwing sends a failed run to the catch, which reports Invalid SN and
                    // leaves the form open.
                    throw new Exception("Null");
                }

                // Modes other than PVSELECT, including unlisted values, just close the form.
                switch (m_touchWinMode)
                {
                    case (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT:
                        {
                            if (this.m_hEvent != IntPtr.Zero)
                            {
                                PInvoke_Kernel32.SetEvent(m_hEvent);
                            }
                            break;
                        }
                    case (int)TouchWinMode.TOUCHWIN_MODE_ACTIVE:
                        {
                            break;
                        }
                    case (int)TouchWinMode.TOUCHWIN_MODE_CONFIG:
                        {
                            break;
                        }
                }
                Close();

            }
            catch
            {
                AppInfo.g_langAry[0] = "无效SN!";
                AppInfo.g_langAry[1] = "Invalid SN!";
                MessageBox.Show(Language.GetLaugText(AppInfo.g_langAry));
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
