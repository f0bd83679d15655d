/*
 * Names and prefixes a headline piggy feature uses, all exposed as string getters. TManager
 * appears only in the constraint, so each manager type closes to a distinct interface.
 */
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.Common;
using MetroLog;
using Newtonsoft.Json.Linq;

namespace Solrivex.FeaturePlugins.HeadlinePiggy
{
	public interface IHeadlinePiggyConstants<TManager>
	where TManager : IHeadlineManagerWithPiggy
	{
		string ClientPropertyFeatureName { get; }
		string FeatureLogPrefix { get; }
		string AnalyticsPrefix { get; }
		string DownloadType { get; }
		string PiggyEnabled { get; }
		string PurchasePiggyType { get; }
		string PurchaseType { get; }
		string ClientEventType { get; }
		string TutorialShown { get; }
	}
}
