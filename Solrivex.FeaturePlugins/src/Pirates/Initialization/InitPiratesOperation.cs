/*
 * Batch start-up step for the pirates feature. It runs only when the feature checker is enabled
 * and is tied to the batch command "pirates.getCurrentState". It refreshes the manager's state and
 * starts loading the piggy resources. Then it collects a drowning chest and a lighthouse wheel
 * that became due at the current step. Finally, it starts a new cycle when the player stands on
 * the last step of the last map with that battle completed. The helpers read the state snapshot
 * taken after the refresh, so the refresh must run first.
 */
using Solrivex.Network.Api.Pirates.Dto;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Pirates.Initialization
{
    public class InitPiratesOperation : BatchOperationBase
    {
        private readonly IPiratesManager _featureManager;
        private readonly IHeadlinePiggyResourceLoader<IPiratesManager> _piggyResourceLoader;

        public InitPiratesOperation(IOperationContext context,
            IPiratesManager headlineManager,
            IHeadlinePiggyResourceLoader<IPiratesManager> piggyResourceLoader) : base(context)
        {
            _featureManager = headlineManager;
            _piggyResourceLoader = piggyResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            // Everything below reads State, so the refresh must finish first.
            await _featureManager.Refresh();

            // Started before the null check, so piggy resources load even when there is no state.
            _piggyResourceLoader.StartLoading();

            var state = _featureManager.State;
            if (state == null)
            {
                // No state: nothing to collect and no cycle to advance.
                return;
            }

            // The chest is tried before the wheel, and each awaits the manager before the next
            // starts.
            await TryToCollectTreasureChest(state);
            await TryToCollectLighthouseWheel(state);

            // Missing map or step indexes default to 0, which points at the first map and its
            // first step.
            int currentMapIndex   =                             state.CurrentPosition.MapIndex.GetValueOrDefault();
            int currentStepIndex  =                             state.CurrentPosition.StepIndex.GetValueOrDefault();
            var currentStep       = state.Maps[currentMapIndex].Steps[currentStepIndex];
            var currentBattleState            =                         currentStep.BattleState;
            bool currentBattleStateCompleted  =                              currentBattleState.Completed.GetValueOrDefault();

            // Example: with MapsCount 3 and 5 steps in map 2, the position map 2, step 4 with the
            // battle completed starts the next cycle.
            if (currentMapIndex == _featureManager.MapsCount - 1
                && currentStepIndex == _featureManager.State.Maps[_featureManager.MapsCount - 1].Steps.Count - 1
                && currentBattleStateCompleted)
            {
                await _featureManager.StartNextCycle();
            }
        }

        /// <summary>
        /// Opens a chest that became collectable right after the current step. That is a chest not
        /// yet rewarded, with time left, whose AfterStep is one less than the current step index.
        /// </summary>
        private async Task TryToCollectTreasureChest(PiratesStateDTO state)
        {
            int currentMapIndex =                                               state.CurrentPosition.MapIndex.GetValueOrDefault();
            PiratesMapStateDTO currentMap =                                     state.Maps[currentMapIndex];
            int currentStepIndex =                              state.CurrentPosition.StepIndex.GetValueOrDefault();
            
            // A null DrowningChests list gives null here, so the method returns without opening
            // anything.
            var availableToCollectChest = currentMap
                   .DrowningChests?
                   .FirstOrDefault(p => !p.Rewarded.GetValueOrDefault()
                       && _featureManager.GetTreasureChestTimeToEnd(p) > TimeSpan.Zero
                       && p.AfterStep.GetValueOrDefault() + 1 == currentStepIndex);

            if (availableToCollectChest == null)
            {
                return;
            }

            // The matched chest is not passed on; only the fact that one exists triggers the call.
            await _featureManager.OpenDrowningChest()
                              .ConfigureAwait(false);
        }

        /// <summary>
        /// Plays the current map's lighthouse wheel when it is unrewarded and its AfterStep is one
        /// less than the current step index. Unlike chests, no time limit is checked.
        /// </summary>
        private async Task TryToCollectLighthouseWheel(PiratesStateDTO state)
        {
            int currentMapIndex =                              state.CurrentPosition.MapIndex.GetValueOrDefault();
            PiratesMapStateDTO currentMap =                    state.Maps[currentMapIndex];
            int currentStepIndex =             state.CurrentPosition.StepIndex.GetValueOrDefault();
            PiratesLighthouseWheelStateDTO lighthouseWheel = currentMap.LighthouseWheel;
            if (lighthouseWheel == null)
            {
                return;
            }

            bool lighthouseWheelIsAvailableToCollect =    !lighthouseWheel.Rewarded.GetValueOrDefault()
                                                       &&  lighthouseWheel.AfterStep.GetValueOrDefault() + 1 == currentStepIndex;
            if (!lighthouseWheelIsAvailableToCollect)
            {
                return;
            }

            await _featureManager.PlayLighthouseWheel()
                              .ConfigureAwait(false);
        }

        /// <summary>
        /// The batch command this operation is tied to.
        /// </summary>
        public override string BatchCommandName => "pirates.getCurrentState";

        /// <summary>
        /// Gates the whole operation on the manager's feature-checker flag.
        /// </summary>
        public override bool ShouldExecute()
        {
            return _featureManager.FeatureCheckerEnabled;
        }
    }
}
