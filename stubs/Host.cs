// A plain stand-in for the host and its Azure module, which can't be had here: only what
// src/ calls. The Azure API's "get operation status" answers from HostProvider.Statuses.
using System;
using System.Collections.Generic;

namespace Sitecore.Configuration
{
  public static class Settings
  {
    /// <summary>
    /// Reads the setting from AppContext data, unlike Sitecore, which reads its configuration
    /// settings. A value that doesn't parse as an int gives the default.
    /// </summary>
    public static int GetIntSetting(string name, int defaultValue) =>
      int.TryParse(Convert.ToString(AppContext.GetData(name)), out var value) ? value : defaultValue;
  }
}

namespace Sitecore.Diagnostics
{
  public static class Assert
  {
    public static void ArgumentNotNull(object argument, string argumentName)
    {
      if (argument == null) throw new ArgumentNullException(argumentName);
    }
  }
}

namespace Sitecore.Azure
{
  public class Operation<TStatus> { public TStatus Status; }

  public abstract class HostProvider
  {
    // Status names queued by "subscriptionId/requestId".
    public static readonly Dictionary<string, Queue<string>> Statuses = new();
  }

  public abstract class HostProvider<TOperation, TStatus> : HostProvider
    where TOperation : Operation<TStatus>, new() where TStatus : struct, Enum
  {
    public abstract TOperation CheckAsyncOperationStatus(string requestID, string subscriptionId);

    public TOperation GetAsyncOperationStatus(string subscriptionId, string requestId) =>
      new TOperation { Status = Enum.Parse<TStatus>(Statuses[subscriptionId + "/" + requestId].Dequeue()) };

    public void ThrowExceptionIfOperationFailed(TOperation operation)
    {
      if (operation.Status.ToString() == "Failed") throw new InvalidOperationException("The operation failed.");
    }
  }
}

namespace Sitecore.Azure.Providers
{
  public enum OperationStatus { InProgress, Succeeded, Failed }
  public class Operation : Operation<OperationStatus> { }
  namespace AzureHost { public abstract class AzureHostProvider : HostProvider<Operation, OperationStatus> { } }
}

namespace Sitecore.Azure.AzureCloud.Providers
{
  public enum OperationStatus { InProgress, Succeeded, Failed }
  public class Operation : Operation<OperationStatus> { }
}

namespace Sitecore.Azure.Managers.Providers.AzureHost
{
  using Sitecore.Azure.AzureCloud.Providers;
  public abstract class AzureHostProvider : HostProvider<Operation, OperationStatus> { }
}
