/*
 * Drives the animated jackpot counters, keeping one SpinningJackpotActionsProvider per jackpot
 * with its last shown value in a second list at the same index. InitSpinningActionProvider must be
 * called once per jackpot, in order, before UpdateSpinningJackpot uses that jackpot's index. An
 * update that lowers the value redraws it at once. An update that raises it resets the placeholder
 * state machine to "default", sets the "anim" state's enter action to count up from the old value
 * to the new one, and then enters "anim". Deinitialize tears down every provider and empties both
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.View;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
    public class SpinningJackpotActionsController
    {
        /// <summary>
        /// Kept parallel to _currentJackpotValues: the provider at index i shows the value stored
        /// at index i.
        /// </summary>
        private readonly List<SpinningJackpotActionsProvider> _spinningJackpotActionsProviders =
            new List<SpinningJackpotActionsProvider>();
        private readonly List<double> _currentJackpotValues = new List<double>();

        /// <summary>
        /// Becomes true after the first InitSpinningActionProvider call and false again after
        /// Deinitialize.
        /// </summary>
        public bool SpinningProvidersExists => _spinningJackpotActionsProviders.Any();

        public void InitSpinningActionProvider(IViewFactory viewFactory, Node jackpotHolder, double initValue,
            Type holderViewType,
            Type numberViewType, Type letterViewType, Type punctuationViewType)
        {
            // The stored value is the offset one, so the first update is compared against it
            // rather than against initValue.
            double initialValueWithOffset =
                SpinningJackpotActionsProvider.CalculateInitialValueWithOffset(initValue);
            var spinningJackpotActionsProvider =
                new SpinningJackpotActionsProvider(viewFactory, jackpotHolder, holderViewType, numberViewType,
                                                   letterViewType, punctuationViewType);
            spinningJackpotActionsProvider.InitializeStartingJackpot(initialValueWithOffset);
            _spinningJackpotActionsProviders.Add(spinningJackpotActionsProvider);
            // Added right after the provider so both lists keep the same count and indexes.
            _currentJackpotValues.Add(initialValueWithOffset);
        }

        /// <summary>
        /// jackpotIndex follows the order of the InitSpinningActionProvider calls; an index at or
        /// above that count makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateSpinningJackpot(int jackpotIndex, Node jackpotPlaceholder, double newJackpotValue)
        {
            UpdateSpinningJackpotAction(_spinningJackpotActionsProviders[jackpotIndex], jackpotPlaceholder,
                                        _currentJackpotValues[jackpotIndex],
                                        newJackpotValue);
            // Stored after the action is set up, so the next call measures its change from this
            // value.
            _currentJackpotValues[jackpotIndex] = newJackpotValue;
        }

        private void UpdateSpinningJackpotAction(SpinningJackpotActionsProvider spinningJackpotActionsProvider,
                                                 Node jackpotPlaceholder, double currentJackpotValue,
                                                 double newJackpotValue)
        {
            // double.Epsilon is the smallest positive double, so any nonzero difference leads to a
            // redraw; only an equal value is skipped.
            const double precision = double.Epsilon;
            if (Math.Abs(newJackpotValue - currentJackpotValue) > precision)
            {
                // Passed to UpdateJackpot as its time argument for the count-up.
                const int longTime = 300000;

                // A drop, such as 500 to 120, is drawn straight away through DrawNumbers with no
                // count-up.
                if (currentJackpotValue > newJackpotValue)
                {
                    // Drawing is switched off while the state machine returns to "default" and
                    // switched on again afterwards.
                    spinningJackpotActionsProvider.SetDrawActive(false);
                    jackpotPlaceholder.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    spinningJackpotActionsProvider.SetDrawActive(true);
                    spinningJackpotActionsProvider.DrawNumbers(newJackpotValue, true);
                }
                else
                {
                    spinningJackpotActionsProvider.SetDrawActive(false);
                    jackpotPlaceholder.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    spinningJackpotActionsProvider.SetDrawActive(true);

                    // The enter action is replaced on every rise, and LazyAction waits to call
                    // UpdateJackpot until "anim" is entered, using the old and new values captured
                    // by this call.
                    jackpotPlaceholder.StateMachine.FindStateById("anim").EnterAction =
                        new ParallelAction(
                            new AbstractAction[]
                            {
                                new EmptyIntervalAction(0),
                                new SequenceAction(new AbstractAction[]
                                {
                                    new LazyAction(() =>
                                        spinningJackpotActionsProvider.UpdateJackpot(currentJackpotValue,
                                                                                     newJackpotValue, longTime))
                                })
                            });

                    // Sent only after the enter action is set, so entering "anim" runs the
                    // count-up for this update.
                    jackpotPlaceholder.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }
            }
        }

        public void Deinitialize()
        {
            foreach (var provider in _spinningJackpotActionsProviders)
            {
                provider.Deinitialize();
            }

            // Both lists are emptied together, so later InitSpinningActionProvider calls start
            // again at index 0.
            _spinningJackpotActionsProviders.Clear();
            _currentJackpotValues.Clear();
        }
    }
}
