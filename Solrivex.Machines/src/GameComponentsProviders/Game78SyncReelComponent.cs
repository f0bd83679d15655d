/*
 * Plays the sync-reels feature animations around a spin. The constructor puts a lazily built
 * action in front of the enter actions of the WaitAccelerationComplete and Animation states, so
 * each is built from the response that is current at state entry and runs before the existing
 * action. OnStoppingEntered passes the reel positions of the "syncReels" group to the icon
 * enumerator, and OnStopEntered empties that list. _isAnimShown carries from the stopping-side
 * action to the stop-side one whether the intro was shown, so the feature item is hidden only
 * after being shown.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game78SyncReelComponent : StateMachineListener
    {
        private readonly IIconEnumerator _iconEnumerator;
        private readonly IGameConfig _gameConfig;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private bool _isAnimShown;

        public Game78SyncReelComponent(ServiceContainer container)
            : base(container)
        {
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _gameConfig = container.GetService<IGameConfigProvider>().GameConfig;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The previous enter action is kept and chained after the new one rather than
            // replaced.
            var oldAction1 = StateMachine.WaitAccelerationComplete.EnterAction;
            StateMachine.WaitAccelerationComplete.EnterAction = 
                new SequenceAction(
                    new LazyAction(BuildStoppingAction),
                    oldAction1);

            var oldAction2 = StateMachine.Animation.EnterAction;
            StateMachine.Animation.EnterAction =
                new SequenceAction(
                    new LazyAction(BuildStopAction),
                    oldAction2);
        }

        /// <summary>
        /// Only a response with a "syncReels" special group produces work; otherwise this returns a
        /// zero-length sequence.
        /// </summary>
        private AbstractAction BuildStoppingAction()
        {
            var actions = new List<AbstractAction>();
            Node gameNode = Container.GetService<ISlotGame>().GameNode;
            Node featureNode = gameNode.FindById("feature_item_1");

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "syncReels"))
            {
                // Outside free spins (FreeSpinsInfo null), shows the feature item and plays the
                // intro, then waits for the duration of the "anim" state's enter action, which
                // must be an interval action for the cast to succeed. In free spins only the
                // "play" event is sent.
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                {
                    _isAnimShown = true;
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        featureNode.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    }, true));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        gameNode.FindById("syncFeature").StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }, true));
                    actions.Add(
                        new EmptyIntervalAction(((AbstractIntervalAction)gameNode.FindById("syncFeature").StateMachine.FindStateById("anim").EnterAction).Duration));
                }
                actions.Add(new FuncIntervalAction(() =>
                {
                    gameNode.FindById("syncFeature").StateMachine.SendEvent(new ParamEvent<string>("play"));
                }, true));
            }

            return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Mirrors BuildStoppingAction: hides the feature item if the intro was shown, then closes
        /// the sync feature and waits for the "close" state's enter duration.
        /// </summary>
        private AbstractAction BuildStopAction()
        {
            var actions = new List<AbstractAction>();
            Node gameNode = Container.GetService<ISlotGame>().GameNode;
            Node featureNode = Container.GetService<ISlotGame>().GameNode.FindById("feature_item_1");
            if (_isAnimShown)
            {
                // The flag is reset first, so at most one hide follows each shown intro, and the
                // hide is sent only when the current response is not a free spin.
                _isAnimShown = false;
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                {
                    actions.Add(new FuncIntervalAction(() => featureNode.StateMachine.SendEvent(new ParamEvent<string>("hide")), true));
                }
            }

            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "syncReels"))
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    gameNode.FindById("syncFeature").StateMachine.SendEvent(new ParamEvent<string>("close"));
                }, true));
                actions.Add(new EmptyIntervalAction(((AbstractIntervalAction)gameNode.FindById("syncFeature").StateMachine.FindStateById("close").EnterAction).Duration));
            }

            return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
        }

        public override void OnStoppingEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.SpecialSymbolGroups != null &&
                currentResponse.SpecialSymbolGroups.Any(x => x.Type == "syncReels"))
            {
                // The position values of the first "syncReels" group become the feature reel
                // indices. The feature reel strip is the SpinedReels entry for the first of them,
                // or index 0 if the list is empty.
                var currFeatureReels = currentResponse.SpecialSymbolGroups.
                    FirstOrDefault(x => x.Type == "syncReels").
                    Positions.Select(x => x.Value).ToList();

                _iconEnumerator.SetCurrentFeatureReelIndex(currFeatureReels);
                _iconEnumerator.SetFeatureReel(_gameConfig.StaticConfig.SpinedReels[currFeatureReels.FirstOrDefault()]);
            }
        }

        public override void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Empties the feature reel indices when the reels stop, so they do not carry past this
            // spin.
            _iconEnumerator.SetCurrentFeatureReelIndex(new List<int>());
        }
    }
}
