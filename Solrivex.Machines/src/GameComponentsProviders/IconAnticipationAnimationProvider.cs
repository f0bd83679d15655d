/*
 * Plays anticipation on static icons as reels stop. For each stopping reel it records which
 * anticipation symbols have landed. For symbols that can still win on later reels, it queues reel
 * acceleration, a named icon animation, anticipation sounds and a hold duration. It shares the
 * per-symbol reel lists and the accelerated-reel list with the base provider, and RemoveScene
 * clears that list and resets the icon. Each call returns one ParallelAction that clears earlier
 * anticipations and adds acceleration and one symbol's actions, or an empty action when no symbol
 * can win.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class IconAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Event name sent to the icon's state machine to start anticipating; RemoveScene sends
        /// "default" to undo it.
        /// </summary>
        private string _animation;

        /// <summary>
        /// Passes null as the base provider's content manager; anticipation here runs through
        /// static icons and _animation.
        /// </summary>
        public IconAnticipationAnimationProvider(ServiceContainer container,
            string animation, bool stopPreviousAnticipationSound)
            : base(container, null, stopPreviousAnticipationSound, true)
        {
            _animation = animation;
        }

        public override AbstractAction AnticipationAction(int reel)
        {
            // Nothing happens unless at least one tracked symbol can still win on this reel.
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)))
            {
                // Records this reel once for each anticipation icon visible on it, so each
                // symbol's list holds the reels it landed on in call order.
                foreach (var symbol in _anticipationConfig.AnticipationIcons)
                {
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol))
                    {
                        if (!_symbols[symbol].Contains(reel))
                        {
                            _symbols[symbol].Add(reel);
                        }
                    }
                }

                var actions = new Dictionary<int, AbstractAction>();
                var actionToPlayAcceleratedReelCount = new List<AbstractAction>();
                var actionsToPlayReelSwitch = new List<AbstractAction>();

                // Iteration follows the dictionary's enumeration order, which also decides which
                // symbol's actions are picked further down.
                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);

                    var actionsToPlay = new List<AbstractAction>();

                    // A symbol gets actions only if it has landed somewhere and a win stays
                    // possible on the next reel.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        for (int reelIndex = reel + 1; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
                        {
                            // Accelerates each later reel listed for this symbol in
                            // AnticipationReels, which uses the same index as AnticipationIcons.
                            // Reels already accelerated in this spin are skipped, so no reel gets
                            // two accelerate actions.
                            if (!_acceleratedReels.Contains(reelIndex) && 
                                _anticipationConfig.AnticipationReels[System.Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reelIndex))
                            {
                                // accelerate symbol remaining reel count
                                actionToPlayAcceleratedReelCount.Add(AccelerateAction(reelIndex));
                                _acceleratedReels.Add(reelIndex);
                            }
                        }

                        // With 5 reels, reels 0 to 3 take this branch and get sounds; reel 4, the
                        // last, only gets the icon animation.
                        if(reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            // The lambda captures this icon, so the event reaches it only when the
                            // action runs.
                            var icon = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();

                            // play animation
                            actionsToPlayReelSwitch.Add(new FuncIntervalAction(() => 
                                {
                                    icon.StateMachine.SendEvent(new ParamEvent<string>(_animation));
                                }, true));

                            // play sound
                            var reelIndex = symbol.Value.IndexOf(reel);

                            // stop previous anticipation sound
                            if (reelIndex > 0)
                            {
                                // Example: at reel 2 a symbol that landed on reels 0 and 2 has the
                                // list [0, 2], and IndexOf gives 1. The sound started for reel 0
                                // is stopped before reel 2's sound starts. A symbol missing from
                                // this reel gives -1 and stops nothing.
                                actionsToPlay.Add(new FuncIntervalAction(() => _reelSoundModel.AnticipatorSound(symbol.Key, symbol.Value[reelIndex - 1]).Stop("default"), true));
                            }

                            actionsToPlay.Add(AnticipationSoundAction(symbol.Key, reel));
                        }
                        else // on last reel stop play anticipation sound
                        {
                            var icon = _iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();

                            actionsToPlayReelSwitch.Add(new FuncIntervalAction(() =>
                            {
                                icon.StateMachine.SendEvent(new ParamEvent<string>(_animation));
                            }, true));
                        }

                        // Hold time is the anticipating duration when the symbol landed on this
                        // reel, otherwise the not-anticipating duration.
                        actionsToPlay.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));

                        actions.Add(symbol.Key, new ParallelAction(actionsToPlay));
                    }
                }

                // The acceleration sound is added once, and only if this call accelerated at least
                // one reel.
                if (actionToPlayAcceleratedReelCount.Count > 0)
                {
                    actionToPlayAcceleratedReelCount.Add(AccelerationSoundAction());
                }

                // A symbol that landed on this reel is preferred, because its result also carries
                // the icon animations.
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && actions.ContainsKey(symbol.Key))
                    {
                        return new ParallelAction(
                            RemoveAnticipations(reel + 1), // deactivate anticipation of previous icons
                            new ParallelAction(actionToPlayAcceleratedReelCount), // speed up action
                            new ParallelAction(actionsToPlayReelSwitch), // play stop action for current symbol
                            actions[symbol.Key] // play start action for next symbols
                        );
                    }
                }

                // When no symbol with actions landed here, no icon animation plays and only the
                // first dictionary entry's actions run.
                return new ParallelAction(RemoveAnticipations(reel + 1), // deactivate anticipation of previous icons
                        new ParallelAction(actionToPlayAcceleratedReelCount), // speed up action
                        actions.Any() ? actions.FirstOrDefault().Value : new EmptyIntervalAction(0));
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }

        protected override void RemoveScene(int symbolId)
        {
            // Reset so the next anticipation run can accelerate reels again.
            _acceleratedReels = new List<int>();

            for (int reelIndex = 0; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
            {
                var icon = _iconModel.GetStaticIcon(symbolId).FirstOrDefault();
                icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
    }
}
