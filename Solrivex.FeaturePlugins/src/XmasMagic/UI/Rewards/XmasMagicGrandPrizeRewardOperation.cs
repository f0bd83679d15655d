/*
 * Popup operation carrying the grand prize step result and the parent popup controller that the
 * grand prize controller reads.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
	using Solrivex.Common.Controllers;
	using Solrivex.Common.Operations;
	using Solrivex.Common.Util;
	using Solrivex.Network.Api.XmasMagic.Dto;

	public class XmasMagicGrandPrizeRewardOperation : PopupOperation<XmasMagicGrandPrizeReardController, XmasMagicGrandPrizeRewardView, VoidType>
	{
		/// <summary>
		/// The private setter leaves the value fixed by the constructor.
		/// </summary>
		public XmasMagicStepResultDTO Reward { get; private set; }
		public XmasMagicPopupController ParentController { get; }

		public XmasMagicGrandPrizeRewardOperation(XmasMagicStepResultDTO rewardPar, XmasMagicPopupController parentController, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
			Reward = rewardPar;
			ParentController = parentController;
		}

		/// <summary>
		/// Returns true whether or not View.BlockEvents is set.
		/// </summary>
		public override bool HandleBackKey()
		{
			if (View.BlockEvents)
				return true;
			return true;
		}
	}
}
