/*
 * Adds per-game perk and progress displays to the scatter bonus. Starting the bonus subscribes to
 * its finish event, fills the perk nodes from "PerksForColor" groups and restores color progress
 * from buttons already chosen in the current round, all before the base start runs. On finish the
 * handler unsubscribes and reloads perk visuals from the "AvailablePerks" group. Before the base
 * finishing step, the bonus response's special symbol groups are appended to the current response.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
    using global::Pulse;
    using global::Pulse.Scene;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    internal class Game130ScatterGameProvider : ScatterGameProvider
    {
        private ISlotContentManagerProvider _slotContentManagerProvider;
        public Game130ScatterGameProvider(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null)
            : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
        }

        private void OnBonusFinished(Features.Bonus.BonusFinishedArgs obj)
        {
            // Unsubscribes first because OnBonusStarted subscribes again for every bonus, so the
            // handler runs once per bonus instead of piling up.
            BonusGame.BonusFinished -= OnBonusFinished;
            FreeSpinsPopupPerks(obj.Response);
        }
        
        protected override void OnBonusStarted()
        {
            BonusGame.BonusFinished += OnBonusFinished;
            PreparePerks();
            RestoreProgress();
            base.OnBonusStarted();
        }

        protected void FreeSpinsPopupPerks(ReelEngine.NetAPI.IBonusResponse bonusResponse)
        {
            var perksForColor = bonusResponse?.result?.SpecGroups?.Where(arg => arg.Type == "AvailablePerks").FirstOrDefault();
            // With no "AvailablePerks" group, the perk nodes already on BonusNode are left as they
            // are.
            if (perksForColor == null) return;

            // Existing perks are removed before loading so the two sets don't stack on the node; a
            // missing SymbolId loads with 0.
            Game130HelperComponent.RemovePerksFromNode(BonusNode);
            Game130HelperComponent.LoadPerksForNode(_slotContentManagerProvider, perksForColor.SymbolId.GetValueOrDefault(), BonusNode, "perk_count", "perk_{0}_holder", "fs", "scatter/scatter.zip");
        }

        protected void PreparePerks()
        {
            // Returns without touching any node when the scatter result or its groups are absent.
            if (_stateMachine.CurrentResponse.ScatterInfo?.result == null || _stateMachine.CurrentResponse.ScatterInfo.result.SpecGroups == null) return;

            var perksForColor = _stateMachine.CurrentResponse.ScatterInfo.result.SpecGroups.Where(arg => arg.Type == "PerksForColor").ToList();
            // A group's position in the filtered list forms the first part of the node id, so for
            // example the third perk of the second group goes to "perk_1_2".
            for (var groupIdx = 0; groupIdx < perksForColor.Count(); groupIdx++)
            {
                var group = perksForColor[groupIdx];
                // The group's integer SymbolId is turned into a list of perk names, and each name
                // is sent as an event to its node.
                var perks = Game130HelperComponent.GetPerksFromIntMap(group.SymbolId.GetValueOrDefault());
                var perkCount = perks.Count;
                for (var perkIdx = 0; perkIdx < perkCount; perkIdx++) BonusNode.FindById<Node>($"perk_{groupIdx}_{perkIdx}").StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>(perks[perkIdx]));
            }
        }

        protected override async Task OnBonusFinishing()
        {
            if (BonusGame.BonusResponse?.result?.SpecGroups != null)
            {
                // Creates the list if it is absent so that bonus groups can be added; groups
                // already present are kept and nothing is deduplicated.
                if (StateMachine.CurrentResponse.SpecialSymbolGroups == null) StateMachine.CurrentResponse.SpecialSymbolGroups = new List<ReelEngine.NetAPI.SpecialSymbolGroup>();
                foreach (var specGroup in BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(specGroup);
                }
            }

            await base.OnBonusFinishing();
        }

        protected void RestoreProgress()
        {
            var currentRound = _stateMachine.CurrentResponse.ScatterInfo?.currentRound?.selectedButtons;
            if (currentRound == null || !currentRound.Any()) return;
            
            // Counts selections per color; for example, two red and one blue send "step_2" to
            // progress_red, "step_1" to progress_blue and "step_0" to green and purple. Views
            // outside these four colors are not counted.
            var redPressed = currentRound.Count(arg => arg.view == "red");
            var greenPressed = currentRound.Count(arg => arg.view == "green");
            var bluePressed = currentRound.Count(arg => arg.view == "blue");
            var purplePressed = currentRound.Count(arg => arg.view == "purple");

            BonusNode.FindById<Node>("progress_red").StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_" + redPressed));
            BonusNode.FindById<Node>("progress_green").StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_" + greenPressed));
            BonusNode.FindById<Node>("progress_blue").StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_" + bluePressed));
            BonusNode.FindById<Node>("progress_purple").StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("step_" + purplePressed));
        }
    }
}
