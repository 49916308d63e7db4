/*
 * Defines the persistent XPO record types for orders and their lines, rooms and beds, services,
 * staff, customers, branches, roles, and monthly and VIP passes, each deriving from EasyObject and
 * exposing public fields with display names for DevExpress editors. The persistence rules sit in
 * OnSaving overrides, which XPO runs before each write. Most of them return early for deleted
 * objects, reject blank required values or duplicate codes by throwing, and fill derived fields on
 * the first save. Generated codes are a prefix plus one more than the type's current Max(ID).
 * Customer instead builds MaKH from its own ID in OnSaved and saves a second time.
 */
namespace SaunaManagement.Object {
    using System;
    using DevExpress.Xpo;
    using DevExpress.Data.Filtering;
    using HkDevexpress;
    using DevExpress.Xpo.DB;
    using DevExpress.Xpo.Metadata;
    using HkCore;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;

    /// <summary>
    /// Order line that links to its Orders, Phong, DichVu and NhanVien through object references,
    /// whereas OrderDetail keeps the same links as code strings.
    /// </summary>
    public class OrderDetail1 : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Hóa đơn")]
        public Orders orders;
        [DisplayNameAttribute("Phòng")]
        public Phong phong;
        [DisplayNameAttribute("Dịch vụ")]
        public DichVu dichvu;
        [DisplayNameAttribute("Nhân viên")]
        public NhanVien nhanvien;
        [DisplayNameAttribute("Giá")]
        public int gia;
        [DisplayNameAttribute("Ngày tạo")]
        public DateTime ngayTao;
        [DisplayNameAttribute("Giờ vào")]
        public DateTime GioVao;
        [DisplayNameAttribute("Giờ ra")]
        public DateTime GioRa;
        [DisplayNameAttribute("Trạng thái")]
        public int trangthai;
        [DisplayNameAttribute("Chiết khấu")]
        public int chietkhau;
        [DisplayNameAttribute("Số phút")]
        public int sophut;

        public OrderDetail1() { }
        public OrderDetail1(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        /// <summary>
        /// Deleted lines return before base.OnSaving runs. On the first save of a new line, sophut
        /// is set to 60 whatever the caller assigned, and later saves keep the stored value.
        /// </summary>
        protected override void OnSaving()
        {
            if (IsDeleted) return;
            if (IsNewObject)
            {
                sophut = 60;
            }
            base.OnSaving();
        }
        protected override void OnSaved()
        {
            base.OnSaved();
        }
        #region IDXDataErrorInfo Members
        /// <summary>
        /// GetError and GetPropertyError are the IDXDataErrorInfo hooks that DevExpress editors
        /// call to collect validation errors. Because they leave info untouched, no error is ever
        /// shown inline, and every rule in these classes is enforced only by exceptions thrown from
        /// OnSaving during Save.
        /// </summary>
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Has the same fields and numbering as Orders except for MaKH, and keeps its own ID sequence.
    /// </summary>
    public class Order1 : EasyObject, IDXDataErrorInfo
    {
        [DisplayNameAttribute("Mã Hóa đơn")]
        public string MaHD;
        [DisplayNameAttribute("Tên khách hàng")]
        public string TenKH;
        [DisplayNameAttribute("Ngày tạo")]
        public DateTime NgayGioTao;
        [DisplayNameAttribute("Trạng thái")]
        public int TrangThai;
        [DisplayNameAttribute("Thời gian vào")]
        public DateTime ThoiGianVao;
        [DisplayNameAttribute("Thời gian ra")]
        public DateTime ThoiGianRa;
        [DisplayNameAttribute("Số lượng")]
        public int SoLuong;
        [DisplayNameAttribute("Ghi chú"), Size(256)]
        public string GhiChu;

        public Order1() { }
        public Order1(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        protected override void OnSaving()
        {
            
            if (IsNewObject)
            {
                // Max(ID) is evaluated over the stored Order1 rows and one is added. On an empty
                // table the aggregate is null, which Convert.ToInt32 turns into 0, so the first
                // code is HD1. If the highest ID is 41, the next code is HD42.
                int nextID = Convert.ToInt32(Session.Evaluate<Order1>(CriteriaOperator.Parse("Max(ID)"), null)) + 1;
                this.MaHD = "HD" + nextID.ToString();
                // The creation time is stamped only once, on insert, and comes from GetDateTimeNow
                // with this object's session rather than from DateTime.Now.
                NgayGioTao = GetDateTimeNow(Session);
            }
            base.OnSaving();
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Named permission entry identified by RoleCode. NoDelete has no display name and is set only
    /// by code.
    /// </summary>
    public class Role : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Tên quyền")]
        public string RoleName;

        [DisplayNameAttribute("Mã quyền")]
        public string RoleCode;

        [DisplayNameAttribute("Ghi chú")]
        public string GhiChu;

        public bool NoDelete;
        public Role() { }
        public Role(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        protected override void OnSaving()
        {
            if (IsDeleted) return;
            // Both name and code must be non-empty. Null and the empty string are rejected alike,
            // and the exception aborts the save before anything is written.
            if (string.IsNullOrEmpty(RoleName)) throw new Exception("Tên quyền không được để trống!");
            if (string.IsNullOrEmpty(RoleCode)) throw new Exception("Mã quyền không được để trống!");
            // Uniqueness of RoleCode is checked only on insert, by looking up an existing Role
            // with the same code. Edits to an existing role skip this lookup.
            if (IsNewObject && EasyObject.FindObject<Role>("RoleCode", RoleCode) != null) throw new Exception("Mã quyền không được trùng!");

            if (IsNewObject)
            {
                // New roles always start with NoDelete false. The value is not touched on later
                // saves, so setting it to true after creation is kept.
                NoDelete = false;
            }
        }

        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion

        /// <summary>
        /// Creates and saves a role named Admin with code admin. If a role with code admin is
        /// already found, OnSaving throws and nothing is saved, so only the first call can succeed
        /// against a given store.
        /// </summary>
        public static void GenegateRole()
        {
            Role role = new Role();
            role.RoleName = "Admin";
            role.RoleCode = "admin";
            role.Save();
        }
    }
    /// <summary>
    /// Prepaid pass for one Customer and one DichVu that tracks quantity, price, usage count,
    /// payment and a bonus-use count.
    /// </summary>
    public class VeThang : EasyObject, IDXDataErrorInfo {

        [DisplayNameAttribute("Khách hàng")]
        public Customer KhachHangID;
        [DisplayNameAttribute("Dịch vụ")]
        public DichVu DichVuID;
        [DisplayNameAttribute("Ngày mua")]
        public DateTime NgayMua;
        [DisplayNameAttribute("Số lượng")]
        public int SoLuong;
        [DisplayNameAttribute("Giá")]
        public int Gia;
        [DisplayNameAttribute("Tổng tiền")]
        public int TongTien;
        [DisplayNameAttribute("Mã code")]
        public string MaCode;
        [DisplayNameAttribute("Số lần dùng")]
        public int SoLanDung;
        [DisplayNameAttribute("Tạm dừng")]
        public bool IsStop;
        [DisplayNameAttribute("Thanh toán")]
        public bool IsThanhToan;
       
        public bool IsEnable;
        public string ThanhToanBy;
 
        [DisplayNameAttribute("Khuyến mai")]
        public int LanKhuyenMai;
        public VeThang() { }
        public VeThang(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        protected override void OnSaving()
        {
            if (IsDeleted) return;
            // All derived fields are filled only on insert. KhachHangID must already be assigned
            // here, because building MaCode reads its MaKH.
            if (IsNewObject)
            {
                SoLanDung = 0;
                // The total is quantity times unit price; for example, 12 × 50000 gives 600000.
                // When SoLuong is zero or negative, TongTien keeps whatever the caller set.
                if (SoLuong > 0) TongTien = SoLuong * Gia;
                // The code is the customer's MaKH plus the purchase time down to the minute, so
                // two passes bought by the same customer in the same minute get the same MaCode.
                MaCode = KhachHangID.MaKH+DateTime.Now.ToString("yyyyMMddHHmm");
                // Every new pass starts unpaid and enabled, whatever the caller assigned.
                // ThanhToanBy is not set here.
                IsThanhToan = false;
                IsEnable = true;
                // Integer division grants one bonus use for each full ten bought, so 25 gives 2
                // and 9 gives 0.
                LanKhuyenMai = SoLuong/10;
            }
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Pass identified only by a caller-supplied MaCode, with a usage counter and a pause flag.
    /// </summary>
    public class VeVip : EasyObject, IDXDataErrorInfo
    {
        [DisplayNameAttribute("Ngày phát hành")]
        public DateTime NgayPhatHanh;
        [DisplayNameAttribute("Mã code")]
        public string MaCode;
        [DisplayNameAttribute("Số lần dùng")]
        public int SoLanDung;
        [DisplayNameAttribute("Tạm dừng")]
        public bool IsStop;
   
        public VeVip() { }
        public VeVip(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        protected override void OnSaving()
        {
            if (IsDeleted) return;
            // Unlike VeThang, the code is not generated here, so it must be set before saving.
            // Both null and empty are refused.
            if (string.IsNullOrEmpty(MaCode)) throw new Exception("Mã code không được để trống!");

            // The duplicate lookup runs only on insert, so changing the code of an existing pass
            // is not checked against other passes.
            if (IsNewObject && EasyObject.FindObject<VeVip>("MaCode", MaCode) != null) throw new Exception("Mã code không được trùng!");
            if (IsNewObject)
            {
                // The usage count always starts at zero for a new pass, even if the caller set
                // another value.
                SoLanDung = 0;
            }
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Branch record in which only TenCN is required. Deleted branches skip even that check.
    /// </summary>
    public class ChiNhanh : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Mã Chi Nhánh")]
        public string MaCN;
        [DisplayNameAttribute("Tên chi nhánh")]
        public string TenCN;
        [DisplayNameAttribute("Địa chỉ"), Size(256)]
        public string Diachi;
        [DisplayNameAttribute("Điện thoại")]
        public string DienThoai;
        [DisplayNameAttribute("Email")]
        public string Email;
        [DisplayNameAttribute("Quản lý")]
        public string QuanLy;
        [DisplayNameAttribute("Chức vụ")]
        public string ChucVu;
        public ChiNhanh() { }
        public ChiNhanh(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        protected override void OnSaving() {
            if (IsDeleted) return;
            if (string.IsNullOrEmpty(TenCN)) throw new Exception("Tên chi nhánh không được để trống!");
         
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Customer record whose MaKH is always rewritten to a code derived from its database ID after
    /// each save.
    /// </summary>
    public class Customer : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Mã Khách hàng")]
        public string MaKH;
        [DisplayNameAttribute("Tên")]
        public string Ten;
        [DisplayNameAttribute("Họ")]
        public string Ho;
        [DisplayNameAttribute("Họ tên")]
        public string HoTen;
        [DisplayNameAttribute("CMND")]
        public string CMT;
        [DisplayNameAttribute("Ngày sinh")]
        public DateTime NgaySinh;
        [DisplayNameAttribute("Email")]
        public string Email;
        [DisplayNameAttribute("Điện thoại")]
        public string DienThoai;
        [DisplayNameAttribute("Địa chỉ"), Size(256)]
        public string DiaChi;
        [DisplayNameAttribute("Loại khách hàng")]
        public string LoaiKH;
        [DisplayNameAttribute("Ngày tạo")]
        public DateTime NgayTao;
        [DisplayNameAttribute("Xóa")]
        public bool Xoa;
        [DisplayNameAttribute("Giới tính")]
        public int Gioi_Tinh;
        [DisplayNameAttribute("Mã thẻ")]
        public string Ma_The;
        [DisplayNameAttribute("Mã ĐK ban đầu")]
        public string Ma_DKBD;
        [DisplayNameAttribute("Thẻ từ ngày")]
        public DateTime GT_The_Tu;
        [DisplayNameAttribute("Thẻ đến ngày")]
        public DateTime GT_The_Den;
        [DisplayNameAttribute("Ngày miễn cùng")]
        public DateTime Mien_Cung_CT;
        [DisplayNameAttribute("Tên bệnh"), Size(4000)]
        public string Ten_Benh;
        [DisplayNameAttribute("Mã bệnh")]
        public string Ma_Benh;
        [DisplayNameAttribute("Mã bệnh khác")]
        public string Ma_BenhKhac;
        public string DonVi;
        public string MaSoThue;
       
        /// <summary>
        /// The image bytes sit behind an XPDelayedProperty named in DelayedAttribute. XPO loads
        /// them only when Anh is first read, so loading customers does not fetch every picture.
        /// </summary>
        private XPDelayedProperty document = new XPDelayedProperty();
        [DelayedAttribute("document"), DisplayNameAttribute("Ảnh")]
        
        public Byte[] Anh
        {
            get
            {
                return (Byte[])document.Value;
            }
            set
            {
                document.Value = value;
            }
        }
        public Customer() { }
        public Customer(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        protected override void OnSaving()
        {

            if (IsDeleted) return;
            // HoTen is the only required name field. Ten and Ho are neither checked nor combined
            // into HoTen here.
            if (string.IsNullOrEmpty(HoTen)) throw new Exception("Họ tên không được để trống!");
            // This check compares the MaKH held before the first save. OnSaved then replaces MaKH
            // with the ID-based code, so a value set by the caller matters only for this lookup.
            if (IsNewObject && FindObject<Customer>("MaKH", MaKH) != null) throw new Exception("Mã khách hàng không được trùng!");
            if (IsNewObject)
            {
                // The creation date comes from the local clock via DateTime.Now, not from
                // GetDateTimeNow as in Orders.
                NgayTao = DateTime.Now;
            }
        }
        protected override void OnSaved()
        {
            // The code is BN- followed by HKConvert.getIntToStringZeroHead applied to this.ID with
            // 6. Building it after the write lets it use the stored ID. When MaKH already equals
            // that code, the method returns, which is what ends the extra save below.
            if (MaKH == "BN-" + HKConvert.getIntToStringZeroHead(this.ID, 6)) return;
            MaKH = "BN-" + HKConvert.getIntToStringZeroHead(this.ID, 6);
            // Saving again from OnSaved writes MaKH back and runs OnSaving and OnSaved again, where
            // MaKH already holds the code and the check above ends it after this one extra save.
            base.Save();
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Service catalog entry with a base price, a staff price, a duration and a meal flag. TenDV is
    /// required, and MaDV is generated.
    /// </summary>
    public class DichVu : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Mã dịch vụ")]
        public string MaDV;
        [DisplayNameAttribute("Tên dịch vụ")]
        public string TenDV;
        [DisplayNameAttribute("Ghi chú")]
        public string GhiChu;
        [DisplayNameAttribute("Loại dịch vụ")]
        public string LoaiDV;
        
        [DisplayNameAttribute("VIP")]
        public bool vip;
        [DisplayNameAttribute("Giá cơ bản")]
        public int GiaCoBan;
        [DisplayNameAttribute("Thời gian")]
        public int ThoiGian;
        
        [DisplayNameAttribute("Giá Nhân Viên")]
        public int GiaNV;

        [DisplayNameAttribute("Hưởng xuất ăn")]
        public bool IsXuatAn;

        public DichVu() { }
        public DichVu(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        protected override void OnSaving() {
            if (IsDeleted) return;
            if (string.IsNullOrEmpty(TenDV)) throw new Exception("Tên dịch vụ không được để trống!");
            if (IsNewObject)
            {
                // Numbering works as in Order1 but uses the DichVu table and the DV prefix, so the
                // first service is DV1. Any MaDV set before the first save is overwritten.
                int nextID = Convert.ToInt32(Session.Evaluate<DichVu>(CriteriaOperator.Parse("Max(ID)"), null)) + 1;
                this.MaDV = "DV" + nextID.ToString();
            }
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Bed belonging to a Phong. It keeps a copy of the room's code in MaPhong.
    /// </summary>
    public class Giuong : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Phòng")]
        public Phong phong;
        [DisplayNameAttribute("Mã phòng")]
        public string MaPhong;
        [DisplayNameAttribute("Mã giường")]
        public string MaGiuong;
        [DisplayNameAttribute("Ghi chú"), Size(256)]
        public string GhiChu;
        public Giuong() { }
        public Giuong(Session session) : base(session) { }
        protected override void OnSaving()
        {
            if (IsDeleted) return;
            if (this.phong == null) throw new Exception("Phòng không để trống!");
            // Only null is refused here, so an empty MaGiuong string is accepted.
            if (this.MaGiuong == null) throw new Exception("Mã giường không để trống!");
            // The room code is copied again on every save, so after the room reference is changed,
            // MaPhong follows on the next save. It does not follow a later change to the room's
            // own MaPhong until the bed is saved again.
            this.MaPhong = this.phong.MaPhong;
            base.OnSaving();
        }
        public override void AfterConstruction() { base.AfterConstruction(); }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Staff record with a generated MaNV, a full name built from two parts, and a delayed-loaded
    /// photo like Customer.Anh.
    /// </summary>
    public class NhanVien : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Mã nhân viên")]
        public string MaNV;
        [DisplayNameAttribute("Chi nhánh")]
        public ChiNhanh chiNhanh;
        [DisplayNameAttribute("Mã chi nhánh")]
        public string MaCN;
        [DisplayNameAttribute("Tên")]
        public string HoTen;
        [DisplayNameAttribute("Họ")]
        public string HoTenDem;
        [DisplayNameAttribute("Tên đầy đủ")]
        public string HoTenFull;
        [DisplayNameAttribute("Ngày sinh")]
        public DateTime NgaySinh;
        [DisplayNameAttribute("CMND")]
        public string CMND;
        [DisplayNameAttribute("Điện thoại")]
        public string DienThoai;
        [DisplayNameAttribute("Email")]
        public string Email;
        [DisplayNameAttribute("Địa chỉ"), Size(256)]
        public string DiaChi;
        [DisplayNameAttribute("Giới tính")]
        public string GioiTinh;
        [DisplayNameAttribute("Nghỉ làm")]
        public bool NghiLam;
        [DisplayNameAttribute("Chức vụ")]
        public string ChucVu;
        private XPDelayedProperty document = new XPDelayedProperty();
        [DelayedAttribute("document"), DisplayNameAttribute("Ảnh")]

        public Byte[] Anh
        {
            get
            {
                return (Byte[])document.Value;
            }
            set
            {
                document.Value = value;
            }
        }
        public NhanVien() { }
        public NhanVien(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        protected override void OnSaving()
        {
            if (IsNewObject)
            {
                // Numbering works as in Order1 with the NV prefix: an empty table gives NV1, and a
                // highest ID of 7 gives NV8.
                int nextID = Convert.ToInt32(Session.Evaluate<NhanVien>(CriteriaOperator.Parse("Max(ID)"), null)) + 1;
                this.MaNV = "NV" + nextID.ToString();
            }
            // The full name is rebuilt on every save, deletes included. For example, HoTenDem
            // "Tran Thi" and HoTen "Mai" give "Tran Thi Mai". A null part is concatenated as empty
            // text, so a null HoTenDem yields " Mai" with a leading space.
            HoTenFull = HoTenDem + " " + HoTen;

            base.OnSaving();
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Invoice header. MaHD and NgayGioTao are filled on insert exactly as in Order1, but the
    /// numbers come from this type's own Max(ID).
    /// </summary>
    public class Orders : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Mã Hóa đơn")]
        public string MaHD;
        [DisplayNameAttribute("Tên khách hàng")]
        public string TenKH;
        [DisplayNameAttribute("Mã Khách hàng")]
        public string MaKH;
        [DisplayNameAttribute("Ngày tạo")]
        public DateTime NgayGioTao;
        [DisplayNameAttribute("Trạng thái")]
        public int TrangThai;
        [DisplayNameAttribute("Thời gian vào")]
        public DateTime ThoiGianVao;
        [DisplayNameAttribute("Thời gian ra")]
        public DateTime ThoiGianRa;
        [DisplayNameAttribute("Số lượng")]
        public int SoLuong;
        [DisplayNameAttribute("Ghi chú"), Size(256)]
        public string GhiChu;
        public Orders() { }
        public Orders(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        protected override void OnSaving()
        {
            if (IsNewObject) {
                // Orders and Order1 both use the HD prefix and count from separate tables, so each
                // sequence on its own never reuses its own last number plus one.
                int nextID = Convert.ToInt32(Session.Evaluate<Orders>(CriteriaOperator.Parse("Max(ID)"), null)) + 1;
                this.MaHD = "HD" + nextID.ToString();
                NgayGioTao = GetDateTimeNow(Session);
            }
            base.OnSaving();
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Order line that stores its invoice, room, service and staff as code strings. Nothing here
    /// checks that these codes match existing records.
    /// </summary>
    public class OrderDetail : EasyObject, IDXDataErrorInfo {
        
        [DisplayNameAttribute("Mã hóa đơn")]
        public string MaHD;
        [DisplayNameAttribute("Mã Phòng")]
        public string MaPhong;
        [DisplayNameAttribute("Mã dịch vụ")]
        public string MaDV;
        [DisplayNameAttribute("Mã Nhân viên")]
        public string MaNV;
        [DisplayNameAttribute("Giá")]
        public int gia;
        [DisplayNameAttribute("Ngày tạo")]
        public DateTime ngayTao;
        [DisplayNameAttribute("Giờ vào")]
        public DateTime GioVao;
        [DisplayNameAttribute("Giờ ra")]
        public DateTime GioRa;
        [DisplayNameAttribute("Trạng thái")]
        public int trangthai;
        [DisplayNameAttribute("Chiết khấu")]
        public int chietkhau;
        [DisplayNameAttribute("Số phút")]
        public int sophut;

        public bool IsChietkhau;
        public bool IsVIP;
        public bool IsVeThang;
        public string VeThang;
        public string CreateBy;

        [DisplayNameAttribute("Giá Nhân Viên")]
        public int GiaNV;

        [DisplayNameAttribute("Hưởng xuất ăn")]
        public bool IsXuatAn;

        public OrderDetail() { }
        public OrderDetail(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }
        protected override void OnSaving()
        {
            if (IsDeleted) return;
            if (IsNewObject) {
                // As in OrderDetail1, each new line is fixed at 60 minutes on insert, and later
                // saves leave sophut as stored.
                sophut = 60;
            }
            base.OnSaving();
        }
        protected override void OnSaved()
        {
            base.OnSaved();
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
    /// <summary>
    /// Room record with a unique name, a bed count of at least one, and a generated MaPhong that
    /// Giuong copies.
    /// </summary>
    public class Phong : EasyObject, IDXDataErrorInfo {
        [DisplayNameAttribute("Mã phòng")]
        public string MaPhong;
        [DisplayNameAttribute("Tên phòng")]
        public string TenPhong;
        [DisplayNameAttribute("Vip")]
        public bool VIP;
        [DisplayNameAttribute("Số giường")]
        public int sogiuong;
        public Phong() { }
        public Phong(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); }

        protected override void OnSaving()
        {
            if (IsDeleted) return;
            // Only a null name is refused, so an empty string passes this check. The bed count
            // must be 1 or more, so 0 and negative values throw.
            if (this.TenPhong == null) throw new Exception("Tên phòng không được để trống!");
            if (this.sogiuong <= 0) throw new Exception("Số giường phải lớn hơn 0");
            // The name must be unique only at insert time. The lookup is by TenPhong, not by the
            // generated MaPhong.
            if (IsNewObject && EasyObject.FindObject<Phong>("TenPhong", TenPhong) != null) throw new Exception("Tên phòng không được để trùng nhau!");
            if (IsNewObject)
            {
                // Numbering works as in Order1 with the P prefix, so the first room is P1 and a
                // highest ID of 9 gives P10.
                int nextID = Convert.ToInt32(Session.Evaluate<Phong>(CriteriaOperator.Parse("Max(ID)"), null)) + 1;
                this.MaPhong = "P" + nextID.ToString();
            }
            base.OnSaving();
        }
        protected override void OnSaved()
        {
        }
        #region IDXDataErrorInfo Members
        public void GetError(ErrorInfo info)
        {
        }
        public void GetPropertyError(string propertyName,
           ErrorInfo info)
        {
        }
        #endregion
    }
}
