/*
 * Shows one employee as a small card: a bold header with name and phone, the work status, the
 * room, the full name, the check-in time, and the elapsed and remaining time. The constructor
 * fills the labels from the given NhanVienInfo. Load starts the timer, which ticks every 1000 ms
 * as set in the designer. Each tick reloads the record by MaNV through NhanVienDataAdapter,
 * redraws the labels and colours the header by status and remaining seconds. The fields
 * tongsogiay, gio, phut and giay are shared scratch values that every conversion overwrites.
 */
using DataLib;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SaunaManagement.View
{
    public partial class ItemNhanVienControl : DevExpress.XtraEditors.XtraUserControl
    {
        NhanVienInfo objNhanVien;
        
        /// <summary>
        /// Holds a seconds count that is reused in turn for elapsed time, remaining time and the
        /// tick's colour check.
        /// </summary>
        int tongsogiay;
        int gio, phut, giay;
        public ItemNhanVienControl()
        {
            InitializeComponent();
        }
      
        public ItemNhanVienControl(NhanVienInfo itemNhanvien)
        {
            InitializeComponent();
            LoadThongTinNhanVien(itemNhanvien);
            // The tick reads MaNV from this field, so it must be set before the timer starts on
            // Load.
            objNhanVien = itemNhanvien;
        }
        private void LoadThongTinNhanVien(NhanVienInfo nhanvien)
        {
            this.lbPhong.Text =nhanvien.HoTen+"("+nhanvien.DienThoai+")";
            this.lbtrangthai.Text = "Trạng thái: " + nhanvien.TTLamViec;
            this.lbGhichu.Text = nhanvien.PhongLamviec;
            this.lbNhanvien.Text = nhanvien.HoTenFull;
            this.lbTimeIn.Text = nhanvien.GioVao.ToShortTimeString();
            tongsogiay = (int)nhanvien.sTimeUser;
            // Example: 3725 seconds gives gio 1, phut 125 / 60 = 2 and giay 5, shown as "1:2:5"
            // with no zero padding.
            gio = tongsogiay / 3600;
            phut = (tongsogiay % 3600) / 60;
            giay = (tongsogiay % 3600) % 60;
            this.lbTimeUser.Text = gio + ":" + phut + ":" + giay;
            tongsogiay = (int)nhanvien.sTimeLeft;
            gio = tongsogiay / 3600;
            phut = (tongsogiay % 3600) / 60;
            giay = (tongsogiay % 3600) % 60;
            this.lbTimeLeft.Text = gio + ":" + phut + ":" + giay;

           
        }

        private void timer1_Tick(object sender, EventArgs e)
        { 
           // Replaces the held record with a fresh one on every tick, so the next tick looks it up
           // again by the new object's MaNV.
           objNhanVien =NhanVienDataAdapter.GetNhanVienInfo(objNhanVien.MaNV);
            LoadThongTinNhanVien(objNhanVien);
            // An empty status clears the detail labels but keeps the header and status text, and
            // the header keeps its previous colour.
            if (string.IsNullOrEmpty(objNhanVien.TTLamViec))
            {
                this.lbGhichu.Text = string.Empty;
                this.lbNhanvien.Text = string.Empty;
                this.lbTimeIn.Text = string.Empty;
                this.lbTimeUser.Text = string.Empty;
                this.lbTimeLeft.Text = string.Empty;
            }
            else
            {
                tongsogiay = (int)objNhanVien.sTimeLeft;
                // Order matters: 600 seconds or less gives red, up to 1200 gives yellow, otherwise
                // green. For example, 900 fails the first test and matches the second.
                if (tongsogiay <= 600&& objNhanVien.TTLamViec== "Đang làm việc")
                {
                    this.lbPhong.BackColor = Color.Red;
                    this.lbPhong.ForeColor = Color.White;
                }
                else if (tongsogiay <= 1200 && objNhanVien.TTLamViec == "Đang làm việc")
                {
                    this.lbPhong.BackColor = Color.FromArgb(252, 240, 9);
                    this.lbPhong.ForeColor = Color.Black;
                }
                else if (objNhanVien.TTLamViec == "Đang làm việc")
                {

                    this.lbPhong.BackColor = Color.FromArgb(43, 156, 14);
                    this.lbPhong.ForeColor = Color.White; 
                }
                else if(objNhanVien.TTLamViec == "Đang rảnh")
                {
                    this.lbPhong.BackColor = Color.FromArgb(248, 247, 221);
                    this.lbPhong.ForeColor = Color.Black;
                    this.lbTimeUser.Text = "0:0:0";
                    this.lbTimeLeft.Text = "0:0:0";
                }
                else if(objNhanVien.TTLamViec == "Đang đợi"){
                    this.lbPhong.BackColor = Color.Aquamarine;
                    this.lbPhong.ForeColor = Color.Black;
                    this.lbTimeUser.Text = "0:0:0";
                    this.lbTimeLeft.Text = "0:0:0";
                }
            }
            tongsogiay--;
        }

       

        private void ItemNhanVienControl_Load(object sender, EventArgs e)
        {
            this.timer1.Enabled = true;
        }

        private void btnChitiet_Click(object sender, EventArgs e)
        {
            List<ItemPhongUser> lstphong =ItemDataAdapter.GetListPhongUser("CN01");
        }
    }
}
