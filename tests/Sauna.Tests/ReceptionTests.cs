using System;
using System.Linq;
using System.Windows.Forms;
using DataLib;
using DataLib.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using HkDevexpress;
using SaunaManagement.Object;
using SaunaManagement.View;
using Xunit;

namespace Sauna.Tests
{
    /// <summary>Reception's jobs through FrmLeTan's own handlers.</summary>
    public class ReceptionTests : DbTest
    {
        static readonly DialogResult Yes = DialogResult.Yes;
        static T F<T>(FrmLeTan frm, string name) { return Db.Field<T>(frm, name); }
        static OrderInfo Order(FrmLeTan frm) { return F<OrderInfo>(frm, "objOrder"); }
        static void Click(FrmLeTan frm, string view, int row)
        {
            GridView v = F<GridView>(frm, view);
            typeof(GridView).GetMethod("OnRowClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(v, new object[] { row, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }
        static void ClickOrder(FrmLeTan frm, string maHD)
        {
            GridView v = F<GridView>(frm, "gridView1");
            Click(frm, "gridView1", Enumerable.Range(0, v.RowCount).First(i => (string)v.GetRowCellValue(i, "MaHD") == maHD));
        }

        static FrmLeTan NewInvoice()
        {
            var frm = new FrmLeTan();
            frm.Show();
            Db.Answer(() => Db.Call(frm, "btnNewOrder_Click"), Yes);
            return frm;
        }

        static void SaveLine(FrmLeTan frm, string maDV, string maNV, string maPhong)
        {
            F<LookUpEdit>(frm, "lueDichVu").EditValue = maDV;
            F<SearchLookUpEdit>(frm, "sluNhanVien").EditValue = maNV;
            F<SearchLookUpEdit>(frm, "sluPhong").EditValue = maPhong;
            Db.Call(frm, "btnDetailUpdate_Click");
        }

        [Fact]
        public void NewInvoiceLinesAndConfirm()
        {
            Db.FreeAll();
            var khach = new Customer { HoTen = "Khách lễ tân" };
            khach.Save();
            using (FrmLeTan frm = NewInvoice())
            {
                string maHD = Order(frm).MaHD;
                Assert.Equal(maHD, F<TextEdit>(frm, "txtSoHD").Text);
                Assert.Equal(maHD, F<GridView>(frm, "gridView1").GetRowCellValue(0, "MaHD"));
                Assert.Equal(1, F<GridView>(frm, "gridView2").RowCount);
                Assert.Equal(new[] { "Có dịch vụ chưa cập nhật!" }, Db.Answer(() => Db.Call(frm, "btnDetailNew_Click")));
                Assert.Equal(new[] { "Chưa nhập khách hàng!" }, Db.Answer(() => Db.Call(frm, "btnUpdateOrder_Click")));

                Assert.Equal(new[] { "Chưa nhập dịch vụ!" }, Db.Answer(() => Db.Call(frm, "btnDetailUpdate_Click")));
                F<LookUpEdit>(frm, "lueDichVu").EditValue = "DV1";
                Assert.Equal(new[] { "150000", "60" }, new[] { F<TextEdit>(frm, "txtGia").Text, F<TextEdit>(frm, "txtSophut").Text });
                Assert.Equal(new[] { "Chưa nhập Nhân viên!" }, Db.Answer(() => Db.Call(frm, "btnDetailUpdate_Click")));
                F<SearchLookUpEdit>(frm, "sluNhanVien").EditValue = "NV1";
                Assert.Equal(new[] { "Chưa nhập phòng!" }, Db.Answer(() => Db.Call(frm, "btnDetailUpdate_Click")));
                F<SearchLookUpEdit>(frm, "sluPhong").EditValue = "P1";
                F<RadioButton>(frm, "checkChietkhau").Checked = true;
                F<ComboBoxEdit>(frm, "cbbChietkhau").EditValue = "10";
                Db.Call(frm, "textChietkhau_SelectedIndexChanged");
                Assert.Equal("135000", F<TextEdit>(frm, "txtDaChietKhau").Text);
                Db.Call(frm, "btnDetailUpdate_Click");

                OrderDetailInfo line = OrderDetailAdapter.GetListOrderDetail("CN01", maHD).Single();
                Assert.Equal(new object[] { "Đang sử dụng", 10, true, "NV1", "0901000001" }, new object[] { line.sTrangthai, line.chietkhau, line.IsChietkhau, line.MaNV, line.SdtNV });
                Assert.Equal(line.GioVao.AddMinutes(60), line.GioRa);
                Assert.Equal(new[] { "150000", "135000" }, new[] { F<TextEdit>(frm, "txtTongTien").Text, F<TextEdit>(frm, "txtPhaithu").Text });

                F<SearchLookUpEdit>(frm, "txtMaKH").EditValue = khach.MaKH;
                Assert.Equal("Khách lễ tân", F<TextEdit>(frm, "txtTenKhach").Text);
                Db.Call(frm, "btnUpdateOrder_Click");
                Assert.Equal(khach.MaKH, OrderDataAdapter.GetOrderInfo(maHD).MaKH);

                Db.Answer(() => Db.Call(frm, "btnNewOrder_Click"), DialogResult.No);
                ClickOrder(frm, maHD);
                Assert.Equal("Khách lễ tân", F<TextEdit>(frm, "txtTenKhach").Text);
                Assert.True(F<SimpleButton>(frm, "btnXoaOrder").Enabled);
                Click(frm, "gridView2", 0);
                Assert.True(F<RadioButton>(frm, "checkChietkhau").Checked);
                Assert.Equal("135000", F<TextEdit>(frm, "txtDaChietKhau").Text);
                Assert.Equal("Phòng 1", F<SearchLookUpEdit>(frm, "sluPhong").Text);

                Db.WhenShown<FrmAddMore>(() => Db.Call(frm, "btnAddMore_Click"), more =>
                {
                    Db.Field<TextEdit>(more, "txtSoLuong").Text = "2";
                    Db.Call(more, "btnThem_Click");
                });
                Assert.Equal(3, F<GridView>(frm, "gridView2").RowCount);
                Assert.Equal("450000", F<TextEdit>(frm, "txtTongTien").Text);
                Click(frm, "gridView2", 2);
                Db.Answer(() => Db.Call(frm, "btnDetailDelete_Click"), Yes);
                Assert.Equal(2, F<GridView>(frm, "gridView2").RowCount);
                Assert.Equal("300000", F<TextEdit>(frm, "txtTongTien").Text);
                Db.Call(frm, "btnDetailNew_Click");
                Assert.Equal(new[] { "Có dịch vụ chưa cập nhật!" }, Db.Answer(() => Db.Call(frm, "btnDetailNew_Click")));
            }
        }

        [Fact]
        public void TicketsAndDeletingTheInvoice()
        {
            var khach = new Customer { HoTen = "Khách vé tháng" };
            khach.Save();
            var dv = EasyObject.FindObject<DichVu>("MaDV", "DV2");
            var ve = new VeThang { KhachHangID = khach, DichVuID = dv, SoLuong = 2 };
            ve.Save();
            var hetLuot = new VeThang { KhachHangID = khach, DichVuID = dv, SoLuong = 1 };
            hetLuot.Save();
            hetLuot.MaCode = "HET" + hetLuot.ID; hetLuot.SoLanDung = 1;
            hetLuot.Save();
            var vip = new VeVip { MaCode = "VIP" + ve.ID };
            vip.Save();
            var enter = new KeyEventArgs(Keys.Return);
            using (FrmLeTan frm = NewInvoice())
            {
                F<RadioButton>(frm, "checkVeThang").Checked = true;
                F<TextEdit>(frm, "txtVeThang").Text = "NOPE";
                Assert.Equal(new[] { "Mã code không đúng!" }, Db.Answer(() => Db.Call(frm, "txtVeThang_KeyDown", enter)));
                F<TextEdit>(frm, "txtVeThang").Text = hetLuot.MaCode;
                Assert.Equal(new[] { "Mã này đã hết số lần sử dụng!" }, Db.Answer(() => Db.Call(frm, "txtVeThang_KeyDown", enter)));
                F<TextEdit>(frm, "txtVeThang").Text = ve.MaCode;
                Assert.Equal(new[] { "Mã này còn 2 lần. Bấm 'Đồng ý' để dùng vé này!" }, Db.Answer(() => Db.Call(frm, "txtVeThang_KeyDown", enter), Yes));
                Assert.Equal(1, EasyObject.FindObject<VeThang>("MaCode", ve.MaCode).SoLanDung);
                Assert.Equal(100, F<ComboBoxEdit>(frm, "cbbChietkhau").EditValue);
                Assert.Equal("DV2", F<LookUpEdit>(frm, "lueDichVu").EditValue);

                F<RadioButton>(frm, "checkVIP").Checked = true;
                F<TextEdit>(frm, "txtVeVip").Text = vip.MaCode;
                Assert.Equal(new[] { "Mã code có thể sử dụng. Đã 0 lần sử dụng! Bấm 'Đồng ý' để sử dụng" }, Db.Answer(() => Db.Call(frm, "txtVeVip_KeyDown", enter), Yes));
                Assert.Equal(1, EasyObject.FindObject<VeVip>("MaCode", vip.MaCode).SoLanDung);

                string maHD = Order(frm).MaHD;
                Db.Answer(() => Db.Call(frm, "btnXoaOrder_Click"), Yes);
                Assert.Equal(true, Db.Sql("SELECT IsDelete FROM Orders WHERE MaHD = @p0", maHD));
                Assert.Equal(0, EasyObject.FindObject<VeThang>("MaCode", ve.MaCode).SoLanDung);
            }
        }

        [Fact]
        public void HandOverCheckOutSearchAndRefresh()
        {
            Db.FreeAll();
            string maHD;
            using (FrmLeTan frm = NewInvoice())
            {
                SaveLine(frm, "DV1", "NV2", "P2");
                maHD = Order(frm).MaHD;
                Db.Answer(() => Db.Call(frm, "btnChuyenTN_Click"), Yes);
                Assert.Equal(1, OrderDataAdapter.GetOrderInfo(maHD).TrangThai);
                Assert.Equal("", F<TextEdit>(frm, "txtSoHD").Text);
            }
            // New drafts detach the order grid's row clicks until one is confirmed, so the cashier's
            // invoices are searched and checked out from the screen opened again.
            using (var screen = new FrmLeTan())
            {
                screen.Show();

                foreach (CheckedListBoxItem item in F<CheckedComboBoxEdit>(screen, "ccbTrangthai").Properties.Items)
                    item.CheckState = (string)item.Value == "Chờ thanh toán" ? CheckState.Checked : CheckState.Unchecked;
                Db.Call(screen, "btnTimkiem_Click");
                GridView orders = F<GridView>(screen, "gridView1");
                Assert.Contains(maHD, Enumerable.Range(0, orders.RowCount).Select(i => orders.GetRowCellValue(i, "MaHD")));
                Assert.All(Enumerable.Range(0, orders.RowCount), i => Assert.Equal("Đặt trước", orders.GetRowCellValue(i, "sTrangThai")));

                ClickOrder(screen, maHD);
                Db.Answer(() => Db.Call(screen, "tbnTraphong_Click"), Yes);
                Assert.StartsWith("Chưa thanh toán", F<LabelControl>(screen, "lbThongbao").Text);

                OrderInfo order = OrderDataAdapter.GetOrderInfo(maHD);
                order.TrangThai = 4;
                OrderDataAdapter.ThanhToanOrder(order);
                foreach (CheckedListBoxItem item in F<CheckedComboBoxEdit>(screen, "ccbTrangthai").Properties.Items)
                    item.CheckState = (string)item.Value == "Đã In phiếu" ? CheckState.Checked : CheckState.Unchecked;
                Db.Call(screen, "btnLamMoi_Click");
                ClickOrder(screen, maHD);
                Assert.True(F<SimpleButton>(screen, "btnTraPhong").Enabled);
                Assert.Equal(new[] { "Xác nhận trả phòng Phòng 2 HĐ: " + maHD + " của khách: " }, Db.Answer(() => Db.Call(screen, "tbnTraphong_Click"), Yes));
                order = OrderDataAdapter.GetOrderInfo(maHD);
                Assert.Equal(5, order.TrangThai);
                Assert.NotEqual(DateTime.MinValue, order.ThoiGianRa);
                Assert.Equal("Phòng trống", ItemDataAdapter.GetListPhongUser("CN01").Single(p => p.MaPhong == "P2").sTrangThai);
            }
        }
    }
}
