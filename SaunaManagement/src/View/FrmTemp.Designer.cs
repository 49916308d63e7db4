namespace SaunaManagement.View
{
    partial class FrmTemp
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
            this.checkVIP = new System.Windows.Forms.RadioButton();
            this.checkVeThang = new System.Windows.Forms.RadioButton();
            this.checkChietkhau = new System.Windows.Forms.RadioButton();
            this.textChietkhau = new DevExpress.XtraEditors.TextEdit();
            this.txtVeThang = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textChietkhau.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkVIP
            // 
            this.checkVIP.AutoSize = true;
            this.checkVIP.Location = new System.Drawing.Point(337, 164);
            this.checkVIP.Name = "checkVIP";
            this.checkVIP.Size = new System.Drawing.Size(90, 17);
            this.checkVIP.TabIndex = 120;
            this.checkVIP.TabStop = true;
            this.checkVIP.Text = "VIP - Miễn phí";
            this.checkVIP.UseVisualStyleBackColor = true;
            // 
            // checkVeThang
            // 
            this.checkVeThang.AutoSize = true;
            this.checkVeThang.Location = new System.Drawing.Point(117, 165);
            this.checkVeThang.Name = "checkVeThang";
            this.checkVeThang.Size = new System.Drawing.Size(68, 17);
            this.checkVeThang.TabIndex = 119;
            this.checkVeThang.TabStop = true;
            this.checkVeThang.Text = "Vé tháng";
            this.checkVeThang.UseVisualStyleBackColor = true;
            // 
            // checkChietkhau
            // 
            this.checkChietkhau.AutoSize = true;
            this.checkChietkhau.Location = new System.Drawing.Point(338, 140);
            this.checkChietkhau.Name = "checkChietkhau";
            this.checkChietkhau.Size = new System.Drawing.Size(76, 17);
            this.checkChietkhau.TabIndex = 118;
            this.checkChietkhau.TabStop = true;
            this.checkChietkhau.Text = "Chiết khấu";
            this.checkChietkhau.UseVisualStyleBackColor = true;
            // 
            // textChietkhau
            // 
            this.textChietkhau.Location = new System.Drawing.Point(423, 139);
            this.textChietkhau.Name = "textChietkhau";
            this.textChietkhau.Properties.Mask.EditMask = "n0";
            this.textChietkhau.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textChietkhau.Size = new System.Drawing.Size(124, 20);
            this.textChietkhau.TabIndex = 117;
            // 
            // txtVeThang
            // 
            this.txtVeThang.Location = new System.Drawing.Point(201, 164);
            this.txtVeThang.Name = "txtVeThang";
            this.txtVeThang.Size = new System.Drawing.Size(125, 21);
            this.txtVeThang.TabIndex = 116;
            // 
            // FrmTemp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 325);
            this.Controls.Add(this.checkVIP);
            this.Controls.Add(this.checkVeThang);
            this.Controls.Add(this.checkChietkhau);
            this.Controls.Add(this.textChietkhau);
            this.Controls.Add(this.txtVeThang);
            this.Name = "FrmTemp";
            this.Text = "FrmTemp";
            ((System.ComponentModel.ISupportInitialize)(this.textChietkhau.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton checkVIP;
        private System.Windows.Forms.RadioButton checkVeThang;
        private System.Windows.Forms.RadioButton checkChietkhau;
        private DevExpress.XtraEditors.TextEdit textChietkhau;
        private System.Windows.Forms.TextBox txtVeThang;
    }
}
