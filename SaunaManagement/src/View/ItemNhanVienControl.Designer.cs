namespace SaunaManagement.View
{
    partial class ItemNhanVienControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbTimeIn = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lbGhichu = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lbNhanvien = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lbTimeLeft = new DevExpress.XtraEditors.LabelControl();
            this.lbConlai = new DevExpress.XtraEditors.LabelControl();
            this.lbTimeUser = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lbtrangthai = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lbPhong = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTimeIn
            // 
            this.lbTimeIn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTimeIn.Location = new System.Drawing.Point(77, 97);
            this.lbTimeIn.Name = "lbTimeIn";
            this.lbTimeIn.Size = new System.Drawing.Size(86, 13);
            this.lbTimeIn.TabIndex = 5;
            this.lbTimeIn.Text = "lbTimeIn";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(4, 41);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 13);
            this.labelControl6.TabIndex = 6;
            this.labelControl6.Text = "Nhân viên:";
            // 
            // lbGhichu
            // 
            this.lbGhichu.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbGhichu.Location = new System.Drawing.Point(48, 78);
            this.lbGhichu.Name = "lbGhichu";
            this.lbGhichu.Size = new System.Drawing.Size(117, 13);
            this.lbGhichu.TabIndex = 7;
            this.lbGhichu.Text = "lbGhichu";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(4, 98);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(68, 13);
            this.labelControl10.TabIndex = 10;
            this.labelControl10.Text = "Thời gian vào:";
            // 
            // lbNhanvien
            // 
            this.lbNhanvien.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbNhanvien.Location = new System.Drawing.Point(61, 40);
            this.lbNhanvien.Name = "lbNhanvien";
            this.lbNhanvien.Size = new System.Drawing.Size(104, 13);
            this.lbNhanvien.TabIndex = 11;
            this.lbNhanvien.Text = "lbNhanvien";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(4, 79);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(34, 13);
            this.labelControl12.TabIndex = 12;
            this.labelControl12.Text = "Phòng:";
            // 
            // lbTimeLeft
            // 
            this.lbTimeLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTimeLeft.Location = new System.Drawing.Point(45, 135);
            this.lbTimeLeft.Name = "lbTimeLeft";
            this.lbTimeLeft.Size = new System.Drawing.Size(118, 13);
            this.lbTimeLeft.TabIndex = 17;
            this.lbTimeLeft.Text = "lbTimeLeft";
            // 
            // lbConlai
            // 
            this.lbConlai.Location = new System.Drawing.Point(4, 136);
            this.lbConlai.Name = "lbConlai";
            this.lbConlai.Size = new System.Drawing.Size(36, 13);
            this.lbConlai.TabIndex = 18;
            this.lbConlai.Text = "Còn lại:";
            // 
            // lbTimeUser
            // 
            this.lbTimeUser.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbTimeUser.Location = new System.Drawing.Point(48, 117);
            this.lbTimeUser.Name = "lbTimeUser";
            this.lbTimeUser.Size = new System.Drawing.Size(94, 13);
            this.lbTimeUser.TabIndex = 19;
            this.lbTimeUser.Text = "lbTimeUser";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(4, 117);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(37, 13);
            this.labelControl11.TabIndex = 20;
            this.labelControl11.Text = "Đã làm:";
            // 
            // lbtrangthai
            // 
            this.lbtrangthai.Location = new System.Drawing.Point(4, 60);
            this.lbtrangthai.Name = "lbtrangthai";
            this.lbtrangthai.Size = new System.Drawing.Size(52, 13);
            this.lbtrangthai.TabIndex = 22;
            this.lbtrangthai.Text = "lbtrangthai";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.lbPhong);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(1, 1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(174, 33);
            this.panelControl1.TabIndex = 25;
            // 
            // lbPhong
            // 
            this.lbPhong.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbPhong.Appearance.Options.UseFont = true;
            this.lbPhong.Appearance.Options.UseTextOptions = true;
            this.lbPhong.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbPhong.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lbPhong.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPhong.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lbPhong.Location = new System.Drawing.Point(2, 2);
            this.lbPhong.Name = "lbPhong";
            this.lbPhong.Padding = new System.Windows.Forms.Padding(2);
            this.lbPhong.Size = new System.Drawing.Size(170, 25);
            this.lbPhong.TabIndex = 0;
            this.lbPhong.Text = "lbPhong";
            // 
            // ItemNhanVienControl
            // 
            this.LookAndFeel.SkinName = "Office 2010 Silver";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lbtrangthai);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.lbTimeUser);
            this.Controls.Add(this.lbConlai);
            this.Controls.Add(this.lbTimeLeft);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.lbNhanvien);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.lbGhichu);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lbTimeIn);
            this.Name = "ItemNhanVienControl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(176, 159);
            this.Load += new System.EventHandler(this.ItemNhanVienControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private DevExpress.XtraEditors.LabelControl lbTimeIn;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lbGhichu;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lbNhanvien;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lbTimeLeft;
        private DevExpress.XtraEditors.LabelControl lbConlai;
        private DevExpress.XtraEditors.LabelControl lbTimeUser;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lbtrangthai;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lbPhong;
    }
}
