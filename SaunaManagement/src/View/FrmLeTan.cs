/*
 * Runs a reception screen built with DevExpress WinForms controls, where invoices are drafted,
 * given service lines, handed to the cashier, checked out or soft-deleted. The constructor loads
 * the order list through the search handler and fills the room, staff and service lookups. A click
 * on an order row reads that invoice from OrderDataAdapter into objOrder and enables buttons by
 * its TrangThai, and a click on a service row reads the line into objOrderDetail. Each save goes
 * through OrderDataAdapter or OrderDetailAdapter, then the grids and lookups are rebound and
 * objOrder is read again, so the totals shown come from the database. Most handlers read objOrder
 * without checking it for null, so the enabling and disabling of buttons after each step decides
 * when they can run. Monthly and VIP ticket codes are checked with XPO queries on the default
 * session, and their use counters are saved straight on the ticket objects.
 */
using DataLib;
using DataLib.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using HkDevexpress;
using SaunaManagement.Object;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;

namespace SaunaManagement.View
{
    /// <summary>
    /// Reception form for one branch: staff create a draft invoice, fill in its service lines, then
    /// confirm it, send it to the cashier, check the guest out or delete it. objOrder and
    /// objOrderDetail hold the invoice and the service line being edited.
    /// </summary>
    public class FrmLeTan : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Branch code handed to every loader and to the order search. The constructor sets it
        /// once.
        /// </summary>
        private string MaCN;
        /// <summary>
        /// The invoice shown in the upper and summary boxes. After most saves it is replaced by a
        /// fresh read from OrderDataAdapter rather than kept from the form.
        /// </summary>
        private OrderInfo objOrder;
        /// <summary>
        /// The service line being edited. It is null after a row click on an order, after a line
        /// delete and after an invoice delete.
        /// </summary>
        private OrderDetailInfo objOrderDetail;
        private SplitContainerControl splitContainerControl1;
        private SplitContainerControl splitContainerControl2;
        private SplitContainerControl splitContainerControl3;
        private SimpleButton btnXoaOrder;
        /// <summary>
        /// Its Click is wired to btnUpdateOrder_Click, which confirms the draft invoice.
        /// </summary>
        private SimpleButton btnNhanPhong;
        private SimpleButton btnNewOrder;
        private TextEdit txtTrangThai;
        private LabelControl lbTrangThai;
        private TextEdit txtGhichu;
        private LabelControl lbGhichu;
        private LabelControl lbKhachHang;
        private TextEdit txtSoHD;
        private LabelControl lbSoHD;
        private TextEdit txtTongTien;
        private LabelControl lbTime;
        private TextEdit txtSoluong;
        private LabelControl lbTongtien;
        private LabelControl lbSLDichvu;
        /// <summary>
        /// Entry time of the invoice, copied into ThoiGianVao when the draft is confirmed.
        /// </summary>
        private TimeEdit timeThoiGianVao;
        /// <summary>
        /// Message label for invoice actions. lbThongbao2 is the one for service lines.
        /// </summary>
        private LabelControl lbThongbao;
        private SimpleButton btnTraPhong;
        /// <summary>
        /// checkVIP, checkVeThang, checkChietkhau and checkGia pick the pricing mode of a line.
        /// btnDetailUpdate_Click turns the checked one into IsVIP, IsVeThang or IsChietkhau plus a
        /// discount value.
        /// </summary>
        private System.Windows.Forms.RadioButton checkVIP;
        private System.Windows.Forms.RadioButton checkVeThang;
        private System.Windows.Forms.RadioButton checkChietkhau;
        private TextEdit txtSophut;
        private LabelControl lbSophut;
        private LabelControl lbThongbao2;
        /// <summary>
        /// Read-only in the designer. The saved GioRa is computed from dateGiovao and the minutes,
        /// not read from this box.
        /// </summary>
        private TimeEdit dateGiora;
        private TimeEdit dateGiovao;
        /// <summary>
        /// Staff lookup keyed by MaNV. Its popup view gridView3 colours rows by the TrangThaiNV
        /// text.
        /// </summary>
        private SearchLookUpEdit sluNhanVien;
        private GridView gridView3;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn19;
        private GridColumn DienThoai;
        /// <summary>
        /// Service lookup. Its hidden columns LoaiDV, GiaNV and IsXuatAn are read through
        /// GetColumnValue when a line is saved.
        /// </summary>
        private LookUpEdit lueDichVu;
        /// <summary>
        /// Room lookup keyed by MaPhong, with searchLookUpEdit1View as its popup grid.
        /// </summary>
        private SearchLookUpEdit sluPhong;
        private GridView searchLookUpEdit1View;
        private GridColumn gridColumn1;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn9;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private SimpleButton btnDetailDelete;
        private SimpleButton btnDetailUpdate;
        private SimpleButton btnDetailNew;
        private TextEdit txtTrangthai_d;
        private TextEdit txtGia;
        private TextEdit txtMaHD;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private System.Windows.Forms.RadioButton checkGia;
        private TextEdit txtPhaithu;
        private LabelControl labelControl12;
        private TextEdit txtTongTienduocgiam;
        private LabelControl labelControl4;
        private TextEdit txtslVIP;
        private LabelControl labelControl14;
        private TextEdit txtslVeThang;
        private LabelControl labelControl13;
        /// <summary>
        /// Customer SearchLookUpEdit bound to xpcKhach, with MaKH as the value and HoTen as the
        /// display text.
        /// </summary>
        private SearchLookUpEdit txtMaKH;
        private GridView gridView4;
        /// <summary>
        /// XPO collection of Customer objects that feeds txtMaKH. It is reloaded after a customer
        /// is added.
        /// </summary>
        private DevExpress.Xpo.XPCollection xpcKhach;
        private GridColumn colMaKH;
        private GridColumn colHoTen;
        private GridColumn colNgaySinh;
        private GridColumn colDienThoai;
        private TextEdit txtTenKhach;
        private SimpleButton btnAddCus;
        /// <summary>
        /// Its EditValue is read as text and parsed with int.Parse when a discounted line is saved.
        /// </summary>
        private ComboBoxEdit cbbChietkhau;
        private GridColumn gridColumn20;
        /// <summary>
        /// Only shows the discounted price. No handler reads it back when saving.
        /// </summary>
        private TextEdit txtDaChietKhau;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraGrid.GridControl gridOrder;
        /// <summary>
        /// Order list. Its RowClick is attached in the designer, and the invoice handlers detach
        /// and re-attach it.
        /// </summary>
        private GridView gridView1;
        private GridColumn colMaHD;
        private GridColumn colTenKH;
        private GridColumn colGhiChu;
        private GridColumn listPhong;
        private GridColumn colTrangThai;
        private SplitContainerControl splitContainerControl5;
        private DevExpress.XtraGrid.GridControl gridOderDetail;
        /// <summary>
        /// Lines of the loaded invoice. btnDetailNew_Click reads the gia of its first row.
        /// </summary>
        private GridView gridView2;
        private GridColumn colSTT;
        private GridColumn dichvu;
        private GridColumn gia;
        private GridColumn gridColumn2;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn colID;
        private GridColumn LoaiDV;
        private SimpleButton btnChuyenTN;
        /// <summary>
        /// Enabled only while checkVIP is checked. Pressing Enter in it checks the VIP code.
        /// </summary>
        private TextEdit txtVeVip;
        /// <summary>
        /// Enabled only while checkVeThang is checked. Pressing Enter in it checks the monthly
        /// ticket code.
        /// </summary>
        private TextEdit txtVeThang;
        private SimpleButton btnLamMoi;
        private LabelControl labelControl11;
        private LabelControl labelControl9;
        private DateEdit dDenngay;
        private DateEdit dTungay;
        private SimpleButton btnTimkiem;
        /// <summary>
        /// Status filter for the order search. The designer checks Mới tạo nháp, Đã thanh toán and
        /// Đã In phiếu by default.
        /// </summary>
        private CheckedComboBoxEdit ccbTrangthai;
        /// <summary>
        /// Opens FrmAddMore for the current line. It is enabled after a line is clicked or saved.
        /// </summary>
        private SimpleButton btnAddMore;
        /// <summary>
        /// Row handle of the order last clicked in gridView1. It is a position in the view, so
        /// after a reload with different rows it can point at another invoice.
        /// </summary>
        private int rowSelect = 0;
        /// <summary>
        /// Container for designer components such as xpcKhach. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the controls, clears both edit areas, sets the search dates, loads the order list
        /// and the three lookups, then leaves only New usable.
        /// </summary>
        public FrmLeTan()
        {
            // Must run first, since every later step writes to the controls it creates.
            InitializeComponent();
            // The branch code is fixed here, and every list on this form is loaded for it.
            MaCN = "CN01";
            // Clearing also stamps timeThoiGianVao, dateGiovao and dateGiora with the server time.
            ClearFormOder();
            ClearFormOderDetail();
            // By default the search covers the last two days, measured on the server clock.
            dTungay.DateTime = Config.GetTimeServerNow().AddDays(-2);
            dDenngay.DateTime = Config.GetTimeServerNow();
            // Runs after both dates are set, because the search reads dTungay and dDenngay.
            BingdingGridOrder(MaCN);
            BingdingDropPhong(MaCN);
            BingdingDropNhanvien(MaCN);
            BingdingDropDichvu(MaCN);
            // Both button groups are switched off first and New is enabled on its own, the same
            // reset pattern the handlers use.
            btnOrder_DisableAll();
            btnOrderDetail_DisableAll();
            btnNewOrder.Enabled = true;
        }

        /// <summary>
        /// Called after almost every save, so the list shows new statuses and totals.
        /// </summary>
        private void BingdingGridOrder(string MaCN)
        {
            // Loading the order grid reuses the search handler, so the grid always follows the
            // status checkboxes and the date range.
            btnTimkiem_Click(null, null);
        }

        /// <summary>
        /// Fills the room lookup with ItemPhongUser rows. It is reloaded after most saves, deletes
        /// and check-outs.
        /// </summary>
        private void BingdingDropPhong(string MaCN)
        {
            List<ItemPhongUser> listPhong = ItemDataAdapter.GetListPhongUser(MaCN);
            sluPhong.Properties.DataSource = listPhong;
            // The stored key is MaPhong, so btnDetailUpdate_Click gets MaPhong from EditValue,
            // while TenPhong is what staff see.
            sluPhong.Properties.ValueMember = "MaPhong";
            sluPhong.Properties.DisplayMember = "TenPhong";
        }

        /// <summary>
        /// Fills the staff lookup for the branch. It is reloaded after the same actions as the room
        /// lookup.
        /// </summary>
        private void BingdingDropNhanvien(string MaCN)
        {
            List<NhanVienInfo> listNV = NhanVienDataAdapter.GetListNhanVien(MaCN);
            // The list is sorted by HoTen, while the lookup displays HoTenFull.
            List<NhanVienInfo> newListNV = listNV.OrderBy(mn => mn.HoTen).ToList();
            sluNhanVien.Properties.DataSource = newListNV;
            // EditValue is the MaNV that btnDetailUpdate_Click stores on the line.
            sluNhanVien.Properties.ValueMember = "MaNV";
            sluNhanVien.Properties.DisplayMember = "HoTenFull";
        }

        /// <summary>
        /// Fills the service lookup once, in the constructor.
        /// </summary>
        private void BingdingDropDichvu(string MaCN)
        {
            List<DichVuInfo> listDV = DichVuDataAdapter.GetListDichVu(MaCN);
            lueDichVu.Properties.DataSource = listDV;
            lueDichVu.Properties.ValueMember = "MaDV";
            // Only MaDV is stored on a line. TenDV is the text staff see and the name passed to
            // FrmAddMore.
            lueDichVu.Properties.DisplayMember = "TenDV";
        }

        /// <summary>
        /// Loads the lines of one invoice into gridOderDetail. The invoice delete handler passes an
        /// empty MaHD after clearing the invoice.
        /// </summary>
        private void BingdingGridOrderDetail(string MaCN, string MaHD)
        {
            List<OrderDetailInfo> listOrderDetail = OrderDetailAdapter.GetListOrderDetail("CN01", MaHD);
            gridOderDetail.DataSource = listOrderDetail;
        }
        /// <summary>
        /// Copies the loaded invoice into the upper and summary boxes. With objOrder null it does
        /// nothing and earlier text stays.
        /// </summary>
        private void FillFormOder()
        {
            if (objOrder != null)
            {
                lbThongbao.Text = string.Empty;
                // The number also goes into the service area's txtMaHD, which
                // btnDetailUpdate_Click and btnAddMore_Click read to reload the lines.
                txtSoHD.Text = objOrder.MaHD;
                txtMaHD.Text = objOrder.MaHD;
                txtTenKhach.Text = objOrder.TenKH;
                txtMaKH.EditValue = objOrder.MaKH;
                txtGhichu.Text = objOrder.GhiChu;
                // Shows the text form sTrangThai. The numeric TrangThai that drives the buttons is
                // not displayed.
                txtTrangThai.Text = objOrder.sTrangThai;
                txtSoluong.Text = objOrder.soluongdv.ToString();
                txtTongTien.Text = objOrder.TongTien.ToString();
                timeThoiGianVao.Time = objOrder.ThoiGianVao;
                txtslVeThang.Text = objOrder.slVeThang.ToString();
                txtslVIP.Text = objOrder.slVIP.ToString();
                txtTongTienduocgiam.Text = objOrder.TongTienduocgiam.ToString();
                // TienThanhToan fills the amount-due box. Its display format comes from the
                // designer mask.
                txtPhaithu.Text = objOrder.TienThanhToan.ToString();

            }
        }
        /// <summary>
        /// Copies the selected line into the service editors and sets the pricing radio buttons
        /// from its flags. With a null line it does nothing.
        /// </summary>
        private void FillFormOderDetail()
        {
            if (objOrderDetail != null)
            {
                lbThongbao2.Text = string.Empty;
                txtMaHD.Text = objOrderDetail.MaHD;
                // Setting EditValue raises lueDichVu_Properties_EditValueChanged when the value
                // changes, which fills txtGia and txtSophut with service defaults. The next two
                // lines then put the line's own price and minutes back, so this order matters.
                lueDichVu.EditValue = objOrderDetail.MaDV;
                txtGia.Text = objOrderDetail.gia.ToString();
                txtSophut.Text = objOrderDetail.sophut.ToString();
                sluPhong.Text = objOrderDetail.MaPhong;
                sluNhanVien.Text = objOrderDetail.MaNV;
                txtTrangthai_d.Text = objOrderDetail.sTrangthai;
                // Both times are shown as stored. GioRa is not recomputed from sophut here.
                dateGiovao.Time = objOrderDetail.GioVao;
                dateGiora.Time = objOrderDetail.GioRa;
                // The plain-price option is set first. The discount, ticket or VIP options below
                // may then override it, and since these are radio buttons only one of them stays
                // checked.
                checkGia.Checked = true;
                if (objOrderDetail.IsChietkhau)
                {
                    checkChietkhau.Checked = true;
                    // The stored percentage, for example 15, is put back into the combo.
                    cbbChietkhau.EditValue = objOrderDetail.chietkhau;

                    // The price after discount is gia * (100 - chietkhau) / 100, using integer
                    // division. For example, 150000 at 15 gives 127500. Any fraction is dropped.
                    txtDaChietKhau.Text = ((objOrderDetail.gia * (100 - objOrderDetail.chietkhau)) / 100).ToString();
                }
                else
                    cbbChietkhau.EditValue = null;
                // This is a separate if, not an else-if, so a line flagged for both discount and
                // monthly ticket ends with checkVeThang checked.
                if (objOrderDetail.IsVeThang)
                {
                    checkVeThang.Checked = true;
                    // VeThang holds the ticket code typed when the line was saved.
                    txtVeThang.Text = objOrderDetail.VeThang;
                }
                if (objOrderDetail.IsVIP)
                {
                    checkVIP.Checked = true;
                    // For VIP lines the stored discount is shown, which is 100 when the line was
                    // saved from this form, and the discounted price is fixed at 0.
                    cbbChietkhau.EditValue = objOrderDetail.chietkhau;
                    txtDaChietKhau.Text = "0";
                }

            }
        }


        /// <summary>
        /// Empties the invoice boxes only. objOrder keeps whatever it held.
        /// </summary>
        private void ClearFormOder()
        {
            txtSoHD.Text = string.Empty;
            txtTenKhach.Text = string.Empty;
            // txtMaKH_EditValueChanged ignores null, so the name box cleared just above stays
            // empty.
            txtMaKH.EditValue = null;
            txtGhichu.Text = string.Empty;
            txtTrangThai.Text = string.Empty;
            txtSoluong.Text = string.Empty;
            txtTongTien.Text = string.Empty;
            txtslVeThang.Text = string.Empty;
            txtslVIP.Text = string.Empty;
            txtTongTienduocgiam.Text = string.Empty;
            txtPhaithu.Text = string.Empty;
            // The entry time defaults to the server clock, not the local clock.
            timeThoiGianVao.Time = Config.GetTimeServerNow();
            lbThongbao.Text = string.Empty;
        }

        /// <summary>
        /// Resets the service editors to an empty, plain-price state. objOrderDetail is left as it
        /// is.
        /// </summary>
        private void ClearFormOderDetail()
        {
            lbThongbao2.Text = string.Empty;
            txtMaHD.Text = string.Empty;
            // Cleared before txtGia and txtSophut, so those boxes end empty whatever the change
            // handler writes.
            lueDichVu.EditValue = null;
            txtGia.Text = string.Empty;
            txtDaChietKhau.Text = string.Empty;
            sluPhong.Text = string.Empty;
            sluNhanVien.Text = string.Empty;
            txtTrangthai_d.Text = string.Empty;
            dateGiovao.Time = Config.GetTimeServerNow();
            // The exit time defaults to one hour after the server time, e.g. 14:00 gives 15:00.
            dateGiora.Time = Config.GetTimeServerNow().AddHours(1);
            txtSophut.Text = string.Empty;
            // If checkGia was not already checked, its handler disables the discount box. The
            // radio group then unchecks the others, whose handlers disable and empty the ticket
            // boxes.
            checkGia.Checked = true;
            txtVeThang.Text = string.Empty;
            cbbChietkhau.EditValue = null;
        }

        /// <summary>
        /// Loads the clicked invoice from the database, sets the invoice buttons by status, fills
        /// the form, and lists its lines with none selected.
        /// </summary>
        private void gridOrder_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // The key is read from the view that raised the event, which is gridView1.
            string MaHD = (sender as GridView).GetFocusedRowCellValue("MaHD").ToString();
            rowSelect = gridView1.FocusedRowHandle;
            // Read from the database rather than from the grid row, so status and totals are
            // current.
            objOrder = OrderDataAdapter.GetOrderInfo(MaHD);
            btnOrder_DisableAll();
            btnNewOrder.Enabled = true;
            // A status 0 draft can be confirmed, deleted or sent to the cashier. Status 3 or 4
            // allows only check-out. Any other status leaves only "New" enabled.
            if (objOrder.TrangThai == 0)
            {
                btnXoaOrder.Enabled = true;
                btnNhanPhong.Enabled = true;
                btnTraPhong.Enabled = false;
                btnChuyenTN.Enabled = true;
            }
            // A separate if, so statuses 1, 2 and 5 match neither block and keep the buttons
            // switched off above.
            if (objOrder.TrangThai == 3 || objOrder.TrangThai == 4)
            {
                btnNhanPhong.Enabled = false;
                btnXoaOrder.Enabled = false;
                btnTraPhong.Enabled = true;
                btnChuyenTN.Enabled = false;
            }
            FillFormOder();
            BingdingGridOrderDetail(MaCN, MaHD);
            // The previous line is dropped because it may belong to another invoice.
            objOrderDetail = null;
            ClearFormOderDetail();
            btnOrderDetail_DisableAll();
            //them moi khi hoa don khong bi khoa thanh toan
            if (objOrder.TrangThaiThanhToan == 0)
                btnDetailNew.Enabled = true;
        }

        /// <summary>
        /// Loads the clicked line by its numeric ID and enables its editing buttons.
        /// </summary>
        private void gridOrderDetail_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // The ID is parsed with int.Parse below, so the cell must hold a number.
            string _ID = (sender as GridView).GetFocusedRowCellValue("ID").ToString();
            if (!string.IsNullOrEmpty(_ID))
            {
                // The line is read from the database rather than from the grid row.
                objOrderDetail = OrderDetailAdapter.GetOrderDetailInfo(int.Parse(_ID));
                FillFormOderDetail();
                btnDetailNew.Enabled = true;
                btnDetailUpdate.Enabled = true;
                // The save button's caption changes from the designer's "Lưu" to "Cập nhật" once a
                // line exists.
                btnDetailUpdate.Text = "Cập nhật";
                btnDetailDelete.Enabled = true;
                btnAddMore.Enabled = true;
            }
            // This check comes after the buttons are enabled above, so invoices at status 3 or 4
            // keep their service lines read-only.
            if (objOrder.TrangThai == 3 || objOrder.TrangThai == 4)
            {
                btnDetailNew.Enabled = false;
                btnDetailUpdate.Enabled = false;
                btnDetailDelete.Enabled = false;
            }
        }
        /// <summary>
        /// Asks for confirmation, then creates and selects a draft invoice with one draft service
        /// line.
        /// </summary>
        private void btnNewOrder_Click(object sender, EventArgs e)
        {
            // The row-click handler is detached while a new draft is being set up, so clicking the
            // order grid cannot replace objOrder with another invoice before this draft is
            // confirmed. btnUpdateOrder_Click attaches it again, and so does answering No here.
            gridView1.RowClick -= new RowClickEventHandler(gridOrder_RowClick);
            if (EasyDialog.ShowYesNoDialog("Bạn muốn tạo mới hóa đơn?") == DialogResult.Yes)
            {
                // Clearing comes first, so the previous invoice's data is not shown next to the
                // new number.
                ClearFormOder();
                btnOrder_DisableAll();
                // The draft invoice is written to the database at once, before any customer is
                // chosen. Deleting it through btnXoaOrder is how an unwanted draft is removed.
                objOrder = OrderDataAdapter.InserDraftOrder();
                // The message shows the new record's ID, while txtSoHD shows its MaHD.
                lbThongbao.Text = "Nhập thông tin hóa đơn:" + objOrder.ID;
                this.txtSoHD.Text = objOrder.MaHD;
                // The draft appears in the list, but with the row-click handler detached, clicking
                // it does nothing yet.
                BingdingGridOrder(MaCN);
                btnNhanPhong.Enabled = true;
                btnXoaOrder.Enabled = true;
                // New stays off here. Deleting the invoice, handing it to the cashier, or a later
                // row click turns it back on.
                btnNewOrder.Enabled = false;
                btnChuyenTN.Enabled = true;
                ClearFormOderDetail();
                btnOrderDetail_DisableAll();
                // A first draft service line is opened straight away, so a new invoice always
                // starts with one line ready to fill in.
                btnDetailNew_Click(null, null);
                // A later line save will refocus row 0 of the order grid.
                rowSelect = 0;
            }
            else
                gridView1.RowClick += new RowClickEventHandler(gridOrder_RowClick);
        }
        /// <summary>
        /// Switches off all five invoice-level buttons. Callers then enable the few that apply.
        /// </summary>
        private void btnOrder_DisableAll()
        {
            btnNewOrder.Enabled = false;
            btnXoaOrder.Enabled = false;
            btnNhanPhong.Enabled = false;
            btnTraPhong.Enabled = false;
            btnChuyenTN.Enabled = false;
        }

        /// <summary>
        /// Switches off the three line buttons. btnAddMore is not included and keeps its state.
        /// </summary>
        private void btnOrderDetail_DisableAll()
        {
            btnDetailNew.Enabled = false;
            btnDetailUpdate.Enabled = false;
            btnDetailDelete.Enabled = false;
        }

        /// <summary>
        /// Confirms the draft by copying customer, note and entry time into objOrder, saving it
        /// with status 0 and reading it back.
        /// </summary>
        private void btnUpdateOrder_Click(object sender, EventArgs e)
        {
            // Re-attaches the row-click handler that btnNewOrder_Click detached. This runs on
            // every click, even when the customer check below fails, and removing it first keeps
            // it attached once.
            gridView1.RowClick -= new RowClickEventHandler(gridOrder_RowClick);
            gridView1.RowClick += new RowClickEventHandler(gridOrder_RowClick);
            // The customer must be picked in the lookup. The comparison with string.Empty is by
            // reference and matches the designer's initial empty value.
            if (string.IsNullOrEmpty(txtTenKhach.Text) || txtMaKH.EditValue == null || txtMaKH.EditValue == (object)string.Empty)
            {
                EasyDialog.ShowErrorDialog("Chưa nhập khách hàng!");
            }
            else
            {
                // CreateBy takes the user who confirms, replacing any earlier value.
                objOrder.CreateBy = User.CurrentUser.UserName;
                objOrder.TenKH = txtTenKhach.Text;
                objOrder.MaKH = txtMaKH.EditValue.ToString();

                objOrder.GhiChu = txtGhichu.Text;
                objOrder.ThoiGianVao = timeThoiGianVao.Time;
                // Status stays 0 after confirming. btnChuyenTN_Click is what moves it to 1.
                objOrder.TrangThai = 0;
                objOrder.LastUpdated = Config.GetTimeServerNow();

                bool _bResult = OrderDataAdapter.UpdateOrder(objOrder);
                if (_bResult)
                {
                    lbThongbao.Text = "Cập nhật thành công: " + objOrder.MaHD;
                    BingdingGridOrder(MaCN);
                    // Read again so TongTien is current for the check-out test below.
                    objOrder = OrderDataAdapter.GetOrderInfo(objOrder.MaHD);
                    // Confirm is switched off. A row click on a status 0 invoice switches it back
                    // on.
                    btnNhanPhong.Enabled = false;
                    // A fresh draft with no priced line has TongTien 0 and keeps check-out off.
                    if (objOrder.TongTien > 0)
                    {
                        btnTraPhong.Enabled = true;
                    }
                    BingdingDropPhong(MaCN);
                    BingdingDropNhanvien(MaCN);
                }
                else
                {
                    lbThongbao.Text = "Có lỗi trong quá trình cập nhật: " + objOrder.MaHD;
                }
            }
        }

        /// <summary>
        /// Soft-deletes the current invoice after confirmation, gives back any monthly-ticket use
        /// it recorded, and resets the form.
        /// </summary>
        private void btnXoaOrder_Click(object sender, EventArgs e)
        {
            //Kiem tra hoa don da tinh tien hay chua. Chua tinh tien thi cho phep xoa
            if (!string.IsNullOrEmpty(objOrder.MaHD))
            {
                // Invoices at status 3 or higher cannot be deleted, and the method returns without
                // any message. An invoice with no MaHD skips this check.
                if (objOrder.TrangThai >= 3) return;
            }
            if (EasyDialog.ShowYesNoDialog("Bạn có chắc muốn xóa hóa đơn này?") == DialogResult.Yes)
            {
                if (!string.IsNullOrEmpty(objOrder.MaHD))
                {
                    // Deletion is a soft delete: the IsDelete flag is set and saved through
                    // UpdateOrder.
                    objOrder.IsDelete = true;
                    // The same UpdateOrder call used for edits carries the delete flag.
                    bool _bResult = OrderDataAdapter.UpdateOrder(objOrder);
                    if (_bResult)
                    {
                        lbThongbao.Text = "Đã xóa thành công: " + objOrder.MaHD;
                        BingdingGridOrder(MaCN);
                        ClearFormOder();
                        ClearFormOderDetail();
                        // This gives back the monthly-ticket use that txtVeThang_KeyDown counted
                        // when the code was stored on this invoice.
                        if (!string.IsNullOrEmpty(objOrder.CodeVeThang))
                        {
                            // The ticket is looked up by MaCode, and its counter is saved on that
                            // object, apart from the invoice save above.
                            SaunaManagement.Object.VeThang veThang = EasyObject.FindObject<SaunaManagement.Object.VeThang>("MaCode", objOrder.CodeVeThang);
                            // For example, SoLanDung 7 becomes 6.
                            veThang.SoLanDung--;
                            veThang.Save();
                        }
                        // Both references are cleared only after CodeVeThang has been read above.
                        objOrder = null;
                        objOrderDetail = null;
                        // An empty invoice number is passed so the line grid shows no rows for the
                        // removed invoice.
                        BingdingGridOrderDetail(MaCN, "");
                        btnOrderDetail_DisableAll();
                        // With no invoice left, only "New" and the order rows stay usable.
                        btnOrder_DisableAll();
                        btnNewOrder.Enabled = true;
                        // The same remove-then-add pair as in btnUpdateOrder_Click restores row
                        // clicks after a draft made with New is deleted.
                        gridView1.RowClick -= new RowClickEventHandler(gridOrder_RowClick);
                        gridView1.RowClick += new RowClickEventHandler(gridOrder_RowClick);
                        BingdingDropPhong(MaCN);
                        BingdingDropNhanvien(MaCN);
                    }
                    else
                    {
                        lbThongbao.Text = "Có lỗi trong quá trình cập nhật: " + objOrder.MaHD;
                    }
                }
                else
                {
                    // Reached when objOrder has no MaHD.
                    lbThongbao.Text = "Bạn chưa chọn hóa đơn muốn xóa";
                }
            }
        }

        /// <summary>
        /// Soft-deletes the selected line, reads the invoice again so its totals change, and clears
        /// the line editors.
        /// </summary>
        private void btnDetailDelete_Click(object sender, EventArgs e)
        {
            if (objOrderDetail != null)
            {
                if (EasyDialog.ShowYesNoDialog("Bạn có chắc muốn xóa dịch vụ này?") == DialogResult.Yes)
                {
                    objOrderDetail.IsDelete = true;
                    bool result = OrderDetailAdapter.UpdateOrderDetail(objOrderDetail);
                    if (result)
                    {
                        lbThongbao2.Text = "Đã xóa dịch vụ thành công";
                        BingdingGridOrder(MaCN);
                        // The invoice is read from the database after the line save, and
                        // FillFormOder then shows its totals.
                        objOrder = OrderDataAdapter.GetOrderInfo(objOrder.MaHD);
                        FillFormOder();
                        ClearFormOderDetail();
                        objOrderDetail = null;
                        BingdingGridOrderDetail(MaCN, objOrder.MaHD);
                        BingdingGridOrder(MaCN);
                        BingdingDropPhong(MaCN);
                        BingdingDropNhanvien(MaCN);

                        btnOrderDetail_DisableAll();
                        // Only New is offered afterwards, since no line is selected.
                        btnDetailNew.Enabled = true;
                        // With TongTien at 0, e.g. after the last priced line is removed,
                        // check-out is switched off.
                        if (objOrder.TongTien > 0)
                        {
                            btnTraPhong.Enabled = true;
                        }
                        else
                        {
                            btnTraPhong.Enabled = false;
                        }
                    }
                    else
                    {
                        lbThongbao.Text = "Có lỗi trong quá trình cập nhật: " + objOrder.MaHD;
                    }
                }
            }
            else lbThongbao2.Text = "Chưa chọn dịch vụ cần xóa";
        }

        /// <summary>
        /// Inserts a draft line for the current invoice, unless the first row in the grid is still
        /// an unsaved draft.
        /// </summary>
        private void btnDetailNew_Click(object sender, EventArgs e)
        {
            // The editors are cleared before the checks, so they end empty even when no line is
            // added.
            ClearFormOderDetail();
            //Kiem tra hoa don chua chon dich vu
            if (gridView2.RowCount > 0)
            {
                // Only the first row is checked. A price of "0" there marks a draft line that has
                // not been saved with a service, and no further draft line is inserted until it
                // is.
                if (gridView2.GetRowCellValue(0, "gia").ToString() == "0")
                {
                    EasyDialog.ShowWarningDialog("Có dịch vụ chưa cập nhật!");
                    return;
                }
            }
            // objOrder is null after an invoice delete, and then only a message is shown.
            if (objOrder != null)
            {
                // The draft service line is inserted in the database immediately. The grid is
                // rebound so the new row shows before any field is filled.
                objOrderDetail = OrderDetailAdapter.InserDraftOrderDetail(objOrder.MaHD);
                BingdingGridOrderDetail(MaCN, objOrder.MaHD);
                txtMaHD.Text = objOrder.MaHD;
                lbThongbao2.Text = "Nhập thông tin dịch vụ";
                // New stays off until the draft line is saved. btnDetailUpdate_Click turns it back
                // on.
                btnDetailNew.Enabled = false;
                btnDetailUpdate.Enabled = true;
                btnDetailUpdate.Text = "Cập nhật";
                btnDetailDelete.Enabled = true;
            }
            else
            {
                lbThongbao2.Text = "Chưa chọn hóa đơn";
            }
        }

        /// <summary>
        /// Validates the editors, copies them into objOrderDetail, works out the discount flags,
        /// saves the line, and reloads the invoice and lookups.
        /// </summary>
        private void btnDetailUpdate_Click(object sender, EventArgs e)
        {
            // The checks run in the order service, staff, room, discount, and only the first
            // failing one is reported.
            if (lueDichVu.EditValue == null)
            {
                EasyDialog.ShowErrorDialog("Chưa nhập dịch vụ!");
            }
            else if (sluNhanVien.EditValue == null || sluNhanVien.EditValue == (object)string.Empty)
            {
                EasyDialog.ShowErrorDialog("Chưa nhập Nhân viên!");
            }
            else if (sluPhong.EditValue == null || sluPhong.EditValue == (object)string.Empty)
            {
                EasyDialog.ShowErrorDialog("Chưa nhập phòng!");
            }
            else if (checkChietkhau.Checked && string.IsNullOrEmpty(Convert.ToString(cbbChietkhau.EditValue)))
            {
                EasyDialog.ShowErrorDialog("Chưa nhập chiết khấu!");
            }
            else
            {
                // A blank price box keeps the line's earlier gia.
                if (!string.IsNullOrEmpty(txtGia.Text))
                    objOrderDetail.gia = int.Parse(txtGia.Text);
                // GiaNV and IsXuatAn come from hidden columns of the chosen service and are parsed
                // from their text.
                objOrderDetail.giaNV = int.Parse(lueDichVu.GetColumnValue("GiaNV").ToString());
                objOrderDetail.IsXuatAn = bool.Parse(lueDichVu.GetColumnValue("IsXuatAn").ToString());
                objOrderDetail.GioVao = dateGiovao.Time;
                if (!string.IsNullOrEmpty(txtSophut.Text))
                {
                    objOrderDetail.sophut = int.Parse(txtSophut.Text);
                    // The end time is derived from the start time plus the minutes, e.g. 14:00
                    // plus 90 minutes gives 15:30. When the minutes box is blank, GioRa keeps its
                    // previous value.
                    objOrderDetail.GioRa = dateGiovao.Time.AddMinutes(objOrderDetail.sophut);
                }
                //khuyen mai va chiet khau
                if (checkChietkhau.Checked)
                {
                    objOrderDetail.IsChietkhau = true;
                    // The chosen item's text is parsed, e.g. "15" gives 15. The validation above
                    // ensures it is not empty.
                    objOrderDetail.chietkhau = int.Parse(cbbChietkhau.EditValue.ToString());
                }
                else
                {
                    objOrderDetail.IsChietkhau = false;
                    // Without the discount option, the percentage is reset to 0 before the ticket
                    // blocks below run.
                    objOrderDetail.chietkhau = 0;
                }
                if (checkVeThang.Checked)
                {
                    objOrderDetail.IsVeThang = true;
                    // A monthly ticket sets the discount to 100 and overrides any percentage set
                    // just above. VIP is applied last and also sets 100, so the order of these
                    // three blocks decides the stored discount.
                    objOrderDetail.chietkhau = 100;
                    objOrderDetail.VeThang = txtVeThang.Text;
                }
                else
                {
                    objOrderDetail.IsVeThang = false;
                    objOrderDetail.VeThang = string.Empty;
                }
                if (checkVIP.Checked)
                {
                    objOrderDetail.IsVIP = true;
                    // The VIP code is stored in the same VeThang field used for monthly codes.
                    // IsVIP tells them apart.
                    objOrderDetail.VeThang = txtVeVip.Text;
                    objOrderDetail.chietkhau = 100;
                }
                else
                {
                    objOrderDetail.IsVIP = false;
                }
                // Every line saved here reaches at least status 2 on the next lines, and a higher
                // status is kept.
                objOrderDetail.LastUpdated = Config.GetTimeServerNow();
                //khong cho phep sua lại dịch vụ đã trả phòng
                if (objOrderDetail.trangthai < 2)
                    objOrderDetail.trangthai = 2;
                // LoaiDV of the chosen service is compared by its text.
                if (lueDichVu.GetColumnValue("MaDV") != null)
                {
                    objOrderDetail.MaDV = lueDichVu.GetColumnValue("MaDV").ToString();
                    //Kiem tra va update lai ma hoa don là khám bệnh
                    if (lueDichVu.GetColumnValue("LoaiDV").ToString() == "Khám bệnh")
                    {
                        // One service line of this type marks the whole invoice. The invoice is
                        // saved at once, separately from the line saved further down.
                        objOrder.IsKhamBenh = true;
                        OrderDataAdapter.UpdateOrder(objOrder);
                    }
                }
                // The room code is taken only when the popup grid has a focused row. Otherwise
                // MaPhong keeps its earlier value.
                if (((GridView)sluPhong.Properties.View).GetFocusedRowCellValue("MaPhong") != null)
                    objOrderDetail.MaPhong = sluPhong.EditValue.ToString();
                if (((GridView)sluNhanVien.Properties.View).GetFocusedRowCellValue("MaNV") != null)
                {
                    objOrderDetail.MaNV = sluNhanVien.EditValue.ToString();
                }
                // When a phone number is present, the staff code is written again together with
                // the staff phone.
                if (((GridView)sluNhanVien.Properties.View).GetFocusedRowCellValue("DienThoai") != null)
                {
                    objOrderDetail.MaNV = sluNhanVien.EditValue.ToString();
                    // The phone comes from the focused row of the staff popup, which is the row
                    // last chosen there.
                    objOrderDetail.SdtNV = ((GridView)sluNhanVien.Properties.View).GetFocusedRowCellValue("DienThoai").ToString();

                }

                // CreateBy is overwritten with the current user on every save.
                objOrderDetail.CreateBy = User.CurrentUser.UserName;
                bool _bResult = OrderDetailAdapter.UpdateOrderDetail(objOrderDetail);
                if (_bResult)
                {
                    lbThongbao2.Text = "Cập nhật thành công: " + objOrderDetail.MaHD;
                    // txtMaHD, filled when the line was opened, decides which invoice's lines are
                    // listed.
                    BingdingGridOrderDetail(MaCN, txtMaHD.Text);
                    BingdingGridOrder(MaCN);
                    // The invoice is read through the line's MaHD, so its totals include this
                    // line.
                    objOrder = OrderDataAdapter.GetOrderInfo(objOrderDetail.MaHD);
                    FillFormOder();
                    // The order grid was rebound above, so the focus is moved back to the row
                    // remembered on the last row click.
                    gridView1.FocusedRowHandle = rowSelect;
                    BingdingDropPhong(MaCN);
                    BingdingDropNhanvien(MaCN);
                    btnDetailNew.Enabled = true;
                    btnAddMore.Enabled = true;
                    if (objOrder.TongTien > 0)
                    {
                        btnTraPhong.Enabled = true;
                    }
                    else
                    {
                        btnTraPhong.Enabled = false;
                    }
                }
                else
                {
                    // The error shows the line ID rather than the invoice number.
                    lbThongbao2.Text = "Có lỗi trong quá trình cập nhật: " + objOrderDetail.ID.ToString();
                }
            }
        }


        /// <summary>
        /// Also runs when code sets EditValue, as FillFormOderDetail and txtVeThang_KeyDown do.
        /// </summary>
        private void lueDichVu_Properties_EditValueChanged(object sender, EventArgs e)
        {
            // Picking a service fills in its base price and duration. Both can still be edited
            // before saving.
            if (lueDichVu.GetColumnValue("GiaCoBan") != null)
                txtGia.Text = lueDichVu.GetColumnValue("GiaCoBan").ToString();
            if (lueDichVu.GetColumnValue("ThoiGian") != null)
                txtSophut.Text = lueDichVu.GetColumnValue("ThoiGian").ToString();
        }

        /// <summary>
        /// Marks the invoice as paid through ThanhToanOrder and records the payment time.
        /// </summary>
        private void btnThanhToanOrder_Click(object sender, EventArgs e)
        {
            // Payment is accepted once only, while TrangThaiThanhToan is 0 and the total is above
            // zero. The service lines are stamped with the current user whatever the payment
            // result.
            if (objOrder.TrangThaiThanhToan == 0 && objOrder.TongTien > 0)
            {
                objOrder.LastUpdated = Config.GetTimeServerNow();
                objOrder.TrangThaiThanhToan = 1;
                // Both the payment time and LastUpdated come from the server clock.
                objOrder.NgayThanhToan = Config.GetTimeServerNow();
                bool _bResult = OrderDataAdapter.ThanhToanOrder(objOrder);
                OrderDetailAdapter.UpdateOrderDetailByUser(objOrder.MaHD, User.CurrentUser.UserName);
                if (_bResult)
                {
                    lbThongbao.Text = "Thanh toán thành công: " + objOrder.MaHD;
                    BingdingGridOrder(MaCN);
                    BingdingGridOrderDetail(MaCN, objOrder.MaHD);
                    // Read again after a successful save, so the in-memory copy matches the stored
                    // record.
                    objOrder = OrderDataAdapter.GetOrderInfo(objOrder.MaHD);
                    // Line editing is switched off once the invoice is paid.
                    btnOrderDetail_DisableAll();
                }
                else
                {
                    lbThongbao.Text = "Có lỗi trong quá trình cập nhật: " + objOrder.MaHD;
                }
            }
            else
            {
                lbThongbao.Text = "Yêu cầu thanh toán không hợp lệ: " + objOrder.MaHD;
            }
        }

        /// <summary>
        /// Moves a status 2 invoice to status 3 and records its exit time.
        /// </summary>
        private void btnNgungsd_Click(object sender, EventArgs e)
        {
            // Stopping the timer is allowed only from status 2. It moves the invoice to status 3
            // and records the exit time.
            if (objOrder.TrangThai == 2)
            {
                objOrder.LastUpdated = Config.GetTimeServerNow();
                objOrder.ThoiGianRa = Config.GetTimeServerNow();
                objOrder.TrangThai = 3;
                bool _bResult = OrderDataAdapter.UpdateOrder(objOrder);
                if (_bResult)
                {
                    lbThongbao.Text = "Đã dừng tính giờ: " + objOrder.MaHD;
                    BingdingGridOrder(MaCN);
                    BingdingGridOrderDetail(MaCN, objOrder.MaHD);
                    // Line editing is switched off once the timer stops.
                    btnOrderDetail_DisableAll();
                }
                else
                {
                    lbThongbao.Text = "Có lỗi trong quá trình cập nhật: " + objOrder.MaHD;
                }
            }
            else
            {
                lbThongbao.Text = "Trạng thái không hợp lệ: " + objOrder.MaHD;
            }
        }
        private void gridView2_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            GridView view = sender as GridView;
            // The new row is numbered with the current row count.
            view.SetRowCellValue(e.RowHandle, view.Columns["colSTT"], view.RowCount);
        }

        /// <summary>
        /// Checks the guest out after confirmation by setting status 5, stamping ThoiGianRa and
        /// saving through TraPhongOrder.
        /// </summary>
        private void btnTraPhong_Click(object sender, EventArgs e)
        {

            // Staff confirm first. The status is checked only after they agree.
            if (EasyDialog.ShowYesNoDialog("Xác nhận trả phòng " + objOrder.listPhong + " HĐ: " + objOrder.MaHD + " của khách: " + objOrder.TenKH) == DialogResult.Yes)
            {
                //bien trang thai 5 la hoan thanh
                if (objOrder.TrangThai >= 3)
                {
                    objOrder.LastUpdated = Config.GetTimeServerNow();
                    //trang thai nay de danh cho viec ghi log tra phong 
                    objOrder.TrangThai = 5;
                    // The exit time is overwritten with the check-out time, replacing any value
                    // set when the timer was stopped.
                    objOrder.ThoiGianRa = Config.GetTimeServerNow();
                    bool _bResult = OrderDataAdapter.TraPhongOrder(objOrder);
                    if (_bResult)
                    {
                        lbThongbao.Text = "Trả phòng thành công: " + objOrder.MaHD;
                        BingdingGridOrder(MaCN);
                        ClearFormOder();
                        ClearFormOderDetail();
                        btnOrderDetail_DisableAll();
                        // objOrder still refers to the checked-out invoice, but its boxes are
                        // cleared.
                        btnTraPhong.Enabled = false;
                        BingdingDropPhong(MaCN);
                        BingdingDropNhanvien(MaCN);
                        // The line grid is emptied by removing its data source rather than by
                        // reloading.
                        gridOderDetail.DataSource = null;


                    }
                    else
                    {
                        lbThongbao.Text = "Có lỗi trong quá trình cập nhật: " + objOrder.MaHD;
                    }
                }
                else
                {
                    // Statuses below 3 end here, e.g. a status 1 invoice waiting at the cashier.
                    lbThongbao.Text = "Chưa thanh toán : " + objOrder.MaHD;
                }
            }
        }

        /// <summary>
        /// The percentage box is enabled only while the discount option is checked.
        /// </summary>
        private void checkChietkhau_CheckedChanged(object sender, EventArgs e)
        {
            if (checkChietkhau.Checked)
                cbbChietkhau.Enabled = true;
            else cbbChietkhau.Enabled = false;
        }

        /// <summary>
        /// Checking focuses the code box for typing. Unchecking empties it, and the ticket's use
        /// count is not touched here.
        /// </summary>
        private void checkVeThang_CheckedChanged(object sender, EventArgs e)
        {
            if (checkVeThang.Checked)
            {
                txtVeThang.Enabled = true;
                txtVeThang.Focus();
            }
            else
            {
                txtVeThang.Enabled = false;
                txtVeThang.Text = string.Empty;
            }
        }

        /// <summary>
        /// Same behaviour as the monthly-ticket option, for the VIP code box.
        /// </summary>
        private void checkVIP_CheckedChanged(object sender, EventArgs e)
        {
            if (checkVIP.Checked)
            {
                txtVeVip.Enabled = true;
                txtVeVip.Focus();
            }
            else
            {
                txtVeVip.Enabled = false;
                txtVeVip.Text = string.Empty;
            }
        }

        /// <summary>
        /// Choosing the plain price disables the discount box and clears the discounted price. The
        /// box's last value is left in place.
        /// </summary>
        private void checkGia_CheckedChanged(object sender, EventArgs e)
        {
            cbbChietkhau.Enabled = false;
            txtDaChietKhau.Text = "";
        }

        private void txtMaKH_EditValueChanged(object sender, EventArgs e)
        {
            // The read-only name box follows the lookup, filled with the HoTen shown for the
            // chosen MaKH.
            if (txtMaKH.EditValue != null)
                txtTenKhach.Text = txtMaKH.Properties.GetDisplayValueByKeyValue(txtMaKH.EditValue).ToString();

        }

        /// <summary>
        /// Opens FrmAddCustomer modally and selects the customer it reports in maKH_new.
        /// </summary>
        private void btnAddCus_Click(object sender, EventArgs e)
        {
            FrmAddCustomer frm = new FrmAddCustomer();
            frm.ShowDialog();
            // The customer collection is reloaded so the customer just added can be found in the
            // lookup before being selected.
            xpcKhach.Reload();
            // Setting EditValue raises txtMaKH_EditValueChanged, which fills the name box.
            txtMaKH.EditValue = frm.maKH_new;
            frm.Dispose();
        }

        private void cbbChietkhau_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This uses the same formula as the form fill, e.g. 200000 at 10 gives 180000. It runs
            // only when a price has been entered and a percentage is chosen. The combo offers only
            // 5 to 30.
            if (!string.IsNullOrEmpty(txtGia.Text) && cbbChietkhau.EditValue != null)
                txtDaChietKhau.Text = (((int.Parse(txtGia.Text)) * (100 - int.Parse(cbbChietkhau.EditValue.ToString()))) / 100).ToString();
        }

        /// <summary>
        /// Hands the invoice to the cashier by setting status 1 after confirmation.
        /// </summary>
        private void btnChuyenTN_Click(object sender, EventArgs e)
        {
            if (EasyDialog.ShowYesNoDialog("Xác nhận chuyển sang thu ngân hóa đơn " + objOrder.MaHD + " - " + objOrder.TenKH) == DialogResult.Yes)
            {
                // Status 1 matches "Chờ thanh toán" in the search filter. After handing over, the
                // form is cleared so a new invoice can be started.
                objOrder.TrangThai = 1;
                // The button is switched off before the save, so after a failed save it stays off
                // until another row click.
                btnChuyenTN.Enabled = false;
                if (!OrderDataAdapter.UpdateOrder(objOrder))
                {
                    lbThongbao.Text = "Có lỗi trong quá trình cập nhật: " + objOrder.MaHD;
                    return;
                }
                BingdingGridOrder(MaCN);
                // The form is cleared, but objOrder still refers to the handed-over invoice.
                ClearFormOder();
                ClearFormOderDetail();
                gridOderDetail.DataSource = null;
                btnNewOrder.Enabled = true;
            }
        }

        /// <summary>
        /// On Enter, looks up the monthly ticket code, shows the remaining uses, and on
        /// confirmation records one use and selects the ticket's service.
        /// </summary>
        private void txtVeThang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The query runs on XPO's default session, apart from the data adapters.
                XPQuery<VeThang> ticketsMonth = new DevExpress.Xpo.XPQuery<SaunaManagement.Object.VeThang>(DevExpress.Xpo.Session.DefaultSession);
                // Only codes that are not deleted and not stopped are matched.
                IQueryable<VeThang> lstThangCode = from v in ticketsMonth
                                             where v.MaCode == txtVeThang.Text && v.IsDelete == false && v.IsStop == false
                                                   select v;
                int lanDung = 0;
                int lanKM = 0;
                // Count() runs the query once, and the foreach below runs it again.
                if (lstThangCode.Count() > 0)
                {
                    foreach (VeThang ve in lstThangCode)
                    {
                        lanKM = ve.LanKhuyenMai;
                        // The paid uses left are SoLuong - SoLanDung, e.g. 10 - 7 = 3. With
                        // LanKhuyenMai at 1, the dialog shows 4. If several records match the
                        // code, the values of the last one are used.
                        lanDung = ve.SoLuong - ve.SoLanDung;
                        // Selecting the ticket's service raises the price fill-in handler, which
                        // loads that service's price and minutes.
                        lueDichVu.EditValue = ve.DichVuID.MaDV;
                       

                    }

                    // For example, SoLuong 10, SoLanDung 10 and LanKhuyenMai 0 give 0, which leads
                    // to the warning below.
                    if (lanDung + lanKM > 0)
                    {
                        if (EasyDialog.ShowYesNoDialog("Mã này còn " + (lanDung + lanKM) + " lần. Bấm 'Đồng ý' để dùng vé này!") == DialogResult.Yes)
                        {
                            if (lanDung > 0)
                            {
                                // The code is stored on the invoice only while paid uses remain.
                                // When only promotional uses are left, nothing is recorded, so
                                // deleting the invoice later does not give that use back.
                                objOrder.CodeVeThang = txtVeThang.Text;
                                OrderDataAdapter.UpdateOrder(objOrder);
                            }
                            txtVeThang.Enabled = false;
                            // This puts 100 into the discount box, a value outside the listed 5 to
                            // 30 choices.
                            cbbChietkhau.EditValue = 100;
                            // The counter is changed on the object FindObject returns for this
                            // MaCode and saved at once.
                            SaunaManagement.Object.VeThang veThang = EasyObject.FindObject<SaunaManagement.Object.VeThang>("MaCode", txtVeThang.Text);
                            // The use is counted as soon as staff confirm here, before the service
                            // line itself is saved.
                            veThang.SoLanDung += 1;
                            veThang.Save();
                        }
                    }
                    else
                    {
                        EasyDialog.ShowWarningDialog("Mã này đã hết số lần sử dụng!");
                    }

                }
                else EasyDialog.ShowWarningDialog("Mã code không đúng!");
            }
        }

        /// <summary>
        /// On Enter, checks the VIP code, and for each confirmed match sets a full discount and
        /// counts one use.
        /// </summary>
        private void txtVeVip_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                XPQuery<VeVip> ticketsVip = new DevExpress.Xpo.XPQuery<SaunaManagement.Object.VeVip>(DevExpress.Xpo.Session.DefaultSession);
                IQueryable<VeVip> lstCode = from v in ticketsVip
                                                   where v.MaCode == txtVeVip.Text && v.IsDelete == false && v.IsStop == false
                                                   select v;
                // Only codes that are not deleted and not stopped are found.
                if (lstCode.Count() > 0)
                {
                    foreach (VeVip ve in lstCode)
                    {
                        // The dialog shows how many times the code was already used. No use limit
                        // is checked for VIP codes.
                        if (EasyDialog.ShowYesNoDialog("Mã code có thể sử dụng. Đã " + ve.SoLanDung + " lần sử dụng! Bấm 'Đồng ý' để sử dụng") == DialogResult.Yes)
                        {
                            txtVeVip.Enabled = false;
                            cbbChietkhau.EditValue = 100;
                            VeVip veVip = EasyObject.FindObject<VeVip>("MaCode", txtVeVip.Text);
                            // The count goes up at confirmation time. Each matching record raises
                            // its own dialog.
                            veVip.SoLanDung += 1;
                            veVip.Save();
                        }
                    }
                }
                else EasyDialog.ShowWarningDialog("Mã code không đúng!");
            }
        }

        /// <summary>
        /// Reloads the order list and the room and staff lookups while a wait form is shown.
        /// </summary>
        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            // EasyWaitForm stays up while the three reloads run and is closed afterwards.
            SplashScreenManager.ShowForm(typeof(EasyWaitForm));
            BingdingGridOrder(MaCN);
            BingdingDropPhong(MaCN);
            BingdingDropNhanvien(MaCN);
            SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Builds a comma-separated list of status codes from the checked items and loads the
        /// matching invoices for the date range.
        /// </summary>
        private void btnTimkiem_Click(object sender, EventArgs e)
        {
            string sTrangThai = "";
            // Items are matched by their text, so the designer captions must equal these strings.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem chkTrangThai in ccbTrangthai.Properties.Items)
            {
                // This item assigns the string rather than appending to it. It must stay first in
                // the list, or any statuses picked before it would be lost.
                if (chkTrangThai.Value.ToString() == "Mới tạo nháp" && chkTrangThai.CheckState == CheckState.Checked) sTrangThai = "0,";
                // The codes are fixed: 0 new draft, 1 waiting for payment, 2 in use, 3 paid, 4
                // slip printed, 5 checked out.
                if (chkTrangThai.Value.ToString() == "Chờ thanh toán" && chkTrangThai.CheckState == CheckState.Checked) sTrangThai += "1,";
                if (chkTrangThai.Value.ToString() == "Đang sử dụng" && chkTrangThai.CheckState == CheckState.Checked) sTrangThai += "2,";
                if (chkTrangThai.Value.ToString() == "Đã thanh toán" && chkTrangThai.CheckState == CheckState.Checked)
                {
                    sTrangThai += "3,";
                }
                if (chkTrangThai.Value.ToString() == "Đã In phiếu" && chkTrangThai.CheckState == CheckState.Checked)
                {
                    sTrangThai += "4,";
                }
                if (chkTrangThai.Value.ToString() == "Đã trả phòng" && chkTrangThai.CheckState == CheckState.Checked)
                {
                    sTrangThai += "5,";
                }
            }
            // The trailing comma is removed, e.g. "0,3,4," becomes "0,3,4". If no status is
            // checked, an empty string is passed to the search.
            if (!string.IsNullOrEmpty(sTrangThai)) sTrangThai = sTrangThai.Substring(0, sTrangThai.Length - 1);
            // With the designer's default checks the filter is "0,3,4", over the last two days set
            // in the constructor.
            List<OrderInfo> listOrder = OrderDataAdapter.GetTimkiemOrder(MaCN, sTrangThai, dTungay.DateTime, dDenngay.DateTime, 0, 0);
            gridOrder.DataSource = listOrder;
        }

        /// <summary>
        /// Opens FrmAddMore for the current line and service name, then reloads the lines, the
        /// invoice and the lookups.
        /// </summary>
        private void btnAddMore_Click(object sender, EventArgs e)
        {
            // Returns without a message when no service is chosen in the lookup.
            if (lueDichVu.GetColumnValue("MaDV") == null) return;
            FrmAddMore frm = new FrmAddMore(objOrderDetail,lueDichVu.GetColumnValue("TenDV").ToString ());
            frm.ShowDialog();
            frm.Dispose();
            // The reloads run after the dialog closes, whatever was done in it.
            BingdingGridOrderDetail(MaCN, txtMaHD.Text);
            BingdingGridOrder(MaCN);
            // The invoice is read through objOrderDetail's MaHD, so the totals include lines added
            // in the dialog.
            objOrder = OrderDataAdapter.GetOrderInfo(objOrderDetail.MaHD);
            FillFormOder();
            BingdingDropPhong(MaCN);
            BingdingDropNhanvien(MaCN);
        }

        /// <summary>
        /// Disposes the designer container, which includes xpcKhach, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, binds txtMaKH to xpcKhach, fills the status and
        /// discount lists, sets the row colouring rules for the staff and room popups, and wires
        /// the handlers above, including btnNhanPhong to btnUpdateOrder_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLeTan));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression4 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnNewOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddCus = new DevExpress.XtraEditors.SimpleButton();
            this.txtTenKhach = new DevExpress.XtraEditors.TextEdit();
            this.lbSoHD = new DevExpress.XtraEditors.LabelControl();
            this.txtSoHD = new DevExpress.XtraEditors.TextEdit();
            this.lbKhachHang = new DevExpress.XtraEditors.LabelControl();
            this.txtMaKH = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.xpcKhach = new DevExpress.Xpo.XPCollection(this.components);
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMaKH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHoTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNgaySinh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDienThoai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lbGhichu = new DevExpress.XtraEditors.LabelControl();
            this.txtGhichu = new DevExpress.XtraEditors.TextEdit();
            this.btnNhanPhong = new DevExpress.XtraEditors.SimpleButton();
            this.lbTime = new DevExpress.XtraEditors.LabelControl();
            this.timeThoiGianVao = new DevExpress.XtraEditors.TimeEdit();
            this.lbThongbao = new DevExpress.XtraEditors.LabelControl();
            this.btnTimkiem = new DevExpress.XtraEditors.SimpleButton();
            this.ccbTrangthai = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.dDenngay = new DevExpress.XtraEditors.DateEdit();
            this.dTungay = new DevExpress.XtraEditors.DateEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.btnLamMoi = new DevExpress.XtraEditors.SimpleButton();
            this.gridOrder = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMaHD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTenKH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGhiChu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.listPhong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTrangThai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl5 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.btnChuyenTN = new DevExpress.XtraEditors.SimpleButton();
            this.btnTraPhong = new DevExpress.XtraEditors.SimpleButton();
            this.btnXoaOrder = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtMaHD = new DevExpress.XtraEditors.TextEdit();
            this.txtTrangthai_d = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.btnAddMore = new DevExpress.XtraEditors.SimpleButton();
            this.txtVeVip = new DevExpress.XtraEditors.TextEdit();
            this.txtVeThang = new DevExpress.XtraEditors.TextEdit();
            this.txtDaChietKhau = new DevExpress.XtraEditors.TextEdit();
            this.cbbChietkhau = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkGia = new System.Windows.Forms.RadioButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checkVIP = new System.Windows.Forms.RadioButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.checkVeThang = new System.Windows.Forms.RadioButton();
            this.checkChietkhau = new System.Windows.Forms.RadioButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSophut = new DevExpress.XtraEditors.TextEdit();
            this.lbSophut = new DevExpress.XtraEditors.LabelControl();
            this.txtGia = new DevExpress.XtraEditors.TextEdit();
            this.dateGiora = new DevExpress.XtraEditors.TimeEdit();
            this.dateGiovao = new DevExpress.XtraEditors.TimeEdit();
            this.btnDetailNew = new DevExpress.XtraEditors.SimpleButton();
            this.sluNhanVien = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DienThoai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDetailUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.lueDichVu = new DevExpress.XtraEditors.LookUpEdit();
            this.btnDetailDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sluPhong = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lbSLDichvu = new DevExpress.XtraEditors.LabelControl();
            this.lbTrangThai = new DevExpress.XtraEditors.LabelControl();
            this.txtslVIP = new DevExpress.XtraEditors.TextEdit();
            this.lbTongtien = new DevExpress.XtraEditors.LabelControl();
            this.txtTrangThai = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtSoluong = new DevExpress.XtraEditors.TextEdit();
            this.txtPhaithu = new DevExpress.XtraEditors.TextEdit();
            this.txtslVeThang = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtTongTien = new DevExpress.XtraEditors.TextEdit();
            this.txtTongTienduocgiam = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbThongbao2 = new DevExpress.XtraEditors.LabelControl();
            this.gridOderDetail = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSTT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dichvu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LoaiDV = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).BeginInit();
            this.splitContainerControl2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).BeginInit();
            this.splitContainerControl2.Panel2.SuspendLayout();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel1)).BeginInit();
            this.splitContainerControl3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel2)).BeginInit();
            this.splitContainerControl3.Panel2.SuspendLayout();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenKhach.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaKH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcKhach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhichu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeThoiGianVao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbTrangthai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDenngay.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDenngay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTungay.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTungay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5.Panel1)).BeginInit();
            this.splitContainerControl5.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5.Panel2)).BeginInit();
            this.splitContainerControl5.Panel2.SuspendLayout();
            this.splitContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaHD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrangthai_d.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeVip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeThang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDaChietKhau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbChietkhau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSophut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateGiora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateGiovao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluNhanVien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDichVu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluPhong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtslVIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrangThai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoluong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhaithu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtslVeThang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTien.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTienduocgiam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOderDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "Trạng thái";
            this.gridColumn19.FieldName = "TrangThaiNV";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 2;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Số giường";
            this.gridColumn9.FieldName = "TongGiuong";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1218, 660);
            this.splitContainerControl1.SplitterPosition = 609;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.AutoScroll = true;
            this.splitContainerControl2.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl2.Panel2.Controls.Add(this.splitContainerControl5);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1218, 609);
            this.splitContainerControl2.SplitterPosition = 449;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            this.splitContainerControl3.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl3.Panel1.Controls.Add(this.lbThongbao);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            this.splitContainerControl3.Panel2.AutoScroll = true;
            this.splitContainerControl3.Panel2.Controls.Add(this.btnTimkiem);
            this.splitContainerControl3.Panel2.Controls.Add(this.ccbTrangthai);
            this.splitContainerControl3.Panel2.Controls.Add(this.dDenngay);
            this.splitContainerControl3.Panel2.Controls.Add(this.dTungay);
            this.splitContainerControl3.Panel2.Controls.Add(this.labelControl11);
            this.splitContainerControl3.Panel2.Controls.Add(this.labelControl9);
            this.splitContainerControl3.Panel2.Controls.Add(this.btnLamMoi);
            this.splitContainerControl3.Panel2.Controls.Add(this.gridOrder);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(449, 609);
            this.splitContainerControl3.SplitterPosition = 149;
            this.splitContainerControl3.TabIndex = 0;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // groupControl1
            // 
            this.groupControl1.CaptionLocation = DevExpress.Utils.Locations.Right;
            this.groupControl1.Controls.Add(this.btnNewOrder);
            this.groupControl1.Controls.Add(this.btnAddCus);
            this.groupControl1.Controls.Add(this.txtTenKhach);
            this.groupControl1.Controls.Add(this.lbSoHD);
            this.groupControl1.Controls.Add(this.txtSoHD);
            this.groupControl1.Controls.Add(this.lbKhachHang);
            this.groupControl1.Controls.Add(this.txtMaKH);
            this.groupControl1.Controls.Add(this.lbGhichu);
            this.groupControl1.Controls.Add(this.txtGhichu);
            this.groupControl1.Controls.Add(this.btnNhanPhong);
            this.groupControl1.Controls.Add(this.lbTime);
            this.groupControl1.Controls.Add(this.timeThoiGianVao);
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl1.Location = new System.Drawing.Point(8, 15);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(434, 131);
            this.groupControl1.TabIndex = 62;
            this.groupControl1.Text = "Tạo hóa đơn mới";
            // 
            // btnNewOrder
            // 
            this.btnNewOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnNewOrder.Appearance.Options.UseFont = true;
            this.btnNewOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNewOrder.ImageOptions.Image")));
            this.btnNewOrder.Location = new System.Drawing.Point(310, 46);
            this.btnNewOrder.Name = "btnNewOrder";
            this.btnNewOrder.Size = new System.Drawing.Size(100, 30);
            this.btnNewOrder.TabIndex = 8;
            this.btnNewOrder.Text = "Thêm mới";
            this.btnNewOrder.Click += new System.EventHandler(this.btnNewOrder_Click);
            // 
            // btnAddCus
            // 
            this.btnAddCus.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCus.ImageOptions.Image")));
            this.btnAddCus.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAddCus.Location = new System.Drawing.Point(253, 50);
            this.btnAddCus.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddCus.Name = "btnAddCus";
            this.btnAddCus.Size = new System.Drawing.Size(42, 21);
            this.btnAddCus.TabIndex = 60;
            this.btnAddCus.ToolTip = "Thêm nhanh khách hàng";
            this.btnAddCus.Click += new System.EventHandler(this.btnAddCus_Click);
            // 
            // txtTenKhach
            // 
            this.txtTenKhach.Location = new System.Drawing.Point(203, 24);
            this.txtTenKhach.Name = "txtTenKhach";
            this.txtTenKhach.Properties.ReadOnly = true;
            this.txtTenKhach.Size = new System.Drawing.Size(92, 20);
            this.txtTenKhach.TabIndex = 61;
            // 
            // lbSoHD
            // 
            this.lbSoHD.Location = new System.Drawing.Point(18, 26);
            this.lbSoHD.Name = "lbSoHD";
            this.lbSoHD.Size = new System.Drawing.Size(54, 13);
            this.lbSoHD.TabIndex = 0;
            this.lbSoHD.Text = "Số hóa đơn";
            // 
            // txtSoHD
            // 
            this.txtSoHD.Location = new System.Drawing.Point(135, 24);
            this.txtSoHD.Name = "txtSoHD";
            this.txtSoHD.Properties.ReadOnly = true;
            this.txtSoHD.Size = new System.Drawing.Size(62, 20);
            this.txtSoHD.TabIndex = 1;
            // 
            // lbKhachHang
            // 
            this.lbKhachHang.Location = new System.Drawing.Point(18, 53);
            this.lbKhachHang.Name = "lbKhachHang";
            this.lbKhachHang.Size = new System.Drawing.Size(56, 13);
            this.lbKhachHang.TabIndex = 2;
            this.lbKhachHang.Text = "Khách hàng";
            // 
            // txtMaKH
            // 
            this.txtMaKH.EditValue = "";
            this.txtMaKH.Location = new System.Drawing.Point(135, 51);
            this.txtMaKH.Name = "txtMaKH";
            this.txtMaKH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtMaKH.Properties.DataSource = this.xpcKhach;
            this.txtMaKH.Properties.DisplayMember = "HoTen";
            this.txtMaKH.Properties.NullText = "";
            this.txtMaKH.Properties.PopupView = this.gridView4;
            this.txtMaKH.Properties.ValueMember = "MaKH";
            this.txtMaKH.Size = new System.Drawing.Size(115, 20);
            this.txtMaKH.TabIndex = 3;
            this.txtMaKH.EditValueChanged += new System.EventHandler(this.txtMaKH_EditValueChanged);
            // 
            // xpcKhach
            // 
            this.xpcKhach.ObjectType = typeof(SaunaManagement.Object.Customer);
            // 
            // gridView4
            // 
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMaKH,
            this.colHoTen,
            this.colNgaySinh,
            this.colDienThoai});
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // colMaKH
            // 
            this.colMaKH.FieldName = "MaKH";
            this.colMaKH.Name = "colMaKH";
            this.colMaKH.Visible = true;
            this.colMaKH.VisibleIndex = 0;
            // 
            // colHoTen
            // 
            this.colHoTen.FieldName = "HoTen";
            this.colHoTen.Name = "colHoTen";
            this.colHoTen.Visible = true;
            this.colHoTen.VisibleIndex = 1;
            // 
            // colNgaySinh
            // 
            this.colNgaySinh.FieldName = "NgaySinh";
            this.colNgaySinh.Name = "colNgaySinh";
            this.colNgaySinh.Visible = true;
            this.colNgaySinh.VisibleIndex = 2;
            // 
            // colDienThoai
            // 
            this.colDienThoai.FieldName = "DienThoai";
            this.colDienThoai.Name = "colDienThoai";
            this.colDienThoai.Visible = true;
            this.colDienThoai.VisibleIndex = 3;
            // 
            // lbGhichu
            // 
            this.lbGhichu.Location = new System.Drawing.Point(18, 75);
            this.lbGhichu.Name = "lbGhichu";
            this.lbGhichu.Size = new System.Drawing.Size(35, 13);
            this.lbGhichu.TabIndex = 4;
            this.lbGhichu.Text = "Ghi chú";
            // 
            // txtGhichu
            // 
            this.txtGhichu.Location = new System.Drawing.Point(135, 73);
            this.txtGhichu.Name = "txtGhichu";
            this.txtGhichu.Size = new System.Drawing.Size(160, 20);
            this.txtGhichu.TabIndex = 5;
            // 
            // btnNhanPhong
            // 
            this.btnNhanPhong.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnNhanPhong.Appearance.Options.UseFont = true;
            this.btnNhanPhong.Enabled = false;
            this.btnNhanPhong.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNhanPhong.ImageOptions.Image")));
            this.btnNhanPhong.Location = new System.Drawing.Point(310, 87);
            this.btnNhanPhong.Name = "btnNhanPhong";
            this.btnNhanPhong.Size = new System.Drawing.Size(100, 30);
            this.btnNhanPhong.TabIndex = 9;
            this.btnNhanPhong.Text = "Xác nhận";
            this.btnNhanPhong.Click += new System.EventHandler(this.btnUpdateOrder_Click);
            // 
            // lbTime
            // 
            this.lbTime.Location = new System.Drawing.Point(18, 99);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(61, 13);
            this.lbTime.TabIndex = 14;
            this.lbTime.Text = "Ngày giờ tạo";
            // 
            // timeThoiGianVao
            // 
            this.timeThoiGianVao.EditValue = new System.DateTime(2019, 7, 4, 0, 0, 0, 0);
            this.timeThoiGianVao.Location = new System.Drawing.Point(135, 97);
            this.timeThoiGianVao.Name = "timeThoiGianVao";
            this.timeThoiGianVao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeThoiGianVao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.timeThoiGianVao.Size = new System.Drawing.Size(115, 20);
            this.timeThoiGianVao.TabIndex = 47;
            // 
            // lbThongbao
            // 
            this.lbThongbao.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbThongbao.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbThongbao.Appearance.Options.UseFont = true;
            this.lbThongbao.Appearance.Options.UseForeColor = true;
            this.lbThongbao.Appearance.Options.UseTextOptions = true;
            this.lbThongbao.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbThongbao.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbThongbao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbThongbao.Location = new System.Drawing.Point(53, 0);
            this.lbThongbao.Name = "lbThongbao";
            this.lbThongbao.Size = new System.Drawing.Size(290, 13);
            this.lbThongbao.TabIndex = 49;
            this.lbThongbao.Text = "lbThongbao";
            // 
            // btnTimkiem
            // 
            this.btnTimkiem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTimkiem.ImageOptions.Image")));
            this.btnTimkiem.Location = new System.Drawing.Point(385, 2);
            this.btnTimkiem.Name = "btnTimkiem";
            this.btnTimkiem.Size = new System.Drawing.Size(57, 23);
            this.btnTimkiem.TabIndex = 16;
            this.btnTimkiem.Text = "Tìm";
            this.btnTimkiem.Click += new System.EventHandler(this.btnTimkiem_Click);
            // 
            // ccbTrangthai
            // 
            this.ccbTrangthai.EditValue = "Mới tạo nháp, Đã thanh toán, Đã In phiếu";
            this.ccbTrangthai.Location = new System.Drawing.Point(261, 4);
            this.ccbTrangthai.Name = "ccbTrangthai";
            this.ccbTrangthai.Properties.AllowMultiSelect = true;
            this.ccbTrangthai.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ccbTrangthai.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Mới tạo nháp", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Chờ thanh toán", System.Windows.Forms.CheckState.Unchecked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Đang sử dụng", System.Windows.Forms.CheckState.Unchecked, false),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Đã thanh toán", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Đã In phiếu", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Đã trả phòng", System.Windows.Forms.CheckState.Unchecked, false)});
            this.ccbTrangthai.Size = new System.Drawing.Size(118, 20);
            this.ccbTrangthai.TabIndex = 15;
            // 
            // dDenngay
            // 
            this.dDenngay.EditValue = null;
            this.dDenngay.Location = new System.Drawing.Point(180, 4);
            this.dDenngay.Name = "dDenngay";
            this.dDenngay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dDenngay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dDenngay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dDenngay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dDenngay.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dDenngay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dDenngay.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.dDenngay.Size = new System.Drawing.Size(78, 20);
            this.dDenngay.TabIndex = 14;
            // 
            // dTungay
            // 
            this.dTungay.EditValue = null;
            this.dTungay.Location = new System.Drawing.Point(51, 4);
            this.dTungay.Name = "dTungay";
            this.dTungay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dTungay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dTungay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dTungay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dTungay.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dTungay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dTungay.Properties.MaskSettings.Set("mask", "dd/MM/yyyy");
            this.dTungay.Size = new System.Drawing.Size(76, 20);
            this.dTungay.TabIndex = 13;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(129, 7);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(47, 13);
            this.labelControl11.TabIndex = 12;
            this.labelControl11.Text = "Đến ngày";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 7);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(40, 13);
            this.labelControl9.TabIndex = 11;
            this.labelControl9.Text = "Từ ngày";
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.btnLamMoi.Appearance.Options.UseFont = true;
            this.btnLamMoi.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLamMoi.ImageOptions.Image")));
            this.btnLamMoi.Location = new System.Drawing.Point(8, 33);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(121, 23);
            this.btnLamMoi.TabIndex = 3;
            this.btnLamMoi.Text = "Làm mới dữ liệu";
            this.btnLamMoi.Click += new System.EventHandler(this.btnLamMoi_Click);
            // 
            // gridOrder
            // 
            this.gridOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridOrder.Location = new System.Drawing.Point(0, 60);
            this.gridOrder.MainView = this.gridView1;
            this.gridOrder.Name = "gridOrder";
            this.gridOrder.Size = new System.Drawing.Size(449, 390);
            this.gridOrder.TabIndex = 2;
            this.gridOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMaHD,
            this.colTenKH,
            this.colGhiChu,
            this.listPhong,
            this.colTrangThai});
            this.gridView1.GridControl = this.gridOrder;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsFind.AlwaysVisible = true;
            this.gridView1.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowHeight = 25;
            this.gridView1.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridOrder_RowClick);
            // 
            // colMaHD
            // 
            this.colMaHD.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colMaHD.AppearanceHeader.Options.UseFont = true;
            this.colMaHD.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaHD.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMaHD.Caption = "Số HĐ";
            this.colMaHD.FieldName = "MaHD";
            this.colMaHD.Name = "colMaHD";
            this.colMaHD.Visible = true;
            this.colMaHD.VisibleIndex = 0;
            this.colMaHD.Width = 55;
            // 
            // colTenKH
            // 
            this.colTenKH.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colTenKH.AppearanceHeader.Options.UseFont = true;
            this.colTenKH.AppearanceHeader.Options.UseTextOptions = true;
            this.colTenKH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTenKH.Caption = "Khách hàng";
            this.colTenKH.FieldName = "TenKH";
            this.colTenKH.Name = "colTenKH";
            this.colTenKH.Visible = true;
            this.colTenKH.VisibleIndex = 1;
            this.colTenKH.Width = 85;
            // 
            // colGhiChu
            // 
            this.colGhiChu.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colGhiChu.AppearanceHeader.Options.UseFont = true;
            this.colGhiChu.AppearanceHeader.Options.UseTextOptions = true;
            this.colGhiChu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGhiChu.Caption = "Ghi chú";
            this.colGhiChu.FieldName = "GhiChu";
            this.colGhiChu.Name = "colGhiChu";
            this.colGhiChu.Visible = true;
            this.colGhiChu.VisibleIndex = 2;
            this.colGhiChu.Width = 85;
            // 
            // listPhong
            // 
            this.listPhong.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.listPhong.AppearanceHeader.Options.UseFont = true;
            this.listPhong.AppearanceHeader.Options.UseTextOptions = true;
            this.listPhong.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.listPhong.Caption = "Phòng";
            this.listPhong.FieldName = "listPhong";
            this.listPhong.Name = "listPhong";
            this.listPhong.Visible = true;
            this.listPhong.VisibleIndex = 3;
            this.listPhong.Width = 105;
            // 
            // colTrangThai
            // 
            this.colTrangThai.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.colTrangThai.AppearanceHeader.Options.UseFont = true;
            this.colTrangThai.AppearanceHeader.Options.UseTextOptions = true;
            this.colTrangThai.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTrangThai.Caption = "Trạng thái";
            this.colTrangThai.FieldName = "sTrangThai";
            this.colTrangThai.Name = "colTrangThai";
            this.colTrangThai.Visible = true;
            this.colTrangThai.VisibleIndex = 4;
            this.colTrangThai.Width = 94;
            // 
            // splitContainerControl5
            // 
            this.splitContainerControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl5.Horizontal = false;
            this.splitContainerControl5.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl5.Name = "splitContainerControl5";
            this.splitContainerControl5.Panel1.Controls.Add(this.groupControl4);
            this.splitContainerControl5.Panel1.Controls.Add(this.groupControl6);
            this.splitContainerControl5.Panel1.Controls.Add(this.groupControl5);
            this.splitContainerControl5.Panel1.Controls.Add(this.groupControl2);
            this.splitContainerControl5.Panel1.Controls.Add(this.lbThongbao2);
            this.splitContainerControl5.Panel1.Text = "Panel1";
            this.splitContainerControl5.Panel2.Controls.Add(this.gridOderDetail);
            this.splitContainerControl5.Panel2.Text = "Panel2";
            this.splitContainerControl5.Size = new System.Drawing.Size(755, 605);
            this.splitContainerControl5.SplitterPosition = 335;
            this.splitContainerControl5.TabIndex = 0;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.btnChuyenTN);
            this.groupControl4.Controls.Add(this.btnTraPhong);
            this.groupControl4.Controls.Add(this.btnXoaOrder);
            this.groupControl4.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl4.Location = new System.Drawing.Point(376, 217);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(371, 104);
            this.groupControl4.TabIndex = 65;
            this.groupControl4.Text = "Trả phòng - Hủy hóa đơn";
            // 
            // btnChuyenTN
            // 
            this.btnChuyenTN.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnChuyenTN.Appearance.Options.UseFont = true;
            this.btnChuyenTN.Enabled = false;
            this.btnChuyenTN.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnChuyenTN.ImageOptions.Image")));
            this.btnChuyenTN.Location = new System.Drawing.Point(60, 37);
            this.btnChuyenTN.Name = "btnChuyenTN";
            this.btnChuyenTN.Size = new System.Drawing.Size(87, 30);
            this.btnChuyenTN.TabIndex = 51;
            this.btnChuyenTN.Text = "Thu ngân";
            this.btnChuyenTN.Click += new System.EventHandler(this.btnChuyenTN_Click);
            // 
            // btnTraPhong
            // 
            this.btnTraPhong.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnTraPhong.Appearance.Options.UseFont = true;
            this.btnTraPhong.Enabled = false;
            this.btnTraPhong.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTraPhong.ImageOptions.Image")));
            this.btnTraPhong.Location = new System.Drawing.Point(161, 37);
            this.btnTraPhong.Name = "btnTraPhong";
            this.btnTraPhong.Size = new System.Drawing.Size(87, 30);
            this.btnTraPhong.TabIndex = 50;
            this.btnTraPhong.Text = "Trả phòng";
            this.btnTraPhong.Click += new System.EventHandler(this.btnTraPhong_Click);
            // 
            // btnXoaOrder
            // 
            this.btnXoaOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnXoaOrder.Appearance.Options.UseFont = true;
            this.btnXoaOrder.Enabled = false;
            this.btnXoaOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnXoaOrder.ImageOptions.Image")));
            this.btnXoaOrder.Location = new System.Drawing.Point(265, 37);
            this.btnXoaOrder.Name = "btnXoaOrder";
            this.btnXoaOrder.Size = new System.Drawing.Size(83, 30);
            this.btnXoaOrder.TabIndex = 10;
            this.btnXoaOrder.Text = "Xóa HĐ";
            this.btnXoaOrder.Click += new System.EventHandler(this.btnXoaOrder_Click);
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.labelControl7);
            this.groupControl6.Controls.Add(this.txtMaHD);
            this.groupControl6.Controls.Add(this.txtTrangthai_d);
            this.groupControl6.Controls.Add(this.labelControl3);
            this.groupControl6.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl6.Location = new System.Drawing.Point(376, 24);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(371, 59);
            this.groupControl6.TabIndex = 119;
            this.groupControl6.Text = "Hóa đơn";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(18, 27);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(54, 13);
            this.labelControl7.TabIndex = 89;
            this.labelControl7.Text = "Số hóa đơn";
            // 
            // txtMaHD
            // 
            this.txtMaHD.Location = new System.Drawing.Point(85, 24);
            this.txtMaHD.Name = "txtMaHD";
            this.txtMaHD.Properties.ReadOnly = true;
            this.txtMaHD.Size = new System.Drawing.Size(79, 20);
            this.txtMaHD.TabIndex = 97;
            // 
            // txtTrangthai_d
            // 
            this.txtTrangthai_d.Location = new System.Drawing.Point(270, 24);
            this.txtTrangthai_d.Name = "txtTrangthai_d";
            this.txtTrangthai_d.Properties.ReadOnly = true;
            this.txtTrangthai_d.Size = new System.Drawing.Size(96, 20);
            this.txtTrangthai_d.TabIndex = 99;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(211, 26);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(49, 13);
            this.labelControl3.TabIndex = 93;
            this.labelControl3.Text = "Trạng thái";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.btnAddMore);
            this.groupControl5.Controls.Add(this.txtVeVip);
            this.groupControl5.Controls.Add(this.txtVeThang);
            this.groupControl5.Controls.Add(this.txtDaChietKhau);
            this.groupControl5.Controls.Add(this.cbbChietkhau);
            this.groupControl5.Controls.Add(this.checkGia);
            this.groupControl5.Controls.Add(this.labelControl6);
            this.groupControl5.Controls.Add(this.checkVIP);
            this.groupControl5.Controls.Add(this.labelControl5);
            this.groupControl5.Controls.Add(this.checkVeThang);
            this.groupControl5.Controls.Add(this.checkChietkhau);
            this.groupControl5.Controls.Add(this.labelControl2);
            this.groupControl5.Controls.Add(this.labelControl1);
            this.groupControl5.Controls.Add(this.txtSophut);
            this.groupControl5.Controls.Add(this.lbSophut);
            this.groupControl5.Controls.Add(this.txtGia);
            this.groupControl5.Controls.Add(this.dateGiora);
            this.groupControl5.Controls.Add(this.dateGiovao);
            this.groupControl5.Controls.Add(this.btnDetailNew);
            this.groupControl5.Controls.Add(this.sluNhanVien);
            this.groupControl5.Controls.Add(this.btnDetailUpdate);
            this.groupControl5.Controls.Add(this.lueDichVu);
            this.groupControl5.Controls.Add(this.btnDetailDelete);
            this.groupControl5.Controls.Add(this.sluPhong);
            this.groupControl5.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl5.Location = new System.Drawing.Point(8, 24);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(358, 297);
            this.groupControl5.TabIndex = 118;
            this.groupControl5.Text = "Thêm danh sách dịch vụ";
            // 
            // btnAddMore
            // 
            this.btnAddMore.Enabled = false;
            this.btnAddMore.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddMore.ImageOptions.Image")));
            this.btnAddMore.Location = new System.Drawing.Point(240, 196);
            this.btnAddMore.Name = "btnAddMore";
            this.btnAddMore.Size = new System.Drawing.Size(100, 23);
            this.btnAddMore.TabIndex = 120;
            this.btnAddMore.Text = "Thêm nhiều DV";
            this.btnAddMore.Click += new System.EventHandler(this.btnAddMore_Click);
            // 
            // txtVeVip
            // 
            this.txtVeVip.Enabled = false;
            this.txtVeVip.Location = new System.Drawing.Point(110, 199);
            this.txtVeVip.Name = "txtVeVip";
            this.txtVeVip.Size = new System.Drawing.Size(124, 20);
            this.txtVeVip.TabIndex = 119;
            this.txtVeVip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVeVip_KeyDown);
            // 
            // txtVeThang
            // 
            this.txtVeThang.Enabled = false;
            this.txtVeThang.Location = new System.Drawing.Point(110, 174);
            this.txtVeThang.Name = "txtVeThang";
            this.txtVeThang.Size = new System.Drawing.Size(124, 20);
            this.txtVeThang.TabIndex = 118;
            this.txtVeThang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVeThang_KeyDown);
            // 
            // txtDaChietKhau
            // 
            this.txtDaChietKhau.Enabled = false;
            this.txtDaChietKhau.Location = new System.Drawing.Point(158, 75);
            this.txtDaChietKhau.Name = "txtDaChietKhau";
            this.txtDaChietKhau.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDaChietKhau.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDaChietKhau.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtDaChietKhau.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDaChietKhau.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDaChietKhau.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDaChietKhau.Properties.UseMaskAsDisplayFormat = true;
            this.txtDaChietKhau.Size = new System.Drawing.Size(76, 20);
            this.txtDaChietKhau.TabIndex = 117;
            // 
            // cbbChietkhau
            // 
            this.cbbChietkhau.EditValue = "";
            this.cbbChietkhau.Enabled = false;
            this.cbbChietkhau.Location = new System.Drawing.Point(110, 75);
            this.cbbChietkhau.Name = "cbbChietkhau";
            this.cbbChietkhau.Properties.Appearance.Options.UseTextOptions = true;
            this.cbbChietkhau.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbbChietkhau.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.cbbChietkhau.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbbChietkhau.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.cbbChietkhau.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbbChietkhau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbChietkhau.Properties.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "20",
            "25",
            "30"});
            this.cbbChietkhau.Size = new System.Drawing.Size(42, 20);
            this.cbbChietkhau.TabIndex = 112;
            this.cbbChietkhau.SelectedIndexChanged += new System.EventHandler(this.cbbChietkhau_SelectedIndexChanged);
            // 
            // checkGia
            // 
            this.checkGia.AutoSize = true;
            this.checkGia.Checked = true;
            this.checkGia.Location = new System.Drawing.Point(18, 54);
            this.checkGia.Name = "checkGia";
            this.checkGia.Size = new System.Drawing.Size(79, 17);
            this.checkGia.TabIndex = 116;
            this.checkGia.TabStop = true;
            this.checkGia.Text = "Nguyên giá";
            this.checkGia.UseVisualStyleBackColor = true;
            this.checkGia.CheckedChanged += new System.EventHandler(this.checkGia_CheckedChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(18, 34);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(35, 13);
            this.labelControl6.TabIndex = 90;
            this.labelControl6.Text = "Dịch vụ";
            // 
            // checkVIP
            // 
            this.checkVIP.AutoSize = true;
            this.checkVIP.Location = new System.Drawing.Point(21, 200);
            this.checkVIP.Name = "checkVIP";
            this.checkVIP.Size = new System.Drawing.Size(90, 17);
            this.checkVIP.TabIndex = 115;
            this.checkVIP.Text = "VIP - Miễn phí";
            this.checkVIP.UseVisualStyleBackColor = true;
            this.checkVIP.CheckedChanged += new System.EventHandler(this.checkVIP_CheckedChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(18, 104);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(30, 13);
            this.labelControl5.TabIndex = 91;
            this.labelControl5.Text = "Phòng";
            // 
            // checkVeThang
            // 
            this.checkVeThang.AutoSize = true;
            this.checkVeThang.Location = new System.Drawing.Point(21, 174);
            this.checkVeThang.Name = "checkVeThang";
            this.checkVeThang.Size = new System.Drawing.Size(68, 17);
            this.checkVeThang.TabIndex = 114;
            this.checkVeThang.Text = "Vé tháng";
            this.checkVeThang.UseVisualStyleBackColor = true;
            this.checkVeThang.CheckedChanged += new System.EventHandler(this.checkVeThang_CheckedChanged);
            // 
            // checkChietkhau
            // 
            this.checkChietkhau.AutoSize = true;
            this.checkChietkhau.Location = new System.Drawing.Point(18, 78);
            this.checkChietkhau.Name = "checkChietkhau";
            this.checkChietkhau.Size = new System.Drawing.Size(76, 17);
            this.checkChietkhau.TabIndex = 113;
            this.checkChietkhau.Text = "Chiết khấu";
            this.checkChietkhau.UseVisualStyleBackColor = true;
            this.checkChietkhau.CheckedChanged += new System.EventHandler(this.checkChietkhau_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(18, 151);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(78, 13);
            this.labelControl2.TabIndex = 94;
            this.labelControl2.Text = "Thời gian vào/ra";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 130);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 13);
            this.labelControl1.TabIndex = 95;
            this.labelControl1.Text = "Nhân viên";
            // 
            // txtSophut
            // 
            this.txtSophut.Location = new System.Drawing.Point(294, 75);
            this.txtSophut.Name = "txtSophut";
            this.txtSophut.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtSophut.Properties.MaskSettings.Set("mask", "n0");
            this.txtSophut.Size = new System.Drawing.Size(46, 20);
            this.txtSophut.TabIndex = 110;
            // 
            // lbSophut
            // 
            this.lbSophut.Location = new System.Drawing.Point(303, 57);
            this.lbSophut.Name = "lbSophut";
            this.lbSophut.Size = new System.Drawing.Size(37, 13);
            this.lbSophut.TabIndex = 109;
            this.lbSophut.Text = "Số phút";
            // 
            // txtGia
            // 
            this.txtGia.Location = new System.Drawing.Point(109, 54);
            this.txtGia.Name = "txtGia";
            this.txtGia.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGia.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGia.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtGia.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGia.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtGia.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGia.Size = new System.Drawing.Size(125, 20);
            this.txtGia.TabIndex = 98;
            // 
            // dateGiora
            // 
            this.dateGiora.EditValue = new System.DateTime(2019, 7, 4, 0, 0, 0, 0);
            this.dateGiora.Location = new System.Drawing.Point(230, 150);
            this.dateGiora.Name = "dateGiora";
            this.dateGiora.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateGiora.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dateGiora.Properties.ReadOnly = true;
            this.dateGiora.Size = new System.Drawing.Size(110, 20);
            this.dateGiora.TabIndex = 107;
            // 
            // dateGiovao
            // 
            this.dateGiovao.EditValue = new System.DateTime(2019, 7, 4, 0, 0, 0, 0);
            this.dateGiovao.Location = new System.Drawing.Point(109, 150);
            this.dateGiovao.Name = "dateGiovao";
            this.dateGiovao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateGiovao.Properties.MaskSettings.Set("mask", "dd/MM/yyyy HH:mm");
            this.dateGiovao.Size = new System.Drawing.Size(110, 20);
            this.dateGiovao.TabIndex = 106;
            // 
            // btnDetailNew
            // 
            this.btnDetailNew.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDetailNew.Appearance.Options.UseFont = true;
            this.btnDetailNew.Enabled = false;
            this.btnDetailNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDetailNew.ImageOptions.Image")));
            this.btnDetailNew.Location = new System.Drawing.Point(21, 238);
            this.btnDetailNew.Name = "btnDetailNew";
            this.btnDetailNew.Size = new System.Drawing.Size(100, 30);
            this.btnDetailNew.TabIndex = 100;
            this.btnDetailNew.Text = "Thêm mới";
            this.btnDetailNew.Click += new System.EventHandler(this.btnDetailNew_Click);
            // 
            // sluNhanVien
            // 
            this.sluNhanVien.Location = new System.Drawing.Point(110, 127);
            this.sluNhanVien.Name = "sluNhanVien";
            this.sluNhanVien.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sluNhanVien.Properties.PopupView = this.gridView3;
            this.sluNhanVien.Size = new System.Drawing.Size(230, 20);
            this.sluNhanVien.TabIndex = 105;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn20,
            this.gridColumn19,
            this.DienThoai});
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.ColumnApplyTo = this.gridColumn19;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.Coral;
            formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression1.Expression = "Contains([TrangThaiNV], 'Đang làm việc')";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.ColumnApplyTo = this.gridColumn19;
            gridFormatRule2.Name = "Format1";
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "Contains([TrangThaiNV], 'Chuẩn bị')";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.ApplyToRow = true;
            gridFormatRule3.Column = this.gridColumn19;
            gridFormatRule3.Name = "Format2";
            formatConditionRuleExpression3.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            formatConditionRuleExpression3.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression3.Expression = "Contains([TrangThaiNV], 'Đang đợi')";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gridView3.FormatRules.Add(gridFormatRule1);
            this.gridView3.FormatRules.Add(gridFormatRule2);
            this.gridView3.FormatRules.Add(gridFormatRule3);
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Mã NV";
            this.gridColumn14.FieldName = "MaNV";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Họ tên";
            this.gridColumn15.FieldName = "HoTenFull";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 0;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Giới tính";
            this.gridColumn16.FieldName = "GioiTinh";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 1;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "Chức vụ";
            this.gridColumn20.FieldName = "ChucVu";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 4;
            // 
            // DienThoai
            // 
            this.DienThoai.Caption = "Điện thoại";
            this.DienThoai.FieldName = "DienThoai";
            this.DienThoai.Name = "DienThoai";
            this.DienThoai.Visible = true;
            this.DienThoai.VisibleIndex = 3;
            // 
            // btnDetailUpdate
            // 
            this.btnDetailUpdate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDetailUpdate.Appearance.Options.UseFont = true;
            this.btnDetailUpdate.Enabled = false;
            this.btnDetailUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDetailUpdate.ImageOptions.Image")));
            this.btnDetailUpdate.Location = new System.Drawing.Point(131, 238);
            this.btnDetailUpdate.Name = "btnDetailUpdate";
            this.btnDetailUpdate.Size = new System.Drawing.Size(100, 30);
            this.btnDetailUpdate.TabIndex = 101;
            this.btnDetailUpdate.Text = "Lưu";
            this.btnDetailUpdate.Click += new System.EventHandler(this.btnDetailUpdate_Click);
            // 
            // lueDichVu
            // 
            this.lueDichVu.Location = new System.Drawing.Point(109, 31);
            this.lueDichVu.Name = "lueDichVu";
            this.lueDichVu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDichVu.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MaDV", "Mã dịch vụ"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("TenDV", "Tên dịch vụ", 140, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GiaCoBan", "Giá", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ThoiGian", "Thời gian", 25, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("LoaiDV", "Loại DV", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GiaNV", "DTNV", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("IsXuatAn", "Xuất ăn", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.lueDichVu.Properties.PopupWidth = 400;
            this.lueDichVu.Properties.EditValueChanged += new System.EventHandler(this.lueDichVu_Properties_EditValueChanged);
            this.lueDichVu.Size = new System.Drawing.Size(231, 20);
            this.lueDichVu.TabIndex = 104;
            // 
            // btnDetailDelete
            // 
            this.btnDetailDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDetailDelete.Appearance.Options.UseFont = true;
            this.btnDetailDelete.Enabled = false;
            this.btnDetailDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDetailDelete.ImageOptions.Image")));
            this.btnDetailDelete.Location = new System.Drawing.Point(240, 238);
            this.btnDetailDelete.Name = "btnDetailDelete";
            this.btnDetailDelete.Size = new System.Drawing.Size(100, 30);
            this.btnDetailDelete.TabIndex = 102;
            this.btnDetailDelete.Text = "Xóa";
            this.btnDetailDelete.Click += new System.EventHandler(this.btnDetailDelete_Click);
            // 
            // sluPhong
            // 
            this.sluPhong.Location = new System.Drawing.Point(109, 101);
            this.sluPhong.Name = "sluPhong";
            this.sluPhong.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sluPhong.Properties.PopupView = this.searchLookUpEdit1View;
            this.sluPhong.Size = new System.Drawing.Size(231, 20);
            this.sluPhong.TabIndex = 103;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn9,
            this.gridColumn12,
            this.gridColumn13});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridFormatRule4.ApplyToRow = true;
            gridFormatRule4.Column = this.gridColumn9;
            gridFormatRule4.Name = "Format0";
            formatConditionRuleExpression4.Appearance.BackColor = System.Drawing.Color.Tomato;
            formatConditionRuleExpression4.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression4.Expression = "Substring([TongGiuong], 0, 1) = Substring([TongGiuong], 2, 1)";
            gridFormatRule4.Rule = formatConditionRuleExpression4;
            this.searchLookUpEdit1View.FormatRules.Add(gridFormatRule4);
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Mã phòng";
            this.gridColumn1.FieldName = "MaPhong";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Tên phòng";
            this.gridColumn10.FieldName = "TenPhong";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Trạng thái";
            this.gridColumn11.FieldName = "sTrangThai";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Giờ vào";
            this.gridColumn12.DisplayFormat.FormatString = "d";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn12.FieldName = "dTimeIn";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Giờ ra";
            this.gridColumn13.DisplayFormat.FormatString = "d";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn13.FieldName = "dTimeOut";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 4;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.lbSLDichvu);
            this.groupControl2.Controls.Add(this.lbTrangThai);
            this.groupControl2.Controls.Add(this.txtslVIP);
            this.groupControl2.Controls.Add(this.lbTongtien);
            this.groupControl2.Controls.Add(this.txtTrangThai);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.Controls.Add(this.txtSoluong);
            this.groupControl2.Controls.Add(this.txtPhaithu);
            this.groupControl2.Controls.Add(this.txtslVeThang);
            this.groupControl2.Controls.Add(this.labelControl12);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.txtTongTien);
            this.groupControl2.Controls.Add(this.txtTongTienduocgiam);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl2.Location = new System.Drawing.Point(376, 87);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(371, 127);
            this.groupControl2.TabIndex = 63;
            this.groupControl2.Text = "Thông tin hóa đơn";
            // 
            // lbSLDichvu
            // 
            this.lbSLDichvu.Location = new System.Drawing.Point(18, 26);
            this.lbSLDichvu.Name = "lbSLDichvu";
            this.lbSLDichvu.Size = new System.Drawing.Size(79, 13);
            this.lbSLDichvu.TabIndex = 17;
            this.lbSLDichvu.Text = "Số lượng dịch vụ";
            // 
            // lbTrangThai
            // 
            this.lbTrangThai.Location = new System.Drawing.Point(211, 26);
            this.lbTrangThai.Name = "lbTrangThai";
            this.lbTrangThai.Size = new System.Drawing.Size(49, 13);
            this.lbTrangThai.TabIndex = 6;
            this.lbTrangThai.Text = "Trạng thái";
            // 
            // txtslVIP
            // 
            this.txtslVIP.Location = new System.Drawing.Point(272, 48);
            this.txtslVIP.Name = "txtslVIP";
            this.txtslVIP.Properties.Appearance.Options.UseTextOptions = true;
            this.txtslVIP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtslVIP.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtslVIP.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtslVIP.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtslVIP.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtslVIP.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtslVIP.Properties.MaskSettings.Set("mask", "n0");
            this.txtslVIP.Properties.ReadOnly = true;
            this.txtslVIP.Size = new System.Drawing.Size(94, 20);
            this.txtslVIP.TabIndex = 58;
            // 
            // lbTongtien
            // 
            this.lbTongtien.Location = new System.Drawing.Point(18, 46);
            this.lbTongtien.Name = "lbTongtien";
            this.lbTongtien.Size = new System.Drawing.Size(45, 13);
            this.lbTongtien.TabIndex = 12;
            this.lbTongtien.Text = "Tổng tiền";
            // 
            // txtTrangThai
            // 
            this.txtTrangThai.Location = new System.Drawing.Point(272, 24);
            this.txtTrangThai.Name = "txtTrangThai";
            this.txtTrangThai.Properties.ReadOnly = true;
            this.txtTrangThai.Size = new System.Drawing.Size(94, 20);
            this.txtTrangThai.TabIndex = 7;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(211, 49);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(58, 13);
            this.labelControl14.TabIndex = 57;
            this.labelControl14.Text = "VIP Miễn phí";
            // 
            // txtSoluong
            // 
            this.txtSoluong.Location = new System.Drawing.Point(106, 24);
            this.txtSoluong.Name = "txtSoluong";
            this.txtSoluong.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSoluong.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSoluong.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtSoluong.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSoluong.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtSoluong.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSoluong.Properties.ReadOnly = true;
            this.txtSoluong.Size = new System.Drawing.Size(94, 20);
            this.txtSoluong.TabIndex = 13;
            // 
            // txtPhaithu
            // 
            this.txtPhaithu.Location = new System.Drawing.Point(106, 94);
            this.txtPhaithu.Name = "txtPhaithu";
            this.txtPhaithu.Properties.Appearance.Options.UseTextOptions = true;
            this.txtPhaithu.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPhaithu.Properties.DisplayFormat.FormatString = "0:0,0";
            this.txtPhaithu.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtPhaithu.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtPhaithu.Properties.MaskSettings.Set("mask", "n0");
            this.txtPhaithu.Properties.ReadOnly = true;
            this.txtPhaithu.Properties.UseMaskAsDisplayFormat = true;
            this.txtPhaithu.Size = new System.Drawing.Size(94, 20);
            this.txtPhaithu.TabIndex = 54;
            // 
            // txtslVeThang
            // 
            this.txtslVeThang.Location = new System.Drawing.Point(272, 73);
            this.txtslVeThang.Name = "txtslVeThang";
            this.txtslVeThang.Properties.Appearance.Options.UseTextOptions = true;
            this.txtslVeThang.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtslVeThang.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtslVeThang.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtslVeThang.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtslVeThang.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtslVeThang.Properties.ReadOnly = true;
            this.txtslVeThang.Size = new System.Drawing.Size(94, 20);
            this.txtslVeThang.TabIndex = 56;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(18, 99);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(62, 13);
            this.labelControl12.TabIndex = 53;
            this.labelControl12.Text = "Tiền phải thu";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(211, 75);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(43, 13);
            this.labelControl13.TabIndex = 55;
            this.labelControl13.Text = "Vé tháng";
            // 
            // txtTongTien
            // 
            this.txtTongTien.Location = new System.Drawing.Point(106, 45);
            this.txtTongTien.Name = "txtTongTien";
            this.txtTongTien.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTongTien.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTongTien.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.txtTongTien.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTongTien.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTongTien.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTongTien.Properties.DisplayFormat.FormatString = "c2";
            this.txtTongTien.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtTongTien.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtTongTien.Properties.MaskSettings.Set("mask", "n0");
            this.txtTongTien.Properties.ReadOnly = true;
            this.txtTongTien.Properties.UseMaskAsDisplayFormat = true;
            this.txtTongTien.Size = new System.Drawing.Size(94, 20);
            this.txtTongTien.TabIndex = 16;
            // 
            // txtTongTienduocgiam
            // 
            this.txtTongTienduocgiam.Location = new System.Drawing.Point(106, 70);
            this.txtTongTienduocgiam.Name = "txtTongTienduocgiam";
            this.txtTongTienduocgiam.Properties.Appearance.Options.UseTextOptions = true;
            this.txtTongTienduocgiam.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTongTienduocgiam.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtTongTienduocgiam.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtTongTienduocgiam.Properties.BeepOnError = false;
            this.txtTongTienduocgiam.Properties.DisplayFormat.FormatString = "{0:0,0}";
            this.txtTongTienduocgiam.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtTongTienduocgiam.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.txtTongTienduocgiam.Properties.MaskSettings.Set("mask", "n0");
            this.txtTongTienduocgiam.Properties.ReadOnly = true;
            this.txtTongTienduocgiam.Properties.UseMaskAsDisplayFormat = true;
            this.txtTongTienduocgiam.Size = new System.Drawing.Size(94, 20);
            this.txtTongTienduocgiam.TabIndex = 52;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(18, 70);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(63, 13);
            this.labelControl4.TabIndex = 51;
            this.labelControl4.Text = "Tiền giảm trừ";
            // 
            // lbThongbao2
            // 
            this.lbThongbao2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbThongbao2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lbThongbao2.Appearance.Options.UseFont = true;
            this.lbThongbao2.Appearance.Options.UseForeColor = true;
            this.lbThongbao2.Appearance.Options.UseTextOptions = true;
            this.lbThongbao2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lbThongbao2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lbThongbao2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbThongbao2.Location = new System.Drawing.Point(76, 5);
            this.lbThongbao2.Name = "lbThongbao2";
            this.lbThongbao2.Size = new System.Drawing.Size(290, 13);
            this.lbThongbao2.TabIndex = 108;
            this.lbThongbao2.Text = "lbThongbao2";
            // 
            // gridOderDetail
            // 
            this.gridOderDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOderDetail.Location = new System.Drawing.Point(0, 0);
            this.gridOderDetail.MainView = this.gridView2;
            this.gridOderDetail.Name = "gridOderDetail";
            this.gridOderDetail.Size = new System.Drawing.Size(755, 260);
            this.gridOderDetail.TabIndex = 2;
            this.gridOderDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSTT,
            this.dichvu,
            this.gia,
            this.gridColumn2,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.colID,
            this.LoaiDV});
            this.gridView2.GridControl = this.gridOderDetail;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsBehavior.ReadOnly = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.RowHeight = 30;
            this.gridView2.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridOrderDetail_RowClick);
            // 
            // colSTT
            // 
            this.colSTT.AppearanceCell.Options.UseTextOptions = true;
            this.colSTT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSTT.AppearanceHeader.Options.UseTextOptions = true;
            this.colSTT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSTT.Caption = "TT";
            this.colSTT.FieldName = "sott";
            this.colSTT.Name = "colSTT";
            this.colSTT.Visible = true;
            this.colSTT.VisibleIndex = 0;
            this.colSTT.Width = 35;
            // 
            // dichvu
            // 
            this.dichvu.AppearanceHeader.Options.UseTextOptions = true;
            this.dichvu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dichvu.Caption = "Dịch vụ";
            this.dichvu.FieldName = "TenDV";
            this.dichvu.Name = "dichvu";
            this.dichvu.Visible = true;
            this.dichvu.VisibleIndex = 1;
            this.dichvu.Width = 98;
            // 
            // gia
            // 
            this.gia.AppearanceHeader.Options.UseTextOptions = true;
            this.gia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gia.Caption = "Giá";
            this.gia.DisplayFormat.FormatString = "n0";
            this.gia.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gia.FieldName = "gia";
            this.gia.Name = "gia";
            this.gia.Visible = true;
            this.gia.VisibleIndex = 2;
            this.gia.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Phòng";
            this.gridColumn2.FieldName = "TenPhong";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 60;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Nhân viên";
            this.gridColumn5.FieldName = "HoTenNV";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 89;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Trạng thái";
            this.gridColumn6.FieldName = "sTrangthai";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 123;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Giờ vào";
            this.gridColumn7.DisplayFormat.FormatString = "HH:mm dd/MM/yy";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "GioVao";
            this.gridColumn7.GroupFormat.FormatString = "d";
            this.gridColumn7.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 107;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Giờ ra";
            this.gridColumn8.DisplayFormat.FormatString = "HH:mm dd/MM/yy";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn8.FieldName = "GioRa";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn8.Width = 134;
            // 
            // colID
            // 
            this.colID.Caption = "gridColumn1";
            this.colID.Name = "colID";
            // 
            // LoaiDV
            // 
            this.LoaiDV.Caption = "gridColumn17";
            this.LoaiDV.FieldName = "LoaiDV";
            this.LoaiDV.Name = "LoaiDV";
            // 
            // FrmLeTan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1218, 660);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "FrmLeTan";
            this.Text = "CSKH - Tạo dịch vụ";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).EndInit();
            this.splitContainerControl2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).EndInit();
            this.splitContainerControl2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel1)).EndInit();
            this.splitContainerControl3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel2)).EndInit();
            this.splitContainerControl3.Panel2.ResumeLayout(false);
            this.splitContainerControl3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenKhach.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoHD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaKH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcKhach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhichu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeThoiGianVao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccbTrangthai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDenngay.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dDenngay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTungay.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTungay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5.Panel1)).EndInit();
            this.splitContainerControl5.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5.Panel2)).EndInit();
            this.splitContainerControl5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl5)).EndInit();
            this.splitContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaHD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrangthai_d.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeVip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVeThang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDaChietKhau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbChietkhau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSophut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateGiora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateGiovao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluNhanVien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDichVu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sluPhong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtslVIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrangThai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoluong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhaithu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtslVeThang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTien.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongTienduocgiam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOderDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
