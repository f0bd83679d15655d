/*
 * Fills the bonus scene with perk nodes when a bonus starts, and reloads a perk popup when the
 * bonus finishes. On start it subscribes to the bonus finish event, then builds perks from the
 * current response's paytable before the base start logic runs. On finish it unsubscribes and, if
 * the response carries an "AvailablePerks" spec group, clears the bonus node's perks and loads
 * them again. Both paths load perk content through the content manager provider resolved in the
 * constructor.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
	public class Game130BonusGameProvider : NewBonusGameProvider
	{
		private ISlotContentManagerProvider _slotContentManagerProvider;

		public Game130BonusGameProvider(
			ServiceContainer container,
			bool hideSlot = true,
			bool hideHud = true,
			List<string> gameTypes = null,
			List<string> externalScenesIds = null,
			Dictionary<string, string> gameTypeToBonusId = null,
			bool hasFreeSpins = false,
			bool needSharing = true,
			params string[] fsTypes)
			: base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId, hasFreeSpins, needSharing, false, fsTypes)
		{
			_slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
		}

		protected override void OnBonusStarted()
		{
			// The handler removes itself in OnBonusFinished, so each bonus run holds one
			// subscription.
			BonusGame.BonusFinished += OnBonusFinished;
			PreparePerks();
			base.OnBonusStarted();
		}

		private void OnBonusFinished(Solrivex.Features.Bonus.BonusFinishedArgs obj)
		{
			BonusGame.BonusFinished -= OnBonusFinished;
			FreeSpinsPopupPerks(obj.Response);
		}
		
		protected void FreeSpinsPopupPerks(IBonusResponse bonusResponse)
		{
			if (bonusResponse == null)
				return; 

			// A null SpecGroups or no matching group both give null, which skips the popup.
			var popupPerk = bonusResponse.result.SpecGroups?.Where(arg => arg.Type == "AvailablePerks")?.FirstOrDefault();
			if (popupPerk is null)
				return;

			Game130HelperComponent.RemovePerksFromNode(BonusNode);
			// A missing SymbolId is passed as 0.
			Game130HelperComponent.LoadPerksForNode(_slotContentManagerProvider, popupPerk.SymbolId.GetValueOrDefault(), BonusNode, "perk_count_popup", "perk_{0}_holder", "fs", "bonus/round_0.zip");
		}

		protected void PreparePerks()
		{
			// If any link of this chain is null, no perks are built and the bonus starts without
			// them.
			if (_stateMachine.CurrentResponse.BonusInfo != null &&
				_stateMachine.CurrentResponse.BonusInfo.currentRound != null &&
				_stateMachine.CurrentResponse.BonusInfo.currentRound.paytable != null)
			{
				var node = BonusNode;
				var perkItems = _stateMachine.CurrentResponse.BonusInfo.currentRound.paytable.Where(arg => arg.type == "free").ToList();
				for (int i = 0; i < perkItems.Count(); i++)
				{
					var perkItem = perkItems[i];
					// Each "free" paytable entry maps to a node by its index, e.g. index 2 gives
					// "perk_count_2".
					var target = node.FindById<Node>($"perk_count_{perkItem.index}");
					var perks = Game130HelperComponent.GetPerksFromIntMap(perkItem.value);

					// Three decoded perks send "count_3" and fill perk_0_holder through
					// perk_2_holder below.
					target.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("count_" + perks.Count.ToString()));

					for (int j = 0; j < perks.Count; j++)
					{
						Node holder = target.FindById($"perk_{j}_holder");
						Node perk = Game130HelperComponent.LoadPerk(_slotContentManagerProvider, perks[j], "bonus/round_0.zip", null);
						holder.AddChild(perk);
					}
				}
			}
		}
	}
}
