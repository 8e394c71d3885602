/*
 * Polls an Azure asynchronous operation by request ID until its status is no longer InProgress,
 * pausing between polls. It then throws if the final operation failed and returns it otherwise.
 */
using System.Threading;
using Sitecore.Azure.Providers;
using Sitecore.Support.Azure.Configuration;
namespace Sitecore.Support.Azure.Providers.AzureHost
{
    internal class AzureHostProvider : Sitecore.Azure.Providers.AzureHost.AzureHostProvider
    {
        public override Sitecore.Azure.Providers.Operation CheckAsyncOperationStatus(string requestID, string subscriptionId)
        {
            Sitecore.Diagnostics.Assert.ArgumentNotNull(requestID, nameof(requestID));
            Sitecore.Diagnostics.Assert.ArgumentNotNull(subscriptionId, nameof(subscriptionId));
            Sitecore.Azure.Providers.Operation operation = base.GetAsyncOperationStatus(subscriptionId, requestID);
            // The status is read once before the loop, so an operation that has already finished
            // returns without sleeping. The loop has no cap on attempts.
            while (operation.Status == OperationStatus.InProgress)
            {
                operation = base.GetAsyncOperationStatus(subscriptionId, requestID);
                Thread.Sleep(AzureSettings.OperationStatus.Interval);
            }
            base.ThrowExceptionIfOperationFailed(operation);
            return operation;
        }
    }
}
