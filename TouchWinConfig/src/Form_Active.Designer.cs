using System; 
using System.ComponentModel; 
using System.Windows.Forms; 
 
namespace TouchWinConfig 
{ 
    public partial class Form_Active 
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
            this.Btn_Active = new System.Windows.Forms.Button(); 
            this.Btn_Cancel = new System.Windows.Forms.Button(); 
            this.Txb_ID = new System.Windows.Forms.TextBox(); 
            this.Txb_SN = new System.Windows.Forms.TextBox(); 
            this.Lab_ID = new System.Windows.Forms.Label(); 
            this.Lab_SN = new System.Windows.Forms.Label(); 
            this.SuspendLayout(); 
            // 
            // Btn_Active 
            // 
            this.Btn_Active.Location = new System.Drawing.Point(109, 74); 
            this.Btn_Active.Name = "Btn_Active"; 
            this.Btn_Active.Size = new System.Drawing.Size(69, 41); 
            this.Btn_Active.TabIndex = 17; 
            this.Btn_Active.Text = "Active"; 
            this.Btn_Active.UseVisualStyleBackColor = true; 
            this.Btn_Active.Click += new System.EventHandler(this.Btn_Active_Click); 
            // 
            // Btn_Cancel 
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(184, 74); 
            this.Btn_Cancel.Name = "Btn_Cancel"; 
            this.Btn_Cancel.Size = new System.Drawing.Size(69, 41); 
            this.Btn_Cancel.TabIndex = 18; 
            this.Btn_Cancel.Text = "Cancel"; 
            this.Btn_Cancel.UseVisualStyleBackColor = true; 
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click); 
            // 
            // Txb_ID 
            // 
            this.Txb_ID.BackColor = System.Drawing.Color.White; 
            this.Txb_ID.Location = new System.Drawing.Point(42, 10); 
            this.Txb_ID.Name = "Txb_ID"; 
            this.Txb_ID.ReadOnly = true; 
            this.Txb_ID.Size = new System.Drawing.Size(220, 21); 
            this.Txb_ID.TabIndex = 19; 
            // 
            // Txb_SN 
            // 
            this.Txb_SN.Location = new System.Drawing.Point(42, 47); 
            this.Txb_SN.Name = "Txb_SN"; 
            this.Txb_SN.Size = new System.Drawing.Size(220, 21); 
            this.Txb_SN.TabIndex = 20; 
            // 
            // Lab_ID 
            // 
            this.Lab_ID.AutoSize = true; 
            this.Lab_ID.Location = new System.Drawing.Point(13, 13); 
            this.Lab_ID.Name = "Lab_ID"; 
            this.Lab_ID.Size = new System.Drawing.Size(23, 12); 
            this.Lab_ID.TabIndex = 21; 
            this.Lab_ID.Text = "ID:"; 
            // 
            // Lab_SN 
            // 
            this.Lab_SN.AutoSize = true; 
            this.Lab_SN.Location = new System.Drawing.Point(12, 50); 
            this.Lab_SN.Name = "Lab_SN"; 
            this.Lab_SN.Size = new System.Drawing.Size(23, 12); 
            this.Lab_SN.TabIndex = 22; 
            this.Lab_SN.Text = "SN:"; 
            // 
            // Form_Active 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F); 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            this.BackColor = System.Drawing.Color.White; 
            this.ClientSize = new System.Drawing.Size(278, 145); 
            this.ControlBox = false; 
            this.Controls.Add(this.Lab_SN); 
            this.Controls.Add(this.Lab_ID); 
            this.Controls.Add(this.Txb_SN); 
            this.Controls.Add(this.Txb_ID); 
            this.Controls.Add(this.Btn_Cancel); 
            this.Controls.Add(this.Btn_Active); 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog; 
            this.Name = "Form_Active"; 
            this.ShowIcon = false; 
            this.ShowInTaskbar = false; 
            this.Text = "Active"; 
            this.Load += new System.EventHandler(this.Form_Active_Load); 
            this.ResumeLayout(false); 
            this.PerformLayout(); 
 
        } 
        #endregion 

        private System.Windows.Forms.Button Btn_Active;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.TextBox Txb_ID;
        private System.Windows.Forms.TextBox Txb_SN;
        private System.Windows.Forms.Label Lab_ID;
        private System.Windows.Forms.Label Lab_SN;
    } 
} 
