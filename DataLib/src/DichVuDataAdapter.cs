/*
 * Loads service rows from the database into DichVuInfo objects. DichVuInfo is a plain property
 * bag, and DichVuDataAdapter has two static methods that use the same steps. Each builds a single
 * SqlParameter and calls DataHelper.ExecuteReader with Config.ConnectString and a command name. It
 * then hands the reader to DataHelper.GetInfo for one object or GetList for a list, and closes and
 * disposes the reader. No state is shared between calls beyond the configured connection string.
 */
using System;
using System.Collections.Generic;
using DataLib.Core.Logs;
using DataLib.Core.Helper;
using System.Data.SqlClient;
using DataLib.Core;

namespace DataLib
{
    /// <summary>
    /// Holder for one service row filled by DataHelper.GetInfo or GetList. There is no validation.
    /// Unset fields keep their type defaults: 0, false, null or DateTime.MinValue.
    /// </summary>
    public class DichVuInfo
    {
        /// <summary>
        /// Backing fields for the properties below. Each property reads and writes its field
        /// directly with no checks or conversion, so any value a caller or mapper sets is kept
        /// exactly as given.
        /// </summary>
        private int _id;
        private DateTime _lastUpdated;
        private string _updatedBy;
        private bool _isDelete;
        private string _maDV;
        private string _tenDV;
        private string _nhomDV;
        private string _loaiDV;
        private bool _vip;
        private int _optimisticLockField;
        private int _gcRecord;
        private int _giaCoBan;
        private int _thoiGian;
        private int _giaNV;
        private bool _isXuatAn;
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

        public string NhomDV
        {
            get
            {
                return _nhomDV;
            }
            set
            {
                _nhomDV = value;
            }
        }

        public string LoaiDV
        {
            get
            {
                return _loaiDV;
            }
            set
            {
                _loaiDV = value;
            }
        }

        /// <summary>
        /// Its public name is lowercase, unlike the other properties. Renaming it changes the
        /// public member that code using this class compiles against.
        /// </summary>
        public bool vip
        {
            get
            {
                return _vip;
            }
            set
            {
                _vip = value;
            }
        }

        public int OptimisticLockField
        {
            get
            {
                return _optimisticLockField;
            }
            set
            {
                _optimisticLockField = value;
            }
        }

        public int GCRecord
        {
            get
            {
                return _gcRecord;
            }
            set
            {
                _gcRecord = value;
            }
        }

        public int GiaCoBan
        {
            get
            {
                return _giaCoBan;
            }
            set
            {
                _giaCoBan = value;
            }
        }

        public int ThoiGian
        {
            get
            {
                return _thoiGian;
            }
            set
            {
                _thoiGian = value;
            }
        }

        public int GiaNV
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
    }

    /// <summary>
    /// Holds no state. Both methods are static, and each call builds its own parameter array and
    /// reader, so calls do not affect one another.
    /// </summary>
    public class DichVuDataAdapter
    {
        /// <summary>
        /// If the reader is null, this returns a new DichVuInfo with default fields, never null. A
        /// null check cannot tell a failed read apart.
        /// </summary>
        public static DichVuInfo GetDichVuInfo(string MaDV)
        {
            // This default object is returned only when the reader is null. On the other path it
            // is replaced outright by whatever GetInfo returns.
            DichVuInfo objInfo = new DichVuInfo();

            // A null MaDV becomes a parameter whose Value is null. SqlClient sends that as no
            // value, not as DBNull.
            SqlParameter[] pr = new SqlParameter[1]
            {
                new SqlParameter("@MaDV", MaDV)
            };

            // The second argument is the command name given to DataHelper, with
            // Config.ConnectString as the connection. The parameter name @MaDV must match what
            // that command expects.
            var dr = DataHelper.ExecuteReader(Config.ConnectString, "GetDichVuInfo", pr);
            if (dr != null)
            {
                objInfo = DataHelper.GetInfo<DichVuInfo>(dr);
                // Close and Dispose come after GetInfo because mapping reads from the open reader.
                // Closing first would leave nothing to read.
                dr.Close();
                dr.Dispose();
            }

            return objInfo;
        }

        /// <summary>
        /// Returns an empty list when the reader is null, so callers can iterate without a null
        /// check.
        /// </summary>
        public static List<DichVuInfo> GetListDichVu(string MaChiNhanh)
        {
            // Starts empty so a null reader still yields a usable list.
            List<DichVuInfo> lstList = new List<DichVuInfo>();

            SqlParameter[] pr = new SqlParameter[1]
            {
                new SqlParameter("@MaChiNhanh", MaChiNhanh)
            };

            // Same flow as GetDichVuInfo, but GetList maps all rows instead of one. The null check
            // covers only a null reader, so a reader with no rows still goes to GetList.
            var dr = DataHelper.ExecuteReader(Config.ConnectString, "GetListDichVu", pr);
            if (dr != null)
            {
                lstList = DataHelper.GetList<DichVuInfo>(dr);
                dr.Close();
                dr.Dispose();
            }
            
            return lstList;
        }

    }
}
