/*
 * Declares a leveled logging contract on top of ILogger, with Trace, Debug, Info, Warn, Error and
 * Fatal methods plus Shutdown. Each level method takes a message and may also take an object of
 * extra properties; Warn, Error and Fatal may also take an exception. Every one of them takes an
 * optional log name and a method name that the compiler fills in through CallerMemberName.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

namespace Fentania.Common.Logging.Interfaces;

public interface IZenlevikLogger : ILogger
{
    void Info(string message, object properties, string logName = "", [CallerMemberName] string methodName = null);
    void Trace(string message, string logName = "", [CallerMemberName] string methodName = null);
    void Trace(string message, object properties, string logName = "", [CallerMemberName] string methodName = null);
    
    void Debug(string message, string logName = "", [CallerMemberName] string methodName = null);
    /// <summary>
    /// A second argument of type string binds to logName rather than properties, so Debug("msg",
    /// "x") logs under the name "x".
    /// </summary>
    void Debug(string message, object properties, string logName = "", [CallerMemberName]string methodName = null);
    
    void Warn(string message, string logName = "", [CallerMemberName] string methodName = null);
    void Warn(string message, object properties, string logName = "", [CallerMemberName]string methodName = null);
    /// <summary>
    /// An Exception argument picks this overload over the object one, because Exception is the more
    /// specific type.
    /// </summary>
    void Warn(string message, Exception exception, string logName = "", [CallerMemberName]string methodName = null);
    void Warn(string message, Exception exception, object properties, string logName = "", [CallerMemberName]string methodName = null);
    
    void Error(string message, string logName = "", [CallerMemberName] string methodName = null);
    void Error(string message, object properties, string logName = "", [CallerMemberName]string methodName = null);
    void Error(string message, Exception exception, string logName = "", [CallerMemberName]string methodName = null);
    void Error(string message, Exception exception, object properties, string logName = "", [CallerMemberName]string methodName = null);
    
    void Fatal(string message, string logName = "", [CallerMemberName] string methodName = null);
    void Fatal(string message, object properties, string logName = "", [CallerMemberName]string methodName = null);
    void Fatal(string message, Exception exception, string logName = "", [CallerMemberName]string methodName = null);
    void Fatal(string message, Exception exception, object properties, string logName = "", [CallerMemberName]string methodName = null);
    
    void Shutdown();
    
    /// <summary>
    /// The parameter here is named loggerName, not logName, so named-argument calls must use that
    /// spelling.
    /// </summary>
    void Info(string message, string loggerName = "", [CallerMemberName]string methodName = null);
}
