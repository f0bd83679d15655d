#if CLIENT_BUILD
using Solrivex.Common.Util;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using ReelEngine.NetAPI;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game82
{
	public class Game82PersonalJackpotCounterProvider : PersonalJackpotCounterProvider
	{
		private readonly int _wonIndexTemplate;

		public Game82PersonalJackpotCounterProvider(ServiceContainer container,
			string jackpotValueNodeIdFormat,
			string jackpotAnimNodeIdFormat,
			string bonusSelectedViewRegex,
			int textIncrementDuration) : base(container, jackpotValueNodeIdFormat,
			jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, stringProcessing: false)
		{
			//in gamble/respinGame prefix "jackpot_" will be added
			_wonIndexTemplate = 1;
		}

		protected override void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs)
		{
			if (bonusFinishedArgs != null && bonusFinishedArgs.Response.currentRound.serverSelectedButtons != null)
			{
				var tmpJackpotIndexesArr = ParseBonusResult(bonusFinishedArgs);
				var initialResponseJackpotValues = GetInitialResponseJackpotValues();
				foreach (var index in tmpJackpotIndexesArr)
				{
					if (index >= 0 && _jackpotValueNodes.ContainsKey(index) && initialResponseJackpotValues != null && initialResponseJackpotValues.Count > index)
					{
						SetJackpotValue(index, initialResponseJackpotValues[index]);
						_lastJackpotValues[index] = initialResponseJackpotValues[index];
					}

					if (MachineSingleton.Instance.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup == null)
					{
						if (MachineSingleton.Instance.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup previousInternalJackpotsSpecGroup) previousInternalJackpotsSpecGroup.JackPotValues[index] = previousInternalJackpotsSpecGroup.JackPotInitialValues[index];
					}
					else
					{
						var currentInternalJackpotsSpecGroup = MachineSingleton.Instance.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
						currentInternalJackpotsSpecGroup.JackPotValues[index] = currentInternalJackpotsSpecGroup.JackPotInitialValues[index];
					}
				}
			}
		}

		private int[] ParseBonusResult(BonusFinishedArgs bonusFinishedArgs)
		{
			return bonusFinishedArgs.Response.currentRound.serverSelectedButtons
				.Where(item => Regex.IsMatch(item.view, _bonusSelectedViewRegex) &&
							   item.extraValues?.FirstOrDefault(x => x.type == "jackpot" && x.value > 0) != null)
				.Select(item =>
				{
					var match = Regex.Match(item.view, _bonusSelectedViewRegex).Value;

					if (!string.IsNullOrEmpty(match))
					{
						return Int32.Parse(Regex.Match(match, @"\d+").Value);
					}
					return -1;
				}).ToArray();
		}

		protected override void SetJackpotValue(int jackpotIndex, double jackpotValue)
		{
			var bitmapText = GetJackpotTextNode(jackpotIndex);
			if (bitmapText != null)
			{
				bitmapText.Text = NumberFormatter.FormatJackpotDoubleValue(jackpotValue, true);
			}
		}
	}
}
#endif
