/*
 * Starts the challenge popup flow through a flow coordinator, either as is or with a refresh
 * first. Both entry points build the same single-action flow and differ only in the action name.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.Challenges.Util
{
	public static class FlowExtensions
	{
		public static Task ShowChallenges(this IFlowCoordinator flowCoordinator, bool fromButton)
		{
			var description = CreateChallengeFlow(fromButton, false);
			return flowCoordinator.ExecuteFlow(description);
		}	
		
		public static Task RefreshAndShowChallenges(this IFlowCoordinator flowCoordinator, bool fromButton)
		{
			var description = CreateChallengeFlow(fromButton, true);
			return flowCoordinator.ExecuteFlow(description);
		}

		private static FlowDescription CreateChallengeFlow(bool fromButton, bool refresh)
		{
			// When the flow is not opened from the button, the action gets a null source.
			var from = fromButton ? "from_button" : null;
			var challengeActionDescription = new FlowActionDescription(refresh? "refresh_and_show_challenge" : "challenge", from);
			var description = new FlowDescription("challenges.challengePopup", new[] {challengeActionDescription});
			return description;
		}
	}
}
