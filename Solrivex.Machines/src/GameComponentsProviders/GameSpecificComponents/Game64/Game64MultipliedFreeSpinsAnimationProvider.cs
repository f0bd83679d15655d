/*
 * Plays a multiplier popup when the free-spins state is entered, using star-collection groups in
 * the current spin response. The constructor puts a lazily built animation ahead of the existing
 * free-spins enter action and makes the popup scene skippable by touch. BuildAnimationAction adds
 * up collect counts from non-overlapping star groups, caps the total and maps it to a multiplier.
 * It then plays the character action while writing the pre-multiplier free-spin count and the
 * multiplier into the scene's text nodes. The popup coordinator is told when the popup is shown
 * and when it is hidden.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Analytics;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game64
{
    internal class Game64MultipliedFreeSpinsAnimationProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly CharacterAnimationProvider _characterAnimationProvider;
        private readonly ISlotPopupCoordinator _slotPopupCoordinator;
        private readonly string _popupName = "FSMultiplier";
        private readonly string _characterSceneName = "popup_multiplier_mobile.scene";
        private readonly string _characterActionId = "MultiplyFS";
        private readonly string _originalWinNodeId = "originaWin_txt";
        private readonly string _multiplierNodeId = "multiplier_txt";
        private readonly string _marker = "starsCount";
        private readonly int _symbolId = 8;
        private readonly int _maxCollectCount = 5;

        /// <summary>
        /// Maps a group's previous symbol id to how many stars it contributes, so ids 3 to 7 give 1
        /// to 5; any other id contributes nothing.
        /// </summary>
        private readonly Dictionary<int, int> _starIconCollectCountMap = new Dictionary<int, int>
        {
            {3, 1},
            {4, 2},
            {5, 3},
            {6, 4},
            {7, 5}
        };

        /// <summary>
        /// Maps the capped star total to the multiplier shown; a total of 0 has no entry and skips
        /// the popup.
        /// </summary>
        private readonly Dictionary<int, int> _starIconMultipliers = new Dictionary<int, int>
        {
            {1, 2},
            {2, 3},
            {3, 4},
            {4, 5},
            {5, 6}
        };

        public Game64MultipliedFreeSpinsAnimationProvider(ServiceContainer container) : base(container)
        {

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _characterAnimationProvider = container.GetService<CharacterAnimationProvider>();
            _slotPopupCoordinator = container.GetService<ISlotPopupCoordinator>();

            // Receives the builder delegate rather than its result, so the response is read when
            // the lazy action runs it, not at construction.
            var animationAction = new LazyAction(() => BuildAnimationAction());

            // Runs the popup first, then the enter action that was already set, or a zero-length
            // action if none was set.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(animationAction,
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction(0));

            var slotAnalytics = container.GetService<SlotAnalytics>();
            var characterScene = _characterAnimationProvider.GetCharacterScene(_characterSceneName);
            // The scene gets the highest draw order and a touch area covering its whole bounding
            // rect, so any tap on it ends the animation.
            characterScene.DrawOrder = int.MaxValue;
            characterScene.TouchableArea = new Rectangle(0, 0, characterScene.BoundingRect.Width, characterScene.BoundingRect.Height);
            characterScene.IsTouchable = true;
            // Tapping records a skip in analytics and ends the lazy animation action.
            characterScene.TouchEvent += (sender, e) =>
            {
                slotAnalytics.Track(string.Format("SkipFeature_{0}", "MultiplyingWins"), 1);
                animationAction.End();
            };
        }

        private AbstractAction BuildAnimationAction()
        {
            var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s =>
                s.Type == _marker && s.SymbolId == _symbolId).ToList();
            // A zero-length action lets the state's sequence carry on when the response has no
            // matching groups.
            if (specialSymbolGroups == null || !specialSymbolGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var starIconCollectCount = 0;
            var uniquePositions = new List<int>();
            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                int collectCount;
                var positions = specialSymbolGroup.PreviousPositions.Select(p => p.GetValueOrDefault()).ToArray();
                // A group is counted only if none of its previous positions was already counted
                // and its previous symbol id is in the map. A null previous id or position becomes
                // 0 first.
                if (!uniquePositions.Intersect(positions).Any() &&
                    _starIconCollectCountMap.TryGetValue(specialSymbolGroup.PreviousSymbolId.GetValueOrDefault(),
                        out collectCount))
                {
                    starIconCollectCount += collectCount;
                    uniquePositions.AddRange(positions);
                }
            }

            // Example: previous ids 4 and 5 on disjoint positions give 2 + 3 = 5, which maps to
            // multiplier 6. Totals above 5 are cut to 5.
            starIconCollectCount = starIconCollectCount > _maxCollectCount ? _maxCollectCount : starIconCollectCount;
            int multiplier;
            if (!_starIconMultipliers.TryGetValue(starIconCollectCount, out multiplier))
            {
                return new EmptyIntervalAction(0);
            }

            // One is added to the current group's count, and a null count becomes 0 before that.
            var freeSpins = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault() + 1;
            // Integer division. Example: a count of 11 gives 12 spins, and with multiplier 3 the
            // popup shows 4.
            var originalFreeSpins = freeSpins / multiplier;
            var characterAction = _characterAnimationProvider.PerformActionsWithGameStateMachine(
                CharacterActionTypes.Custom, _characterActionId);

            // Sets both texts and runs in parallel with the character animation.
            var delayUpdateAction = new FuncIntervalAction(() =>
            {
                SetOriginalWin(originalFreeSpins);
                SetMultiplier(multiplier);
            }, true);
            // Order is popup shown, then animation with text update, then popup hidden.
            return new SequenceAction(
                new FuncIntervalAction(() => _slotPopupCoordinator.OnPopupShown(_popupName, null), true),
                new ParallelAction(characterAction, delayUpdateAction),
                new FuncIntervalAction(() => _slotPopupCoordinator.OnPopupHidden(_popupName, null), true));
        }

        /// <summary>
        /// Writes the value into every text node with that id in the popup scene, passing 2 to
        /// NumberFormatter.Format.
        /// </summary>
        private void SetOriginalWin(double win)
        {
            var scene = _characterAnimationProvider.GetCharacterScene(_characterSceneName);
            var lineCountNodes = scene.FindAllById<TextRendererNode>(_originalWinNodeId);
            lineCountNodes.ForEach(n => n.Text = NumberFormatter.Format(win, 2));
        }

        private void SetMultiplier(int muliplier)
        {
            var scene = _characterAnimationProvider.GetCharacterScene(_characterSceneName);
            var lineCountNodes = scene.FindAllById<TextRendererNode>(_multiplierNodeId);
            lineCountNodes.ForEach(n => n.Text = NumberFormatter.Format(muliplier, 2));
        }
    }
}
