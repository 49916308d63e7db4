/*
 * Reads a count from txtSoLuong and makes that many draft lines through OrderDetailAdapter, each
 * for the source line's MaHD. It copies the source line's fields onto each draft and writes it
 * back with UpdateOrderDetail. The source line itself is never changed. The form closes after the
 * loop whatever the count, unless the text is not a whole number.
 */
using System;
using DataLib;
using DevExpress.XtraEditors;

namespace SaunaManagement.View
{
    /// <summary>
    /// Adds as many more lines of the given line's service to the same invoice as the user asks, each
    /// a draft line updated with the given line's service, price, minutes, room, staff and times.
    /// </summary>
    public class FrmAddMore : DevExpress.XtraEditors.XtraForm
    {
        private OrderDetailInfo objOrderDetail;
        private LabelControl lbTenDV;
        private LabelControl lbSoLuong;
        private TextEdit txtSoLuong;
        private SimpleButton btnThem;

        public FrmAddMore(OrderDetailInfo orderDetail, string tenDV)
        {
            InitializeComponent();
            objOrderDetail = orderDetail;
            lbTenDV.Text = "Dịch vụ: " + tenDV;
        }

        private void btnThem_Click(object sender, EventArgs e)
        {
            int soLuong;
            // '3' gives three new lines; '0' or '-2' give none but the form still closes; 'abc' or
            // an empty box return with the form open.
            if (!int.TryParse(txtSoLuong.Text, out soLuong)) return;
            for (int i = 0; i < soLuong; i++)
            {
                OrderDetailInfo objMoi = OrderDetailAdapter.InserDraftOrderDetail(objOrderDetail.MaHD);
                objMoi.MaDV = objOrderDetail.MaDV;
                objMoi.gia = objOrderDetail.gia;
                objMoi.giaNV = objOrderDetail.giaNV;
                objMoi.IsXuatAn = objOrderDetail.IsXuatAn;
                objMoi.sophut = objOrderDetail.sophut;
                objMoi.MaPhong = objOrderDetail.MaPhong;
                objMoi.MaNV = objOrderDetail.MaNV;
                objMoi.SdtNV = objOrderDetail.SdtNV;
                objMoi.GioVao = objOrderDetail.GioVao;
                objMoi.GioRa = objOrderDetail.GioRa;
                // Status and creator are copied as well, so every copy starts in the source line's
                // state.
                objMoi.trangthai = objOrderDetail.trangthai;
                objMoi.CreateBy = objOrderDetail.CreateBy;
                OrderDetailAdapter.UpdateOrderDetail(objMoi);
            }
            Close();
        }

        private void InitializeComponent()
        {
            this.lbTenDV = new DevExpress.XtraEditors.LabelControl();
            this.lbSoLuong = new DevExpress.XtraEditors.LabelControl();
            this.txtSoLuong = new DevExpress.XtraEditors.TextEdit();
            this.btnThem = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lbTenDV
            // 
            this.lbTenDV.Location = new System.Drawing.Point(12, 15);
            this.lbTenDV.Name = "lbTenDV";
            this.lbTenDV.Size = new System.Drawing.Size(300, 20);
            // 
            // lbSoLuong
            // 
            this.lbSoLuong.Location = new System.Drawing.Point(12, 45);
            this.lbSoLuong.Text = "Số lượng thêm:";
            // 
            // txtSoLuong
            // 
            this.txtSoLuong.Location = new System.Drawing.Point(120, 42);
            this.txtSoLuong.Name = "txtSoLuong";
            this.txtSoLuong.Size = new System.Drawing.Size(80, 20);
            this.txtSoLuong.Text = "1";
            // 
            // btnThem
            // 
            this.btnThem.Location = new System.Drawing.Point(212, 40);
            this.btnThem.Name = "btnThem";
            this.btnThem.Size = new System.Drawing.Size(100, 25);
            this.btnThem.Text = "Thêm";
            this.btnThem.Click += new System.EventHandler(this.btnThem_Click);
            // 
            // FrmAddMore
            // 
            this.ClientSize = new System.Drawing.Size(325, 80);
            this.Controls.Add(this.lbTenDV);
            this.Controls.Add(this.lbSoLuong);
            this.Controls.Add(this.txtSoLuong);
            this.Controls.Add(this.btnThem);
            this.Name = "FrmAddMore";
            this.Text = "Thêm nhiều DV";
            this.ResumeLayout(false);
        }
    }
}
