/*
 * Client property keys for refresh rates, nested by area; all share the refreshRates prefix.
 */
using Solrivex.Common.Operations;

namespace Solrivex.Features.Common.Services
{
	public static class RefreshConstants
	{
		public static class ClientProperties
		{
			public const string RefreshMarketingOnBackToLobby = "refreshRates.refreshMarketingOnBackToLobby";

			/// <summary>
			/// Restore keys for spans and flow settings, all under refreshRates.restore.
			/// </summary>
			public static class Restore
			{
				public const string MinResumeSpan = "refreshRates.restore.minResumeSpan";
				public const string FullRestartSpan = "refreshRates.restore.fullRestartSpan";
				public const string SyncUpdateSpan = "refreshRates.restore.syncUpdateSpan";
				public const string SimplifiedFlow = "refreshRates.restore.simplifiedFlow";
			}
		}
	}
}
