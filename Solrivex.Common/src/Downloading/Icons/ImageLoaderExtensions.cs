/*
 * Gets an image for a download task through an IImageLoader, reusing an entry already recorded for
 * the same URL. On a cache miss it first clears the history record and files for the task's id,
 * then starts a fresh download. Exceptions thrown while setting this up are logged, and null is
 * returned instead of a task, so callers must check for null before awaiting.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using MetroLog;
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.Common.Downloading.Icons
{
    public static class ImageLoaderExtensions
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ImageLoaderExtensions");
        
        public static Task<Texture2D> GetImageSafe(this IImageLoader imageLoader, DownloadTask downloadTask)
        {
            var icon = imageLoader.FindIconByUrl(downloadTask.Uri);
            try
            {
                // A finished task without a texture is a cache miss.
                if (!icon.IsCompleted || icon.Result != null)
                {
                    Log.Info("Found image in cache "+downloadTask);
                    return icon;
                }

                // Removes any history record with the same id and deletes both the old and the new
                // destination files, so the download writes to a fresh path.
                imageLoader.RemoveSimilarDownloads(downloadTask);
                Log.Info("Downloading image "+downloadTask);
                return imageLoader.GetIcon(downloadTask);
            }
            catch (Exception ex)
            {
                Log.Error("Exception during loading image "+downloadTask, ex);
                // Returns a null task, not a faulted one.
                return null;
            }
        }
    }
}
