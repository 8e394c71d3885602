/*
 * Turns the inherited status check into a blocking wait: the async operation is polled until its
 * status leaves InProgress, sleeping for the configured interval between polls. The final result
 * then goes through the inherited failure check before being returned.
 */
using System.Threading;
using Sitecore.Azure.AzureCloud.Providers;
using Sitecore.Support.Azure.Configuration;
using Sitecore.Diagnostics;

namespace Sitecore.Support.Azure.Managers.Providers.AzureHost
{
  internal class AzureHostProvider : Sitecore.Azure.Managers.Providers.AzureHost.AzureHostProvider
  {
    public override Operation CheckAsyncOperationStatus(string requestId, string subscriptionId)
    {
      Assert.ArgumentNotNull(requestId, "requestId");
      Assert.ArgumentNotNull(subscriptionId, "subscriptionId");

      var operation = this.GetAsyncOperationStatus(subscriptionId, requestId);
      // There is no retry cap, so the calling thread stays blocked for as long as the status
      // remains InProgress.
      while (operation.Status == OperationStatus.InProgress)
      {
        operation = this.GetAsyncOperationStatus(subscriptionId, requestId);
        Thread.Sleep(AzureSettings.OperationStatus.Interval);
      }

      this.ThrowExceptionIfOperationFailed(operation);

      return operation;
    }
  }
}
