/*
 * Sends non-fatal "silent" crash reports to Sentry as warnings. With logs included, it also
 * uploads the crash description to an Azure Blob Storage container under an ID that is tagged on
 * the Sentry message, so the two can be matched. SendCrash passes only a random share of calls on
 * to SendCrashForce, which reports every time.
 */
using System;
using System.Threading.Tasks;
using Azure.Storage.Blobs;
using Solrivex.Common;
using Solrivex.Common.Services;
using Sentry;

namespace Solrivex.Android.Common
{
    public class AndroidCrashSender : ISilentCrashSender
    {
        private const string CONNECTION_STRING = "DefaultEndpointsProtocol=https;AccountName=<STORAGE_ACCOUNT_NAME>;AccountKey=<STORAGE_ACCOUNT_KEY>;EndpointSuffix=core.windows.net";
        private const double SEND_RATE = 0.25f;

        private static readonly BlobServiceClient service = new BlobServiceClient(CONNECTION_STRING);
        private readonly Random _r = new Random();

        public Task SendCrash(ICrashModel crash, bool includeLogs)
        {
            // NextDouble returns a value in [0, 1), so only draws up to 0.25 proceed, roughly one
            // call in four. The rest finish at once without reporting.
            if (_r.NextDouble() > SEND_RATE)
            {
                return Task.CompletedTask;
            }
            
            return SendCrashForce(crash, includeLogs);
        }

        public async Task SendCrashForce(ICrashModel crash, bool includeLogs)
        {
            try
            {
                AndroidCrashHandler.UpdateContactInfo();
                if (includeLogs)
                {
                    // The same GUID tags the Sentry message and names the blob that holds
                    // crash.Description.
                    Guid errorId = Guid.NewGuid();
                    SentrySdk.CaptureMessage(crash.CauseException.ToString(), scope =>
                    {
                        scope.User.Other.Add("ErrorId", errorId.ToString());
                        scope.User.Other.Add("isSilent", "true");
                    }, SentryLevel.Warning);
                    
                    BlobContainerClient blobContainer = service.GetBlobContainerClient("logs-container");
                    BlobClient blockBlob = blobContainer.GetBlobClient(errorId.ToString());
                    await blockBlob.UploadAsync(new BinaryData(crash.Description)).ConfigureAwait(false);
                }
                else
                {
                    SentrySdk.CaptureMessage(crash.CauseException.ToString(), scope =>
                    {
                        scope.User.Other.Add("isSilent", "true");
                    }, SentryLevel.Warning);
                }

                Console.WriteLine(crash.CauseException);
            }
            catch (Exception e)
            {
                // Any exception inside the try is written to the console and swallowed, so the
                // returned task does not fault because of it.
                Console.WriteLine(e.Message);
            }
        }
    }
}
