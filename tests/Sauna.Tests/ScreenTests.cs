/*
 * Drives the main window's navigation menu and a staff card through their own event wiring and
 * checks what the screens show. The first test clicks every menu item, checks the forms that open,
 * then uses the testmodule tool to list, disable and query menu items. The second test ticks the
 * staff card's timer before and after a live order line for NV1 is saved, and compares labels and
 * colours.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataLib;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using SaunaManagement.View;
using Xunit;

namespace Sauna.Tests
{
    /// <summary>The main window, its menu tool and the staff card under Xvfb, through their own wiring.</summary>
    public class ScreenTests : DbTest
    {
        [Fact]
        public void MenuOpensTheScreensAndTestmoduleWorksOnIt()
        {
            using (var main = new FrmMain())
            {
                main.Show();
                var nav = Db.Field<NavBarControl>(main, "navBarControl1");
                // Opened forms are found by skipping those already open, so opened keeps click
                // order and index 3 is the testmodule tool.
                int before = Application.OpenForms.Count;
                foreach (NavBarItem item in nav.Items) Db.Raise(item, "Click");
                var opened = Application.OpenForms.Cast<Form>().Skip(before).ToList();
                Assert.IsType<FrmLeTan>(opened[0]);
                // The second form must hold three staff cards inside its first child control.
                Assert.Equal(3, opened[1].Controls[0].Controls.OfType<ItemNhanVienControl>().Count());
                Assert.IsType<FrmTemp>(opened[2]);
                var tool = Assert.IsType<testmodule>(opened[3]);

                Db.Field<SimpleButton>(tool, "simpleButton1").PerformClick();
                // Each menu item appears as its name, a dash and its caption, one per line, in
                // menu order.
                Assert.Equal("navLeTan - Lễ tân" + Environment.NewLine + "navNhanVien - Nhân viên" + Environment.NewLine + "navTemp - Giá dịch vụ" + Environment.NewLine + "navTestModule - Menu" + Environment.NewLine, Db.Field<MemoEdit>(tool, "txtMenu").Text);
                Db.Field<TextEdit>(tool, "textEdit1").Text = "navTemp";
                Db.Field<SimpleButton>(tool, "simpleButton2").PerformClick();
                // Naming navTemp and pressing simpleButton2 disables the third menu item.
                Assert.False(nav.Items[2].Enabled);
                Db.Field<SimpleButton>(tool, "simpleButton3").PerformClick();
                Assert.Equal("2 - 4", Db.Field<TextEdit>(tool, "textEdit1").Text);
                // Closing the opened forms keeps later open-form counts from including them.
                opened.ForEach(f => f.Close());
            }
        }

        [Fact]
        public void StaffCardFollowsTheStaffMembersLine()
        {
            Db.FreeAll();
            var card = new ItemNhanVienControl(NhanVienDataAdapter.GetNhanVienInfo("NV1"));
            var timer = Db.Field<Timer>(card, "timer1");
            // With no order line saved yet, the first tick gives lbPhong the pale background.
            Db.Raise(timer, "OnTick", EventArgs.Empty);
            Assert.Equal(Color.FromArgb(248, 247, 221), Db.Field<LabelControl>(card, "lbPhong").BackColor);

            OrderInfo order = OrderDataAdapter.InserDraftOrder();
            var line = OrderDetailAdapter.InserDraftOrderDetail(order.MaHD);
            line.MaDV = "DV1"; line.MaPhong = "P1"; line.MaNV = "NV1"; line.trangthai = 2;
            // The line began 55 minutes ago and ends 60 minutes after it began, so at the next
            // tick it is still running in P1 with trangthai 2.
            line.GioVao = DataLib.Core.Config.GetTimeServerNow().AddMinutes(-55); line.GioRa = line.GioVao.AddMinutes(60);
            OrderDetailAdapter.UpdateOrderDetail(line);
            Db.Raise(timer, "OnTick", EventArgs.Empty);
            Assert.Equal("Trạng thái: Đang làm việc", Db.Field<LabelControl>(card, "lbtrangthai").Text);
            Assert.Equal("Phòng 1", Db.Field<LabelControl>(card, "lbGhichu").Text);
            Assert.Equal(Color.Red, Db.Field<LabelControl>(card, "lbPhong").BackColor);
        }
    }
}
