/*
 * Adjusts a bonus game's start and finish for this slot. At start it may switch the footer bet
 * view and the session bet to average calculation, and it sends a hoop event to the wheel node. At
 * finish it adds the bonus win to the spin response and resets a personal jackpot counter when the
 * bonus result carries a jackpot group. It then leaves free-spins mode on the total bet view and
 * hands off to the base class. The session and the bet controller are resolved once in the
 * constructor and shared by both overrides.
 */
using System;
using System.Threading.Tasks;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using ReelEngine;
using Solrivex.Features.Bonus.Interface;
using System.Collections.Generic;
using System.Linq;
using Pulse.Entities;
using Pulse.Scene;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    public class Game149BonusGameProvider : BonusGameProvider
    {
		protected Common.SlotSession _slotSession;

		private ITotalBetControllerProvider _totalBetController;

		public Game149BonusGameProvider(
			ServiceContainer container, 
			bool hideSlot = true,
			bool hideHud = true,
			List<string> gameTypes = null,
			List<string> externalScenesIds = null, 
			Dictionary<string, string> gameTypeToBonusId = null, 
			bool isSharingEnabled = true) : 
			base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId, isSharingEnabled)
        {
			_slotSession = container.GetService<Common.SlotSession>();
			_totalBetController = container.GetService<ITotalBetControllerProvider>();
		}

		protected async override Task OnBonusFinishing()
		{
			// The bonus win is added to the spin total outside free spins, or on the free-spins
			// response whose event is "started"; later free-spin responses skip it.
			if (!StateMachine.CurrentResponse.IsFreeSpins || StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
			{
				StateMachine.CurrentResponse.TotalWin += BonusGame.BonusResponse.result.totalWin;
			}

			var JackpotSpecGroup = BonusGame?.BonusResponse?.result?.SpecGroups?.FirstOrDefault(x => x.Type == "JackPotWin");

			if(JackpotSpecGroup != null)
            {
				var jackpotCounterProvider = Container.GetService<PersonalJackpotCounterProvider>();

				if(jackpotCounterProvider != null)
                {
					// The counter index is the jackpot group's SymbolId, or 0 when it has none.
					int resetIndex = BonusGame.BonusResponse.result.SpecGroups.FirstOrDefault(x => x.Type == "JackPotWin").SymbolId.GetValueOrDefault();

					jackpotCounterProvider.ResetJackpotValue(resetIndex);
                }
            }

			(_totalBetController.View as NewTotalBetView).DisableFreeSpinsMode((long)(_slotSession.CurrentBet.Bet * _slotSession.CurrentLine), false, false);

			await base.OnBonusFinishing();
		}

        protected override void OnBonusStarted()
        {
			if (BonusGame.BonusResponse?.result?.betCalculation == "AVERAGE")
			{
				(_totalBetController.View as NewTotalBetView).SetRespinsMode(false, false, (long)(_slotSession.CurrentBet.Bet * _slotSession.CurrentLine), ReelEngine.NetAPI.BetCalculationType.AVERAGE);
				_slotSession.CurrentBet.CalculationType = ReelEngine.NetAPI.BetCalculationType.AVERAGE;
			}

			var hoopType = BonusGame?.BonusResponse?.result?.SpecGroups?.FirstOrDefault(x => x.Type == "BonusWheelType")?.SubType;

			// The hoop event is sent only after the base start has run. With no BonusWheelType
			// group the subtype is null, and the interpolated event name is just "hoop_".
			base.OnBonusStarted();
			
			BonusNode.FindById("wheel_hoop").StateMachine.SendEvent(new ParamEvent<string>($"hoop_{hoopType}"));
        }
    }

}
