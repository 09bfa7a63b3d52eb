namespace Fentania.Common.Logging.Interfaces;

public enum LoggerType
{
    /// <summary>
    /// First member, so it is the value an unset LoggerType holds.
    /// </summary>
    Default,
    
    /// <summary>
    /// Use for Manufacturing
    /// </summary>
    Hardware,
    
    /// <summary>
    /// Use for Printing Services and API's
    /// </summary>
    Api,
    
    Analytics
}
