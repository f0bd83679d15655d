/*
 * Binds the shared "are you sure" controller to this variant's client events and manager without
 * adding behaviour. The sure operation of this variant creates it through the controller factory.
 */
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.UI
{
	public class WheelOfWinsHrrSureController : WheelOfWinsSureController
	{
		/// <summary>
		/// Each argument is passed to the base unchanged; only the declared types of the client
		/// events and the manager make the binding specific to this variant.
		/// </summary>
		public WheelOfWinsHrrSureController(
			WheelOfWinsSureView view,
			WheelOfWinsSureOperation operation,
			IWheelOfWinsHrrClientEvents featureClientEvents,
			IWheelOfWinsHrrManager featureManager,
			IPriceFormatter priceFormatter,
			IDefaultSceneLoaderConfiguration defaultSceneLoader,
			IBundleItemParameterHelper parameterHelper,
			IFeatureFactory featureFactory
		) : base(view, operation, featureClientEvents, featureManager, priceFormatter, defaultSceneLoader, parameterHelper, featureFactory)
		{
		}
	}
}
