/*
 * Supplies the purchase success and recovery handlers for this variant. Both bind the shared
 * handler logic to the variant's manager interface and to its own payment option type string.
 */
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Features.Common;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Services
{
	public class WheelOfWinsHrrPurchaseSuccessHandler : WheelOfWinsPurchaseSuccessHandler
	{
		public WheelOfWinsHrrPurchaseSuccessHandler(IContextHolder contextHolder, IWheelOfWinsHrrManager featureManager
		) : base(contextHolder, featureManager)
		{
		}

		/// <summary>
		/// The variant's payment option type string; the recovery handler below returns the same
		/// value.
		/// </summary>
		protected override string PaymentOptionType => WheelOfWinsHrrConstants.PaymentOptionType;
	}

	public class WheelOfWinsHrrPurchaseRecoveryHandler : WheelOfWinsPurchaseRecoveryHandler
	{
		public WheelOfWinsHrrPurchaseRecoveryHandler(IContextHolder contextHolder, IWheelOfWinsHrrManager featureManager
		) : base(contextHolder, featureManager)
		{
		}

		protected override string PaymentOptionType => WheelOfWinsHrrConstants.PaymentOptionType;
	}
}
