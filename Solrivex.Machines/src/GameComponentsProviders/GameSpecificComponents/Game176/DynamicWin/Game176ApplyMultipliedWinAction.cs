/*
 * Applies one multiplier increase to the win counter. It reduces the holder's remaining feature
 * win by the delta. Then, only on free spins after the starting spin, it animates the current win
 * towards _final. The response is captured when Build runs, while the collapse group is read when
 * the step runs.
 */
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin
{
    internal class Game176ApplyMultipliedWinAction : ApplyFeatureWinAction
    {
        /// <summary>
        /// Target value for the counter; the base class keeps the delta as _featureWin.
        /// </summary>
        private readonly double _final;

        public Game176ApplyMultipliedWinAction(ServiceContainer container, double delta, double final) : base(container, delta)
        {
            _final = final;
        }

        protected override AbstractAction Build()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse;

            List<AbstractAction> steps = new List<AbstractAction>
            {
                new FuncIntervalAction(() =>
                {
                    _featureWinHolder.ReduceRemainingFeatureWin(_featureWin);
                }),
                new FuncIntervalAction(() =>
                {
                    // The base game and the starting free spin get only the reduction, with no
                    // counter update here.
                    if (!response.IsFreeSpins || response.FreeSpinsInfo.Event == "started")
                    {
                        return;
                    }

                    InternalCollapsingSpecGroup group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
                    var totalWinDelta = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - response.TotalWin;
                    // A delta below 0.1 means the free-spins total has not moved beyond this
                    // spin's win yet. In that case the counter starts from the first collapse win.
                    var isTotalWinStable = totalWinDelta < 0.1;
                    var firstWin = Game176CollapseRoundHelper.GetFirstWin(group);

                    // Example: _final 50 and first win 10 give AddCurrentWin(10, 40, 600). If the
                    // total has moved, the arguments are the delta and 50.
                    var testFinal = isTotalWinStable ? _final - firstWin : _final;
                    var testDelta = isTotalWinStable ? firstWin : totalWinDelta;

                    TotalWinController.AddCurrentWin(testDelta, testFinal, 600);
                })
            };

            return new SequenceAction(steps);
        }
    }
}
