/*
 * Converts the bet of a "hot" free-spin group from total to per line before balance verification.
 * The constructor puts UpdateBalanceForHotFreeSpins in front of the VerifyBalance state's existing
 * enter action and keeps that action after it. The update then divides the current group's bet by
 * the session's current line count.
 */
using System;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Pulse.Content;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103SingleLineBetUpdateComponent
    {
        private Pulse.ServiceContainer _container;
        private ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private Solrivex.Machines.Slots.Common.SlotSession _slotSession;

        public Game103SingleLineBetUpdateComponent(Pulse.ServiceContainer container)
        {
            _container = container;
            _slotSession = container.GetService<Solrivex.Machines.Slots.Common.SlotSession>();

            this._gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            // The old enter action is kept in the sequence. An EmptyIntervalAction stands in only
            // when the state had none.
            _gameStateMachine.VerifyBalance.EnterAction = new Pulse.Actions.SequenceAction(
                new Pulse.Actions.Interval.FuncIntervalAction(UpdateBalanceForHotFreeSpins),
                _gameStateMachine.VerifyBalance.EnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0));

        }

        /// <summary>
        /// The method does nothing if any of these is missing: the response, its free-spin info,
        /// the "hot" name prefix, or a bet value.
        /// </summary>
        private void UpdateBalanceForHotFreeSpins()
        {
            var response = this._gameStateMachine.CurrentResponse;
            if (response != null)
            {
                if (response.FreeSpinsInfo != null)
                {
                    // This check uses StartsWith, whereas the action providers test for "hot" with
                    // Contains.
                    if (response.FreeSpinsInfo.Name.StartsWith("hot"))
                    {
                        if (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet != null)
                        {
                            // The bet is divided in place on every entry into VerifyBalance. For
                            // example, a group bet of 40 with CurrentLine 10 becomes 4.
                            response.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet /= this._slotSession.CurrentLine;
                        }
                    }
                }
            }
        }
    }
}
