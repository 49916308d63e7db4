using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using DataLib.Core.Logs;

namespace DataLib.Core.Helper
{
    /// <summary>
    /// These are thin wrappers over ADO.NET. Each one catches only DataException, logs it and
    /// returns null or -1. SqlException and every other exception are not caught and reach the
    /// caller.
    /// </summary>
    public class DataHelper
    {
        /// <summary>
        /// Hàm select data dưới DB và trả các giá trị cột lên thông qua 
        /// tham số out trả về kết quả thành công hay thất bại.
        /// </summary>
        /// <param name="connection">Chuỗi connection.</param>
        /// <param name="commandText">Tên stored procedure</param>
        /// <returns>IdataReader</returns>
        public static IDataReader ExecuteReader(string connection, string commandText, SqlParameter[] sqlparam)
        {
            try
            {
                // The connection is not disposed here. It stays open until the returned reader is
                // closed, because CommandBehavior.CloseConnection ties the two together. Callers
                // must close the reader, or the connection stays out of the pool.
                SqlConnection scn = new SqlConnection(connection);
                SqlCommand comx = new SqlCommand
                                      {
                                          Connection = scn,
                                          CommandType = System.Data.CommandType.StoredProcedure,
                                          CommandText = commandText
                                      };
                scn.Open();
                if (sqlparam != null)
                {
                    comx.Parameters.AddRange(sqlparam);
                }
                return comx.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (DataException ex)
            {
                Logger.Error("---Loi ket noi hoac loi update data: " + ex);
                return null;
            }
        }
        /// <summary>
        /// The command is handed back so callers can read output and return-value parameters. With
        /// a reader, those values are filled only after the reader has been closed.
        /// </summary>
        public static IDataReader ExecuteReader(string connection, string commandText, SqlParameter[] sqlparam,out SqlCommand comx)
        {
            try
            {
                SqlConnection scn = new SqlConnection(connection);
                SqlCommand comx1 = new SqlCommand
                { Connection = scn, CommandType = System.Data.CommandType.StoredProcedure, CommandText = commandText };
                scn.Open();
                if (sqlparam != null)
                {
                    comx1.Parameters.AddRange(sqlparam);
                }
                comx = comx1;
                return comx1.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (DataException ex)
            {
                Logger.Error("---Loi ket noi hoac loi update data: " + ex);
                // On failure the out command is null, so check it before reading parameters.
                comx = null;
                return null;
            }
        }
        /// <summary>
        /// Runs a command the caller has built on a new connection, which Fill opens and closes
        /// itself. Only the first result set is returned. A command that returns no result set
        /// makes Tables[0] throw, and that exception is not caught here.
        /// </summary>
        public static DataTable GetDataTable(SqlCommand sqlCommand, string connection)
        {
            using (SqlConnection SQLconn = new SqlConnection(connection))
            {
                try
                {
                    // This replaces any connection already set on the command.
                    sqlCommand.Connection = SQLconn;
                    SqlDataAdapter SQLdataAdapter = new SqlDataAdapter(sqlCommand);
                    DataSet dataSet = new DataSet();
                    SQLdataAdapter.Fill(dataSet);
                    return dataSet.Tables[0];

                }
                catch (SqlException sqlEx)
                {
                    Logger.Error(sqlEx);
                    // The rethrown exception carries only the message. The SqlException type,
                    // error number and stack survive only in the log.
                    throw new Exception(sqlEx.Message);
                }
                finally
                {
                    SQLconn.Close();
                }
            }
        }

        /// <summary>
        /// Hàm select data dưới DB và trả các giá trị cột lên.
        /// </summary>
        /// <param name="connection">Chuỗi connection.</param>
        /// <param name="commndText">Câu lệnh SQL</param>
        /// <returns>IdataReader</returns>
        public static IDataReader ExecuteReader(string connection, string commndText)
        {
            try
            {
                SqlConnection scn = new SqlConnection(connection);
                SqlCommand comx = new SqlCommand
                                      {
                                          CommandText = commndText,
                                          CommandType = System.Data.CommandType.Text,
                                          Connection = scn
                                      };
                scn.Open();
                // The text runs exactly as given, with no parameters, so any values must already
                // be inside the string.
                return comx.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (DataException ex)
            {
                Logger.Error("---Loi ket noi hoac loi update data: " + ex);
                return null;
            }
        }

        /// <summary>
        /// Hàm sử dụng cho insert,update hoac delete data từ DB.
        /// Trả về integer bằng -1 nếu lỗi
        /// Trả về số lượng data affect DB
        /// </summary>
        /// <param name="connection">Chuỗi connection DB.</param>
        /// <param name="commandText">Tên stored procedure</param>
        /// <returns>Integer, -1 là lỗi.</returns>
        public static int ExecuteNonQuery(string connection, string commandText, SqlParameter[] sqlparam)
        {
            try
            {
                using (SqlConnection scn = new SqlConnection(connection))
                {
                    SqlCommand comx = new SqlCommand
                                          {
                                              CommandText = commandText,
                                              CommandType = System.Data.CommandType.StoredProcedure,
                                              Connection = scn
                                          };
                    scn.Open();
                    if (sqlparam != null)
                    {
                        comx.Parameters.AddRange(sqlparam);
                    }
                    // The count comes from SQL Server's rows-affected messages. A procedure with
                    // SET NOCOUNT ON also yields -1, the same value this method uses for errors.
                    return comx.ExecuteNonQuery();
                }
            }
            catch (DataException ex)
            {
                Logger.Error("---Loi ket noi hoac loi update data: " + ex);
                return -1;
            }
        }

        /// <summary>
        /// Hàm sử dụng cho insert,update hoac delete data từ DB.
        /// Trả về integer bằng -1 nếu lỗi
        /// Trả về số lượng data affect DB
        /// </summary>
        /// <param name="connection">Chuỗi connection DB.</param>
        /// <param name="commandText">Tên stored procedure</param>
        /// <returns>Integer, -1 là lỗi.</returns>
        public static int ExecuteNonQuery(string connection, string commandText, SqlParameter[] sqlparam, out SqlCommand comx)
        {
            try
            {
                using (SqlConnection scn = new SqlConnection(connection))
                {
                    SqlCommand comx1 = new SqlCommand
                    {
                        CommandText = commandText,
                        CommandType = System.Data.CommandType.StoredProcedure,
                        Connection = scn
                    };
                    scn.Open();
                    if (sqlparam != null)
                    {
                        comx1.Parameters.AddRange(sqlparam);
                    }
                    comx = comx1;
                    // The connection is disposed on return, but the command and its parameters
                    // stay readable, so output values can still be taken from comx afterwards.
                    return comx1.ExecuteNonQuery();
                }
            }
            catch (DataException ex)
            {
                Logger.Error("---Loi ket noi hoac loi update data: " + ex);
                comx = null;
                return -1;
            }
        }

        /// <summary>
        /// Hàm sử dụng cho insert,update hoac delete data từ DB.
        /// Trả về integer bằng -1 nếu lỗi
        /// Trả về số lượng data affect DB
        /// </summary>
        /// <param name="connection">Chuỗi connection DB.</param>
        /// <param name="commandText">Câu lệnh SQL</param>
        /// <returns>Integer, -1 là lỗi.</returns>
        public static int ExecuteNonQuery(string connection, string commandText)
        {
            try
            {
                using (SqlConnection scn = new SqlConnection(connection))
                {
                    SqlCommand comx = new SqlCommand
                                          {
                                              CommandText = commandText,
                                              CommandType = System.Data.CommandType.Text,
                                              Connection = scn
                                          };
                    scn.Open();
                    return comx.ExecuteNonQuery();
                }
            }
            catch (DataException ex)
            {
                Logger.Error("---Loi ket noi hoac loi update data: " + ex);
                return -1;
            }
        }

        /// <summary>
        /// Hàm có thể xài thay cho getscalar sẵn có của SqlComand.
        /// Trả về một object là giá trị đầu tiên trả về.
        /// </summary>
        /// <param name="connection">Chuỗi connection DB.</param>
        /// <param name="commandText">Tên stored procedure</param>
        /// <returns>Object là giá trị đầu của tally</returns>
        public static object ExecuteScalar(string connection, string commandText, SqlParameter[] sqlparam)
        {
            try
            {
                using (SqlConnection scn = new SqlConnection(connection))
                {
                    SqlCommand comx = new SqlCommand
                                          {
                                              CommandText = commandText,
                                              CommandType = System.Data.CommandType.StoredProcedure,
                                              Connection = scn
                                          };
                    scn.Open();
                    if (sqlparam != null)
                    {
                        comx.Parameters.AddRange(sqlparam);
                    }
                    // This gives the first column of the first row, null when there are no rows,
                    // and DBNull.Value for a SQL NULL.
                    return comx.ExecuteScalar();
                }
            }
            catch (DataException ex)
            {
                Logger.Error("---Loi ket noi hoac loi update data: " + ex);
                // A boxed int -1 marks failure, and callers cannot tell it apart from a real
                // result of -1.
                return -1;
            }
        }

        /// <summary>
        /// Hàm có thể xài thay cho getscalar sẵn có của SqlComand.
        /// Trả về một object là giá trị đầu tiên trả về.
        /// </summary>
        /// <param name="connection">Chuỗi connection DB.</param>
        /// <param name="commandText">Câu lệnh SQL</param>
        /// <returns>Object là giá trị đầu của tally</returns>
        public static object ExecuteScalar(string connection, string commandText)
        {
            try
            {
                using (SqlConnection scn = new SqlConnection(connection))
                {
                    SqlCommand comx = new SqlCommand
                                          {
                                              CommandText = commandText,
                                              CommandType = System.Data.CommandType.Text,
                                              Connection = scn
                                          };
                    scn.Open();
                    return comx.ExecuteScalar();
                }
            }
            catch (DataException ex)
            {
                Logger.Error("---Loi ket noi hoac loi update data: " + ex);
                return -1;
            }
        }


        /// <summary>
        /// Maps only the first row and ignores any others. It returns default(T), which is null for
        /// classes, when there is no row. The reader is always closed and disposed here, so callers
        /// cannot read it again.
        /// </summary>
        public static T GetInfo<T>(IDataReader r)
        {

            var builder = DynamicBuilder<T>.CreateBuilder(r);
            T info = default(T);
            if (r != null)
            {
                try
                {
                    if (r.Read())
                    {
                        info = builder.Build(r);
                    }
                }
                finally { r.Close(); r.Dispose(); }
                return info;
            }
            else return default(T);
        }

        /// <summary>
        /// Maps every row in reader order. No rows gives an empty list, but a null reader gives
        /// null. A non-null reader is always closed and disposed before returning.
        /// </summary>
        public static List<T> GetList<T>(IDataReader r)
        {
            if (r != null)
            {
                List<T> list = new List<T>();
                // One builder is made from the reader's columns and reused for every row.
                DynamicBuilder<T> builder = DynamicBuilder<T>.CreateBuilder(r);
                try
                {
                    while (r.Read())
                    {
                        T obj = builder.Build(r);
                        list.Add(obj);
                    }
                }
                finally { r.Close(); r.Dispose(); }
                return list;
            }
            else return null;
        }

    }
}
