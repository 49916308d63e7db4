/*
 * Reads and writes the lines of an invoice, keyed by MaHD, through stored procedures on
 * Config.ConnectString. Reads map rows with DataHelper.GetInfo or GetList and then pass each line
 * through GetTrangThaiOrderDetail. That method sets the status label and may fill in GioRa, so
 * returned objects are already adjusted before a caller sees them. UpdateOrderDetail writes a
 * whole line back, sending unset dates and null or empty strings as NULL, and reports failure as
 * false. UpdateOrderDetailByUser lets SQL errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using DataLib.Core;
using DataLib.Core.Helper;

namespace DataLib
{
    public class OrderDetailAdapter
    {

        public static OrderDetailInfo GetOrderDetailInfo(int ID)
        {
            // A null reader leaves this new object in place, so the caller gets it, labelled and
            // adjusted, rather than null.
            OrderDetailInfo objOrderDetailInfo = new OrderDetailInfo();
            SqlParameter[] arrPa = new SqlParameter[] { new SqlParameter("@ID", ID) };
            IDataReader dr = DataHelper.ExecuteReader(Config.ConnectString, "GetOrderDetailInfo", arrPa);
            if (dr != null)
            {
                objOrderDetailInfo = DataHelper.GetInfo<OrderDetailInfo>(dr);
                dr.Close();
                dr.Dispose();
            }
            GetTrangThaiOrderDetail(objOrderDetailInfo);
            return objOrderDetailInfo;
        }

        /// <summary>
        /// Lists the lines of invoice MaHD within branch MaChiNhanh. An empty list comes back when
        /// the reader is null.
        /// </summary>
        public static List<OrderDetailInfo> GetListOrderDetail(string MaChiNhanh, string MaHD)
        {
            List<OrderDetailInfo> lb = new List<OrderDetailInfo>();
            SqlParameter[] arrPa = new SqlParameter[] 
            { 
                new SqlParameter("@MaChiNhanh", MaChiNhanh),
                new SqlParameter("@MaHD", MaHD)
            };
            IDataReader r = DataHelper.ExecuteReader(Config.ConnectString, "GetListOrderDetail", arrPa);
            if (r != null)
            {
                lb = DataHelper.GetList<OrderDetailInfo>(r);
                r.Close();
                r.Dispose();
            }
            foreach (OrderDetailInfo objOD in lb)
            {
                GetTrangThaiOrderDetail(objOD);
            }
            return lb;
        }

        /// <summary>
        /// Sets sTrangthai from trangthai for codes 0 to 5, using the same labels as
        /// OrderDataAdapter, and leaves it unchanged for other codes.
        /// </summary>
        private static void GetTrangThaiOrderDetail(OrderDetailInfo objOD)
        {
            if (objOD.trangthai == 0) objOD.sTrangthai = "Mới tạo nháp";
            if (objOD.trangthai == 1) objOD.sTrangthai = "Đặt trước";
            if (objOD.trangthai == 2) objOD.sTrangthai = "Đang sử dụng";
            if (objOD.trangthai == 3) objOD.sTrangthai = "Hết giờ chưa thanh toán";
            if (objOD.trangthai == 4) objOD.sTrangthai = "Đã thanh toán";
            if (objOD.trangthai == 5) objOD.sTrangthai = "Đã xuất HĐ";
            // When GioRa is earlier than GioVao, including an unset DateTime.MinValue, GioRa
            // becomes GioVao plus sophut minutes. For example, GioVao 14:00, GioRa unset and
            // sophut 90 give GioRa 15:30. The object is changed in place, so passing it back to
            // UpdateOrderDetail stores the computed time rather than NULL.
            if (objOD.GioVao > objOD.GioRa)
                objOD.GioRa = objOD.GioVao.AddMinutes(objOD.sophut);
        }

        /// <summary>
        /// Creates a draft line for invoice MaHD, with TrangThai sent as the string "0", and maps
        /// the row the procedure returns.
        /// </summary>
        public static OrderDetailInfo InserDraftOrderDetail(string MaHD)
        {
            OrderDetailInfo objOrderDetailInfo = new OrderDetailInfo();
            SqlParameter[] arrPa = new SqlParameter[] { new SqlParameter("@TrangThai", "0"), new SqlParameter("@MaHD", MaHD) };
            IDataReader dr = DataHelper.ExecuteReader(Config.ConnectString, "InserDraftOrderDetail", arrPa);
            if (dr != null)
            {
                objOrderDetailInfo = DataHelper.GetInfo<OrderDetailInfo>(dr);
                dr.Close();
                dr.Dispose();
            }
            GetTrangThaiOrderDetail(objOrderDetailInfo);
            return objOrderDetailInfo;
        }

        /// <summary>
        /// Uses its own connection and sends every field of the line on each call. Here UpdatedBy
        /// goes as NULL when null or empty, whereas OrderDataAdapter.UpdateOrder sends it as it
        /// stands. phong, dichvu, nhanvien, gia and the other non-string fields are passed without
        /// conversion.
        /// </summary>
        public static bool UpdateOrderDetail(OrderDetailInfo objOrderDetail)
        {
            bool isSuccess = true;
            SqlConnection sqlConn = new SqlConnection(Config.ConnectString);
            SqlCommand cmdSql = new SqlCommand("UpdateOrderDetail", sqlConn);
            cmdSql.CommandType = CommandType.StoredProcedure;
            cmdSql.Parameters.Add(new SqlParameter("@ID", objOrderDetail.ID));
            cmdSql.Parameters.Add(new SqlParameter("@LastUpdated", objOrderDetail.LastUpdated == DateTime.MinValue ? System.DBNull.Value : (object)objOrderDetail.LastUpdated));
            cmdSql.Parameters.Add(new SqlParameter("@UpdatedBy", !String.IsNullOrEmpty(objOrderDetail.UpdatedBy) ? (object)objOrderDetail.UpdatedBy : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@IsDelete", objOrderDetail.IsDelete));
            cmdSql.Parameters.Add(new SqlParameter("@orders", objOrderDetail.orders));
            
            cmdSql.Parameters.Add(new SqlParameter("@MaHD", objOrderDetail.MaHD));
            cmdSql.Parameters.Add(new SqlParameter("@phong", objOrderDetail.phong));
            cmdSql.Parameters.Add(new SqlParameter("@MaPhong", !String.IsNullOrEmpty(objOrderDetail.MaPhong) ? (object)objOrderDetail.MaPhong : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@dichvu", objOrderDetail.dichvu));
            cmdSql.Parameters.Add(new SqlParameter("@MaDV", !String.IsNullOrEmpty(objOrderDetail.MaDV) ? (object)objOrderDetail.MaDV : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@nhanvien", objOrderDetail.nhanvien));
            cmdSql.Parameters.Add(new SqlParameter("@MaNV", !String.IsNullOrEmpty(objOrderDetail.MaNV) ? (object)objOrderDetail.MaNV : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@gia", objOrderDetail.gia));
            cmdSql.Parameters.Add(new SqlParameter("@ngayTao", objOrderDetail.ngayTao == DateTime.MinValue ? System.DBNull.Value : (object)objOrderDetail.ngayTao));
            cmdSql.Parameters.Add(new SqlParameter("@GioVao", objOrderDetail.GioVao == DateTime.MinValue ? System.DBNull.Value : (object)objOrderDetail.GioVao));
            cmdSql.Parameters.Add(new SqlParameter("@GioRa", objOrderDetail.GioRa == DateTime.MinValue ? System.DBNull.Value : (object)objOrderDetail.GioRa));
            cmdSql.Parameters.Add(new SqlParameter("@trangthai", objOrderDetail.trangthai));
            cmdSql.Parameters.Add(new SqlParameter("@chietkhau", objOrderDetail.chietkhau));
            cmdSql.Parameters.Add(new SqlParameter("@sophut", objOrderDetail.sophut));
            cmdSql.Parameters.Add(new SqlParameter("@IsChietkhau", objOrderDetail.IsChietkhau));
            cmdSql.Parameters.Add(new SqlParameter("@IsVeThang", objOrderDetail.IsVeThang));
            cmdSql.Parameters.Add(new SqlParameter("@VeThang", !String.IsNullOrEmpty(objOrderDetail.VeThang) ? (object)objOrderDetail.VeThang : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@IsVIP", objOrderDetail.IsVIP));
            cmdSql.Parameters.Add(new SqlParameter("@giaNV", objOrderDetail.giaNV));
            cmdSql.Parameters.Add(new SqlParameter("@IsXuatAn", objOrderDetail.IsXuatAn));
            cmdSql.Parameters.Add(new SqlParameter("@SdtNV", !String.IsNullOrEmpty(objOrderDetail.SdtNV) ? (object)objOrderDetail.SdtNV : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@CreateBy", !String.IsNullOrEmpty(objOrderDetail.CreateBy) ? (object)objOrderDetail.CreateBy : System.DBNull.Value));

            // Any exception becomes false and is not rethrown. The connection is closed in finally
            // whether or not Open succeeded.
            try
            {
                sqlConn.Open();
                cmdSql.ExecuteNonQuery();
            }
            catch (Exception)
            {
                isSuccess = false;
            }
            finally
            {
                sqlConn.Close();
            }
            return isSuccess;
        }

        /// <summary>
        /// Stamps every line of the invoice with the user. Returns the rows affected; a SqlException
        /// reaches the caller.
        /// </summary>
        public static int UpdateOrderDetailByUser(string MaHD, string userName)
        {
            SqlParameter[] arrPa = new SqlParameter[] { new SqlParameter("@MaHD", MaHD), new SqlParameter("@UserName", userName) };
            return DataHelper.ExecuteNonQuery(Config.ConnectString, "UpdateOrderDetailByUser", arrPa);
        }
    }
}
