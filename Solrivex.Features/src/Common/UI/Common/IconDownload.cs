/*
 * Pairs a download task with the icon model it supplies; several pairs may share one task.
 */
using Solrivex.Common.Downloading;

namespace Solrivex.Features.Common.UI.Common
{
	public struct IconDownload
	{
		public readonly IDownloadTask DownloadTask;
		public readonly IIconModel Model;

		public IconDownload (IDownloadTask downloadTask, IIconModel model)
		{
			DownloadTask = downloadTask;
			Model = model;
		}
	}
}
