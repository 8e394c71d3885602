/*
 * Supplies the delay, in milliseconds, used between polls of Azure asynchronous operations.
 */
using Sitecore.Configuration;

namespace Sitecore.Support.Azure.Configuration
{
  internal class AzureSettings
  {
    public static class OperationStatus
    {
      public static int Interval
      {
        get { return Settings.GetIntSetting("Azure.OperationStatus.Interval", 1000); }
      }
    }
  }
}
