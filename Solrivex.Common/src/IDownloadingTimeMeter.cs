/*
 * Times a download task and hands the elapsed span to a callback.
 */
using Solrivex.Common.Downloading;
using System;

namespace Solrivex.Common
{
	public interface IDownloadingTimeMeter
	{
		void StartMetering(IDownloadTask task, Action<TimeSpan> finishAction);
	}
}
