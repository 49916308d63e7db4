/*
 * Copies the four editors into a new Customer when Lưu is clicked and saves it through the
 * object's own Save. A failed save shows the exception's message and keeps the form open with
 * maKH_new untouched. A caller that finds maKH_new null after the form closes therefore knows no
 * customer was saved.
 */
using System;
using DevExpress.XtraEditors;
using HkDevexpress;
using SaunaManagement.Object;

namespace SaunaManagement.View
{
    /// <summary>
    /// Enters a new customer and saves it; maKH_new holds the saved customer's MaKH.
    /// </summary>
    public class FrmAddCustomer : DevExpress.XtraEditors.XtraForm
    {
        public string maKH_new;
        private LabelControl lbHoTen;
        private LabelControl lbNgaySinh;
        private LabelControl lbDienThoai;
        private LabelControl lbDiaChi;
        private TextEdit txtHoTen;
        private DateEdit dNgaySinh;
        private TextEdit txtDienThoai;
        private TextEdit txtDiaChi;
        private SimpleButton btnLuu;

        public FrmAddCustomer()
        {
            InitializeComponent();
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            Customer khach = new Customer();
            khach.HoTen = txtHoTen.Text;
            khach.NgaySinh = dNgaySinh.DateTime;
            khach.DienThoai = txtDienThoai.Text;
            khach.DiaChi = txtDiaChi.Text;
            try
            {
                khach.Save();
            }
            catch (Exception ex)
            {
                EasyDialog.ShowErrorDialog(ex.Message);
                // Returning here skips both maKH_new and Close, so the user can correct the fields
                // and click again.
                return;
            }
            maKH_new = khach.MaKH;
            Close();
        }

        private void InitializeComponent()
        {
            this.lbHoTen = new DevExpress.XtraEditors.LabelControl();
            this.lbNgaySinh = new DevExpress.XtraEditors.LabelControl();
            this.lbDienThoai = new DevExpress.XtraEditors.LabelControl();
            this.lbDiaChi = new DevExpress.XtraEditors.LabelControl();
            this.txtHoTen = new DevExpress.XtraEditors.TextEdit();
            this.dNgaySinh = new DevExpress.XtraEditors.DateEdit();
            this.txtDienThoai = new DevExpress.XtraEditors.TextEdit();
            this.txtDiaChi = new DevExpress.XtraEditors.TextEdit();
            this.btnLuu = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lbHoTen.Location = new System.Drawing.Point(12, 15);
            this.lbHoTen.Text = "Họ tên:";
            this.lbNgaySinh.Location = new System.Drawing.Point(12, 45);
            this.lbNgaySinh.Text = "Ngày sinh:";
            this.lbDienThoai.Location = new System.Drawing.Point(12, 75);
            this.lbDienThoai.Text = "Điện thoại:";
            this.lbDiaChi.Location = new System.Drawing.Point(12, 105);
            this.lbDiaChi.Text = "Địa chỉ:";
            // 
            // editors
            // 
            this.txtHoTen.Location = new System.Drawing.Point(110, 12);
            this.txtHoTen.Name = "txtHoTen";
            this.txtHoTen.Size = new System.Drawing.Size(220, 20);
            this.dNgaySinh.Location = new System.Drawing.Point(110, 42);
            this.dNgaySinh.Name = "dNgaySinh";
            this.dNgaySinh.Size = new System.Drawing.Size(220, 20);
            this.txtDienThoai.Location = new System.Drawing.Point(110, 72);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(220, 20);
            this.txtDiaChi.Location = new System.Drawing.Point(110, 102);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(220, 20);
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new System.Drawing.Point(230, 135);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(100, 25);
            this.btnLuu.Text = "Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // FrmAddCustomer
            // 
            this.ClientSize = new System.Drawing.Size(345, 172);
            this.Controls.Add(this.lbHoTen);
            this.Controls.Add(this.lbNgaySinh);
            this.Controls.Add(this.lbDienThoai);
            this.Controls.Add(this.lbDiaChi);
            this.Controls.Add(this.txtHoTen);
            this.Controls.Add(this.dNgaySinh);
            this.Controls.Add(this.txtDienThoai);
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.btnLuu);
            this.Name = "FrmAddCustomer";
            this.Text = "Thêm khách hàng";
            this.ResumeLayout(false);
        }
    }
}
