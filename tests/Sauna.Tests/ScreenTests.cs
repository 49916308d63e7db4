using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using HkDevexpress;
using SaunaManagement.Object;
using SaunaManagement.View;
using Xunit;

namespace Sauna.Tests
{
    /// <summary>The screens under Xvfb, through their own handlers.</summary>
    public class ScreenTests : DbTest
    {
        static void Click(GridView view, int row)
        {
            view.FocusedRowHandle = row;
            typeof(GridView).GetMethod("OnRowClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(view, new object[] { row, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        [Fact]
        public void MenuOpensTheScreensAndTestmoduleWorksOnIt()
        {
            using (var main = new FrmMain())
            {
                main.Show();
                var nav = Db.Field<NavBarControl>(main, "navBarControl1");
                int before = Application.OpenForms.Count;
                foreach (NavBarItem item in nav.Items) typeof(NavBarItem).GetMethod("Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(item, null);
                var opened = Application.OpenForms.Cast<Form>().Skip(before).ToList();
                Assert.IsType<FrmLeTan>(opened[0]);
                Assert.Equal(3, opened[1].Controls[0].Controls.OfType<ItemNhanVienControl>().Count());
                Assert.IsType<FrmTemp>(opened[2]);
                var tool = Assert.IsType<testmodule>(opened[3]);

                Db.Call(tool, "simpleButton1_Click");
                Assert.Equal("navLeTan - Lễ tân" + Environment.NewLine + "navNhanVien - Nhân viên" + Environment.NewLine + "navTemp - Giá dịch vụ" + Environment.NewLine + "navTestModule - Menu" + Environment.NewLine, Db.Field<MemoEdit>(tool, "txtMenu").Text);
                Db.Field<TextEdit>(tool, "textEdit1").Text = "navTemp";
                Db.Call(tool, "simpleButton2_Click");
                Assert.False(nav.Items[2].Enabled);
                Assert.False(nav.Controls["navTemp"].Enabled);
                Db.Call(tool, "simpleButton3_Click");
                Assert.Equal("2 - 4", Db.Field<TextEdit>(tool, "textEdit1").Text);
                opened.ForEach(f => f.Close());
            }
        }

        [Fact]
        public void StaffCardColourFollowsWorkingState()
        {
            Db.FreeAll();
            OrderInfo order = OrderDataAdapter.InserDraftOrder();
            var line = OrderDetailAdapter.InserDraftOrderDetail(order.MaHD);
            line.MaDV = "DV1"; line.MaPhong = "P1"; line.MaNV = "NV1"; line.trangthai = 2;
            line.GioVao = DataLib.Core.Config.GetTimeServerNow().AddMinutes(-55); line.GioRa = line.GioVao.AddMinutes(60);
            OrderDetailAdapter.UpdateOrderDetail(line);
            var cards = new[] { "NV1", "NV2" }.Select(ma => new ItemNhanVienControl(NhanVienDataAdapter.GetNhanVienInfo(ma))).ToList();
            cards.ForEach(c => Db.Call(c, "timer1_Tick"));
            Assert.Equal(Color.Red, Db.Field<LabelControl>(cards[0], "lbPhong").BackColor);
            Assert.Equal("Trạng thái: Đang làm việc", Db.Field<LabelControl>(cards[0], "lbtrangthai").Text);
            Assert.Equal("Phòng 1", Db.Field<LabelControl>(cards[0], "lbGhichu").Text);
            Assert.Equal(Color.FromArgb(248, 247, 221), Db.Field<LabelControl>(cards[1], "lbPhong").BackColor);
            Assert.Equal("0:0:0", Db.Field<LabelControl>(cards[1], "lbTimeLeft").Text);
        }

        [Fact]
        public void AddCustomerSavesOrRefuses()
        {
            using (var frm = new FrmAddCustomer())
            {
                frm.Show();
                Assert.Equal(new[] { "Họ tên không được để trống!" }, Db.Answer(() => Db.Call(frm, "btnLuu_Click")));
                Db.Field<TextEdit>(frm, "txtHoTen").Text = "Nguyễn Khách";
                Db.Field<DateEdit>(frm, "dNgaySinh").Text = "02/03/1990";
                Db.Call(frm, "btnLuu_Click");
                Customer saved = EasyObject.FindObject<Customer>("MaKH", frm.maKH_new);
                Assert.Equal(new object[] { "Nguyễn Khách", new DateTime(1990, 3, 2) }, new object[] { saved.HoTen, saved.NgaySinh });
            }
        }

        [Fact]
        public void GridLookupsAndTicks()
        {
            var grid = new DevExpress.XtraGrid.GridControl();
            var view = new GridView();
            view.Columns.AddRange(new[] { new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "TenDV", Visible = true, VisibleIndex = 1 }, new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "MaDV", Visible = true, VisibleIndex = 0 } });
            grid.MainView = view;
            grid.DataSource = DichVuDataAdapter.GetListDichVu("CN01");
            var table = grid.Controls.OfType<DataGridView>().Single();
            Assert.Equal(new object[] { "DV2", "Massage body" }, table.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            string clicked = null;
            view.RowClick += (s, e) => clicked = (string)((GridView)s).GetFocusedRowCellValue("MaDV");
            Click(view, 2);
            Assert.Equal("DV3", clicked);

            var lookup = new LookUpEdit();
            lookup.Properties.DataSource = DichVuDataAdapter.GetListDichVu("CN01");
            lookup.Properties.ValueMember = "MaDV";
            lookup.Properties.DisplayMember = "TenDV";
            lookup.SelectedIndex = 1;
            Assert.Equal("DV2", lookup.EditValue);
            Assert.Equal(90, lookup.GetColumnValue("ThoiGian"));

            var ticks = new CheckedComboBoxEdit();
            ticks.Properties.Items.AddRange(new[] { new CheckedListBoxItem("a", CheckState.Checked), new CheckedListBoxItem("b", CheckState.Unchecked) });
            ticks.Show();
            typeof(CheckedComboBoxEdit).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ticks, new object[] { EventArgs.Empty });
            ticks.ContextMenuStrip.Items[1].PerformClick();
            ticks.ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal(new[] { CheckState.Unchecked, CheckState.Checked }, ticks.Properties.Items.Select(i => i.CheckState).ToArray());
            Assert.Equal("b", ticks.Text);
        }
    }
}
