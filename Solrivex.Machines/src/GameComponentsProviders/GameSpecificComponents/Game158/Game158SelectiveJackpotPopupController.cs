/*
 * Builds the action played when a Game158 spin hits a jackpot. BuildPopupAction finds the jackpot
 * special symbol group in the response and skips the popup under the old fast-spin conditions.
 * Otherwise it plays a sequence: start sound 14, animate every stopped reel entity at once, stop
 * the sound, then show the popup while its amount animates. Services come from the container in
 * the constructor, except the total win controller, which is resolved on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl;
using Pulse;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse.Actions.Interval;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    internal class Game158SelectiveJackpotPopupController : SelectiveJackpotPopupController
    {
        /// <summary>
        /// In the server response, this state name differs from the imp file
        /// </summary>
        /// <seealso cref="IGameStateMachineProvider.GameStateSelectJackpotState"/>
        /// <seealso cref="ReelEngine.GameStateMachine.GameStateMachine{TSpinResponse}.SelectJackpotState"/>
        private const string SelectJackpotStateFormat = "jackpot{0}";
        protected ServiceContainer _container;
        protected ITotalWinController _totalWinController;
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly Node _gameNode;

        protected readonly IIconsSoundModel _iconSoundModel;

        /// <summary>
        /// Resolved on first access and cached; if the provider returns null, the lookup repeats on
        /// the next access.
        /// </summary>
        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }
        
        public Game158SelectiveJackpotPopupController(
            JackPotWinPopupView view,
            ServiceContainer container,
            bool stopBackgroundSound,
            bool useTextAnimation,
            int? winPositionsSymbolId,
            string soundName,
            bool updateJackpotAtClose,
            List<string> winPositionsToRemove = null,
            List<string> shortWinLineGroups = null)
            : base(view, container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName,
                updateJackpotAtClose, shortWinLineGroups)
        {
            _container = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;

            // BuildPopupAction reads reel configuration and entities from this engine, so it must
            // be a MultiSceneReelsEngine; the as-cast leaves it null for any other engine type.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            // Takes the first group whose Type equals the inherited JackPotMarker; a null group
            // list also yields null.
            SpecialSymbolGroup jackpotGroup = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);

            var useNewFastSpinLogic = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);
            // True only when the game ID is outside the listed IDs, fast spins are on, the new
            // fast-spin flag is off, and play is in autospins or the current response is a free
            // spin; for example, fast spins during autospins with the flag off skip the popup.
            bool onFastSpins = _slotSession.GameId != "48" &&
                               _slotSession.GameId != "53" &&
                               _slotSession.GameId != "58" &&
                               _slotSession.GameId != "61" &&
                               _slotSession.GameId != "88" &&
                               _fastSpinsProvider.IsFastSpinsActive &&
                               !useNewFastSpinLogic &&
                               (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins);

            if (jackpotGroup == null ||
                onFastSpins)
            {
                return new EmptyIntervalAction(0);
            }

            // LazyAction defers View.Display() until the sequence reaches this step, so the popup
            // does not appear while the reels animate.
            var popupAction = new List<AbstractAction>
            {
                new LazyAction(() => new AwaitableAction(View.Display()))
            };

            // A missing jackpot total is animated as 0.0.
            var jackpotSum = jackpotGroup.TotalJackPotWin ?? 0.0;
            popupAction.Add(View.GetAnimationAction(jackpotSum));

            List<AbstractAction> winLineActionList = new List<AbstractAction>();

            // Visits every reel cell; with 5 reels and 3 lines that is 15 cells, and each cell may
            // hold several entities.
            for (int reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
            {
                for (int lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
                {
                    var entities = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex);
                    foreach (var e in entities)
                    {
                        // Each lambda captures this iteration's entity, so the start and stop
                        // calls target the same entity.
                        Entity entity = e;
                        // For each entity: start "anim", wait for that entity's animation
                        // duration, then stop it. All of these run in parallel, so the group lasts
                        // as long as the longest animation.
                        winLineActionList.Add(new SequenceAction(
                            new FuncIntervalAction(() =>
                            {
                                _reelEngine.StartAnimation(entity, "anim");
                            }),
                            new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")),
                            new FuncIntervalAction(() => { _reelEngine.StopAnimation(entity, "anim"); })));
                    }
                }
            }

            // Sound 14 plays over the entity animations and stops before the popup; the display
            // and the amount animation then run together.
            AbstractAction action = new SequenceAction(
                new FuncIntervalAction(() => { _iconSoundModel.GetIconSound(14).Play(); }),
                new ParallelAction(winLineActionList),
                new FuncIntervalAction(() => { _iconSoundModel.GetIconSound(14).Stop(); }),
                new ParallelAction(popupAction)
            );

            return action;
        }
    }
}
