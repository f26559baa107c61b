namespace TouchWinConfig
{
    partial class AdvancedDlg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Label Lab_RClickDelay;
        private System.Windows.Forms.CheckBox Check_ModeMouseRClick;
        private System.Windows.Forms.GroupBox Group_Effections;
        private System.Windows.Forms.Label label6;
        private Sci.Vincent.Controls.IPBox Txb_TUIOServer;
        private System.Windows.Forms.TextBox Txb_UdpPort;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox Txb_TcpPort;
        private System.Windows.Forms.Label Lab_UDPPort;
        private System.Windows.Forms.Label Lab_TCPPort;
        private System.Windows.Forms.CheckBox Check_ModeTUIOTCP;
        private System.Windows.Forms.CheckBox Check_ModeTUIOUDP;
        private System.Windows.Forms.TrackBar TraceBar_RClickDelay;
        private System.Windows.Forms.Label Lab_Long;
        private System.Windows.Forms.Label Lab_Short;
        private System.Windows.Forms.Label Lab_RDRange;
        private System.Windows.Forms.TrackBar TraceBar_DClickRange;
        private System.Windows.Forms.Label Lab_RDSmall;
        private System.Windows.Forms.Label Lab_RDBig;
        private System.Windows.Forms.TrackBar TraceBar_DClickDelay;
        private System.Windows.Forms.Label Lab_DClickDelay;
        private System.Windows.Forms.Label Lab_DSlow;
        private System.Windows.Forms.Label Lab_DFast;
        private System.Windows.Forms.Label Lab_SmoothWorse;
        private System.Windows.Forms.Label Lab_SmoothBetter;
        private System.Windows.Forms.Label Lab_Smooth;
        private System.Windows.Forms.TrackBar TraceBar_SmoothValue;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Lab_RClickDelay = new System.Windows.Forms.Label();
            this.Check_ModeMouseRClick = new System.Windows.Forms.CheckBox();
            this.Group_Effections = new System.Windows.Forms.GroupBox();
            this.Lab_SmoothWorse = new System.Windows.Forms.Label();
            this.Lab_SmoothBetter = new System.Windows.Forms.Label();
            this.Lab_Smooth = new System.Windows.Forms.Label();
            this.Lab_DFast = new System.Windows.Forms.Label();
            this.Lab_DSlow = new System.Windows.Forms.Label();
            this.Lab_DClickDelay = new System.Windows.Forms.Label();
            this.TraceBar_DClickDelay = new System.Windows.Forms.TrackBar();
            this.Lab_RDBig = new System.Windows.Forms.Label();
            this.Lab_RDSmall = new System.Windows.Forms.Label();
            this.TraceBar_DClickRange = new System.Windows.Forms.TrackBar();
            this.Lab_RDRange = new System.Windows.Forms.Label();
            this.Lab_Short = new System.Windows.Forms.Label();
            this.Lab_Long = new System.Windows.Forms.Label();
            this.TraceBar_RClickDelay = new System.Windows.Forms.TrackBar();
            this.TraceBar_SmoothValue = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.Txb_TUIOServer = new Sci.Vincent.Controls.IPBox();
            this.Txb_UdpPort = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Txb_TcpPort = new System.Windows.Forms.TextBox();
            this.Lab_UDPPort = new System.Windows.Forms.Label();
            this.Lab_TCPPort = new System.Windows.Forms.Label();
            this.Check_ModeTUIOTCP = new System.Windows.Forms.CheckBox();
            this.Check_ModeTUIOUDP = new System.Windows.Forms.CheckBox();
            this.Group_Effections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TraceBar_DClickDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TraceBar_DClickRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TraceBar_RClickDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TraceBar_SmoothValue)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(178, 279);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(73, 32);
            this.Btn_Save.TabIndex = 16;
            this.Btn_Save.Text = "Done";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(257, 279);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(79, 32);
            this.Btn_Cancel.TabIndex = 17;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Lab_RClickDelay
            // 
            this.Lab_RClickDelay.AutoSize = true;
            this.Lab_RClickDelay.Location = new System.Drawing.Point(6, 41);
            this.Lab_RClickDelay.Name = "Lab_RClickDelay";
            this.Lab_RClickDelay.Size = new System.Drawing.Size(125, 12);
            this.Lab_RClickDelay.TabIndex = 20;
            this.Lab_RClickDelay.Text = "Right Click Duration";
            // 
            // Check_ModeMouseRClick
            // 
            this.Check_ModeMouseRClick.AutoSize = true;
            this.Check_ModeMouseRClick.Location = new System.Drawing.Point(6, 21);
            this.Check_ModeMouseRClick.Name = "Check_ModeMouseRClick";
            this.Check_ModeMouseRClick.Size = new System.Drawing.Size(156, 16);
            this.Check_ModeMouseRClick.TabIndex = 18;
            this.Check_ModeMouseRClick.Text = "Right Click Simulation";
            this.Check_ModeMouseRClick.UseVisualStyleBackColor = true;
            this.Check_ModeMouseRClick.CheckedChanged += new System.EventHandler(this.Check_ModeMouseRClick_CheckedChanged);
            // 
            // Group_Effections
            // 
            this.Group_Effections.Controls.Add(this.Lab_SmoothWorse);
            this.Group_Effections.Controls.Add(this.Lab_SmoothBetter);
            this.Group_Effections.Controls.Add(this.Lab_Smooth);
            this.Group_Effections.Controls.Add(this.Lab_DFast);
            this.Group_Effections.Controls.Add(this.TraceBar_DClickRange);
            this.Group_Effections.Controls.Add(this.Lab_RDRange);
            this.Group_Effections.Controls.Add(this.Lab_DSlow);
            this.Group_Effections.Controls.Add(this.Lab_RDSmall);
            this.Group_Effections.Controls.Add(this.Lab_DClickDelay);
            this.Group_Effections.Controls.Add(this.Lab_RDBig);
            this.Group_Effections.Controls.Add(this.TraceBar_DClickDelay);
            this.Group_Effections.Controls.Add(this.Lab_Short);
            this.Group_Effections.Controls.Add(this.Lab_Long);
            this.Group_Effections.Controls.Add(this.TraceBar_RClickDelay);
            this.Group_Effections.Controls.Add(this.Check_ModeMouseRClick);
            this.Group_Effections.Controls.Add(this.Lab_RClickDelay);
            this.Group_Effections.Controls.Add(this.TraceBar_SmoothValue);
            this.Group_Effections.Location = new System.Drawing.Point(12, 12);
            this.Group_Effections.Name = "Group_Effections";
            this.Group_Effections.Size = new System.Drawing.Size(332, 150);
            this.Group_Effections.TabIndex = 22;
            this.Group_Effections.TabStop = false;
            this.Group_Effections.Text = "Effection(s)";
            // 
            // Lab_SmoothWorse
            // 
            this.Lab_SmoothWorse.AutoSize = true;
            this.Lab_SmoothWorse.Location = new System.Drawing.Point(165, 57);
            this.Lab_SmoothWorse.Name = "Lab_SmoothWorse";
            this.Lab_SmoothWorse.Size = new System.Drawing.Size(35, 12);
            this.Lab_SmoothWorse.TabIndex = 35;
            this.Lab_SmoothWorse.Text = "Worse";
            // 
            // Lab_SmoothBetter
            // 
            this.Lab_SmoothBetter.AutoSize = true;
            this.Lab_SmoothBetter.Location = new System.Drawing.Point(281, 57);
            this.Lab_SmoothBetter.Name = "Lab_SmoothBetter";
            this.Lab_SmoothBetter.Size = new System.Drawing.Size(41, 12);
            this.Lab_SmoothBetter.TabIndex = 34;
            this.Lab_SmoothBetter.Text = "Better";
            // 
            // Lab_Smooth
            // 
            this.Lab_Smooth.AutoSize = true;
            this.Lab_Smooth.Location = new System.Drawing.Point(164, 41);
            this.Lab_Smooth.Name = "Lab_Smooth";
            this.Lab_Smooth.Size = new System.Drawing.Size(101, 12);
            this.Lab_Smooth.TabIndex = 33;
            this.Lab_Smooth.Text = "Smooth Effection";
            // 
            // Lab_DFast
            // 
            this.Lab_DFast.AutoSize = true;
            this.Lab_DFast.Location = new System.Drawing.Point(6, 107);
            this.Lab_DFast.Name = "Lab_DFast";
            this.Lab_DFast.Size = new System.Drawing.Size(29, 12);
            this.Lab_DFast.TabIndex = 31;
            this.Lab_DFast.Text = "Fast";
            // 
            // Lab_DSlow
            // 
            this.Lab_DSlow.AutoSize = true;
            this.Lab_DSlow.Location = new System.Drawing.Point(123, 107);
            this.Lab_DSlow.Name = "Lab_DSlow";
            this.Lab_DSlow.Size = new System.Drawing.Size(29, 12);
            this.Lab_DSlow.TabIndex = 30;
            this.Lab_DSlow.Text = "Slow";
            // 
            // Lab_DClickDelay
            // 
            this.Lab_DClickDelay.AutoSize = true;
            this.Lab_DClickDelay.Location = new System.Drawing.Point(6, 90);
            this.Lab_DClickDelay.Name = "Lab_DClickDelay";
            this.Lab_DClickDelay.Size = new System.Drawing.Size(113, 12);
            this.Lab_DClickDelay.TabIndex = 29;
            this.Lab_DClickDelay.Text = "Double Click Speed";
            // 
            // TraceBar_DClickDelay
            // 
            this.TraceBar_DClickDelay.Location = new System.Drawing.Point(41, 102);
            this.TraceBar_DClickDelay.Maximum = 9;
            this.TraceBar_DClickDelay.Minimum = 3;
            this.TraceBar_DClickDelay.Name = "TraceBar_DClickDelay";
            this.TraceBar_DClickDelay.Size = new System.Drawing.Size(83, 45);
            this.TraceBar_DClickDelay.TabIndex = 28;
            this.TraceBar_DClickDelay.Value = 5;
            this.TraceBar_DClickDelay.Scroll += new System.EventHandler(this.TraceBar_DClickDelay_Scroll);
            // 
            // Lab_RDBig
            // 
            this.Lab_RDBig.AutoSize = true;
            this.Lab_RDBig.Location = new System.Drawing.Point(289, 107);
            this.Lab_RDBig.Name = "Lab_RDBig";
            this.Lab_RDBig.Size = new System.Drawing.Size(23, 12);
            this.Lab_RDBig.TabIndex = 27;
            this.Lab_RDBig.Text = "Big";
            // 
            // Lab_RDSmall
            // 
            this.Lab_RDSmall.AutoSize = true;
            this.Lab_RDSmall.Location = new System.Drawing.Point(165, 107);
            this.Lab_RDSmall.Name = "Lab_RDSmall";
            this.Lab_RDSmall.Size = new System.Drawing.Size(35, 12);
            this.Lab_RDSmall.TabIndex = 26;
            this.Lab_RDSmall.Text = "Small";
            // 
            // TraceBar_DClickRange
            // 
            this.TraceBar_DClickRange.Location = new System.Drawing.Point(202, 102);
            this.TraceBar_DClickRange.Maximum = 5;
            this.TraceBar_DClickRange.Minimum = 1;
            this.TraceBar_DClickRange.Name = "TraceBar_DClickRange";
            this.TraceBar_DClickRange.Size = new System.Drawing.Size(83, 45);
            this.TraceBar_DClickRange.TabIndex = 25;
            this.TraceBar_DClickRange.Value = 5;
            this.TraceBar_DClickRange.Scroll += new System.EventHandler(this.TraceBar_DClickRange_Scroll);
            // 
            // Lab_RDRange
            // 
            this.Lab_RDRange.AutoSize = true;
            this.Lab_RDRange.Location = new System.Drawing.Point(165, 90);
            this.Lab_RDRange.Name = "Lab_RDRange";
            this.Lab_RDRange.Size = new System.Drawing.Size(149, 12);
            this.Lab_RDRange.TabIndex = 24;
            this.Lab_RDRange.Text = "Right/Double Click Range";
            // 
            // Lab_Short
            // 
            this.Lab_Short.AutoSize = true;
            this.Lab_Short.Location = new System.Drawing.Point(6, 57);
            this.Lab_Short.Name = "Lab_Short";
            this.Lab_Short.Size = new System.Drawing.Size(35, 12);
            this.Lab_Short.TabIndex = 23;
            this.Lab_Short.Text = "Short";
            // 
            // Lab_Long
            // 
            this.Lab_Long.AutoSize = true;
            this.Lab_Long.Location = new System.Drawing.Point(130, 57);
            this.Lab_Long.Name = "Lab_Long";
            this.Lab_Long.Size = new System.Drawing.Size(29, 12);
            this.Lab_Long.TabIndex = 22;
            this.Lab_Long.Text = "Long";
            // 
            // TraceBar_RClickDelay
            // 
            this.TraceBar_RClickDelay.Location = new System.Drawing.Point(43, 53);
            this.TraceBar_RClickDelay.Maximum = 22;
            this.TraceBar_RClickDelay.Minimum = 8;
            this.TraceBar_RClickDelay.Name = "TraceBar_RClickDelay";
            this.TraceBar_RClickDelay.Size = new System.Drawing.Size(83, 45);
            this.TraceBar_RClickDelay.TabIndex = 21;
            this.TraceBar_RClickDelay.Value = 8;
            this.TraceBar_RClickDelay.Scroll += new System.EventHandler(this.TraceBar_RClickDelay_Scroll);
            // 
            // TraceBar_SmoothValue
            // 
            this.TraceBar_SmoothValue.Location = new System.Drawing.Point(199, 53);
            this.TraceBar_SmoothValue.Maximum = 6;
            this.TraceBar_SmoothValue.Name = "TraceBar_SmoothValue";
            this.TraceBar_SmoothValue.Size = new System.Drawing.Size(83, 45);
            this.TraceBar_SmoothValue.TabIndex = 32;
            this.TraceBar_SmoothValue.Value = 4;
            this.TraceBar_SmoothValue.Scroll += new System.EventHandler(this.TraceBar_SmoothValue_Scroll);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(162, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "IP";
            // 
            // Txb_TUIOServer
            // 
            this.Txb_TUIOServer.AllowWarn = true;
            this.Txb_TUIOServer.Language = Sci.Vincent.Controls.IPBox.Languages.CN;
            this.Txb_TUIOServer.Location = new System.Drawing.Point(186, 40);
            this.Txb_TUIOServer.Name = "Txb_TUIOServer";
            this.Txb_TUIOServer.Size = new System.Drawing.Size(136, 20);
            this.Txb_TUIOServer.TabIndex = 2;
            this.Txb_TUIOServer.Enter += new System.EventHandler(this.Txb_TUIOServer_Enter);
            // 
            // Txb_UdpPort
            // 
            this.Txb_UdpPort.Location = new System.Drawing.Point(227, 64);
            this.Txb_UdpPort.Name = "Txb_UdpPort";
            this.Txb_UdpPort.Size = new System.Drawing.Size(61, 21);
            this.Txb_UdpPort.TabIndex = 3;
            this.Txb_UdpPort.Text = "3333";
            this.Txb_UdpPort.TextChanged += new System.EventHandler(this.Txb_UdpPort_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.Txb_TUIOServer);
            this.groupBox2.Controls.Add(this.Txb_UdpPort);
            this.groupBox2.Controls.Add(this.Txb_TcpPort);
            this.groupBox2.Controls.Add(this.Lab_UDPPort);
            this.groupBox2.Controls.Add(this.Lab_TCPPort);
            this.groupBox2.Controls.Add(this.Check_ModeTUIOTCP);
            this.groupBox2.Controls.Add(this.Check_ModeTUIOUDP);
            this.groupBox2.Location = new System.Drawing.Point(12, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(332, 105);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "TUIO";
            // 
            // Txb_TcpPort
            // 
            this.Txb_TcpPort.Location = new System.Drawing.Point(65, 61);
            this.Txb_TcpPort.Name = "Txb_TcpPort";
            this.Txb_TcpPort.Size = new System.Drawing.Size(61, 21);
            this.Txb_TcpPort.TabIndex = 6;
            this.Txb_TcpPort.Text = "3333";
            this.Txb_TcpPort.TextChanged += new System.EventHandler(this.Txb_TcpPort_TextChanged);
            // 
            // Lab_UDPPort
            // 
            this.Lab_UDPPort.AutoSize = true;
            this.Lab_UDPPort.Location = new System.Drawing.Point(162, 67);
            this.Lab_UDPPort.Name = "Lab_UDPPort";
            this.Lab_UDPPort.Size = new System.Drawing.Size(59, 12);
            this.Lab_UDPPort.TabIndex = 4;
            this.Lab_UDPPort.Text = "UDP Port:";
            // 
            // Lab_TCPPort
            // 
            this.Lab_TCPPort.AutoSize = true;
            this.Lab_TCPPort.Location = new System.Drawing.Point(6, 67);
            this.Lab_TCPPort.Name = "Lab_TCPPort";
            this.Lab_TCPPort.Size = new System.Drawing.Size(59, 12);
            this.Lab_TCPPort.TabIndex = 5;
            this.Lab_TCPPort.Text = "TCP Port:";
            // 
            // Check_ModeTUIOTCP
            // 
            this.Check_ModeTUIOTCP.AutoSize = true;
            this.Check_ModeTUIOTCP.Location = new System.Drawing.Point(7, 21);
            this.Check_ModeTUIOTCP.Name = "Check_ModeTUIOTCP";
            this.Check_ModeTUIOTCP.Size = new System.Drawing.Size(114, 16);
            this.Check_ModeTUIOTCP.TabIndex = 2;
            this.Check_ModeTUIOTCP.Text = "TUIO TCP(Flash)";
            this.Check_ModeTUIOTCP.UseVisualStyleBackColor = true;
            this.Check_ModeTUIOTCP.CheckedChanged += new System.EventHandler(this.Check_ModeTUIOTCP_CheckedChanged);
            // 
            // Check_ModeTUIOUDP
            // 
            this.Check_ModeTUIOUDP.AutoSize = true;
            this.Check_ModeTUIOUDP.Location = new System.Drawing.Point(164, 21);
            this.Check_ModeTUIOUDP.Name = "Check_ModeTUIOUDP";
            this.Check_ModeTUIOUDP.Size = new System.Drawing.Size(72, 16);
            this.Check_ModeTUIOUDP.TabIndex = 1;
            this.Check_ModeTUIOUDP.Text = "TUIO UDP";
            this.Check_ModeTUIOUDP.UseVisualStyleBackColor = true;
            this.Check_ModeTUIOUDP.CheckedChanged += new System.EventHandler(this.Check_ModeTUIOUDP_CheckedChanged);
            // 
            // AdvancedDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(358, 330);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Group_Effections);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Advanced Setting";
            this.Load += new System.EventHandler(this.AdvancedDlg_Load);
            this.Group_Effections.ResumeLayout(false);
            this.Group_Effections.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TraceBar_DClickDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TraceBar_DClickRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TraceBar_RClickDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TraceBar_SmoothValue)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
