/*
 * Builds a logging proxy and runs a print job with it. Main reads the UseLogger category off
 * PrintJob's constructor parameter and creates a ConsoleLogger with that category. PrintJob logs
 * each file through the interface's own level methods and through the standard ILogger extension
 * methods. The proxy turns every interface call into one console line.
 */
using System.Reflection;
using Fentania.Common.Logging.Interfaces.Attributes;
using Microsoft.Extensions.Logging;

namespace Fentania.Common.Logging.Interfaces.Example;

public static class Program
{
    public static void Main(string[] args)
    {
        var parameter = typeof(PrintJob).GetConstructors()[0].GetParameters()[0];
        // With no attribute, ?. yields null and ?? falls back to default(LoggerType).
        var logger = ConsoleLogger.Create(parameter.GetCustomAttribute<UseLoggerAttribute>()?.LoggerType ?? default);
        new PrintJob(logger).Print(args);
        // Shutdown goes through the proxy like any other member.
        logger.Shutdown();
    }
}

public class PrintJob
{
    private readonly IZenlevikLogger logger;

    public PrintJob([UseLogger(LoggerType.Api)] IZenlevikLogger logger)
    {
        this.logger = logger;
    }

    public void Print(string[] files)
    {
        foreach (var file in files)
        {
            try
            {
                // A caught IOException is logged and the loop moves on to the next file.
                logger.Info("Printed", new { Name = file, Size = File.ReadAllBytes(file).Length });
            }
            catch (IOException exception)
            {
                logger.Error("Cannot print", exception, new { Name = file });
            }
        }
        // The count is files.Length, so it includes files that failed.
        logger.LogInformation("Done with {Count} files", files.Length);
    }
}

/// <summary>
/// The caller's own logger: prints the category, the member called and its arguments.
/// </summary>
public class ConsoleLogger : DispatchProxy
{
    private LoggerType category;

    public static IZenlevikLogger Create(LoggerType category)
    {
        // DispatchProxy.Create returns a generated type that derives from ConsoleLogger. The next
        // line casts back to it to set category before any call is made.
        var logger = Create<IZenlevikLogger, ConsoleLogger>();
        ((ConsoleLogger)(object)logger).category = category;
        return logger;
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        // Exceptions are shown as type name and message. Other arguments pass to string.Join as
        // they are.
        var shown = args.Select(arg => arg is Exception exception ? $"{exception.GetType().Name}: {exception.Message}" : arg);
        Console.WriteLine($"[{category}] {targetMethod.Name}({string.Join(", ", shown)})");
        return null;
    }
}
