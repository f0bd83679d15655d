/*
 * When the scatter bonus ends, merges its outcome into the current spin response and then resumes
 * the state machine. OnBonusFinishing may add free-spin info through AddFreeSpinInfo. It adopts
 * the bonus special symbol groups and rewrites the JackPotWin groups according to the bonus win
 * name. Scatter info is cleared only after all of this.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Pulse;
    using Solrivex.Features.Bonus;
    using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
    using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
    using ReelEngine.NetAPI;
    using IRoundButton = ReelEngine.NetAPI.IRoundButton;

    internal class Game166NewScatterGameProvider : NewScatterGameProvider
    {
        /// <summary>
        /// Passes every argument to the base provider unchanged; only the bonus-finish handling
        /// differs.
        /// </summary>
        public Game166NewScatterGameProvider(ServiceContainer container, List<string> gameTypes = null,
            List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, 
            Dictionary<string, string> gameTypeToBonusId = null, bool skipLastRound = false) : base(container, gameTypes, externalScenesIds, freeSpinTypes, 
            scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId, skipLastRound)
        {
            
        }
        
        protected override async Task OnBonusFinishing()
        {
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;

            // With no free-spin types configured, free-spin info is added on every finish.
            // Otherwise it is added only when a selected button's view is one of those types. If
            // no buttons were selected, nothing is added.
            if (_freeSpinTypes == null)
            {
                AddFreeSpinInfo();
            }
            else if (selectedButtons != null)
            {
                var fsButton = selectedButtons.FirstOrDefault(button => _freeSpinTypes.Contains(button.view));
                if (fsButton != null)
                {
                    AddFreeSpinInfo();
                }
            }

            // Bonus groups replace the spin's groups first, so the jackpot branches below filter
            // the bonus groups whenever the bonus sent any.
            if (BonusGame.BonusResponse.result != null && BonusGame.BonusResponse.result.SpecGroups != null)
            {
                StateMachine.CurrentResponse.SpecialSymbolGroups = BonusGame.BonusResponse.result.SpecGroups;
            }
            // A "credit" win drops every existing JackPotWin group and adds one JackPotWin group
            // with subtype "credit" carrying the bonus total win. Example: groups [JackPotWin,
            // JackPotWin, X] become [X, new credit group].
            if(BonusGame.BonusResponse.result != null && BonusGame.BonusResponse.result.WinName == "credit")
            {
                // ToList takes a copy, so the Remove calls below do not change the sequence being
                // enumerated.
                var jpGroups = StateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "JackPotWin").ToList();

                if (jpGroups != null)
                    foreach (var jpGroup in jpGroups)
                        StateMachine.CurrentResponse.SpecialSymbolGroups.Remove(jpGroup);

                var specGroup = new SpecialSymbolGroup
                {
                    Type = "JackPotWin",
                    SubType = "credit",
                    TotalJackPotWin = BonusGame.BonusResponse.result.totalWin
                };
                // SpecialSymbolGroups is created here when neither the spin nor the bonus result
                // carried any groups.
                if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
                    StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                StateMachine.CurrentResponse.SpecialSymbolGroups.Add(specGroup);

                // Bonus free-spin info overrides the response only when the bonus actually sent
                // some.
                if (BonusGame.BonusResponse.FreeSpinsInfo != null)
                    StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }
            else if (BonusGame.BonusResponse.result?.WinName != null && BonusGame.BonusResponse.result.WinName.Contains("jackPot")) 
            { 
                var jpGroups = StateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "JackPotWin").ToList();

                // This is a second, separate copy of the same JackPotWin groups, so the removals
                // below leave it intact.
                var jpGroupsFromBonus = StateMachine.CurrentResponse.SpecialSymbolGroups
                    ?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "JackPotWin").ToList();
            
                if (jpGroups != null)
                    foreach (var jpGroup in jpGroups)
                        StateMachine.CurrentResponse.SpecialSymbolGroups.Remove(jpGroup);

                if(BonusGame.BonusResponse.result.SpecGroups != null)
                {
                    // When the bonus sent groups, the response ends up holding only those
                    // JackPotWin groups. Otherwise it keeps the non-jackpot groups left after the
                    // removal.
                    StateMachine.CurrentResponse.SpecialSymbolGroups = jpGroupsFromBonus;
                }

                if (BonusGame.BonusResponse.FreeSpinsInfo != null)
                    StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }
            else
            {
                // Any other outcome, including a missing result, removes every JackPotWin group
                // from the response.
                var jpGroups = StateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "JackPotWin").ToList();

                if (jpGroups != null)
                    foreach (var jpGroup in jpGroups)
                        StateMachine.CurrentResponse.SpecialSymbolGroups.Remove(jpGroup);
            }

            // Cleared before Resume so the resumed state machine continues with no scatter info on
            // the response.
            StateMachine.CurrentResponse.ScatterInfo = null;
            StateMachine.Resume();
        }

        /// <summary>
        /// Copies bonus free-spin and rebuy info into the current response and, when a free-spins
        /// mode provider is registered, switches its mode to the last selected bonus view.
        /// </summary>
        protected override void AddFreeSpinInfo()
        {
            BonusFinishedArgs finishedArgs = BonusGame.FinishedArgs;
            FreeSpinsInfo currentFreeSpinsInfo = null;
            // The previous free-spin info is captured before it is overwritten below, because the
            // event name depends on whether it existed.
            if (StateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                currentFreeSpinsInfo = StateMachine.CurrentResponse.FreeSpinsInfo;
            }
            IFreeSpinsModeProvider fsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            // The mode changes only when the service is registered and a view was actually
            // selected.
            if (fsModeProvider != null && !string.IsNullOrEmpty(finishedArgs.LastSelectedView))
            {
                fsModeProvider.SetMode(finishedArgs.LastSelectedView);
            }
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
                // Example: the spin already had free spins, so the event is "groupSwitched". With
                // no earlier info it is "started".
                StateMachine.CurrentResponse.FreeSpinsInfo.Event = currentFreeSpinsInfo != null ? "groupSwitched" : "started";
                StateMachine.CurrentResponse.FreeSpinsInfo.Name = finishedArgs.LastSelectedView;
            }
            // Rebuy info is copied independently of the free-spin info check above.
            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }
        }
    }
}
