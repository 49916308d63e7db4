/*
 * Reads and writes orders through stored procedures on Config.ConnectString. Read methods get rows
 * from DataHelper.ExecuteReader, map them with DataHelper.GetInfo or GetList, and close the
 * reader. Each mapped order then goes through GetTrangThaiOrder, which fills sTrangThai from the
 * numeric TrangThai for codes 0 to 5. Write methods open their own SqlConnection and build a full
 * parameter set from an OrderInfo, sending unset dates and null or empty strings as NULL. They
 * report any exception as a false result instead of throwing. TraPhongOrder and ThanhToanOrder
 * share one body and differ only in the procedure they call.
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
    public class OrderDataAdapter
    {
        public static OrderInfo GetOrderInfo(String MaHD)
        {
            // Starting with a new OrderInfo means that when ExecuteReader returns null, the caller
            // still gets a non-null object rather than null, and it is labelled like any other.
            OrderInfo objOrderInfo = new OrderInfo();
            SqlParameter[] arrPa = new SqlParameter[] { new SqlParameter("@MaHD", MaHD) };
            IDataReader dr = DataHelper.ExecuteReader(Config.ConnectString, "GetOrderInfo", arrPa);
            if (dr != null)
            {
                // The reader is closed and disposed only inside this branch, after GetInfo has
                // mapped it. The label is applied afterwards, so it reflects the TrangThai that
                // was mapped.
                objOrderInfo = DataHelper.GetInfo<OrderInfo>(dr);
                dr.Close();
                dr.Dispose();
            }
            GetTrangThaiOrder(objOrderInfo);
            return objOrderInfo;
        }

        /// <summary>
        /// Asks the InserDraftOrder procedure to create a draft, with TrangThai passed as the
        /// string "0". It maps whatever row the procedure returns back into an OrderInfo, then
        /// labels it the same way GetOrderInfo does.
        /// </summary>
        public static OrderInfo InserDraftOrder()
        {
            OrderInfo objOrderInfo = new OrderInfo();
            SqlParameter[] arrPa = new SqlParameter[] { new SqlParameter("@TrangThai", "0")};
            IDataReader dr = DataHelper.ExecuteReader(Config.ConnectString, "InserDraftOrder", arrPa);
            if (dr != null)
            {
                objOrderInfo = DataHelper.GetInfo<OrderInfo>(dr);
                dr.Close();
                dr.Dispose();
            }
            GetTrangThaiOrder(objOrderInfo);
            return objOrderInfo;
        }        
        /// <summary>
        /// Sends every field of the order on each call, so the procedure receives objOrder's values
        /// for all of them, not just the one a caller changed. Load the full order first, for
        /// example with GetOrderInfo, before changing a single field.
        /// </summary>
        public static bool UpdateOrder(OrderInfo objOrder)
        {
            bool isSuccess = true;
            SqlConnection sqlConn = new SqlConnection(Config.ConnectString);
            SqlCommand cmdSql = new SqlCommand("UpdateOrder", sqlConn);
            cmdSql.CommandType = CommandType.StoredProcedure;
            cmdSql.Parameters.Add(new SqlParameter("@ID", objOrder.ID));
            // DateTime.MinValue means unset and goes as NULL, since the SQL Server datetime type
            // cannot hold it. NgayGioTao, ThoiGianVao, ThoiGianRa and NgayThanhToan below follow the
            // same rule.
            cmdSql.Parameters.Add(new SqlParameter("@LastUpdated", objOrder.LastUpdated == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.LastUpdated));
            cmdSql.Parameters.Add(new SqlParameter("@UpdatedBy", objOrder.UpdatedBy));
            cmdSql.Parameters.Add(new SqlParameter("@IsDelete", objOrder.IsDelete));
            cmdSql.Parameters.Add(new SqlParameter("@MaHD", objOrder.MaHD));
            // Null and empty strings both go as NULL. GhiChu, MaKH, CreateBy and CodeVeThang
            // follow the same rule, while UpdatedBy and MaHD are passed as they stand.
            cmdSql.Parameters.Add(new SqlParameter("@TenKH", !String.IsNullOrEmpty(objOrder.TenKH) ? (object)objOrder.TenKH : System.DBNull.Value)); 
            cmdSql.Parameters.Add(new SqlParameter("@NgayGioTao", objOrder.NgayGioTao == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.NgayGioTao));
            cmdSql.Parameters.Add(new SqlParameter("@TrangThai", objOrder.TrangThai));
            cmdSql.Parameters.Add(new SqlParameter("@ThoiGianVao", objOrder.ThoiGianVao == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.ThoiGianVao));
            cmdSql.Parameters.Add(new SqlParameter("@ThoiGianRa", objOrder.ThoiGianRa == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.ThoiGianRa));
            cmdSql.Parameters.Add(new SqlParameter("@SoLuong", objOrder.SoLuong));
            cmdSql.Parameters.Add(new SqlParameter("@GhiChu", !String.IsNullOrEmpty(objOrder.GhiChu) ? (object)objOrder.GhiChu : System.DBNull.Value)); 
            cmdSql.Parameters.Add(new SqlParameter("@MaKH", !String.IsNullOrEmpty(objOrder.MaKH) ? (object)objOrder.MaKH : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@CreateBy", !String.IsNullOrEmpty(objOrder.CreateBy) ? (object)objOrder.CreateBy : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@CodeVeThang", !String.IsNullOrEmpty(objOrder.CodeVeThang) ? (object)objOrder.CodeVeThang : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@IsKhamBenh", objOrder.IsKhamBenh));
            cmdSql.Parameters.Add(new SqlParameter("@TrangThaiThanhToan", objOrder.TrangThaiThanhToan));
            cmdSql.Parameters.Add(new SqlParameter("@NgayThanhToan", objOrder.NgayThanhToan == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.NgayThanhToan));
            // Any exception, from Open or from the procedure, is swallowed and becomes false, so
            // the caller cannot see the cause. The finally block closes the connection on both
            // paths, including when Open itself failed.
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
        /// Maps TrangThai codes 0 to 5 to their display labels in sTrangThai; any other value
        /// leaves sTrangThai as it was. Every read method in this class calls it after mapping.
        /// OrderDetailAdapter keeps the same six labels for its own status field.
        /// </summary>
        private static void GetTrangThaiOrder(OrderInfo objOrder)
        {
            if (objOrder.TrangThai == 0) objOrder.sTrangThai = "Mới tạo nháp";
            if (objOrder.TrangThai == 1) objOrder.sTrangThai = "Đặt trước";
            if (objOrder.TrangThai == 2) objOrder.sTrangThai = "Đang sử dụng";
            if (objOrder.TrangThai == 3) objOrder.sTrangThai = "Hết giờ chưa thanh toán";
            if (objOrder.TrangThai == 4) objOrder.sTrangThai = "Đã thanh toán";
            if (objOrder.TrangThai == 5) objOrder.sTrangThai = "Đã xuất HĐ";
        }
        /// <summary>
        /// Returns the orders of one branch with the given status code, each labelled. When the
        /// reader is null, the result is an empty list rather than null.
        /// </summary>
        public static List<OrderInfo> GetListOrder(string MaChiNhanh, int trangthai)
        {
            List<OrderInfo> lb = new List<OrderInfo>();
            SqlParameter[] arrPa = new SqlParameter[] 
            { 
                new SqlParameter("@MaChiNhanh", MaChiNhanh),
                new SqlParameter("@TrangThai", trangthai) 
            };
            IDataReader r = DataHelper.ExecuteReader(Config.ConnectString, "GetListOrder", arrPa);
            if (r != null)
            {
                lb = DataHelper.GetList<OrderInfo>(r);
                r.Close();
                r.Dispose();
            }
            foreach (OrderInfo objOrder in lb)
            {
                GetTrangThaiOrder(objOrder);
            }
            return lb;
        }

        /// <summary>
        /// trangthai is sent as a string here, unlike the int passed by GetListOrder. A PageSize of 0
        /// returns every match.
        /// </summary>
        public static List<OrderInfo> GetTimkiemOrder(string MaChiNhanh, string trangthai, DateTime Tungay, DateTime Denngay, int PageIndex, int PageSize)
        {
            List<OrderInfo> lb = new List<OrderInfo>();
            // Tungay and Denngay are passed as given. Unlike in the update methods,
            // DateTime.MinValue is not turned into NULL here.
            SqlParameter[] arrPa = new SqlParameter[] { 
                new SqlParameter("@MaChiNhanh", MaChiNhanh), 
                new SqlParameter("@TrangThai", trangthai),
                new SqlParameter("@Tungay", Tungay),
                new SqlParameter("@Denngay", Denngay),
                new SqlParameter("@PageIndex", PageIndex),
                new SqlParameter("@PageSize", PageSize)
            };
            IDataReader r = DataHelper.ExecuteReader(Config.ConnectString, "GetTimkiemOrder", arrPa);
            if (r != null)
            {
                lb = DataHelper.GetList<OrderInfo>(r);
                r.Close();
                r.Dispose();
            }
            // Labels are applied after the reader is closed, so this loop works on the already
            // mapped list and makes no further database calls.
            foreach (OrderInfo objOrder in lb)
            {
                GetTrangThaiOrder(objOrder);
            }
            return lb;
        }

        /// <summary>
        /// Runs the shared ThanhToanOrder body against the TraPhongOrder procedure. Both send the
        /// same parameters; any difference in effect comes only from what each procedure does with
        /// them.
        /// </summary>
        public static Boolean TraPhongOrder(OrderInfo objOrder)
        {
            return ThanhToanOrder(objOrder, "TraPhongOrder");
        }

        /// <summary>
        /// Sends the same parameter set as UpdateOrder, but to the ThanhToanOrder procedure (or the
        /// one named, for TraPhongOrder). TrangThai is sent as it stands on objOrder; this method
        /// does not change it.
        /// </summary>
        public static Boolean ThanhToanOrder(OrderInfo objOrder, string procedure = "ThanhToanOrder")
        {
            Boolean isSuccess = true;
            SqlConnection sqlConn = new SqlConnection(Config.ConnectString);
            SqlCommand cmdSql = new SqlCommand(procedure, sqlConn);
            cmdSql.CommandType = CommandType.StoredProcedure;
            cmdSql.Parameters.Add(new SqlParameter("@ID", objOrder.ID));
            cmdSql.Parameters.Add(new SqlParameter("@LastUpdated", objOrder.LastUpdated == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.LastUpdated));
            cmdSql.Parameters.Add(new SqlParameter("@UpdatedBy", objOrder.UpdatedBy));
            cmdSql.Parameters.Add(new SqlParameter("@IsDelete", objOrder.IsDelete));
            cmdSql.Parameters.Add(new SqlParameter("@MaHD", objOrder.MaHD));
            cmdSql.Parameters.Add(new SqlParameter("@TenKH", !String.IsNullOrEmpty(objOrder.TenKH) ? (object)objOrder.TenKH : System.DBNull.Value)); 
            cmdSql.Parameters.Add(new SqlParameter("@NgayGioTao", objOrder.NgayGioTao == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.NgayGioTao));
            cmdSql.Parameters.Add(new SqlParameter("@TrangThai", objOrder.TrangThai));
            cmdSql.Parameters.Add(new SqlParameter("@ThoiGianVao", objOrder.ThoiGianVao == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.ThoiGianVao));
            cmdSql.Parameters.Add(new SqlParameter("@ThoiGianRa", objOrder.ThoiGianRa == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.ThoiGianRa));
            cmdSql.Parameters.Add(new SqlParameter("@SoLuong", objOrder.SoLuong));
            cmdSql.Parameters.Add(new SqlParameter("@GhiChu", !String.IsNullOrEmpty(objOrder.GhiChu) ? (object)objOrder.GhiChu : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@MaKH", !String.IsNullOrEmpty(objOrder.MaKH) ? (object)objOrder.MaKH : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@CreateBy", !String.IsNullOrEmpty(objOrder.CreateBy) ? (object)objOrder.CreateBy : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@CodeVeThang", !String.IsNullOrEmpty(objOrder.CodeVeThang) ? (object)objOrder.CodeVeThang : System.DBNull.Value));
            cmdSql.Parameters.Add(new SqlParameter("@IsKhamBenh", objOrder.IsKhamBenh));
            cmdSql.Parameters.Add(new SqlParameter("@TrangThaiThanhToan", objOrder.TrangThaiThanhToan));
            cmdSql.Parameters.Add(new SqlParameter("@NgayThanhToan", objOrder.NgayThanhToan == DateTime.MinValue ? System.DBNull.Value : (object)objOrder.NgayThanhToan));
            // Failure handling matches UpdateOrder: any exception becomes false, and the
            // connection is closed in finally.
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
    }
}
