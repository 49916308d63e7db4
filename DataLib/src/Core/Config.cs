/*
 * Reads application settings from the appSettings section through ConfigurationManager. Each
 * property reads its key again on every access and falls back to a built-in default when the key
 * is missing or can't be parsed. GetTimeServerNow uses ConnectString to ask the database for its
 * current time and uses the local clock if that fails.
 */
using System;
using System.Data.SqlClient;

namespace DataLib.Core
{
    public class Config
    {
        /// <summary>
        /// Thư mục lưu file log khi có lỗi phát sinh
        /// </summary>
        public static string LogFolder
        {
            get
            {
                string result = System.Configuration.ConfigurationManager.AppSettings["LogFolder"];
                // An empty value is treated the same as a missing key, so the built-in folder is
                // used in both cases.
                return !string.IsNullOrEmpty(result) ? result : @"D:\LogError\";
            }
        }

        public static string CacheType
        {
            get
            {
                // Returns null when the key is absent, because this property has no default.
                return System.Configuration.ConfigurationManager.AppSettings["CacheType"];
            }
        }

        public static bool EnableDataCaching
        {
            get
            {
                string result = System.Configuration.ConfigurationManager.AppSettings["EnableDataCaching"];
                // A missing key, or any text bool.TryParse rejects (such as "yes" or "1"), yields
                // false.
                if (bool.TryParse(result, out var bresult))
                    return bresult;
                return false;
            }
        }

        public static int CacheExpiresTime
        {
            get
            {
                int result = 0;
                try
                {
                    string value = System.Configuration.ConfigurationManager.AppSettings["CacheExpiresTime"];
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Int32.Parse throws on text like "10m". The empty catch swallows that, so
                        // the property returns 0, the same as for a missing key.
                        result = Int32.Parse(value);
                    }

                }
                catch (Exception)
                {

                }
                return result;
            }
        }

        public static string GetKey(string key)
        {
            string result = System.Configuration.ConfigurationManager.AppSettings[key];
            // Null from a missing key becomes an empty string, so callers get a non-null value.
            return !string.IsNullOrEmpty(result) ? result : "";
        }

        public static string ConnectString
        {
            get
            {
                string result = System.Configuration.ConfigurationManager.AppSettings["ConnectString"];
                if (!string.IsNullOrEmpty(result)) return result;
                // Built-in fallback that uses Windows integrated authentication.
                return "Data Source=db.sauna.example;Initial Catalog=sauna;Integrated Security=True";
            }
        }

        public static DateTime GetTimeServerNow()
        {
            string cmd = "Select CURRENT_TIMESTAMP as TimeServerNow";
            SqlConnection conn = new SqlConnection(Config.ConnectString);
            SqlCommand com = new SqlCommand(cmd, conn);
            com.CommandType = System.Data.CommandType.Text;
            // Local time is preset as the result, so it is what comes back whenever the query does
            // not succeed.
            DateTime dtNow = DateTime.Now;
            try
            { 
                conn.Open();
                // The cast expects a non-null DateTime. A failure to open, execute or cast falls
                // into the catch below.
                dtNow = (DateTime)com.ExecuteScalar();
            }
            catch (Exception)
            {
                dtNow = DateTime.Now;
            }
            finally
            {
                // Runs on success and on failure, so the connection opened above is closed either
                // way.
                conn.Close();
            }
            return dtNow;
        }

    }
}
