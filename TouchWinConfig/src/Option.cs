/*
 * Edits two frame revision values, RVFRAMEX and RVFRAMEY. On load it runs device command 13, then
 * reads both values from data/Message.xml into the text boxes. Done writes edited values back to
 * the file, runs command 12, and returns Yes only if both steps succeeded. Any other exit returns
 * No.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TouchWinConfig
{
    public partial class Option : Form
    {
        /// <summary>
        /// Set only by a TextChanged handler after the initial load, so Done reports Yes only after
        /// a user edit that it stored.
        /// </summary>
        bool m_bChanged = false;
        /// <summary>
        /// Becomes true only after Initial has filled the boxes, so the handlers ignore those
        /// programmatic assignments.
        /// </summary>
        bool m_bInit = false;

        public Option()
        {
            InitializeComponent();
        }
        
        private void Option_Load(object sender, EventArgs e)
        {
            Initial();
        }

        private void Initial()
        {
            TWinExecute.SetExe("TouchWinService.exe");
            // If command 13 fails, the boxes stay empty and m_bInit stays false. Edits are then
            // never flagged, so Done answers No.
            if (!TWinExecute.Run(ProcessWindowStyle.Hidden, "/DeviceCommand " + 13, true, AppInfo.g_echoTime))
            {
                return;
            }

            XMLInfo.Load("data/Message.xml");

            Txb_RvFramex.Text = XMLInfo.GetInfo("INFO:PVINFO:RVFRAMEX");
            Txb_RvFramey.Text = XMLInfo.GetInfo("INFO:PVINFO:RVFRAMEY");

            // Set after both assignments because each of them raises TextChanged.
            m_bInit = true;
        }

        /// <summary>
        /// Returns false when the file can't be saved or command 12 fails.
        /// </summary>
        private bool SaveOptions()
        {
            XMLInfo.Load("data/Message.xml");
            try
            {
                XMLInfo.SetInfo("INFO:PVINFO:RVFRAMEX", Txb_RvFramex.Text);
                XMLInfo.SetInfo("INFO:PVINFO:RVFRAMEY", Txb_RvFramey.Text);

                XMLInfo.Save("data/Message.xml");
                // The file is written before command 12 runs, so it keeps the new values even when
                // the command fails.
                if (!TWinExecute.Run(ProcessWindowStyle.Hidden, "/DeviceCommand " + 12, true, AppInfo.g_echoTime))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Yes only when the edit was stored.
            if (m_bChanged && SaveOptions())
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
            Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            Close();
        }

        private void Txb_RvFramex_TextChanged(object sender, EventArgs e)
        {
            if (m_bInit)
            {
                m_bChanged = true;
            }
        }

        private void Txb_RvFramey_TextChanged(object sender, EventArgs e)
        {
            if (m_bInit)
            {
                m_bChanged = true;
            }
        }
    }
}
