/*
 * Wraps a log4net logger behind the program's ILog interface, prefixing most messages with the
 * calling member's name. Most level methods first check whether their level is enabled, so the
 * message is only formatted when it will be written, then hand the result to log4net.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using log4net;
using log4net.Util;

namespace Logger.Log4Net
{
    public class Log : ILog
    {
        private readonly log4net.ILog _log;

        public Log()
        {
            // GetCurrentMethod here is the constructor itself, so its Name is ".ctor" and every
            // instance gets the same log4net logger.
            _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().Name);
        }

        public void Debug(string message, [CallerMemberName] string callerMemberName = "")
        {
            if (!_log.IsDebugEnabled) return;
            message = FormatMessage(message, callerMemberName);
            _log.Debug(message);
        }

        /// <summary>
        /// Passes the message and exception straight through, without the caller prefix or an
        /// enabled check of its own.
        /// </summary>
        public void Debug(string message, Exception ex)
        {
            _log.Debug(message, ex);
        }

        public void Error(string message, Exception ex, [CallerMemberName] string callerMemberName = "")
        {
            if (!_log.IsErrorEnabled) return;
            message = FormatMessage(message, callerMemberName);
            _log.Error(message, ex);
        }

        /// <summary>
        /// The caller's member name becomes the whole message text and no prefix is added.
        /// </summary>
        public void Error(Exception ex, [CallerMemberName] string callerMemberName = "")
        {
            _log.Error(callerMemberName, ex);
        }

        public void Error(string message, [CallerMemberName] string callerMemberName = "")
        {
            if (!_log.IsErrorEnabled) return;
            message = FormatMessage(message, callerMemberName);
            _log.Error(message);
        }

        public void Info(string message, [CallerMemberName] string callerMemberName = "")
        {
            if (!_log.IsInfoEnabled) return;
            message = FormatMessage(message, callerMemberName);
            _log.Info(message);
        }

        public void Fatal(string message, [CallerMemberName] string callerMemberName = "")
        {
            if (!_log.IsFatalEnabled) return;
            message = FormatMessage(message, callerMemberName);
            _log.Fatal(message);
        }

        public void Warn(string message, [CallerMemberName] string callerMemberName = "")
        {
            if (!_log.IsWarnEnabled) return;
            message = FormatMessage(message, callerMemberName);
            _log.Warn(message);
        }

        private static string FormatMessage(string message, string callerMemberName)
        {
            // For caller "Save" and message "done" this yields "[Save] done".
            return $"[{callerMemberName}] {message}";
        }
    }
}
