/*
 * Checks the logger contract with an NSubstitute substitute and reflection. The level methods get
 * defaulted name and caller arguments, LogWarning is routed to ILogger.Log, and UseLogger is read
 * off parameters.
 */
using System.Reflection;
using Fentania.Common.Logging.Interfaces.Attributes;
using Microsoft.Extensions.Logging;
using NSubstitute;
using Xunit;

namespace Fentania.Common.Logging.Interfaces.Tests;

public class LoggerContractTests
{
    [Fact]
    public void LevelCallsCarryCallerNamePropertiesAndException()
    {
        var logger = Substitute.For<IZenlevikLogger>();
        var properties = new { Name = "a.txt" };
        var exception = new IOException("missing");

        // Trailing arguments are omitted here, so the asserts below show what the compiler fills
        // in.
        logger.Debug("read", properties);
        logger.Error("failed", exception, "jobs");
        logger.Info("done", loggerName: "printer");

        const string caller = nameof(LevelCallsCarryCallerNamePropertiesAndException);
        // An omitted loggerName arrives as "". The last argument is this test's name, which the
        // interface fills from the calling member.
        logger.Received().Debug("read", properties, "", caller);
        logger.Received().Error("failed", exception, "jobs", caller);
        logger.Received().Info("done", "printer", caller);
    }

    [Fact]
    public void StandardLogWarningReachesILoggerLog()
    {
        var logger = Substitute.For<IZenlevikLogger>();

        logger.LogWarning("low toner");

        // LogWarning is an extension method, so only Log is recorded. Arg.AnyType matches its
        // state type, and a null exception is expected.
        logger.Received().Log(LogLevel.Warning, Arg.Any<EventId>(), Arg.Any<Arg.AnyType>(), null,
            Arg.Any<Func<Arg.AnyType, Exception, string>>());
    }

    /// <summary>
    /// Has no body and is only inspected by reflection below.
    /// </summary>
    private static void Print([UseLogger(LoggerType.Hardware)] IZenlevikLogger marked, IZenlevikLogger unmarked) { }

    [Fact]
    public void UseLoggerIsReadOffParameters()
    {
        // Print is private and static, so both binding flags are needed to find it.
        var parameters = typeof(LoggerContractTests).GetMethod(nameof(Print), BindingFlags.NonPublic | BindingFlags.Static)
            .GetParameters();

        Assert.Equal(LoggerType.Hardware, parameters[0].GetCustomAttribute<UseLoggerAttribute>().LoggerType);
        Assert.Null(parameters[1].GetCustomAttribute<UseLoggerAttribute>());
        Assert.Equal(LoggerType.Default, default(LoggerType));
        // ValidOn equal to Parameter alone means the attribute can only be placed on parameters.
        Assert.Equal(AttributeTargets.Parameter, typeof(UseLoggerAttribute).GetCustomAttribute<AttributeUsageAttribute>().ValidOn);
    }
}
