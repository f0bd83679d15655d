/*
 * Handles the scatter-triggered bonus for Game156 and hands its results back to the slot's state
 * machine. When the bonus is finishing, the bonus response's special symbol groups and info
 * objects are merged into the state machine's current response. When the bonus has finished, the
 * state machine resumes before the base handling runs. AddFreeSpinInfo builds fresh free-spins
 * info from the last selection in the bonus, and it carries the used-spin and total counters over
 * from any earlier info. It then sets the free-spins mode, and it lets free-spins info from the
 * bonus response replace the whole object.
 */
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game156ScatterGameProvider : ScatterGameProvider
    {
        protected readonly List<string> _freeSpinTypes;
        protected ReelsEngine _reelEngine;
        protected SlotSession _slotSession;

        public Game156ScatterGameProvider(ServiceContainer container,
                                                        List<string> gameTypes = null,
                                                        List<string> externalScenesIds = null,
                                                        List<string> freeSpinTypes = null,
                                                        string scatterContentManagerId = "slot",
                                                        bool hideSlot = true,
                                                        bool hideHud = true,
                                                        Dictionary<string, string> gameTypeToBonusId = null)
                : base(container,
                        gameTypes,
                        externalScenesIds,
                        freeSpinTypes,
                        scatterContentManagerId,
                        hideSlot,
                        hideHud,
                        gameTypeToBonusId)
        {
            // The explicit cast throws if the provider's engine is not a ReelsEngine, so
            // construction fails for any other engine type.
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _slotSession = container.GetService<SlotSession>();
        }

        protected override async Task OnBonusFinishing()
        {
            // Only this check guards against a null BonusResponse. The lines after it read
            // BonusResponse directly, so it must be set by the time this runs.
            if (BonusGame.BonusResponse?.result?.SpecGroups != null)
            {
                // Spec groups are appended to any existing list rather than replacing it, and the
                // list is created on first use.
                if (StateMachine.CurrentResponse.SpecialSymbolGroups == null)
                    StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                foreach (var specGroup in BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups.Add(specGroup);
                }
            }

            // Each info object is copied only when the bonus returned one, so otherwise the
            // current response keeps its own value.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }

            if (BonusGame.BonusResponse.BonusInfo != null)
            {
                StateMachine.CurrentResponse.BonusInfo = BonusGame.BonusResponse.BonusInfo;
            }

            if (BonusGame.BonusResponse.ScatterInfo != null)
                StateMachine.CurrentResponse.ScatterInfo = BonusGame.BonusResponse.ScatterInfo;
            StateMachine.CurrentResponse.ScatterInfo = null;
        }

        protected override Task OnBonusFinished()
        {
            // The state machine resumes before the base completion logic runs.
            StateMachine.Resume();
            return base.OnBonusFinished();
        }

        protected override void AddFreeSpinInfo()
        {
            // FinishedArgs supplies the selected spin count (LastSelectedValue) and the selected
            // view name (LastSelectedView).
            var args = BonusGame.FinishedArgs;
            // Holds any earlier free-spins info so that its counters survive the rebuild below.
            FreeSpinsInfo freeSpinsInfo = null;
            if (StateMachine.CurrentResponse.FreeSpinsInfo != null)
            {
                freeSpinsInfo = StateMachine.CurrentResponse.FreeSpinsInfo;
            }
            // The group is named "free" and its count comes from the selection. Bet is null when
            // the bonus result is missing.
            StateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo()
            {
                CurrentFreeSpinsGroup = new FreeSpinsGroup()
                {
                    Name = "free",
                    Count = args.LastSelectedValue,
                    Bet = BonusGame.BonusResponse.result?.bet
                },
                Event = "started",
                Name = args.LastSelectedView,
                InitialFrom = "BASE_GAME"
            };

            // Carries over UsedCount and TotalFreeSpins. This assumes the earlier info has a
            // CurrentFreeSpinsGroup.
            if (freeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = freeSpinsInfo.CurrentFreeSpinsGroup.UsedCount;
                StateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = freeSpinsInfo.TotalFreeSpins;
            }

            // An event from the bonus response takes the place of the default "started".
            StateMachine.CurrentResponse.FreeSpinsInfo.Event =
                    BonusGame.BonusResponse.FreeSpinsInfo?.Event ?? StateMachine.CurrentResponse.FreeSpinsInfo.Event;
            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            // The mode is set only when the provider is registered and a view name was selected.
            if (freeSpinsModeProvider != null && !string.IsNullOrEmpty(args.LastSelectedView))
            {
                freeSpinsModeProvider.SetMode(args.LastSelectedView);
            }

            // When the bonus response has its own free-spins info, it replaces everything built
            // above, carried counters included.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }

            // Rebuy info is copied only when present, so any existing value is otherwise kept.
            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }
        }

    }
}
