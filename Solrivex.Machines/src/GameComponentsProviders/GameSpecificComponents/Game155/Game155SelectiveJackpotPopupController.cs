/*
 * Builds the action sequence that plays this game's selective jackpot win. BuildPopupAction takes
 * the first special symbol group whose Type equals JackPotMarker and, when the gating conditions
 * allow, collects per-cell actions for every reel and row. Prize nodes receive a "win" event, and
 * icons are hidden or animated for one animation length. The sequence waits, plays the grand_win
 * sound across the cell actions, shows the popup with its amount animation, then pushes the
 * jackpot total into the total-win footer. Otherwise it returns a zero-length empty action.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;

using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    internal class Game155SelectiveJackpotPopupController : SelectiveJackpotPopupController
    {
        private const string SelectJackpotStateFormat = "jackpot{0}";

        protected ServiceContainer _container;

        /// <summary>
        /// Filled on the first read of TotalWinController.
        /// </summary>
        protected ITotalWinController _totalWinController;

        private readonly MultiSceneReelsEngine _reelEngine;

        private readonly Node _gameNode;

        /// <summary>
        /// Resolves the footer controller from the service container on first read instead of in
        /// the constructor, then returns the cached instance.
        /// </summary>
        protected ITotalWinController TotalWinController {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        public Game155SelectiveJackpotPopupController(JackPotWinPopupView view, ServiceContainer container, bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName, bool updateJackpotAtClose, List<string> winPositionsToRemove = null, List<string> shortWinLineGroups = null)
            : base(view, container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, shortWinLineGroups, null, true)
        {
            this._container = container;
            this._gameNode = container.GetService<ISlotGame>().GameNode;
            // Cast with as, so an engine of another type leaves this field null.
            this._reelEngine = this._container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            IList<SpecialSymbolGroup> specialSymbolGroups = response.SpecialSymbolGroups;
            // A null group list counts as no jackpot, and only the first matching group is used.
            SpecialSymbolGroup selectiveJackPotGroup = specialSymbolGroups == null ? null : specialSymbolGroups.FirstOrDefault(p => p.Type == JackPotMarker);
            bool isFastSpin = _clientProperties.Get("features.newFastSpinLogic.Enabled", false);

            AbstractAction action;
            // A jackpot group is required. The sequence is also skipped when the game id is none
            // of 48, 53, 58, 61 or 88, fast spins are active with the new fast-spin logic off, and
            // the game is in auto spins or free spins. Example: id "48" always passes the id test,
            // while id "100" in auto spins with fast spins active gets the empty action.
            if (selectiveJackPotGroup != null && (!(_slotSession.GameId != "48" && _slotSession.GameId != "53" && (_slotSession.GameId != "58" && _slotSession.GameId != "61") && (_slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !isFastSpin)) || (!_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins)))
            {
                List<AbstractAction> iconStateActions = new List<AbstractAction>();
                // i walks reels and j walks rows, with both bounds taken from the engine's reel
                // config.
                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                    {
                        // Outside free spins, and on the spin where free spins start, cells get
                        // the prize-node and hide-icon treatment; later free spins take the
                        // animate-or-hide branch below.
                        if (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
                        {
                            // The id joins row then reel, so row 1 of reel 2 is "prize12"; a
                            // missing node adds no action.
                            Node prize = _gameNode.FindById("prize" + j + i);
                            // After sending "win", the action waits as long as the Credits_win
                            // state's enter action, so the parallel group lasts at least that
                            // long.
                            if (prize != null)
                                iconStateActions.Add((new SequenceAction(new FuncIntervalAction(() => prize.StateMachine.SendEvent(new ParamEvent<string>("win")), true),
                                                    new EmptyIntervalAction((prize.StateMachine.FindStateById("Credits_win").EnterAction as AbstractIntervalAction).Duration))));
                            
                            // Icons with drawable index 15 or 35 stay visible; every other stopped
                            // icon in the cell is hidden for one "anim" duration and then shown
                            // again.
                            List<Entity> icons = _reelEngine.GetReelStopedEntities(i, j, false);
                            icons.ForEach(entity =>
                            {
                                if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 15 &&
                                    entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 35)
                                    iconStateActions.Add(new SequenceAction(new FuncIntervalAction(() => entity.Set(_reelEngine.EntityEngine.GetComponentIndex("Visible"), false), true),
                                    new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")),
                                    new FuncIntervalAction(() => entity.Set(_reelEngine.EntityEngine.GetComponentIndex("Visible"), true), true)));
                            });
                        }
                        else
                        {
                            // In later free spins, icons with drawable index above 30 play "anim"
                            // and the rest are hidden, each for one "anim" duration; then the
                            // animation is stopped or the icon is shown. For example, index 31
                            // animates and index 30 is hidden.
                            List<Entity> icons = _reelEngine.GetReelStopedEntities(i, j, false);
                            icons.ForEach(entity =>
                            {
                                iconStateActions.Add(new SequenceAction(new FuncIntervalAction(() =>
                                {
                                    if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) > 30)
                                        _reelEngine.StartAnimation(entity, "anim");
                                    else
                                        entity.Set(_reelEngine.EntityEngine.GetComponentIndex("Visible"), false);
                                }, true),
                                new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")),
                                new FuncIntervalAction(() =>
                                    {
                                        if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) > 30)
                                            _reelEngine.StopAnimation(entity, "anim");
                                        else
                                            entity.Set(_reelEngine.EntityEngine.GetComponentIndex("Visible"), true);
                                    }, true)));
                            });
                        }
                    }
                }

                // View.Display is called from a lambda, so it is not invoked while the action is
                // being built; the amount animation runs in parallel with it.
                List<AbstractAction> winActions = new List<AbstractAction>
                {
                    new LazyAction(() => new AwaitableAction(View.Display())),
                    View.GetAnimationAction(selectiveJackPotGroup.TotalJackPotWin.GetValueOrDefault())
                };

                // A missing total counts as 0, both here and in the amount animation above.
                double jackpotTotalWin = selectiveJackPotGroup.TotalJackPotWin.GetValueOrDefault();

                // Order: a 500 wait; then the sound, with all cell actions in parallel, where the
                // sound stops once the longest cell action ends; then popup and amount animation
                // together; and last the jackpot total shown in the footer.
                action = new SequenceAction(
                    new EmptyIntervalAction(500) ,
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            // Stopping before playing restarts the sound if an earlier instance is
                            // still playing.
                            _reelsSoundModel.GetSoundInstance("grand_win").Stop("stop");
                            _reelsSoundModel.GetSoundInstance("grand_win").Play("play");
                        }, true),
                        new ParallelAction(iconStateActions),
                        new FuncIntervalAction(() => _reelsSoundModel.GetSoundInstance("grand_win").Stop("stop"), true)),
                    new ParallelAction(winActions),
                    new FuncIntervalAction(() => TotalWinController.ShowTotalWin(jackpotTotalWin, 600), true)
                );
            }
            else
                action = new EmptyIntervalAction(0);
            return action;
        }
    }
}
