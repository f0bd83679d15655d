/*
 * Drives a footer's win display by animating a total-win text and a separate added-win text from
 * the last amounts shown toward new amounts, while switching a state-machine node between states
 * such as "add_win", "total_win" and "total_win_fs". Each animated update builds an interpolation
 * action and wraps it in a sequence whose last step stops its own activator. The activator is
 * started and kept in a list so StopActionsOnAccelerate can end every running animation at once.
 * The fields _previousWin and _previousCurrentWin keep the amounts from the last call, so each
 * call animates from where the previous one left off. When the state node is absent, the methods
 * skip animation and write the total text directly.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    /// <summary>
    /// View half of the total-win pair; the controller type comes from the BaseSlotView generic
    /// argument.
    /// </summary>
    public class TotalWinView : BaseSlotView<ITotalWinController>, ITotalWinView
    {
        private readonly IOrientationConfiguration _orientationConfiguration;
        /// <summary>
        /// Passed as the second argument of FormatIntValueShortDown in every portrait-mode
        /// formatting call below.
        /// </summary>
        private static int _abbreviationMaxCount => 9;

        /// <summary>
        /// The activator list is created before the parent null check, so StopActionsOnAccelerate
        /// still works when no parent is given. With a null parent every node field stays null and
        /// the win methods take their fallback branch.
        /// </summary>
        public TotalWinView(Node parent, IOrientationConfiguration orientationConfiguration) : base(parent)
        {
            _orientationConfiguration = orientationConfiguration;
            _activators = new List<ActionActivator>();
            if (parent == null) return;
            _textResult = parent.FindById<BitmapTextNode>("WinText");
            _totalWinStates = parent.FindById<Node>("TotalWinStates");
            _addWinText = parent.FindById<BitmapTextNode>("AddWinText");
            _linesCount = parent.FindById<BitmapTextNode>("LinesCountText");
            _waysCount = parent.FindById<BitmapTextNode>("WaysCountText");
            _totalFeatureText = parent.FindById<TextRendererNode>("TotalFeatureText");
        }

        /// <summary>
        /// Zeroes only the added-win baseline, so the next AddCurrentWin counts up from 0; the
        /// total baseline _previousWin is kept.
        /// </summary>
        public void ResetWinState()
        {
            if (_totalWinStates != null)
            {
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"));
                _previousCurrentWin = 0;
            }
        }

        /// <summary>
        /// Counts the total text from _previousWin to totalWin, while the added-win text jumps
        /// straight to currentWin. For example, with a previous total of 10, totalWin 30 and
        /// currentWin 20, the added text shows 20 at once and the total counts 10 to 30 over
        /// duration.
        /// </summary>
        public void AddWin(double totalWin, double currentWin, int duration)
        {
            if (_totalWinStates != null)
            {
                // Any currentWin below 0.1, including zero and negatives, is treated as no win:
                // the added-win display is hidden and cleared and no animation starts, but the
                // baselines are still updated at the end.
                if (currentWin < 0.1)
                {
                    _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"));
                    _addWinText.Text = "";
                }
                else
                {
                    // Linear interpolation: going from 10 to 30, an amount of 0.25 gives 10 + 20 *
                    // 0.25 = 15.
                    var winAction = new InterpolateIntervalAction<double>
                    {
                        Duration = duration,
                        StartValue = _previousWin,
                        EndValue = totalWin,
                        InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                    };

                    // Each tick is formatted by orientation: abbreviated in portrait, and in
                    // landscape with Format(value) without the 2 that the static fallback passes.
                    winAction.ValueChange += value =>
                    {
                        if (_textResult != null)
                            _textResult.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(value, _abbreviationMaxCount, false) : NumberFormatter.Format(value);
                    };
                    _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"));

                    _addWinText.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(currentWin, _abbreviationMaxCount, false) : NumberFormatter.Format(currentWin, 2);

                    // A new activator is made for each call, using the game from the base class's
                    // view container.
                    var activator = new ActionActivator(_viewContainer.Game);
                    // The closing step reads the captured local when it runs, after the assignment
                    // below. It stops the activator and nulls the local, so the stop happens only
                    // once.
                    var action = new SequenceIntervalAction(winAction,
                        new FuncIntervalAction(() =>
                        {
                            if (activator != null)
                            {
                                activator.Stop();
                                activator = null;
                            }
                        }, true));
                    activator.Action = action;
                    activator.Start();
                    // Entries stay in the list after they finish and are only removed by
                    // StopActionsOnAccelerate.
                    _activators.Add(activator);
                }
            }
            else
            {
                // Without the state node, only the total text is set, with two decimal places in
                // landscape.
                if (_textResult != null)
                    _textResult.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(totalWin, _abbreviationMaxCount, false) : NumberFormatter.Format(totalWin, 2);
            }

            // Both baselines are updated in every branch, so the next call animates from these
            // values.
            _previousCurrentWin = currentWin;
            _previousWin = totalWin;
        }

        /// <summary>
        /// Two phases in one sequence: the added-win text counts from _previousCurrentWin to
        /// currentWin over duration, then the total counts from _previousWin to totalWin over
        /// twDuration. The whole run lasts duration + twDuration.
        /// </summary>
        public void AddCurrentWinWithTotalWinUpdate(double totalWin, double currentWin, int duration, int twDuration)
        {
            if (_totalWinStates != null)
            {
                if (currentWin < 0.1)
                {
                    _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"));
                    _addWinText.Text = "";
                }
                else
                {
                    var winAction = new InterpolateIntervalAction<double>
                    {
                        Duration = duration,
                        StartValue = _previousCurrentWin,
                        EndValue = currentWin,
                        InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                    };
                    winAction.ValueChange += value =>
                    {
                        if (_addWinText != null)
                            _addWinText.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(value, _abbreviationMaxCount, false) : NumberFormatter.Format(value);
                    };

                    var totalWinAction = new InterpolateIntervalAction<double>
                    {
                        Duration = twDuration,
                        StartValue = _previousWin,
                        EndValue = totalWin,
                        InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                    };
                    totalWinAction.ValueChange += value =>
                    {
                        if (_textResult != null)
                            _textResult.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(value, _abbreviationMaxCount, false) : NumberFormatter.Format(value);
                    };

                    _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"));
                    var activator = new ActionActivator(_viewContainer.Game);
                    // The order in the sequence makes the total start counting only after the
                    // added-win count finishes.
                    var action = new SequenceIntervalAction(winAction, totalWinAction,
                        new FuncIntervalAction(() =>
                        {
                            if (activator != null)
                            {
                                activator.Stop();
                                activator = null;
                            }
                        }, true));
                    activator.Action = action;
                    activator.Start();
                    _activators.Add(activator);
                }
            }
            else
            {
                // The fallback shows only the total; the added-win text is left as it was.
                if (_textResult != null)
                    _textResult.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(totalWin, _abbreviationMaxCount, false) : NumberFormatter.Format(totalWin, 2);
            }

            _previousWin = totalWin;
            _previousCurrentWin = currentWin;
        }

        /// <summary>
        /// Animates only the added-win text. The total text and _previousWin are untouched in the
        /// animated branch, so a later AddWin or SetWin counts the total from the older baseline.
        /// </summary>
        public void AddCurrentWin(double totalWin, double currentWin, int duration)
        {
            if (_totalWinStates != null)
            {
                if (currentWin < 0.1)
                {
                    _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win_fs"));
                    _addWinText.Text = "";
                }
                else
                {
                    var winAction = new InterpolateIntervalAction<double>
                    {
                        Duration = duration,
                        StartValue = _previousCurrentWin,
                        EndValue = currentWin,
                        InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                    };
                    winAction.ValueChange += value =>
                    {
                        if (_addWinText != null)
                            _addWinText.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(value, _abbreviationMaxCount, false) : NumberFormatter.Format(value);
                    };
                    _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("add_win"));

                    var activator = new ActionActivator(_viewContainer.Game);
                    var action = new SequenceIntervalAction(winAction,
                        new FuncIntervalAction(() =>
                        {
                            if (activator != null)
                            {
                                activator.Stop();
                                activator = null;
                            }
                        }, true));
                    activator.Action = action;
                    activator.Start();
                    _activators.Add(activator);
                }
            }
            else
            {
                if (_textResult != null)
                    _textResult.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(totalWin, _abbreviationMaxCount, false) : NumberFormatter.Format(totalWin, 2);
            }

            // Only the added-win baseline moves here.
            _previousCurrentWin = currentWin;
        }

        /// <summary>
        /// Counts the total from _previousWin and sends "total_win". A totalWin below 0.1 instead
        /// clears the total text and sends _totalWinState, the state last stored by SetLinesWays or
        /// SetFeatureText.
        /// </summary>
        public void SetWin(double totalWin, int duration)
        {
            if (_totalWinStates != null)
            {
                if (totalWin < 0.1)
                {
                    _textResult.Text = "";
                    _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>(_totalWinState));
                }
                else
                {
                    var winAction = new InterpolateIntervalAction<double>
                    {
                        Duration = duration,
                        StartValue = _previousWin,
                        EndValue = totalWin,
                        InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                    };
                    winAction.ValueChange += value =>
                    {
                        if (_textResult != null)
                            _textResult.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(value, _abbreviationMaxCount, false) : NumberFormatter.Format(value);
                    };
                    _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>("total_win"));

                    var activator = new ActionActivator(_viewContainer.Game);
                    var action = new SequenceIntervalAction(winAction,
                        new FuncIntervalAction(() =>
                        {
                            if (activator != null)
                            {
                                activator.Stop();
                                activator = null;
                            }
                        }, true));
                    activator.Action = action;
                    activator.Start();
                    _activators.Add(activator);
                }
            }
            else
            {
                if (_textResult != null)
                    _textResult.Text = _orientationConfiguration.IsPortrait ? NumberFormatter.FormatIntValueShortDown(totalWin, _abbreviationMaxCount, false) : NumberFormatter.Format(totalWin, 2);
            }

            // The added-win baseline goes back to 0 because a fresh total starts a new sequence of
            // added wins.
            _previousCurrentWin = 0;
            _previousWin = totalWin;
        }

        /// <summary>
        /// Stores the state name that SetWin sends when there is no win, even if the state node is
        /// absent. The same count is written to both the lines text and the ways text, and the
        /// state sends which one is shown.
        /// </summary>
        public void SetLinesWays(int count, string totalWinState)
        {
            _totalWinState = totalWinState;
            if (_totalWinStates != null)
            {
                _linesCount.Text = count.ToString();
                _waysCount.Text = count.ToString();
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>(_totalWinState));
            }
        }

        /// <summary>
        /// Replaces the state that SetWin falls back to, "feature" by default. The event is sent
        /// only when the feature text node exists.
        /// </summary>
        public void SetFeatureText(string feateureText, string featureWinState = "feature")
        {
            _totalWinState = featureWinState;
            if (_totalFeatureText != null)
            {
                _totalFeatureText.Text = feateureText;
                _totalWinStates.StateMachine.SendEvent(new ParamEvent<string>(featureWinState));
            }
        }

        /// <summary>
        /// Updates the counts without sending a state or changing _totalWinState.
        /// </summary>
        public void SetLinesWaysWithoutState(int count)
        {
            _linesCount.Text = count.ToString();
            _waysCount.Text = count.ToString();
        }

        /// <summary>
        /// Calls End on every recorded activator, including ones whose closing step already stopped
        /// them, then empties the list so none is ended twice. The baselines already hold the
        /// target amounts, so the next call animates from those targets.
        /// </summary>
        public void StopActionsOnAccelerate()
        {
            if (_activators != null && _activators.Count > 0)
            {
                foreach (var activator in _activators)
                {
                    activator.End();
                }
                _activators.Clear();
            }
        }

        private readonly BitmapTextNode _textResult;
        private readonly BitmapTextNode _linesCount;
        private readonly BitmapTextNode _waysCount;
        private readonly Node _totalWinStates;
        private readonly BitmapTextNode _addWinText;
        private readonly TextRendererNode _totalFeatureText;
        /// <summary>
        /// Every activator started by the win methods, held until StopActionsOnAccelerate.
        /// </summary>
        private List<ActionActivator> _activators;
        /// <summary>
        /// State name sent by SetWin when the total is below 0.1.
        /// </summary>
        private string _totalWinState;
        private AbstractAction _defaultAction;
        /// <summary>
        /// Last total passed in; the start value of the next total animation.
        /// </summary>
        private double _previousWin = 0;
        /// <summary>
        /// Last added win passed in; the start value of the next added-win animation.
        /// </summary>
        private double _previousCurrentWin = 0;
    }
}
