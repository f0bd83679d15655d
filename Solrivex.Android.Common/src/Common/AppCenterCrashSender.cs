/*
 * Reports a crash to App Center and, when logs are requested, uploads the crash description bytes
 * to Azure Blob Storage under a new GUID that is also attached to the App Center error as ErrorId,
 * so the two records can be matched. Contact info is refreshed first, and any exception is caught
 * and written to the console.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using System.Collections.Generic;

namespace Solrivex.Android.Common {
  public class AppCenterCrashSender : ISilentCrashSender {
    private static readonly CloudStorageAccount _cloudStorageAccount = CloudStorageAccount.Parse("DefaultEndpointsProtocol=https;AccountName=<storage-account-name>;AccountKey=<storage-account-key>;EndpointSuffix=core.windows.net");
    private static readonly CloudBlobClient _blobClient = _cloudStorageAccount.CreateCloudBlobClient();

    public async Task SendCrash(ICrashModel crash, bool includeLogs) {
      try {
        AndroidCrashHandler.UpdateContactInfo();
        if (includeLogs) {
          // One GUID string both tags the tracked error and names the blob in logs-container.
          var errorId = Guid.NewGuid();
          var exception = crash.CauseException;
          Crashes.TrackError(exception, new Dictionary<string, string> { { "ErrorId", errorId.ToString() } });
          var blobContainer = _blobClient.GetContainerReference("logs-container");
          var blockBlob = blobContainer.GetBlockBlobReference(errorId.ToString());
          // This runs after TrackError, so if the upload fails the error is still reported, just
          // without its log blob.
          await blockBlob.UploadFromByteArrayAsync(crash.Description, 0, crash.Description.Length);
        } else {
          Crashes.TrackError(crash.CauseException);
        }
      } catch (Exception e) {
        // Failures are swallowed, so the returned task still completes normally for the caller.
        Console.WriteLine(e.Message);
      }
    }
  }
}
