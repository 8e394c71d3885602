// The start, doing the host's part: creates each provider by type name, as its config
// would, and waits on a request whose statuses are the arguments.
using System;
using Sitecore.Azure;

public class Program
{
  public static void Main(string[] args)
  {
    Wait(args, "Providers");
    Wait(args, "Managers.Providers");
  }

  public static dynamic Create(string space) =>
    Activator.CreateInstance(Type.GetType($"Sitecore.Support.Azure.{space}.AzureHost.AzureHostProvider, Support.Azure", true));

  static void Wait(string[] statuses, string space)
  {
    HostProvider.Statuses["subscription/request"] = new(statuses);
    try { Console.WriteLine(Create(space).CheckAsyncOperationStatus("request", "subscription").Status); }
    catch (InvalidOperationException e) { Console.WriteLine(e.Message); }
  }
}
