/*
 * Declares tracking of compensation popup events for compensations or user rewards, of the choose
 * free spins popup, and of scene errors for a compensation.
 */
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Features.Compensations.ClientEvents
{
	public interface ICompensationClientEvents
	{
		void TrackCompensationPopup(CompensationEventValue value, SimpleCompensationDTO gift);
		void TrackCompensationPopup(CompensationEventValue value, UserRewardDTO reward);
        void TrackCompensationChooseFsPopup(CompensationEventValue value, SimpleCompensationDTO gift,
			string additionalInfo = "");

		void TrackSceneError(SimpleCompensationDTO gift, string additionalInfo, string sceneUrl = null);
	}
}
