/*
 * Declares a logging contract with one method per level. Most overloads end with an optional
 * caller-name parameter, which the compiler fills with the calling member's name, so callers pass
 * only the message or the exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace Logger
{
    public interface ILog
    {
        void Debug(string message, [CallerMemberName] string callerMemberName = "");
        /// <summary>
        /// This overload has no caller-name parameter, so the calling member's name is not passed.
        /// </summary>
        void Debug(string message, Exception ex);
        void Error(string message, Exception ex, [CallerMemberName] string callerMemberName = "");
        void Error(Exception ex, [CallerMemberName] string callerMemberName = "");
        void Error(string message, [CallerMemberName] string callerMemberName = "");
        void Info(string message, [CallerMemberName] string callerMemberName = "");
        void Fatal(string message, [CallerMemberName] string callerMemberName = "");
        void Warn(string message, [CallerMemberName] string callerMemberName = "");
    }
}
