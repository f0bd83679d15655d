/*
 * Plays an overlay animation at the start of the first free-spins round and then turns every reel
 * cell into a draw id 14 icon carrying a credit value. The constructor puts a conditional step in
 * front of the enter actions of both the free-spins state and its recovery state, so the overlay
 * runs before whatever those states already did. FreeSpinsOverlapAction fills the overlay texts
 * with random values and records them per position. ChangeIcons later writes those same values
 * onto the stopped reel entities, so the overlay and the reels show matching numbers.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game194
{
    internal class Game194PreFreeSpinsFeatureProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly Node _root;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        /// <summary>
        /// Cast to the Game194 type, whose draw id 14 values come from its bet-scaled credit table.
        /// </summary>
        private readonly Game194ExtendedMultiSceneIconWithValuesProvider _valueProvider;
        private readonly ServiceContainer _serviceContainer;

        public Game194PreFreeSpinsFeatureProvider(ServiceContainer container)
        {
            _serviceContainer = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (MultiSceneReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _valueProvider = container.GetService<MultiSceneIconWithValuesProvider>() as Game194ExtendedMultiSceneIconWithValuesProvider;
            _root = container.GetService<ISlotGame>().GameNode;

            // The lazy action checks the condition on state entry, not at construction. It fires
            // only for free spins named "Free1" that have a single group and either no spins used
            // yet or the event "started". Fading is switched off before the overlay starts.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(
                new LazyAction(() =>
                {
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free1" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0 || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 1)
                    {
                        _fadeReelsProvider.EnableFade(false);
                        return FreeSpinsOverlapAction();
                    }
                    return new EmptyIntervalAction();
                }),
                _gameStateMachine.FreeSpins.EnterAction ?? new EmptyIntervalAction());
            // Same condition for recovery, so a resumed session also shows the overlay, but fading
            // is not switched off on this path.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "Free1" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount == 0 || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") && _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 1)
                ? FreeSpinsOverlapAction() : new EmptyIntervalAction()),
                _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());
        }

        public AbstractAction FreeSpinsOverlapAction()
        {
            // Everything up to the returned action happens when this method is called: values are
            // drawn and overlay texts set before the animation runs.
            var _freeSpinOverlap = _root.FindById("freespins_overlap");
            var descriptions = new Dictionary<int, MultiSceneIconValueDescriptionWithText>();
            for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    // Only descriptions that carry text are kept. Each one is stored under the
                    // engine position so that ChangeIcons shows the same value on the reel.
                    if (!(_valueProvider.GetFakeValueDescription(reel, line, 14) is MultiSceneIconValueDescriptionWithText description)) continue;
                    var position = _reelEngine.GetPosition(reel, line);
                    descriptions.Add(position, description);
                    var _effectItem = _freeSpinOverlap.FindById($"item_{position}");
                    // A cell with no item_{position} node in the overlay still keeps its
                    // description for the reels.
                    if (_effectItem == null) continue;
                    foreach (var textNode in _effectItem.FindAllById<BitmapTextNode>(description.ValueTextNodeId))
                    {
                        textNode.Text = description.Text;
                    }
                }
            }

            // Each item_outside node gets its own random value, requested with reel and line -1,
            // and is not tied to any reel cell.
            foreach (var iconOutside in _freeSpinOverlap.FindAllById<Node>("item_outside"))
            {
                var description = _valueProvider.GetFakeValueDescription(-1, -1, 14) as MultiSceneIconValueDescriptionWithText;
                foreach (var textNode in iconOutside.FindAllById<BitmapTextNode>(description.ValueTextNodeId))
                {
                    textNode.Text = description.Text;
                }
            }

            // The overlay's "anim" state plays while a parallel sequence waits an interval of 1000
            // and then swaps the icons underneath it.
            var _anim = new ParallelAction(
                new ChangeStateAndWaitDurationAction(_freeSpinOverlap, "anim"),
                new SequenceAction(
                    new EmptyIntervalAction(1000),
                    new FuncIntervalAction(() => ChangeIcons(descriptions))
                )
            );
            return _anim;
        }

        /// <summary>
        /// Runs partway through the animation. It reads every position from descriptions, so the
        /// dictionary must cover the whole grid. For each cell it takes the first stopped entity,
        /// switches it to id 14 and writes the recorded text into its value text node.
        /// </summary>
        private void ChangeIcons(Dictionary<int, MultiSceneIconValueDescriptionWithText> descriptions)
        {
            for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (var line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    var position = _reelEngine.GetPosition(reel, line);
                    var description = descriptions[position];
                    var entity = _reelEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                    Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, 14);
                    Game141HelperComponent.SetTextOnEntity(_reelEngine.EntityEngine.GetComponentIndex("IconNode"), entity, description.Text, null, description.ValueTextNodeId);
                }
            }
        }
    }
}
