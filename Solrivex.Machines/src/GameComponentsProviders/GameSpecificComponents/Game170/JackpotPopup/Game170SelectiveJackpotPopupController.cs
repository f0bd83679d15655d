/*
 * Drives this game's jackpot popup. The base class's response-driven popup action is replaced by
 * an empty action, and the real sequence is built on demand through BuildOnStopPopupAction. That
 * method ends any sequence held in _jpAction and builds a new one: start icon sound 11, animate
 * every stopped entity at the given positions, stop the sound, then show the popup together with
 * its value animation. When the popup is shown, it posts a state event chosen from the jackpot
 * group's collect count, resets the personal jackpot counter when it is the game's spinning kind,
 * and restarts the configured sound.
 */
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Solrivex.Common.Util;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.JackpotPopup
{
    internal class Game170SelectiveJackpotPopupController : SelectiveJackpotPopupController
    {
        private const string SelectJackpotStateFormat = "jackpot{0}";
        private readonly ServiceContainer _container;
        private readonly ReelEngine.GameComponents.MultiSceneReelsEngine _reelEngine;
        private readonly ReelEngine.GameComponents.IIconsSoundModel _iconSoundModel;

        public Game170SelectiveJackpotPopupController(JackPotWinPopupView view, 
            ServiceContainer container, 
            bool stopBackgroundSound, 
            bool useTextAnimation, 
            int? winPositionsSymbolId, 
            string soundName, 
            bool updateJackpotAtClose, 
            List<string> winPositionsToRemove = null, 
            List<string> shortWinLineGroups = null) : base(view, container, stopBackgroundSound, useTextAnimation, winPositionsSymbolId, soundName, updateJackpotAtClose, null, shortWinLineGroups, true)
        {
            _container = container;
            _iconSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IIconsSoundModelProvider>().IconsSoundModel;
            // The engine is cast with as, because BuildPopup needs the multi-scene engine for its
            // position-to-entity lookups.
            _reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.MultiSceneReelsEngine;
        }
        
        protected override void OnPopupShowed(ISpinResponse response)
        {
            // Takes the first special group whose Type matches the base class's JackPotMarker. A
            // null group list or no match leaves jpGroup null.
            var jpGroup = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == JackPotMarker);
            if (jpGroup?.CollectCount != null)
                View.PostEvent(new ParamEvent<string>(string.Format(SelectJackpotStateFormat, jpGroup.CollectCount)));
            PersonalJackpotCounterProvider _counter = _container.GetService<PersonalJackpotCounterProvider>();
            (_counter as Game170SpinningPersonalJackpotCounterProvider)?.ForceResetJackpotValueInternal(4);
            // With no sound name configured, the method stops here after the event and the counter
            // reset.
            if (string.IsNullOrEmpty(_soundName))
                return;
            var instance = _reelsSoundModel.GetSoundInstance(_soundName);
            // Stop is called before Play, so a popup shown again restarts the same instance.
            instance.Stop();
            instance.Play();
        }
        
        
        public virtual AbstractAction BuildOnStopPopupAction(SpecialSymbolGroup specialSymbolGroup, List<int> positions)
        {
            // The previous sequence is ended before it is replaced, so only one popup sequence is
            // held in _jpAction at a time.
            _jpAction?.End();
            _jpAction = null;
            _jpAction = BuildPopup(specialSymbolGroup, positions);
            return _jpAction;
        }

        /// <summary>
        /// Returns an empty action so that the base flow shows nothing by itself. The visible popup
        /// comes only from BuildOnStopPopupAction.
        /// </summary>
        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            return new EmptyIntervalAction();
        }
        
        private AbstractAction BuildPopup(SpecialSymbolGroup symbol, List<int> positions)
        {
            var isFastSpinEnabled = _clientProperties.Get<bool>("features.newFastSpinLogic.Enabled");
            // Because && binds tighter than ||, this reads as: symbol is null, or fast spins are
            // active while the new fast-spin logic is off during auto spins or free spins. In
            // either case, the popup and the icon animations are skipped.
            if (symbol == null || _fastSpinsProvider.IsFastSpinsActive &&
                (!isFastSpinEnabled && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)))
            {
                return new EmptyIntervalAction();
            }

            // LazyAction defers the call to View.Display() until the action runs, not when it is
            // built.
            var actions = new List<AbstractAction>
            {
                new LazyAction(() => new AwaitableAction(View.Display()))
            };
            // A null TotalJackPotWin makes the value animation count to 0.
            var value = symbol?.TotalJackPotWin ?? 0;
            actions.Add(View.GetAnimationAction(value));

            var list = new List<AbstractAction>();
            // A position can hold several stopped entities. Each one gets its own start, wait and
            // stop sequence, and all of these are placed in one parallel group.
            foreach (var position in positions)
            {
                var reel = _reelEngine.GetReelByPosition(position);
                var line = _reelEngine.GetLineByPosition(position);
                var entities = _reelEngine.GetReelStopedEntities(reel, line);

                foreach (var entity in entities)
                {
                    // The wait uses the entity's "anim" duration as it is when the sequence is
                    // built, not when it runs.
                    list.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StartAnimation(entity, "anim");
                        }),
                        new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")),
                        new FuncIntervalAction(() =>
                        {
                            _reelEngine.StopAnimation(entity, "anim");
                        })));
                }
            }

            // The popup actions come last in the sequence, so the popup display and value count
            // start only after the icon animation stage and the sound stop.
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _iconSoundModel.GetIconSound(11).Play();
                }), new ParallelAction(list),
                new FuncIntervalAction(() =>
                {
                    _iconSoundModel.GetIconSound(11).Stop();
                }), new ParallelAction(actions));
        }
    }
}
