/*
 * Runs Program.Main once per test with the given statuses and checks what both provider types
 * print, how long they take and how they handle null arguments. Run sets the poll interval to 100
 * before each run and sends Console output to a StringWriter, so each test reads what both Wait
 * calls printed.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ProgramTests
{
  static string Run(params string[] statuses)
  {
    AppContext.SetData("Azure.OperationStatus.Interval", "100");
    var output = new StringWriter();
    Console.SetOut(output);
    Program.Main(statuses);
    return output.ToString();
  }

  [Fact]
  public void BothProvidersWaitOnTheSetIntervalAndReturnTheOperation()
  {
    var clock = Stopwatch.StartNew();
    Assert.Equal("Succeeded\nSucceeded\n", Run("InProgress", "InProgress", "Succeeded"));
    // Each Wait call gets its own queue of all the given statuses. The lower bound is 2 providers
    // × 2 InProgress statuses × 100 ms = 400 ms.
    Assert.InRange(clock.ElapsedMilliseconds, 400, 1999);
  }

  [Fact]
  public void BothProvidersThrowWhenTheOperationFailed() =>
    Assert.Equal("The operation failed.\nThe operation failed.\n", Run("InProgress", "Failed"));

  [Fact]
  public void BothProvidersRefuseNullArguments()
  {
    foreach (var space in new[] { "Providers", "Managers.Providers" })
    {
      Assert.Throws<ArgumentNullException>(() => Program.Create(space).CheckAsyncOperationStatus(null, "subscription"));
      Assert.Throws<ArgumentNullException>(() => Program.Create(space).CheckAsyncOperationStatus("request", null));
    }
  }
}
