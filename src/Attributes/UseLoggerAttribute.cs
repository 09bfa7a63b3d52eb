/*
 * Tags a method parameter with a LoggerType, held in a settable property.
 */
namespace Fentania.Common.Logging.Interfaces.Attributes;

[AttributeUsage(AttributeTargets.Parameter)]
public class UseLoggerAttribute : Attribute
{
    public LoggerType LoggerType { get; set; }

    public UseLoggerAttribute(LoggerType loggerType)
    {
        LoggerType = loggerType;
    }
}
