/*
 * Two static front ends over named log4net loggers, one for errors and one for traces. Setup and
 * most writes swallow exceptions so that logging failures do not reach the caller.
 * EnvironmentHelper.LogEnable gates every write except LogError.Write(string).
 */
using System;
using System.Threading;
using ZENBERA.Tools.Preparation.Utility;

namespace ZENBERA.Tools.Preparation.Logger
{
    public static class LogError
    {
        private static Log4NetWrapper _log;

        static LogError()
        {
            try
            {
                // If creation fails, _log stays null and later writes throw, which the guarded
                // overloads swallow.
                _log = Log4NetWrapper.CreateInstance("ErrorLogger");
            }
            catch
            {
            }
        }

        public static void Write(string message)
        {
            try
            {
                _log.Write(message);
            }
            catch
            {
            }
        }

        public static void Write(Exception exception)
        {
            if (!EnvironmentHelper.LogEnable)
                return;

            try
            {
                _log.Write(exception.ToString());
            }
            catch
            {
            }
        }
    }

    public static class LogTrace
    {
        private static Log4NetWrapper _log;

        static LogTrace()
        {
            try
            {
                _log = Log4NetWrapper.CreateInstance("TraceLogger");
            }
            catch
            {
            }
        }

        public static void Write(string message)
        {
            try
            {
                PerformWrite(message);
            }
            catch
            {
            }
        }

        public static void Write(string key, string value)
        {
            // Unlike Write(string), this overload and the next have no catch, so a failure while
            // writing reaches the caller.
            PerformWrite(key + " : " + value);
        }

        public static void Write(string key, object obj)
        {
            // Uses Newtonsoft defaults; for example, key "Files" with a two-item list gives Files
            // : ["a","b"].
            string value = Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            PerformWrite(key + " : " + value);
        }

        public static void Warning(string message)
        {
            try
            {
                PerformWrite("WARNING : " + message);
            }
            catch
            {
            }
        }

        private static void PerformWrite(string message)
        {
            if (!EnvironmentHelper.LogEnable)
                return;

            string doc_id = "";

            try
            {
                // The thread id goes in brackets: thread 7 with the message "Start" gives " [7]
                // Start", with a leading space.
                doc_id = Thread.CurrentThread.ManagedThreadId.ToString();
            }
            catch { }

            string logtext = "";

            if (doc_id != "")
                logtext += " [" + doc_id + "]";

            logtext += " " + message;

            _log.Write(logtext);
        }
    }
}
