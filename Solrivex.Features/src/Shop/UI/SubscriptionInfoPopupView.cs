/*
 * Renders the subscription info popup. Setup runs on the game context: it stores the platform,
 * switches to the state for that platform and type, and substitutes formatted prices into the {0}
 * placeholders of both price texts. SetupStandard and SetupPremium later reuse the stored platform
 * to switch plans.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
	public class SubscriptionInfoPopupView : SubscriptionInfoPopupViewBase
	{
		public SubscriptionInfoPopupView(Node root) : base(root)
		{
		}

		public void SetupPrices(double standardPrice, double premiumPrice, SubscriptionInfoResponse info)
		{
			
		}
		/// <summary>
		/// Assigned only inside Setup's marshalled callback. The plan switches read it, so they
		/// show nothing platform-specific until Setup has run.
		/// </summary>
		string _platform;
		public void Setup(string platform, SubscriptionType type, double standardPrice, double premiumPrice, SubscriptionInfoResponse info)
		{
			ContextMarshaller.Marshal(Game, () =>
			{
				_platform = platform;
				SwitchState(platform, type);
				// Replace acts on the current text, so once {0} has been substituted a later Setup
				// finds no placeholder and the first price remains.
				_standardPlanPrice.Text = _standardPlanPrice.Text.Replace("{0}", NumberFormatter.FormatMoney(standardPrice));
				_premiumPlanPrice.Text = _premiumPlanPrice.Text.Replace("{0}", NumberFormatter.FormatMoney(premiumPrice));
			});
		}

		private void SwitchState(string platform, SubscriptionType type)
		{
			// Any platform string containing "ios" selects the iOS state, but Android needs
			// exactly "android". A null or other platform sends no event. For example, iOS with
			// Basic sends "infoPopupShowIOS_" plus Basic's description.
			if (platform != null && platform.Contains("ios"))
			{
				_root.SendEvent("infoPopupShowIOS_" + type.GetDescription());
			}
			else if (platform == "android")
			{
				_root.SendEvent("infoPopupShowAndroid_" + type.GetDescription());
			}
		}

		public void SetupStandard(SubscriptionInfoResponse info, double price)
		{
			ContextMarshaller.Marshal(Game, () =>
			{
				SwitchState(_platform, SubscriptionType.Basic);
			});
		}

		public void SetupPremium(SubscriptionInfoResponse info, double price)
		{
			ContextMarshaller.Marshal(Game, () =>
			{
				SwitchState(_platform, SubscriptionType.Prime);
			});
		}
	}
}
