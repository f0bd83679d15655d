/*
 * Plays a multiplier popup when the animation state is entered, if the spin holds star-collection
 * groups and multiplied win lines. It works like Game64MultipliedFreeSpinsAnimationProvider. Here
 * the star groups must carry symbol id 10. The popup shows the number of win lines whose
 * multiplier is above 1, not a free-spin count. Tapping the popup scene ends the lazily built
 * action early, and the popup coordinator is told when the popup starts and when it ends.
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
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common.Analytics;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game64
{
    internal class Game64MultipliedWinAnimationProvider : GameComponentProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly CharacterAnimationProvider _characterAnimationProvider;
        private readonly ISlotPopupCoordinator _slotPopupCoordinator;
        private readonly string _popupName = "WinMultiplier";
        private readonly string _characterSceneName = "popup_multiplier_mobile.scene";
        private readonly string _characterActionId = "MultiplyWin";
        private readonly string _linesCountNodeId = "originaWin_txt";
        private readonly string _multiplierNodeId = "multiplier_txt";
        private readonly string _marker = "starsCount";
        private readonly int _symbolId = 10;
        private readonly int _maxCollectCount = 5;

        /// <summary>
        /// Previous symbol ids 3 to 7 give 1 to 5 stars each; other ids give none.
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
        /// Star totals 1 to 5 map to multipliers 2 to 6; a total of 0 has no entry, so no popup
        /// plays.
        /// </summary>
        private readonly Dictionary<int, int> _starIconMultipliers = new Dictionary<int, int>
        {
            {1, 2},
            {2, 3},
            {3, 4},
            {4, 5},
            {5, 6}
        };

        public Game64MultipliedWinAnimationProvider(ServiceContainer container) : base(container)
        {

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _characterAnimationProvider = container.GetService<CharacterAnimationProvider>();
            _slotPopupCoordinator = container.GetService<ISlotPopupCoordinator>();

            // Passes the builder as a delegate so it reads the current response when the lazy
            // action runs it.
            var animationAction = new LazyAction(() => BuildAnimationAction());

            // The popup runs before any enter action already set on the animation state, or before
            // an empty action when none was set.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(animationAction, _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction(0));

            var slotAnalytics = container.GetService<SlotAnalytics>();
            var characterScene = _characterAnimationProvider.GetCharacterScene(_characterSceneName);
            // Highest draw order and a touch area the size of the scene's bounding rect let any
            // tap on the popup reach the handler.
            characterScene.DrawOrder = int.MaxValue;
            characterScene.TouchableArea = new Rectangle(0, 0, characterScene.BoundingRect.Width, characterScene.BoundingRect.Height);
            characterScene.IsTouchable = true;
            // A tap tracks the same skip event as the free-spins popup and ends the lazy action.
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
            // Returning a zero-length action keeps the animation state moving when no matching
            // groups exist.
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
                // Skips a group that shares any previous position with an already counted group,
                // or whose previous symbol id is not mapped. Null positions and ids become 0.
                if (!uniquePositions.Intersect(positions).Any() &&
                    _starIconCollectCountMap.TryGetValue(specialSymbolGroup.PreviousSymbolId.GetValueOrDefault(),
                        out collectCount))
                {
                    starIconCollectCount += collectCount;
                    uniquePositions.AddRange(positions);
                }
            }

            // Example: groups with previous ids 6 and 7 on separate positions give 4 + 5 = 9,
            // which is capped to 5 and maps to multiplier 6.
            starIconCollectCount = starIconCollectCount > _maxCollectCount ? _maxCollectCount : starIconCollectCount;
            int multiplier;
            // Reached with a total of 0 when no group was counted; the lookup fails and the popup
            // is skipped.
            if (!_starIconMultipliers.TryGetValue(starIconCollectCount, out multiplier))
            {
                return new EmptyIntervalAction(0);
            }

            // Counts only lines with a multiplier above 1. If there are none, the popup is skipped
            // even when stars were collected.
            var multipliedLinesCount =
                _gameStateMachine.CurrentResponse.WinLines.Count(line => line.Multiplier > 1);
            if (multipliedLinesCount == 0)
            {
                return new EmptyIntervalAction(0);
            }
            var characterAction = _characterAnimationProvider.PerformActionsWithGameStateMachine(
                CharacterActionTypes.Custom, _characterActionId);

            // Runs in parallel with the character action and writes the line count and the
            // multiplier into the scene.
            var delayUpdateAction = new FuncIntervalAction(() =>
            {
                SetLinesCount(multipliedLinesCount);
                SetMultiplier(multiplier);
            }, true);
            // The coordinator hears the popup shown before the animation and hidden after it.
            return new SequenceAction(
                new FuncIntervalAction(() => _slotPopupCoordinator.OnPopupShown(_popupName, null), true),
                new ParallelAction(characterAction, delayUpdateAction),
                new FuncIntervalAction(() => _slotPopupCoordinator.OnPopupHidden(_popupName, null), true));
        }

        /// <summary>
        /// Writes the count into every text node matching _linesCountNodeId, passing 2 to
        /// NumberFormatter.Format.
        /// </summary>
        private void SetLinesCount(int linesCount)
        {
            var scene = _characterAnimationProvider.GetCharacterScene(_characterSceneName);
            var lineCountNodes = scene.FindAllById<TextRendererNode>(_linesCountNodeId);
            lineCountNodes.ForEach(n => n.Text = NumberFormatter.Format(linesCount, 2));
        }

        /// <summary>
        /// Writes the multiplier into every text node matching _multiplierNodeId.
        /// </summary>
        private void SetMultiplier(int muliplier)
        {
            var scene = _characterAnimationProvider.GetCharacterScene(_characterSceneName);
            var lineCountNodes = scene.FindAllById<TextRendererNode>(_multiplierNodeId);
            lineCountNodes.ForEach(n => n.Text = NumberFormatter.Format(muliplier, 2));
        }
    }
}
