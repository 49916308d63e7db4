/*
 * Gives callers a static logging surface in which each method calls one LogNet method. The format
 * overloads run string.Format first and write through LogNet.Info. As a result, Error(string,
 * params object[]) produces an Info-layout entry prefixed with "Error:", not LogNet's Error
 * layout.
 */
using System;

namespace DataLib.Core.Logs
{
    /// <summary>
    /// Forwards to LogNet. Every entry logs with or without a web request.
    /// </summary>
    public static class Logger
    {
        public static void Error(Exception ex)
        {
            try
            {
                LogNet.Error(ex);
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack, so the call behaves as if nothing were
                // caught.
                throw;
            }
        }
        public static void InfoMain(string message, string inputParam = "")
        {
            LogNet.Info2(message, inputParam);
        }
        public static void Info(string message, string inputParam = "")
        {
            LogNet.Info(message, inputParam);
        }
        public static void LogStart()
        {
            LogNet.LogStart();
        }
        public static void InfoStep(string data1, string data2 = "", bool isReturn = false)
        {
            LogNet.InfoStep(data1, data2, isReturn);
        }
        public static void Debug(string message)
        {
            LogNet.Info(message, "");
        }
        /// <summary>
        /// A call passing one string after the message binds to Info(string, string) as inputParam,
        /// not to this overload. A placeholder without a matching argument makes string.Format
        /// throw here.
        /// </summary>
        public static void Info(string message, params object[] p)
        {
            LogNet.Info("Info: " + string.Format(message, p), "");
        }
        public static void Error(string message, params object[] p)
        {
            LogNet.Info("Error: " + string.Format(message, p), "");
        }
    }
}
