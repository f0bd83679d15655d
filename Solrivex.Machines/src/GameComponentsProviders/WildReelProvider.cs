/*
 * Runs a wild-reel feature during free spins. One reel, taken from the marker-type special symbol
 * group, is the icon enumerator's feature reel, and anticipation scenes are shown on it while the
 * reels accelerate. The constructor hooks state events and prepends lazy actions to the
 * Accelerate, Stopping and Stop enter actions, so the earlier actions still run after them.
 * Stopping hands the next reel index to the enumerator. Stop removes the anticipation from the
 * reel at the group's previous position and makes the next index current. The end-of-free-spins
 * popup clears all indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ReelEngine.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Actions;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class WildReelProvider : GameComponentProvider
    {
        private readonly IIconsEnumeratorProvider _iconEnumeratorProvider;
        private readonly IHierarchicContentManager _anticipationContentManager;
        private readonly IGameResourcesProvider _gameResourceProvider;

        /// <summary>
        /// Used both in scene file names and in placeholder ids.
        /// </summary>
        private int _symbolId;
        /// <summary>
        /// Null outside the feature. It is set by Initialize and by each Stop, and cleared by the
        /// end popup.
        /// </summary>
        private int? _featureReelIndex;

        private readonly string _marker;

        public WildReelProvider(ServiceContainer container,
                                List<int> featureReel,
                                int featureReelIndex,
                                IHierarchicContentManager anticipationContentManager,
                                int symbolId = 2,
                                string marker = "WildReel")
            : base(container)
        {
            _iconEnumeratorProvider = container.GetService<IIconsEnumeratorProvider>();
            _anticipationContentManager = anticipationContentManager;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();

            _marker = marker;
            _symbolId = symbolId;

            // The feature reel contents are handed to the enumerator once, at construction.
            _iconEnumeratorProvider.IconEnumerator.SetFeatureReel(featureReel);

            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // An index already stored takes precedence over the constructor's default.
            gameStateMachine.BeginFreeSpins.Entered += () => Initialize(_featureReelIndex ?? featureReelIndex);

            // On recovery, the index comes from the restored response's marker group, falling back
            // to the default when no group is present.
            gameStateMachine.FreeSpinsRecovery.Entered += () => Initialize(GetNextFeatureReelIndex(gameStateMachine.CurrentResponse) ?? featureReelIndex);

            // The LazyAction decides on entry, so the _featureReelIndex check sees its value at
            // the moment Accelerate starts.
            gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => AddAnticipation()),
                gameStateMachine.Accelerate.EnterAction);

            gameStateMachine.EndFreeSpinsPopup.Entered += () =>
                                                            {
                                                                _iconEnumeratorProvider.IconEnumerator.SetCurrentFeatureReelIndex(null);
                                                                _iconEnumeratorProvider.IconEnumerator.SetNextFeatureReelIndex(null);
                                                                _featureReelIndex = null;
                                                            };

            gameStateMachine.Stopping.EnterAction = new SequenceAction(
                                                            new LazyAction(() => WildReelStoppingAction(gameStateMachine.CurrentResponse)),
                                                            gameStateMachine.Stopping.EnterAction);

            gameStateMachine.Stop.EnterAction = new SequenceAction(
                                                            new LazyAction(() => WildReelStopAction(gameStateMachine.CurrentResponse)),
                                                            gameStateMachine.Stop.EnterAction);
        }

        private void Initialize(int featureReelIndex)
        {
            _featureReelIndex = featureReelIndex;
            _iconEnumeratorProvider.IconEnumerator.SetCurrentFeatureReelIndex(featureReelIndex);
        }

        private AbstractAction AddAnticipation()
        {
            // Without a feature reel index, Accelerate gets only an empty step.
            if (_featureReelIndex.HasValue)
            {
                return new FuncIntervalAction(() =>
                                                {
                                                    // Each reel gets a main scene and a shadow scene.
                                                    // For example, symbol 2 on reel 3 loads
                                                    // anticipator_2.scene into anticipation_2_3 and
                                                    // anticipator_20.scene into anticipation_20_3.
                                                    var anticipationScene = string.Format("anticipator_{0}.scene", _symbolId);
                                                    AddAnticipationScene(anticipationScene, string.Format("anticipation_{0}_{1}", _symbolId, _featureReelIndex.Value));

                                                    var anticipationShadowScene = string.Format("anticipator_{0}0.scene", _symbolId);
                                                    AddAnticipationScene(anticipationShadowScene, string.Format("anticipation_{0}0_{1}", _symbolId, _featureReelIndex.Value));
                                                });
            }
            return new EmptyIntervalAction();
        }

        private void AddAnticipationScene(string anticipationScene, string anticipationPlaceholder)
        {
            var anticipationNode = _anticipationContentManager.Load<Node>(anticipationScene);
            anticipationNode.Active = anticipationNode.Visible = true;
            // The highest possible draw order among the placeholder's children.
            anticipationNode.DrawOrder = int.MaxValue;

            var placeholder = _gameResourceProvider.SlotNode.FindById<Node>(anticipationPlaceholder);
            placeholder.AddChild(anticipationNode);
        }

        private void RemoveAnticipation(int reel)
        {
            // Clears the same two placeholders that AddAnticipation fills, for the given reel.
            RemoveAnticipationScene(string.Format("anticipation_{0}_{1}", _symbolId, reel));
            RemoveAnticipationScene(string.Format("anticipation_{0}0_{1}", _symbolId, reel));
        }

        private void RemoveAnticipationScene(string scene)
        {
            var node = _gameResourceProvider.SlotNode.FindById<Node>(scene);
            // The children are copied first because RemoveAllChildren empties the collection; each
            // detached node is then disposed.
            var nodes = new List<BaseNode>(node.Children);
            node.RemoveAllChildren();
            foreach (var child in nodes)
            {
                child.Dispose();
            }
        }

        private AbstractAction WildReelStoppingAction(ISpinResponse currentResponse)
        {
            return new FuncIntervalAction(() => _iconEnumeratorProvider.IconEnumerator.SetNextFeatureReelIndex(GetNextFeatureReelIndex(currentResponse)));
        }

        private AbstractAction WildReelStopAction(ISpinResponse currentResponse)
        {
            return new FuncIntervalAction(() =>
                                            {
                                                // Current comes from the group's PreviousPositions,
                                                // next from its Positions; both are null when the
                                                // response has no marker group.
                                                var currentFeatureReelIndex = GetCurrentFeatureReelIndex(currentResponse);
                                                var nextFeatureReelIndex = GetNextFeatureReelIndex(currentResponse);

                                                _featureReelIndex = nextFeatureReelIndex;
                                                // The anticipation is removed from the reel at the
                                                // previous position before the enumerator switches
                                                // to the next index.
                                                if (currentFeatureReelIndex != null)
                                                {
                                                    RemoveAnticipation(currentFeatureReelIndex.Value);
                                                }
                                                _iconEnumeratorProvider.IconEnumerator.SetCurrentFeatureReelIndex(nextFeatureReelIndex);
                                            });
        }

        private int? GetNextFeatureReelIndex(ISpinResponse currentResponse)
        {
            var p = currentResponse.SpecialSymbolGroups != null ?
                                            currentResponse.SpecialSymbolGroups.FirstOrDefault(p1 => p1.Type == _marker) :
                                            null;
            // Only the first marker group is read, and only its first position, so the group needs
            // at least one position.
            return p != null ? p.Positions.First() : null;
        }

        private int? GetCurrentFeatureReelIndex(ISpinResponse currentResponse)
        {
            var p = currentResponse.SpecialSymbolGroups != null ?
                                            currentResponse.SpecialSymbolGroups.FirstOrDefault(p1 => p1.Type == _marker) :
                                            null;
            return p != null ? p.PreviousPositions.First() : null;
        }
    }
}
