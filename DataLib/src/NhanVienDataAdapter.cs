/*
 * Defines NhanVienInfo, an employee record made only of get/set properties, and a static adapter
 * that fills it from stored procedures. Each adapter method wraps its one argument in a
 * SqlParameter and calls DataHelper.ExecuteReader with Config.ConnectString. It then passes the
 * reader to DataHelper.GetInfo or GetList, which turn rows into NhanVienInfo objects and close the
 * reader. DataHelper catches only DataException, so a SqlException raised while opening or
 * executing reaches the caller of these methods.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DataLib.Core;
using DataLib.Core.Helper;

namespace DataLib
{
	/// <summary>
	/// Summary description for NhanVienInfo.
	/// </summary>
	
	public class NhanVienInfo
    {

		private int pId;
		public int ID 
		{
			get 
			{
				return pId;
			}
			set 
			{
				pId = value;
			}
		}

		private DateTime pLastUpdated;
		public DateTime LastUpdated 
		{
			get 
			{
				return pLastUpdated;
			}
			set 
			{
				pLastUpdated = value;
			}
		}

		private string pUpdatedBy;
		public string UpdatedBy 
		{
			get 
			{
				return pUpdatedBy;
			}
			set 
			{
				pUpdatedBy = value;
			}
		}

		private bool pIsDelete;
		public bool IsDelete 
		{
			get 
			{
				return pIsDelete;
			}
			set 
			{
				pIsDelete = value;
			}
		}

		private string pMaNV;
		public string MaNV 
		{
			get 
			{
				return pMaNV;
			}
			set 
			{
				pMaNV = value;
			}
		}

		private string pchiNhanh;
		public string chiNhanh 
		{
			get 
			{
				return pchiNhanh;
			}
			set 
			{
				pchiNhanh = value;
			}
		}

		private string pMaCN;
		public string MaCN 
		{
			get 
			{
				return pMaCN;
			}
			set 
			{
				pMaCN = value;
			}
		}

		private string pHoTen;
		public string HoTen 
		{
			get 
			{
				return pHoTen;
			}
			set 
			{
				pHoTen = value;
			}
		}

		private DateTime pNgaySinh;
		public DateTime NgaySinh 
		{
			get 
			{
				return pNgaySinh;
			}
			set 
			{
				pNgaySinh = value;
			}
		}

		/// <summary>
		/// Held as an int, so it can store only values within the Int32 range.
		/// </summary>
		private int pCMND;
		public int CMND 
		{
			get 
			{
				return pCMND;
			}
			set 
			{
				pCMND = value;
			}
		}

		private string pDienThoai;
		public string DienThoai 
		{
			get 
			{
				return pDienThoai;
			}
			set 
			{
				pDienThoai = value;
			}
		}

		private string pEmail;
		public string Email 
		{
			get 
			{
				return pEmail;
			}
			set 
			{
				pEmail = value;
			}
		}

		private string pDiaChi;
		public string DiaChi 
		{
			get 
			{
				return pDiaChi;
			}
			set 
			{
				pDiaChi = value;
			}
		}

		private string pGioiTinh;
		public string GioiTinh 
		{
			get 
			{
				return pGioiTinh;
			}
			set 
			{
				pGioiTinh = value;
			}
		}

		private int pNghiLam;
		public int NghiLam 
		{
			get 
			{
				return pNghiLam;
			}
			set 
			{
				pNghiLam = value;
			}
		}

		private string pAnh;
		public string Anh 
		{
			get 
			{
				return pAnh;
			}
			set 
			{
				pAnh = value;
			}
		}

		private int pOptimisticLockField;
		public int OptimisticLockField 
		{
			get 
			{
				return pOptimisticLockField;
			}
			set 
			{
				pOptimisticLockField = value;
			}
		}

		private string pTrangThaiNV;
		public string TrangThaiNV 
		{
			get 
			{
				return pTrangThaiNV;
			}
			set 
			{
				pTrangThaiNV = value;
			}
		}

		private string pTTLamViec;
		public string TTLamViec 
		{
			get 
			{
				return pTTLamViec;
			}
			set 
			{
				pTTLamViec = value;
			}
		}

		private string pPhongLamviec;
		public string PhongLamviec 
		{
			get 
			{
				return pPhongLamviec;
			}
			set 
			{
				pPhongLamviec = value;
			}
		}

		private string pHoTenFull;
		public string HoTenFull 
		{
			get 
			{
				return pHoTenFull;
			}
			set 
			{
				pHoTenFull = value;
			}
		}

		private DateTime pGioVao;
		public DateTime GioVao 
		{
			get 
			{
				return pGioVao;
			}
			set 
			{
				pGioVao = value;
			}
		}

		private double psTimeUser;
		public double sTimeUser 
		{
			get 
			{
				return psTimeUser;
			}
			set 
			{
				psTimeUser = value;
			}
		}

		private double psTimeLeft;
		public double sTimeLeft 
		{
			get 
			{
				return psTimeLeft;
			}
			set 
			{
				psTimeLeft = value;
			}
		}

	}
	
	/// <summary>
	/// Summary description for NhanVienDataAdapter.
	/// </summary>
	public class NhanVienDataAdapter
	{
        /// <summary>
        /// Lấy thông từ bản nhân viên
        /// </summary>
        /// <param name="MaNV">Mã nhân viên</param>
        /// <returns></returns>
        public static NhanVienInfo GetNhanVienInfo(string MaNV)
        {
            // Starts as an empty object, so a null reader gives the caller an object with default
            // property values rather than null.
            NhanVienInfo info = new NhanVienInfo();

            SqlParameter[] sqlparam = { new SqlParameter("@MaNV", MaNV) };
            // The reader is null only when DataHelper caught and logged a DataException.
            var reader = DataHelper.ExecuteReader(Config.ConnectString, "GetNhanVienInfo", sqlparam);
            if (reader != null)
            {
                // GetInfo reads only the first row. If the procedure returns no rows, it yields
                // default(T), which is null for this class. So an unknown MaNV gives null, while a
                // connection failure gives the empty object created above.
                info = DataHelper.GetInfo<NhanVienInfo>(reader);
                // GetInfo has already closed and disposed this reader in its finally block.
                // Because the reader was opened with CommandBehavior.CloseConnection, that also
                // closed its connection.
                reader.Close(); reader.Dispose();
            }
            return info;
        }


        /// <summary>
        /// Lấy danh sách nhân viên theo chi nhánh
        /// </summary>
        /// <param name="MaChiNhanh">Mã chi nhánh</param>
        /// <returns></returns>
        public static List<NhanVienInfo> GetListNhanVien(string MaChiNhanh)
        {
            // Starts as an empty list, so a null reader gives the caller zero items rather than
            // null.
            List<NhanVienInfo> list = new List<NhanVienInfo>();

            SqlParameter[] sqlparam = { new SqlParameter("@MaChiNhanh", MaChiNhanh) };
            var reader = DataHelper.ExecuteReader(Config.ConnectString, "GetListNhanVien", sqlparam);
            if (reader != null)
            {
                // GetList returns null only for a null reader, which is ruled out here. So the
                // result is a list with one entry per row, and it is empty when MaChiNhanh matches
                // nothing.
                list = DataHelper.GetList<NhanVienInfo>(reader);
                reader.Close(); reader.Dispose();
            }
            return list;
        }
    }


}
