/*
 * Copies settings from an XMLConfig into the dialog's controls, tracks whether the user edits
 * anything, and writes the control values back into that config only when Done is pressed after a
 * change. The constructor stores the config and mode. The Load handler then fills the controls,
 * applies the language texts, and only after that sets m_bLoaded. This ordering matters because
 * programmatic Checked and Text assignments during loading raise the same events as user edits,
 * and m_bLoaded keeps them from marking the dialog changed. Callers read DialogResult (Yes means
 * settings were written) and retrieve the config through CopySetting.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TouchWinConfig
{
    /// <summary>
    /// Advanced setting dialog of Touch_Win
    /// </summary>
    public partial class AdvancedDlg : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cfg">config info</param>
        /// <param name="mode">mode, mouse or TUIO</param>
        public AdvancedDlg(XMLConfig cfg, int mode)
        {
            // The config and mode are kept for the Load handler, which runs after
            // InitializeComponent when the form is first shown.
            m_config = cfg;
            m_touchWinMode = mode;
            InitializeComponent();
        }

        /// <summary>
        /// Loading the dialog box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvancedDlg_Load(object sender, EventArgs e)
        {
            LoadSetting();
            InitialLang();
                   
            //after finish initialization
            m_bLoaded = true;

            //local host only in TUIO mode
            switch (this.m_touchWinMode)
            {
                // Both of these modes disable the whole TUIO group, so its checkboxes, ports and
                // IP box cannot be edited. PVSELECT enables it. Any other mode value leaves the
                // group as the designer built it, which is enabled.
                case (int)TouchWinMode.TOUCHWIN_MODE_ACTIVE:
                case (int)TouchWinMode.TOUCHWIN_MODE_CONFIG:
                    {
                        groupBox2.Enabled = false;
                        break;
                    }
                case (int)TouchWinMode.TOUCHWIN_MODE_PVSELECT:
                    {
                        groupBox2.Enabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Loading the setting into the dialog box
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                // Assigning Checked raises CheckedChanged only when the value actually differs.
                // The explicit Enabled lines that follow therefore set the trackbars' state even
                // when the config value equals the current unchecked state.
                Check_ModeMouseRClick.Checked = m_config.msRClick;
                TraceBar_RClickDelay.Enabled = Check_ModeMouseRClick.Checked;
                TraceBar_DClickRange.Enabled = Check_ModeMouseRClick.Checked;
                TraceBar_DClickDelay.Enabled = Check_ModeMouseRClick.Checked;

                // The config holds the right-click delay in milliseconds, and the trackbar works
                // in steps of 100 ms with integer division. For example, 1550 becomes 15, which
                // lies within 8..22. A value of 500 becomes 5, which is out of range.
                int iTmp = m_config.msRClickDelay / 100;
                if (iTmp <= TraceBar_RClickDelay.Maximum && iTmp >= TraceBar_RClickDelay.Minimum)
                {
                    TraceBar_RClickDelay.Value = iTmp;
                }
                else
                {
                    // Any out-of-range value, including one below the minimum, falls back to the
                    // maximum. For the delay that is 22, which saves back as 2200 ms.
                    TraceBar_RClickDelay.Value = TraceBar_RClickDelay.Maximum;
                }

                // The range is stored as a fraction and scaled by 100, then rounded by
                // Convert.ToInt32 rather than truncated. For example, 0.03 becomes 3, within 1..5.
                // A value of 0.1 becomes 10, which is out of range and so becomes 5.
                iTmp = Convert.ToInt32(m_config.msRDClickRange * 100);
                if (iTmp <= TraceBar_DClickRange.Maximum && iTmp >= TraceBar_DClickRange.Minimum)
                {
                    TraceBar_DClickRange.Value = iTmp;
                }
                else
                {
                    TraceBar_DClickRange.Value = TraceBar_DClickRange.Maximum;
                }

                // This uses the same 100 ms scaling as the right-click delay, against the range
                // 3..9. For example, 400 becomes 4, and 1000 becomes 10, which is clamped to 9.
                iTmp = m_config.msDClickDelay / 100;
                if (iTmp <= TraceBar_DClickDelay.Maximum && iTmp >= TraceBar_DClickDelay.Minimum)
                {
                    TraceBar_DClickDelay.Value = iTmp;
                }
                else
                {
                    TraceBar_DClickDelay.Value = TraceBar_DClickDelay.Maximum;
                }

                // The smoothing value is used unscaled. The trackbar minimum is the default 0, so
                // valid values are 0..6.
                iTmp = m_config.smoothValue;

                if (iTmp <= TraceBar_SmoothValue.Maximum && iTmp >= TraceBar_SmoothValue.Minimum)
                {
                    TraceBar_SmoothValue.Value = iTmp;
                }
                else
                {
                    TraceBar_SmoothValue.Value = TraceBar_SmoothValue.Maximum;
                }

                // Setting Checked here can raise Check_ModeTUIOTCP_CheckedChanged. Because
                // m_bLoaded is still false at this point, the change flag is not set.
                Check_ModeTUIOTCP.Checked = m_config.TUIOTcpMode;
                Txb_TcpPort.Enabled = Check_ModeTUIOTCP.Checked;
                // Port and host strings are copied as text with no parsing. TextChanged fires
                // here, but the m_bLoaded guard ignores it.
                Txb_TcpPort.Text = m_config.TUIOTcpPort;

                Check_ModeTUIOUDP.Checked = m_config.TUIOUdpMode;
                Txb_UdpPort.Enabled = Check_ModeTUIOUDP.Checked;
                Txb_TUIOServer.Enabled = Check_ModeTUIOUDP.Checked;
                Txb_UdpPort.Text = m_config.TUIOUdpPort;
                Txb_TUIOServer.Text = m_config.localHost;
            }
            catch (Exception eMsg)
            {
                // The first exception stops loading. Controls after the failing step keep their
                // designer defaults, and the dialog still opens.
                MessageBox.Show(eMsg.Message);
            }
        }

        /// <summary>
        /// Read and save the setting from the dialog box when it's closed
        /// </summary>
        /// <returns>whether the data is load successfully</returns>
        private bool SaveSetting()
        {
            // This reverses LoadSetting's scaling. For example, trackbar 15 becomes 1500 ms, range
            // 3 becomes 0.03, and the smoothing value is copied unchanged. Ports and the server
            // address are stored as raw text without validation.
            bool bRet = false;
            try
            {

                m_config.msRClick = Check_ModeMouseRClick.Checked;
                m_config.msRClickDelay = TraceBar_RClickDelay.Value * 100;
                m_config.msRDClickRange = (float)(TraceBar_DClickRange.Value / 100.0);
                m_config.msDClickDelay = TraceBar_DClickDelay.Value * 100;
                m_config.smoothValue = TraceBar_SmoothValue.Value;

                m_config.TUIOTcpMode = Check_ModeTUIOTCP.Checked;
                m_config.TUIOTcpPort = Txb_TcpPort.Text;

                m_config.TUIOUdpMode = Check_ModeTUIOUDP.Checked;
                m_config.TUIOUdpPort = Txb_UdpPort.Text;
                m_config.localHost = Txb_TUIOServer.Text;

                bRet = true;
            }
            catch
            {
                bRet = false;
                // Fields assigned before the exception keep their new values. Only the right-click
                // delay is reset, to 2000 ms.
                m_config.msRClickDelay = 2000;
                
            }

            return bRet;
        }

        /// <summary>
        /// Change language
        /// </summary>
        private void InitialLang()
        {
            // All labels share the single AppInfo.g_langAry array. Slot 0 holds the Chinese text
            // and slot 1 the English text, and GetLaugText turns the array into the displayed
            // string. Each pair must therefore be written immediately before its own GetLaugText
            // call. This method runs after LoadSetting, so it replaces the designer's English
            // texts.
            AppInfo.g_langAry[0] = "高级设置";
            AppInfo.g_langAry[1] = "Advanced Setting";
            this.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "效果";
            AppInfo.g_langAry[1] = "Effection(s)";
            Group_Effections.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "右击模拟";
            AppInfo.g_langAry[1] = "Right Click Simulation";
            Check_ModeMouseRClick.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "右击持续时间";
            AppInfo.g_langAry[1] = "Right Click Duration";
            Lab_RClickDelay.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "双击速度";
            AppInfo.g_langAry[1] = "Double Click Speed";
            Lab_DClickDelay.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "短";
            AppInfo.g_langAry[1] = "Short";
            Lab_Short.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "慢";
            AppInfo.g_langAry[1] = "Slow";
            Lab_DSlow.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "长";
            AppInfo.g_langAry[1] = "Long";
            Lab_Long.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "快";
            AppInfo.g_langAry[1] = "Fast";
            Lab_DFast.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "右击/双击范围";
            AppInfo.g_langAry[1] = "Right/Double Click Range";
            Lab_RDRange.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "小";
            AppInfo.g_langAry[1] = "Small";
            Lab_RDSmall.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "大";
            AppInfo.g_langAry[1] = "Big";
            Lab_RDBig.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "平滑效果";
            AppInfo.g_langAry[1] = "Smooth Effection";
            Lab_Smooth.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "降低";
            AppInfo.g_langAry[1] = "Worse";
            Lab_SmoothWorse.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "增高";
            AppInfo.g_langAry[1] = "Better";
            Lab_SmoothBetter.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "TCP端口";
            AppInfo.g_langAry[1] = "TCP Port";
            Lab_TCPPort.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "UDP端口";
            AppInfo.g_langAry[1] = "UDP Port";
            Lab_UDPPort.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "完成";
            AppInfo.g_langAry[1] = "Done";
            Btn_Save.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);

            AppInfo.g_langAry[0] = "取消";
            AppInfo.g_langAry[1] = "Cancel";
            Btn_Cancel.Text = Common_Ctrl.Language.GetLaugText(AppInfo.g_langAry);
        }

        //config info
        private XMLConfig m_config;

        //indicate
        private bool m_bChanged = false;
        /// <summary>
        /// This stays false until AdvancedDlg_Load finishes. Every change handler checks it, so
        /// only user actions after loading set m_bChanged, which Btn_Save_Click reads.
        /// </summary>
        private bool m_bLoaded = false;

        //Which kind of mode is it?
        private int m_touchWinMode;

        /// <summary>
        /// Retrieve the config used in the dialog
        /// </summary>
        /// <param name="cfg">config info</param>
        public void CopySetting(out XMLConfig cfg)
        {
            // Hands back the stored m_config. SaveSetting writes into it only when Done is pressed
            // after a change.
            cfg = m_config;
        }

        /// <summary>
        /// Only a detected change sets DialogResult.Yes and writes the controls into m_config. An
        /// untouched dialog returns No, exactly like Cancel, so callers can treat No as nothing to
        /// apply.
        /// </summary>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            if (m_bChanged == true)
            {
                this.DialogResult = DialogResult.Yes;
                SaveSetting();
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // SaveSetting is not called, so m_config keeps the values it had when the dialog was
            // opened.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// After loading, toggling the checkbox marks the dialog changed. In every case, the TCP
        /// port box is enabled to match the checkbox.
        /// </summary>
        private void Check_ModeTUIOTCP_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {
                //indicate changed
                m_bChanged = true;
            }
            if (Check_ModeTUIOTCP.Checked)
            {
                Txb_TcpPort.Enabled = true;
            }
            else
            {
                Txb_TcpPort.Enabled = false;
            }


        }

        /// <summary>
        /// The UDP checkbox controls both the UDP port box and the server IP box, mirroring the
        /// assignments in LoadSetting.
        /// </summary>
        private void Check_ModeTUIOUDP_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {
                //indicate changed
                m_bChanged = true;
            }
            Txb_UdpPort.Enabled = Check_ModeTUIOUDP.Checked;
            Txb_TUIOServer.Enabled = Check_ModeTUIOUDP.Checked;
        }

        /// <summary>
        /// This handles Enter, which fires when the box gains focus. Merely clicking or tabbing
        /// into the IP box after loading counts as a change, even if the address is left as it was.
        /// </summary>
        private void Txb_TUIOServer_Enter(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {
                //indicate changed
                m_bChanged = true;
            }
        }

        /// <summary>
        /// Only the three click-related trackbars follow this checkbox. The smoothing trackbar
        /// stays enabled whatever its state.
        /// </summary>
        private void Check_ModeMouseRClick_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {
                //indicate changed
                m_bChanged = true;
            }
            TraceBar_RClickDelay.Enabled = Check_ModeMouseRClick.Checked;
            TraceBar_DClickRange.Enabled = Check_ModeMouseRClick.Checked;
            TraceBar_DClickDelay.Enabled = Check_ModeMouseRClick.Checked;
        }

        /// <summary>
        /// Any text edit after loading counts as a change, including typing back the original port.
        /// </summary>
        private void Txb_TcpPort_TextChanged(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {
                //indicate changed
                m_bChanged = true;
            }
        }

        /// <summary>
        /// This treats edits the same way as the TCP port handler. The text is stored verbatim by
        /// SaveSetting.
        /// </summary>
        private void Txb_UdpPort_TextChanged(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {

                //indicate changed
                m_bChanged = true;
            }
        }

        /// <summary>
        /// Scroll is raised by user movement of the trackbar, not by the Value assignments in
        /// LoadSetting. The m_bLoaded check is an extra guard.
        /// </summary>
        private void TraceBar_RClickDelay_Scroll(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {

                //indicate changed
                m_bChanged = true;
            }
        }

        /// <summary>
        /// Moving the range trackbar after loading marks the dialog changed. The value is later
        /// divided by 100 when saved.
        /// </summary>
        private void TraceBar_DClickRange_Scroll(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {

                //indicate changed
                m_bChanged = true;
            }
        }

        /// <summary>
        /// Moving the double-click speed trackbar marks the dialog changed. The value is later
        /// multiplied by 100 when saved.
        /// </summary>
        private void TraceBar_DClickDelay_Scroll(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {

                //indicate changed
                m_bChanged = true;
            }
        }

        private void Check_Smooth_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {

                //indicate changed
                m_bChanged = true;
            }
        }

        /// <summary>
        /// The smoothing trackbar has its own change handler because, unlike the click trackbars,
        /// it is never disabled.
        /// </summary>
        private void TraceBar_SmoothValue_Scroll(object sender, EventArgs e)
        {
            if (m_bLoaded == true)
            {

                //indicate changed
                m_bChanged = true;
            }
        }
    }
}
