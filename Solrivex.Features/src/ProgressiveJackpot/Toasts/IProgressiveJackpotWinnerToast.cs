/*
 * Shows a jackpot winner toast built from the sum, tier name, winner id and name, CRM multiplier,
 * avatar texture and machine icon node, and removes it again.
 */
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.Features.ProgressiveJackpot.Toasts
{
	public interface IProgressiveJackpotWinnerToast
	{
		void DisplayJackpotWinner(double sum, string jackpotType, string userId, string userName, double crmMultiplier, Texture2D userAva, Node machineIcon);

		void RemoveJackpotWinner();
	}
}
