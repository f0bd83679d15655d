/*
 * Builds the jackpot win popup sequence. BuildPopupAction looks for the special symbol group
 * marked as the jackpot group. If the gating check passes, the returned sequence starts the icon
 * sound for id 14, plays an animation on every stopped icon in parallel, stops that sound, and
 * then shows the popup view together with its win-amount animation. Otherwise the returned action
 * has zero length. The total-win controller is resolved lazily from the container.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Pulse.Entities;
using Solrivex.Common.Util;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.JackpotPopup
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    class Game160SelectiveJackpotPopupController : SelectiveJackpotPopupController
    {
        private const string SelectJackpotStateFormat = "jackpot{0}";

        protected ServiceContainer _container;

        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved from the container on the first read and reused afterwards.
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
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly Node _gameNode;
        protected readonly IIconsSoundModel _iconSoundModel;

        public Game160SelectiveJackpotPopupController(JackPotWinPopupView view, ServiceContainer container,
            bool stopBackgroundSound,
            bool useTextAnimation,
            int? winPositionsSymbolId,
            string soundName,
            bool updateJackpotAtClose,
            List<string> winPositionsToRemove = null,
            List<string> shortWinLineGroups = null)
            : base(view, container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, null, shortWinLineGroups, true)
        {
            _container = container;

            _gameNode = container.GetService<ISlotGame>().GameNode;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;

            // The game engine must be a MultiSceneReelsEngine, since the "as" cast gives null
            // otherwise and the popup build dereferences it.
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            var jackpotGroup = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);

            // check for fastspin option
            bool isNewFastSpinActive = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled", false);
            // A jackpot group is required. It then shows unless all of these hold: the game id is
            // not in the listed set, fast spins are active, and the new fast-spin logic is off.
            // Even then it shows on a manual spin outside free spins. For example, an unlisted
            // game in autospins with fast spins on and the new logic off gets no popup.
            if (jackpotGroup != null &&
                (!(_slotSession.GameId != "48" && _slotSession.GameId != "53" && _slotSession.GameId != "58" && _slotSession.GameId != "61" && _slotSession.GameId != "88" && _fastSpinsProvider.IsFastSpinsActive && !isNewFastSpinActive) ||
                !_gameStateMachine.IsAutoSpins && !_gameStateMachine.CurrentResponse.IsFreeSpins))
            {

                
                // Deferring Display inside a lazy action makes the view appear only when the
                // sequence reaches it, not while it is being built.
                var viewDisplay = new List<AbstractAction>() { new LazyAction(() => new AwaitableAction(View.Display())) };
                var jackpotwin = jackpotGroup.TotalJackPotWin.GetValueOrDefault();
                viewDisplay.Add(View.GetAnimationAction(jackpotwin));

                List<AbstractAction> actions = new List<AbstractAction> { };
                // Only rows 0 to LineCount - 1 are animated.
                for (int i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                    {
                        var entites_reel = _reelEngine.GetReelStopedEntities(i, j, false);

                        foreach (var entity in entites_reel)
                        {
                            var state = "anim";

                            // Icons currently in the "default_bonus" state play "anim_bonus" and
                            // are returned to "default_bonus" afterwards; all others play "anim".
                            if (entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                                .StateMachine.AnyActiveState("default_bonus")) state = "anim_bonus";

                            // Each lambda captures that iteration's entity and state, so each icon
                            // gets its own start and stop. The wait length always comes from the
                            // "anim" clip duration.
                            actions.Add(new SequenceAction(new AbstractAction[] {
                                        new FuncIntervalAction(() =>
                                        {
                                            _reelEngine.StartAnimation(entity,state);
                                        }, true),
                                        new EmptyIntervalAction(
                                            _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")),
                                         new FuncIntervalAction(() =>
                                         {
                                             _reelEngine.StopAnimation(entity, state);
                                             if (state == "anim_bonus") _reelEngine.SwitchIconToState(entity, "default_bonus");
                                         }, true),
                                    }));
                        }
                    }
                }

                // The sound wraps the icon animations, and the popup starts only after all
                // animations have finished.
                return new SequenceAction(new AbstractAction[] {
                    new FuncIntervalAction(() =>
                    {
                        _iconSoundModel.GetIconSound(14).Play("");
                    }, true),
                    new ParallelAction(actions),
                    new FuncIntervalAction(() =>
                    {
                        _iconSoundModel.GetIconSound(14).Stop("");
                    }, true),
                    new ParallelAction(viewDisplay),
                });
            }

            // A zero-length action lets the caller's sequence continue immediately.
            return new EmptyIntervalAction(0);
        }
    }
}
