using System; 
using System.ComponentModel; 
using System.Drawing; 
using System.Windows.Forms; 
 
namespace TouchWinConfig 
{ 
    public partial class Option 
    { 
        /// <summary> 
        /// Required designer variable. 
        /// </summary> 
        private System.ComponentModel.IContainer components = null; 
 
        /// <summary> 
        /// Clean up any resources being used. 
        /// </summary> 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param> 
        protected override void Dispose(bool disposing) 
        { 
            if (disposing && (components != null)) 
            { 
                components.Dispose(); 
            } 
            base.Dispose(disposing); 
        } 
 
        #region Windows Form Designer generated code 
 
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor. 
        /// </summary> 
        private void InitializeComponent() 
        { 
            this.Txb_RvFramex = new System.Windows.Forms.TextBox(); 
            this.groupBox1 = new System.Windows.Forms.GroupBox(); 
            this.label2 = new System.Windows.Forms.Label(); 
            this.label1 = new System.Windows.Forms.Label(); 
            this.Txb_RvFramey = new System.Windows.Forms.TextBox(); 
            this.Btn_Cancel = new System.Windows.Forms.Button(); 
            this.Btn_Save = new System.Windows.Forms.Button(); 
            this.groupBox1.SuspendLayout(); 
            this.SuspendLayout(); 
            // 
            // Txb_RvFramex 
            // 
            this.Txb_RvFramex.Location = new System.Drawing.Point(65, 20); 
            this.Txb_RvFramex.Name = "Txb_RvFramex"; 
            this.Txb_RvFramex.Size = new System.Drawing.Size(100, 21); 
            this.Txb_RvFramex.TabIndex = 0; 
            this.Txb_RvFramex.TextChanged += new System.EventHandler(this.Txb_RvFramex_TextChanged); 
            // 
            // groupBox1 
            // 
            this.groupBox1.Controls.Add(this.label2); 
            this.groupBox1.Controls.Add(this.label1); 
            this.groupBox1.Controls.Add(this.Txb_RvFramey); 
            this.groupBox1.Controls.Add(this.Txb_RvFramex); 
            this.groupBox1.Location = new System.Drawing.Point(12, 12); 
            this.groupBox1.Name = "groupBox1"; 
            this.groupBox1.Size = new System.Drawing.Size(235, 83); 
            this.groupBox1.TabIndex = 1; 
            this.groupBox1.TabStop = false; 
            this.groupBox1.Text = "TouchWin Frame Revision"; 
            // 
            // label2 
            // 
            this.label2.AutoSize = true; 
            this.label2.Location = new System.Drawing.Point(6, 50); 
            this.label2.Name = "label2"; 
            this.label2.Size = new System.Drawing.Size(53, 12); 
            this.label2.TabIndex = 3; 
            this.label2.Text = "RvFramey"; 
            // 
            // label1 
            // 
            this.label1.AutoSize = true; 
            this.label1.Location = new System.Drawing.Point(6, 23); 
            this.label1.Name = "label1"; 
            this.label1.Size = new System.Drawing.Size(53, 12); 
            this.label1.TabIndex = 2; 
            this.label1.Text = "RvFramex"; 
            // 
            // Txb_RvFramey 
            // 
            this.Txb_RvFramey.Location = new System.Drawing.Point(65, 47); 
            this.Txb_RvFramey.Name = "Txb_RvFramey"; 
            this.Txb_RvFramey.Size = new System.Drawing.Size(100, 21); 
            this.Txb_RvFramey.TabIndex = 1; 
            this.Txb_RvFramey.TextChanged += new System.EventHandler(this.Txb_RvFramey_TextChanged); 
            // 
            // Btn_Cancel 
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(168, 117); 
            this.Btn_Cancel.Name = "Btn_Cancel"; 
            this.Btn_Cancel.Size = new System.Drawing.Size(79, 32); 
            this.Btn_Cancel.TabIndex = 19; 
            this.Btn_Cancel.Text = "Cancel"; 
            this.Btn_Cancel.UseVisualStyleBackColor = true; 
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click); 
            // 
            // Btn_Save 
            // 
            this.Btn_Save.Location = new System.Drawing.Point(89, 117); 
            this.Btn_Save.Name = "Btn_Save"; 
            this.Btn_Save.Size = new System.Drawing.Size(73, 32); 
            this.Btn_Save.TabIndex = 18; 
            this.Btn_Save.Text = "Done"; 
            this.Btn_Save.UseVisualStyleBackColor = true; 
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click); 
            // 
            // Option 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F); 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            this.BackColor = System.Drawing.Color.White; 
            this.ClientSize = new System.Drawing.Size(255, 170); 
            this.ControlBox = false; 
            this.Controls.Add(this.Btn_Cancel); 
            this.Controls.Add(this.Btn_Save); 
            this.Controls.Add(this.groupBox1); 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle; 
            this.MaximizeBox = false; 
            this.MinimizeBox = false; 
            this.Name = "Option"; 
            this.ShowIcon = false; 
            this.ShowInTaskbar = false; 
            this.Text = "Option"; 
            this.Load += new System.EventHandler(this.Option_Load); 
            this.groupBox1.ResumeLayout(false); 
            this.groupBox1.PerformLayout(); 
            this.ResumeLayout(false); 
 
        } 
        #endregion 

        private System.Windows.Forms.TextBox Txb_RvFramex;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox Txb_RvFramey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Button Btn_Save;
    } 
} 
