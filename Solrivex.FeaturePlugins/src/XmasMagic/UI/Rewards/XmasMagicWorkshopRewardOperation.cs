/*
 * Popup operation carrying what the workshop reward controller needs. That is the step with its
 * rewards, the map index for the workshop state, the step result for sharing, and the parent
 * controller that updates the balance.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
	using Solrivex.Common.Controllers;
	using Solrivex.Common.Operations;
	using Solrivex.Common.Util;
	using Solrivex.Network.Api.XmasMagic.Dto;

	public class XmasMagicWorkshopRewardOperation : PopupOperation<XmasMagicWorkshopRewardController, XmasMagicWorkshopRewardView, VoidType>
	{
		public XmasMagicStepDTO Step { get; private set; }
		public int MapIndex { get; }
		public XmasMagicStepResultDTO StepResult { get; }
		public XmasMagicPopupController ParentController { get; }

		public XmasMagicWorkshopRewardOperation(
			XmasMagicStepDTO step,
			int mapIndex,
			XmasMagicStepResultDTO stepResult,
			XmasMagicPopupController parentController,
			IOperationContext context,
			IControllerFactory controllerFactory)
			: base(context, controllerFactory)
		{
			Step = step;
			MapIndex = mapIndex;
			StepResult = stepResult;
			ParentController = parentController;
		}

		public override bool HandleBackKey()
		{
			// Returns true unconditionally.
			return true;
		}
	}
}
