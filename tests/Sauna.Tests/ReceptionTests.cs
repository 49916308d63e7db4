/*
 * Drives FrmLeTan the way reception staff would: it clicks buttons, types into editors, picks grid
 * rows and answers the dialogs that appear. It then checks both the form's controls and the stored
 * rows. Controls are reached by their field names through F, so a renamed field in the form breaks
 * these tests. Most tests start from NewInvoice or Open, which leave a shown form with an invoice
 * selected. Seed and edge cases are set up through the adapters, persistent classes or direct SQL
 * before the form is opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using HkDevexpress;
using SaunaManagement.Object;
using SaunaManagement.View;
using Xunit;

namespace Sauna.Tests
{
    /// <summary>Reception's jobs through FrmLeTan's buttons, grids and editors, as its InitializeComponent joins them.</summary>
    public class ReceptionTests : DbTest
    {
        static readonly DialogResult Yes = DialogResult.Yes;
        /// <summary>
        /// Fetches the form's field of the given name as T through Db.Field.
        /// </summary>
        static T F<T>(FrmLeTan frm, string name) { return Db.Field<T>(frm, name); }
        static string Text(FrmLeTan frm, string box) { return F<TextEdit>(frm, box).Text; }
        /// <summary>
        /// Reads the order the form currently holds.
        /// </summary>
        static string MaHD(FrmLeTan frm) { return F<OrderInfo>(frm, "objOrder").MaHD; }
        /// <summary>
        /// Reloads the current invoice's lines from the database, newest first, so checks see
        /// stored values and not the grid.
        /// </summary>
        static List<OrderDetailInfo> Lines(FrmLeTan frm) { return OrderDetailAdapter.GetListOrderDetail("CN01", MaHD(frm)); }

        /// <summary>Clicks the button and answers the dialogs it shows; returns their texts.</summary>
        static List<string> Press(FrmLeTan frm, string button, params DialogResult[] answers)
        {
            return Db.Answer(() => F<SimpleButton>(frm, button).PerformClick(), answers);
        }

        /// <summary>Types the text into the box and presses Enter.</summary>
        static List<string> Enter(FrmLeTan frm, string box, string text, params DialogResult[] answers)
        {
            F<TextEdit>(frm, box).Text = text;
            // Enter alone is what runs the code check, so setting Text without this key event
            // leaves the code unchecked.
            return Db.Answer(() => Db.Raise(F<TextEdit>(frm, box), "OnKeyDown", new KeyEventArgs(Keys.Return)), answers);
        }

        static void ClickRow(FrmLeTan frm, string view, int row)
        {
            // Raises the view's row-click handler for the given row index with a single left
            // click.
            Db.Raise(F<GridView>(frm, view), "OnRowClick", row, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        static string[] Orders(FrmLeTan frm)
        {
            GridView v = F<GridView>(frm, "gridView1");
            // Lists the MaHD of every row in gridView1 in display order, for finding an invoice's
            // row index.
            return Enumerable.Range(0, v.RowCount).Select(i => (string)v.GetRowCellValue(i, "MaHD")).ToArray();
        }

        static FrmLeTan Open(string maHD)
        {
            var frm = new FrmLeTan();
            frm.Show();
            // The invoice must already be in the grid's list; otherwise IndexOf returns -1 and
            // that index is clicked.
            ClickRow(frm, "gridView1", Array.IndexOf(Orders(frm), maHD));
            return frm;
        }

        static FrmLeTan NewInvoice()
        {
            var frm = new FrmLeTan();
            frm.Show();
            // The new-invoice button asks for confirmation, which is answered Yes.
            Press(frm, "btnNewOrder", Yes);
            return frm;
        }

        static OrderDetailInfo SaveLine(FrmLeTan frm, string maDV, string maNV = "NV1", string maPhong = "P1")
        {
            F<LookUpEdit>(frm, "lueDichVu").EditValue = maDV;
            F<SearchLookUpEdit>(frm, "sluNhanVien").EditValue = maNV;
            F<SearchLookUpEdit>(frm, "sluPhong").EditValue = maPhong;
            // The update goes through the form's own checks, so all three editors must be set
            // first.
            Press(frm, "btnDetailUpdate");
            // Lines come back newest first, so index 0 is the line just saved.
            return Lines(frm)[0];
        }

        /// <summary>A monthly ticket of its own customer for DV2, with daDung uses made.</summary>
        static VeThang Ticket(int soLuong, int daDung)
        {
            var khach = new Customer { HoTen = "Khách vé tháng" };
            khach.Save();
            var ve = new VeThang { KhachHangID = khach, DichVuID = EasyObject.FindObject<DichVu>("MaDV", "DV2"), SoLuong = soLuong };
            // The first save resets SoLanDung to 0, so the used count is set and saved in a second
            // step.
            ve.Save();
            ve.SoLanDung = daDung;
            ve.Save();
            return ve;
        }

        /// <summary>An invoice with one line at status 3 (paid), opened by its row.</summary>
        static FrmLeTan OpenPaidInvoice(out string maHD)
        {
            maHD = OrderDataAdapter.InserDraftOrder().MaHD;
            OrderDetailAdapter.InserDraftOrderDetail(maHD);
            // The status is changed directly in the table so the form sees a paid invoice when it
            // loads it.
            Db.Sql("UPDATE Orders SET TrangThai = 3 WHERE MaHD = @p0", maHD);
            return Open(maHD);
        }

        [Fact]
        public void NewInvoiceStartsWithOneDraftLine()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                Assert.Equal(MaHD(frm), Text(frm, "txtSoHD"));
                // The newest invoice is listed first in gridView1.
                Assert.Equal(MaHD(frm), Orders(frm)[0]);
                Assert.Equal(1, F<GridView>(frm, "gridView2").RowCount);
                ClickRow(frm, "gridView2", 0);
                // A new line is refused while the draft line is still unsaved, and the line count
                // stays at one.
                Assert.Equal(new[] { "Có dịch vụ chưa cập nhật!" }, Press(frm, "btnDetailNew"));
                Assert.Single(Lines(frm));
            }
        }

        [Fact]
        public void ConfirmNeedsACustomer()
        {
            var khach = new Customer { HoTen = "Khách lễ tân" };
            khach.Save();
            using (FrmLeTan frm = NewInvoice())
            {
                Assert.Equal(new[] { "Chưa nhập khách hàng!" }, Press(frm, "btnNhanPhong"));
                F<SearchLookUpEdit>(frm, "txtMaKH").EditValue = khach.MaKH;
                // Once a customer code is picked, confirming stores both the code and the
                // customer's name on the order.
                Press(frm, "btnNhanPhong");
                OrderInfo order = OrderDataAdapter.GetOrderInfo(MaHD(frm));
                Assert.Equal(new[] { khach.MaKH, "Khách lễ tân" }, new[] { order.MaKH, order.TenKH });
            }
        }

        [Fact]
        public void AddCustomerSavesOrRefuses()
        {
            using (var frm = new FrmLeTan())
            {
                frm.Show();
                List<string> refused = null;
                Db.WhenShown<FrmAddCustomer>(() => F<SimpleButton>(frm, "btnAddCus").PerformClick(), add =>
                {
                    // The first save with an empty name is refused, and that message is captured.
                    // The fields are then filled and saved, which closes the add form.
                    refused = Db.Answer(() => Db.Field<SimpleButton>(add, "btnLuu").PerformClick());
                    Db.Field<TextEdit>(add, "txtHoTen").Text = "Nguyễn Khách";
                    // The date text is read day first, so "02/03/1990" is 2 March 1990.
                    Db.Field<DateEdit>(add, "dNgaySinh").Text = "02/03/1990";
                    Db.Field<SimpleButton>(add, "btnLuu").PerformClick();
                });
                Assert.Equal(new[] { "Họ tên không được để trống!" }, refused);
                // After the save, the main form's customer editor holds the new customer's MaKH,
                // and that code finds the stored row.
                Customer saved = EasyObject.FindObject<Customer>("MaKH", F<SearchLookUpEdit>(frm, "txtMaKH").EditValue);
                Assert.Equal(new object[] { "Nguyễn Khách", new DateTime(1990, 3, 2) }, new object[] { saved.HoTen, saved.NgaySinh });
                Assert.Equal("Nguyễn Khách", Text(frm, "txtTenKhach"));
            }
        }

        [Fact]
        public void PickingAServiceFillsPriceAndMinutes()
        {
            using (var frm = new FrmLeTan())
            {
                frm.Show();
                F<LookUpEdit>(frm, "lueDichVu").EditValue = "DV2";
                // Picking a service copies its price and duration into the price and minutes
                // boxes.
                Assert.Equal(new[] { "300000", "90" }, new[] { Text(frm, "txtGia"), Text(frm, "txtSophut") });
            }
        }

        [Fact]
        public void SavingALineNeedsServiceStaffAndRoom()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                // Checks run in order: service, then staff, then room. Each press stops at the
                // first one missing.
                Assert.Equal(new[] { "Chưa nhập dịch vụ!" }, Press(frm, "btnDetailUpdate"));
                F<LookUpEdit>(frm, "lueDichVu").EditValue = "DV1";
                Assert.Equal(new[] { "Chưa nhập Nhân viên!" }, Press(frm, "btnDetailUpdate"));
                F<SearchLookUpEdit>(frm, "sluNhanVien").EditValue = "NV1";
                Assert.Equal(new[] { "Chưa nhập phòng!" }, Press(frm, "btnDetailUpdate"));
                OrderDetailInfo line = SaveLine(frm, "DV1");
                // The saved line takes the staff member's phone, and its end time is start plus
                // the service's 60 minutes.
                Assert.Equal(new object[] { "Đang sử dụng", "NV1", "0901000001", "P1", 150000 }, new object[] { line.sTrangthai, line.MaNV, line.SdtNV, line.MaPhong, line.gia });
                Assert.Equal(line.GioVao.AddMinutes(60), line.GioRa);
                Assert.Equal("150000", Text(frm, "txtTongTien"));
            }
        }

        [Fact]
        public void DiscountedPrice()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                F<LookUpEdit>(frm, "lueDichVu").EditValue = "DV1";
                F<RadioButton>(frm, "checkChietkhau").Checked = true;
                F<SearchLookUpEdit>(frm, "sluNhanVien").EditValue = "NV1";
                F<SearchLookUpEdit>(frm, "sluPhong").EditValue = "P1";
                // Choosing the discount option without a percentage is refused.
                Assert.Equal(new[] { "Chưa nhập chiết khấu!" }, Press(frm, "btnDetailUpdate"));
                var chietkhau = F<ComboBoxEdit>(frm, "cbbChietkhau");
                chietkhau.SelectedItem = "10";
                // The discounted price is recalculated in the commit handler, so the handler is
                // raised after the item is set.
                Db.Raise(chietkhau, "OnSelectionChangeCommitted", EventArgs.Empty);
                // 10 percent off 150000 leaves 135000.
                Assert.Equal("135000", Text(frm, "txtDaChietKhau"));
                OrderDetailInfo line = SaveLine(frm, "DV1");
                Assert.Equal(new object[] { true, 10, "135000" }, new object[] { line.IsChietkhau, line.chietkhau, Text(frm, "txtPhaithu") });
            }
        }

        [Fact]
        public void AddSeveralServices()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                SaveLine(frm, "DV1");
                Db.WhenShown<FrmAddMore>(() => F<SimpleButton>(frm, "btnAddMore").PerformClick(), more =>
                {
                    // Two more copies are asked for, on top of the one line already saved.
                    Db.Field<TextEdit>(more, "txtSoLuong").Text = "2";
                    Db.Field<SimpleButton>(more, "btnThem").PerformClick();
                });
                Assert.Equal(3, F<GridView>(frm, "gridView2").RowCount);
                // Three lines at 150000 each total 450000.
                Assert.Equal("450000", Text(frm, "txtTongTien"));
            }
        }

        [Fact]
        public void DeleteALine()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                SaveLine(frm, "DV1");
                ClickRow(frm, "gridView2", 0);
                Press(frm, "btnDetailDelete", Yes);
                Assert.Empty(Lines(frm));
                Assert.Equal(0, F<GridView>(frm, "gridView2").RowCount);
            }
        }

        [Fact]
        public void MonthlyTicketCode()
        {
            VeThang ve = Ticket(2, 0), hetLuot = Ticket(1, 1);
            using (FrmLeTan frm = NewInvoice())
            {
                F<RadioButton>(frm, "checkVeThang").Checked = true;
                Assert.Equal(new[] { "Mã code không đúng!" }, Enter(frm, "txtVeThang", "NOPE"));
                Assert.Equal(new[] { "Mã này đã hết số lần sử dụng!" }, Enter(frm, "txtVeThang", hetLuot.MaCode));
                // A ticket with 1 of 1 uses spent is refused. This one has 2 uses and none spent,
                // so the prompt reports 2 left, and Yes takes one use.
                Assert.Equal(new[] { "Mã này còn 2 lần. Bấm 'Đồng ý' để dùng vé này!" }, Enter(frm, "txtVeThang", ve.MaCode, Yes));
                Assert.Equal(1, EasyObject.FindObject<VeThang>("MaCode", ve.MaCode).SoLanDung);
                Assert.Equal(ve.MaCode, OrderDataAdapter.GetOrderInfo(MaHD(frm)).CodeVeThang);
                // Using the ticket sets a 100 percent discount and selects the ticket's service,
                // DV2.
                Assert.Equal(new object[] { 100, "DV2" }, new[] { F<ComboBoxEdit>(frm, "cbbChietkhau").EditValue, F<LookUpEdit>(frm, "lueDichVu").EditValue });
            }
        }

        [Fact]
        public void LineOnAMonthlyTicketIsFree()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                F<RadioButton>(frm, "checkVeThang").Checked = true;
                // The code is only typed, not checked with Enter, so saving the line alone records
                // it as a ticket line at 100 percent.
                F<TextEdit>(frm, "txtVeThang").Text = "VT-1";
                OrderDetailInfo line = SaveLine(frm, "DV2");
                Assert.Equal(new object[] { true, "VT-1", 100 }, new object[] { line.IsVeThang, line.VeThang, line.chietkhau });
            }
        }

        [Fact]
        public void VipCode()
        {
            var vip = new VeVip { MaCode = "VIP" + Guid.NewGuid().ToString("N").Substring(0, 8) };
            vip.Save();
            using (FrmLeTan frm = NewInvoice())
            {
                F<RadioButton>(frm, "checkVIP").Checked = true;
                Assert.Equal(new[] { "Mã code không đúng!" }, Enter(frm, "txtVeVip", "NOPE"));
                // The prompt reports the current use count, 0, before the Yes answer raises it to
                // 1.
                Assert.Equal(new[] { "Mã code có thể sử dụng. Đã 0 lần sử dụng! Bấm 'Đồng ý' để sử dụng" }, Enter(frm, "txtVeVip", vip.MaCode, Yes));
                Assert.Equal(1, EasyObject.FindObject<VeVip>("MaCode", vip.MaCode).SoLanDung);
                Assert.Equal(100, F<ComboBoxEdit>(frm, "cbbChietkhau").EditValue);
            }
        }

        [Fact]
        public void LineOnVipIsFree()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                F<RadioButton>(frm, "checkVIP").Checked = true;
                OrderDetailInfo line = SaveLine(frm, "DV1");
                Assert.Equal(new object[] { true, 100 }, new object[] { line.IsVIP, line.chietkhau });
            }
        }

        [Fact]
        public void KhamBenhServiceMarksTheInvoice()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                SaveLine(frm, "DV3");
                // DV3 is the exam-type service, and a line for it marks the whole invoice
                // IsKhamBenh.
                Assert.True(OrderDataAdapter.GetOrderInfo(MaHD(frm)).IsKhamBenh);
            }
        }

        [Fact]
        public void DeletingAnInvoiceGivesTheTicketUseBack()
        {
            VeThang ve = Ticket(2, 0);
            using (FrmLeTan frm = NewInvoice())
            {
                string maHD = MaHD(frm);
                F<RadioButton>(frm, "checkVeThang").Checked = true;
                // One use of the ticket is taken before the invoice is deleted.
                Enter(frm, "txtVeThang", ve.MaCode, Yes);
                Press(frm, "btnXoaOrder", Yes);
                // Deletion is a soft delete through IsDelete, and it gives back the ticket use
                // taken for this invoice.
                Assert.Equal(true, Db.Sql("SELECT IsDelete FROM Orders WHERE MaHD = @p0", maHD));
                Assert.Equal(0, EasyObject.FindObject<VeThang>("MaCode", ve.MaCode).SoLanDung);
                // After deletion only the new-invoice button stays enabled among these.
                Assert.DoesNotContain(new[] { "btnXoaOrder", "btnChuyenTN", "btnNhanPhong" }, b => F<SimpleButton>(frm, b).Enabled);
                Assert.True(F<SimpleButton>(frm, "btnNewOrder").Enabled);
            }
        }

        [Fact]
        public void PaidInvoiceIsNotDeleted()
        {
            string maHD;
            using (FrmLeTan frm = OpenPaidInvoice(out maHD))
            {
                // A paid invoice (status 3) is not deleted, and no dialog is shown at all.
                Assert.Empty(Press(frm, "btnXoaOrder", Yes));
                Assert.Equal(false, Db.Sql("SELECT IsDelete FROM Orders WHERE MaHD = @p0", maHD));
            }
        }

        [Fact]
        public void PaidInvoiceLinesAreReadOnly()
        {
            string maHD;
            using (FrmLeTan frm = OpenPaidInvoice(out maHD))
            {
                ClickRow(frm, "gridView2", 0);
                // With the invoice paid, the line buttons stay disabled even after a line is
                // selected.
                Assert.DoesNotContain(new[] { "btnDetailNew", "btnDetailUpdate", "btnDetailDelete" }, b => F<SimpleButton>(frm, b).Enabled);
            }
        }

        [Fact]
        public void RowClicksShowTheInvoiceAndTheLine()
        {
            OrderInfo order = OrderDataAdapter.InserDraftOrder();
            order.TenKH = "Khách A";
            OrderDataAdapter.UpdateOrder(order);
            OrderDetailInfo line = OrderDetailAdapter.InserDraftOrderDetail(order.MaHD);
            line.MaDV = "DV1"; line.MaPhong = "P1"; line.MaNV = "NV1"; line.gia = 150000; line.trangthai = 2; line.IsChietkhau = true; line.chietkhau = 10;
            OrderDetailAdapter.UpdateOrderDetail(line);
            OrderDetailInfo plain = OrderDetailAdapter.InserDraftOrderDetail(order.MaHD);
            plain.MaDV = "DV1"; plain.MaPhong = "P1"; plain.MaNV = "NV1"; plain.gia = 150000; plain.trangthai = 2;
            OrderDetailAdapter.UpdateOrderDetail(plain);
            string checkedOut = OrderDataAdapter.InserDraftOrder().MaHD;
            // Status 5 is set directly, to give a checked-out invoice for the last check.
            Db.Sql("UPDATE Orders SET TrangThai = 5 WHERE MaHD = @p0", checkedOut);
            using (var frm = new FrmLeTan())
            {
                frm.Show();
                Press(frm, "btnNewOrder");
                // The discounted line was inserted first, so it is at row 1 of the newest-first
                // line grid, and the plain line is at row 0.
                ClickRow(frm, "gridView1", Array.IndexOf(Orders(frm), order.MaHD));
                Assert.Equal(new object[] { "Khách A", true, 2 }, new object[] { Text(frm, "txtTenKhach"), F<SimpleButton>(frm, "btnXoaOrder").Enabled, F<GridView>(frm, "gridView2").RowCount });
                ClickRow(frm, "gridView2", 1);
                Assert.Equal(new object[] { "DV1", "150000", "Phòng 1", true, "135000" },
                    new object[] { F<LookUpEdit>(frm, "lueDichVu").EditValue, Text(frm, "txtGia"), F<SearchLookUpEdit>(frm, "sluPhong").Text, F<RadioButton>(frm, "checkChietkhau").Checked, Text(frm, "txtDaChietKhau") });
                var chietkhau = F<ComboBoxEdit>(frm, "cbbChietkhau");
                chietkhau.SelectedItem = "15";
                Db.Raise(chietkhau, "OnSelectionChangeCommitted", EventArgs.Empty);
                ClickRow(frm, "gridView2", 0);
                // Moving to the plain line clears the 15 percent just chosen and switches to the
                // plain price option, so a selection is not carried between lines.
                Assert.Equal(new object[] { null, true }, new object[] { chietkhau.EditValue, F<RadioButton>(frm, "checkGia").Checked });
                // With every status unchecked, the search also lists the checked-out invoice, so
                // its row can be clicked.
                foreach (CheckedListBoxItem item in F<CheckedComboBoxEdit>(frm, "ccbTrangthai").Properties.Items)
                    item.CheckState = CheckState.Unchecked;
                Press(frm, "btnTimkiem");
                ClickRow(frm, "gridView1", Array.IndexOf(Orders(frm), checkedOut));
                // A checked-out invoice cannot be handed over to the cashier.
                Assert.False(F<SimpleButton>(frm, "btnChuyenTN").Enabled);
            }
        }

        [Fact]
        public void HandOverToTheCashier()
        {
            using (FrmLeTan frm = NewInvoice())
            {
                string maHD = MaHD(frm);
                Press(frm, "btnChuyenTN", Yes);
                // Handing over sets status 1 and clears the invoice number box, leaving the form
                // with no invoice open.
                Assert.Equal(1, OrderDataAdapter.GetOrderInfo(maHD).TrangThai);
                Assert.Equal("", Text(frm, "txtSoHD"));
            }
        }

        [Fact]
        public void SearchByStatusAndDates()
        {
            string draft = OrderDataAdapter.InserDraftOrder().MaHD, paid = OrderDataAdapter.InserDraftOrder().MaHD, oldPaid = OrderDataAdapter.InserDraftOrder().MaHD;
            // The INTERVAL subtraction moves one paid invoice five days back in the database's own
            // date terms.
            Db.Sql("UPDATE Orders SET TrangThai = 4 WHERE MaHD IN (@p0, @p1)", paid, oldPaid);
            Db.Sql("UPDATE Orders SET NgayGioTao = NgayGioTao - INTERVAL 5 DAY WHERE MaHD = @p0", oldPaid);
            var mine = new[] { draft, paid, oldPaid };
            using (var frm = new FrmLeTan())
            {
                frm.Show();
                foreach (CheckedListBoxItem item in F<CheckedComboBoxEdit>(frm, "ccbTrangthai").Properties.Items)
                    item.CheckState = (string)item.Value == "Đã In phiếu" ? CheckState.Checked : CheckState.Unchecked;
                Press(frm, "btnTimkiem");
                // Intersect limits the check to this test's invoices, since other tests leave
                // orders in the same tables. The default date range is expected to exclude the
                // invoice moved five days back.
                Assert.Equal(new[] { paid }, Orders(frm).Intersect(mine));
                F<DateEdit>(frm, "dTungay").DateTime = DateTime.Today.AddDays(-6);
                F<DateEdit>(frm, "dDenngay").DateTime = DateTime.Today.AddDays(-4);
                Press(frm, "btnTimkiem");
                Assert.Equal(new[] { oldPaid }, Orders(frm).Intersect(mine));
            }
        }

        [Fact]
        public void RefreshShowsChangedData()
        {
            string maHD = OrderDataAdapter.InserDraftOrder().MaHD;
            using (var frm = new FrmLeTan())
            {
                frm.Show();
                // The change is made behind the form, so the grid shows it only after the refresh
                // button reloads.
                Db.Sql("UPDATE Orders SET TenKH = 'Khách mới' WHERE MaHD = @p0", maHD);
                Press(frm, "btnLamMoi");
                Assert.Equal("Khách mới", F<GridView>(frm, "gridView1").GetRowCellValue(Array.IndexOf(Orders(frm), maHD), "TenKH"));
            }
        }

        [Fact]
        public void CheckOutOnlyOncePaid()
        {
            // Checking out an unpaid invoice leaves it in place and shows its code in the notice
            // label instead.
            Db.FreeAll();
            string maHD;
            using (FrmLeTan frm = NewInvoice())
            {
                maHD = MaHD(frm);
                SaveLine(frm, "DV1", "NV2", "P2");
                Press(frm, "btnTraPhong", Yes);
                Assert.Equal("Chưa thanh toán : " + maHD, F<LabelControl>(frm, "lbThongbao").Text);
            }
            Db.Sql("UPDATE Orders SET TrangThai = 3 WHERE MaHD = @p0", maHD);
            using (FrmLeTan frm = Open(maHD))
            {
                // After the status is set to 3, the confirmation names the room and invoice. The
                // customer part is empty since none was set.
                Assert.Equal(new[] { "Xác nhận trả phòng Phòng 2 HĐ: " + maHD + " của khách: " }, Press(frm, "btnTraPhong", Yes));
                OrderInfo order = OrderDataAdapter.GetOrderInfo(maHD);
                Assert.Equal(5, order.TrangThai);
                Assert.NotEqual(DateTime.MinValue, order.ThoiGianRa);
                // Checkout sets status 5, records the exit time and frees room P2.
                Assert.Equal("Phòng trống", ItemDataAdapter.GetListPhongUser("CN01").Single(p => p.MaPhong == "P2").sTrangThai);
            }
        }
    }
}
