/*
 * Holds one order detail row as a mutable object in which each public property reads and writes
 * one private field, with no validation and no derived values. DynamicBuilder, earlier in this
 * document, can fill such an object from a reader row by matching column names to property names
 * while ignoring letter case, so renaming a property changes which column fills it. A DBNull
 * column leaves the field at its default, which is 0, false, null or DateTime.MinValue.
 */
using System;

namespace DataLib
{
    /// <summary>
    /// Holder for one order detail row. Room, service and staff each have an int field and a string
    /// code field: phong and MaPhong, dichvu and MaDV, nhanvien and MaNV. Nothing here keeps each
    /// pair consistent, and setting one never updates the other. TenDV, TenPhong and HoTenNV are
    /// stored separately as well, so they can disagree with the codes.
    /// </summary>
    public class OrderDetailInfo
    {
        private int _id;
        private DateTime _lastUpdated;
        private string _updatedBy;
        private bool _isDelete;
        /// <summary>
        /// orders is an int and MaHD is a string code. Like the pairs named in the class summary,
        /// nothing ties the two together.
        /// </summary>
        private int _orders;
        private string _maHD;
        private int _phong;
        private string _maPhong;
        private int _dichvu;
        private string _maDV;
        private int _nhanvien;
        private string _maNV;
        /// <summary>
        /// gia and giaNV are separate ints. Neither is computed from the other, or from chietkhau
        /// or khuyenmai, so any total must be worked out by the caller.
        /// </summary>
        private int _gia;
        /// <summary>
        /// ngayTao, GioVao and GioRa default to DateTime.MinValue when unset. Nothing checks that
        /// GioRa is after GioVao.
        /// </summary>
        private DateTime _ngayTao;
        private DateTime _gioVao;
        private DateTime _gioRa;
        /// <summary>
        /// trangthai and sTrangthai are independent. Unlike the room list, nothing here derives the
        /// label from the number, so whoever fills one must fill the other.
        /// </summary>
        private int _trangthai;
        /// <summary>
        /// gia, chietkhau, khuyenmai and sophut are plain ints with no range check. Negative values
        /// and zero are accepted as given.
        /// </summary>
        private int _chietkhau;
        private int _khuyenmai;
        /// <summary>
        /// sophut is not derived from GioVao and GioRa. For example, setting GioVao to 10:00 and
        /// GioRa to 11:30 leaves sophut at whatever it held before, not 90.
        /// </summary>
        private int _sophut;
        private string _tenDV;
        private string _tenPhong;
        private string _hoTenNV;
        private string _sTrangthai;
        /// <summary>
        /// sott is a string, so ordering by it compares text: "10" sorts before "9".
        /// </summary>
        private string _sott;
        /// <summary>
        /// IsChietkhau is a flag with no link to the chietkhau amount. It can be true while
        /// chietkhau is 0, or false while chietkhau is 15.
        /// </summary>
        private bool _isChietkhau;
        /// <summary>
        /// IsVeThang and VeThang are stored separately. A row can carry VeThang text while
        /// IsVeThang is false, and setting one leaves the other unchanged.
        /// </summary>
        private bool _isVeThang;
        private string _veThang;
        private bool _isVIP;
        private int _giaNV;
        private bool _isXuatAn;
        /// <summary>
        /// SdtNV is kept as the text given, with no format or length check.
        /// </summary>
        private string _sdtNV;
        private string _createBy;
        /// <summary>
        /// Each property below is a plain get and set over its field. Setters run no checks and
        /// raise no change notifications, so bound controls see a new value only when they read it
        /// again.
        /// </summary>
        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public DateTime LastUpdated
        {
            get
            {
                return _lastUpdated;
            }
            set
            {
                _lastUpdated = value;
            }
        }

        public string UpdatedBy
        {
            get
            {
                return _updatedBy;
            }
            set
            {
                _updatedBy = value;
            }
        }

        public bool IsDelete
        {
            get
            {
                return _isDelete;
            }
            set
            {
                _isDelete = value;
            }
        }

        /// <summary>
        /// Several property names start in lower case, such as orders, phong, dichvu and trangthai.
        /// A match that ignores case, as DynamicBuilder uses, still pairs them with columns such as
        /// Phong. A case-sensitive lookup would miss them and leave the fields at their defaults.
        /// </summary>
        public int orders
        {
            get
            {
                return _orders;
            }
            set
            {
                _orders = value;
            }
        }

        public string MaHD
        {
            get
            {
                return _maHD;
            }
            set
            {
                _maHD = value;
            }
        }

        public int phong
        {
            get
            {
                return _phong;
            }
            set
            {
                _phong = value;
            }
        }

        public string MaPhong
        {
            get
            {
                return _maPhong;
            }
            set
            {
                _maPhong = value;
            }
        }

        public int dichvu
        {
            get
            {
                return _dichvu;
            }
            set
            {
                _dichvu = value;
            }
        }

        public string MaDV
        {
            get
            {
                return _maDV;
            }
            set
            {
                _maDV = value;
            }
        }

        public int nhanvien
        {
            get
            {
                return _nhanvien;
            }
            set
            {
                _nhanvien = value;
            }
        }

        public string MaNV
        {
            get
            {
                return _maNV;
            }
            set
            {
                _maNV = value;
            }
        }

        public int gia
        {
            get
            {
                return _gia;
            }
            set
            {
                _gia = value;
            }
        }

        /// <summary>
        /// ngayTao also starts in lower case, unlike GioVao and GioRa. It is still found by a
        /// lookup that ignores case.
        /// </summary>
        public DateTime ngayTao
        {
            get
            {
                return _ngayTao;
            }
            set
            {
                _ngayTao = value;
            }
        }

        public DateTime GioVao
        {
            get
            {
                return _gioVao;
            }
            set
            {
                _gioVao = value;
            }
        }

        public DateTime GioRa
        {
            get
            {
                return _gioRa;
            }
            set
            {
                _gioRa = value;
            }
        }

        public int trangthai
        {
            get
            {
                return _trangthai;
            }
            set
            {
                _trangthai = value;
            }
        }

        public int chietkhau
        {
            get
            {
                return _chietkhau;
            }
            set
            {
                _chietkhau = value;
            }
        }

        public int khuyenmai
        {
            get
            {
                return _khuyenmai;
            }
            set
            {
                _khuyenmai = value;
            }
        }

        public int sophut
        {
            get
            {
                return _sophut;
            }
            set
            {
                _sophut = value;
            }
        }

        public string TenDV
        {
            get
            {
                return _tenDV;
            }
            set
            {
                _tenDV = value;
            }
        }

        public string TenPhong
        {
            get
            {
                return _tenPhong;
            }
            set
            {
                _tenPhong = value;
            }
        }

        public string HoTenNV
        {
            get
            {
                return _hoTenNV;
            }
            set
            {
                _hoTenNV = value;
            }
        }

        /// <summary>
        /// sTrangthai uses a lower-case t, while OrderInfo uses sTrangThai. Reflection that ignores
        /// case treats the two spellings alike, but code that compares names exactly does not.
        /// </summary>
        public string sTrangthai
        {
            get
            {
                return _sTrangthai;
            }
            set
            {
                _sTrangthai = value;
            }
        }

        /// <summary>
        /// sott keeps whatever text is set, including null or an empty string. Nothing here numbers
        /// the rows.
        /// </summary>
        public string sott
        {
            get
            {
                return _sott;
            }
            set
            {
                _sott = value;
            }
        }

        public bool IsChietkhau
        {
            get
            {
                return _isChietkhau;
            }
            set
            {
                _isChietkhau = value;
            }
        }

        public bool IsVeThang
        {
            get
            {
                return _isVeThang;
            }
            set
            {
                _isVeThang = value;
            }
        }

        public string VeThang
        {
            get
            {
                return _veThang;
            }
            set
            {
                _veThang = value;
            }
        }

        public bool IsVIP
        {
            get
            {
                return _isVIP;
            }
            set
            {
                _isVIP = value;
            }
        }

        /// <summary>
        /// giaNV is an int with no range check, the same as gia. A negative value or 0 is stored as
        /// given.
        /// </summary>
        public int giaNV
        {
            get
            {
                return _giaNV;
            }
            set
            {
                _giaNV = value;
            }
        }

        /// <summary>
        /// IsXuatAn is a plain flag. Nothing in this class reads it or changes any other field when
        /// it is set.
        /// </summary>
        public bool IsXuatAn
        {
            get
            {
                return _isXuatAn;
            }
            set
            {
                _isXuatAn = value;
            }
        }

        public string SdtNV
        {
            get
            {
                return _sdtNV;
            }
            set
            {
                _sdtNV = value;
            }
        }

        /// <summary>
        /// CreateBy and UpdatedBy are independent strings, and neither is filled in automatically
        /// here. LastUpdated is likewise not stamped when another property changes.
        /// </summary>
        public string CreateBy
        {
            get
            {
                return _createBy;
            }
            set
            {
                _createBy = value;
            }
        }
    }
}
