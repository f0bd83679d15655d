/*
 * Resets and shows one personal jackpot once a bonus ends, choosing it from the bonus's last
 * selected view. SetInitialJackpot turns that view into an index through ParseBonusResult. It then
 * writes the index's initial value back into the jackpot data of the current response, or of the
 * previous one when the current carries none. Last, it shows either that value plus the
 * configured-bet amount or the value from GetInitialResponseJackpotValues.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot
{
	public class Game93PersonalJackpotCounterProvider : PersonalJackpotCounterProvider
	{
		public Game93PersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration, bool loadScene = false)
			: base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, loadScene)
		{

		}

		protected override void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs)
		{
			if (bonusFinishedArgs != null)
			{
				// Any view other than the three known names gives -1, and every later branch
				// checks jackpotIndex >= 0, so such a bonus shows and records nothing.
				int jackpotIndex = ParseBonusResult(bonusFinishedArgs.LastSelectedView);

				// Current response data is preferred; the previous response is used only when the
				// current AdditionalData is not an InternalJackpotsSpecGroup. Both value lists
				// must exist before the won slot is overwritten with its initial value.
				if (jackpotIndex >= 0 && (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup ?? gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)?.JackPotValues != null && (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup ?? gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)?.JackPotInitialValues != null)
				{
					if ((gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup) == null)
					{
						if (gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
							(gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackpotIndex] = (gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];
					}
					else
						(gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackpotIndex] = (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];
				}

				List<double> jackpotValues = GetInitialResponseJackpotValues();

				var iGameResponse = gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
				if (iGameResponse == null)
				{
					if (gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
						iGameResponse = gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
				}


				// The summed path needs response data and the controller's CurrentJackpots;
				// without them the fallback below shows the plain initial value.
				if (iGameResponse != null && _jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false) && jackpotIndex >= 0)
				{
					List<double> jackpotResult = new List<double>();

					// Every slot is summed, so CurrentJackpots must be at least as long as
					// JackPotValues, though only the won slot is shown. Example: "grand" won,
					// JackPotInitialValues[2] = 500 copied into JackPotValues[2],
					// CurrentJackpots[2] = 40, so 540 is shown.
					for(int i = 0;i < iGameResponse.JackPotValues.Count; i++)
					{
						jackpotResult.Add(iGameResponse.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
					}

					SetJackpotValue(jackpotIndex, jackpotResult[jackpotIndex]);
				}
				else
				{
					// Only this fallback also records the shown value in lastResponseValues.
					if (jackpotIndex >= 0 && _jackpotValueNodes.ContainsKey(jackpotIndex) && jackpotValues != null && jackpotValues.Count > jackpotIndex)
					{
						SetJackpotValue(jackpotIndex, jackpotValues[jackpotIndex]);
						lastResponseValues[jackpotIndex] = jackpotValues[jackpotIndex];
					}
				}
			}
		}

		protected override int ParseBonusResult(string lastSelectedView)
		{
			// Exact, case-sensitive match: "minor" 0, "major" 1, "grand" 2; any other text, null
			// included, falls to default and gives -1.
			switch (lastSelectedView)
			{
				case "minor":
					return 0;
				case "major":
					return 1;
				case "grand":
					return 2;
				default:
					return -1;
			}
		}


	}
}
