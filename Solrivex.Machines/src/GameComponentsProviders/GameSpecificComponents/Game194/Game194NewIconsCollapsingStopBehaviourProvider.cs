/*
 * Adapts the stop behaviour to a collapsing reel engine. Entering Stopping or ImmediatelyStop runs
 * the prior enter action, then waits for the animation counter to reach zero. While collapsing,
 * per-entity direction changes are dropped and a braking reel reports every line to the base
 * handler at once; otherwise braking is ignored and direction changes pass through.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Actions = Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    internal class Game194NewIconsCollapsingStopBehaviourProvider : NewIconsCollapsingStopBehaviourProvider
    {
		public Game194NewIconsCollapsingStopBehaviourProvider(ServiceContainer serviceContainer, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(serviceContainer, skipPositions, disableSingleSpinningDuringStb)
		{
            
		}

        /// <summary>
        /// Casts on each read, so the current mode is always used; the engine must be a
        /// FreeFallReelsEngineWithFollowEntitites.
        /// </summary>
        bool isCollapse => (_reelsEngine as FreeFallReelsEngineWithFollowEntitites).IsCollapse;

        protected override void CreateSubscriptions()
        {
            // The base subscriptions are not called here; a fresh list of marked reels replaces
            // any earlier one.
            _reelsWithStb = new List<int>();

            // Wrapping keeps the previous enter action running first, then holds the state until
            // AnimationCounter is zero.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            // Marked reels are cleared only on a normal stop, after all animations have
            // finished.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new Actions.FuncIntervalAction(() => _reelsWithStb.Clear(), true));
            // An immediate stop also waits for running animations but keeps the marked
            // reels.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            _reelsEngine.ReelBraking += OnReelBraking;
            _reelsEngine.EntityDirectionChanged += OnEntityDirectionChanged;
        }

        void OnReelBraking(int reel)
        {
            if (!isCollapse)
            {
                return;
            }

            for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
            {
                base.OnEntityDirectionChanged(reel, i);
            }
        }

        protected override void OnEntityDirectionChanged(int reel, int line)
        {
            if (isCollapse)
            {
                return;
            }
            base.OnEntityDirectionChanged(reel, line);
        }
	}
}
