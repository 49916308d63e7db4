/*
 * Holds one order header as a bag of values with no logic except the IsDelete conversion. Every
 * other property stores what it is given, so nulls, negatives and DateTime.MinValue pass through
 * unchanged. Until set, strings are null, numbers 0, flags false and dates DateTime.MinValue.
 * Related values are not kept in step, so a caller that changes a status, count or amount must
 * update its partners itself.
 */
using System;
using System.Web;

namespace DataLib
{
    /// <summary>
    /// Order header read and written by OrderDataAdapter. UpdateOrder, ThanhToanOrder and
    /// TraPhongOrder send ID, LastUpdated, UpdatedBy, IsDelete, MaHD, TenKH, NgayGioTao, TrangThai,
    /// ThoiGianVao, ThoiGianRa, SoLuong, GhiChu, MaKH, CreateBy, CodeVeThang, IsKhamBenh,
    /// TrangThaiThanhToan and NgayThanhToan. The other properties are read only.
    /// </summary>
    public class OrderInfo
    {
        #region ContructorInfo
        public OrderInfo()
        {
        }
        #endregion
        #region PrivateMembers
        /// <summary>
        /// Backing fields are private and reached only through the properties below. No other
        /// member of the class reads them.
        /// </summary>
        private Int32 _id;
        private string _maYC;
        private string _mahd;
        private string _makh;
        private string _tenkh;
        private string _userTao;
        private DateTime _lastUpdated;
        /// <summary>
        /// Only IsDelete reads or writes this. A new instance holds 0, so IsDelete starts false.
        /// </summary>
        private int _isDelete;
        private String _updatedBy;
        private string _maCN;
        private int _trangthai;
        private DateTime _ngayGioTao;
        /// <summary>
        /// Kept apart from _soLuong; neither property updates the other.
        /// </summary>
        private int _soluongdv;
        private string _sTrangthai;
        private int _soLuong;
        /// <summary>
        /// Totals are stored, not computed. With TongTien 500000 and TongTienduocgiam 50000,
        /// TienThanhToan does not become 450000: it keeps whatever was last set, which is 0 on a
        /// new instance.
        /// </summary>
        private int _tongTien;
        private string _listPhong;
        private string _ghichu;
        private string _createBy;
        private int _slVeThang;
        private int _slVIP;
        private int _tongTienduocgiam;
        private int _tienThanhToan;
        private int _trangThaiThanhToan;
        private DateTime _ngayThanhToan;
        private string _codeVeThang;
        private bool _isKhamBenh;
        #endregion
        #region PublicProperties
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string MaYC
        {
            get { return _maYC; }
            set { _maYC = value; }
        }
        public string MaHD
        {
            get { return _mahd; }
            set { _mahd = value; }
        }
        public string MaKH
        {
            get { return _makh; }
            set { _makh = value; }
        }
        public string TenKH
        {
            get { return _tenkh; }
            set { _tenkh = value; }
        }

        public string UserTao
        {
            get { return _userTao; }
            set { _userTao = value; }
        }

        public DateTime LastUpdated
        {
            get { return _lastUpdated; }
            set { _lastUpdated = value; }
        }

        public string UpdatedBy
        {
            get { return _updatedBy; }
            set { _updatedBy = value; }
        }
        public string MaCN
        {
            get { return _maCN; }
            set { _maCN = value; }
        }
        /// <summary>
        /// Setting this leaves sTrangThai untouched, so the two can disagree until the text is
        /// refreshed.
        /// </summary>
        public Int32 TrangThai
        {
            get { return _trangthai; }
            set { _trangthai = value; }
        }
        /// <summary>
        /// GetTrangThaiOrder fills this from TrangThai. It is left as it was for values outside 0
        /// to 5.
        /// </summary>
        public string sTrangThai
        {
            get { return _sTrangthai; }
            set { _sTrangthai = value; }
        }
        public string GhiChu
        {
            get { return _ghichu; }
            set { _ghichu = value; }
        }
        /// <summary>
        /// Auto-property with no backing field; like the other dates it starts at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime TimeActive { get; set; }
        /// <summary>
        /// DateTime.MinValue here means unset, and UpdateOrder, ThanhToanOrder and TraPhongOrder send
        /// it as NULL.
        /// </summary>
        public DateTime NgayGioTao
        {
            get { return _ngayGioTao; }
            set { _ngayGioTao = value; }

        }
        /// <summary>
        /// Held as 1 or 0, and only 1 reads as true.
        /// </summary>
        public bool IsDelete
        {
            get
            {
                return (_isDelete == 1);
            }
            set
            {
                // true stores 1 and false stores 0, so through this class the field never holds
                // any other value.
                _isDelete = (value == true) ? 1 : 0;
            }
        }
        public Int32 soluongdv
        {
            get { return _soluongdv; }
            set { _soluongdv = value; }
        }
        public Int32 SoLuong
        {
            get { return _soLuong; }
            set { _soLuong = value; }
        }
        public Int32 TongTien
        {
            get { return _tongTien; }
            set { _tongTien = value; }
        }
        public DateTime OrderTime { get; set; }
        /// <summary>
        /// Nothing here checks that ThoiGianRa falls after ThoiGianVao, or that either was set.
        /// </summary>
        public DateTime ThoiGianVao { get; set; }
        public DateTime ThoiGianRa { get; set; }
        /// <summary>
        /// Held as one string; this class neither splits nor checks it.
        /// </summary>
        public string listPhong
        {
            get { return this._listPhong; }
            set { this._listPhong = value; }
        }
        public string CreateBy
        {
            get { return _createBy; }
            set { _createBy = value; }
        }
        /// <summary>
        /// Not tied to CodeVeThang: slVeThang may be nonzero while CodeVeThang is null, or the
        /// reverse.
        /// </summary>
        public Int32 slVeThang
        {
            get { return _slVeThang; }
            set { _slVeThang = value; }
        }
        public Int32 slVIP
        {
            get { return _slVIP; }
            set { _slVIP = value; }
        }
        public Int32 TongTienduocgiam
        {
            get { return _tongTienduocgiam; }
            set { _tongTienduocgiam = value; }
        }
        public Int32 TienThanhToan
        {
            get { return _tienThanhToan; }
            set { _tienThanhToan = value; }
        }
        public Int32 TrangThaiThanhToan
        {
            get { return _trangThaiThanhToan; }
            set { _trangThaiThanhToan = value; }
        }
        /// <summary>
        /// Starts at DateTime.MinValue and is not tied to TrangThaiThanhToan, so a nonzero
        /// TrangThaiThanhToan can sit beside an unset date.
        /// </summary>
        public DateTime NgayThanhToan
        {
            get { return _ngayThanhToan; }
            set { _ngayThanhToan = value; }
        }
        public string CodeVeThang
        {
            get { return _codeVeThang; }
            set { _codeVeThang = value; }
        }
        /// <summary>
        /// A plain bool, false until set; unlike IsDelete it has no int backing.
        /// </summary>
        public bool IsKhamBenh
        {
            get { return _isKhamBenh; }
            set { _isKhamBenh = value; }
        }
        #endregion
    }
}
