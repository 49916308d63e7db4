/*
 * Builds a left-docked nav bar with a management group and a system group, and each item's click
 * opens a new modeless window. Nothing keeps track of opened windows, so clicking an item twice
 * opens two independent copies.
 */
using System.Windows.Forms;
using DataLib;
using DevExpress.XtraNavBar;

namespace SaunaManagement.View
{
    /// <summary>
    /// The main window: a menu whose items open reception, the staff board, FrmTemp and testmodule.
    /// </summary>
    public class FrmMain : DevExpress.XtraEditors.XtraForm
    {
        private NavBarControl navBarControl1;
        private NavBarGroup navGroupLeTan;
        private NavBarGroup navGroupHeThong;
        private NavBarItem navLeTan;
        private NavBarItem navNhanVien;
        private NavBarItem navTemp;
        private NavBarItem navTestModule;

        public FrmMain()
        {
            InitializeComponent();
        }

        private void navLeTan_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            new FrmLeTan().Show();
        }

        /// <summary>One card per staff member of branch CN01.</summary>
        private void navNhanVien_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // Built in code on every click, so the cards show the staff list as it is at that
            // moment rather than as it was when the main window opened.
            DevExpress.XtraEditors.XtraForm frm = new DevExpress.XtraEditors.XtraForm { Text = "Nhân viên", Width = 820, Height = 420 };
            FlowLayoutPanel pnlNhanVien = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            foreach (NhanVienInfo nhanvien in NhanVienDataAdapter.GetListNhanVien("CN01"))
                pnlNhanVien.Controls.Add(new ItemNhanVienControl(nhanvien));
            frm.Controls.Add(pnlNhanVien);
            frm.Show();
        }

        private void navTemp_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            new FrmTemp().Show();
        }

        private void navTestModule_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            // testmodule receives a reference to this window's live nav bar control.
            new testmodule(navBarControl1).Show();
        }

        private void InitializeComponent()
        {
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navGroupLeTan = new DevExpress.XtraNavBar.NavBarGroup();
            this.navGroupHeThong = new DevExpress.XtraNavBar.NavBarGroup();
            this.navLeTan = new DevExpress.XtraNavBar.NavBarItem();
            this.navNhanVien = new DevExpress.XtraNavBar.NavBarItem();
            this.navTemp = new DevExpress.XtraNavBar.NavBarItem();
            this.navTestModule = new DevExpress.XtraNavBar.NavBarItem();
            this.SuspendLayout();
            // 
            // navLeTan
            // 
            this.navLeTan.Name = "navLeTan";
            this.navLeTan.Caption = "Lễ tân";
            this.navLeTan.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navLeTan_LinkClicked);
            // 
            // navNhanVien
            // 
            this.navNhanVien.Name = "navNhanVien";
            this.navNhanVien.Caption = "Nhân viên";
            this.navNhanVien.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navNhanVien_LinkClicked);
            // 
            // navTemp
            // 
            this.navTemp.Name = "navTemp";
            this.navTemp.Caption = "Giá dịch vụ";
            this.navTemp.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navTemp_LinkClicked);
            // 
            // navTestModule
            // 
            this.navTestModule.Name = "navTestModule";
            this.navTestModule.Caption = "Menu";
            this.navTestModule.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navTestModule_LinkClicked);
            // 
            // navGroupLeTan
            // 
            this.navGroupLeTan.Name = "navGroupLeTan";
            this.navGroupLeTan.Caption = "Quản lý";
            this.navGroupLeTan.ItemLinks.Add(this.navLeTan);
            this.navGroupLeTan.ItemLinks.Add(this.navNhanVien);
            this.navGroupLeTan.ItemLinks.Add(this.navTemp);
            // 
            // navGroupHeThong
            // 
            this.navGroupHeThong.Name = "navGroupHeThong";
            this.navGroupHeThong.Caption = "Hệ thống";
            this.navGroupHeThong.ItemLinks.Add(this.navTestModule);
            // 
            // navBarControl1
            // 
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.Width = 200;
            this.navBarControl1.Groups.Add(this.navGroupLeTan);
            this.navBarControl1.Groups.Add(this.navGroupHeThong);
            this.navBarControl1.Items.Add(this.navLeTan);
            this.navBarControl1.Items.Add(this.navNhanVien);
            this.navBarControl1.Items.Add(this.navTemp);
            this.navBarControl1.Items.Add(this.navTestModule);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.navBarControl1);
            this.Name = "FrmMain";
            this.Text = "Quản lý Sauna";
            this.ResumeLayout(false);
        }
    }
}
