/*
 * Appends plain-text log entries to one file per day under Config.LogFolder, inside year and month
 * subfolders. Each public entry method builds its text in a StringBuilder and passes it to
 * WriteLogs, which works out the day's path and calls WriteFileAuto. WriteFileAuto creates any
 * missing folder and file, then appends while holding a single static lock, so entries from
 * concurrent callers are written one after another. File-system failures are caught inside and do
 * not reach the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Web;

namespace DataLib.Core.Logs
{
    public static class LogNet
    {
        /// <summary>
        /// Taken by every call to WriteFileAuto, so it guards both creating the file and appending
        /// to it.
        /// </summary>
        private static readonly object WriteLock = new object();
        /// <summary>
        /// As written this returns false, so WriteLogs never skips an entry.
        /// </summary>
        private static bool LockLogs()
        {
            return false;
        }
        /// <summary>
        /// Returns true once content is appended and flushed, and false if any step throws. Only
        /// pathFolder is created, so pathFile must lie inside it or the open fails.
        /// </summary>
        public static bool WriteFileAuto(string pathFolder, string pathFile, string content)
        {
            // One write at a time, so two entries logged at once do not both open the file.
            lock (WriteLock)
            try
            {
                if (!Directory.Exists(pathFolder))
                    Directory.CreateDirectory(pathFolder);

                if (!File.Exists(pathFile))
                    File.Create(pathFile).Close();

                // FileMode.Append starts writing at the end of the file, so earlier entries are
                // kept and content lands after them.
                using (FileStream fs = new FileStream(pathFile, FileMode.Append))
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write(content);
                    sw.Flush();
                    sw.Close();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        private static void WriteLogs(string info)
        {
            if (LockLogs()) return;

            // Config.LogFolder is joined to yyyy/MM/ without a separator, so it must end with one
            // for the year to become a subfolder. The result is LogFolder +
            // yyyy/MM/dd-MM-yyyy.log.
            string folderLogFile = Config.LogFolder + DateTime.Today.ToString("yyyy") + "/" + DateTime.Today.ToString("MM") + "/";
            string pathFile = folderLogFile + DateTime.Today.ToString("dd-MM-yyyy") + ".log";

            try
            {
                // A failed write only drops this entry, because both this catch and the one inside
                // WriteFileAuto swallow it.
                WriteFileAuto(folderLogFile, pathFile, info);
            }
            catch
            {
            }
        }
        public static void LogStart()
        {
            StringBuilder strLog = new StringBuilder();
            // Three marker lines, each preceded by a newline, so a start stands out when scanning
            // the day's file.
            strLog.Append(Environment.NewLine + "####################################START####################################");
            strLog.Append(Environment.NewLine + "#############################################################################");
            strLog.Append(Environment.NewLine + "#############################################################################");
            WriteLogs(strLog.ToString());
        }
        /// <summary>
        /// The request's address, or empty outside a request (as in the Windows Forms program), so
        /// every entry type logs without an HttpContext.
        /// </summary>
        private static string CurrentUrl()
        {
            try
            {
                return HttpContext.Current.Request.Url.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Writes the same layout as Info. It has a 12-hour timestamp with AM/PM and the request
        /// address, an InPutParam line only when inputParam is non-empty, the Info line, and two
        /// dashed separators.
        /// </summary>
        public static void Info2(string info, string inputParam = "")
        {
            StringBuilder strLog = new StringBuilder();
            string url = CurrentUrl();
            strLog.AppendFormat("{0} {1} | Url: {2}", Environment.NewLine, DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss tt"), url);
            if (!string.IsNullOrEmpty(inputParam))
            {
                strLog.AppendFormat("{0} InPutParam: {1}", Environment.NewLine, inputParam);
            }
            strLog.AppendFormat("{0} Info: {1}", Environment.NewLine, info);
            strLog.Append(Environment.NewLine + "---------------------------------------------------------------------");
            strLog.Append(Environment.NewLine + "---------------------------------------------------------------------");
            WriteLogs(strLog.ToString());
        }
        public static void Info(string info, string inputParam = "")
        {
            StringBuilder strLog = new StringBuilder();
            strLog.AppendFormat("{0} {1} | Url: {2}", Environment.NewLine, DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss tt"), CurrentUrl());
            if (!string.IsNullOrEmpty(inputParam))
            {
                strLog.AppendFormat("{0} InPutParam: {1}", Environment.NewLine, inputParam);
            }
            strLog.AppendFormat("{0} Info: {1}", Environment.NewLine, info);
            strLog.Append(Environment.NewLine + "---------------------------------------------------------------------");
            strLog.Append(Environment.NewLine + "---------------------------------------------------------------------");
            WriteLogs(strLog.ToString());
        }
        /// <summary>
        /// When isReturn is false, data1 fills the Url slot and data2 the Data slot. When it is
        /// true, only data1 is written under the API CRM Return label and data2 is ignored. No
        /// request address is looked up here.
        /// </summary>
        public static void InfoStep(string data1, string data2 = "", bool isReturn = false)
        {
            StringBuilder strLog = new StringBuilder();
            if (!isReturn)
            {
                strLog.AppendFormat("{0}------ {1} | Url: {2} | Data: {3}", Environment.NewLine, DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss tt"), data1, data2);
            }
            else
            {
                strLog.AppendFormat("{0}------------- {1} API CRM Return: {2}", Environment.NewLine, DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss tt"), data1);
                strLog.Append(Environment.NewLine);
            }
            WriteLogs(strLog.ToString());
        }
        /// <summary>
        /// ghi logs error
        /// </summary>
        /// <param name="err"></param>
        public static void Error(string err)
        {
            StringBuilder strLog = new StringBuilder();
            // This timestamp uses a two-digit year and several spaces before the time, unlike the
            // Info entries.
            strLog.AppendFormat("{0} {1} | Url: {2}", Environment.NewLine, DateTime.Now.ToString("dd-MM-yy    hh:mm:ss tt"),
                                CurrentUrl());
            strLog.AppendFormat("{0} Error: {1}", Environment.NewLine, err);
            strLog.Append(Environment.NewLine + "----------------------------------------------------" + Environment.NewLine);
            WriteLogs(strLog.ToString());
        }
        /// <summary>
        /// ghi logs error
        /// </summary>
        /// <param name="err"></param>
        /// <param name="ex"></param>
        public static void Error(string err, Exception ex)
        {
            // Formatting the exception calls its ToString, which includes the type, message and
            // stack trace.
            string logvalue = string.Format("{0} - Trace: {1}", err, ex);
            Error(logvalue);
        }
        /// <summary>
        /// ghi logs error
        /// </summary>
        /// <param name="ex"></param>
        public static void Error(Exception ex)
        {
            string logvalue = string.Format("Trace: {0}", ex);
            Error(logvalue);
        }
    }
}
