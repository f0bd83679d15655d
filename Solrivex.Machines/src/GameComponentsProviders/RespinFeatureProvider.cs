/*
 * Keeps the respin flag and win lines on the current response in step with the game state machine.
 * It also removes fixed-icon entities when regular or free spins begin. AdditionalData is expected
 * to be an InternalRespinSpecGroup. Its RespinCounter counts Respin entries and decides at which
 * Stop the respin run ends.
 */
using System.Collections.Generic;
using reelengine.pcl.src;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class RespinFeatureProvider : GameComponentProvider, IRespinFeatureProvider
    {
        /// <summary>
        /// Entity filter passed to RemoveEntitiesByFilter when the feature unloads.
        /// </summary>
        public const string FixedIconMarker = "FixedIcon";

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;

        /// <summary>
        /// Set only from the constructor argument, which defaults to true.
        /// </summary>
        public bool RespinRoundWinLinesAnimationEnabled { get; private set; }

        public RespinFeatureProvider(Pulse.ServiceContainer container, bool enableRoundWinLines = true)
            : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;

            _gameStateMachine.BeginRespin.Entered += OnBeginRespinEntered;
            _gameStateMachine.Respin.Entered += OnRespinEntered;
            _gameStateMachine.Stop.Entered += OnStopEntered;
            _gameStateMachine.RegularSpins.Entered += UnloadFeature;
            _gameStateMachine.FreeSpins.Entered += UnloadFeature;
            RespinRoundWinLinesAnimationEnabled = enableRoundWinLines;
        }

        private void UnloadFeature()
        {
            _reelsEngine.RemoveEntitiesByFilter(FixedIconMarker);
        }

        // начало цикла фриспинов (самый первый респин без показа выигрыша)
        private void OnBeginRespinEntered()
        {
            ((InternalRespinSpecGroup)_gameStateMachine.CurrentResponse.AdditionalData).RespinStarted = true;
            // The response stays marked as a respin until OnStopEntered clears the flag.
            _gameStateMachine.CurrentResponse.IsRespin = true;
        }

        private void OnRespinEntered()
        {
            // обновление ДАННЫХ о выигрышах
            var p = (InternalRespinSpecGroup)_gameStateMachine.CurrentResponse.AdditionalData;
            // Replaces the response's win lines with the current round's; a null list becomes
            // empty rather than leaving the old lines in place.
            _gameStateMachine.CurrentResponse.WinLines = p.CurrentRound.WinLines ?? new List<Line>();

            // Incremented once per Respin entry and compared against the group count in
            // OnStopEntered.
            p.RespinCounter++;
        }

        // окончание цикла фриспинов
        private void OnStopEntered()
        {
            var p = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            // The flag is cleared only on the last round. With 4 groups, it clears at a Stop
            // reached once RespinCounter is 3. A response without respin data is ignored.
            if (p != null && p.RespinStarted && p.RespinCounter == p.Groups.Count - 1)
            {
                _gameStateMachine.CurrentResponse.IsRespin = false;
            }
        }
    }
}
