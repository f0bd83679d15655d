/*
 * Applies a credit chest feature win in two ordered steps. First it takes the win out of the
 * holder's remaining feature win; then it updates the footer counter. The footer uses the holder's
 * current feature win, so the reduction has to run before it. In the base game and on the spin
 * that starts free spins, the total win counter is used. On later free spins, the counter
 * continues from the free-spins total minus this spin's win.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin
{
    internal class Game176ApplyCreditChestWinAction : Solrivex.Machines.Slots.ReelsEngine.Actions.ApplyFeatureWinAction
    {
        public Game176ApplyCreditChestWinAction(ServiceContainer container, double featureWin) : base(container, featureWin)
        {
        }

        protected override AbstractAction Build()
        {
            List<AbstractAction> steps = new List<AbstractAction>();

            // Must precede the counter update, which reads GetCurrentFeatureWin.
            steps.Add(new FuncIntervalAction(() =>
            {
                _featureWinHolder.ReduceRemainingFeatureWin(_featureWin);
            }));

            steps.Add(new FuncIntervalAction(() =>
            {
                // The response is read when the step runs, not when Build runs.
                ISpinResponse response = _gameStateMachine.CurrentResponse;

                if (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started")
                {
                    TotalWinController.AddTotalWin(response.TotalWin - _featureWinHolder.GetCurrentFeatureWin(),
                        _featureWin, 600);
                }
                else
                {
                    // TotalWin! assumes the free-spins total is set on every free spin past the
                    // start.
                    TotalWinController.AddCurrentWin(response.FreeSpinsInfo.TotalWin!.Value - response.TotalWin,
                        response.TotalWin - _featureWinHolder.GetCurrentFeatureWin(), 600);
                }
            }));

            return new SequenceAction(steps);
        }
    }
}
