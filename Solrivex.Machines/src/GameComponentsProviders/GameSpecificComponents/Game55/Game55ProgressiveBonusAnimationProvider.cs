/*
 * Plays the progressive bonus collect animations for game 55 and keeps the win values on the bonus
 * icons up to date. The constructor gets the reels engine, sound model, icon model and an optional
 * effect node from the container. It also adds SetIconValues to the Stopping state's entry action
 * and resets the actions provider whenever the Bonus state exits. ProgressiveAction first checks
 * for groups under the additional collect marker. If any are found, it plays a staggered icon
 * animation, effect and sound for them, then a scene action with their summed win, then the
 * regular per-position steps that InternalProgressiveAction builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game55
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game55ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        private readonly ReelsEngine _reelsEngine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IIconModel _iconModel;

        /// <summary>
        /// The additional marker picks the groups that ProgressiveAction plays before the regular
        /// steps, and their total win is shown under _additionalCollectSymbolId; _loveAnimStepDelay
        /// is the extra start delay added for each following icon.
        /// </summary>
        private readonly string _additionalCollectMarker;
        private readonly int _additionalCollectSymbolId;
        private readonly int _loveAnimStepDelay;

        /// <summary>
        /// Looked up once by id under the game node; when it is null or has no state machine,
        /// GetIconAnimationActions leaves the effect out.
        /// </summary>
        private readonly Node _effectNode;
        private readonly int   _effectAnimDuration;

        private readonly string _loveAnimSoundName;

        public Game55ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, string additionalCollectMarker, int additionalCollectSymbolId, int maxCollectCount, bool resetWhenCollectingComplete, string effectNodeName, int effectAnimDuration, int loveAnimStepDelay, string loveAnimSoundName, int minimalDuration = 3030)
            : base(container, marker, maxCollectCount, resetWhenCollectingComplete, minimalDuration)
        {
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;

            _additionalCollectMarker = additionalCollectMarker;
            _additionalCollectSymbolId = additionalCollectSymbolId;
            _loveAnimStepDelay = loveAnimStepDelay;
            _loveAnimSoundName = loveAnimSoundName;

            Node gameNode = container.GetService<ISlotGame>().GameNode;
            _effectNode = gameNode.FindById(effectNodeName);
            _effectAnimDuration = effectAnimDuration;

            // Runs SetIconValues alongside whatever entry action Stopping already had, or
            // alongside an empty action if it had none, so the icon texts are set as the reels
            // stop.
            _gameStateMachine.Stopping.EnterAction = new ParallelAction(_gameStateMachine.Stopping.EnterAction ?? new EmptyIntervalAction(0),
                                                                        new FuncIntervalAction(SetIconValues));

            _gameStateMachine.Bonus.Exited += () => _progressiveBonusActionsProvider.Reset();
        }

        protected override void RecoverProgressiveBonus(ISpinResponse response, string marker)
        {
            // The largest collect count and the largest total jackpot win across the marker's
            // groups are passed on; DefaultIfEmpty makes both 0 when there are no groups instead
            // of letting Max throw.
            int jackpotCollectCount = ProgressiveBonusSymbols(response, marker).Select(p => p.CollectCount.GetValueOrDefault()).DefaultIfEmpty(0).Max();
            double jackpotPositionWin = ProgressiveBonusSymbols(response, marker).Select(p => p.TotalJackPotWin.GetValueOrDefault()).DefaultIfEmpty().Max();
            _progressiveBonusActionsProvider.ProgressiveRecovery(jackpotCollectCount, jackpotPositionWin, _resetWhenCollectingComplete);
        }

        protected override AbstractAction ProgressiveAction(ISpinResponse response, string marker)
        {
            // The additional groups are read from the state machine's current response, while the
            // regular steps below use the response argument.
            var specialSymbolGroups = ProgressiveBonusSymbols(_gameStateMachine.CurrentResponse, _additionalCollectMarker).ToArray();
            if (specialSymbolGroups == null || !specialSymbolGroups.Any())
                return InternalProgressiveAction(response, marker);

            // Flattens all positions and sorts them by position modulo the reel count; with 5
            // reels, positions 7, 3 and 11 give keys 2, 3 and 1, so they animate in the order 11,
            // 7, 3.
            List<int> positions = specialSymbolGroups
                .SelectMany(s => s.Positions)
                .Select(p => p.GetValueOrDefault())
                .OrderBy(p => p % _reelsEngine.InternalConfig.ReelCount)
                .ToList();
            // The three parts run one after another; the scene action gets the sum of every
            // additional group's PositionsWin.
            return new SequenceAction(GetIconAnimationActions(positions),
                                      _progressiveBonusActionsProvider.ProgressiveSceneAction(_additionalCollectSymbolId, specialSymbolGroups.SelectMany(s => s.PositionsWin).Sum().GetValueOrDefault()),
                                      InternalProgressiveAction(response, marker));
        }

        private AbstractAction GetIconAnimationActions(IList<int> positions)
        {
            var iconsAnimationActions = new List<AbstractAction>();
            // Each icon waits its own start delay, so with a step of 200 the third icon starts at
            // 400 and all icon sequences still run in parallel.
            int currentAnimDelay = 0;
            foreach (var position in positions)
            {
                var entity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                int animDuration = _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim");
                iconsAnimationActions.Add(new SequenceAction(new EmptyIntervalAction(currentAnimDelay),
                                                             new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, "anim")),
                                                             new EmptyIntervalAction(animDuration),
                                                             new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StopAnimOnEntity(entity, "anim"))));
                currentAnimDelay += _loveAnimStepDelay;
            }

            AbstractAction showEffectAction = new EmptyIntervalAction(0);
            if (_effectNode != null && _effectNode.StateMachine != null)
            {
                // Sends "anim" to the effect's state machine, waits _effectAnimDuration, then
                // sends "default" to return it.
                showEffectAction = new SequenceAction(new FuncIntervalAction(() => _effectNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))),
                                                      new EmptyIntervalAction(_effectAnimDuration),
                                                      new FuncIntervalAction(() => _effectNode.StateMachine.SendEvent(new ParamEvent<string>("default"))));
            }

            ISoundInstance loveAnimSound = _reelsSoundModel.GetSoundInstance(_loveAnimSoundName);
            AbstractAction playLoveAnimSoundAction = (loveAnimSound != null) ? new FuncIntervalAction(() =>
            {
                // Stopping before playing restarts the sound instance for each run of the
                // animation.
                loveAnimSound.Stop();
                loveAnimSound.Play();
            }) : new EmptyIntervalAction(0);

            // Sound, effect and icon animations start together, and this action lasts as long as
            // its longest branch.
            return new ParallelAction(playLoveAnimSoundAction, showEffectAction, new ParallelAction(iconsAnimationActions));
        }

        private AbstractAction InternalProgressiveAction(ISpinResponse response, string marker)
        {
            // Without any groups of the marker type this returns an empty action, so the sequence
            // in ProgressiveAction simply moves past it.
            if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Count > 0)
            {
                var specialSymbolGroups = response.SpecialSymbolGroups.Where(s => s.Type == marker);
                if (specialSymbolGroups.Any())
                {
                    var actions = new List<AbstractAction>();

                    foreach (var symbol in specialSymbolGroups)
                    {
                        if (symbol == null)
                            continue;

                        // Skips positions without a value, and skips every position of a group
                        // that has no SymbolId.
                        foreach (int? position in symbol.Positions.Where(position => position.HasValue && symbol.SymbolId.HasValue))
                        {
                            // The win is taken from PositionsWin at the position's index only when
                            // both lists have the same length, otherwise 0; IndexOf returns the
                            // first match, so a repeated position gets the win of its first entry.
                            double win = (symbol.PositionsWin != null) && symbol.PositionsWin.Count == symbol.Positions.Count
                                            ? symbol.PositionsWin[symbol.Positions.IndexOf(position)].GetValueOrDefault()
                                            : 0;

                            // The minimal-duration wait runs in parallel, so each position's
                            // animation, movement and scene step takes at least _minimalDuration.
                            actions.Add(new ParallelAction(new SequenceAction(_progressiveBonusActionsProvider.IconAnimationAction(position.Value),
                                                                              _progressiveBonusActionsProvider.MovingSceneAction(position.Value),
                                                                              _progressiveBonusActionsProvider.ProgressiveSceneAction(symbol.SymbolId.GetValueOrDefault(), win)),
                                                           new EmptyIntervalAction(_minimalDuration)));
                        }

                        // When resetting is enabled, a reset is queued right after the last
                        // position of a group whose CollectCount reaches the maximum; a null
                        // CollectCount never matches.
                        if (_resetWhenCollectingComplete && symbol.CollectCount == _maxCollectCount)
                        {
                            actions.Add(_progressiveBonusActionsProvider.ResetAction());
                        }
                    }

                    return new SequenceAction(actions);
                }
            }

            return new EmptyIntervalAction(0);
        }

        private void SetIconValues()
        {
            // Uses the current response of the state machine because this runs as a state entry
            // action and has no response argument.
            var symbols = ProgressiveBonusSymbols(_gameStateMachine.CurrentResponse, _marker).ToArray();
            if (symbols != null && symbols.Any())
            {
                foreach (var symbol in symbols)
                {
                    // Groups without a SymbolId or TotalJackPotWin are skipped, though only the
                    // positions' wins feed the text.
                    if (!symbol.SymbolId.HasValue || !symbol.TotalJackPotWin.HasValue)
                        continue;

                    var nodes = new List<Node>();
                    nodes.AddRange(_iconModel.GetStaticIcon(symbol.SymbolId.GetValueOrDefault()));
                    nodes.AddRange(_iconModel.GetBluredStaticIcon(symbol.SymbolId.GetValueOrDefault()));
                    nodes.AddRange(_iconModel.GetAnimIcon(symbol.SymbolId.GetValueOrDefault()));

                    foreach (var node in nodes)
                    {
                        var numberTextNode = node.FindById<BitmapTextNode>("win_text");
                        if (numberTextNode != null)
                        {
                            // Shows the average win per position with 2 decimals: PositionsWin of
                            // 10 and 20 over 2 positions gives 15. The same text is written to the
                            // static, blurred and animated icons of the symbol.
                            numberTextNode.Text = Solrivex.Common.Util.NumberFormatter.Format((symbol.PositionsWin?.Sum()).GetValueOrDefault() / symbol.Positions.Count, 2);
                        }
                    }
                }
            }
        }
    }
}
